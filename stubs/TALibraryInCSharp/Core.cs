// Stand-in for the TA library's Core class (namespace TALibraryInCSharp), which no package registry
// serves: only Core.Ema and Core.RetCode, as IndicatorsRealtimeManager calls them.
namespace TALibraryInCSharp
{
    public static class Core
    {
        public enum RetCode
        {
            Success,
            BadParam,
            OutOfRangeStartIndex,
            OutOfRangeEndIndex
        }

        /// <summary>
        /// Exponential moving average of inReal[startIdx..endIdx], seeded with the simple average of its
        /// first optInTimePeriod values; outputs are packed from outReal[0], the first at input index outBegIdx.
        /// </summary>
        public static RetCode Ema(int startIdx, int endIdx, double[] inReal, int optInTimePeriod, ref int outBegIdx, ref int outNBElement, double[] outReal)
        {
            outBegIdx = 0;
            outNBElement = 0;
            if (startIdx < 0)
                return RetCode.OutOfRangeStartIndex;
            if (endIdx < startIdx || inReal == null || endIdx >= inReal.Length)
                return RetCode.OutOfRangeEndIndex;
            if (optInTimePeriod < 2 || outReal == null)
                return RetCode.BadParam;
            if (endIdx - startIdx + 1 < optInTimePeriod)
                return RetCode.Success;

            double k = 2.0 / (optInTimePeriod + 1);
            double ema = 0;
            for (int i = startIdx; i < startIdx + optInTimePeriod; i++)
                ema += inReal[i];
            ema /= optInTimePeriod;

            outBegIdx = startIdx + optInTimePeriod - 1;
            outReal[outNBElement++] = ema;
            for (int i = outBegIdx + 1; i <= endIdx; i++)
            {
                ema = (inReal[i] - ema) * k + ema;
                outReal[outNBElement++] = ema;
            }
            return RetCode.Success;
        }
    }
}
