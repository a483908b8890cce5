/*
 * Builds and sends bracket orders and relays order status to observers. CreateBracketOrder turns a
 * BracketOrder into three linked IB orders, using ibClient.NextOrderId as the parent id.
 * PlaceBracketOrder sends them and asks TWS for a new id, which arrives later through
 * IBClient.nextValidId. A second bracket built before that reply would get the same ids, so build,
 * place and wait in that order. Status callbacks reach OrderStatus through IBClient's event and go
 * to each observer kept by Subscribe.
 */
using DotNet.OrderEntry.IB.messages;
using IBApi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DotNet.OrderEntry.IB.managers
{
    //ORDENS
    public class OrderManager : DataManager, IObservable<OrderObserverMessage>
    {
        private List<IObserver<OrderObserverMessage>> observersDataMessages;

        public OrderManager(IBClient ibClient) : base(ibClient)
        {
            observersDataMessages = new List<IObserver<OrderObserverMessage>>();
            ibClient.OrderStatus += OrderStatus;
        }

        private void OrderStatus(OrderObserverMessage message)
        {
            // The list is copied so observers can unsubscribe during OnNext.
            foreach (var observer in observersDataMessages.ToList())
            {
                observer.OnNext(message);
            }
        }

        /// <summary>
        /// Builds parent, target and stop as OrderEntry does, from the bracket's own values: ids
        /// NextOrderId, +1 and +2, and only the stop transmits, when armed. With SCALE the target
        /// starts at half the risk target's distance and steps by that half, so it reaches the risk
        /// target on the second level.
        /// </summary>
        public List<Order> CreateBracketOrder(BracketOrder bracketOrder, ref int? parentOrderId)
        {
            // Both exit legs take the opposite side of the entry: a BUY entry exits with SELL, and
            // any other action exits with BUY.
            string exitAction = bracketOrder.Action == OrderAction.BUY ? OrderAction.SELL : OrderAction.BUY;
            // The quantity is made positive, so a signed quantity cannot flip the legs' direction.
            double quantity = Math.Abs(bracketOrder.OrderQuantity);

            Order orderParent = new Order();
            orderParent.OrderId = ibClient.NextOrderId;
            orderParent.Action = bracketOrder.Action;
            orderParent.OrderType = bracketOrder.OrderType;
            // For STP LMT, both the limit and the stop trigger are set to BuyPrice.
            if (orderParent.OrderType == "LMT" || orderParent.OrderType == "STP LMT")
                orderParent.LmtPrice = bracketOrder.BuyPrice;
            if (orderParent.OrderType == "STP" || orderParent.OrderType == "STP LMT")
                orderParent.AuxPrice = bracketOrder.BuyPrice;

            // The position of the chosen target in the list plus one gives the risk multiple: the
            // first name gives 1. A name not in the list gives 0, and then neither branch below
            // sets a target price.
            int multiple = RiskTarget.Names.IndexOf(bracketOrder.RiskTarget) + 1;
            // For example, with RiskPerShare 2 and multiple 2, the distance is 4. Its sign follows
            // RiskPerShare.
            double targetDistance = multiple * bracketOrder.RiskPerShare;
            Order orderTarg = new Order();
            orderTarg.OrderId = orderParent.OrderId + 1;
            orderTarg.Action = exitAction;
            orderTarg.OrderType = "LMT";
            if (multiple > 0 && bracketOrder.OrderStrategy == "AON")
            {
                // AON puts the whole quantity at one price; for example, BuyPrice 50 plus distance
                // 4 gives 54.
                orderTarg.LmtPrice = bracketOrder.BuyPrice + targetDistance;
            }
            else if (multiple > 0 && bracketOrder.OrderStrategy == "SCALE")
            {
                // Prices of 1 or more round to 2 places, and lower prices to 4. For example,
                // BuyPrice 50 plus half of 4 gives 52.
                orderTarg.LmtPrice = Math.Round(bracketOrder.BuyPrice + targetDistance * .5, bracketOrder.BuyPrice >= 1 ? 2 : 4);
                // Math.Ceiling rounds the first slice up; for example, 100 shares at ScalePercent
                // 33 gives 33, so 67 remain for the later levels.
                int scaleInit = Convert.ToInt32(Math.Ceiling(quantity * bracketOrder.ScalePercent / 100));
                orderTarg.ScaleInitLevelSize = scaleInit;
                orderTarg.ScaleSubsLevelSize = Convert.ToInt32(quantity - scaleInit);
                // The absolute value keeps the step positive even when the distance is negative.
                // For example, a step of 2 after 52 gives a second level of 54.
                orderTarg.ScalePriceIncrement = Math.Abs(targetDistance * .5);
            }

            Order orderStop = new Order();
            orderStop.OrderId = orderParent.OrderId + 2;
            orderStop.Action = exitAction;
            orderStop.OrderType = "STP";
            orderStop.AuxPrice = bracketOrder.StopPrice;

            List<Order> orders = new List<Order> { orderParent, orderTarg, orderStop };
            foreach (var order in orders)
            {
                order.TotalQuantity = quantity;
                order.Account = bracketOrder.Account;
                order.OutsideRth = bracketOrder.OutsideRTH;
                // Parent and target stay untransmitted, and an unarmed bracket transmits nothing.
                order.Transmit = order == orderStop && bracketOrder.Armed;
                if (order != orderParent)
                    order.ParentId = orderParent.OrderId;
            }

            // The parent id is handed back through the ref parameter so the caller can track or
            // cancel the bracket.
            parentOrderId = orderParent.OrderId;
            return orders;
        }

        public Contract GetOrderContract(string symbol)
        {
            // Builds a US stock contract routed through SMART, with ISLAND as the primary
            // exchange.
            return symbol.GetOrderContract("STK", "USD", "SMART", "ISLAND");
        }

        /// <summary>
        /// Sends the orders in list order, so the transmitting stop comes last, then asks for a fresh id.
        /// </summary>
        public void PlaceBracketOrder(Contract contract, List<Order> orders)
        {
            foreach (var order in orders)
                ibClient.ClientSocket.placeOrder(order.OrderId, contract, order);
            // The reply arrives later through nextValidId and updates NextOrderId for the next
            // bracket.
            ibClient.ClientSocket.reqIds(-1);
        }

        public void CancelOrder(int orderId)
        {
            ibClient.ClientSocket.cancelOrder(orderId);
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
            private List<IObserver<OrderObserverMessage>> _observers;
            private IObserver<OrderObserverMessage> _observer;

            public UnsubscriberDataMessages(List<IObserver<OrderObserverMessage>> observers, IObserver<OrderObserverMessage> observer)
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

        public IDisposable Subscribe(IObserver<OrderObserverMessage> observer)
        {
            if (!observersDataMessages.Contains(observer))
                observersDataMessages.Add(observer);

            return new UnsubscriberDataMessages(observersDataMessages, observer);
        }
        #endregion
    }
}
