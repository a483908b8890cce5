/*
 * Carries one string tick: the text sits in an auto-property next to the request id and field
 * passed to MarketDataMessage.
 */
namespace DotNet.OrderEntry.IB.messages
{
    public class TickStringMessage : MarketDataMessage
    {
        public TickStringMessage(int requestId, int field, string value) : base(requestId, field)
        {
            Value = value;
        }

        public string Value { get; set; }
    }
}
