/*
 * Runs candlestick pattern checks and an exponential moving average over bar data, then raises
 * events with the results. Each pattern method asks CandleStickCalc about the given list of bars.
 * It raises its event only when the pattern is found, passing true and the same list. GetRecentEMA
 * calls the TA library's Ema over an index range and raises EMAIndicator with the last computed
 * value. It raises 0 when the call fails or yields no values.
 */
using DotNet.OrderEntry.IB.messages;
using System;
using System.Collections.Generic;
using TALibraryInCSharp;

namespace DotNet.OrderEntry.IB.managers
{
    //REAL TIME CALCULATES
    public class IndicatorsRealtimeManager
    {
        public IndicatorsRealtimeManager()
        {
        }

        /// <summary>
        /// Reads the last filled entry of a candlestick output array: -100 gives Bearish, 100 gives
        /// Bullish, and any other value gives Neutral. An empty output (outNBElement 0) also gives
        /// Neutral. For example, output {0, 100} with outNBElement 2 gives Bullish.
        /// </summary>
        private String CDLStatus(int[] output, int outNBElement)
        {
            if (outNBElement > 0)
            {
                if (output[outNBElement - 1] == -100)
                {
                    return "Bearish";
                }
                else if (output[outNBElement - 1] == 100)
                {
                    return "Bullish";
                }
                else
                {
                    return "Neutral";
                }
            }
            else
            {
                return "Neutral";
            }
        }

        //CANLDESTICKS PATTERNS
        public event Action<bool, DateTime> IsHammer;

        public void GetIsHammer(double open, double high, double low, double close, DateTime date)
        {
        }

        private void postIsHammer(bool value, DateTime date)
        {
            var handler = IsHammer;
            if (handler != null)
            {
            }
        }

        public event Action<bool, List<HistoricalDataMessage>> Bullish3Inside;

        public void GetBullish3Inside(List<HistoricalDataMessage> messages)
        {
            // No event fires when the pattern is absent, so listeners see a match only as an event
            // carrying true and never receive false.
            bool result = CandleStickCalc.IsBullish3Inside(messages);
            if (result)
                Bullish3Inside?.Invoke(result, messages);
        }

        public event Action<bool, List<HistoricalDataMessage>> Bearish3Inside;

        public void GetBearish3Inside(List<HistoricalDataMessage> messages)
        {
            bool result = CandleStickCalc.IsBearish3Inside(messages);
            if (result)
                Bearish3Inside?.Invoke(result, messages);
        }

        public event Action<bool, List<HistoricalDataMessage>> BullishInside;

        public void GetBullishInside(List<HistoricalDataMessage> messages)
        {
            bool result = CandleStickCalc.IsBullishInside(messages);
            if (result)
                BullishInside?.Invoke(result, messages);
        }

        public event Action<bool, List<HistoricalDataMessage>> BearishInside;

        public void GetBearishInside(List<HistoricalDataMessage> messages)
        {
            bool result = CandleStickCalc.IsBearishInside(messages);
            if (result)
                BearishInside?.Invoke(result, messages);
        }

        public void GetRecentEMA(double[] inReal, int startIdx, int endIdx, int period)
        {
            // outReal is sized to the whole input, which is room enough for any startIdx..endIdx
            // range inside inReal. The library fills it from index 0 with outNbElement values.
            double[] outReal = new double[inReal.Length];
            int outBeginIndex = 0;
            int outNbElement = 0;

            TALibraryInCSharp.Core.RetCode retCode
                = TALibraryInCSharp.Core.Ema(startIdx, endIdx, inReal, period,
                                    /*out*/ ref outBeginIndex,
                                    /*out*/ ref outNbElement, outReal);
            if (retCode == TALibraryInCSharp.Core.RetCode.Success)
            {
                // The newest EMA sits in the last filled slot, outNbElement - 1, not at the end of
                // outReal. For example, 10 inputs, range 0..9 and period 3 give 8 values starting
                // at input 2, so the result is read from index 7.
                if (outNbElement > 0)
                    postRecentEMA(outReal[outNbElement - 1]);
                else
                    postRecentEMA(0);
            }
            else
            {
                // A failed call posts 0 as well, the same value as a successful call that produced
                // no elements.
                postRecentEMA(0);
            }
        }

        public event Action<double> EMAIndicator;

        public void postRecentEMA(double value)
        {
            EMAIndicator?.Invoke(value);
        }
    }
}
