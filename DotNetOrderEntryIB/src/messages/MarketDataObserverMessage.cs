namespace DotNet.OrderEntry.IB.messages
{
    /// <summary>
    /// One market data callback: exactly one of the properties is set, by the kind of tick.
    /// </summary>
    public class MarketDataObserverMessage
    {
        public TickPriceMessage TickPriceMessage { get; set; }
        public TickSizeMessage TickSizeMessage { get; set; }
        public TickStringMessage TickStringMessage { get; set; }
        public TickGenericMessage TickGenericMessage { get; set; }
        public TickOptionMessage TickOptionMessage { get; set; }
        public TickReqParamsMessage TickReqParamsMessage { get; set; }
        public MarketDataTypeMessage MarketDataTypeMessage { get; set; }
    }
}
