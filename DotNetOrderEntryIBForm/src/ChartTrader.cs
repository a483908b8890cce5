/*
 * Shows a live candlestick and volume chart for one historical data request, and lets the user add
 * indicators and pick prices off the chart. The form observes its owning OrderEntry form's history
 * data manager. OnNext filters messages by _reqId and posts them to the UI thread captured in the
 * constructor. There AddChartBar adds or replaces the newest candle and volume bar, and a message
 * with an empty date ends the batch and resets the zoom. Changing the symbol, time frame or
 * extended-hours box runs HistoricalBarDataRequest, which clears the points but keeps the
 * indicators, then asks for new history. Series 0 holds the candles and is renamed to the symbol,
 * series 1 holds volume, and several handlers find the candles by comparing series names with the
 * symbol box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.Utils;
using DotNet.OrderEntry.IB;
using DotNet.OrderEntry.IB.messages;
using DotNet.OrderEntry.IBForm.Properties;
using DevExpress.XtraBars;
using IBApi;
using DevExpress.XtraCharts.UI;
using System.Windows.Input;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Commands;
using DotNet.OrderEntry.IBForm.controls;
using System.Threading;

namespace DotNet.OrderEntry.IBForm
{
    public partial class ChartTrader : DevExpress.XtraEditors.XtraForm, IObserver<HistoricalDataMessage>
    {
        /// <summary>
        /// UI-thread context captured in the constructor. OnNext and UpdateSymbolName post their
        /// work to it, so every chart change runs on this thread whatever thread the caller is on.
        /// </summary>
        private SynchronizationContext sc;
        /// <summary>
        /// Owning form. It supplies the history data manager, the current contract and the socket
        /// client used to cancel, and it receives clicked prices through SetBuyStopPrice.
        /// </summary>
        private OrderEntry orderEntryForm;
        /// <summary>
        /// Latest bar handled by AddChartBar. updateOHLCCurrentPrice builds the OHLC label from it,
        /// and it stays null until the first bar arrives.
        /// </summary>
        private HistoricalDataMessage currentMessage;
        /// <summary>
        /// Token returned by the provider's Subscribe. Disposing it in Unsubscribe stops further
        /// OnNext calls.
        /// </summary>
        private IDisposable unsubscriber;

        /// <summary>
        /// Request id of this chart's history stream. OnNext and AddChartBar drop messages with any
        /// other id, and closing the form cancels and deregisters this id.
        /// </summary>
        public int _reqId;
        /// <summary>
        /// True while the mouse is over the chart. The crosshair readout then owns labelControlOHLC
        /// and incoming bars do not overwrite it.
        /// </summary>
        private bool crosshairTrackPrice = false;

        /// <summary>
        /// Must run on the UI thread, since the SynchronizationContext taken here is where every
        /// incoming bar is posted.
        /// </summary>
        public ChartTrader(OrderEntry mainForm, int reqId, string currentTicker)
        {
            InitializeComponent();
            this.sc = SynchronizationContext.Current;

            this.orderEntryForm = mainForm;
            this._reqId = reqId;

            // The designer's fixed time-frame list is replaced by the shared list. The switch
            // statements below know only six strings ("1 Min" to "1 Day"), so any other entry
            // falls to their default branches.
            repositoryItemComboBoxTimeFrame.Items.Clear();
            repositoryItemComboBoxTimeFrame.Items.AddRange(OrderEntryGlobal.TimeFrame);

            // Restores the saved time frame, then the symbol. Both assignments can raise the
            // EditValueChanged handlers wired in InitializeComponent, and each of those starts a
            // history request through HistoricalBarDataRequest.
            barComboBoxTimeFrame.EditValue = Settings.Default.chart_timeframe;
            this.barTextBoxSymbol.EditValue = currentTicker;
        }

        /// <summary>
        /// Index of the newest candle in series 0, as returned by AddFinancialPoint. AddChartBar
        /// compares that point's time with each new bar's time to decide between replacing and
        /// appending.
        /// </summary>
        private int currentPoint = 0;
        /// <summary>
        /// Index of the newest volume bar in series 1, kept the same way. It is also stored in that
        /// volume point's tag.
        /// </summary>
        private int currentPointVolume = 0;

        /// <summary>
        /// Subscribes first so bars can arrive, then restores the pin and volume toggles from
        /// settings. Setting Checked can raise their CheckedChanged handlers, which apply TopMost
        /// or the volume pane and save the settings again. The rest hooks the custom-draw and mouse
        /// handlers and configures axes, crosshair, candle colours and legend.
        /// </summary>
        private void ChartTrader_Load(object sender, EventArgs e)
        {
            Subscribe(orderEntryForm.historyDataManager);
            barCheckItemTopMost.Checked = Settings.Default.charttradertopmost;
            barCheckItemVolume.Checked = Settings.Default.chartvolumevisible;

            this.chartBarTrading1.CustomDrawAxisLabel += new CustomDrawAxisLabelEventHandler(ChartBarTrading1_CustomDrawAxisLabel);
            this.chartBarTrading1.CustomDrawCrosshair += new CustomDrawCrosshairEventHandler(ChartBarTrading1_CustomDrawCrosshair);
            this.chartBarTrading1.CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(ChartBarTrading1_CustomDrawSeriesPoint);
            this.chartBarTrading1.LegendItemChecked += new LegendItemCheckedEventHandler(ChartBarTrading1_LegendItemChecked);
            this.chartBarTrading1.MouseEnter += ChartBarTrading1_MouseEnter;
            this.chartBarTrading1.MouseLeave += ChartBarTrading1_MouseLeave;

            // The candle series is still named Stocks unless an earlier symbol change has already
            // renamed it through SetStockSeriesName. In that case it is looked up by the symbol
            // instead.
            DevExpress.Charts.Native.ISeries stockseries = chartBarTrading1.Series.FirstOrDefault(s => s.Name == "Stocks");
            if (stockseries != null)
            {
                // A qualitative argument scale gives each bar an equal slot, so periods without
                // bars leave no gap on the X axis.
                chartBarTrading1.Series["Stocks"].ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            }
            else
            {
                chartBarTrading1.Series[barTextBoxSymbol.EditValue.ToString()].ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            }

            // CalcHitInfo in chartBarTrading1_MouseDown needs this to return the clicked series
            // point.
            chartBarTrading1.RuntimeHitTesting = true;

            // Turn off AutoLayout mode to improve drawing productivity.
            chartBarTrading1.AutoLayout = false;

            // Option is used to improve redrawing productivity when dragging, scrolling or changing the visual range.
            chartBarTrading1.CacheToMemory = true;

            // Access the diagram's options.
            XYDiagram diagram = chartBarTrading1.Diagram as XYDiagram;
            diagram.RuntimePaneResize = true;
            diagram.EnableAxisXScrolling = true;
            diagram.EnableAxisXZooming = true;
            // Rescales the Y axes to the points inside the visible X range, so scrolling or
            // zooming fills the pane height with the visible prices.
            diagram.DependentAxesYRange = DevExpress.Utils.DefaultBoolean.True;

            diagram.AxisX.DateTimeScaleOptions.ScaleMode = ScaleMode.Automatic;
            diagram.AxisX.DateTimeScaleOptions.AutoGrid = false;
            diagram.AxisX.Tickmarks.MinorVisible = false;
            // A fixed margin on each side of the X range, which applies because AutoSideMargins is
            // switched off on the next line.
            diagram.AxisX.WholeRange.SideMarginsValue = 4;
            diagram.AxisX.WholeRange.AutoSideMargins = false;
            diagram.AxisX.CrosshairAxisLabelOptions.Visibility = DefaultBoolean.True;
            diagram.AxisX.VisualRange.Auto = true;
            diagram.AxisX.StickToEdge = true;
            diagram.AxisX.Label.ResolveOverlappingOptions.AllowStagger = false;
            diagram.AxisX.Label.ResolveOverlappingOptions.AllowRotate= false;
            diagram.AxisX.CrosshairAxisLabelOptions.BackColor = System.Drawing.Color.Gray;

            // Prices can sit far from zero, so the Y range is not stretched down to include it.
            diagram.AxisY.WholeRange.AlwaysShowZeroLevel = false;
            diagram.AxisY.CrosshairAxisLabelOptions.Visibility = DefaultBoolean.True;
            diagram.AxisY.CrosshairAxisLabelOptions.BackColor = System.Drawing.Color.Gray;
            diagram.AxisY.Alignment = AxisAlignment.Far;
            diagram.AxisY.Label.TextPattern = "{V:#.00}";
            diagram.AxisY.LabelVisibilityMode = AxisLabelVisibilityMode.AutoGeneratedAndCustom;
            // Custom label 0 is the last-price marker, drawn white on red. It starts at zero, and
            // AddChartBar reads it by index and moves it to each new close, so it must stay the
            // first custom label.
            diagram.AxisY.CustomLabels.Add(new CustomAxisLabel("0.00", 0) { TextColor = System.Drawing.Color.White, BackColor = System.Drawing.Color.Red });

            chartBarTrading1.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            chartBarTrading1.CrosshairOptions.LinesMode = DevExpress.XtraCharts.CrosshairLinesMode.Free;
            chartBarTrading1.CrosshairOptions.ShowValueLine = true;
            // Crosshair values are shown in the legend area. CustomDrawCrosshair then moves the
            // candle series' text into labelControlOHLC.
            chartBarTrading1.CrosshairOptions.ContentShowMode = CrosshairContentShowMode.Legend;
            chartBarTrading1.CrosshairOptions.ShowOnlyInFocusedPane = false;

            // Series 0 is the candle series and cannot be switched off from the legend. The
            // legend's check event is used only to remove indicators.
            chartBarTrading1.Series[0].CheckableInLegend = false;
            chartBarTrading1.Series[0].DataSourceSorted = false;
            var view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
            // Candles are coloured by comparing each close with the previous close. With
            // PreviousToCurrentValue at the Close level, a lower close takes the reduction colour
            // red and other candles take the view colour green. CustomDrawSeriesPoint later copies
            // that colour to the volume bars.
            view.ReductionOptions.ColorMode = ReductionColorMode.PreviousToCurrentValue;
            view.ReductionOptions.FillMode = CandleStickFillMode.AlwaysFilled;
            view.ReductionOptions.Level = StockLevel.Close;
            view.ReductionOptions.Color = System.Drawing.Color.Red;
            view.LineThickness = 1;
            view.Color = System.Drawing.Color.Green;
            view.LineThickness = 1;

            chartBarTrading1.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Left;
            chartBarTrading1.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
            chartBarTrading1.Legend.MaxCrosshairContentHeight = 20;
            chartBarTrading1.Legend.MaxCrosshairContentWidth = 100;
            chartBarTrading1.Legend.Visibility = DefaultBoolean.True;
            chartBarTrading1.Legend.BackColor = System.Drawing.Color.Transparent;
            chartBarTrading1.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chartBarTrading1.Legend.Padding.All = 0;
            chartBarTrading1.Legend.MarkerMode = LegendMarkerMode.Marker;
            chartBarTrading1.Legend.CrosshairContentOffset = 0;
            chartBarTrading1.Legend.HorizontalIndent = 1;
            chartBarTrading1.Legend.TextOffset = 1;
            chartBarTrading1.Legend.MarkerSize = new Size(12, 12);
            // The OHLC label uses the legend font so it reads as part of the legend. It stays
            // empty until the first bar arrives.
            this.labelControlOHLC.BackColor = System.Drawing.Color.White;
            this.labelControlOHLC.Text = string.Empty;
            this.labelControlOHLC.Font = chartBarTrading1.Legend.Font;

            // The volume series uses the same qualitative scale, so its bars line up slot by slot
            // with the candles.
            chartBarTrading1.Series["Volume"].ArgumentScaleType = ScaleType.Qualitative;

            // Applies the restored volume toggle to the pane layout, which also saves the setting.
            SetVolumeDisplay();
        }

        /// <summary>
        /// Leaving the chart hands the label back to the live price and shows the newest bar at
        /// once, without waiting for the next update.
        /// </summary>
        private void ChartBarTrading1_MouseLeave(object sender, EventArgs e)
        {
            this.crosshairTrackPrice = false;
            updateOHLCCurrentPrice();
        }

        /// <summary>
        /// From here on, incoming bars leave labelControlOHLC to the crosshair readout.
        /// </summary>
        private void ChartBarTrading1_MouseEnter(object sender, EventArgs e)
        {
            this.crosshairTrackPrice = true;
        }

        /// <summary>
        /// Any check change on a legend item removes that element from the candle view's
        /// indicators, so unticking an indicator deletes it rather than hiding it. The candle
        /// series is looked up by the symbol name, which SetStockSeriesName keeps in step.
        /// </summary>
        private void ChartBarTrading1_LegendItemChecked(object sender, LegendItemCheckedEventArgs e)
        {
            CandleStickSeriesView view = chartBarTrading1.Series[barTextBoxSymbol.EditValue.ToString()].View as CandleStickSeriesView;
            view.Indicators.Remove(e.CheckedElement);
        }

        /// <summary>
        /// Runs for each drawn point. For a candle it stores the final draw colour in the point's
        /// Tag. For a volume bar it follows the StockVolumeRelatedPoints tag back to the matching
        /// candle and paints the bar in that candle's colour, so a red candle gets a red volume
        /// bar.
        /// </summary>
        private void ChartBarTrading1_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (e.Series.Name == barTextBoxSymbol.EditValue.ToString())
            {
                e.SeriesPoint.Tag = e.SeriesDrawOptions.Color;
            }

            if (e.Series.Name == "Volume")
            {
                BarDrawOptions opt = e.SeriesDrawOptions as BarDrawOptions;
                if (opt != null)
                {
                    StockVolumeRelatedPoints pnt = (StockVolumeRelatedPoints)e.SeriesPoint.Tag;
                    SeriesPoint close = chartBarTrading1.Series[0].Points.GetElementByIndex(pnt.stockindex) as SeriesPoint;
                    // If the candle has not been drawn yet its Tag is empty, and the bar keeps its
                    // default colour.
                    if(close.Tag != null)
                    {
                        opt.FillStyle.FillMode = FillMode.Solid;
                        opt.Color = (System.Drawing.Color)close.Tag;
                    }
                }
            }
        }

        /// <summary>
        /// Takes over the crosshair's display. The candle series' OHLC text is copied into
        /// labelControlOHLC and blanked in the crosshair, and date-like axis labels are
        /// reformatted.
        /// </summary>
        private void ChartBarTrading1_CustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            foreach (CrosshairLegendElement element in e.CrosshairLegendElements)
            {
                if (element.Series.Name == barTextBoxSymbol.EditValue.ToString())
                {
                    // Empty text is skipped, so the label keeps the last readout instead of being
                    // cleared.
                    if (!String.IsNullOrEmpty(element.Text))
                    {
                        labelControlOHLC.Text = element.Series.Name + " " + element.Text;
                        element.Text = string.Empty;
                    }
                }
            }

            foreach (CrosshairAxisLabelElement element in e.CrosshairAxisLabelElements)
            {
                // Format date labels.
                try
                {
                    // A label that parses as a number is a price label and is left as it is. Only
                    // labels that fail this parse go on to the date parse.
                    double test = double.Parse(element.Text);
                }
                catch
                {
                    try
                    {
                        // Daily charts show the day, abbreviated month and two-digit year;
                        // intraday charts also add hour and minutes. Text that is neither a number
                        // nor a date is left unchanged by the inner catch.
                        DateTime result = DateTime.Parse(element.Text);
                        if(barComboBoxTimeFrame.EditValue.ToString() == "1 Day")
                        {
                            element.Text = result.ToString("dd MMM") + " '" + result.ToString("yy");
                        }
                        else
                        {
                            element.Text = result.ToString("dd MMM") + " '" + result.ToString("yy H:mm");
                        }

                        element.BackColor = System.Drawing.Color.Gray;
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Rewrites X axis labels from the argument value: month and day for the daily frame,
        /// 24-hour time for every other frame. Y axis labels keep the text pattern set in Load and
        /// AddChartBar.
        /// </summary>
        private void ChartBarTrading1_CustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            AxisBase axis = e.Item.Axis;
            if (axis is AxisX && !string.IsNullOrEmpty(e.Item.AxisValue.ToString()))
            {
                DateTime result = DateTime.Parse(e.Item.AxisValue.ToString());
                if(barComboBoxTimeFrame.EditValue.ToString() == "1 Day")
                {
                    e.Item.Text = result.ToString("MMM dd");
                }
                else
                {
                    e.Item.Text = result.ToString("HH:mm");
                }

            }
            else if (axis is AxisY && !string.IsNullOrEmpty(e.Item.AxisValue.ToString()))
            {
            }           
        }

        /// <summary>
        /// Renaming the candle series to the ticker keeps it findable by the handlers that compare
        /// series names with the symbol box. It also puts the ticker in the legend and the OHLC
        /// label.
        /// </summary>
        public void SetStockSeriesName(string ticker)
        {
            if(this.chartBarTrading1.Series.Count > 0)
            {
                this.chartBarTrading1.Series[0].Name = ticker;
            }
        }

        /// <summary>
        /// Posted to the UI thread. A value that differs from the current one raises
        /// barTextBoxSymbol_EditValueChanged, which reloads history for the new symbol.
        /// </summary>
        public void UpdateSymbolName(string symbol)
        {
            sc.Post((t) =>
            {
                this.barTextBoxSymbol.EditValue = symbol;
            }, null);
        }
        
        /// <summary>
        /// The time-frame string is passed unchanged as the bar size of the history request.
        /// </summary>
        public string getChartTimeFrame()
        {
            return barComboBoxTimeFrame.EditValue.ToString();
        }
        /// <summary>
        /// Days of history requested for each time frame, sent as the duration "N D". For example,
        /// "30 Mins" gives 20, so the request asks for "20 D". A frame outside the six listed gets
        /// 1 day.
        /// </summary>
        public int getBarHistoryDays()
        {
            switch (barComboBoxTimeFrame.EditValue.ToString())
            {
                case "1 Min":
                    return 2;
                case "2 Mins":
                    return 2;
                case "5 Mins":
                    return 2;
                case "15 Mins":
                    return 5;
                case "30 Mins":
                    return 20;
                case "1 Day":
                    return 180;
                default:
                    return 1;
            }
        }
        /// <summary>
        /// Returns the current time moved back by one bar of the chosen frame; for "15 Mins" that
        /// is 15 minutes. The daily frame goes back 365 days instead, and an unknown frame returns
        /// the current time.
        /// </summary>
        public DateTime getBarHistoryMinuteSubtract()
        {
            switch (barComboBoxTimeFrame.EditValue.ToString())
            {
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
        /// Zooms the X axis to a window ending at the last bar. The window is 60 minutes for "1
        /// Min" (about 60 bars), 120 for "2 Mins", 180 for "5 Mins" (about 36 bars) and "15 Mins"
        /// (about 12 bars), 200 for "30 Mins" and 30 days for "1 Day". Other frames keep the
        /// current range.
        /// </summary>
        public void setDefaultChartZoom()
        {
            // Any exception while reading or setting the range is swallowed, leaving the view as
            // it was.
            try
            {


                XYDiagram diagram = chartBarTrading1.Diagram as XYDiagram;

            switch (barComboBoxTimeFrame.EditValue.ToString())
            {
                case "1 Min":
                        diagram.AxisX.VisualRange.SetMinMaxValues(Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue).AddMinutes(-60),
                                Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue));
                        break;
                case "2 Mins":
                        diagram.AxisX.VisualRange.SetMinMaxValues(Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue).AddMinutes(-120),
                                Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue));
                        break;
                case "5 Mins":
                        diagram.AxisX.VisualRange.SetMinMaxValues(Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue).AddMinutes(-180),
                                Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue));
                        break;
                case "15 Mins":
                        diagram.AxisX.VisualRange.SetMinMaxValues(Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue).AddMinutes(-180),
                                Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue));
                        break;
                case "30 Mins":
                        diagram.AxisX.VisualRange.SetMinMaxValues(Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue).AddMinutes(-200),
                                Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue));
                        break;
                case "1 Day":
                        diagram.AxisX.VisualRange.SetMinMaxValues(Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue).AddDays(-30),
                                Convert.ToDateTime(diagram.AxisX.WholeRange.MaxValue));
                        break;
            }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Adds one bar on the UI thread and ignores bars with another request id. If the bar's
        /// time equals the newest point's time, that point is removed and re-added, so repeated
        /// updates of the forming bar replace it instead of adding duplicates. The volume bar is
        /// handled the same way and tagged with both indices. Any exception inside is swallowed, so
        /// a failing bar is dropped without notice.
        /// </summary>
        public void AddChartBar(HistoricalDataMessage message, DateTime dt)
        {
            if (message.RequestId == this._reqId)
            {
                try
                {
                    currentMessage = message;
                    var diagram = chartBarTrading1.Diagram as XYDiagram;
                    // Closes at or below 1 get four decimals on the Y axis and in the crosshair;
                    // others get two. For example, 0.8532 shows as 0.8532, while 123.456 shows as
                    // 123.46.
                    if (message.Close <= 1)
                    {
                        diagram.AxisY.Label.TextPattern = "{V:#0.0000}";
                        chartBarTrading1.Series[0].CrosshairLabelPattern = "O:{OV:#0.0000} H:{HV:#0.0000} L:{LV:#0.0000} C:{CV:#0.0000}";
                    }
                    else
                    {
                        diagram.AxisY.Label.TextPattern = "{V:#0.00}";
                        chartBarTrading1.Series[0].CrosshairLabelPattern = "O:{OV:#0.00} H:{HV:#0.00} L:{LV:#0.00} C:{CV:#0.00}";
                    }
                    // Moves the last-price marker created in Load to this close and names it with
                    // the same precision. The count is checked before this bar is added, so the
                    // first bar after a clear leaves the marker where it was.
                    CustomAxisLabel item = diagram.AxisY.CustomLabels[0];
                    if (chartBarTrading1.Series[0].Points.Count > 0)
                    {
                        item.AxisValue = message.Close;
                        if (message.Close <= 1)
                        {
                            item.Name = string.Format("{0:0.0000}", message.Close);
                        }
                        else
                        {
                            item.Name = string.Format("{0:0.00}", message.Close);
                        }
                     }

                    if (chartBarTrading1.Series[0].Points.Count > 0)
                    {
                        SeriesPoint current = chartBarTrading1.Series[0].Points.GetElementByIndex(currentPoint) as SeriesPoint;
                        // Only the newest point is compared, so a bar for an older time is
                        // appended after it rather than replacing anything.
                        if (current.DateTimeArgument == dt)
                        {
                            chartBarTrading1.Series[0].Points.RemoveAt(currentPoint);
                        }
                        // The index returned here becomes currentPoint and is stored in the volume
                        // tag below.
                        currentPoint = chartBarTrading1.Series[0].Points.AddFinancialPoint(dt, message.Low, message.High, message.Open, message.Close);
                    }
                    else
                    {
                        currentPoint = chartBarTrading1.Series[0].Points.AddFinancialPoint(dt, message.Low, message.High, message.Open, message.Close);
                    }

                    if (chartBarTrading1.Series[1].Points.Count > 0)
                    {
                        SeriesPoint current = chartBarTrading1.Series[1].Points.GetElementByIndex(currentPointVolume) as SeriesPoint;
                        if (current.DateTimeArgument == dt)
                        {
                            chartBarTrading1.Series[1].Points.RemoveAt(currentPointVolume);
                        }
                        currentPointVolume = chartBarTrading1.Series[1].Points.AddPoint(dt, Convert.ToDouble(message.Volume));
                        // The tag links this volume bar to its candle. Both branches set it, and
                        // CustomDrawSeriesPoint relies on it being present on every volume point.
                        chartBarTrading1.Series[1].Points[currentPointVolume].Tag = new StockVolumeRelatedPoints() { stockindex = currentPoint, volumeindex = currentPointVolume };
                    }
                    else
                    {
                        currentPointVolume = chartBarTrading1.Series[1].Points.AddPoint(dt, Convert.ToDouble(message.Volume));
                        chartBarTrading1.Series[1].Points[currentPointVolume].Tag = new StockVolumeRelatedPoints() { stockindex = currentPoint, volumeindex = currentPointVolume };
                    }

                    // While the crosshair owns the label the live price is not written over it;
                    // leaving the chart restores it.
                    if(!crosshairTrackPrice)
                        updateOHLCCurrentPrice();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Writes the symbol and latest OHLC values to the label: four decimals when the close is 1
        /// or below, two otherwise. Before the first bar arrives it does nothing.
        /// </summary>
        public void updateOHLCCurrentPrice()
        {
            if (currentMessage != null)
            {
                if (currentMessage.Close <= 1)
                {
                    labelControlOHLC.Text = chartBarTrading1.Series[0].Name
                                        + " O:" + currentMessage.Open.ToString("#0.0000")
                                        + " H:" + currentMessage.High.ToString("#0.0000")
                                        + " L:" + currentMessage.Low.ToString("#0.0000")
                                        + " C:" + currentMessage.Close.ToString("#0.0000");
                }
                else
                {
                    labelControlOHLC.Text = chartBarTrading1.Series[0].Name
                                        + " O:" + currentMessage.Open.ToString("#0.00")
                                        + " H:" + currentMessage.High.ToString("#0.00")
                                        + " L:" + currentMessage.Low.ToString("#0.00")
                                        + " C:" + currentMessage.Close.ToString("#0.00");
                }
            }
        }

        /// <summary>
        /// Removes all candles and volume bars but keeps the user's indicators: they are copied,
        /// detached, and added back after the points are cleared.
        /// </summary>
        public void HistoricalDataClear()
        {
            if (chartBarTrading1.Series.Count > 0)
            {
                var view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                var backup = view.Indicators.ToArray();
                view.Indicators.Clear();
                chartBarTrading1.Series[0].Points.Clear();
                chartBarTrading1.Series[1].Points.Clear();
                view.Indicators.AddRange(backup);
            }
        }

        /// <summary>
        /// Clicking a candle passes two of its prices to the order entry form, and single-value
        /// points such as volume bars are ignored. AddChartBar supplies values as low, high, open,
        /// close, so without left Ctrl the call gets high then low; with left Ctrl the order is
        /// swapped.
        /// </summary>
        private void chartBarTrading1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Verify that the series point was clicked.
            ChartHitInfo hitInfo = chartBarTrading1.CalcHitInfo(e.X, e.Y);
            SeriesPoint point = hitInfo.SeriesPoint;            
            if (point != null)
            {
                if (point.Values.Length > 1)
                {
                    if (IsLeftCtrlDown())
                    {
                        // Retrieve the values corresponding to a candlestick point.
                        orderEntryForm.SetBuyStopPrice(point.Values[0], point.Values[1]);
                    }
                    else
                    {
                        // Retrieve the values corresponding to a candlestick point.
                        orderEntryForm.SetBuyStopPrice(point.Values[1], point.Values[0]);
                    }
                }
            }
        }

        /// <summary>
        /// WPF's Keyboard is read only here, so a press that misses a candle doesn't need PresentationCore.
        /// </summary>
        private static bool IsLeftCtrlDown()
        {
            // Reads the key state at the moment of the click rather than a tracked flag.
            return Keyboard.IsKeyDown(Key.LeftCtrl);
        }

        /// <summary>
        /// Replaces the hand and grab cursors over the chart with a cross, both while hovering and
        /// while dragging.
        /// </summary>
        private void chartBarTrading1_QueryCursor(object sender, DevExpress.XtraCharts.QueryCursorEventArgs e)
        {
            if (e.CursorType == DevExpress.XtraCharts.CursorType.Hand || e.CursorType == DevExpress.XtraCharts.CursorType.Grab)
            {
                e.Cursor = System.Windows.Forms.Cursors.Cross;
            }
        }

        private void chartBarTrading1_Zoom(object sender, ChartZoomEventArgs e)
        {
        }

        private void chartBarTrading1_BeforeZoom(object sender, ChartBeforeZoomEventArgs e)
        {
        }
        
        /// <summary>
        /// Cancels the server stream for this id, tells the owner to remove this chart by its id,
        /// and disposes the subscription so no more bars are posted to a closed form.
        /// </summary>
        private void ChartTrader_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            this.orderEntryForm.Client.ClientSocket.cancelHistoricalData(_reqId);

            this.orderEntryForm.RemoveChartTraderForm(_reqId);

            // Unsubscribe from the Historical Data Manager
            this.Unsubscribe();
            
        }

        /// <summary>
        /// Reloads the chart for the current symbol and time frame, and does nothing when the
        /// symbol is null or empty. Points are cleared first so old bars do not mix with the new
        /// history, and the X measure unit is set before any data arrives.
        /// </summary>
        private void HistoricalBarDataRequest()
        {
            if (this.barTextBoxSymbol.EditValue != null)
            {
                if (!String.IsNullOrEmpty(this.barTextBoxSymbol.EditValue.ToString()))
                {
                    // Remove all Chart Bars
                    this.HistoricalDataClear();
                    this.SetAxisXDateTimeMeasureUnit();
                    var contract = this.orderEntryForm.currentContractDetails.Contract;
                    // Asks for "N D" of TRADES bars, with the bar size taken from the time frame.
                    // The 0/1 argument is 0 when extended hours is ticked and 1 otherwise. The
                    // request reuses this chart's id so replies pass the id filter, and the
                    // contract comes from the owner's current contract details, not from the
                    // symbol box.
                    this.orderEntryForm.historyDataManager.AddRequest(contract, string.Empty, String.Format("{0} D", getBarHistoryDays()), getChartTimeFrame(), "TRADES", this.barCheckExtendedHours.Checked ? 0 : 1, 1, true,_reqId);
                    // Renamed after the request so the candle series carries the new symbol.
                    this.SetStockSeriesName(barTextBoxSymbol.EditValue.ToString());
                }
            }
        }
        /// <summary>
        /// Called by the provider; its work is posted through sc to the UI thread. A message with a
        /// date is a bar, and one with a blank date ends the batch and triggers the default zoom.
        /// </summary>
        public void OnNext(HistoricalDataMessage message)
        {
            if (message.RequestId == this._reqId)
            {
                if (!String.IsNullOrWhiteSpace(message.Date))
                {
                    DateTime dt = message.Date.ConvertIBDateToDateTime();
                    {
                        sc.Post(t => AddChartBar(message, dt), null);
                    }
                }
                else
                {
                    sc.Post(t => EndChartBar(message), null);
                }
            }
        }

        private void barComboBoxTimeFrame_EditValueChanged(object sender, EventArgs e)
        {
            HistoricalBarDataRequest();
        }
        
        /// <summary>
        /// Minute units for every intraday frame and day units for "1 Day". An unknown frame leaves
        /// the unit unchanged.
        /// </summary>
        private void SetAxisXDateTimeMeasureUnit()
        {
            var diagram = (XYDiagram)chartBarTrading1.Diagram;


            switch (barComboBoxTimeFrame.EditValue.ToString())
            {
                case "1 Min":
                    diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Minute;
                    break;
                case "2 Mins":
                    diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Minute;
                    break;
                case "5 Mins":
                    diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Minute;
                    break;
                case "15 Mins":
                    diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Minute;
                    break;
                case "30 Mins":
                    diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Minute;
                    break;
                case "1 Day":
                    diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Day;
                    break;
            }
        }

        /// <summary>
        /// Applies the pin state to TopMost and saves it, so the next chart opens the same way.
        /// </summary>
        private void barCheckItemTopMost_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            this.TopMost = barCheckItemTopMost.Checked;
            Settings.Default.charttradertopmost = barCheckItemTopMost.Checked;
            Settings.Default.Save();

        }

        private void chartBarTrading1_ControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
        {
        }

        /// <summary>
        /// Disables the crosshair and X scrolling while a drawing tool or the remove-indicator tool
        /// is checked, and restores both when none is, so clicks and drags go to the tool.
        /// </summary>
        private void OnCheckedChanged(object sender, ItemClickEventArgs e)
        {
            bool pageScrolling = !drawTrendLineIndicatorBarItem1.Checked && !drawFibonacciArcsIndicatorBarItem1.Checked && !drawFibonacciFansIndicatorBarItem1.Checked && !drawFibonacciRetracementIndicatorBarItem1.Checked && !removeIndicatorBarItem1.Checked;
            this.chartBarTrading1.CrosshairEnabled = pageScrolling ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            XYDiagram diagram = (XYDiagram)this.chartBarTrading1.Diagram;
            diagram.EnableAxisXScrolling = pageScrolling;
        }

        private void barCheckItemVolume_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            SetVolumeDisplay();
        }

        /// <summary>
        /// Shows or hides the volume pane by name. Showing it re-runs the pane layout so only the
        /// bottom pane carries the X axis and scroll bar. When it is hidden and the diagram holds
        /// only that one added pane, the default pane gets the X axis and scroll bar back. The
        /// choice is saved to settings either way.
        /// </summary>
        private void SetVolumeDisplay()
        {
            XYDiagram diagram = chartBarTrading1.Diagram as XYDiagram;

            if (barCheckItemVolume.Checked)
            {
                diagram.Panes["PaneVolume"].Visibility = ChartElementVisibility.Visible;
                UpdatePanesLayout(diagram);
            }
            else
            {
                diagram.Panes["PaneVolume"].Visibility = ChartElementVisibility.Hidden;

                if (diagram.Panes.Count == 1)
                {
                    diagram.AxisX.SetVisibilityInPane(true, diagram.DefaultPane);
                    diagram.DefaultPane.ScrollBarOptions.XAxisScrollBarVisible = true;
                }
            }

            Settings.Default.chartvolumevisible = barCheckItemVolume.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Shows the length and colour editor, and on OK adds an Average True Range of that length
        /// to the candle view. The Guid tag gives each added indicator its own identity.
        /// Convert.ToInt32 throws on a length that is not a whole number.
        /// </summary>
        private void barButtonItemATR_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorTriangularMovingAverage(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                AverageTrueRange AverageTrueRange = new AverageTrueRange();
                AverageTrueRange.CrosshairEnabled = DefaultBoolean.True;
                AverageTrueRange.PointsCount = Convert.ToInt32(editor.textEditLength.Text);
                AverageTrueRange.ShowInLegend = true;
                AverageTrueRange.CheckableInLegend = true;
                AverageTrueRange.Name = "ATR (" + editor.textEditLength.Text + ")";
                AverageTrueRange.Color = editor.colorPicker.Color;
                AverageTrueRange.Tag = guid;
                AverageTrueRange.CrosshairLabelPattern = "{V:#.00}";
                AverageTrueRange.CrosshairLabelVisibility = DefaultBoolean.True;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(AverageTrueRange);
            }
        }

        /// <summary>
        /// Hides the X axis and scroll bar in every pane except the last. The last pane shows the
        /// axis, and shows the scroll bar if any pane had one. In a linear layout the first row or
        /// column gets weight 2 and the rest 1, so with two panes the first takes two thirds. With
        /// no definitions, the first pane spans two cells instead.
        /// </summary>
        private void UpdatePanesLayout(XYDiagram diagram)
        {
            List<XYDiagramPaneBase> panes = diagram.GetAllPanes();
            bool showBar = false;
            int i = 0;
            for (; i < panes.Count - 1; i++)
            {
                showBar |= panes[i].ScrollBarOptions.XAxisScrollBarVisible;
                panes[i].ScrollBarOptions.XAxisScrollBarVisible = false;
                diagram.AxisX.SetVisibilityInPane(false, panes[i]);
            }
            showBar |= panes[i].ScrollBarOptions.XAxisScrollBarVisible;
            panes[i].ScrollBarOptions.XAxisScrollBarVisible = showBar;
            diagram.AxisX.SetVisibilityInPane(true, panes[i]);

            GridPaneLayout layout = diagram.PaneLayout;
            if (layout.AutoLayoutMode == PaneAutoLayoutMode.Linear)
            {
                LayoutDefinitionCollection definitions = layout.Direction == PaneLayoutDirection.Vertical ? layout.RowDefinitions : layout.ColumnDefinitions;

                if (definitions.Count > 0)
                {
                    for (i = 0; i < definitions.Count; i++)
                    {
                        LayoutDefinition def = definitions[i];
                        def.SizeMode = PaneSizeMode.UseWeight;
                        def.Weight = i == 0 ? 2 : 1;
                    }
                }

                for (i = 0; i < panes.Count; i++)
                {
                    XYDiagramPaneBase pane = panes[i];
                    if (layout.Direction == PaneLayoutDirection.Vertical)
                        pane.LayoutOptions.RowSpan = (i == 0 && definitions.Count == 0) ? 2 : 1;
                    else
                        pane.LayoutOptions.ColumnSpan = (i == 0 && definitions.Count == 0) ? 2 : 1;
                }

            }
        }

        // Indicators
        private void barButtonAddBollingerBands_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Every indicator handler follows one pattern: a modal editor, then on OK a new
            // indicator built from its fields, named after its type and length, tagged with a
            // fresh Guid and added to the candle view. Here the source box must name a ValueLevel,
            // or Enum.Parse throws, and the deviation box is read as a whole number.
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorBollingerBands(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                BollingerBands BollingerBands = new BollingerBands();
                BollingerBands.CrosshairEnabled = DefaultBoolean.True;
                BollingerBands.PointsCount = Convert.ToInt32(editor.textEditLength.Text);
                BollingerBands.ValueLevel = (ValueLevel)Enum.Parse(typeof(ValueLevel), editor.comboBoxSource.Text);
                BollingerBands.ShowInLegend = true;
                BollingerBands.CheckableInLegend = true;
                BollingerBands.Name = "BB (" + editor.textEditLength.Text + ")";
                BollingerBands.Color = editor.colorPicker.Color;
                BollingerBands.Tag = guid;
                BollingerBands.CrosshairLabelPattern = "{AV:#.00} {UV:#.00} {LV:#.00}";
                BollingerBands.CrosshairLabelVisibility = DefaultBoolean.True;
                BollingerBands.StandardDeviationMultiplier = Convert.ToInt32(editor.textEditStandardDeviation.Text);
                BollingerBands.BandsColor = editor.colorPickerBand.Color;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(BollingerBands);
            }
        }

        /// <summary>
        /// Median Price and the other price-based indicators below take no length; only the colour
        /// is read from the editor.
        /// </summary>
        private void barButtonMedianPrice_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorMedianPrice(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                MedianPrice MedianPrice = new MedianPrice();
                MedianPrice.CrosshairEnabled = DefaultBoolean.True;
                MedianPrice.ShowInLegend = true;
                MedianPrice.CheckableInLegend = true;
                MedianPrice.Name = "Median Price";
                MedianPrice.Color = editor.colorPicker.Color;
                MedianPrice.Tag = guid;
                MedianPrice.CrosshairLabelPattern = "{V:#.00}";
                MedianPrice.CrosshairLabelVisibility = DefaultBoolean.True;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(MedianPrice);
            }
        }

        /// <summary>
        /// Takes no length, so it is named after its source level, such as "Regression (Close)".
        /// </summary>
        private void barButtonRegressionLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorRegressionLine(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                RegressionLine RegressionLine = new RegressionLine();
                RegressionLine.CrosshairEnabled = DefaultBoolean.True;
                RegressionLine.ShowInLegend = true;
                RegressionLine.CheckableInLegend = true;
                RegressionLine.Name = "Regression (" + editor.comboBoxSource.Text + ")";
                RegressionLine.Color = editor.colorPicker.Color;
                RegressionLine.Tag = guid;
                RegressionLine.CrosshairLabelPattern = "{V:#.00}";
                RegressionLine.CrosshairLabelVisibility = DefaultBoolean.True;
                RegressionLine.ValueLevel = (ValueLevel)Enum.Parse(typeof(ValueLevel), editor.comboBoxSource.Text);

                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(RegressionLine);
            }
        }

        /// <summary>
        /// The crosshair shows the average with two decimals, whatever precision the price axis
        /// uses.
        /// </summary>
        private void barButtonAddEMA_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorExponentialMovingAverage(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                ExponentialMovingAverage ExponentialMovingAverage = new ExponentialMovingAverage();
                ExponentialMovingAverage.CrosshairEnabled = DefaultBoolean.True;
                ExponentialMovingAverage.PointsCount = Convert.ToInt32(editor.textEditLength.Text);
                ExponentialMovingAverage.ValueLevel = (ValueLevel)Enum.Parse(typeof(ValueLevel), editor.comboBoxSource.Text);
                ExponentialMovingAverage.ShowInLegend = true;
                ExponentialMovingAverage.CheckableInLegend = true;
                ExponentialMovingAverage.Name = "EMA (" + editor.textEditLength.Text + ")";
                ExponentialMovingAverage.Color = editor.colorPicker.Color;
                ExponentialMovingAverage.Tag = guid;
                ExponentialMovingAverage.CrosshairLabelPattern = "{AV:#.00}";
                ExponentialMovingAverage.CrosshairLabelVisibility = DefaultBoolean.True;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(ExponentialMovingAverage);
            }
        }

        /// <summary>
        /// Same steps as the EMA handler. A length of 20 yields the legend name "SMA (20)".
        /// </summary>
        private void barButtonSimpleMovingAverage_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorSimpleMovingAverage(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                SimpleMovingAverage SimpleMovingAverage = new SimpleMovingAverage();
                SimpleMovingAverage.CrosshairEnabled = DefaultBoolean.True;
                SimpleMovingAverage.PointsCount = Convert.ToInt32(editor.textEditLength.Text);
                SimpleMovingAverage.ValueLevel = (ValueLevel)Enum.Parse(typeof(ValueLevel), editor.comboBoxSource.Text);
                SimpleMovingAverage.ShowInLegend = true;
                SimpleMovingAverage.CheckableInLegend = true;
                SimpleMovingAverage.Name = "SMA (" + editor.textEditLength.Text + ")";
                SimpleMovingAverage.Color = editor.colorPicker.Color;
                SimpleMovingAverage.Tag = guid;
                SimpleMovingAverage.CrosshairLabelPattern = "{AV:#.00}";
                SimpleMovingAverage.CrosshairLabelVisibility = DefaultBoolean.True;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(SimpleMovingAverage);
            }
        }

        /// <summary>
        /// Adds a triangular moving average named "TMA (n)" from the editor's length, source and
        /// colour.
        /// </summary>
        private void barButtonTriangularMovingAverage_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorTriangularMovingAverage(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                TriangularMovingAverage TriangularMovingAverage = new TriangularMovingAverage();
                TriangularMovingAverage.CrosshairEnabled = DefaultBoolean.True;
                TriangularMovingAverage.PointsCount = Convert.ToInt32(editor.textEditLength.Text);
                TriangularMovingAverage.ValueLevel = (ValueLevel)Enum.Parse(typeof(ValueLevel), editor.comboBoxSource.Text);
                TriangularMovingAverage.ShowInLegend = true;
                TriangularMovingAverage.CheckableInLegend = true;
                TriangularMovingAverage.Name = "TMA (" + editor.textEditLength.Text + ")";
                TriangularMovingAverage.Color = editor.colorPicker.Color;
                TriangularMovingAverage.Tag = guid;
                TriangularMovingAverage.CrosshairLabelPattern = "{AV:#.00}";
                TriangularMovingAverage.CrosshairLabelVisibility = DefaultBoolean.True;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(TriangularMovingAverage);
            }
        }

        /// <summary>
        /// Adds a TEMA named "TEMA (n)", reading length, source and colour from the editor created
        /// here.
        /// </summary>
        private void barButtonTripleExponentialMovingAverage_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorTriangularMovingAverage(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                TripleExponentialMovingAverageTema TripleExponentialMovingAverageTema = new TripleExponentialMovingAverageTema();
                TripleExponentialMovingAverageTema.CrosshairEnabled = DefaultBoolean.True;
                TripleExponentialMovingAverageTema.PointsCount = Convert.ToInt32(editor.textEditLength.Text);
                TripleExponentialMovingAverageTema.ValueLevel = (ValueLevel)Enum.Parse(typeof(ValueLevel), editor.comboBoxSource.Text);
                TripleExponentialMovingAverageTema.ShowInLegend = true;
                TripleExponentialMovingAverageTema.CheckableInLegend = true;
                TripleExponentialMovingAverageTema.Name = "TEMA (" + editor.textEditLength.Text + ")";
                TripleExponentialMovingAverageTema.Color = editor.colorPicker.Color;
                TripleExponentialMovingAverageTema.Tag = guid;
                TripleExponentialMovingAverageTema.CrosshairLabelPattern = "{AV:#.00}";
                TripleExponentialMovingAverageTema.CrosshairLabelVisibility = DefaultBoolean.True;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(TripleExponentialMovingAverageTema);
            }
        }

        /// <summary>
        /// Adds a TRIX named "TRIX (n)", reading length, source and colour from the editor created
        /// here.
        /// </summary>
        private void barButtonTripleExponentialMovingAverageTRIX_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorTriangularMovingAverage(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                TripleExponentialMovingAverageTrix TripleExponentialMovingAverageTrix = new TripleExponentialMovingAverageTrix();
                TripleExponentialMovingAverageTrix.CrosshairEnabled = DefaultBoolean.True;
                TripleExponentialMovingAverageTrix.PointsCount = Convert.ToInt32(editor.textEditLength.Text);
                TripleExponentialMovingAverageTrix.ValueLevel = (ValueLevel)Enum.Parse(typeof(ValueLevel), editor.comboBoxSource.Text);
                TripleExponentialMovingAverageTrix.ShowInLegend = true;
                TripleExponentialMovingAverageTrix.CheckableInLegend = true;
                TripleExponentialMovingAverageTrix.Name = "TRIX (" + editor.textEditLength.Text + ")";
                TripleExponentialMovingAverageTrix.Color = editor.colorPicker.Color;
                TripleExponentialMovingAverageTrix.Tag = guid;
                TripleExponentialMovingAverageTrix.CrosshairLabelPattern = "{AV:#.00}";
                TripleExponentialMovingAverageTrix.CrosshairLabelVisibility = DefaultBoolean.True;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(TripleExponentialMovingAverageTrix);
            }
        }

        /// <summary>
        /// Adds a Typical Price line with the chosen colour and a fixed name.
        /// </summary>
        private void barButtonTypicalPrice_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorTypicalPrice(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                TypicalPrice TypicalPrice = new TypicalPrice();
                TypicalPrice.CrosshairEnabled = DefaultBoolean.True;
                TypicalPrice.ShowInLegend = true;
                TypicalPrice.CheckableInLegend = true;
                TypicalPrice.Name = "Typical Price";
                TypicalPrice.Color = editor.colorPicker.Color;
                TypicalPrice.Tag = guid;
                TypicalPrice.CrosshairLabelPattern = "{V:#.00}";
                TypicalPrice.CrosshairLabelVisibility = DefaultBoolean.True;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(TypicalPrice);
            }
        }

        /// <summary>
        /// Adds a Weighted Close line with the chosen colour and a fixed name.
        /// </summary>
        private void barButtonWeightedClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorWeightedClose(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                WeightedClose WeightedClose = new WeightedClose();
                WeightedClose.CrosshairEnabled = DefaultBoolean.True;
                WeightedClose.ShowInLegend = true;
                WeightedClose.CheckableInLegend = true;
                WeightedClose.Name = "Weighted Close";
                WeightedClose.Color = editor.colorPicker.Color;
                WeightedClose.Tag = guid;
                WeightedClose.CrosshairLabelPattern = "{V:#.00}";
                WeightedClose.CrosshairLabelVisibility = DefaultBoolean.True;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(WeightedClose);
            }
        }

        /// <summary>
        /// Adds a weighted moving average named "WMA (n)" from the editor's length, source and
        /// colour.
        /// </summary>
        private void barButtonWeightedMovingAverage_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Guid guid = Guid.NewGuid();
            var editor = new IndicatorEditorWeightedMovingAverage(e.Item.Name);
            if (XtraDialog.Show(editor, "New " + e.Link.Caption, System.Windows.Forms.MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.OK)
            {
                WeightedMovingAverage WeightedMovingAverage = new WeightedMovingAverage();
                WeightedMovingAverage.CrosshairEnabled = DefaultBoolean.True;
                WeightedMovingAverage.PointsCount = Convert.ToInt32(editor.textEditLength.Text);
                WeightedMovingAverage.ValueLevel = (ValueLevel)Enum.Parse(typeof(ValueLevel), editor.comboBoxSource.Text);
                WeightedMovingAverage.ShowInLegend = true;
                WeightedMovingAverage.CheckableInLegend = true;
                WeightedMovingAverage.Name = "WMA (" + editor.textEditLength.Text + ")";
                WeightedMovingAverage.Color = editor.colorPicker.Color;
                WeightedMovingAverage.Tag = guid;
                WeightedMovingAverage.CrosshairLabelPattern = "{AV:#.00}";
                WeightedMovingAverage.CrosshairLabelVisibility = DefaultBoolean.True;
                CandleStickSeriesView view = chartBarTrading1.Series[0].View as CandleStickSeriesView;
                view.Indicators.Add(WeightedMovingAverage);
            }
        }

        /// <summary>
        /// Marks the end of a batch from OnNext. Once the history bars are in, the view zooms to
        /// the recent window for the time frame.
        /// </summary>
        public void EndChartBar(HistoricalDataMessage message)
        {
            this.setDefaultChartZoom();
        }

        /// <summary>
        /// Provider errors are ignored, and the chart keeps whatever bars it has.
        /// </summary>
        public void OnError(Exception error)
        {
        }

        /// <summary>
        /// Called from Load with the owner's history data manager; the returned token is kept for
        /// Unsubscribe.
        /// </summary>
        public void Subscribe(IObservable<HistoricalDataMessage> provider)
        {
            unsubscriber = provider.Subscribe(this);
        }

        /// <summary>
        /// Requires Subscribe to have run first, since unsubscriber is null before that.
        /// </summary>
        public void Unsubscribe()
        {
            unsubscriber.Dispose();
        }

        /// <summary>
        /// Completion is ignored; a batch ends through an empty-date message in OnNext instead.
        /// </summary>
        public void OnCompleted()
        {
        }

        /// <summary>
        /// Reloads history with the changed regular-hours flag.
        /// </summary>
        private void barCheckExtendedHours_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            HistoricalBarDataRequest();
        }

        /// <summary>
        /// Every symbol change reloads the chart, including changes made through UpdateSymbolName.
        /// </summary>
        private void barTextBoxSymbol_EditValueChanged(object sender, EventArgs e)
        {
            HistoricalBarDataRequest();
        }
    }
}
