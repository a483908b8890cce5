/*
 * Pairs a market data request id with the market data type code that TWS reports for it.
 */
namespace DotNet.OrderEntry.IB.messages
{
    public class MarketDataTypeMessage
    {
        public MarketDataTypeMessage(int requestId, int marketDataType)
        {
            RequestId = requestId;
            MarketDataType = marketDataType;
        }

        public int RequestId { get; set; }
        public int MarketDataType { get; set; }
    }
}
