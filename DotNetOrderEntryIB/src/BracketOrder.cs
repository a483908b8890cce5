/*
 * Holds one bracket order's inputs and works out its side, rounded prices, share count, cost and
 * profit targets from the entry price, stop price and risk amount. Every derived value is a getter
 * computed on each read, so changing BuyPrice, StopPrice or RiskPerTrade updates Action,
 * OrderQuantity, OrderTotal and the R targets at once. The side is inferred from the prices rather
 * than stored.
 */
using System;

namespace DotNet.OrderEntry.IB
{
    public class BracketOrder
    {

        public BracketOrder()
        {
        }

        /// <summary>
        /// Prices go straight into the backing fields, and reads still pass through the rounding
        /// getters.
        /// </summary>
        public BracketOrder(string account, string symbol, string orderType, string orderStrategy, double buyPrice, double stopPrice, double riskPerTrade, string riskTarget, bool armed, double scalePercent, bool outsideRTH)
        {
            Account = account;
            Symbol = symbol;
            OrderType = orderType;
            OrderStrategy = orderStrategy;
            _buyPrice = buyPrice;
            _stopPrice = stopPrice;
            RiskPerTrade = riskPerTrade;
            RiskTarget = riskTarget;
            Armed = armed;
            ScalePercent = scalePercent;
            OutsideRTH = outsideRTH;
        }
        public bool Armed { get; set; } = false;

        public string Account { get; set; }
        public string Symbol { get; set; }
        public string Action
        {
            get
            {
                // A stop below entry means a long (BUY) and a stop above entry means a short
                // (SELL). Equal prices fall back to BUY.
                if (BuyPrice > StopPrice)
                    return OrderAction.BUY;
                else if (StopPrice > BuyPrice)
                    return OrderAction.SELL;
                else
                    return OrderAction.BUY; // default order action
            }
        }

        public string OrderType { get; set; }
        public string OrderStrategy { get; set; }
        public double _buyPrice;
        public double BuyPrice
        {
            get {
                // Prices of 1 or more round to 2 decimals and smaller prices to 4: 12.3456 reads
                // as 12.35, and 0.123456 reads as 0.1235. The field keeps full precision.
                if (_buyPrice >= 1)
                    return Math.Round(_buyPrice, 2);
                else
                    return Math.Round(_buyPrice, 4);
            }
            set { _buyPrice = value; }
        }
        public double _stopPrice;
        public double StopPrice
        {
            get {
                // Uses the same rounding rule as BuyPrice.
                if (_stopPrice >= 1)
                    return Math.Round(_stopPrice, 2);
                else
                    return Math.Round(_stopPrice, 4);
            }
            set { _stopPrice = value; }
        }
        public double RiskPerTrade { get; set; }
        public double RiskPerShare {
            // This is negative for a short, which makes OrderQuantity negative and places the R
            // targets below entry.
            get { return BuyPrice - StopPrice; }
        }
        public double OrderQuantity
        {
            // Rounds toward zero so the loss at the stop stays within RiskPerTrade. With 100 at risk
            // and 0.30 per share, this gives 333, or -333 for a short. Equal entry and stop divide by
            // zero, which for double gives infinity or NaN rather than an exception.
            get { return Math.Truncate(RiskPerTrade / RiskPerShare); }
        }
        public double OrderTotal
        {
            // This follows the sign of OrderQuantity, so a short gives a negative total.
            get { return BuyPrice * OrderQuantity; }
        }
        public string RiskTarget { get; set; }

        /// <summary>
        /// Each target adds a multiple of RiskPerShare to entry. With entry 10 and stop 9.70,
        /// OneRTarget is 10.30 and TwoRTarget is 10.60. With a stop of 10.30, both fall below entry
        /// instead.
        /// </summary>
        public double OneRTarget { get {return BuyPrice + (1 * RiskPerShare); } }

        public double TwoRTarget { get { return BuyPrice + (2 * RiskPerShare); } }

        public double ThreeRTarget { get { return BuyPrice + (3 * RiskPerShare); } }

        public double FourRTarget { get { return BuyPrice + (4 * RiskPerShare); } }

        public double FiveRTarget { get { return BuyPrice + (5 * RiskPerShare); } }

        public double SixRTarget { get { return BuyPrice + (6 * RiskPerShare); } }

        public double ScalePercent { get; set; }
        public bool OutsideRTH { get; set; }
    }
}
