/*
 * Builds a settings panel with a color picker that defaults to blue, its caption, and a "Show In
 * Legend" check box that starts checked. The constructor only runs the layout code, and other code
 * in the assembly reads the choices through the internal fields.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DotNet.OrderEntry.IBForm.controls
{
    public class IndicatorEditorMedianPrice : XtraUserControl
    {
		/// <summary>
		/// Internal so that code in the same assembly can read EditValue, which starts as
		/// Color.Blue.
		/// </summary>
		internal ColorPickEdit colorPicker;
		private LabelControl labelControlColor;
		internal System.Windows.Forms.CheckBox checkBoxShowInLegend;
		private System.ComponentModel.IContainer components = null;

		public IndicatorEditorMedianPrice(string indicatorType)
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
			this.labelControlColor = new DevExpress.XtraEditors.LabelControl();
			this.checkBoxShowInLegend = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.colorPicker.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// colorPicker
			// 
			this.colorPicker.EditValue = System.Drawing.Color.Blue;
			this.colorPicker.Location = new System.Drawing.Point(21, 37);
			this.colorPicker.Name = "colorPicker";
			this.colorPicker.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.colorPicker.Properties.Appearance.Options.UseFont = true;
			this.colorPicker.Properties.AutomaticColor = System.Drawing.Color.Black;
			this.colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorPicker.Size = new System.Drawing.Size(199, 22);
			this.colorPicker.TabIndex = 11;
			// 
			// labelControlColor
			// 
			this.labelControlColor.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.labelControlColor.Appearance.Options.UseFont = true;
			this.labelControlColor.Location = new System.Drawing.Point(21, 15);
			this.labelControlColor.Name = "labelControlColor";
			this.labelControlColor.Size = new System.Drawing.Size(30, 16);
			this.labelControlColor.TabIndex = 12;
			this.labelControlColor.Text = "Color";
			// 
			// checkBoxShowInLegend
			// 
			this.checkBoxShowInLegend.AutoSize = true;
			this.checkBoxShowInLegend.Checked = true;
			this.checkBoxShowInLegend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowInLegend.Location = new System.Drawing.Point(21, 65);
			this.checkBoxShowInLegend.Name = "checkBoxShowInLegend";
			this.checkBoxShowInLegend.Size = new System.Drawing.Size(103, 17);
			this.checkBoxShowInLegend.TabIndex = 25;
			this.checkBoxShowInLegend.Text = "Show In Legend";
			this.checkBoxShowInLegend.UseVisualStyleBackColor = true;
			// 
			// IndicatorEditorMedianPrice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxShowInLegend);
			this.Controls.Add(this.colorPicker);
			this.Controls.Add(this.labelControlColor);
			this.Name = "IndicatorEditorMedianPrice";
			this.Size = new System.Drawing.Size(241, 104);
			((System.ComponentModel.ISupportInitialize)(this.colorPicker.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
