using DevExpress.XtraEditors;

namespace DotNet.OrderEntry.IBForm.controls
{
    /// <summary>
    /// Panel for Bollinger bands: the moving average's length, source and colour, then the standard
    /// deviation multiplier (2 by default) and the bands' colour.
    /// </summary>
    public class IndicatorEditorBollingerBands : IndicatorEditorSimpleMovingAverage
    {
        private LabelControl labelControlStandardDeviation;
        private LabelControl labelControlBandColor;
        internal TextEdit textEditStandardDeviation;
        internal ColorPickEdit colorPickerBand;

        public IndicatorEditorBollingerBands(string indicatorType) : base(indicatorType)
        {
            // Runs after the base constructor, so the length of 20 set here replaces the base
            // panel's default, and these controls follow the base's.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelControlStandardDeviation = new DevExpress.XtraEditors.LabelControl();
            this.textEditStandardDeviation = new DevExpress.XtraEditors.TextEdit();
            this.labelControlBandColor = new DevExpress.XtraEditors.LabelControl();
            this.colorPickerBand = new DevExpress.XtraEditors.ColorPickEdit();
            this.SuspendLayout();
            this.textEditLength.EditValue = "20";
            this.labelControlStandardDeviation.Location = new System.Drawing.Point(21, 204);
            this.labelControlStandardDeviation.Name = "labelControlStandardDeviation";
            this.labelControlStandardDeviation.Text = "Standard Deviation";
            this.textEditStandardDeviation.EditValue = "2";
            this.textEditStandardDeviation.Location = new System.Drawing.Point(21, 228);
            this.textEditStandardDeviation.Name = "textEditStandardDeviation";
            this.textEditStandardDeviation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditStandardDeviation.Size = new System.Drawing.Size(199, 22);
            this.labelControlBandColor.Location = new System.Drawing.Point(21, 258);
            this.labelControlBandColor.Name = "labelControlBandColor";
            this.labelControlBandColor.Text = "Band Color";
            this.colorPickerBand.EditValue = System.Drawing.Color.Gray;
            this.colorPickerBand.Location = new System.Drawing.Point(21, 282);
            this.colorPickerBand.Name = "colorPickerBand";
            this.colorPickerBand.Size = new System.Drawing.Size(199, 22);
            this.Controls.Add(this.labelControlStandardDeviation);
            this.Controls.Add(this.textEditStandardDeviation);
            this.Controls.Add(this.labelControlBandColor);
            this.Controls.Add(this.colorPickerBand);
            this.Name = "IndicatorEditorBollingerBands";
            this.Size = new System.Drawing.Size(241, 316);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
