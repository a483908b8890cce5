/*
 * Wraps a contract details reply for contract observers.
 */
namespace DotNet.OrderEntry.IB.messages
{
    public class ContractObserverMessage
    {
        public ContractDetailsMessage ContractDetailsMessage { get; set; }
    }
}
