using DotNet.OrderEntry.IB.messages;
using System.Collections.Generic;

namespace DotNet.OrderEntry.IB.managers
{
    /// <summary>
    /// Candlestick patterns over a bar list whose newest bar is still forming: they judge the completed
    /// bars before it.
    /// </summary>
    public static class CandleStickCalc
    {
        private static bool IsInside(HistoricalDataMessage bar, HistoricalDataMessage mother)
        {
            return bar.High < mother.High && bar.Low > mother.Low;
        }

        private static bool Falls(HistoricalDataMessage bar)
        {
            return bar.Close < bar.Open;
        }

        private static bool Rises(HistoricalDataMessage bar)
        {
            return bar.Close > bar.Open;
        }

        /// <summary>
        /// The bar before the newest lies inside a falling mother bar and rose.
        /// </summary>
        public static bool IsBullishInside(List<HistoricalDataMessage> bars)
        {
            if (bars.Count < 3) return false;
            var mother = bars[bars.Count - 3];
            var inside = bars[bars.Count - 2];
            return IsInside(inside, mother) && Falls(mother) && Rises(inside);
        }

        public static bool IsBearishInside(List<HistoricalDataMessage> bars)
        {
            if (bars.Count < 3) return false;
            var mother = bars[bars.Count - 3];
            var inside = bars[bars.Count - 2];
            return IsInside(inside, mother) && Rises(mother) && Falls(inside);
        }

        /// <summary>
        /// A falling mother bar four from the end, the next bar inside it, and the bar before the
        /// newest closing above the mother bar's open.
        /// </summary>
        public static bool IsBullish3Inside(List<HistoricalDataMessage> bars)
        {
            if (bars.Count < 4) return false;
            var mother = bars[bars.Count - 4];
            return Falls(mother) && IsInside(bars[bars.Count - 3], mother) && bars[bars.Count - 2].Close > mother.Open;
        }

        public static bool IsBearish3Inside(List<HistoricalDataMessage> bars)
        {
            if (bars.Count < 4) return false;
            var mother = bars[bars.Count - 4];
            return Rises(mother) && IsInside(bars[bars.Count - 3], mother) && bars[bars.Count - 2].Close < mother.Open;
        }
    }
}
