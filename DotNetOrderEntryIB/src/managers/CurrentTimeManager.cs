/*
 * Asks TWS for its clock and passes each reply to subscribed observers. AddRequest sends the
 * request; the reply returns through IBClient's CurrentTime event, which this manager subscribed
 * to in its constructor, and CurrentTime fans the message out to the observer list kept by
 * Subscribe and its unsubscriber.
 */
using DotNet.OrderEntry.IB.messages;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DotNet.OrderEntry.IB.managers
{
    //HORA DO SERVIDOR
    public class CurrentTimeManager : DataManager, IObservable<CurrentTimeMessage>
    {
        private List<IObserver<CurrentTimeMessage>> observersDataMessages;

        public CurrentTimeManager(IBClient ibClient) : base(ibClient)
        {
            observersDataMessages = new List<IObserver<CurrentTimeMessage>>();
            // Without this subscription, replies to AddRequest would reach no observer.
            ibClient.CurrentTime += CurrentTime;
        }

        /// <summary>
        /// The time comes back asynchronously through the CurrentTime event.
        /// </summary>
        public void AddRequest()
        {
            ibClient.ClientSocket.reqCurrentTime();
        }

        private void CurrentTime(CurrentTimeMessage message)
        {
            // ToList copies the list first, so an observer may dispose its subscription inside
            // OnNext without breaking the loop.
            foreach (var observer in observersDataMessages.ToList())
            {
                observer.OnNext(message);
            }
        }

        public override void NotifyError(int requestId)
        {
        }

        public override void Clear()
        {
        }

        #region IOBSERVABLE

        /// <summary>
        /// Holds the manager's own list, so Dispose removes the observer from the live subscriber
        /// set.
        /// </summary>
        private class UnsubscriberDataMessages : IDisposable
        {
            private List<IObserver<CurrentTimeMessage>> _observers;
            private IObserver<CurrentTimeMessage> _observer;

            public UnsubscriberDataMessages(List<IObserver<CurrentTimeMessage>> observers, IObserver<CurrentTimeMessage> observer)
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

        public IDisposable Subscribe(IObserver<CurrentTimeMessage> observer)
        {
            // An observer already present is not added twice, but it still gets a fresh
            // unsubscriber.
            if (!observersDataMessages.Contains(observer))
                observersDataMessages.Add(observer);

            return new UnsubscriberDataMessages(observersDataMessages, observer);
        }
        #endregion
    }
}
