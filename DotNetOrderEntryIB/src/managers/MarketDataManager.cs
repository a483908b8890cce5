/*
 * Forwards live market data from the IB client to subscribed observers. The constructor hooks
 * seven client events: tick request parameters, market data type, and price, size, string, generic
 * and option computation ticks. Each handler passes its message unchanged to every observer, so
 * observers get every kind on one stream and must sort the messages themselves. AddRequest cancels
 * any earlier subscription under the same request id before asking for data again, and
 * CancelRequest stops it.
 */
using DotNet.OrderEntry.IB.messages;
using IBApi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DotNet.OrderEntry.IB.managers
{
    public class MarketDataManager : DataManager, IObservable<MarketDataObserverMessage>
    {
        /// <summary>
        /// Shared with each unsubscribe token, and it holds an observer at most once because
        /// Subscribe checks Contains before adding.
        /// </summary>
        private List<IObserver<MarketDataObserverMessage>> observersDataMessages;

        public MarketDataManager(IBClient client) : base(client)
        {
            observersDataMessages = new List<IObserver<MarketDataObserverMessage>>();
            ibClient.TickReqParams += TickReqParams;
            ibClient.MarketDataType += MarketDataType;
            ibClient.TickPrice += TickPrice;
            ibClient.TickSize += TickSize;
            ibClient.TickString += TickString;
            ibClient.TickGeneric += TickGeneric;
            ibClient.TickOptionComputation += TickOptionComputation;
        }

        public void AddRequest(Contract contract, string genericTickList, int reqID)
        {
            // Cancelling first means a repeated AddRequest with the same reqID replaces the
            // earlier subscription instead of requesting that id a second time.
            ibClient.ClientSocket.cancelMktData(reqID);
            // The two false arguments ask for streaming data rather than a one-time snapshot, so
            // ticks keep arriving until CancelRequest is called.
            ibClient.ClientSocket.reqMktData(reqID, contract, genericTickList, false, false, new List<TagValue>());
        }

        public void CancelRequest(int reqID)
        {
            ibClient.ClientSocket.cancelMktData(reqID);
        }

        public void RequestMarketDataType(int marketDataType)
        {
            // The chosen type applies to market data requests made after this call.
            ibClient.ClientSocket.reqMarketDataType(marketDataType);
        }

        public override void NotifyError(int requestId)
        {
        }

        public override void Clear()
        {
        }

        public void TickOptionComputation(MarketDataObserverMessage message)
        {
            // Each handler iterates a ToList snapshot, so an observer may dispose its token during
            // OnNext without invalidating the loop.
            foreach (var observer in observersDataMessages.ToList())
            {
                observer.OnNext(message);
            }
        }

        public void TickGeneric(MarketDataObserverMessage message)
        {
            foreach (var observer in observersDataMessages.ToList())
            {
                observer.OnNext(message);
            }
        }

        public void TickString(MarketDataObserverMessage message)
        {
            foreach (var observer in observersDataMessages.ToList())
            {
                observer.OnNext(message);
            }
        }

        public void TickSize(MarketDataObserverMessage message)
        {
            foreach (var observer in observersDataMessages.ToList())
            {
                observer.OnNext(message);
            }
        }

        public void TickPrice(MarketDataObserverMessage message)
        {
            foreach (var observer in observersDataMessages.ToList())
            {
                observer.OnNext(message);
            }
        }

        public void MarketDataType(MarketDataObserverMessage message)
        {
            foreach (var observer in observersDataMessages.ToList())
            {
                observer.OnNext(message);
            }
        }

        public void TickReqParams(MarketDataObserverMessage message)
        {
            foreach (var observer in observersDataMessages.ToList())
            {
                observer.OnNext(message);
            }
        }

        #region IOBSERVABLE

        private class UnsubscriberDataMessages : IDisposable
        {
            private List<IObserver<MarketDataObserverMessage>> _observers;
            private IObserver<MarketDataObserverMessage> _observer;

            public UnsubscriberDataMessages(List<IObserver<MarketDataObserverMessage>> observers, IObserver<MarketDataObserverMessage> observer)
            {
                this._observers = observers;
                this._observer = observer;
            }

            public void Dispose()
            {
                if (_observer != null)
                    _observers.Remove(_observer);
            }
        }

        public IDisposable Subscribe(IObserver<MarketDataObserverMessage> observer)
        {
            // A repeated subscription keeps one entry, and disposing either returned token removes
            // it for both.
            if (!observersDataMessages.Contains(observer))
                observersDataMessages.Add(observer);

            return new UnsubscriberDataMessages(observersDataMessages, observer);
        }
        #endregion
    }
}
