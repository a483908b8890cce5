/*
 * Shows live quote statistics and option Greeks for one market data request in a small checklist
 * window. It subscribes to the main form's market data manager, and OnNext keeps only ticks whose
 * request id matches _reqId and passes them to the Update methods. Each Update method stores the
 * raw value in a field, then posts the label refresh through the SynchronizationContext captured
 * at construction, so ticks from any thread are drawn on the UI thread. Changing the symbol box
 * clears every field and label and sends a new request under the same id. The pin state and the
 * Greeks panel expansion are saved to application settings.
 */
using System;
using DevExpress.XtraBars.Navigation;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using IBApi;
using DotNet.OrderEntry.IB.messages;

namespace DotNet.OrderEntry.IBForm
{
    public partial class Checklist : DevExpress.XtraEditors.XtraForm, IObserver<MarketDataObserverMessage>
    {
        SynchronizationContext sc;

        public Checklist(OrderEntry mainForm, int reqId, string currentTicker)
        {
            InitializeComponent();

            // Captured after InitializeComponent has created the controls; every Post in the
            // Update methods relies on this being the UI thread's context, so the form must be
            // constructed on that thread.
            sc = SynchronizationContext.Current;

            orderEntryForm = mainForm;
            _reqId = reqId;

            // Subscribing before the symbol is set matters: setting EditValue below raises
            // EditValueChanged, which sends the request, and ticks for it can only reach OnNext
            // once the subscription exists.
            Subscribe(orderEntryForm.marketDataManager);

            barEditItemSymbol.EditValue = currentTicker;

            accordionControlElementOptionGreeks.Expanded = Properties.Settings.Default.checklist_expandgreeks;
            ResizeFormOptionsGreeks(Properties.Settings.Default.checklist_expandgreeks);
        }

        /// <summary>
        /// Running maximum of Spread; it changes only when SpreadMax is read, and MarketDataClear
        /// resets it to 0.
        /// </summary>
        private double spreadMax = 0;

        private double Spread
        {
            get
            {
                // A zero price on either side means no spread, so a half-filled quote shows 0.00
                // instead of a negative or inflated value.
                if (bidPrice > 0 && askPrice > 0) { return (askPrice - bidPrice); }
                return 0;
            }
        }

        private double SpreadMax
        {
            get
            {
                // Reading this getter moves the maximum: spreads of 0.05 then 0.03 leave 0.05, and
                // a later 0.07 raises it to 0.07.
                if (Spread > spreadMax) { spreadMax = Spread; }
                return spreadMax;
            }
        }

        private double riskSpreadRatioMin = 0;

        public double RiskToSpreadRatio
        {
            get
            {
                // With tradeRiskCents 0.20 and Spread 0.05 this gives 4.00; Abs keeps the ratio
                // positive whatever the sign of the risk.
                if (Spread != 0) { return Math.Abs(tradeRiskCents) / Math.Abs(Spread); }
                return 0;
            }
        }

        public double RiskToSpreadRatioMin
        {
            get
            {
                // Zero marks an unset minimum, so the first non-zero ratio is taken as is. A ratio
                // of 0 is also below any stored minimum, which sets it to 0, so the next non-zero
                // ratio then replaces it.
                if (RiskToSpreadRatio < riskSpreadRatioMin || riskSpreadRatioMin == 0) { riskSpreadRatioMin = RiskToSpreadRatio; }
                return riskSpreadRatioMin;
            }
        }

        public double TradeRiskCents
        {
            get { return tradeRiskCents; }
            // Unlike the Update methods, this setter writes the labels directly without posting,
            // so it has to be called on the UI thread.
            set
            {
                tradeRiskCents = value;
                labelRiskToSpreadRatioDisp.Text = RiskToSpreadRatio.ToString("0.00", CultureInfo.InvariantCulture);
                labelRiskToSpreadRatioMinDisp.Text = RiskToSpreadRatioMin.ToString("0.00", CultureInfo.InvariantCulture);
            }
        }

        public int ShortableShares
        {
            get { return shortableShares; }
        }
        public void UpdateShortableShares(int newShortableShares)
        {
            shortableShares = newShortableShares;
            // The lambda reads the field when it runs, not when it is posted, so a newer value may
            // be shown. The two commas scale by a million: 1,500,000 shows as 1.5M and 250,000 as
            // 0.25M.
            sc.Post(t => labelShortableSharesDisp.Text = shortableShares.ToString("0,,.##M", CultureInfo.InvariantCulture), null);
        }

        public double BidPrice
        {
            get { return bidPrice; }
        }
        public void UpdateBidPrice(double newBidPrice)
        {
            bidPrice = newBidPrice;
            // The bid and the ask both go through CalculateSpreadValues, because the spread, its
            // maximum and both ratios depend on the pair.
            sc.Post(t => CalculateSpreadValues(), null);
        }

        private void CalculateSpreadValues()
        {
            // Spread is drawn before SpreadMax and RiskToSpreadRatio before RiskToSpreadRatioMin,
            // so each running extreme is updated from the value just shown.
            labelSpreadDisp.Text = Spread.ToString("0.00", CultureInfo.InvariantCulture);
            labelSpreadMaxDisp.Text = SpreadMax.ToString("0.00", CultureInfo.InvariantCulture);
            labelRiskToSpreadRatioDisp.Text = RiskToSpreadRatio.ToString("0.00", CultureInfo.InvariantCulture);
            labelRiskToSpreadRatioMinDisp.Text = RiskToSpreadRatioMin.ToString("0.00", CultureInfo.InvariantCulture);
        }

        public double HighDayPrice
        {
            get { return highDayPrice; }
        }

        public void UpdateOptionDelta(double value)
        {
            // The Greek updates capture the parameter itself, so each posted update shows exactly
            // the value it was given.
            sc.Post(t => labelDeltaDisp.Text = value.ToString("0.000", CultureInfo.InvariantCulture), null);
        }

        public void UpdateOptionGamma(double value)
        {
            sc.Post(t => labelGammaDisp.Text = value.ToString("0.000", CultureInfo.InvariantCulture), null);
        }

        public void UpdateOptionVega(double value)
        {
            sc.Post(t => labelVegaDisp.Text = value.ToString("0.000", CultureInfo.InvariantCulture), null);
        }

        public void UpdateOptionTheta(double value)
        {
            sc.Post(t => labelThetaDisp.Text = value.ToString("0.000", CultureInfo.InvariantCulture), null);
        }

        public void UpdateOptionImpliedVolatility(double value)
        {
            // The P format multiplies by 100; with the invariant culture 0.25 shows as 25.00 %.
            sc.Post(t => labelImpliedVolatilityDisp.Text = value.ToString("P", CultureInfo.InvariantCulture), null);
        }

        public void UpdateHighDayPrice(double newHighDayPrice)
        {
            highDayPrice = newHighDayPrice;
            sc.Post(t => labelHighDayDisp.Text = highDayPrice.ToString("0.00", CultureInfo.InvariantCulture), null);
        }

        public double LowDayPrice
        {
            get { return lowDayPrice; }
        }
        public void UpdateLowDayPrice(double newLowDayPrice)
        {
            lowDayPrice = newLowDayPrice;
            sc.Post(t => labelLowDayDisp.Text = lowDayPrice.ToString("0.00", CultureInfo.InvariantCulture), null);
        }

        private void Checklist_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tells the main form that the checklist is no longer shown when this window closes.
            orderEntryForm.ShowChecklist = false;
        }

        public double AskPrice
        {
            get { return askPrice; }
        }
        public void UpdateAskPrice(double newAskPrice)
        {
            askPrice = newAskPrice;
            sc.Post(t => CalculateSpreadValues(), null);
        }

        private void barEditItemSymbol_EditValueChanged(object sender, EventArgs e)
        {
            // Any non-empty value restarts the data: the old values are wiped so nothing from the
            // previous instrument stays on screen.
            if (!String.IsNullOrEmpty(barEditItemSymbol.EditValue.ToString()))
            {
                MarketDataClear();
                Contract ibContract = orderEntryForm.currentContractDetails.Contract;
                // The request is built from the main form's current contract details, not from the
                // text in the box, and is sent under this form's fixed request id with the generic
                // tick list given as is.
                orderEntryForm.marketDataManager.AddRequest(ibContract, "165,233,236", _reqId);
            }
        }

        private void barCheckItemTopMost_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.TopMost = barCheckItemTopMost.Checked;
            // The pin choice is saved at once so the next window opens with the same TopMost
            // state.
            Properties.Settings.Default.checklisttopmost = barCheckItemTopMost.Checked;
            Properties.Settings.Default.Save();
        }

        public int TodayVolume
        {
            get { return todayVolume; }
        }
        public void UpdateTodayVolume(int newTodayVolume)
        {
            todayVolume = newTodayVolume;
            // As with the other volume labels, the raw count is shown in millions.
            sc.Post(t => labelVolumeDisp.Text = todayVolume.ToString("0,,.##M", CultureInfo.InvariantCulture), null);
        }

        public int AverageVolumeDay
        {
            get { return averageVolume; }
        }
        public void UpdateAverageVolumeDay(int newAverageVolume)
        {
            averageVolume = newAverageVolume;
            sc.Post(t => labelAvgDailVolDayDisp.Text = averageVolume.ToString("0,,.##M", CultureInfo.InvariantCulture), null);
        }

        public void UpdateSymbol(string symbol)
        {
            // Posting the new value raises EditValueChanged on the UI thread, which clears the
            // display and requests data again.
            sc.Post(t => barEditItemSymbol.EditValue = symbol, null);
        }

        private void accordionControl_ExpandStateChanged(object sender, ExpandStateChangedEventArgs e)
        {
        }

        private void accordionControl_ExpandStateChanging(object sender, ExpandStateChangingEventArgs e)
        {
            // The form height follows the panel: 465 when the Greeks are shown, 300 when they are
            // collapsed, and the choice is saved for the next window.
            if (e.NewState == AccordionElementState.Expanded)
            {
                ResizeFormOptionsGreeks(true);
                Properties.Settings.Default.checklist_expandgreeks = true;
            }
            else
            {
                ResizeFormOptionsGreeks(false);
                Properties.Settings.Default.checklist_expandgreeks = false;
            }
            Properties.Settings.Default.Save();
        }

        private void ResizeFormOptionsGreeks(bool expanded)
        {
            if (expanded)
            {
                this.Height = 465;
            }
            else
            {
                this.Height = 300;
            }
        }

        public string Symbol
        {
            get { return symbol; }
        }

        /// <summary>
        /// Runs on the caller's thread with no Post, so it is meant for the UI thread, as it is
        /// when called from EditValueChanged.
        /// </summary>
        public void MarketDataClear()
        {
            // lables
            labelAvgDailVolDayDisp.Text = "-";
            labelVolumeDisp.Text = "-";
            labelSpreadDisp.Text = "-";
            labelRiskToSpreadRatioDisp.Text = "-";
            labelShortableSharesDisp.Text = "-";
            labelHighDayDisp.Text = "-";
            labelLowDayDisp.Text = "-";
            // The maximum and minimum labels go back to 0.0, which matches resetting spreadMax and
            // riskSpreadRatioMin to 0 below.
            labelSpreadMaxDisp.Text = "0.0";
            labelRiskToSpreadRatioMinDisp.Text = "0.0";

            labelImpliedVolatilityDisp.Text = "-";
            labelDeltaDisp.Text = "-";
            labelGammaDisp.Text = "-";
            labelVegaDisp.Text = "-";
            labelThetaDisp.Text = "-";

            // variables
            todayVolume = 0;
            averageVolume = 0;
            shortableShares = 0;
            bidPrice = 0;
            askPrice = 0;
            highDayPrice = 0;
            lowDayPrice = 0;
            tradeRiskCents = 0;
            spreadMax = 0;
            riskSpreadRatioMin = 0;
            symbol = string.Empty;
        }

        private void Checklist_Load(object sender, EventArgs e)
        {
            // Only the check item is restored here; TopMost itself is set by the check item's
            // CheckedChanged handler.
            barCheckItemTopMost.Checked = Properties.Settings.Default.checklisttopmost;
        }

        #region Subscribe or unsubscribe for Market Data
        public int _reqId; // ticker being watched

        private int todayVolume;
        private int averageVolume;
        private int shortableShares;
        private double bidPrice;
        private double askPrice;
        private double highDayPrice;
        private double lowDayPrice;
        private double tradeRiskCents;
        private string symbol;

        private OrderEntry orderEntryForm;

        /// <summary>
        /// Holds the token returned by the provider's Subscribe; by IObservable convention,
        /// disposing it ends the subscription.
        /// </summary>
        private IDisposable marketDataManagerUnsubscriber;

        public virtual void Subscribe(IObservable<MarketDataObserverMessage> provider)
        {
            marketDataManagerUnsubscriber = provider.Subscribe(this);
        }

        public void OnNext(MarketDataObserverMessage message)
        {
            if (message.TickPriceMessage != null)
            {
                // Several requests may share one provider, so ticks for any other request id are
                // dropped.
                if (message.TickPriceMessage.RequestId != _reqId) return;

                switch (TickType.getField(message.TickPriceMessage.Field))
                {
                    case "bidPrice":
                        UpdateBidPrice(message.TickPriceMessage.Price);
                        break;

                    case "askPrice":
                        UpdateAskPrice(message.TickPriceMessage.Price);
                        break;

                    case "high":
                        UpdateHighDayPrice(message.TickPriceMessage.Price);
                        break;

                    case "low":
                        UpdateLowDayPrice(message.TickPriceMessage.Price);
                        break;

                    default:
                        break;
                }
            }
            else if (message.TickSizeMessage != null)
            {
                if (message.TickSizeMessage.RequestId != _reqId) return;

                switch (TickType.getField(message.TickSizeMessage.Field))
                {
                    case "AvgVolume":
                        // Both volume sizes are multiplied by 100 before display, so a size of
                        // 15,000 shows as 1.5M. Shortable shares are not scaled.
                        UpdateAverageVolumeDay(message.TickSizeMessage.Size * 100);
                        break;

                    case "volume":
                        UpdateTodayVolume(message.TickSizeMessage.Size * 100);
                        break;

                    case "shortableShares":
                        UpdateShortableShares(message.TickSizeMessage.Size);
                        break;

                    default:
                        break;
                }
            }
            else if (message.TickStringMessage != null)
            {
            }
            else if (message.TickReqParamsMessage != null)
            {
            }
            else if (message.MarketDataTypeMessage != null)
            {
            }
            else if (message.TickGenericMessage != null)
            {
            }
            else if (message.TickOptionMessage != null && message.TickOptionMessage.RequestId == _reqId)
            {
                // The request id is checked in the branch condition here rather than by an early
                // return. Only the model computation tick fills the labels, and it sets all five
                // Greek labels at once.
                switch (TickType.getField(message.TickOptionMessage.Field))
                {
                    case "modelOptComp":
                        UpdateOptionDelta(message.TickOptionMessage.Delta);
                        UpdateOptionGamma(message.TickOptionMessage.Gamma);
                        UpdateOptionVega(message.TickOptionMessage.Vega);
                        UpdateOptionTheta(message.TickOptionMessage.Theta);
                        UpdateOptionImpliedVolatility(message.TickOptionMessage.ImpliedVolatility);
                        break;

                    default: break;
                }
            }
            
        }

        /// <summary>
        /// Errors and completion from the provider leave the form showing its last values.
        /// </summary>
        public void OnError(Exception error)
        {
        }

        public void OnCompleted()
        {
        }
        #endregion
    }
}
