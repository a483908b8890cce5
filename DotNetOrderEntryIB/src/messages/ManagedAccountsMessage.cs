/*
 * Turns TWS's account list into a list of trimmed, non-blank account ids.
 */
using System.Collections.Generic;
using System.Linq;

namespace DotNet.OrderEntry.IB.messages
{
    /// <summary>
    /// The accounts of TWS's comma-separated list.
    /// </summary>
    public class ManagedAccountsMessage
    {
        public ManagedAccountsMessage(string managedAccounts)
        {
            // Blank entries are removed before trimming, so "A1, ,B2," gives A1 and B2. A null
            // input throws.
            ManagedAccounts = managedAccounts.Split(',').Where(a => a.Trim() != string.Empty).Select(a => a.Trim()).ToList();
        }

        public List<string> ManagedAccounts { get; set; }
    }
}
