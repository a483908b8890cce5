/*
 * Marks the end of a historical data request's bars.
 */
namespace DotNet.OrderEntry.IB.messages
{
    public class HistoricalDataEndMessage
    {
        public HistoricalDataEndMessage(int requestId)
        {
            RequestId = requestId;
        }

        public int RequestId { get; set; }
    }
}
