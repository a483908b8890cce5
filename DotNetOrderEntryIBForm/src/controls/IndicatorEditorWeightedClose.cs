namespace DotNet.OrderEntry.IBForm.controls
{
    /// <summary>
    /// Panel for the weighted close indicator: a colour, as the median price.
    /// </summary>
    public class IndicatorEditorWeightedClose : IndicatorEditorMedianPrice
    {
        public IndicatorEditorWeightedClose(string indicatorType) : base(indicatorType)
        {
        }
    }
}
