/*
 * Main order-entry window that connects to Interactive Brokers through the IBApi socket client,
 * turns a buy price and a stop price into a position size and profit targets, and sends a
 * three-order bracket (entry, limit target, stop) for the chosen account. The constructor builds
 * one shared IBClient with several managers around it and subscribes the form to account lists,
 * server time and contract details. Load fills the combo boxes from saved settings, checks the
 * license and, when allowed, connects and starts a background reader thread. A display-group
 * update names a contract; the contract-details reply is posted back to the UI thread through the
 * captured SynchronizationContext, which resets the price boxes and refreshes child ChartTrader
 * and Checklist windows. CalculateValues writes results into labels that GetOrder later parses
 * back, so it has to run before an order is built.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DotNet.OrderEntry.IB;
using DotNet.OrderEntry.IB.managers;
using DotNet.OrderEntry.IB.types;
using messages = DotNet.OrderEntry.IB.messages;
using IBApi;
using LogicNP.CryptoLicensing;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace DotNet.OrderEntry.IBForm
{
    /// <summary>
    /// Observer of three message streams, with one OnNext overload for each; the Subscribe
    /// overloads store the IDisposable each provider returns.
    /// </summary>
    public class OrderEntry : DevExpress.XtraEditors.XtraForm, 
        IObserver<messages.ManagedAccountsMessage>,
        IObserver<messages.CurrentTimeMessage>,
        IObserver<messages.ContractObserverMessage>
    {
        /// <summary>
        /// Wakes the reader thread when socket data is queued; the same instance goes to IBClient,
        /// to the EReader and to the wait loop in ConnectIB, so all three must share it.
        /// </summary>
        EReaderMonitorSignal signal = new EReaderMonitorSignal();
        /// <summary>
        /// Captured in the constructor, which runs on the UI thread, so callbacks from other
        /// threads can sc.Post work back onto the form's controls.
        /// </summary>
        private SynchronizationContext sc;
        /// <summary>
        /// The single client behind every manager and every order this form sends.
        /// </summary>
        private IBClient ibClient;
        /// <summary>
        /// Created in OrderEntry_Load just before the license check, and null until then.
        /// </summary>
        public CryptoLicense licenseManager;
       
        /// <summary>
        /// Changed only by ConnectIB and DisconnectIB; decides whether a click on the status item
        /// connects or disconnects.
        /// </summary>
        public bool IsConnected { get; set; } = false;
        /// <summary>
        /// Guards the Checklist menu item, so no second checklist window opens while this is true.
        /// </summary>
        public bool ShowChecklist { get; set; } = false;
        public bool ShowPatternWatchlist { get; set; } = false;

        /// <summary>
        /// Overwritten by each CurrentTimeMessage; holds the local time until the first reply
        /// arrives.
        /// </summary>
        public DateTime CurrentServerTime { get; set; } = DateTime.Now;
   
        /// <summary>
        /// Each window counter is incremented before use, so the first ChartTrader gets 4002 and
        /// the first PatternWatchlist 6002; the checklist always receives 5001 because nothing in
        /// this class changes that counter.
        /// </summary>
        private List<ChartTrader> chartTraderForms;
        private int chartTraderCounter = 4001;
        private List<Checklist> checklistForms;
        private int checklistCounter = 5001;
        private List<PatternWatchlist> patternWatchlistForms;
        private int patternWatchlistCounter = 6001;

        /// <summary>
        /// All six managers wrap the same ibClient. The constructor subscribes this form to three
        /// of them; historyDataManager, orderManager and marketDataManager are only created and
        /// exposed here.
        /// </summary>
        public HistoricalDataManager historyDataManager;
        public OrderManager orderManager;
        public ManagedAccountsManager managedAccountsManager;
        public CurrentTimeManager currentTimeManager;
        public ContractManager contractManager;
        public MarketDataManager marketDataManager;

        /// <summary>
        /// Null until the first stock or option contract for _contractReqId arrives;
        /// CalculateValues, GetOrder and both order buttons read its Contract.
        /// </summary>
        public ContractDetails currentContractDetails;

        private IDisposable managedAccountsUnsubscriber;
        private IDisposable currentTimeUnsubscriber;
        private IDisposable contractManagerUnsubscriber;

        /// <summary>
        /// Request id this form uses with contractManager; OnNext(ContractObserverMessage) drops
        /// replies tagged with any other id.
        /// </summary>
        public int _contractReqId;
        /// <summary>
        /// Starts at 10001. Subscribe takes 10001 for this form and leaves the counter at 10002;
        /// each PatternWatchlist click advances it again before passing it on, so the first
        /// watchlist gets 10003.
        /// </summary>
        private int contractManagerRequestCounter = 10001;

        /// <summary>
        /// Decimal places of the buy and stop prices as last set by SetBuyStopPrice, either 4 or 2.
        /// The default 0 behaves like 2: the wheel steps 0.01 and outputs use two decimals.
        /// </summary>
        public int buyPriceScale;
        public int stopPriceScale;

        /// <summary>
        /// InitializeComponent must run first because the MouseWheel hooks below refer to its text
        /// boxes. The observers are subscribed before any connection exists, so messages reach the
        /// form as soon as ConnectIB starts the reader.
        /// </summary>
        public OrderEntry()
        {
            InitializeComponent();
            sc = SynchronizationContext.Current;
            ibClient = new IBClient(signal);

            chartTraderForms = new List<ChartTrader>();
            checklistForms = new List<Checklist>();
            patternWatchlistForms = new List<PatternWatchlist>();

            historyDataManager = new HistoricalDataManager(ibClient);
            orderManager = new OrderManager(ibClient);
            managedAccountsManager = new ManagedAccountsManager(ibClient);
            currentTimeManager = new CurrentTimeManager(ibClient);
            contractManager = new ContractManager(ibClient);
            marketDataManager = new MarketDataManager(ibClient);

            Subscribe(managedAccountsManager);
            Subscribe(currentTimeManager);
            Subscribe(contractManager);
            // A display-group change reports its contract as a string; RequestSymbolDetails turns
            // that string into a contract-details request under this form's id.
            ibClient.DisplayGroupUpdated += (int reqId, string contractInfo) => RequestSymbolDetails(contractInfo);
            ibClient.ConnectionClosed += new Action(ConnectionClosed);
            // MouseWheel is wired here rather than in InitializeComponent; each wheel event moves
            // the price by one step.
            textBoxStop.MouseWheel += new MouseEventHandler(TextBoxStop_MouseWheel);
            textBoxBuy.MouseWheel += new MouseEventHandler(TextBoxBuy_MouseWheel);
        }

        // MANAGED ACCOUNTS OBSERVER
        public virtual void Subscribe(IObservable<messages.ManagedAccountsMessage> provider)
        {

            managedAccountsUnsubscriber = provider.Subscribe(this);
        }

        // CURRENT SERVER TIME
        public virtual void Subscribe(IObservable<messages.CurrentTimeMessage> provider)
        {

            currentTimeUnsubscriber = provider.Subscribe(this);
        }

        // GET CONTRACT OBSERVER
        public virtual void Subscribe(IObservable<messages.ContractObserverMessage> provider)
        {
            // The id is taken from the counter before subscribing, so _contractReqId is already
            // set when the first reply can arrive.
            _contractReqId = contractManagerRequestCounter++;
            contractManagerUnsubscriber = provider.Subscribe(this);
        }

        /// <summary>
        /// Wheel up adds one tick and wheel down, or a zero delta, subtracts one: 0.0001 when the
        /// buy price was set with four decimals, otherwise 0.01. Example: scale 4 and text 0.5000
        /// scrolled up gives 0.5001. Decimal arithmetic keeps repeated steps exact. Text that does
        /// not parse throws, and the empty catch leaves the box unchanged.
        /// </summary>
        private void TextBoxBuy_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta > 0)
                {
                    if (buyPriceScale > 2)
                    {
                        textBoxBuy.Text = Convert.ToString(Convert.ToDecimal(textBoxBuy.Text) + 0.0001m);
                    }
                    else
                    {
                        textBoxBuy.Text = Convert.ToString(Convert.ToDecimal(textBoxBuy.Text) + 0.01m);
                    }
                }
                else
                {
                    if (buyPriceScale > 2)
                    {
                        textBoxBuy.Text = Convert.ToString(Convert.ToDecimal(textBoxBuy.Text) - 0.0001m);
                    }
                    else
                    {
                        textBoxBuy.Text = Convert.ToString(Convert.ToDecimal(textBoxBuy.Text) - 0.01m);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same stepping as the buy box, driven by stopPriceScale. Outputs are not recalculated
        /// here; TextBoxStop_Leave does that.
        /// </summary>
        private void TextBoxStop_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta > 0)
                {
                    if (stopPriceScale > 2)
                    {
                        textBoxStop.Text = Convert.ToString(Convert.ToDecimal(textBoxStop.Text) + 0.0001m);
                    }
                    else
                    {
                        textBoxStop.Text = Convert.ToString(Convert.ToDecimal(textBoxStop.Text) + 0.01m);
                    }
                }
                else
                {
                    if (stopPriceScale > 2)
                    {
                        textBoxStop.Text = Convert.ToString(Convert.ToDecimal(textBoxStop.Text) - 0.0001m);
                    }
                    else
                    {
                        textBoxStop.Text = Convert.ToString(Convert.ToDecimal(textBoxStop.Text) - 0.01m);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Exposes the shared client, the same instance every manager was built with.
        /// </summary>
        public IBClient Client
        {
            get { return ibClient; }
        }

        /// <summary>
        /// Each price picks its own format: at or below 1 it gets four decimals and scale 4, above
        /// 1 two decimals and scale 2. Example: 0.85 and 12.3 become 0.8500 (scale 4) and 12.30
        /// (scale 2). Both boxes are written before CalculateValues runs, so the outputs use the
        /// new pair. ToString uses the current culture.
        /// </summary>
        public void SetBuyStopPrice(double buyPrice, double stopPrice)
        {
            if (buyPrice <= 1)
            {
                this.textBoxBuy.Text = buyPrice.ToString("0.0000");
                this.buyPriceScale = 4;
            }
            else
            {
                this.textBoxBuy.Text = buyPrice.ToString("0.00");
                this.buyPriceScale = 2;
            }

            if (stopPrice <= 1)
            {
                this.textBoxStop.Text = stopPrice.ToString("0.0000");
                this.stopPriceScale = 4;
            }
            else
            {
                this.textBoxStop.Text = stopPrice.ToString("0.00");
                this.stopPriceScale = 2;
            }

            CalculateValues();
        }

        /// <summary>
        /// Called from Load. If no stored license loads, the trial code is stored and saved, so a
        /// first run starts as an evaluation. Feature5 reveals the Pattern Watchlist item, which
        /// InitializeComponent hides. The branches then lead to the activation dialog, a trial
        /// notice followed by connecting, or connecting directly and opening a ChartTrader.
        /// </summary>
        private void tryToStartOrderEntryScreen()
        {
            if (!licenseManager.Load())
            {
                licenseManager.LicenseCode = CryptoLicenseConfig.trialLicense;
                licenseManager.Save();
            }
            
            // Pattern Watchlist Feature
            if (licenseManager.IsFeaturePresent(LicenseFeatures.Feature5, false)) barButtonItemPatternWatchlist.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

            // Any status other than Valid, or an evaluation past its end, opens the activation
            // dialog, so the branches below only see a Valid status.
            if ((licenseManager.IsEvaluationLicense() && licenseManager.IsEvaluationExpired() == true) || licenseManager.Status != LicenseStatus.Valid) // Check evaluation license is expired
            {
                showActivationScreen();
            } //Check trial license is valid for use
            else if (licenseManager.IsEvaluationLicense() == true && licenseManager.IsEvaluationExpired() == false)
            {
                // A trial without a usage-day limit ends the process at once.
                if (licenseManager.HasMaxUsageDays)
                {
                    // The remaining count includes today: max 14 and current 3 give 11, shown as
                    // 12; a negative difference is shown as 0.
                    int daysRemaining = licenseManager.MaxUsageDays - licenseManager.CurrentUsageDays;
                    if (daysRemaining < 0) daysRemaining = 0; else daysRemaining = daysRemaining + 1;

                    XtraMessageBox.Show(string.Format("Trial License: {0} of {1} days remaining.", daysRemaining, licenseManager.MaxUsageDays), "Trial License", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ConnectIB();
                }
                else
                {
                    Environment.Exit(0);
                }
            } //Check license is active on system
            else if (licenseManager.IsEvaluationLicense() == false && licenseManager.Status == LicenseStatus.Valid)
            {
                // With a full license the app connects and opens one ChartTrader window by
                // simulating its menu click.
                ConnectIB();
                barButtonItemChartTrader.PerformClick();
            }
            else
            {
                showActivationScreen();
            }
        }

        /// <summary>
        /// The main form stays hidden while the modal Activation dialog runs. OK restarts the
        /// process so startup loads the license again; any other result keeps the app running only
        /// if the in-memory license is still valid, otherwise it warns and exits. The License
        /// Management menu item also opens this dialog.
        /// </summary>
        private void showActivationScreen()
        {
            Activation activation = new Activation();
            this.Hide();
            // If the user presses OK, restart the app and exit.
            if (activation.ShowDialog(this).ToString() == "OK")
            {
                Application.Restart();
                Environment.Exit(0);
            }
            else
            {
                // User canceled the form.  If unlicensed, exit the app else continue.
                if (licenseManager.Status == LicenseStatus.Valid)
                {
                    this.Show();
                }
                else
                {
                    MessageBox.Show("Please license to run application.  Contact support for help with licensing.",
                        "Invalid License",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// The form stays hidden while Settings is modal. Cancel brings it back; any other result
        /// restarts the application, so every saved setting is read again at startup.
        /// </summary>
        private void showSettingsScreen()
        {
            Settings settings = new Settings();
            this.Hide();
            // If the user presses OK, restart the app and exit.
            if (settings.ShowDialog(this).ToString() == "Cancel")
            {
                this.Show();
            }
            else
            {
                Application.Restart();
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Stores the current combo choices; called from FormClosing. groupsync stores the selected
        /// group's Value member converted to an integer.
        /// </summary>
        private void SaveDefaultValues()
        {
            Properties.Settings.Default.risktarget = comboBoxRiskTarget.Text;
            Properties.Settings.Default.strategy = comboBoxStrategy.Text;
            Properties.Settings.Default.groupsync = Convert.ToInt32(comboBoxGroup.SelectedValue);
            Properties.Settings.Default.ordertype = comboBoxOrderType.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Restores saved choices into the controls. The risk per trade shown here is the stock
        /// setting, and an option contract later switches it to riskpertradeoptions. TopMost
        /// follows the saved pin setting and overrides the TopMost = true set in
        /// InitializeComponent.
        /// </summary>
        private void SetDefaultValues()
        {
            comboBoxRiskTarget.Text = Properties.Settings.Default.risktarget.ToString();
            labelRiskPerTradeDisp.Text = Properties.Settings.Default.riskpertrade.ToString();
            comboBoxStrategy.Text = Properties.Settings.Default.strategy;
            comboBoxOrderType.Text = Properties.Settings.Default.ordertype;
            // Works only after Load has bound comboBoxGroup's DataSource, so the saved value can
            // match an item.
            comboBoxGroup.SelectedValue = Properties.Settings.Default.groupsync;
            barCheckItemTopMost.Checked = Properties.Settings.Default.pintopmost;
            this.TopMost = barCheckItemTopMost.Checked;
        }

        /// <summary>
        /// Shown modeless with this form as owner.
        /// </summary>
        private void showAboutScreen()
        {
            About about = new About();
            about.Show(this);
        }

        /// <summary>
        /// Order matters: the group, strategy and order-type lists are bound before
        /// SetDefaultValues selects saved entries in them, and the license object is created right
        /// before tryToStartOrderEntryScreen uses it.
        /// </summary>
        private void OrderEntry_Load(object sender, EventArgs e)
        {
            comboBoxGroup.DataSource = IBTypes.PopulateDisplayGroupItems();
            PopulateStrategyItems();
            PopulateOrderTypes();
            SetDefaultValues();

            licenseManager = CryptoLicenseManagement.CreateLicense();
            tryToStartOrderEntryScreen();
        }

        /// <summary>
        /// Binds the list, then selects the saved order type by its text.
        /// </summary>
        private void PopulateOrderTypes()
        {
            comboBoxOrderType.DataSource = OrderEntryGlobal.OrderType;
            comboBoxOrderType.Text = Properties.Settings.Default.ordertype;
        }

        private void PopulateStrategyItems()
        {
            comboBoxStrategy.DataSource = OrderEntryGlobal.Strategy;
            comboBoxStrategy.Text = Properties.Settings.Default.strategy;
        }

        /// <summary>
        /// Handler for the client's ConnectionClosed event; it only writes to the console.
        /// </summary>
        private void ConnectionClosed()
        {
            Console.WriteLine("Connection Closed.");
        }

        /// <summary>
        /// Works as a toggle: when already connected it disconnects instead. Connecting uses host,
        /// port and client id from settings. A socket that is still not connected afterwards is
        /// turned into an exception, so both failure paths reach the same catch, which shows a
        /// message and marks the status bar disconnected.
        /// </summary>
        private void ConnectIB()
        {
            if (!IsConnected)
            {
                try
                {
                    ibClient.ClientId = Properties.Settings.Default.clientid;
                    ibClient.ClientSocket.eConnect(Properties.Settings.Default.host, Properties.Settings.Default.port, ibClient.ClientId);
                    if (!this.ibClient.ClientSocket.IsConnected())
                        throw new Exception();
                   
                    // Create EReader and start thread to begin socket processing.
                    var reader = new EReader(this.ibClient.ClientSocket, this.signal);
                    reader.Start();
                    // The EReader fills a message queue and raises signal; this thread waits on it
                    // and passes queued messages to processMsgs, which calls back into ibClient.
                    // The loop ends once the socket reports disconnected, and IsBackground keeps
                    // the thread from holding the process open at exit.
                    var readerThread = new Thread(() =>
                    {
                        while (ibClient.ClientSocket.IsConnected())
                        {
                            signal.waitForSignal();
                            reader.processMsgs();
                        }
                    })
                    { IsBackground = true };
                    readerThread.Start();
                    barStatusConnection.ImageOptions.SvgImage = global::DotNet.OrderEntry.IBForm.Properties.Resources.actions_checkcircled;
                    barStatusConnection.Caption = "Connected";
                    // Set last, so a failure in any earlier step leaves IsConnected false.
                    IsConnected = true;
                }
                catch (Exception)
                {
                    MessageBox.Show("Please check your connection attributes.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    barStatusConnection.ImageOptions.SvgImage = global::DotNet.OrderEntry.IBForm.Properties.Resources.actions_deletecircled;
                    barStatusConnection.Caption = "Disconnected";
                    barCurrentTime.Caption = "-";
                }
            }
            else
            {
                 DisconnectIB();
            }
        }

        /// <summary>
        /// eDisconnect closes the socket, and the reader thread leaves its loop the next time it
        /// checks the connection. The status bar and clock caption go back to their disconnected
        /// look.
        /// </summary>
        private void DisconnectIB()
        {
            ibClient.ClientSocket.eDisconnect(true);
            barStatusConnection.ImageOptions.SvgImage = global::DotNet.OrderEntry.IBForm.Properties.Resources.actions_deletecircled;
            barStatusConnection.Caption = "Disconnected";
            barCurrentTime.Caption = "-";
            IsConnected = false;
        }

        /// <summary>
        /// Removes every ChartTrader registered with that id; an unknown id removes nothing.
        /// </summary>
        public void RemoveChartTraderForm(int reqID)
        {
            chartTraderForms.RemoveAll(f => f._reqId == reqID);
        }

        /// <summary>
        /// Same removal by id for pattern watchlist windows.
        /// </summary>
        public void RemovePatternWatchlistForm(int reqID)
        {
            patternWatchlistForms.RemoveAll(f => f._reqId == reqID);
        }

        /// <summary>
        /// Every label change is posted through sc, so it runs on the UI thread even when a non-UI
        /// callback reaches this method. Options show the symbol, the expiry from
        /// ConvertIBDateToDateTime as month abbreviation and day, an apostrophe with a two-digit
        /// year, then strike and right, and switch risk per trade to the options setting. Stocks
        /// show the bare symbol. A changed symbol raises LabelSymbolDisp_TextChanged, which clears
        /// the prices.
        /// </summary>
        private void UpdateOrderEntryFormsData()
        {
            if (currentContractDetails.Contract.SecType == "OPT")
            {
                sc.Post(t => labelSymbolDisp.Text = currentContractDetails.Contract.Symbol + " " + currentContractDetails.Contract.LastTradeDateOrContractMonth.ConvertIBDateToDateTime().ToString("MMMdd") + " '" + currentContractDetails.Contract.LastTradeDateOrContractMonth.ConvertIBDateToDateTime().ToString("yy") + " " + $"{currentContractDetails.Contract.Strike} {currentContractDetails.Contract.Right}", null);
                sc.Post(t => labelRiskPerTradeDisp.Text = Properties.Settings.Default.riskpertradeoptions.ToString(), null);
            }
            else
            {
                sc.Post(t => labelSymbolDisp.Text = currentContractDetails.Contract.Symbol ?? "", null);
                sc.Post(t => labelRiskPerTradeDisp.Text = Properties.Settings.Default.riskpertrade.ToString(), null);
            }
        }

        /// <summary>
        /// Pushes the displayed symbol to every open Checklist. An exception is only logged, and it
        /// stops the loop for the windows after the failing one.
        /// </summary>
        private void UpdateChecklistFormsData()
        {
            try
            {
                foreach (Checklist f in checklistForms)
                {
                    f.UpdateSymbol(labelSymbolDisp.Text);
                }
            }
            catch (Exception s)
            {
                Console.WriteLine(s.Message);
            }
        }

        /// <summary>
        /// Checklist risk is the raw buy minus stop in price units, without the option multiplier:
        /// 50.00 and 49.00 give 1. Parse failures are ignored.
        /// </summary>
        private void UpdateChecklistSpreadData()
        {
            try
            {
                foreach (Checklist f in checklistForms)
                {
                    f.TradeRiskCents = double.Parse(textBoxBuy.Text) - double.Parse(textBoxStop.Text);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Each ChartTrader gets the symbol twice: once as its series name and once as its symbol
        /// caption.
        /// </summary>
        private void UpdateChartTraderFormsData()
        {
            try
            {
                foreach (ChartTrader f in chartTraderForms)
                {
                    f.SetStockSeriesName(labelSymbolDisp.Text);
                    f.UpdateSymbolName(labelSymbolDisp.Text);
                }
            }
            catch(Exception s)
            {
                Console.WriteLine(s.Message);
            }
        }

        /// <summary>
        /// Regular-session check: true only strictly between 9:30 and 16:00, compared with the
        /// current UTC time converted to the Windows Eastern zone, which follows daylight saving.
        /// 10:00 Eastern gives true; exactly 9:30 or 16:00 gives false.
        /// </summary>
        public bool MarketOpen()
        {
            DateTime marketOpen = DateTime.Today.AddHours(9).AddMinutes(30);
            DateTime marketClose = DateTime.Today.AddHours(16);
            TimeZoneInfo timezoneEastern = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
            DateTime timeEastern = TimeZoneInfo.ConvertTime(DateTime.UtcNow, timezoneEastern);
            if (marketOpen < timeEastern && marketClose > timeEastern)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Display-group updates arrive as conId@exchange, or as none when the group has no
        /// contract. Example: 12345@SMART yields ConId 12345 and Exchange SMART, which
        /// contractManager resolves under _contractReqId. A string without @ makes c[1] throw.
        /// </summary>
        private void RequestSymbolDetails(string contractInfo)
        {
            if (contractInfo != "none")
            {
                Contract contract = new Contract();
                string[] c = contractInfo.Split('@');
                contract.ConId = Convert.ToInt32(c[0]);
                contract.Exchange = c[1];
                contractManager.AddRequest(_contractReqId, contract);
            }
        }

        /// <summary>
        /// A new symbol clears the prices and outputs, so values from the previous contract cannot
        /// be sent with the new one.
        /// </summary>
        private void LabelSymbolDisp_TextChanged(object sender, EventArgs e)
        {
            ResetForm();
        }

        /// <summary>
        /// Puts the order type back to the first list entry and blanks both price boxes; the
        /// outputs show a dash until CalculateValues runs again.
        /// </summary>
        private void ResetForm()
        {
            comboBoxOrderType.SelectedIndex = 0;
            textBoxBuy.Clear();
            textBoxStop.Clear();
            labelRiskCentsDisp.Text = "-";
            labelQuantityDisp.Text = "-";
            labelTotalDisp.Text = "-";
            labelOneRDisp.Text = "-";
            labelTwoRDisp.Text = "-";
        }

        /// <summary>
        /// Runs only when both price boxes have text. Risk is buy minus stop, multiplied by the
        /// contract multiplier for options; quantity is the floor of risk per trade over the
        /// absolute risk; 1R and 2R add one and two risks to the buy price. Any parse failure, or a
        /// contract that has not arrived yet, shows a message, clears both boxes and focuses the
        /// buy box.
        /// </summary>
        private void CalculateValues()
        {
            try
            {     
                if (!string.IsNullOrWhiteSpace(textBoxBuy.Text) && !string.IsNullOrWhiteSpace(textBoxStop.Text))
                {
                    if (currentContractDetails.Contract.SecType == "OPT")
                    {

                        // Option example: buy 2.50, stop 2.00 and multiplier 100 give risk 50.00;
                        // risk per trade 500 gives quantity 10, total 2.50 × 10 × 100 = 2500, 1R
                        // 3.00 and 2R 3.50.
                        double riskCents = (double.Parse(textBoxBuy.Text) - double.Parse(textBoxStop.Text)) * double.Parse(currentContractDetails.Contract.Multiplier);
                        if (buyPriceScale > 2 || stopPriceScale > 2)
                            labelRiskCentsDisp.Text = riskCents.ToString("0.0000");
                        else
                            labelRiskCentsDisp.Text = riskCents.ToString("0.00");

                        // Quantity is parsed back from the rounded risk text rather than taken
                        // from riskCents, so the displayed rounding feeds into sizing.
                        double quantity = Math.Floor(Math.Abs(double.Parse(labelRiskPerTradeDisp.Text)) / Math.Abs(double.Parse(labelRiskCentsDisp.Text)));
                        labelQuantityDisp.Text = quantity.ToString();
                        labelTotalDisp.Text = Convert.ToString(double.Parse(textBoxBuy.Text) * double.Parse(labelQuantityDisp.Text) * double.Parse(currentContractDetails.Contract.Multiplier));
                        // Dividing by the multiplier turns the dollar risk back into a
                        // per-contract price move before it is added to the buy price.
                        double oneRTarget = (double.Parse(textBoxBuy.Text) + (double.Parse(labelRiskCentsDisp.Text) * 1 / double.Parse(currentContractDetails.Contract.Multiplier)));
                        double twoRTarget = (double.Parse(textBoxBuy.Text) + (double.Parse(labelRiskCentsDisp.Text) * 2 / double.Parse(currentContractDetails.Contract.Multiplier)));
                        if (buyPriceScale > 2 || stopPriceScale > 2)
                        {
                            labelOneRDisp.Text = oneRTarget.ToString("0.0000");
                            labelTwoRDisp.Text = twoRTarget.ToString("0.0000");
                        }
                        else
                        {
                            labelOneRDisp.Text = oneRTarget.ToString("0.00");
                            labelTwoRDisp.Text = twoRTarget.ToString("0.00");
                        }
                    } 
                    else if (currentContractDetails.Contract.SecType == "STK")
                    {
                        // Stock example: buy 50.00 and stop 49.00 give risk 1.00; risk per trade
                        // 100 gives quantity 100, total 5000.00, 1R 51.00 and 2R 52.00. For a
                        // short, buy 50.00 and stop 51.00 give risk -1.00, so the targets fall
                        // below entry at 49.00 and 48.00.
                        double riskCents = (double.Parse(textBoxBuy.Text) - double.Parse(textBoxStop.Text));

                        if (buyPriceScale > 2 || stopPriceScale > 2)
                            labelRiskCentsDisp.Text = riskCents.ToString("0.0000");
                        else
                            labelRiskCentsDisp.Text = riskCents.ToString("0.00");

                        double quantity = Math.Floor(Math.Abs(double.Parse(labelRiskPerTradeDisp.Text)) / Math.Abs(double.Parse(labelRiskCentsDisp.Text)));
                        labelQuantityDisp.Text = quantity.ToString();
                        // Total is formatted with the invariant culture; the other outputs use the
                        // current culture.
                        labelTotalDisp.Text = ((double.Parse(textBoxBuy.Text) * double.Parse(labelQuantityDisp.Text))).ToString("0.00", CultureInfo.InvariantCulture);
                        double oneRTarget = (double.Parse(textBoxBuy.Text) + (double.Parse(labelRiskCentsDisp.Text) * 1));
                        double twoRTarget = (double.Parse(textBoxBuy.Text) + (double.Parse(labelRiskCentsDisp.Text) * 2));

                        if (buyPriceScale > 2 || stopPriceScale > 2)
                        {
                            labelOneRDisp.Text = oneRTarget.ToString("0.0000");
                            labelTwoRDisp.Text = twoRTarget.ToString("0.0000");
                        }
                        else
                        {
                            labelOneRDisp.Text = oneRTarget.ToString("0.00");
                            labelTwoRDisp.Text = twoRTarget.ToString("0.00");
                        }
                    }
                    // Runs for both stocks and options, after the labels are written.
                    UpdateChecklistSpreadData();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error Calculating Values: " + err.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxBuy.Clear();
                textBoxStop.Clear();
                textBoxBuy.Focus();
            }
        }

        /// <summary>
        /// Sends the orders in list order, parent first, so the children can refer to its id.
        /// reqIds(-1) then asks the server for a fresh next valid order id for the next bracket.
        /// </summary>
        private void PlaceOrder(Contract contract, List<Order> orders)
        {
            foreach (var order in orders)
                ibClient.ClientSocket.placeOrder(order.OrderId, contract, order);
            ibClient.ClientSocket.reqIds(-1);
        }

        /// <summary>
        /// Builds the bracket from the current controls: entry with id N, limit target with N+1 and
        /// stop with N+2, where N is ibClient.NextOrderId. Entry and target are created with
        /// Transmit false; only the stop can carry Transmit true, which in the IB API releases the
        /// held parent and target with it. Quantities and target prices are parsed from the output
        /// labels, so CalculateValues must run first.
        /// </summary>
        private List<Order> GetOrder(string action)
        {
            Order orderParent = new Order();
            orderParent.OrderId = ibClient.NextOrderId;
            orderParent.Action = action;
            orderParent.OrderType = comboBoxOrderType.Text;

            // Entry price by order type: LMT uses the buy price as limit, STP as trigger
            // (AuxPrice), STP LMT as both. Any other type leaves both unset.
            if (orderParent.OrderType == "LMT")
            {
                orderParent.LmtPrice = double.Parse(textBoxBuy.Text);
            }
            else if (orderParent.OrderType == "STP")
            {
                orderParent.AuxPrice = double.Parse(textBoxBuy.Text);
            }
            else if (orderParent.OrderType == "STP LMT")
            {
                orderParent.LmtPrice = double.Parse(textBoxBuy.Text);
                orderParent.AuxPrice = double.Parse(textBoxBuy.Text);
            }


            // The entry uses the absolute displayed quantity; action alone sets the side.
            orderParent.TotalQuantity = Math.Abs(double.Parse(labelQuantityDisp.Text));
            orderParent.Transmit = false;
            // EditValue is null until an account has been selected; then ToString throws, and the
            // order button's catch reports the error.
            orderParent.Account = barEditItemManagedAccounts.EditValue.ToString();

            Order orderTarg = new Order();
            orderTarg.OrderId = orderParent.OrderId + 1;
            // Exit orders take the side opposite to the entry.
            orderTarg.Action = (action.Equals("BUY") ? "SELL" : "BUY");
            orderTarg.OrderType = "LMT";
            orderTarg.TotalQuantity = Math.Abs(double.Parse(labelQuantityDisp.Text));
            // The target price depends on risk target and strategy. AON sends the whole quantity
            // at the 1R or 2R label price. SCALE fills the IB scale fields on the target: an
            // initial size and a remaining size split by the scalepercent setting, plus a price
            // step per level.
            if (comboBoxRiskTarget.Text == "1R")
            {
                if (comboBoxStrategy.Text == "AON")
                {
                    orderTarg.LmtPrice = double.Parse(labelOneRDisp.Text);
                } 
                else if (comboBoxStrategy.Text == "SCALE")
                {
                    if (currentContractDetails.Contract.SecType == "OPT")
                    {
                        // 1R scale on options: the first level is halfway to 1R, rounded to two
                        // decimals, and each further level adds another half risk. Example: buy
                        // 2.50, risk 50.00, multiplier 100 give limit 2.75 and step 0.25.
                        orderTarg.LmtPrice = Math.Round(double.Parse(textBoxBuy.Text) + (double.Parse(labelRiskCentsDisp.Text) * .5 / double.Parse(currentContractDetails.Contract.Multiplier)), 2);
                        double orderScalePercent = Convert.ToDouble(Properties.Settings.Default.scalepercent) / 100;
                        // Split example: quantity 7 and scalepercent 50 give init ceil(3.5) = 4
                        // and subs 3; the initial level takes the rounded-up part.
                        int scaleInit = Convert.ToInt32(Math.Ceiling(Math.Abs(double.Parse(labelQuantityDisp.Text)) * orderScalePercent));
                        int scaleSubs = Convert.ToInt32((Math.Abs(double.Parse(labelQuantityDisp.Text)) - scaleInit));
                        orderTarg.ScaleInitLevelSize = scaleInit;
                        orderTarg.ScaleSubsLevelSize = scaleSubs;
                        orderTarg.ScalePriceIncrement = (Math.Abs(double.Parse(labelRiskCentsDisp.Text) * .5) / double.Parse(currentContractDetails.Contract.Multiplier));
                    }
                    else if (currentContractDetails.Contract.SecType == "STK")
                    {
                        // Stock version without the multiplier: buy 50.00 and risk 1.00 give limit
                        // 50.50 and step 0.50.
                        orderTarg.LmtPrice = Math.Round(double.Parse(textBoxBuy.Text) + (double.Parse(labelRiskCentsDisp.Text) * .5), 2);
                        double orderScalePercent = Convert.ToDouble(Properties.Settings.Default.scalepercent) / 100;
                        int scaleInit = Convert.ToInt32(Math.Ceiling(Math.Abs(double.Parse(labelQuantityDisp.Text)) * orderScalePercent));
                        int scaleSubs = Convert.ToInt32((Math.Abs(double.Parse(labelQuantityDisp.Text)) - scaleInit));
                        orderTarg.ScaleInitLevelSize = scaleInit;
                        orderTarg.ScaleSubsLevelSize = scaleSubs;
                        orderTarg.ScalePriceIncrement = (Math.Abs(double.Parse(labelRiskCentsDisp.Text) * .5));
                    }


                }
            }
            else if (comboBoxRiskTarget.Text == "2R")
            {
                // 2R with AON uses the 2R label as the target price.
                if (comboBoxStrategy.Text == "AON")
                {
                    orderTarg.LmtPrice = double.Parse(labelTwoRDisp.Text);
                }
                if (comboBoxStrategy.Text == "SCALE")
                {
                    // 2R scale starts at the 1R price and steps one full risk per level, so the
                    // second level lands on 2R. Example: option risk 50.00 with multiplier 100
                    // gives step 0.50; stock buy 50.00 with risk 1.00 gives limit 51.00 and step
                    // 1.00.
                    if (currentContractDetails.Contract.SecType == "OPT")
                    {
                        orderTarg.LmtPrice = double.Parse(labelOneRDisp.Text);
                        double orderScalePercent = Convert.ToDouble(Properties.Settings.Default.scalepercent) / 100;
                        int scaleInit = Convert.ToInt32(Math.Ceiling(Math.Abs(double.Parse(labelQuantityDisp.Text)) * orderScalePercent));
                        int scaleSubs = Convert.ToInt32((Math.Abs(double.Parse(labelQuantityDisp.Text)) - scaleInit));
                        orderTarg.ScaleInitLevelSize = scaleInit;
                        orderTarg.ScaleSubsLevelSize = scaleSubs;
                        orderTarg.ScalePriceIncrement = (Math.Abs(double.Parse(labelRiskCentsDisp.Text)) / double.Parse(currentContractDetails.Contract.Multiplier));
                    }
                    else if (currentContractDetails.Contract.SecType == "STK")
                    {
                        orderTarg.LmtPrice = double.Parse(labelOneRDisp.Text);
                        double orderScalePercent = Convert.ToDouble(Properties.Settings.Default.scalepercent) / 100;
                        int scaleInit = Convert.ToInt32(Math.Ceiling(Math.Abs(double.Parse(labelQuantityDisp.Text)) * orderScalePercent));
                        int scaleSubs = Convert.ToInt32((Math.Abs(double.Parse(labelQuantityDisp.Text)) - scaleInit));
                        orderTarg.ScaleInitLevelSize = scaleInit;
                        orderTarg.ScaleSubsLevelSize = scaleSubs;
                        orderTarg.ScalePriceIncrement = (Math.Abs(double.Parse(labelRiskCentsDisp.Text)));
                    }
                }
            }

            // Target and stop both point to the entry through ParentId.
            orderTarg.ParentId = orderParent.OrderId;
            orderTarg.Transmit = false;
            orderTarg.Account = barEditItemManagedAccounts.EditValue.ToString();

            Order orderStop = new Order();
            orderStop.OrderId = orderParent.OrderId + 2;
            orderStop.Action = (action.Equals("BUY") ? "SELL" : "BUY");
            orderStop.OrderType = "STP";
            orderStop.AuxPrice = double.Parse(textBoxStop.Text);
            orderStop.TotalQuantity = Math.Abs(double.Parse(labelQuantityDisp.Text));
            orderStop.ParentId = orderParent.OrderId;

            // With the armed setting off, every order in the bracket keeps Transmit false, so they
            // are placed but held rather than sent on to the market.
            if (Properties.Settings.Default.armed == true)
            {
                orderStop.Transmit = true;
            }
            else
            {
                orderStop.Transmit = false;
            }
            orderStop.Account = barEditItemManagedAccounts.EditValue.ToString();


            // The list order parent, target, stop is the order PlaceOrder sends them in, which
            // puts the stop, the only order that can transmit, last.
            List<Order> orders = new List<Order>();
            orders.Add(orderParent);
            orders.Add(orderTarg);
            orders.Add(orderStop);
            return orders;
        }

        /// <summary>
        /// Checks run in order: an empty symbol or price first, then a stop that is not above buy;
        /// each shows a message and focuses the buy box. Otherwise the values are recalculated from
        /// the current text and a SELL bracket is built and sent. Convert.ToDecimal throws on text
        /// that does not parse, and the catch shows that error.
        /// </summary>
        private void ButtonShortOrder_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(labelSymbolDisp.Text) || string.IsNullOrWhiteSpace(textBoxBuy.Text) || string.IsNullOrWhiteSpace(textBoxStop.Text))
                {
                    MessageBox.Show("Symbol, Buy Price and Stop Price must be filled out!", "Missing Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxBuy.Focus();
                }
                else if (Convert.ToDecimal(textBoxBuy.Text) >= Convert.ToDecimal(textBoxStop.Text))
                {
                    MessageBox.Show("Stop must be higher than Buy price to go short stock!", "Short Stock Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxBuy.Focus();
                }
                else if (!string.IsNullOrWhiteSpace(labelSymbolDisp.Text) && !string.IsNullOrWhiteSpace(textBoxBuy.Text) && !string.IsNullOrWhiteSpace(textBoxStop.Text))
                {
                    CalculateValues();
                    Contract contract = currentContractDetails.Contract;
                    var orders = GetOrder("SELL");
                    PlaceOrder(contract, orders);
                }
            }
            catch(Exception err)
            {
                MessageBox.Show("Error: " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxBuy.Focus();
            }
        }

        /// <summary>
        /// Lets other code trigger the long-order path through the real button, including its
        /// validation.
        /// </summary>
        internal void ButtonLongOrder_PerformClick()
        {
            buttonLongOrder.PerformClick();
        }

        /// <summary>
        /// Same flow as the short order, except the stop must be strictly below the buy price and a
        /// BUY bracket is sent.
        /// </summary>
        private void ButtonLongOrder_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(labelSymbolDisp.Text) || string.IsNullOrWhiteSpace(textBoxBuy.Text) || string.IsNullOrWhiteSpace(textBoxStop.Text))
                {
                    XtraMessageBox.Show("Symbol, Buy Price and Stop Price must be filled out!", "Missing Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxBuy.Focus();
                }
                else if (Convert.ToDecimal(textBoxStop.Text) >= Convert.ToDecimal(textBoxBuy.Text))
                {
                    XtraMessageBox.Show("Stop must be lower than Buy price to go long stock!", "Long Stock Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxBuy.Focus();
                }
                else if (!string.IsNullOrWhiteSpace(labelSymbolDisp.Text) && !string.IsNullOrWhiteSpace(textBoxBuy.Text) && !string.IsNullOrWhiteSpace(textBoxStop.Text))
                {
                    CalculateValues();
                    Contract contract = currentContractDetails.Contract;
                    List<Order> orders = GetOrder("BUY");
                    PlaceOrder(contract, orders);
                }
            }
            catch (Exception err)
            {
                XtraMessageBox.Show("Error: " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxBuy.Focus();
            }
        }

        /// <summary>
        /// Selecting everything on click and on entry lets a typed price replace the old one; the
        /// stop box does the same.
        /// </summary>
        private void TextBoxBuy_Click(object sender, EventArgs e)
        {
            textBoxBuy.SelectAll();
        }

        private void TextBoxBuy_Enter(object sender, EventArgs e)
        {
            textBoxBuy.SelectAll();
        }

        private void TextBoxStop_Enter(object sender, EventArgs e)
        {
            textBoxStop.SelectAll();
        }

        private void TextBoxStop_Click(object sender, EventArgs e)
        {
            textBoxStop.SelectAll();
        }

        /// <summary>
        /// Outputs refresh when focus leaves the stop box; leaving the buy box does not
        /// recalculate.
        /// </summary>
        private void TextBoxStop_Leave(object sender, EventArgs e)
        {
            CalculateValues();
        }

        private void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            SubscribeGroupEvent();
        }

        /// <summary>
        /// Any earlier subscription on request id 9002 is dropped first, so at most one display
        /// group is followed. A value of 0 or below means no group and leaves nothing subscribed.
        /// SelectedValue is unboxed to int, so the group items' Value must be an int.
        /// </summary>
        private void SubscribeGroupEvent()
        {
            UnsubscribeGroupEvent();
            if ((int)comboBoxGroup.SelectedValue > 0)
            {
                ibClient.ClientSocket.subscribeToGroupEvents(9002, (int)comboBoxGroup.SelectedValue); // REQID 9002 is for Display Groups
            }
        }

        /// <summary>
        /// Exceptions are ignored, so unsubscribing with nothing subscribed or with the socket
        /// closed is silently skipped.
        /// </summary>
        private void UnsubscribeGroupEvent()
        {
            try
            {
                ibClient.ClientSocket.unsubscribeFromGroupEvents(9002);
            } 
            catch
            {

            }
        }

        private void labelSymbolDisp_Leave(object sender, EventArgs e)
        {
            
        }

        private void comboBoxRiskTarget_SelectedValueChanged(object sender, EventArgs e)
        {
          
        }

        private void comboBoxStrategy_SelectedValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Saves the combo choices each time the form closes.
        /// </summary>
        private void OrderEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveDefaultValues();
        }

        private void barButtonLicenseManagement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            showActivationScreen();
        }

        private void barButtonItemSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            showSettingsScreen();
        }

        /// <summary>
        /// Creates a Checklist only while ShowChecklist is false, hands it the current symbol, then
        /// pushes the symbol again through UpdateChecklistFormsData.
        /// </summary>
        private void barButtonItemChecklist_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ShowChecklist)
            {
                ShowChecklist = true;
                Checklist checklistForm = new Checklist(this, checklistCounter, labelSymbolDisp.Text);
                checklistForms.Add(checklistForm);
                checklistForm.Show();
                UpdateChecklistFormsData();
            }
        }

        /// <summary>
        /// Each click opens another ChartTrader with a fresh id from the counter;
        /// RemoveChartTraderForm uses that id to drop it from the list.
        /// </summary>
        private void barButtonItemChartTrader_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            chartTraderCounter++;
            ChartTrader chartTraderForm = new ChartTrader(this, chartTraderCounter, labelSymbolDisp.Text);
            chartTraderForms.Add(chartTraderForm);
            chartTraderForm.Show();
        }

        private void barButtonItemViewHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Process.Start("https://vendor.example/bracket-order-trader-interactivebrokers/#faq");
        }

        private void barButtonItemAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            showAboutScreen();
        }

        private void barButtonItemPurchase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Process.Start(CryptoLicenseConfig.purchaseUrl);
        }

      
        private void barButtonItemSupport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Process.Start("mailto:support@vendor.example?subject=Bracket Order Trader - Interactive Brokers");
        }

        /// <summary>
        /// Applies and saves the pin state at once, then moves focus to the Symbol label.
        /// </summary>
        private void barCheckItemTopMost_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.TopMost = barCheckItemTopMost.Checked;
            Properties.Settings.Default.pintopmost = barCheckItemTopMost.Checked;
            Properties.Settings.Default.Save();
            labelSymbol.Focus();
        }

        /// <summary>
        /// Saves the selected account as the default, which OnNext(ManagedAccountsMessage) looks
        /// for the next time accounts arrive.
        /// </summary>
        private void barEditItemManagedAccounts_EditValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.defaultaccount = barEditItemManagedAccounts.EditValue.ToString();
            Properties.Settings.Default.Save();
        }

        private void barButtonItemHomepage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Process.Start("https://vendor.example/");
        }

        /// <summary>
        /// Both counters advance before use, so each watchlist gets its own window id and a
        /// contract request id different from _contractReqId.
        /// </summary>
        private void barButtonItemPatternWatchlist_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            patternWatchlistCounter++;
            contractManagerRequestCounter++;
            PatternWatchlist patternWatchlist = new PatternWatchlist(this, patternWatchlistCounter, contractManagerRequestCounter);
            patternWatchlistForms.Add(patternWatchlist);
            patternWatchlist.Show();
        }

        /// <summary>
        /// Rebuilds the account list from the server. With no saved default the first account is
        /// selected and no group subscription is made here. With a saved default, that account is
        /// selected if present, otherwise the first, and the display-group subscription is renewed.
        /// An empty list makes Items[0] throw on the paths that use it.
        /// </summary>
        public void OnNext(messages.ManagedAccountsMessage value)
        {
            bool foundDefaultAccount = false;
            ComboBoxManagedAccounts.Items.Clear();
            foreach (string s in value.ManagedAccounts)
            {
                ComboBoxManagedAccounts.Items.Add(s);
                if (s == Properties.Settings.Default.defaultaccount)
                    foundDefaultAccount = true;
            }

            if (string.IsNullOrEmpty(Properties.Settings.Default.defaultaccount))
            {
                barEditItemManagedAccounts.EditValue = ComboBoxManagedAccounts.Items[0].ToString();
            }
            else
            {
                if (foundDefaultAccount)
                    barEditItemManagedAccounts.EditValue = Properties.Settings.Default.defaultaccount;
                else
                    barEditItemManagedAccounts.EditValue = ComboBoxManagedAccounts.Items[0].ToString();

                SubscribeGroupEvent();
            }
        }

        /// <summary>
        /// Replies for other request ids are ignored because the contract manager may carry
        /// requests from several forms. Only stocks and options become the current contract; other
        /// types show a warning and keep the previous one. The child-window refreshes are posted
        /// after the label updates, so they read the new symbol text.
        /// </summary>
        public void OnNext(messages.ContractObserverMessage message)
        {
            if (message.ContractDetailsMessage != null)
            {
                if (message.ContractDetailsMessage.RequestId != _contractReqId) // Only listens for this form's request id
                    return;

                if (message.ContractDetailsMessage.ContractDetails.Contract.SecType == "OPT" ||
                    message.ContractDetailsMessage.ContractDetails.Contract.SecType == "STK")
                {
                    currentContractDetails = message.ContractDetailsMessage.ContractDetails;
                    UpdateOrderEntryFormsData();
                    sc.Post(t => UpdateChartTraderFormsData(), null);
                    sc.Post(t => UpdateChecklistFormsData(), null);
                }
                else
                {
                    XtraMessageBox.Show("Bracket trader only supports stocks and options at this time.", "Contract Types Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        public void OnError(Exception error)
        {
        }

        public void OnCompleted()
        {
        }

        /// <summary>
        /// Every 500 ms a current-time request is queued, and OnNext(CurrentTimeMessage) shows the
        /// reply.
        /// </summary>
        private void timerGetServerTime_Tick(object sender, EventArgs e)
        {
            currentTimeManager.AddRequest();
        }

        /// <summary>
        /// Shown in 12-hour form with AM/PM, for example 02:05:09 PM.
        /// </summary>
        public void OnNext(messages.CurrentTimeMessage value)
        {
            this.CurrentServerTime = value.CurrentTime;
            barCurrentTime.Caption = value.CurrentTime.ToString("hh:mm:ss tt");
        }

        /// <summary>
        /// A click on the status item toggles the connection.
        /// </summary>
        private void barStatusConnection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsConnected)
            {  
                ConnectIB();
            }
            else
            {
                DisconnectIB();
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the components container, which holds the timer and bar manager created with
        /// it, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout built in the designer. Besides sizes and positions, it wires the event handlers
        /// used above, hides the Pattern Watchlist item until the license reveals it, starts
        /// timerGetServerTime at 500 ms and sets TopMost, which SetDefaultValues later overrides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderEntry));
            this.labelSymbol = new System.Windows.Forms.Label();
            this.labelBuy = new System.Windows.Forms.Label();
            this.labelStop = new System.Windows.Forms.Label();
            this.labelOrderType = new System.Windows.Forms.Label();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelTwoR = new System.Windows.Forms.Label();
            this.labelOneR = new System.Windows.Forms.Label();
            this.labelTotalDisp = new System.Windows.Forms.Label();
            this.labelOneRDisp = new System.Windows.Forms.Label();
            this.labelTwoRDisp = new System.Windows.Forms.Label();
            this.labelQuantityDisp = new System.Windows.Forms.Label();
            this.comboBoxOrderType = new System.Windows.Forms.ComboBox();
            this.textBoxBuy = new System.Windows.Forms.TextBox();
            this.textBoxStop = new System.Windows.Forms.TextBox();
            this.buttonLongOrder = new System.Windows.Forms.Button();
            this.labelRiskPerTrade = new System.Windows.Forms.Label();
            this.labelRiskPerTradeDisp = new System.Windows.Forms.Label();
            this.labelRiskCents = new System.Windows.Forms.Label();
            this.labelRiskCentsDisp = new System.Windows.Forms.Label();
            this.buttonShortOrder = new System.Windows.Forms.Button();
            this.comboBoxGroup = new System.Windows.Forms.ComboBox();
            this.comboBoxStrategy = new System.Windows.Forms.ComboBox();
            this.comboBoxRiskTarget = new System.Windows.Forms.ComboBox();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.barSubItemTools = new DevExpress.XtraBars.BarSubItem();
            this.barButtonLicenseManagement = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemView = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemChartTrader = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemChecklist = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPatternWatchlist = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemHelp = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemViewHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPurchase = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHomepage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSupport = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemManagedAccounts = new DevExpress.XtraBars.BarEditItem();
            this.ComboBoxManagedAccounts = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barCheckItemTopMost = new DevExpress.XtraBars.BarCheckItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barCurrentTime = new DevExpress.XtraBars.BarStaticItem();
            this.barStatusConnection = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockingMenuItem1 = new DevExpress.XtraBars.BarDockingMenuItem();
            this.barButtonItemEnterLicense = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSwitchToEvaluation = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemTopMost = new DevExpress.XtraBars.BarButtonItem();
            this.barToggleSwitchItem1 = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.timerGetServerTime = new System.Windows.Forms.Timer(this.components);
            this.labelSymbolDisp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxManagedAccounts)).BeginInit();
            this.SuspendLayout();
            this.labelSymbol.AutoSize = true;
            this.labelSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSymbol.Location = new System.Drawing.Point(31, 70);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(61, 20);
            this.labelSymbol.TabIndex = 0;
            this.labelSymbol.Text = "Symbol";
            this.labelBuy.AutoSize = true;
            this.labelBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBuy.Location = new System.Drawing.Point(56, 135);
            this.labelBuy.Name = "labelBuy";
            this.labelBuy.Size = new System.Drawing.Size(36, 20);
            this.labelBuy.TabIndex = 2;
            this.labelBuy.Text = "Buy";
            this.labelStop.AutoSize = true;
            this.labelStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStop.Location = new System.Drawing.Point(49, 165);
            this.labelStop.Name = "labelStop";
            this.labelStop.Size = new System.Drawing.Size(43, 20);
            this.labelStop.TabIndex = 3;
            this.labelStop.Text = "Stop";
            this.labelOrderType.AutoSize = true;
            this.labelOrderType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOrderType.Location = new System.Drawing.Point(5, 104);
            this.labelOrderType.Name = "labelOrderType";
            this.labelOrderType.Size = new System.Drawing.Size(87, 20);
            this.labelOrderType.TabIndex = 4;
            this.labelOrderType.Text = "Order Type";
            this.labelQuantity.AutoSize = true;
            this.labelQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQuantity.Location = new System.Drawing.Point(268, 145);
            this.labelQuantity.Name = "labelQuantity";
            this.labelQuantity.Size = new System.Drawing.Size(56, 16);
            this.labelQuantity.TabIndex = 5;
            this.labelQuantity.Text = "Quantity";
            this.labelTotal.AutoSize = true;
            this.labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.Location = new System.Drawing.Point(285, 168);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(39, 16);
            this.labelTotal.TabIndex = 6;
            this.labelTotal.Text = "Total";
            this.labelTwoR.AutoSize = true;
            this.labelTwoR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTwoR.Location = new System.Drawing.Point(300, 219);
            this.labelTwoR.Name = "labelTwoR";
            this.labelTwoR.Size = new System.Drawing.Size(25, 16);
            this.labelTwoR.TabIndex = 7;
            this.labelTwoR.Text = "2R";
            this.labelOneR.AutoSize = true;
            this.labelOneR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOneR.Location = new System.Drawing.Point(299, 193);
            this.labelOneR.Name = "labelOneR";
            this.labelOneR.Size = new System.Drawing.Size(25, 16);
            this.labelOneR.TabIndex = 8;
            this.labelOneR.Text = "1R";
            this.labelTotalDisp.AutoSize = true;
            this.labelTotalDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalDisp.Location = new System.Drawing.Point(330, 168);
            this.labelTotalDisp.Name = "labelTotalDisp";
            this.labelTotalDisp.Size = new System.Drawing.Size(12, 16);
            this.labelTotalDisp.TabIndex = 9;
            this.labelTotalDisp.Text = "-";
            this.labelOneRDisp.AutoSize = true;
            this.labelOneRDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOneRDisp.Location = new System.Drawing.Point(330, 193);
            this.labelOneRDisp.Name = "labelOneRDisp";
            this.labelOneRDisp.Size = new System.Drawing.Size(12, 16);
            this.labelOneRDisp.TabIndex = 10;
            this.labelOneRDisp.Text = "-";
            this.labelTwoRDisp.AutoSize = true;
            this.labelTwoRDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTwoRDisp.Location = new System.Drawing.Point(330, 219);
            this.labelTwoRDisp.Name = "labelTwoRDisp";
            this.labelTwoRDisp.Size = new System.Drawing.Size(12, 16);
            this.labelTwoRDisp.TabIndex = 11;
            this.labelTwoRDisp.Text = "-";
            this.labelQuantityDisp.AutoSize = true;
            this.labelQuantityDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQuantityDisp.Location = new System.Drawing.Point(330, 145);
            this.labelQuantityDisp.Name = "labelQuantityDisp";
            this.labelQuantityDisp.Size = new System.Drawing.Size(12, 16);
            this.labelQuantityDisp.TabIndex = 12;
            this.labelQuantityDisp.Text = "-";
            this.comboBoxOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOrderType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxOrderType.FormattingEnabled = true;
            this.comboBoxOrderType.Items.AddRange(new object[] {
            "STP LMT",
            "STP",
            "LMT"});
            this.comboBoxOrderType.Location = new System.Drawing.Point(94, 96);
            this.comboBoxOrderType.Name = "comboBoxOrderType";
            this.comboBoxOrderType.Size = new System.Drawing.Size(126, 28);
            this.comboBoxOrderType.TabIndex = 2;
            this.textBoxBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxBuy.Location = new System.Drawing.Point(94, 128);
            this.textBoxBuy.Name = "textBoxBuy";
            this.textBoxBuy.Size = new System.Drawing.Size(125, 26);
            this.textBoxBuy.TabIndex = 3;
            this.textBoxBuy.Click += new System.EventHandler(this.TextBoxBuy_Click);
            this.textBoxBuy.Enter += new System.EventHandler(this.TextBoxBuy_Enter);
            this.textBoxStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStop.Location = new System.Drawing.Point(94, 160);
            this.textBoxStop.Name = "textBoxStop";
            this.textBoxStop.Size = new System.Drawing.Size(125, 26);
            this.textBoxStop.TabIndex = 4;
            this.textBoxStop.Click += new System.EventHandler(this.TextBoxStop_Click);
            this.textBoxStop.Enter += new System.EventHandler(this.TextBoxStop_Enter);
            this.textBoxStop.Leave += new System.EventHandler(this.TextBoxStop_Leave);
            this.buttonLongOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLongOrder.Location = new System.Drawing.Point(209, 260);
            this.buttonLongOrder.Name = "buttonLongOrder";
            this.buttonLongOrder.Size = new System.Drawing.Size(116, 39);
            this.buttonLongOrder.TabIndex = 5;
            this.buttonLongOrder.Text = "Long Order";
            this.buttonLongOrder.UseVisualStyleBackColor = true;
            this.buttonLongOrder.Click += new System.EventHandler(this.ButtonLongOrder_Click);
            this.labelRiskPerTrade.AutoSize = true;
            this.labelRiskPerTrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRiskPerTrade.Location = new System.Drawing.Point(225, 98);
            this.labelRiskPerTrade.Name = "labelRiskPerTrade";
            this.labelRiskPerTrade.Size = new System.Drawing.Size(99, 16);
            this.labelRiskPerTrade.TabIndex = 21;
            this.labelRiskPerTrade.Text = "Risk Per Trade";
            this.labelRiskPerTradeDisp.AutoSize = true;
            this.labelRiskPerTradeDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRiskPerTradeDisp.Location = new System.Drawing.Point(330, 98);
            this.labelRiskPerTradeDisp.Name = "labelRiskPerTradeDisp";
            this.labelRiskPerTradeDisp.Size = new System.Drawing.Size(12, 16);
            this.labelRiskPerTradeDisp.TabIndex = 22;
            this.labelRiskPerTradeDisp.Text = "-";
            this.labelRiskCents.AutoSize = true;
            this.labelRiskCents.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRiskCents.Location = new System.Drawing.Point(271, 121);
            this.labelRiskCents.Name = "labelRiskCents";
            this.labelRiskCents.Size = new System.Drawing.Size(53, 16);
            this.labelRiskCents.TabIndex = 23;
            this.labelRiskCents.Text = "Risk ($)";
            this.labelRiskCentsDisp.AutoSize = true;
            this.labelRiskCentsDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRiskCentsDisp.Location = new System.Drawing.Point(330, 121);
            this.labelRiskCentsDisp.Name = "labelRiskCentsDisp";
            this.labelRiskCentsDisp.Size = new System.Drawing.Size(12, 16);
            this.labelRiskCentsDisp.TabIndex = 24;
            this.labelRiskCentsDisp.Text = "-";
            this.buttonShortOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonShortOrder.Location = new System.Drawing.Point(12, 260);
            this.buttonShortOrder.Name = "buttonShortOrder";
            this.buttonShortOrder.Size = new System.Drawing.Size(116, 39);
            this.buttonShortOrder.TabIndex = 6;
            this.buttonShortOrder.Text = "Short Order";
            this.buttonShortOrder.UseVisualStyleBackColor = true;
            this.buttonShortOrder.Click += new System.EventHandler(this.ButtonShortOrder_Click);
            this.comboBoxGroup.DisplayMember = "Text";
            this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxGroup.FormattingEnabled = true;
            this.comboBoxGroup.Location = new System.Drawing.Point(320, 34);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new System.Drawing.Size(89, 24);
            this.comboBoxGroup.TabIndex = 27;
            this.comboBoxGroup.ValueMember = "Value";
            this.comboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup_SelectedIndexChanged);
            this.comboBoxStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStrategy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxStrategy.FormattingEnabled = true;
            this.comboBoxStrategy.Items.AddRange(new object[] {
            "AON",
            "SCALE"});
            this.comboBoxStrategy.Location = new System.Drawing.Point(94, 31);
            this.comboBoxStrategy.Name = "comboBoxStrategy";
            this.comboBoxStrategy.Size = new System.Drawing.Size(125, 28);
            this.comboBoxStrategy.TabIndex = 38;
            this.comboBoxStrategy.SelectedValueChanged += new System.EventHandler(this.comboBoxStrategy_SelectedValueChanged);
            this.comboBoxRiskTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRiskTarget.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxRiskTarget.FormattingEnabled = true;
            this.comboBoxRiskTarget.Items.AddRange(new object[] {
            "1R",
            "2R"});
            this.comboBoxRiskTarget.Location = new System.Drawing.Point(12, 31);
            this.comboBoxRiskTarget.Name = "comboBoxRiskTarget";
            this.comboBoxRiskTarget.Size = new System.Drawing.Size(59, 28);
            this.comboBoxRiskTarget.TabIndex = 40;
            this.comboBoxRiskTarget.SelectedValueChanged += new System.EventHandler(this.comboBoxRiskTarget_SelectedValueChanged);
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu,
            this.barStatus});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItemTools,
            this.barButtonLicenseManagement,
            this.barButtonItemSettings,
            this.barSubItemView,
            this.barSubItemHelp,
            this.barButtonItemChecklist,
            this.barButtonItemChartTrader,
            this.barButtonItemViewHelp,
            this.barButtonItemAbout,
            this.barDockingMenuItem1,
            this.barButtonItemPurchase,
            this.barButtonItemEnterLicense,
            this.barButtonItemSwitchToEvaluation,
            this.barButtonItemHomepage,
            this.barButtonItemSupport,
            this.barStaticItem1,
            this.barButtonItemTopMost,
            this.barToggleSwitchItem1,
            this.barCheckItemTopMost,
            this.barEditItemManagedAccounts,
            this.barButtonItemPatternWatchlist,
            this.barCurrentTime,
            this.barStatusConnection});
            this.barManager.MainMenu = this.barMainMenu;
            this.barManager.MaxItemId = 23;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ComboBoxManagedAccounts});
            this.barManager.StatusBar = this.barStatus;
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemTools),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemView),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemManagedAccounts),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemTopMost)});
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main menu";
            this.barSubItemTools.Caption = "Tools";
            this.barSubItemTools.Id = 0;
            this.barSubItemTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonLicenseManagement),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSettings)});
            this.barSubItemTools.Name = "barSubItemTools";
            this.barButtonLicenseManagement.Caption = "License Management";
            this.barButtonLicenseManagement.Id = 1;
            this.barButtonLicenseManagement.Name = "barButtonLicenseManagement";
            this.barButtonLicenseManagement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLicenseManagement_ItemClick);
            this.barButtonItemSettings.Caption = "Settings";
            this.barButtonItemSettings.Id = 2;
            this.barButtonItemSettings.Name = "barButtonItemSettings";
            this.barButtonItemSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSettings_ItemClick);
            this.barSubItemView.Caption = "View";
            this.barSubItemView.Id = 3;
            this.barSubItemView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemChartTrader),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemChecklist),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPatternWatchlist)});
            this.barSubItemView.Name = "barSubItemView";
            this.barButtonItemChartTrader.Caption = "Chart Trader";
            this.barButtonItemChartTrader.Id = 6;
            this.barButtonItemChartTrader.Name = "barButtonItemChartTrader";
            this.barButtonItemChartTrader.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemChartTrader_ItemClick);
            this.barButtonItemChecklist.Caption = "Checklist";
            this.barButtonItemChecklist.Id = 5;
            this.barButtonItemChecklist.Name = "barButtonItemChecklist";
            this.barButtonItemChecklist.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemChecklist_ItemClick);
            this.barButtonItemPatternWatchlist.Caption = "Pattern Watchlist";
            this.barButtonItemPatternWatchlist.Id = 20;
            this.barButtonItemPatternWatchlist.Name = "barButtonItemPatternWatchlist";
            this.barButtonItemPatternWatchlist.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemPatternWatchlist.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPatternWatchlist_ItemClick);
            this.barSubItemHelp.Caption = "Help";
            this.barSubItemHelp.Id = 4;
            this.barSubItemHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemViewHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAbout),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemPurchase, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemHomepage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSupport)});
            this.barSubItemHelp.Name = "barSubItemHelp";
            this.barButtonItemViewHelp.Caption = "View Help";
            this.barButtonItemViewHelp.Id = 7;
            this.barButtonItemViewHelp.Name = "barButtonItemViewHelp";
            this.barButtonItemViewHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemViewHelp_ItemClick);
            this.barButtonItemAbout.Caption = "About";
            this.barButtonItemAbout.Id = 8;
            this.barButtonItemAbout.Name = "barButtonItemAbout";
            this.barButtonItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbout_ItemClick);
            this.barButtonItemPurchase.Caption = "Purchase";
            this.barButtonItemPurchase.Id = 10;
            this.barButtonItemPurchase.Name = "barButtonItemPurchase";
            this.barButtonItemPurchase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPurchase_ItemClick);
            this.barButtonItemHomepage.Caption = "Homepage";
            this.barButtonItemHomepage.Id = 13;
            this.barButtonItemHomepage.Name = "barButtonItemHomepage";
            this.barButtonItemHomepage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHomepage_ItemClick);
            this.barButtonItemSupport.Caption = "Support";
            this.barButtonItemSupport.Id = 14;
            this.barButtonItemSupport.Name = "barButtonItemSupport";
            this.barButtonItemSupport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSupport_ItemClick);
            this.barEditItemManagedAccounts.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItemManagedAccounts.Edit = this.ComboBoxManagedAccounts;
            this.barEditItemManagedAccounts.EditWidth = 100;
            this.barEditItemManagedAccounts.Id = 19;
            this.barEditItemManagedAccounts.Name = "barEditItemManagedAccounts";
            this.barEditItemManagedAccounts.EditValueChanged += new System.EventHandler(this.barEditItemManagedAccounts_EditValueChanged);
            this.ComboBoxManagedAccounts.AutoHeight = false;
            this.ComboBoxManagedAccounts.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboBoxManagedAccounts.Name = "ComboBoxManagedAccounts";
            this.ComboBoxManagedAccounts.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.barCheckItemTopMost.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barCheckItemTopMost.Id = 18;
            this.barCheckItemTopMost.ImageOptions.Image = global::DotNet.OrderEntry.IBForm.Properties.Resources.pin;
            this.barCheckItemTopMost.Name = "barCheckItemTopMost";
            this.barCheckItemTopMost.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemTopMost_CheckedChanged);
            this.barStatus.BarName = "Custom 3";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCurrentTime),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStatusConnection)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "BottomBar";
            this.barCurrentTime.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barCurrentTime.Caption = "Current Time";
            this.barCurrentTime.Id = 21;
            this.barCurrentTime.Name = "barCurrentTime";
            this.barStatusConnection.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barStatusConnection.Caption = "Disconnected";
            this.barStatusConnection.Id = 22;
            this.barStatusConnection.ImageOptions.SvgImage = global::DotNet.OrderEntry.IBForm.Properties.Resources.actions_deletecircled;
            this.barStatusConnection.Name = "barStatusConnection";
            this.barStatusConnection.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barStatusConnection.Size = new System.Drawing.Size(100, 20);
            this.barStatusConnection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStatusConnection_ItemClick);
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(3, 3);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(415, 24);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(3, 315);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(415, 22);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(3, 27);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 288);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(418, 27);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 288);
            this.barDockingMenuItem1.Caption = "barDockingMenuItem1";
            this.barDockingMenuItem1.Id = 9;
            this.barDockingMenuItem1.Name = "barDockingMenuItem1";
            this.barButtonItemEnterLicense.Caption = "Enter License";
            this.barButtonItemEnterLicense.Id = 11;
            this.barButtonItemEnterLicense.Name = "barButtonItemEnterLicense";
            this.barButtonItemSwitchToEvaluation.Caption = "Switch To Evaluation";
            this.barButtonItemSwitchToEvaluation.Id = 12;
            this.barButtonItemSwitchToEvaluation.Name = "barButtonItemSwitchToEvaluation";
            this.barStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem1.Caption = "barStaticItem1";
            this.barStaticItem1.Id = 15;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barButtonItemTopMost.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemTopMost.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barButtonItemTopMost.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemTopMost.Caption = "Pin Top Most";
            this.barButtonItemTopMost.Id = 16;
            this.barButtonItemTopMost.ImageOptions.Image = global::DotNet.OrderEntry.IBForm.Properties.Resources.pin;
            this.barButtonItemTopMost.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Red;
            this.barButtonItemTopMost.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barButtonItemTopMost.Name = "barButtonItemTopMost";
            this.barToggleSwitchItem1.Caption = "Pin";
            this.barToggleSwitchItem1.Id = 17;
            this.barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            this.timerGetServerTime.Enabled = true;
            this.timerGetServerTime.Interval = 500;
            this.timerGetServerTime.Tick += new System.EventHandler(this.timerGetServerTime_Tick);
            this.labelSymbolDisp.AutoSize = true;
            this.labelSymbolDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelSymbolDisp.Location = new System.Drawing.Point(96, 70);
            this.labelSymbolDisp.Name = "labelSymbolDisp";
            this.labelSymbolDisp.Size = new System.Drawing.Size(0, 20);
            this.labelSymbolDisp.TabIndex = 45;
            this.labelSymbolDisp.TextChanged += new System.EventHandler(this.LabelSymbolDisp_TextChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 340);
            this.Controls.Add(this.labelSymbolDisp);
            this.Controls.Add(this.comboBoxRiskTarget);
            this.Controls.Add(this.comboBoxStrategy);
            this.Controls.Add(this.comboBoxGroup);
            this.Controls.Add(this.buttonShortOrder);
            this.Controls.Add(this.labelRiskCentsDisp);
            this.Controls.Add(this.labelRiskCents);
            this.Controls.Add(this.labelRiskPerTradeDisp);
            this.Controls.Add(this.labelRiskPerTrade);
            this.Controls.Add(this.buttonLongOrder);
            this.Controls.Add(this.textBoxStop);
            this.Controls.Add(this.textBoxBuy);
            this.Controls.Add(this.comboBoxOrderType);
            this.Controls.Add(this.labelQuantityDisp);
            this.Controls.Add(this.labelTwoRDisp);
            this.Controls.Add(this.labelOneRDisp);
            this.Controls.Add(this.labelTotalDisp);
            this.Controls.Add(this.labelOneR);
            this.Controls.Add(this.labelTwoR);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.labelQuantity);
            this.Controls.Add(this.labelOrderType);
            this.Controls.Add(this.labelStop);
            this.Controls.Add(this.labelBuy);
            this.Controls.Add(this.labelSymbol);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("OrderEntry.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.Name = "OrderEntry";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bracket Order Trader Interactive Brokers";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderEntry_FormClosing);
            this.Load += new System.EventHandler(this.OrderEntry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxManagedAccounts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created by InitializeComponent; the labels ending in Disp hold the computed
        /// values that GetOrder parses back.
        /// </summary>
        private System.Windows.Forms.Label labelSymbol;
        private System.Windows.Forms.Label labelBuy;
        private System.Windows.Forms.Label labelStop;
        private System.Windows.Forms.Label labelOrderType;
        private System.Windows.Forms.Label labelQuantity;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelTwoR;
        private System.Windows.Forms.Label labelOneR;
        private System.Windows.Forms.Label labelTotalDisp;
        private System.Windows.Forms.Label labelOneRDisp;
        private System.Windows.Forms.Label labelTwoRDisp;
        private System.Windows.Forms.Label labelQuantityDisp;
        private System.Windows.Forms.ComboBox comboBoxOrderType;
        private System.Windows.Forms.TextBox textBoxBuy;
        private System.Windows.Forms.TextBox textBoxStop;
        private System.Windows.Forms.Button buttonLongOrder;
        private System.Windows.Forms.Label labelRiskPerTrade;
        private System.Windows.Forms.Label labelRiskPerTradeDisp;
        private System.Windows.Forms.Label labelRiskCents;
        private System.Windows.Forms.Label labelRiskCentsDisp;
        private System.Windows.Forms.Button buttonShortOrder;
        private System.Windows.Forms.ComboBox comboBoxGroup;
        private System.Windows.Forms.ComboBox comboBoxStrategy;
        private System.Windows.Forms.ComboBox comboBoxRiskTarget;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.BarSubItem barSubItemTools;
        private DevExpress.XtraBars.BarButtonItem barButtonLicenseManagement;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSettings;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItemView;
        private DevExpress.XtraBars.BarButtonItem barButtonItemChecklist;
        private DevExpress.XtraBars.BarButtonItem barButtonItemChartTrader;
        private DevExpress.XtraBars.BarSubItem barSubItemHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemViewHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAbout;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPurchase;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEnterLicense;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSwitchToEvaluation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHomepage;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSupport;
        private DevExpress.XtraBars.BarDockingMenuItem barDockingMenuItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTopMost;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItemTopMost;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPatternWatchlist;
        /// <summary>
        /// Public, unlike most controls here, along with the account item below and the clock
        /// caption.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBoxManagedAccounts;
        public DevExpress.XtraBars.BarEditItem barEditItemManagedAccounts;
        private DevExpress.XtraBars.Bar barStatus;
        public DevExpress.XtraBars.BarStaticItem barCurrentTime;
        private System.Windows.Forms.Timer timerGetServerTime;
        private DevExpress.XtraBars.BarButtonItem barStatusConnection;
        /// <summary>
        /// Its TextChanged handler resets the price inputs whenever the symbol changes.
        /// </summary>
        private System.Windows.Forms.Label labelSymbolDisp;
    }
}
