/*
 * Provides fixed string values for orders: the BUY and SELL actions, option lists of order type,
 * strategy and risk target names, and order status names. BracketOrder.Action returns the
 * OrderAction strings.
 */
using System.Collections.Generic;

namespace DotNet.OrderEntry.IB
{
    public class OrderAction
    {
        public static readonly string BUY = "BUY";
        public static readonly string SELL = "SELL";

    }

    public class OrderType
    {
        public static readonly List<string> Names = new List<string> { "STP LMT", "STP", "LMT" };
    }

    public class OrderStrategy
    {
        public static readonly List<string> Names = new List<string> { "AON", "SCALE" };
    }

    public class RiskTarget
    {
        /// <summary>
        /// The entries name the multiples 1 to 6, matching BracketOrder's OneRTarget through
        /// SixRTarget.
        /// </summary>
        public static readonly List<string> Names = new List<string> { "1R", "2R", "3R", "4R", "5R", "6R" };
    }

    public class OrderStatus
    {
        /// <summary>
        /// Each field holds the same text as its own name.
        /// </summary>
        public static readonly string ApiPending = "ApiPending";
        public static readonly string PendingSubmit = "PendingSubmit";
        public static readonly string PendingCancel = "PendingCancel";
        public static readonly string PreSubmitted = "PreSubmitted";
        public static readonly string Submitted = "Submitted";
        public static readonly string ApiCancelled = "ApiCancelled";
        public static readonly string Cancelled = "Cancelled";
        public static readonly string Filled = "Filled";
        public static readonly string Inactive = "Inactive";
    }


}
