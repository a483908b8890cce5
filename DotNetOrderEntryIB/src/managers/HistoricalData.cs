/*
 * A data manager that only keeps the IB client through its base class and leaves NotifyError and
 * Clear empty.
 */
namespace DotNet.OrderEntry.IB.managers
{
    //BARRAS OHLC
    public class HistoricalData : DataManager
    {
        public HistoricalData(IBClient ibClient) : base(ibClient)
        {
        }

        public override void Clear()
        {
        }

        public override void NotifyError(int requestId)
        {
        }
    }
}
