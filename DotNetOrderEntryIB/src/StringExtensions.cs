/*
 * Adds string helpers: one parses IB date text into a DateTime, and one builds an IB Contract from
 * a symbol and its routing fields.
 */
using IBApi;
using System;
using System.Globalization;

namespace DotNet.OrderEntry.IB
{
    public static class StringExtensions
    {
        /// <summary>
        /// IB's "yyyyMMdd" and "yyyyMMdd  HH:mm:ss" date forms.
        /// </summary>
        public static DateTime ConvertIBDateToDateTime(this string date)
        {
            // The input is trimmed first, and both the two-space and one-space time forms are
            // accepted. Text matching none of the three formats throws FormatException, and the
            // result's Kind is Unspecified.
            return DateTime.ParseExact(date.Trim(), new[] { "yyyyMMdd", "yyyyMMdd  HH:mm:ss", "yyyyMMdd HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        public static Contract GetOrderContract(this string symbol, string secType, string currency, string exchange, string primaryExchange)
        {
            return new Contract { Symbol = symbol, SecType = secType, Currency = currency, Exchange = exchange, PrimaryExch = primaryExchange };
        }
    }
}
