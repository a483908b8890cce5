/*
 * Relays contract detail replies from the IB client to subscribed observers. The constructor hooks
 * the client's ContractDetails event, and AddRequest sends a contract details request over the
 * client socket. Each reply is then pushed unchanged to every observer registered through
 * Subscribe. Observers sit in one list that is shared with the disposable tokens Subscribe
 * returns, so disposing a token removes that observer from later replies.
 */
using DotNet.OrderEntry.IB.messages;
using IBApi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DotNet.OrderEntry.IB.managers
{
    //DADOS DE CONTRATO OBCS, ETC
    public class ContractManager : DataManager, IObservable<ContractObserverMessage>
    {
        /// <summary>
        /// Shared with every unsubscribe token, and an observer is held at most once because
        /// Subscribe checks Contains before adding it.
        /// </summary>
        private List<IObserver<ContractObserverMessage>> observersDataMessages;

        public ContractManager(IBClient ibClient) : base(ibClient)
        {
            observersDataMessages = new List<IObserver<ContractObserverMessage>>();
            ibClient.ContractDetails += ContractDetails;
        }

        public void AddRequest(int reqId, Contract contract)
        {
            ibClient.ClientSocket.reqContractDetails(reqId, contract);
        }

        //dados de empresas (contract)
        private void ContractDetails(ContractObserverMessage message)
        {
            // ToList walks a snapshot, so an observer that disposes its token inside OnNext does
            // not change the list being enumerated, which would make foreach throw.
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

        private class UnsubscriberDataMessages : IDisposable
        {
            private List<IObserver<ContractObserverMessage>> _observers;
            private IObserver<ContractObserverMessage> _observer;

            public UnsubscriberDataMessages(List<IObserver<ContractObserverMessage>> observers, IObserver<ContractObserverMessage> observer)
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

        public IDisposable Subscribe(IObserver<ContractObserverMessage> observer)
        {
            // If the same observer subscribes twice, it keeps one entry, and disposing either
            // returned token removes that entry.
            if (!observersDataMessages.Contains(observer))
                observersDataMessages.Add(observer);

            return new UnsubscriberDataMessages(observersDataMessages, observer);
        }
        #endregion
    }
}
