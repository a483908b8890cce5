/*
 * Wraps order events for observers; IBClient fills only OrderStatusMessage, and the two classes
 * below have no members.
 */
namespace DotNet.OrderEntry.IB.messages
{
    public class OrderObserverMessage
    {
        public OrderStatusMessage OrderStatusMessage { get; set; }
        public CompletedOrderMessage CompletedOrderMessage { get; set; }
        public OrderBoundMessage OrderBoundMessage { get; set; }
    }

    public class CompletedOrderMessage
    {
    }

    public class OrderBoundMessage
    {
    }
}
