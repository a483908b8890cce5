/*
 * Carries one size tick as an int on top of the request id and field passed to MarketDataMessage.
 * The constructor sets it through the Size property.
 */
namespace DotNet.OrderEntry.IB.messages
{
    public class TickSizeMessage : MarketDataMessage
    {
        private int size;

        public TickSizeMessage(int requestId, int field, int size) : base(requestId, field)
        {
            Size = size;
        }

        public int Size
        {
            get
            {
                return size;
            }

            set
            {
                size = value;
            }
        }
    }
}
