namespace DotNet.OrderEntry.IB.messages
{
    /// <summary>
    /// Base of the tick messages: the market data request id and the tick field.
    /// </summary>
    public class MarketDataMessage
    {
        public MarketDataMessage(int requestId, int field)
        {
            RequestId = requestId;
            Field = field;
        }

        public int RequestId { get; set; }
        public int Field { get; set; }
    }
}
