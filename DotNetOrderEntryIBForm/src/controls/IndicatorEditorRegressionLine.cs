/*
 * Builds a settings panel with a price source list (Open, High, Low, Close; default Close), a
 * color picker that defaults to blue and a "Show In Legend" check box that starts checked. Code in
 * the same assembly reads these settings through the internal fields once the constructor has run
 * the layout code.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DotNet.OrderEntry.IBForm.controls
{
    public class IndicatorEditorRegressionLine : XtraUserControl
    {
		private LabelControl labelControlSource;
		private LabelControl labelControlColor;
		internal ColorPickEdit colorPicker;
		/// <summary>
		/// Typing is disabled, so the user can only pick one of the four listed strings.
		/// </summary>
		internal ComboBoxEdit comboBoxSource;
		internal System.Windows.Forms.CheckBox checkBoxShowInLegend;
		private System.ComponentModel.IContainer components = null;

		public IndicatorEditorRegressionLine(string indicatorType)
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
			this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
			this.colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
			this.labelControlColor = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxSource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkBoxShowInLegend = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.colorPicker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxSource.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlSource
			// 
			this.labelControlSource.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.labelControlSource.Appearance.Options.UseFont = true;
			this.labelControlSource.Location = new System.Drawing.Point(21, 12);
			this.labelControlSource.Name = "labelControlSource";
			this.labelControlSource.Size = new System.Drawing.Size(40, 16);
			this.labelControlSource.TabIndex = 3;
			this.labelControlSource.Text = "Source";
			// 
			// colorPicker
			// 
			this.colorPicker.EditValue = System.Drawing.Color.Blue;
			this.colorPicker.Location = new System.Drawing.Point(21, 90);
			this.colorPicker.Name = "colorPicker";
			this.colorPicker.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.colorPicker.Properties.Appearance.Options.UseFont = true;
			this.colorPicker.Properties.AutomaticColor = System.Drawing.Color.Black;
			this.colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorPicker.Size = new System.Drawing.Size(199, 22);
			this.colorPicker.TabIndex = 5;
			// 
			// labelControlColor
			// 
			this.labelControlColor.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.labelControlColor.Appearance.Options.UseFont = true;
			this.labelControlColor.Location = new System.Drawing.Point(21, 66);
			this.labelControlColor.Name = "labelControlColor";
			this.labelControlColor.Size = new System.Drawing.Size(30, 16);
			this.labelControlColor.TabIndex = 6;
			this.labelControlColor.Text = "Color";
			// 
			// comboBoxSource
			// 
			this.comboBoxSource.EditValue = "Close";
			this.comboBoxSource.Location = new System.Drawing.Point(21, 36);
			this.comboBoxSource.Name = "comboBoxSource";
			this.comboBoxSource.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.comboBoxSource.Properties.Appearance.Options.UseFont = true;
			this.comboBoxSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxSource.Properties.Items.AddRange(new object[] {
			"Open",
			"High",
			"Low",
			"Close"});
			this.comboBoxSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxSource.Size = new System.Drawing.Size(199, 22);
			this.comboBoxSource.TabIndex = 7;
			// 
			// checkBoxShowInLegend
			// 
			this.checkBoxShowInLegend.AutoSize = true;
			this.checkBoxShowInLegend.Checked = true;
			this.checkBoxShowInLegend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowInLegend.Location = new System.Drawing.Point(21, 121);
			this.checkBoxShowInLegend.Name = "checkBoxShowInLegend";
			this.checkBoxShowInLegend.Size = new System.Drawing.Size(103, 17);
			this.checkBoxShowInLegend.TabIndex = 25;
			this.checkBoxShowInLegend.Text = "Show In Legend";
			this.checkBoxShowInLegend.UseVisualStyleBackColor = true;
			// 
			// IndicatorEditorRegressionLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxShowInLegend);
			this.Controls.Add(this.labelControlColor);
			this.Controls.Add(this.colorPicker);
			this.Controls.Add(this.comboBoxSource);
			this.Controls.Add(this.labelControlSource);
			this.Name = "IndicatorEditorRegressionLine";
			this.Size = new System.Drawing.Size(241, 152);
			((System.ComponentModel.ISupportInitialize)(this.colorPicker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxSource.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
