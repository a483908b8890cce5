using DevExpress.Utils.Svg;
using System.Drawing;

namespace DotNet.OrderEntry.IBForm.Properties
{
    /// <summary>
    /// The app's art; the original images are missing, so each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap pin { get { return new Bitmap(16, 16); } }
        internal static SvgImage actions_checkcircled { get { return new SvgImage(); } }
        internal static SvgImage actions_deletecircled { get { return new SvgImage(); } }
        internal static SvgImage createstockchartvolumeopenhighlowclose { get { return new SvgImage(); } }
        internal static SvgImage bo_scheduler { get { return new SvgImage(); } }
        internal static SvgImage shipmentawaiting { get { return new SvgImage(); } }
    }
}
