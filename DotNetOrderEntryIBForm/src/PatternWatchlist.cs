/*
 * Watches one stock symbol's bars and places a bracket order when the chosen candlestick pattern
 * fires inside a trading window the user has switched on. On Load the form subscribes to five
 * message streams from the main form; each incoming bar goes into parallel price lists, refreshes
 * the labels, checks the stop of any pending entry, and runs the EMA and pattern checks. The
 * pattern events come back to the Update* handlers, which build and send the order. Contract
 * details set the window boundaries and current-time messages re-evaluate them. Changing symbol,
 * time frame, Ext or pattern clears all bar and order state and requests history again.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using IBApi;
using DotNet.OrderEntry.IB;
using DotNet.OrderEntry.IB.managers;
using DotNet.OrderEntry.IB.messages;
using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace DotNet.OrderEntry.IBForm {
    public partial class PatternWatchlist : DevExpress.XtraEditors.XtraForm, IObserver<HistoricalDataMessage>, IObserver<OrderObserverMessage>, IObserver<ManagedAccountsMessage>, IObserver<ContractObserverMessage>, IObserver<CurrentTimeMessage> {
        private SynchronizationContext sc;

        private OrderEntry orderEntryForm;
        /// <summary>
        /// Request id of this form's history stream; history messages with any other id are
        /// ignored, and it is also used to cancel the stream and to unregister the form on close.
        /// </summary>
        public int _reqId;
        /// <summary>
        /// Request id sent with the contract request; only contract details carrying this id update
        /// the session hours and symbol name.
        /// </summary>
        public int _contractReqId;
        /// <summary>
        /// Handles returned by the five Subscribe overloads; Unsubscribe disposes all five, so Load
        /// must have run first.
        /// </summary>
        private IDisposable unsubscriber;
        private IDisposable orderManagerUnsubscriber;
        private IDisposable managedAccountsUnsubscriber;
        private IDisposable contractManagerUnsubscriber;
        private IDisposable currentTimeUnsubscriber;
        /// <summary>
        /// Index of the newest bar in messages and the price lists. OnNext compares each new bar's
        /// date against this entry to tell an update of the forming bar from a new bar.
        /// </summary>
        private int currentPoint = 0;
        /// <summary>
        /// messages and the open, high, low, close and date lists are parallel: index i in each
        /// describes the same bar, so every add, remove and clear must touch all six together.
        /// </summary>
        private List<HistoricalDataMessage> messages = new();
        private DataTable searchDt;
        private BracketOrder bracketOrder;
        /// <summary>
        /// Parent order id written through the ref argument of CreateBracketOrder; null while no
        /// order is active, and only status messages for this id are acted on.
        /// </summary>
        private int? parentOrderId = null;
        /// <summary>
        /// Gates the stop check in CheckOpenOrderPriceAction; reset to false whenever order state
        /// is cleared.
        /// </summary>
        private bool parentOrderFilled = false;
        private IndicatorsRealtimeManager indicatorManager;
        private List<double> openValues = new List<double>();
        private List<double> highValues = new List<double>();
        private List<double> lowValues = new List<double>();
        private List<double> closeValues = new List<double>();
        private List<DateTime> dateValues = new List<DateTime>();
        /// <summary>
        /// Date of the bar on which the last order was cancelled or filled. The pattern handlers
        /// refuse to fire while the newest bar still has this date, so one bar cannot open a second
        /// order.
        /// </summary>
        private DateTime triggerCancelled = DateTime.Now;
        /// <summary>
        /// Becomes true when the end-of-history marker arrives; from then on every bar is run
        /// through the indicators, not only recent ones.
        /// </summary>
        private bool endReceived = false;
        /// <summary>
        /// Set as soon as a pattern handler commits to an order, so at most one bracket order is
        /// active per form.
        /// </summary>
        private bool orderPlaced = false;
        /// <summary>
        /// True when the first session in the contract's trading hours is not CLOSED; orders and
        /// schedule checks need it.
        /// </summary>
        private bool marketOpen = false;

        /// <summary>
        /// Session start moved from Eastern time to the local offset; all window boundaries below
        /// are whole-hour or half-hour steps from it.
        /// </summary>
        private DateTimeOffset LocalTimeStart;
        private DateTimeOffset LocalTimeEnd;

        // Pre market hours
        private DateTimeOffset PreFirstHour;
        /// <summary>
        /// Each boundary field marks the end of the window named by its toggle. With a 4:00 session
        /// start, PreFirstHour is 5:00 and closes the 4:00–5:00 window.
        /// </summary>
        private DateTimeOffset PreSecondHour;
        private DateTimeOffset PreThirdHour;
        private DateTimeOffset PreFourthHour;
        private DateTimeOffset PreFifthHour;
        private DateTimeOffset PreLast30Mins;

        /// <summary>
        /// Start plus six hours; with a 4:00 start this is 10:00, closing the 9:30–10:00 window
        /// that barToggleFirstThirtyMinutes switches.
        /// </summary>
        private DateTimeOffset First30Mins;
        private DateTimeOffset SecondHour;
        private DateTimeOffset ThirdHour;
        private DateTimeOffset FourthHour;
        private DateTimeOffset FifthHour;
        private DateTimeOffset SixthHour;
        private DateTimeOffset SeventhHour;

        // After hours
        private DateTimeOffset PostFirstHour;
        private DateTimeOffset PostSecondHour;
        private DateTimeOffset PostThirdHour;

        /// <summary>
        /// Last time reported by the current-time stream, DateTime.Now until the first message. It
        /// is compared with the DateTimeOffset boundaries through the implicit conversion, which
        /// takes an unspecified or local DateTime at the local offset.
        /// </summary>
        private DateTime serverTime = DateTime.Now;
        private DateTime tradingHoursStart = DateTime.Now;
        private DateTime tradingHoursEnd = DateTime.Now;
        /// <summary>
        /// Result of the last IsTradingHoursEnabled call; the pattern handlers only place orders
        /// while it is true.
        /// </summary>
        private bool tradingHourEnabled = false;
        /// <summary>
        /// Only stores the main form and the two request ids; subscriptions and control setup wait
        /// for Load, so the managers are not touched before the form exists.
        /// </summary>
        public PatternWatchlist(OrderEntry mainForm, int reqId, int contractReqId) {
            InitializeComponent();
            
            orderEntryForm = mainForm;
            _reqId = reqId;
            _contractReqId = contractReqId;
            indicatorManager = new IndicatorsRealtimeManager();
        }

        /// <summary>
        /// Subscribes before anything else so that replies to the requests made below and later are
        /// not missed.
        /// </summary>
        private void PatternWatchlist_Load(object sender, EventArgs e) {
            Subscribe(orderEntryForm.historyDataManager);
            Subscribe(orderEntryForm.orderManager);
            Subscribe(orderEntryForm.managedAccountsManager);
            Subscribe(orderEntryForm.contractManager);
            Subscribe(orderEntryForm.currentTimeManager);

            // The indicator manager raises these events from the Get* calls in
            // ProcessCustomIndicators; the handlers update labels through Invoke, so they work
            // whichever thread delivers the bar.
            indicatorManager.EMAIndicator += UpdateEma;
            indicatorManager.Bullish3Inside += UpdateBullish3Inside;
            indicatorManager.Bearish3Inside += UpdateBearish3Inside;
            indicatorManager.BullishInside += UpdateBullishInside;
            indicatorManager.BearishInside += UpdateBearishInside;
            
            // Setting the time frame fires barComboBoxTimeFrame_EditValueChanged, which clears
            // state and tries a history request; that request returns early because no symbol is
            // entered yet.
            barComboBoxTimeFrame.EditValue = "1 Min";
            // One-column table behind the pattern lookup; the same column is both value and
            // display member, so the lookup's EditValue is the plain pattern string compared in
            // ProcessCustomIndicators.
            searchDt = new DataTable();
            searchDt.Columns.Add("Pattern", typeof(System.String));
            searchPatternLookup.Properties.DataSource = searchDt;
            searchPatternLookup.Properties.ValueMember = "Pattern";
            searchPatternLookup.Properties.DisplayMember = "Pattern";
            CreateDefaultRows();


            // Each combo starts on its first entry, so the EditValue read when an order is built
            // is never empty.
            comboBoxOrderType.Properties.Items.AddRange(OrderType.Names);
            comboBoxOrderType.SelectedIndex = 0;

            comboBoxRiskTarget.Properties.Items.AddRange(RiskTarget.Names);
            comboBoxRiskTarget.SelectedIndex = 0;

            comboBoxStrategy.Properties.Items.AddRange(OrderStrategy.Names);
            comboBoxStrategy.SelectedIndex = 0;

            // Asks for the account list; the account combo is filled later by
            // OnNext(ManagedAccountsMessage), not here.
            orderEntryForm.managedAccountsManager.AddRequest();

            // Shows the configured risk per trade in the current culture's currency format.
            labelControlRiskPerTradeDisp.Text = Properties.Settings.Default.riskpertrade.ToString("C");

        }
        /// <summary>
        /// Adds one lookup row per value returned by PatternNames.GetFieldValues, in the order that
        /// method yields them.
        /// </summary>
        private void CreateDefaultRows() {
            DataRow dr;

            PatternNames property = new PatternNames();
            foreach (KeyValuePair<string, string> entry in PatternNames.GetFieldValues(property)) {
                dr = searchDt.NewRow();
                dr["Pattern"] = entry.Value;
                searchDt.Rows.Add(dr);
            }
        }
        /// <summary>
        /// Stops the live history stream and unregisters the form from the main form before
        /// dropping the subscriptions, so no further bars reach a closing form.
        /// </summary>
        private void PatternWatchlist_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            orderEntryForm.Client.ClientSocket.cancelHistoricalData(_reqId);
            orderEntryForm.RemovePatternWatchlistForm(_reqId);

            Unsubscribe();
        }
        /// <summary>
        /// Cutoff that ProcessCustomIndicators uses during backfill: only bars dated at or after it
        /// are treated as recent. At 10:07 with "5 Mins" the cutoff is 10:02; "1 Day" goes back 365
        /// days; any other value gives now.
        /// </summary>
        public DateTime getBarHistoryMinuteSubtract() {
            switch (barComboBoxTimeFrame.EditValue.ToString()) {
                case "1 Min":
                    return DateTime.Now.AddMinutes(-1);
                case "2 Mins":
                    return DateTime.Now.AddMinutes(-2);
                case "5 Mins":
                    return DateTime.Now.AddMinutes(-5);
                case "15 Mins":
                    return DateTime.Now.AddMinutes(-15);
                case "30 Mins":
                    return DateTime.Now.AddMinutes(-30);
                case "1 Day":
                    return DateTime.Now.AddDays(-365);
                default:
                    return DateTime.Now;
            }
        }
        /// <summary>
        /// History duration in days for each time frame; "30 Mins", for example, becomes "10 D" in
        /// the request, and an unknown value falls back to one day.
        /// </summary>
        public int getBarHistoryDays() {
            switch (barComboBoxTimeFrame.EditValue.ToString()) {
                case "1 Min":
                    return 2;
                case "2 Mins":
                    return 2;
                case "5 Mins":
                    return 2;
                case "15 Mins":
                    return 2;
                case "30 Mins":
                    return 10;
                case "1 Day":
                    return 180;
                default:
                    return 1;
            }
        }
        /// <summary>
        /// The combo text is passed as the bar size unchanged, so the combo items must be written
        /// exactly as the history request expects them.
        /// </summary>
        public string getChartTimeFrame() {
            return barComboBoxTimeFrame.EditValue.ToString();
        }
        /// <summary>
        /// Does nothing until both a time frame and a symbol are set; the casts assume both
        /// EditValues hold strings.
        /// </summary>
        public void HistoricalBarDataRequest() {
            if (string.IsNullOrEmpty((string)barComboBoxTimeFrame.EditValue)) return;
            if (string.IsNullOrEmpty((string)barTextBoxSymbol.EditValue)) return;

            // Builds the contract from the symbol text with the fixed "STK", "USD", "SMART" and
            // "ISLAND" arguments.
            IBApi.Contract contract = barTextBoxSymbol.EditValue.ToString().GetOrderContract("STK", "USD", "SMART", "ISLAND");

            // The flag after "TRADES" is 0 when Ext is checked and 1 otherwise, and _reqId ties
            // the stream to this form so OnNext can filter it.
            orderEntryForm.historyDataManager.AddRequest(contract, string.Empty, getBarHistoryDays().ToString()+ " D", getChartTimeFrame(), "TRADES", barCheckExtendedHours.Checked ? 0 : 1, 1, true, _reqId);
        }
        /// <summary>
        /// A new symbol clears old bars and order state, asks for contract details to get fresh
        /// session hours and name, then requests history.
        /// </summary>
        private void barTextBoxSymbol_EditValueChanged(object sender, EventArgs e) {
            HistoricalDataClear();

            orderEntryForm.contractManager.AddRequest(_contractReqId, barTextBoxSymbol.EditValue.ToString().GetOrderContract("STK", "USD", "SMART", "ISLAND"));

            HistoricalBarDataRequest();
        }
        #region IObserver Functions
        /// <summary>
        /// Each overload keeps the disposable from its provider so Unsubscribe can detach from that
        /// stream.
        /// </summary>
        public virtual void Subscribe(IObservable<CurrentTimeMessage> provider) {
            currentTimeUnsubscriber = provider.Subscribe(this);
        }
        public virtual void Subscribe(IObservable<ContractObserverMessage> provider) {
            contractManagerUnsubscriber = provider.Subscribe(this);
        }
        public virtual void Subscribe(IObservable<ManagedAccountsMessage> provider) {
            managedAccountsUnsubscriber = provider.Subscribe(this);
        }
        public virtual void Subscribe(IObservable<HistoricalDataMessage> provider) {
            unsubscriber = provider.Subscribe(this);
        }
        public virtual void Subscribe(IObservable<OrderObserverMessage> provider) {
            orderManagerUnsubscriber = provider.Subscribe(this);
        }
        /// <summary>
        /// Disposes all five subscriptions; calling it before Load would hit null fields.
        /// </summary>
        public virtual void Unsubscribe() {
            unsubscriber.Dispose();
            orderManagerUnsubscriber.Dispose();
            managedAccountsUnsubscriber.Dispose();
            contractManagerUnsubscriber.Dispose();
            currentTimeUnsubscriber.Dispose();
        }
        #endregion

        /// <summary>
        /// Rebuilds the account list from scratch. If the saved default account is in the new list
        /// it is selected, otherwise the first account is. With accounts A and B and default B, B
        /// is selected; with default C, A is.
        /// </summary>
        public void OnNext(ManagedAccountsMessage value) {
            var foundDefaultAccount = false;
            ComboBoxManagedAccounts.Items.Clear();
            foreach (var account in value.ManagedAccounts) {
                ComboBoxManagedAccounts.Items.Add(account);
                if (account == Properties.Settings.Default.defaultaccount) foundDefaultAccount = true;
            }
            if (string.IsNullOrEmpty(Properties.Settings.Default.defaultaccount)) {
                barEditManagedAccounts.EditValue = ComboBoxManagedAccounts.Items[0].ToString();
            } else {
                if (foundDefaultAccount)
                    barEditManagedAccounts.EditValue = Properties.Settings.Default.defaultaccount;
                else
                    barEditManagedAccounts.EditValue = ComboBoxManagedAccounts.Items[0].ToString();
            }

        }
        /// <summary>
        /// Only status messages for the current parent order matter. Cancelled and Filled reset the
        /// order state the same way and stamp the newest bar's date into triggerCancelled, so no
        /// new order fires on that bar.
        /// </summary>
        public void OnNext(OrderObserverMessage value) {
            if (value.OrderStatusMessage != null) {
                if (parentOrderId.Equals(value.OrderStatusMessage.OrderId)) {
                    if (value.OrderStatusMessage.Status == OrderStatus.Cancelled) {
                        triggerCancelled = messages.Last().Date.ConvertIBDateToDateTime();
                        bracketOrder = null;
                        parentOrderId = null;
                        parentOrderFilled = false;
                        orderPlaced = false;
                    } else if (value.OrderStatusMessage.Status == OrderStatus.Filled) {
                        triggerCancelled = messages.Last().Date.ConvertIBDateToDateTime();
                        bracketOrder = null;
                        parentOrderId = null;
                        parentOrderFilled = false;
                        orderPlaced = false;
                    } else if (value.OrderStatusMessage.Status == OrderStatus.Submitted) {
                    }

                }
            }

            if (value.CompletedOrderMessage != null) {

            }

            if (value.OrderBoundMessage != null) {

            }
        }
        /// <summary>
        /// Non-empty dates are bars; an empty or whitespace date is the end-of-history marker,
        /// after which every bar is processed.
        /// </summary>
        public void OnNext(HistoricalDataMessage message) {
            if (message.RequestId == _reqId) {
                if (!string.IsNullOrWhiteSpace(message.Date)) {
                    DateTime dt = message.Date.ConvertIBDateToDateTime();

                    // A bar with the same date as the newest stored bar is an update of the
                    // forming bar: the old entry is removed from all six lists before the new one
                    // is added. Receiving 10:01 twice leaves one 10:01 entry holding the latest
                    // prices.
                    if (messages.Count > 0) {
                        HistoricalDataMessage last = messages[currentPoint];
                        if (last.Date == message.Date) {
                            messages.RemoveAt(currentPoint);
                            openValues.RemoveAt(currentPoint);
                            highValues.RemoveAt(currentPoint);
                            lowValues.RemoveAt(currentPoint);
                            closeValues.RemoveAt(currentPoint);
                            dateValues.RemoveAt(currentPoint);
                        }

                        messages.Add(message);
                        openValues.Add(message.Open);
                        highValues.Add(message.High);
                        lowValues.Add(message.Low);
                        closeValues.Add(message.Close);
                        dateValues.Add(dt);
                        currentPoint = messages.Count - 1;
                    } else {
                        messages.Add(message);
                        openValues.Add(message.Open);
                        highValues.Add(message.High);
                        lowValues.Add(message.Low);
                        closeValues.Add(message.Close);
                        dateValues.Add(dt);
                        currentPoint = messages.Count - 1;
                    }
                    // Order matters: the label shows the new bar, then a pending entry is checked
                    // against its close, then the patterns may place a new order.
                    UpdateCurrentBarLabel();
                    CheckOpenOrderPriceAction();
                    ProcessCustomIndicators(dt);
                } else {
                    endReceived = true;
                    // On the end marker the indicators run once for the newest stored bar, because
                    // endReceived now lets it through regardless of the cutoff.
                    ProcessCustomIndicators(messages[currentPoint].Date.ConvertIBDateToDateTime());
                }

            }
        }
        /// <summary>
        /// Invoke runs the update on the thread that owns the label, because bars are handled
        /// inside the observer callback.
        /// </summary>
        private void UpdateCurrentBarLabel() {
            labelControlCurrentBar.Invoke((MethodInvoker)(() => {
                HistoricalDataMessage last = messages.Last();
                labelControlCurrentBar.Text = String.Format("{0} - {1}", last.Date.ConvertIBDateToDateTime(), last.Close);
            }));
        }
        /// <summary>
        /// Cancels an unfilled entry when price closes through its stop: for a BUY, a close below
        /// the stop (stop 9.90, close 9.85 cancels); for other actions, a close above it. State is
        /// reset later by the Cancelled status in OnNext(OrderObserverMessage).
        /// </summary>
        private void CheckOpenOrderPriceAction() {
            if (bracketOrder != null && !parentOrderFilled) {
                if (bracketOrder.Action == OrderAction.BUY) {
                    if (messages.Last().Close < bracketOrder.StopPrice) {
                        triggerCancelled = messages.Last().Date.ConvertIBDateToDateTime();
                        orderEntryForm.orderManager.CancelOrder((int)parentOrderId);
                    }
                } else {
                    if (messages.Last().Close > bracketOrder.StopPrice) {
                        triggerCancelled = messages.Last().Date.ConvertIBDateToDateTime();
                        orderEntryForm.orderManager.CancelOrder((int)parentOrderId);
                    }
                }
            }
        }
        /// <summary>
        /// During backfill only bars at or after the cutoff are processed. On a 1-minute chart at
        /// 10:05:30 the cutoff is 10:04:30, so a 10:04 bar is skipped and a 10:05 bar is processed.
        /// </summary>
        private void ProcessCustomIndicators(DateTime dt) {
            if (dt >= getBarHistoryMinuteSubtract() || endReceived) {
                // EMA with period 9 over every close stored so far; the result arrives through
                // UpdateEma.
                indicatorManager.GetRecentEMA(closeValues.ToArray(), 0, closeValues.Count - 1, 9);

                // Only the selected pattern is checked, and only once more than 20 bars exist; it
                // receives the newest 21 bars.
                if ((string)searchPatternLookup.EditValue == PatternNames.Bullish3Inside && messages.Count > 20) {
                    indicatorManager.GetBullish3Inside(messages.TakeLast(21).ToList());
                } else if ((string)searchPatternLookup.EditValue == PatternNames.Bearish3Inside && messages.Count > 20) {
                    indicatorManager.GetBearish3Inside(messages.TakeLast(21).ToList());
                } else if ((string)searchPatternLookup.EditValue == PatternNames.BullishInside && messages.Count > 20) {
                    indicatorManager.GetBullishInside(messages.TakeLast(21).ToList());
                } else if ((string)searchPatternLookup.EditValue == PatternNames.BearishInside && messages.Count > 20) {
                    indicatorManager.GetBearishInside(messages.TakeLast(21).ToList());
                }
            }
        }
        public void OnError(Exception error) {
        }
        public void OnCompleted() {
        }
        /// <summary>
        /// Resets bars, order tracking, labels and endReceived so a new request starts from a clean
        /// backfill. currentPoint is left as is, which is harmless because the empty-list branch in
        /// OnNext sets it again.
        /// </summary>
        private void HistoricalDataClear() {
            messages.Clear();
            openValues.Clear();
            highValues.Clear();
            lowValues.Clear();
            closeValues.Clear();
            dateValues.Clear();
            bracketOrder = null;
            parentOrderId = null;
            parentOrderFilled = false;
            orderPlaced = false;
            labelOrderId.Text = "-";
            labelControlBuyPrice.Text = "-";
            labelControlStopPrice.Text = "-";
            labelControlSignalDisp.Text = "-";
            labelControlCurrentBar.Text = "-";
            labelControlSymbolName.Text = "-";
            endReceived = false;
        }
        /// <summary>
        /// A new bar size invalidates every stored bar, so the state is cleared before history is
        /// requested again.
        /// </summary>
        private void barComboBoxTimeFrame_EditValueChanged(object sender, EventArgs e) {
            HistoricalDataClear();
            HistoricalBarDataRequest();
        }
        /// <summary>
        /// "#.00" always prints two decimals but drops a zero integer part: 12.3456 shows as 12.35
        /// and 0.5 as .50.
        /// </summary>
        private void UpdateEma(double value) {
            labelControlEMA9Disp.Invoke((MethodInvoker)(() => {
                labelControlEMA9Disp.Text = value.ToString("#.00");
            }));
        }
        /// <summary>
        /// Fires only when the signal is true, no order is active, the newest bar is not the one
        /// that ended the last order, the current window is switched on and the market is open.
        /// </summary>
        private void UpdateBullish3Inside(bool signal, List<HistoricalDataMessage> msgs) {
            if (signal && !orderPlaced && triggerCancelled != msgs.Last().Date.ConvertIBDateToDateTime() && tradingHourEnabled && marketOpen) {
                // Set before any order call so that another signal arriving while this one is
                // being processed cannot start a second order.
                orderPlaced = true;
                // The fourth bar from the end; in the 21-bar list this is index 17. Entry is its
                // high plus the buy offset, stop its low minus the stop offset: high 10.50, low
                // 10.20 and offsets 0.02 give 10.52 and 10.18.
                var thirdCandle = msgs[msgs.Count - 4];
                var buyPrice = thirdCandle.High + (double)spinEditAddBuy.Value;
                var stopPrice = thirdCandle.Low - (double)spinEditAddStop.Value;
                bracketOrder = new BracketOrder(
                   barEditManagedAccounts.EditValue.ToString(),
                   barTextBoxSymbol.EditValue.ToString(),
                   comboBoxOrderType.EditValue.ToString(),
                   comboBoxStrategy.EditValue.ToString(),
                   buyPrice,
                   stopPrice,
                   (double)Properties.Settings.Default.riskpertrade,
                   comboBoxRiskTarget.EditValue.ToString(),
                   checkButtonArmed.Checked,
                   (double)Properties.Settings.Default.scalepercent,
                   checkButtonOutsideRTH.Checked
                   );

                // CreateBracketOrder writes the new parent id into parentOrderId through ref,
                // which OnNext(OrderObserverMessage) and the labels then use.
                var orderList = orderEntryForm.orderManager.CreateBracketOrder(bracketOrder, ref parentOrderId);
                IBApi.Contract contract = orderEntryForm.orderManager.GetOrderContract(barTextBoxSymbol.EditValue.ToString());
                orderEntryForm.orderManager.PlaceBracketOrder(contract, orderList);

                // The signal label shows the date of the candle that set the prices, not the
                // newest bar.
                DateTime barDate = thirdCandle.Date.ConvertIBDateToDateTime();
                UpdateOrderLabels(barDate);
            }
        }
        /// <summary>
        /// Same guards as UpdateBullish3Inside, but the stop comes from the third bar from the end
        /// and the entry from the second bar from the end, indices 18 and 19 of the 21-bar list.
        /// </summary>
        private void UpdateBullishInside(bool signal, List<HistoricalDataMessage> msgs) {
            if (signal && !orderPlaced && triggerCancelled != msgs.Last().Date.ConvertIBDateToDateTime() && tradingHourEnabled && marketOpen) {
                orderPlaced = true;
                var firstCandle = msgs[msgs.Count - 3];
                var stopPrice = firstCandle.Low - (double)spinEditAddStop.Value;

                var secondCandle = msgs[msgs.Count - 2];
                var buyPrice = secondCandle.High + (double)spinEditAddBuy.Value;
                bracketOrder = new BracketOrder(
                   barEditManagedAccounts.EditValue.ToString(),
                   barTextBoxSymbol.EditValue.ToString(),
                   comboBoxOrderType.EditValue.ToString(),
                   comboBoxStrategy.EditValue.ToString(),
                   buyPrice,
                   stopPrice,
                   (double)Properties.Settings.Default.riskpertrade,
                   comboBoxRiskTarget.EditValue.ToString(),
                   checkButtonArmed.Checked,
                   (double)Properties.Settings.Default.scalepercent,
                   checkButtonOutsideRTH.Checked
                   );

               var orderList = orderEntryForm.orderManager.CreateBracketOrder(bracketOrder, ref parentOrderId);
                IBApi.Contract contract = orderEntryForm.orderManager.GetOrderContract(barTextBoxSymbol.EditValue.ToString());
                orderEntryForm.orderManager.PlaceBracketOrder(contract, orderList);

                DateTime barDate = secondCandle.Date.ConvertIBDateToDateTime();
                Console.WriteLine(String.Format("{0}", barDate));
                UpdateOrderLabels(barDate);
            }
        }
        /// <summary>
        /// Must run after the order is created, since it reads parentOrderId and bracketOrder; each
        /// label is updated through Invoke on its own thread.
        /// </summary>
        private void UpdateOrderLabels(DateTime barDate) {
            labelControlSignalDisp.Invoke((MethodInvoker)(() => {
                labelControlSignalDisp.Text = String.Format("Triggered {0}", barDate);
            }));
            labelOrderId.Invoke((MethodInvoker)(() => {
                labelOrderId.Text = parentOrderId.ToString();
            }));
            labelControlBuyPrice.Invoke((MethodInvoker)(() => {
                labelControlBuyPrice.Text = bracketOrder.BuyPrice.ToString();
            }));
            labelControlStopPrice.Invoke((MethodInvoker)(() => {
                labelControlStopPrice.Text = bracketOrder.StopPrice.ToString();
            }));
        }
        /// <summary>
        /// Mirror of UpdateBullish3Inside: entry is the fourth-from-last bar's low minus the buy
        /// offset and stop is its high plus the stop offset. Low 10.20, high 10.50 and offsets 0.02
        /// give entry 10.18 and stop 10.52.
        /// </summary>
        private void UpdateBearish3Inside(bool signal, List<HistoricalDataMessage> msgs) {
            if (signal && !orderPlaced && triggerCancelled != msgs.Last().Date.ConvertIBDateToDateTime() && tradingHourEnabled && marketOpen) {
                orderPlaced = true;
                var thirdCandle = msgs[msgs.Count - 4];
                var stopPrice = thirdCandle.High + (double)spinEditAddStop.Value;
                var buyPrice = thirdCandle.Low - (double)spinEditAddBuy.Value;
                bracketOrder = new BracketOrder(
                   barEditManagedAccounts.EditValue.ToString(),
                   barTextBoxSymbol.EditValue.ToString(),
                   comboBoxOrderType.EditValue.ToString(),
                   comboBoxStrategy.EditValue.ToString(),
                   buyPrice,
                   stopPrice,
                   (double)Properties.Settings.Default.riskpertrade,
                   comboBoxRiskTarget.EditValue.ToString(),
                   checkButtonArmed.Checked,
                   (double)Properties.Settings.Default.scalepercent,
                   checkButtonOutsideRTH.Checked
                   );

                var orderList = orderEntryForm.orderManager.CreateBracketOrder(bracketOrder, ref parentOrderId);
                IBApi.Contract contract = orderEntryForm.orderManager.GetOrderContract(barTextBoxSymbol.EditValue.ToString());
                orderEntryForm.orderManager.PlaceBracketOrder(contract, orderList);

                DateTime barDate = thirdCandle.Date.ConvertIBDateToDateTime();
                UpdateOrderLabels(barDate);
            }
        }
        /// <summary>
        /// Mirror of UpdateBullishInside: stop from the third-from-last bar's high, entry from the
        /// second-from-last bar's low, each moved outward by its offset.
        /// </summary>
        private void UpdateBearishInside(bool signal, List<HistoricalDataMessage> msgs) {
            if (signal && !orderPlaced && triggerCancelled != msgs.Last().Date.ConvertIBDateToDateTime() && tradingHourEnabled && marketOpen) {
                orderPlaced = true;
                var firstCandle = msgs[msgs.Count - 3];
                var stopPrice = firstCandle.High + (double)spinEditAddStop.Value;

                var secondCandle = msgs[msgs.Count - 2];
                var buyPrice = secondCandle.Low - (double)spinEditAddBuy.Value;
                bracketOrder = new BracketOrder(
                   barEditManagedAccounts.EditValue.ToString(),
                   barTextBoxSymbol.EditValue.ToString(),
                   comboBoxOrderType.EditValue.ToString(),
                   comboBoxStrategy.EditValue.ToString(),
                   buyPrice,
                   stopPrice,
                   (double)Properties.Settings.Default.riskpertrade,
                   comboBoxRiskTarget.EditValue.ToString(),
                   checkButtonArmed.Checked,
                   (double)Properties.Settings.Default.scalepercent,
                   checkButtonOutsideRTH.Checked
                   );

                var orderList = orderEntryForm.orderManager.CreateBracketOrder(bracketOrder, ref parentOrderId);
                IBApi.Contract contract = orderEntryForm.orderManager.GetOrderContract(barTextBoxSymbol.EditValue.ToString());
                orderEntryForm.orderManager.PlaceBracketOrder(contract, orderList);

                DateTime barDate = secondCandle.Date.ConvertIBDateToDateTime();
                Console.WriteLine(String.Format("{0}", barDate));
                UpdateOrderLabels(barDate);
            }
        }
        /// <summary>
        /// The Ext flag changes the value passed to the history request, so bars are cleared and
        /// requested again.
        /// </summary>
        private void barCheckExtendedHours_CheckedChanged(object sender, ItemClickEventArgs e) {
            HistoricalDataClear();
            HistoricalBarDataRequest();
        }
        private void barCheckItemTopMost_CheckedChanged(object sender, ItemClickEventArgs e) {
            TopMost = barCheckItemTopMost.Checked;
        }
        /// <summary>
        /// Changing the pattern also clears order tracking and backfill so the new pattern is
        /// judged from a fresh history.
        /// </summary>
        private void searchPatternLookup_EditValueChanged(object sender, EventArgs e) {
            HistoricalDataClear();
            HistoricalBarDataRequest();
        }
        /// <summary>
        /// Only details for this form's contract request are used. The first ';'-separated session
        /// entry is split on '-' into start and end, each in yyyyMMdd:HHmm form; an entry
        /// containing CLOSED marks the market closed and leaves the boundaries unchanged.
        /// </summary>
        public void OnNext(ContractObserverMessage message) {
            if (message.ContractDetailsMessage != null) {
                if (message.ContractDetailsMessage.RequestId == _contractReqId) {
                    var marketHours = message.ContractDetailsMessage.ContractDetails.TradingHours.Split(';').First().Split('-');
                    if (!marketHours[0].Contains("CLOSED")) {
                        marketOpen = true;
                        tradingHoursStart = DateTime.ParseExact(marketHours[0], "yyyyMMdd:HHmm", CultureInfo.InvariantCulture);
                        tradingHoursEnd = DateTime.ParseExact(marketHours[1], "yyyyMMdd:HHmm", CultureInfo.InvariantCulture);

                        // The parsed times are taken as Eastern time and moved to the machine's
                        // local offset; a 4:00 Eastern start seen from a machine at UTC−6 during
                        // the same daylight period becomes 3:00 local.
                        TimeZoneInfo newYorkZone = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
                        DateTimeOffset localTime = new DateTimeOffset(tradingHoursStart, newYorkZone.GetUtcOffset(tradingHoursStart));
                        LocalTimeStart = localTime.ToOffset(TimeZoneInfo.Local.GetUtcOffset(localTime));

                        // Boundaries are fixed steps from the session start, each ending one
                        // window: with a 4:00 start, PreLast30Mins is 9:30, SeventhHour 16:00 and
                        // LocalTimeEnd 20:00.
                        PreFirstHour = LocalTimeStart.AddHours(1);
                        PreSecondHour = LocalTimeStart.AddHours(2);
                        PreThirdHour = LocalTimeStart.AddHours(3);
                        PreFourthHour = LocalTimeStart.AddHours(4);
                        PreFifthHour = LocalTimeStart.AddHours(5);
                        PreLast30Mins = LocalTimeStart.AddHours(5).AddMinutes(30);
                        First30Mins = LocalTimeStart.AddHours(6);
                        SecondHour = LocalTimeStart.AddHours(7);
                        ThirdHour = LocalTimeStart.AddHours(8);
                        FourthHour = LocalTimeStart.AddHours(9);
                        FifthHour = LocalTimeStart.AddHours(10);
                        SixthHour = LocalTimeStart.AddHours(11);
                        SeventhHour = LocalTimeStart.AddHours(12);
                        PostFirstHour = LocalTimeStart.AddHours(13);
                        PostSecondHour = LocalTimeStart.AddHours(14);
                        PostThirdHour = LocalTimeStart.AddHours(15);
                        LocalTimeEnd = LocalTimeStart.AddHours(16);
                    } else {
                        marketOpen = false;
                    }

                    // Shows the contract's long name whether or not the market is open.
                    labelControlSymbolName.Invoke((MethodInvoker)(() => {
                        labelControlSymbolName.Text = message.ContractDetailsMessage.ContractDetails.LongName;
                    }));

                }
            }
        }
        /// <summary>
        /// Every schedule toggle handler simply recomputes whether the current window is enabled.
        /// </summary>
        private void barToggleFirstThirtyMinutes_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barToggleSecondHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barToggleThirdHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barToggleFourthHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barToggleFifthHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barToggleSixthHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barToggleSeventhHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barTogglePostFirstHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barTogglePostSecondHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barTogglePostThirdHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barTogglePostFourthHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barTogglePreThirdHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barTogglePreFourthHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barTogglePreFifthHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barTogglePreLastThirtyMinutes_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barTogglePreSecondHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        private void barTogglePreFirstHour_CheckedChanged(object sender, ItemClickEventArgs e) {
            IsTradingHoursEnabled();
        }
        /// <summary>
        /// Finds the half-open window [start, end) holding serverTime and copies that window's
        /// toggle into tradingHourEnabled; outside LocalTimeStart to LocalTimeEnd it stays false.
        /// At 10:30 with a 4:00 start, the window is 10:00–11:00, read from barToggleSecondHour.
        /// Before contract details arrive all boundaries are equal, so every window is empty.
        /// </summary>
        public void IsTradingHoursEnabled() {
            tradingHourEnabled = false;
            if (serverTime >= LocalTimeStart && serverTime < PreFirstHour && barTogglePreFirstHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= PreFirstHour && serverTime < PreSecondHour && barTogglePreSecondHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= PreSecondHour && serverTime < PreThirdHour && barTogglePreThirdHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= PreThirdHour && serverTime < PreFourthHour && barTogglePreFourthHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= PreFourthHour && serverTime < PreFifthHour && barTogglePreFifthHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= PreFifthHour && serverTime < PreLast30Mins && barTogglePreLastThirtyMinutes.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= PreLast30Mins && serverTime < First30Mins && barToggleFirstThirtyMinutes.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= First30Mins && serverTime < SecondHour && barToggleSecondHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= SecondHour && serverTime < ThirdHour && barToggleThirdHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= ThirdHour && serverTime < FourthHour && barToggleFourthHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= FourthHour && serverTime < FifthHour && barToggleFifthHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= FifthHour && serverTime < SixthHour && barToggleSixthHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= SixthHour && serverTime < SeventhHour && barToggleSeventhHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= SeventhHour && serverTime < PostFirstHour && barTogglePostFirstHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= PostFirstHour && serverTime < PostSecondHour && barTogglePostSecondHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= PostSecondHour && serverTime < PostThirdHour && barTogglePostThirdHour.Checked) {
                tradingHourEnabled = true;
            } else if (serverTime >= PostThirdHour && serverTime < LocalTimeEnd && barTogglePostFourthHour.Checked) {
                tradingHourEnabled = true;
            }
            // The schedule button's icon shows whether trading is currently allowed.
            if (tradingHourEnabled)
                barSchedule.ImageOptions.SvgImage = Properties.Resources.shipmentawaiting;
            else
                barSchedule.ImageOptions.SvgImage = Properties.Resources.bo_scheduler;

        }

        /// <summary>
        /// Each time message updates the clock in the status bar as a 12-hour time, and
        /// re-evaluates the schedule only once a symbol is set and the market is open; otherwise
        /// tradingHourEnabled keeps its last value.
        /// </summary>
        public void OnNext(CurrentTimeMessage value) {
            serverTime = value.CurrentTime;
            barCurrentTime.Caption = value.CurrentTime.ToString("hh:mm:ss tt");
            if(barTextBoxSymbol.EditValue != null && marketOpen)
                IsTradingHoursEnabled();
        }

    }
}
