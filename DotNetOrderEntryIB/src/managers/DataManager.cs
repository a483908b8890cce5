/*
 * Base for the data managers: it stores the IB client given to the constructor and makes each
 * subclass implement NotifyError and Clear.
 */
namespace DotNet.OrderEntry.IB.managers
{
    public abstract class DataManager
    {
        protected IBClient ibClient;

        public abstract void NotifyError(int requestId);

        public abstract void Clear();

        protected int currentTicker = 1;

        public DataManager(IBClient client)
        {
            ibClient = client;
        }
    }
}
