/*
 * Holds TWS's request parameters for a market data request: minimum tick, BBO exchange and
 * snapshot permissions. Unlike the tick messages, it keeps its own RequestId and has no field.
 */
namespace DotNet.OrderEntry.IB.messages
{
    public class TickReqParamsMessage
    {
        public TickReqParamsMessage(int requestId, double minTick, string bboExchange, int snapshotPermissions)
        {
            RequestId = requestId;
            MinTick = minTick;
            BboExchange = bboExchange;
            SnapshotPermissions = snapshotPermissions;
        }

        public int RequestId { get; set; }
        public double MinTick { get; set; }
        public string BboExchange { get; set; }
        public int SnapshotPermissions { get; set; }
    }
}
