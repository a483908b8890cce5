/*
 * Pairs an order id with TWS's status text for that order.
 */
namespace DotNet.OrderEntry.IB.messages
{
    public class OrderStatusMessage
    {
        public OrderStatusMessage(int orderId, string status)
        {
            OrderId = orderId;
            Status = status;
        }

        public int OrderId { get; set; }
        public string Status { get; set; }
    }
}
