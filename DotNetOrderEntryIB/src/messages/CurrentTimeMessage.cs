using System;

namespace DotNet.OrderEntry.IB.messages
{
    /// <summary>
    /// TWS's clock, given in seconds since 1970 UTC, as local time.
    /// </summary>
    public class CurrentTimeMessage
    {
        public CurrentTimeMessage(long time)
        {
            CurrentTime = DateTimeOffset.FromUnixTimeSeconds(time).LocalDateTime;
        }

        public DateTime CurrentTime { get; set; }
    }
}
