/*
 * Pairs a contract details reply with the id of the request that produced it, so that several
 * lookups can be told apart.
 */
using IBApi;

namespace DotNet.OrderEntry.IB.messages
{
    public class ContractDetailsMessage
    {
        public ContractDetailsMessage(int requestId, ContractDetails contractDetails)
        {
            RequestId = requestId;
            ContractDetails = contractDetails;
        }

        public int RequestId { get; set; }
        public ContractDetails ContractDetails { get; set; }
    }
}
