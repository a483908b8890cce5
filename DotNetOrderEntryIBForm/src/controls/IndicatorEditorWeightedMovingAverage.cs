namespace DotNet.OrderEntry.IBForm.controls
{
    /// <summary>
    /// Panel for one weighted moving average: length, source and colour, as the simple moving average.
    /// </summary>
    public class IndicatorEditorWeightedMovingAverage : IndicatorEditorSimpleMovingAverage
    {
        public IndicatorEditorWeightedMovingAverage(string indicatorType) : base(indicatorType)
        {
        }
    }
}
