/*
 * Defines three edition or feature values as distinct powers of two.
 */
namespace DotNet.OrderEntry.IBForm
{
	internal enum MyAppFeatures
	{
		StandardEdition = 1,
		ChartTrader = 8,
		PatternTrader = 0x10
	}
}
