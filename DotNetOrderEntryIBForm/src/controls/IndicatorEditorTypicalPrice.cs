namespace DotNet.OrderEntry.IBForm.controls
{
    /// <summary>
    /// Panel for the typical price indicator: a colour, as the median price.
    /// </summary>
    public class IndicatorEditorTypicalPrice : IndicatorEditorMedianPrice
    {
        public IndicatorEditorTypicalPrice(string indicatorType) : base(indicatorType)
        {
        }
    }
}
