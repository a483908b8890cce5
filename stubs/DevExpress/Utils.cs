// Stand-in for the DevExpress WinForms controls (namespace DevExpress.Utils), which no package registry
// serves: only what the app's forms use, on System.Windows.Forms. Settings the designers only make are
// plain properties.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
    }

    public class BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    /// <summary>Normal, hovered and pressed appearances.</summary>
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class ImageOptions
    {
        internal event System.Action Changed;
        private Image image;
        private Svg.SvgImage svgImage;

        public Image Image { get { return image; } set { image = value; Changed?.Invoke(); } }
        public Svg.SvgImage SvgImage { get { return svgImage; } set { svgImage = value; Changed?.Invoke(); } }
        public Icon Icon { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image; the stand-in keeps its bytes and doesn't draw it.</summary>
    public class SvgImage
    {
        /// <summary>
        /// The stream is not read in this stub; DevExpress loads the SVG from it.
        /// </summary>
        public SvgImage(System.IO.Stream stream)
        {
        }

        public SvgImage()
        {
        }
    }
}

namespace DevExpress.Charts.Native
{
    public interface ISeries
    {
        string Name { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, RowFocus, CellFocus }

    public class GridView : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public string Name { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptions OptionsSelection { get; } = new GridOptions();
        public GridOptions OptionsView { get; } = new GridOptions();
    }

    public class GridOptions
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool ShowGroupPanel { get; set; }
    }
}
