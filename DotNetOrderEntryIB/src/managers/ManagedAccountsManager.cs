/*
 * Relays the list of managed accounts from the IB client to subscribed observers. The constructor
 * hooks the client's ManagedAccounts event, and AddRequest asks the server for the accounts. Each
 * reply is forwarded unchanged to every observer registered through Subscribe. Disposing the token
 * that Subscribe returns removes that observer from the shared list.
 */
using DotNet.OrderEntry.IB.messages;
using IBApi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DotNet.OrderEntry.IB.managers
{
    //DADOS DE CONTAS ACTIVAS
    public class ManagedAccountsManager : DataManager, IObservable<ManagedAccountsMessage>
    {
        /// <summary>
        /// Shared with each unsubscribe token, and it holds an observer at most once.
        /// </summary>
        private List<IObserver<ManagedAccountsMessage>> observersDataMessages;

        public ManagedAccountsManager(IBClient ibClient) : base(ibClient)
        {
            observersDataMessages = new List<IObserver<ManagedAccountsMessage>>();
            ibClient.ManagedAccounts += ManagedAccounts;
        }

        public void AddRequest()
        {
            ibClient.ClientSocket.reqManagedAccts();
        }

        //dados de contas relacionadas
        private void ManagedAccounts(ManagedAccountsMessage message)
        {
            // Looping over a ToList snapshot lets an observer unsubscribe inside OnNext without
            // the foreach throwing on a changed list.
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
            private List<IObserver<ManagedAccountsMessage>> _observers;
            private IObserver<ManagedAccountsMessage> _observer;

            public UnsubscriberDataMessages(List<IObserver<ManagedAccountsMessage>> observers, IObserver<ManagedAccountsMessage> observer)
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

        public IDisposable Subscribe(IObserver<ManagedAccountsMessage> observer)
        {
            // Subscribing the same observer again adds nothing, and disposing any token returned
            // for it removes its single entry.
            if (!observersDataMessages.Contains(observer))
                observersDataMessages.Add(observer);

            return new UnsubscriberDataMessages(observersDataMessages, observer);
        }
        #endregion
    }
}
