using IBApi;

namespace DotNet.OrderEntry.IB.messages
{
    /// <summary>
    /// One OHLC bar, dated in IB's string form; built from a request id alone it is the end-of-history
    /// marker, with an empty Date.
    /// </summary>
    public class HistoricalDataMessage
    {
        public HistoricalDataMessage(int requestId)
        {
            RequestId = requestId;
            Date = string.Empty;
        }

        public HistoricalDataMessage(int requestId, Bar bar)
        {
            RequestId = requestId;
            Date = bar.Time;
            Open = bar.Open;
            High = bar.High;
            Low = bar.Low;
            Close = bar.Close;
            Volume = bar.Volume;
        }

        public int RequestId { get; set; }
        public string Date { get; set; }
        public double Open { get; set; }
        public double High { get; set; }
        public double Low { get; set; }
        public double Close { get; set; }
        public long Volume { get; set; }
    }
}
