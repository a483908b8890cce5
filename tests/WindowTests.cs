/*
 * Drives the Chart Trader and Checklist windows end to end. Each test starts an App, shows a
 * symbol group, opens the window through its View menu button and feeds market data as commands to
 * the app's TwsServer. Updates arrive from the reader thread, so App.Pump waits until the controls
 * show the expected data. Assertions then read labels, chart series and settings. Check items are
 * verified both on the window and in App.Settings.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DotNet.OrderEntry.IBForm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Chart Trader and Checklist, opened from the order entry form's View menu.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Single throws unless the click leaves exactly one open form of type T. The menu item
        /// must therefore open its window before returning, and no earlier one may be left open.
        /// </summary>
        private static T Open<T>(App app, string menuItem, string symbol) where T : Form
        {
            app.ShowGroup(symbol);
            App.Get<BarButtonItem>(app.Form, menuItem).PerformClick();
            return Application.OpenForms.OfType<T>().Single();
        }

        [Fact]
        public void ChartTraderShowsHistoryAndLiveBarsAndFollowsTheSymbol()
        {
            using (var app = new App())
            {
                var chart = Open<ChartTrader>(app, "barButtonItemChartTrader", "ACME");
                var control = App.Get<ChartControl>(chart, "chartBarTrading1");
                // Both series must reach 78 points before the axes are read; series 0 holds the
                // candles.
                App.Pump(() => control.Series[0].Points.Count == 78 && control.Series[1].Points.Count == 78);
                Assert.Equal("ACME", control.Series[0].Name);
                // The whole range ends at the last bar, 15:55, and the visible range begins three
                // hours earlier at 12:55.
                Assert.Equal(new DateTime(2026, 12, 11, 15, 55, 0), ((XYDiagram)control.Diagram).AxisX.WholeRange.MaxValue);
                Assert.Equal(new DateTime(2026, 12, 11, 12, 55, 0), ((XYDiagram)control.Diagram).AxisX.VisualRange.MinValue);

                // Runs the handler directly with a null sender, as if the mouse had left the
                // chart.
                App.Call(chart, "ChartBarTrading1_MouseLeave", null, EventArgs.Empty);
                // The update lands on the last bar. The count stays 78, while the high (Values[1])
                // and close (Values[3]) take the new 53.90 and 53.75. The label expects an open of
                // 51.41, not the 51.40 sent.
                app.Tws.Server.Command("bar ACME 20261211 15:59:00 51.40 53.90 51.30 53.75 5000");
                App.Pump(() => control.Series[0].Points[77].Values[3] == 53.75);
                Assert.Equal(78, control.Series[0].Points.Count);
                Assert.Equal(53.9, control.Series[0].Points[77].Values[1]);
                Assert.Equal("ACME O:51.41 H:53.90 L:51.30 C:53.75", App.Get<Label>(chart, "labelControlOHLC").Text);

                // Changing the time frame or extended hours reloads the series: 13 bars at 30
                // minutes, and 22 once extended hours are included.
                App.Get<BarEditItem>(chart, "barComboBoxTimeFrame").EditValue = "30 Mins";
                App.Pump(() => control.Series[0].Points.Count == 13);
                App.Get<BarCheckItem>(chart, "barCheckExtendedHours").Checked = true;
                App.Pump(() => control.Series[0].Points.Count == 22);

                // The server switches group 1 to GLOBX, and the chart follows without a menu
                // click. Values[2] of the first point is its open.
                app.Tws.Server.Command("group 1 GLOBX");
                App.Pump(() => control.Series[0].Name == "GLOBX" && control.Series[0].Points.Count == 16);
                Assert.Equal(0.815, control.Series[0].Points[0].Values[2]);
            }
        }

        [Fact]
        public void ChartTraderHidesVolumeAndPinsOnTop()
        {
            using (var app = new App())
            {
                var chart = Open<ChartTrader>(app, "barButtonItemChartTrader", "ACME");
                var diagram = (XYDiagram)App.Get<ChartControl>(chart, "chartBarTrading1").Diagram;
                // The volume pane starts visible. Each click changes the window and also writes
                // the new state to App.Settings.
                Assert.Equal(ChartElementVisibility.Visible, diagram.Panes["PaneVolume"].Visibility);
                App.Get<BarCheckItem>(chart, "barCheckItemVolume").PerformClick();
                Assert.Equal(ChartElementVisibility.Hidden, diagram.Panes["PaneVolume"].Visibility);
                Assert.Equal(false, App.Settings["chartvolumevisible"]);

                App.Get<BarCheckItem>(chart, "barCheckItemTopMost").PerformClick();
                Assert.True(chart.TopMost);
                Assert.Equal(true, App.Settings["charttradertopmost"]);
            }
        }

        [Fact]
        public void IndicatorsAreAddedThroughTheirEditorsAndRemovedFromTheLegend()
        {
            using (var app = new App())
            {
                var chart = Open<ChartTrader>(app, "barButtonItemChartTrader", "ACME");
                var control = App.Get<ChartControl>(chart, "chartBarTrading1");
                // Every editor dialog the add buttons open is answered with OK, so each indicator
                // is added with its default settings.
                app.Answer = form => DialogResult.OK;
                foreach (var button in new[] { "barButtonAddBollingerBands", "barButtonAddEMA", "barButtonMedianPrice", "barButtonRegressionLine", "barButtonItemAddATR",
                    "barButtonSimpleMovingAverage", "barButtonTriangularMovingAverage", "barButtonTypicalPrice", "barButtonWeightedClose", "barButtonWeightedMovingAverage" })
                    App.Get<BarButtonItem>(chart, button).PerformClick();
                var view = (CandleStickSeriesView)control.Series[0].View;
                // Indicators appear in the order of the clicks, with ATR fifth, each named with
                // its default period.
                Assert.Equal(new[] { "BB (20)", "EMA (9)", "Median Price", "Regression (Close)", "ATR (10)", "SMA (50)", "TMA (10)", "Typical Price", "Weighted Close", "WMA (50)" },
                    view.Indicators.Select(i => i.Name));
                var bands = (BollingerBands)view.Indicators[0];
                Assert.Equal(2, bands.StandardDeviationMultiplier);
                Assert.Equal(ValueLevel.Close, bands.ValueLevel);

                App.Pump(() => control.Series[0].Points.Count == 78);
                // Refresh draws the chart before legendChecks, which holds a box per indicator, is
                // read.
                control.Refresh();
                var checks = App.Get<IList<Tuple<System.Drawing.Rectangle, Indicator>>>(control, "legendChecks");
                var box = checks.Single(c => c.Item2.Name == "Median Price").Item1;
                // A click two pixels inside the box, sent as a mouse down and then a click,
                // removes Median Price and leaves nine indicators.
                var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + 2, box.Y + 2, 0);
                App.Call(control, "OnMouseDown", click);
                App.Call(control, "OnMouseClick", click);
                Assert.Equal(9, view.Indicators.Count);
                Assert.DoesNotContain(view.Indicators, i => i.Name == "Median Price");
            }
        }

        private static string Text(Form form, string label)
        {
            return App.Get<Label>(form, label).Text;
        }

        [Fact]
        public void ChecklistShowsSpreadRiskRatioAndTheDay()
        {
            using (var app = new App())
            {
                var checklist = Open<Checklist>(app, "barButtonItemChecklist", "ACME");
                // Waits for the shortable shares and a 0.03 spread, so the day figures and volumes
                // can be read alongside them.
                App.Pump(() => Text(checklist, "labelShortableSharesDisp") != "-" && Text(checklist, "labelSpreadDisp") == "0.03");
                Assert.Equal("0.03", Text(checklist, "labelSpreadMaxDisp"));
                Assert.Equal("53.52", Text(checklist, "labelHighDayDisp"));
                Assert.Equal("50.38", Text(checklist, "labelLowDayDisp"));
                Assert.Equal("18.23M", Text(checklist, "labelVolumeDisp"));
                Assert.Equal("24.5M", Text(checklist, "labelAvgDailVolDayDisp"));
                Assert.Equal("12.35M", Text(checklist, "labelShortableSharesDisp"));

                // Entry 52.50 and stop 52.35 risk 0.15 a share, and 0.15 / 0.03 gives the 5.00
                // ratio.
                app.Form.SetBuyStopPrice(52.50, 52.35);
                Assert.Equal("5.00", Text(checklist, "labelRiskToSpreadRatioDisp"));
                // The quote widens the spread to 52.51 - 52.41 = 0.10. The maximum spread rises to
                // 0.10, and the ratio drops to 0.15 / 0.10 = 1.50, which is also the new minimum.
                app.Tws.Server.Command("quote ACME 52.41 52.51");
                App.Pump(() => Text(checklist, "labelSpreadDisp") == "0.10");
                Assert.Equal("0.10", Text(checklist, "labelSpreadMaxDisp"));
                Assert.Equal("1.50", Text(checklist, "labelRiskToSpreadRatioDisp"));
                Assert.Equal("1.50", Text(checklist, "labelRiskToSpreadRatioMinDisp"));
            }
        }

        [Fact]
        public void ChecklistShowsTheGreeksAndRemembersTheirPanel()
        {
            using (var app = new App())
            {
                var checklist = Open<Checklist>(app, "barButtonItemChecklist", "ACME");
                // Switching group 1 to an option contract fills in the greeks. Waiting on delta
                // lets the other four be read at once.
                app.Tws.Server.Command("group 1 ACME_20270115C55");
                App.Pump(() => Text(checklist, "labelDeltaDisp") == "0.412");
                Assert.Equal("0.061", Text(checklist, "labelGammaDisp"));
                Assert.Equal("0.083", Text(checklist, "labelVegaDisp"));
                Assert.Equal("-0.024", Text(checklist, "labelThetaDisp"));
                Assert.Equal("25.34 %", Text(checklist, "labelImpliedVolatilityDisp"));

                var greeks = App.Get<AccordionControlElement>(checklist, "accordionControlElementOptionGreeks");
                // The greeks panel starts collapsed. Its header toggles it, sets the window height
                // to 465 when open and 300 when closed, and stores the state under
                // checklist_expandgreeks.
                Assert.False(greeks.Expanded);
                App.Get<Button>(greeks, "Header").PerformClick();
                Assert.True(greeks.Expanded);
                Assert.Equal(465, checklist.Height);
                Assert.Equal(true, App.Settings["checklist_expandgreeks"]);
                App.Get<Button>(greeks, "Header").PerformClick();
                Assert.Equal(300, checklist.Height);
                Assert.Equal(false, App.Settings["checklist_expandgreeks"]);

                // The checklist stores TopMost under its own key, separate from the chart's.
                App.Get<BarCheckItem>(checklist, "barCheckItemTopMost").PerformClick();
                Assert.True(checklist.TopMost);
                Assert.Equal(true, App.Settings["checklisttopmost"]);
            }
        }
    }
}
