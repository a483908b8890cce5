/*
 * Pairs two settable integer indexes, one named for stock, one for volume.
 */
namespace DotNet.OrderEntry.IBForm
{
    public class StockVolumeRelatedPoints
    {
        public int stockindex { get; set; }
        public int volumeindex { get; set; }
    }
}
