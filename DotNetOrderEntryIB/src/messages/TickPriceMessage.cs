/*
 * Adds the price of one price tick to the request id and field.
 */
namespace DotNet.OrderEntry.IB.messages
{
    public class TickPriceMessage : MarketDataMessage
    {
        public TickPriceMessage(int requestId, int field, double price) : base(requestId, field)
        {
            Price = price;
        }

        public double Price { get; set; }
    }
}
