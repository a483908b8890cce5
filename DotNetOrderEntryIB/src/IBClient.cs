/*
 * Turns TWS callbacks into .NET events. The EClientSocket made in the constructor is given this
 * object as its wrapper, so replies it reads land on the callback methods here. Each callback
 * packs its arguments into a message object and hands it to Raise, which posts the handler call to
 * the SynchronizationContext captured at construction. Managers such as OrderManager and
 * CurrentTimeManager subscribe to these events. OrderManager also reads NextOrderId, which
 * nextValidId sets directly on the calling thread without any event.
 */
using DotNet.OrderEntry.IB.messages;
using IBApi;
using System;
using System.Threading;

namespace DotNet.OrderEntry.IB
{
    /// <summary>
    /// The app's one connection to TWS. Callbacks arrive on the reader thread; every event is posted to
    /// the context of the thread that created the client, so observers may touch controls.
    /// </summary>
    public class IBClient : EWrapper
    {
        /// <summary>
        /// Read once in the constructor and never changed. It is null when the client is built on a
        /// thread that has no context.
        /// </summary>
        private readonly SynchronizationContext sc;

        public IBClient(EReaderMonitorSignal signal)
        {
            // The client must be constructed on the UI thread for events to reach that thread;
            // otherwise Current may be null and handlers run on the callback thread.
            sc = SynchronizationContext.Current;
            // Passing this as the wrapper is what routes every reply to the methods of this class.
            ClientSocket = new EClientSocket(this, signal);
        }

        public EClientSocket ClientSocket { get; private set; }
        public int ClientId { get; set; }
        /// <summary>
        /// Written by nextValidId without posting, so it changes on the callback thread.
        /// OrderManager uses it as the parent id of a bracket.
        /// </summary>
        public int NextOrderId { get; set; }

        public event Action<ContractObserverMessage> ContractDetails;
        public event Action<HistoricalDataMessage> HistoricalData;
        public event Action<HistoricalDataMessage> HistoricalDataUpdate;
        public event Action<HistoricalDataEndMessage> HistoricalDataEnd;
        public event Action<ManagedAccountsMessage> ManagedAccounts;
        public event Action<CurrentTimeMessage> CurrentTime;
        public event Action<OrderObserverMessage> OrderStatus;
        public event Action<MarketDataObserverMessage> TickPrice;
        public event Action<MarketDataObserverMessage> TickSize;
        public event Action<MarketDataObserverMessage> TickString;
        public event Action<MarketDataObserverMessage> TickGeneric;
        public event Action<MarketDataObserverMessage> TickOptionComputation;
        public event Action<MarketDataObserverMessage> TickReqParams;
        public event Action<MarketDataObserverMessage> MarketDataType;
        public event Action<int, string> DisplayGroupUpdated;
        public event Action ConnectionClosed;

        /// <summary>
        /// Post returns at once and runs the action later on the context's thread. With no context,
        /// the action runs synchronously on the caller's thread.
        /// </summary>
        private void Raise(Action action)
        {
            if (sc != null)
                sc.Post(t => action(), null);
            else
                action();
        }

        /// <summary>
        /// The handler is passed as a getter, so the event field is read when the posted action
        /// runs, not when it is queued. Subscribers added or removed in between are honoured, and
        /// an event with no subscribers is skipped by ?.
        /// </summary>
        private void Raise<T>(Func<Action<T>> handler, T message)
        {
            Raise(() => handler()?.Invoke(message));
        }

        /// <summary>
        /// Unlike the other callbacks, this raises no event and is not posted.
        /// </summary>
        public void nextValidId(int orderId)
        {
            NextOrderId = orderId;
        }

        public void managedAccounts(string accountsList)
        {
            Raise(() => ManagedAccounts, new ManagedAccountsMessage(accountsList));
        }

        public void currentTime(long time)
        {
            Raise(() => CurrentTime, new CurrentTimeMessage(time));
        }

        public void contractDetails(int reqId, ContractDetails contractDetails)
        {
            Raise(() => ContractDetails, new ContractObserverMessage { ContractDetailsMessage = new ContractDetailsMessage(reqId, contractDetails) });
        }

        public void contractDetailsEnd(int reqId)
        {
        }

        public void historicalData(int reqId, Bar bar)
        {
            Raise(() => HistoricalData, new HistoricalDataMessage(reqId, bar));
        }

        public void historicalDataUpdate(int reqId, Bar bar)
        {
            Raise(() => HistoricalDataUpdate, new HistoricalDataMessage(reqId, bar));
        }

        public void historicalDataEnd(int reqId, string start, string end)
        {
            Raise(() => HistoricalDataEnd, new HistoricalDataEndMessage(reqId));
        }

        public void tickPrice(int tickerId, int field, double price)
        {
            Raise(() => TickPrice, new MarketDataObserverMessage { TickPriceMessage = new TickPriceMessage(tickerId, field, price) });
        }

        public void tickSize(int tickerId, int field, int size)
        {
            Raise(() => TickSize, new MarketDataObserverMessage { TickSizeMessage = new TickSizeMessage(tickerId, field, size) });
        }

        public void tickString(int tickerId, int field, string value)
        {
            Raise(() => TickString, new MarketDataObserverMessage { TickStringMessage = new TickStringMessage(tickerId, field, value) });
        }

        public void tickGeneric(int tickerId, int field, double value)
        {
            Raise(() => TickGeneric, new MarketDataObserverMessage { TickGenericMessage = new TickGenericMessage(tickerId, field, value) });
        }

        public void tickOptionComputation(int tickerId, int field, double impliedVolatility, double delta, double optPrice, double pvDividend, double gamma, double vega, double theta, double undPrice)
        {
            // Only the greeks and the implied volatility go into the message; option price,
            // dividend present value and underlying price are dropped.
            Raise(() => TickOptionComputation, new MarketDataObserverMessage { TickOptionMessage = new TickOptionMessage(tickerId, field, impliedVolatility, delta, gamma, vega, theta) });
        }

        public void tickReqParams(int tickerId, double minTick, string bboExchange, int snapshotPermissions)
        {
            Raise(() => TickReqParams, new MarketDataObserverMessage { TickReqParamsMessage = new TickReqParamsMessage(tickerId, minTick, bboExchange, snapshotPermissions) });
        }

        public void marketDataType(int reqId, int marketDataType)
        {
            Raise(() => MarketDataType, new MarketDataObserverMessage { MarketDataTypeMessage = new MarketDataTypeMessage(reqId, marketDataType) });
        }

        public void orderStatus(int orderId, string status, double filled, double remaining)
        {
            // Only the order id and status are carried; the filled and remaining quantities are
            // dropped.
            Raise(() => OrderStatus, new OrderObserverMessage { OrderStatusMessage = new OrderStatusMessage(orderId, status) });
        }

        public void displayGroupUpdated(int reqId, string contractInfo)
        {
            // The two-argument event does not fit Raise<T>, so it is invoked inside the plain
            // Raise.
            Raise(() => DisplayGroupUpdated?.Invoke(reqId, contractInfo));
        }

        public void error(int id, int errorCode, string errorMsg)
        {
            // No event is raised for errors; they only go to the console.
            Console.WriteLine("TWS error {0} (id {1}): {2}", errorCode, id, errorMsg);
        }

        public void connectionClosed()
        {
            Raise(() => ConnectionClosed?.Invoke());
        }
    }
}
