/*
 * Checks order-entry rules with no server: BracketOrder sizing, rounding and R targets, the child
 * orders OrderManager builds from one bracket, the inside and three-inside patterns and recent EMA
 * of IndicatorsRealtimeManager, and IB date parsing. The helpers build the inputs. Bracket fixes
 * the order ids at 40 through the client's NextOrderId. Window pads each pattern with neutral bars
 * up to 21. The pattern tests record fired events in one list, so the order of the calls fixes the
 * expected sequence.
 */
using DotNet.OrderEntry.IB;
using DotNet.OrderEntry.IB.managers;
using DotNet.OrderEntry.IB.messages;
using IBApi;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the jobs rest on: bracket sizing and targets, order shaping, the EMA and the patterns.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void ALongBracketSizesDownAndStepsItsTargetsUp()
        {
            // The risk is 100, and the 10.00 entry and 9.70 stop are 0.30 a share apart. 100 /
            // 0.30 = 333.3 gives 333 shares, 3330 in total. The entry of 10.004 is expected as
            // 10.0. Each R adds 0.30, so 1R is 10.30 and 6R is 11.80.
            var order = new BracketOrder("A", "ACME", "LMT", "AON", 10.004, 9.70, 100, "1R", false, 50, false);
            Assert.Equal(OrderAction.BUY, order.Action);
            Assert.Equal(10.0, order.BuyPrice);
            Assert.Equal(333, order.OrderQuantity);
            Assert.Equal(3330, order.OrderTotal, 6);
            Assert.Equal(10.3, order.OneRTarget, 6);
            Assert.Equal(11.8, order.SixRTarget, 6);
        }

        [Fact]
        public void AShortBracketSellsAndStepsItsTargetsDown()
        {
            // The stop sits above the entry, so the order sells. 0.81234 is expected as 0.8123,
            // four places, where 10.004 kept two. Risk is 0.02 a share, so the targets step down
            // by 0.02 per R: 0.7923 at 1R and 0.7723 at 2R.
            var order = new BracketOrder("A", "GLOBX", "LMT", "AON", 0.81234, 0.8323, 100, "1R", false, 50, false);
            Assert.Equal(OrderAction.SELL, order.Action);
            Assert.Equal(0.8123, order.BuyPrice);
            Assert.Equal(0.7923, order.OneRTarget, 6);
            Assert.Equal(0.7723, order.TwoRTarget, 6);
            // Toward zero, as the long twin of these prices sizes 4999.
            Assert.Equal(-4999, order.OrderQuantity);
            // 0.30 a share short: 333 shares lose 99.90 at the stop, 334 would lose 100.20.
            Assert.Equal(-333, new BracketOrder("A", "ACME", "LMT", "AON", 9.70, 10.004, 100, "1R", false, 50, false).OrderQuantity);
        }

        /// <summary>
        /// Builds one bracket at entry 20, stop 19.5 and risk 100, which is 0.50 a share and so 200
        /// shares, for the given order type, strategy, target and arming flag. The client is never
        /// connected. NextOrderId 40 makes the parent id 40, and the ref argument must come back
        /// holding it.
        /// </summary>
        private static List<Order> Bracket(string orderType, string strategy, string target, bool armed)
        {
            int? parent = null;
            var client = new IBClient(new EReaderMonitorSignal()) { NextOrderId = 40 };
            var orders = new OrderManager(client).CreateBracketOrder(new BracketOrder("DU1", "ACME", orderType, strategy, 20, 19.5, 100, target, armed, 30, true), ref parent);
            Assert.Equal(40, parent);
            return orders;
        }

        [Fact]
        public void TheParentIsPricedByItsOrderType()
        {
            // Each call builds a fresh bracket and keeps only the parent at index 0.
            var lmt = Bracket("LMT", "AON", "1R", false)[0];
            var stp = Bracket("STP", "AON", "1R", false)[0];
            var stpLmt = Bracket("STP LMT", "AON", "1R", false)[0];
            // LMT puts the entry in LmtPrice, STP puts it in AuxPrice, and STP LMT puts it in
            // both; an unused price is expected as 0.
            Assert.Equal(new[] { 20.0, 0 }, new[] { lmt.LmtPrice, lmt.AuxPrice });
            Assert.Equal(new[] { 0, 20.0 }, new[] { stp.LmtPrice, stp.AuxPrice });
            Assert.Equal(new[] { 20.0, 20.0 }, new[] { stpLmt.LmtPrice, stpLmt.AuxPrice });
        }

        [Fact]
        public void AnAllOrNoneTargetSitsAtTheRiskTarget()
        {
            // Index 0 is the parent, 1 the target and 2 the stop. Both children carry ParentId 40
            // and the parent carries 0, and all three hold the full 200 shares.
            var orders = Bracket("LMT", "AON", "3R", false);
            Assert.Equal(new[] { 40, 41, 42 }, orders.Select(o => o.OrderId));
            Assert.Equal(new[] { 0, 40, 40 }, orders.Select(o => o.ParentId));
            Assert.Equal(new[] { "BUY", "SELL", "SELL" }, orders.Select(o => o.Action));
            Assert.All(orders, o => Assert.Equal(200, o.TotalQuantity));
            Assert.All(orders, o => Assert.True(o.OutsideRth));
            Assert.All(orders, o => Assert.Equal("DU1", o.Account));
            // 3R above 20 at 0.50 a share gives 21.5. ScaleInitLevelSize 0 means the all-or-none
            // target is not scaled.
            Assert.Equal(21.5, orders[1].LmtPrice, 6);
            Assert.Equal(0, orders[1].ScaleInitLevelSize);
            Assert.Equal(19.5, orders[2].AuxPrice);
            // The bracket is not armed, so no order has Transmit set.
            Assert.All(orders, o => Assert.False(o.Transmit));
        }

        [Fact]
        public void AScaledTargetReachesTheRiskTargetOnItsSecondLevel()
        {
            // The first level is at 20.5 and each step adds 0.5, so the second level reaches 21.0,
            // the 2R target. The 60 shares of the first level and the 140 of the later levels add
            // up to the bracket's 200.
            var orders = Bracket("STP LMT", "SCALE", "2R", true);
            Assert.Equal(20.5, orders[1].LmtPrice, 6);
            Assert.Equal(0.5, orders[1].ScalePriceIncrement, 6);
            Assert.Equal(60, orders[1].ScaleInitLevelSize);
            Assert.Equal(140, orders[1].ScaleSubsLevelSize);
            // Armed, only the last child transmits. Under the IB API that sends the parent and all
            // its children together, while the false flags before it hold them until then.
            Assert.Equal(new[] { false, false, true }, orders.Select(o => o.Transmit));
        }

        private static HistoricalDataMessage Bar(double open, double high, double low, double close)
        {
            // Every bar gets request id 1, the same timestamp and volume 100; only the prices
            // differ.
            return new HistoricalDataMessage(1, new Bar("20261214  10:00:00", open, high, low, close, 100));
        }

        private static List<HistoricalDataMessage> Window(params HistoricalDataMessage[] last)
        {
            // Fills the window to 21 bars with flat bars (open and close 50, range 49 to 51) ahead
            // of the given ones, which stay last and in order. More than 21 given bars gives Range
            // a negative count, which throws.
            var bars = Enumerable.Range(0, 21 - last.Length).Select(i => Bar(50, 51, 49, 50)).ToList();
            bars.AddRange(last);
            return bars;
        }

        [Fact]
        public void InsidePatternsFireOnlyOnTheirWindow()
        {
            var manager = new IndicatorsRealtimeManager();
            var fired = new List<string>();
            manager.BullishInside += (s, m) => fired.Add("bullish");
            manager.BearishInside += (s, m) => fired.Add("bearish");
            // In bullish, the second bar (51.5 to 52.5, range 51 to 53) lies inside the 50 to 54
            // range of the falling first bar. Bearish mirrors this after a rising first bar.
            var bullish = Window(Bar(53, 54, 50, 51), Bar(51.5, 53, 51, 52.5), Bar(52.5, 56, 40, 52));
            var bearish = Window(Bar(51, 54, 50, 53), Bar(52.5, 53, 51, 51.5), Bar(51, 51, 51, 51));
            // The outside window's second bar reaches 54.5, above the first bar's 54 high, so it
            // is not inside it.
            var outside = Window(Bar(53, 54, 50, 51), Bar(51.5, 54.5, 51, 52.5), Bar(52.5, 53, 52, 52));

            manager.GetBullishInside(bullish);
            manager.GetBearishInside(bullish);
            manager.GetBearishInside(bearish);
            manager.GetBullishInside(bearish);
            manager.GetBullishInside(outside);
            // Each window fires at most once, and only for its own direction, so the list holds
            // exactly two entries in call order.
            Assert.Equal(new[] { "bullish", "bearish" }, fired);
        }

        [Fact]
        public void ThreeInsidePatternsNeedTheConfirmingClose()
        {
            var manager = new IndicatorsRealtimeManager();
            var fired = new List<string>();
            manager.Bullish3Inside += (s, m) => fired.Add("bullish");
            manager.Bearish3Inside += (s, m) => fired.Add("bearish");
            // In bullish, the third bar closes at 53.5, above the 53 open of the falling first
            // bar. Unconfirmed matches it until its third bar, which closes at 52.5, below that
            // open. In bearish, the third bar closes at 49, below the 50 open of the rising first
            // bar.
            var bullish = Window(Bar(53, 54, 50, 51), Bar(51, 52, 50.5, 51.8), Bar(51.8, 54, 51.5, 53.5), Bar(53.5, 54, 53, 53.8));
            var unconfirmed = Window(Bar(53, 54, 50, 51), Bar(51, 52, 50.5, 51.8), Bar(51.8, 53, 51.5, 52.5), Bar(52.5, 54, 52, 53.8));
            var bearish = Window(Bar(50, 54, 49, 53), Bar(53, 53.5, 51, 52), Bar(52, 52, 48, 49), Bar(49, 49, 48, 48));

            manager.GetBullish3Inside(bullish);
            manager.GetBearish3Inside(bullish);
            manager.GetBullish3Inside(unconfirmed);
            manager.GetBearish3Inside(bearish);
            // The bearish call on the bullish window and the bullish call on the unconfirmed one
            // add nothing.
            Assert.Equal(new[] { "bullish", "bearish" }, fired);
        }

        [Fact]
        public void TheRecentEmaIsSeededWithTheAverage()
        {
            var manager = new IndicatorsRealtimeManager();
            var posted = new List<double>();
            manager.EMAIndicator += posted.Add;
            double[] closes = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            // 8.0 is a 5-period EMA over all ten closes. It is seeded with 3, the mean of 1 to 5,
            // and weighted by 2/(5+1), so each later close adds a third of its gap: 4, 5, 6, 7 and
            // 8.
            manager.GetRecentEMA(closes, 0, 9, 5);
            // The next two calls post 0. One covers only four closes, fewer than the period, and
            // the other reaches past the tenth close.
            manager.GetRecentEMA(closes, 0, 3, 5);
            manager.GetRecentEMA(closes, 0, 12, 5);
            Assert.Equal(new[] { 8.0, 0, 0 }, posted);
        }

        [Fact]
        public void IbDatesReadInBothForms()
        {
            // IB dates come bare or with two spaces before the time. A dashed date throws
            // FormatException instead of being parsed.
            Assert.Equal(new DateTime(2026, 12, 11), "20261211".ConvertIBDateToDateTime());
            Assert.Equal(new DateTime(2026, 12, 11, 9, 35, 0), "20261211  09:35:00".ConvertIBDateToDateTime());
            Assert.Throws<FormatException>(() => "2026-12-11".ConvertIBDateToDateTime());
        }
    }
}
