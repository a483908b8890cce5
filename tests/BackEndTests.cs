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
    /// The back end's jobs against the TWS stand-in, each manager delivering to a subscribed observer.
    /// </summary>
    public class BackEndTests : IDisposable
    {
        private readonly Tws tws = new Tws();
        private readonly IBClient client;

        public BackEndTests()
        {
            // Connect gives an already connected client, so each test can make requests at once.
            client = tws.Connect();
        }

        public void Dispose()
        {
            client.ClientSocket.eDisconnect();
            tws.Dispose();
        }

        /// <summary>
        /// The same ACME stock contract is used by the contract details and history tests.
        /// </summary>
        private static Contract Acme { get { return "ACME".GetOrderContract("STK", "USD", "SMART", "ISLAND"); } }

        [Fact]
        public void AccountsArriveOnRequest()
        {
            var manager = new ManagedAccountsManager(client);
            var observer = new Observer<ManagedAccountsMessage>();
            manager.Subscribe(observer);
            manager.AddRequest();
            // WaitFor returns the collected messages once at least one has arrived.
            Assert.Equal(new[] { "DU1000001", "DU1000002" }, observer.WaitFor(r => r.Count > 0)[0].ManagedAccounts);
        }

        [Fact]
        public void ContractDetailsComeBackForTheRequest()
        {
            var manager = new ContractManager(client);
            var observer = new Observer<ContractObserverMessage>();
            manager.Subscribe(observer);
            manager.AddRequest(7, Acme);
            // The request id 7 given to AddRequest must come back on the details.
            var details = observer.WaitFor(r => r.Count > 0)[0].ContractDetailsMessage;
            Assert.Equal(7, details.RequestId);
            Assert.Equal(100001, details.ContractDetails.Contract.ConId);
            Assert.Equal("ACME WIDGETS INC", details.ContractDetails.LongName);
            Assert.Equal("20261209:0400-20261209:2000;20261210:0400-20261210:2000", details.ContractDetails.TradingHours);
        }

        [Fact]
        public void HistoryEndsWithTheMarkerAndALiveBarFollows()
        {
            var manager = new HistoricalDataManager(client);
            var observer = new Observer<HistoricalDataMessage>();
            manager.Subscribe(observer);
            manager.AddRequest(Acme, string.Empty, "2 D", "30 Mins", "TRADES", 1, 1, true, 9);
            // History is complete once a message with an empty Date arrives, which is the end
            // marker.
            var history = observer.WaitFor(r => r.Any(m => m.Date == ""));
            // Count minus one leaves out the end marker, so 13 bars came before it.
            Assert.Equal(13, history.Count - 1);
            Assert.Equal("20261211  09:30:00", history[0].Date);
            // The thirteenth bar's date string converts to 15:30 on the same day as the first bar.
            Assert.Equal(new DateTime(2026, 12, 11, 15, 30, 0), history[12].Date.ConvertIBDateToDateTime());
            Assert.Equal(9, history.Last().RequestId);

            tws.Server.Command("bar ACME 20261214 10:01:00 52 53 51.5 52.5 1000");
            // Index 14 is the first message after the 13 bars and the marker.
            var live = observer.WaitFor(r => r.Count > 14)[14];
            Assert.Equal("20261214  10:00:00", live.Date);
            Assert.Equal(52.5, live.Close);
        }

        [Fact]
        public void MarketDataTicksArriveForTheRequest()
        {
            var manager = new MarketDataManager(client);
            var observer = new Observer<MarketDataObserverMessage>();
            manager.Subscribe(observer);
            manager.AddRequest(new Contract { ConId = 100003, Exchange = "SMART" }, "165,233,236", 3);
            // Ticks are collected until an option tick arrives; the asserts then look at all of
            // them.
            var ticks = observer.WaitFor(r => r.Any(m => m.TickOptionMessage != null));
            Assert.Equal(1.95, ticks.First(m => m.TickPriceMessage?.Field == 1).TickPriceMessage.Price);
            Assert.Equal(150, ticks.First(m => m.TickSizeMessage?.Field == 21).TickSizeMessage.Size);
            Assert.Equal(0.412, ticks.Last().TickOptionMessage.Delta);
            // Whatever kind of tick a message carries, its request id is the 3 given to
            // AddRequest.
            Assert.All(ticks, m => Assert.Equal(3, (m.TickPriceMessage ?? m.TickSizeMessage ?? (MarketDataMessage)m.TickOptionMessage).RequestId));
        }

        [Fact]
        public void CurrentTimeIsTheServerClock()
        {
            var manager = new CurrentTimeManager(client);
            var observer = new Observer<CurrentTimeMessage>();
            manager.Subscribe(observer);
            manager.AddRequest();
            Assert.Equal(Tws.Wednesday, observer.WaitFor(r => r.Count > 0)[0].CurrentTime);
        }

        [Fact]
        public void DisplayGroupUpdatesCarryTheContract()
        {
            var updates = new List<string>();
            // The list is locked both where the handler adds and where Pump reads the count, so
            // the two never touch it at once.
            client.DisplayGroupUpdated += (reqId, info) => { lock (updates) updates.Add(reqId + " " + info); };
            client.ClientSocket.subscribeToGroupEvents(9002, 2);
            // Subscribing alone already gives one update, reported as none.
            App.Pump(() => { lock (updates) return updates.Count == 1; });
            tws.Server.Command("group 2 GLOBX");
            App.Pump(() => { lock (updates) return updates.Count == 2; });
            // The second update names the contract the group command set, as conId at exchange.
            Assert.Equal(new[] { "9002 none", "9002 100002@SMART" }, updates);
        }

        [Fact]
        public void ABracketReachesTwsAsThreeOrdersAndACancelComesBack()
        {
            var manager = new OrderManager(client);
            var observer = new Observer<OrderObserverMessage>();
            manager.Subscribe(observer);
            // Order ids are only handed out once the client has received its next valid id.
            App.Pump(() => client.NextOrderId > 0);
            int? parentOrderId = null;
            // With buy 53 and stop 50 the risk is 3 a share, and the expected quantity 33 fits 100
            // divided by 3, rounded down; the target 59 is 53 plus twice that risk.
            var orders = manager.CreateBracketOrder(new BracketOrder("DU1000001", "ACME", "LMT", "AON", 53, 50, 100, "2R", true, 50, false), ref parentOrderId);
            manager.PlaceBracketOrder(manager.GetOrderContract("ACME"), orders);
            observer.WaitFor(r => r.Count(m => m.OrderStatusMessage.Status == OrderStatus.Submitted) == 3);
            Assert.Contains("order 1 parent 0 account DU1000001 BUY LMT 33 ACME lmt 53 aux 0", tws.Log.ToString());
            Assert.Contains("order 2 parent 1 account DU1000001 SELL LMT 33 ACME lmt 59 aux 0", tws.Log.ToString());
            // Only the stop order, the last of the three, is sent with transmit true.
            Assert.Contains("order 3 parent 1 account DU1000001 SELL STP 33 ACME lmt 0 aux 50 scale 0/0 by 0 transmit True", tws.Log.ToString());

            manager.CancelOrder((int)parentOrderId);
            observer.WaitFor(r => r.Any(m => m.OrderStatusMessage.OrderId == 1 && m.OrderStatusMessage.Status == OrderStatus.Cancelled));
            // Ids 1 to 3 were used by the bracket, so the next id the client holds should be 4.
            App.Pump(() => client.NextOrderId == 4);
        }
    }
}
