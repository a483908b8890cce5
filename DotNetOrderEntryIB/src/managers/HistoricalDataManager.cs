/*
 * Streams historical OHLC bars from the IB client to subscribed observers. The constructor hooks
 * the client's bar, bar update and end events. Bars and updates go to observers unchanged, while
 * the end event becomes a HistoricalDataMessage that carries only the request id, so the end
 * arrives as one more message on the same stream. AddRequest cancels any earlier request with the
 * same id before sending a new one. Subscribe and its disposable tokens share the observer list.
 */
using DotNet.OrderEntry.IB.messages;
using IBApi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DotNet.OrderEntry.IB.managers
{
    //BARRAS OHLC
    public class HistoricalDataManager : DataManager, IObservable<HistoricalDataMessage>
    {
        /// <summary>
        /// Shared with each unsubscribe token, and it holds an observer at most once because
        /// Subscribe checks Contains first.
        /// </summary>
        private List<IObserver<HistoricalDataMessage>> observersDataMessages;

        public HistoricalDataManager(IBClient ibClient) : base(ibClient)
        {
            observersDataMessages = new List<IObserver<HistoricalDataMessage>>();
            ibClient.HistoricalData += HistoricalPopulate;
            ibClient.HistoricalDataUpdate += HistoricalUpdatedPopulate;
            ibClient.HistoricalDataEnd += HistoricalEndPopulate;
        }

        public void AddRequest(Contract contract, string endDateTime, string durationString, string barSizeSetting, string whatToShow, int useRTH,
            int dateFormat, bool keepUpToDate, int reqID)
        {
            // The id is cancelled before it is reused, so repeated calls with one reqID restart
            // that request rather than sending a second request under the same id.
            ibClient.ClientSocket.cancelHistoricalData(reqID);

            // When keepUpToDate is true, later bar updates arrive through the client's
            // HistoricalDataUpdate event, which the constructor also routes to observers.
            ibClient.ClientSocket.reqHistoricalData(reqID, contract, endDateTime, durationString, barSizeSetting, whatToShow, useRTH, 1, keepUpToDate, new List<TagValue>());
        }

        public override void NotifyError(int requestId)
        {
        }

        public void HistoricalPopulate(HistoricalDataMessage message)
        {
            AddChartBar(message);
        }

        public void HistoricalUpdatedPopulate(HistoricalDataMessage message)
        {
            AddChartBar(message);
        }

        public void HistoricalEndPopulate(HistoricalDataEndMessage message)
        {
            // Iterating a ToList snapshot lets an observer unsubscribe during OnNext without
            // breaking the loop.
            foreach (var observer in observersDataMessages.ToList())
            {
                // The end marker is built from the request id alone and goes out on the same
                // stream as the bars.
                observer.OnNext(new HistoricalDataMessage(message.RequestId));
            }
        }

        private void AddChartBar(HistoricalDataMessage message)
        {
            foreach (var observer in observersDataMessages.ToList())
            {
                observer.OnNext(message);
            }
        }

        public override void Clear()
        {
        }

        #region IOBSERVABLE

        private class UnsubscriberDataMessages : IDisposable
        {
            private List<IObserver<HistoricalDataMessage>> _observers;
            private IObserver<HistoricalDataMessage> _observer;

            public UnsubscriberDataMessages(List<IObserver<HistoricalDataMessage>> observers, IObserver<HistoricalDataMessage> observer)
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

        public IDisposable Subscribe(IObserver<HistoricalDataMessage> observer)
        {
            if (!observersDataMessages.Contains(observer))
                observersDataMessages.Add(observer);

            return new UnsubscriberDataMessages(observersDataMessages, observer);
        }
        #endregion
    }
}
