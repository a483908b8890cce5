/*
 * Inherits the request id and the tick field from MarketDataMessage and adds the implied
 * volatility and the greeks. The option price, the dividend present value and the underlying price
 * from TWS's callback are not stored.
 */
namespace DotNet.OrderEntry.IB.messages
{
    /// <summary>
    /// Carries an option computation tick: the greeks and the implied volatility.
    /// </summary>
    public class TickOptionMessage : MarketDataMessage
    {
        public TickOptionMessage(int requestId, int field, double impliedVolatility, double delta, double gamma, double vega, double theta) : base(requestId, field)
        {
            ImpliedVolatility = impliedVolatility;
            Delta = delta;
            Gamma = gamma;
            Vega = vega;
            Theta = theta;
        }

        public double ImpliedVolatility { get; set; }
        public double Delta { get; set; }
        public double Gamma { get; set; }
        public double Vega { get; set; }
        public double Theta { get; set; }
    }
}
