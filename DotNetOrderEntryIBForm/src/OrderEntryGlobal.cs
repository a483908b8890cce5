using System.Collections.Generic;
using System.Linq;

namespace DotNet.OrderEntry.IBForm
{
    public static class OrderEntryGlobal
    {
        /// <summary>
        /// The bar sizes every timeframe switch in ChartTrader and PatternWatchlist handles.
        /// </summary>
        public static readonly List<string> TimeFrame = new List<string> { "1 Min", "2 Mins", "5 Mins", "15 Mins", "30 Mins", "1 Day" };
        public static readonly List<string> OrderType = IB.OrderType.Names;
        public static readonly List<string> Strategy = IB.OrderStrategy.Names;

        /// <summary>
        /// The last count elements; net48's LINQ lacks TakeLast.
        /// </summary>
        public static IEnumerable<T> TakeLast<T>(this IEnumerable<T> source, int count)
        {
            var list = source.ToList();
            return list.Skip(System.Math.Max(0, list.Count - count));
        }
    }
}
