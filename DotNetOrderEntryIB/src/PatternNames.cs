/*
 * Holds the candlestick pattern names as string constants. GetFieldValues reads them back by
 * reflection as a name-to-text map, for example "BullishInside" to "Bullish Inside".
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DotNet.OrderEntry.IB
{
    public class PatternNames
    {
        public const string BullishInside = "Bullish Inside";
        public const string BearishInside = "Bearish Inside";
        public const string Bullish3Inside = "Bullish 3 Inside";
        public const string Bearish3Inside = "Bearish 3 Inside";

        /// <summary>
        /// Each constant's name and value, in declaration order.
        /// </summary>
        public static Dictionary<string, string> GetFieldValues(object obj)
        {
            // Only literal fields of obj's runtime type are taken, and each value is cast to
            // string, so a non-string constant would throw InvalidCastException. A null obj throws
            // before reflection starts.
            return obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral)
                .ToDictionary(f => f.Name, f => (string)f.GetValue(null));
        }
    }
}
