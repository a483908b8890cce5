/*
 * Carries one generic tick: the request id and field go to MarketDataMessage, and a double value
 * can be read and replaced through Value.
 */
namespace DotNet.OrderEntry.IB.messages
{
    public class TickGenericMessage : MarketDataMessage
    {
        private double value;

        public TickGenericMessage(int requestId, int field, double value) : base(requestId, field)
        {
            this.value = value;
        }

        public double Value
        {
            get
            {
                return value;
            }

            set
            {
                this.value = value;
            }
        }
    }
}
