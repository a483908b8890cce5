using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DotNet.OrderEntry.IB;
using DotNet.OrderEntry.IB.messages;
using DotNet.OrderEntry.IBForm;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Pattern Watchlist, opened from the order entry form, trading a pattern through OrderManager.
    /// </summary>
    public class PatternWatchlistTests
    {
        private static string Label(Form form, string label)
        {
            // Reads the text of one of the watchlist's labels.
            return App.Get<LabelControl>(form, label).Text;
        }

        [Fact]
        public void APatternInAnOpenWindowPlacesABracketThatACloseBeyondTheStopCancels()
        {
            using (var app = new App())
            {
                App.Get<BarButtonItem>(app.Form, "barButtonItemPatternWatchlist").PerformClick();
                var watchlist = Application.OpenForms.OfType<PatternWatchlist>().Single();
                App.Pump(() => App.Get<BarEditItem>(watchlist, "barEditManagedAccounts").EditValue != null);
                App.Get<BarEditItem>(watchlist, "barTextBoxSymbol").EditValue = "ACME";
                // The EMA value and the long name both show once the symbol's history and contract
                // details are in.
                App.Pump(() => Label(watchlist, "labelControlEMA9Disp") == "51.45" && Label(watchlist, "labelControlSymbolName") == "ACME WIDGETS INC");
                Assert.StartsWith("12/11/2026 15:59:00 - ", Label(watchlist, "labelControlCurrentBar"));
                // Orders are only placed while the trading window is enabled.
                App.Pump(() => App.Get<bool>(watchlist, "tradingHourEnabled"));
                Assert.Equal(Tws.Wednesday.ToString("hh:mm:ss tt"), App.Get<BarStaticItem>(watchlist, "barCurrentTime").Caption);

                // The history's last two bars are a bullish inside pair; the first live bar judges them.
                App.Get<SearchLookUpEdit>(watchlist, "searchPatternLookup").EditValue = PatternNames.BullishInside;
                App.Pump(() => App.Get<bool>(watchlist, "endReceived"));
                // The first live bar confirms the pattern and the bracket is placed.
                app.Tws.Server.Command("bar ACME 20261214 10:00:00 51.43 51.6 51.4 51.5 1000");
                App.Pump(() => app.Tws.Log.ToString().Contains("order 3 "));
                var log = app.Tws.Log.ToString();
                // Buy 51.43 and stop 51.31 give a risk of 0.12, and 833 shares fits 100 divided by
                // 0.12, rounded down; the target 51.55 is one risk above the buy.
                Assert.Contains("order 1 parent 0 account DU1000001 BUY STP LMT 833 ACME lmt 51.43 aux 51.43", log);
                Assert.Contains("order 2 parent 1 account DU1000001 SELL LMT 833 ACME lmt 51.55 aux 0", log);
                Assert.Contains("order 3 parent 1 account DU1000001 SELL STP 833 ACME lmt 0 aux 51.31 scale 0/0 by 0 transmit True", log);
                Assert.Equal("1", Label(watchlist, "labelOrderId"));

                app.Tws.Server.Command("bar ACME 20261214 10:01:00 51.5 51.5 51.1 51.2 1000");
                // This bar closes at 51.2, below the stop of 51.31, so the bracket is cancelled
                // and the watchlist forgets its parent id.
                App.Pump(() => !App.Get<bool>(watchlist, "orderPlaced"));
                Assert.Null(App.Get<int?>(watchlist, "parentOrderId"));

                // These bars lead to a second bracket from id 4.
                app.Tws.Server.Command("bar ACME 20261214 10:02:00 53 54 50 51 1000");
                app.Tws.Server.Command("bar ACME 20261214 10:03:00 51.5 53 51 52.5 1000");
                app.Tws.Server.Command("bar ACME 20261214 10:04:00 52.5 52.8 52.2 52.6 1000");
                App.Pump(() => app.Tws.Log.ToString().Contains("order 6 "));
                // A parent at 53 for 33 shares fits risk 100 over a risk of 3, which matches the
                // gap between the 53 high and 50 low of the 10:02 bar.
                Assert.Contains("order 4 parent 0 account DU1000001 BUY STP LMT 33 ACME lmt 53 aux 53", app.Tws.Log.ToString());
                app.Tws.Server.Command("fill 4");
                App.Pump(() => !App.Get<bool>(watchlist, "orderPlaced"));
            }
        }

        [Fact]
        public void NoOrderOutsideAnEnabledWindow()
        {
            using (var app = new App())
            {
                App.Get<BarButtonItem>(app.Form, "barButtonItemPatternWatchlist").PerformClick();
                var watchlist = Application.OpenForms.OfType<PatternWatchlist>().Single();
                // Switching off the second hour is expected to leave the current time outside
                // every enabled window.
                App.Get<BarToggleSwitchItem>(watchlist, "barToggleSecondHour").Checked = false;
                App.Get<BarCheckItem>(watchlist, "barCheckItemTopMost").PerformClick();
                Assert.True(watchlist.TopMost);
                App.Pump(() => App.Get<BarEditItem>(watchlist, "barEditManagedAccounts").EditValue != null);
                App.Get<BarEditItem>(watchlist, "barTextBoxSymbol").EditValue = "ACME";
                // With no pattern chosen (the lookup's empty row), the end of history runs the checks.
                var pattern = App.Get<SearchLookUpEdit>(watchlist, "searchPatternLookup");
                pattern.EditValue = null;
                App.Pump(() => App.Get<bool>(watchlist, "endReceived"));
                // A message holding only the request id is passed in directly, as another end of
                // history for the watchlist's own request.
                watchlist.OnNext(new HistoricalDataMessage(watchlist._reqId));
                pattern.EditValue = PatternNames.BullishInside;
                App.Pump(() => App.Get<bool>(watchlist, "endReceived") && App.Get<bool>(watchlist, "marketOpen"));
                App.Pump(1000);
                // With the window disabled, the extra second of pumping must still leave trading
                // off.
                Assert.False(App.Get<bool>(watchlist, "tradingHourEnabled"));
                app.Tws.Server.Command("bar ACME 20261214 10:00:00 51.43 51.6 51.4 51.5 1000");
                // The live bar is shown, so it was judged before the check that no order followed.
                App.Pump(() => Label(watchlist, "labelControlCurrentBar").StartsWith("12/14/2026 10:00:00"));
                App.Pump(300);
                Assert.DoesNotContain("order ", app.Tws.Log.ToString());
            }
        }
    }
}
