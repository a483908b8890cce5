/*
 * Shows the stored licence's status and lets the user enter a new licence code. The constructor
 * loads the licence from CryptoLicenseManagement and fills both fields. OK trims and saves the
 * entered code, and Cancel closes without saving.
 */
using LogicNP.CryptoLicensing;
using System;
using System.Windows.Forms;

namespace DotNet.OrderEntry.IBForm
{
    /// <summary>
    /// Shows the licence status and takes a licence code; OK stores it, Cancel closes.
    /// </summary>
    public class Activation : DevExpress.XtraEditors.XtraForm
    {
        private CryptoLicense license;

        public Activation()
        {
            InitializeComponent();
            license = CryptoLicenseManagement.CreateLicense();
            license.Load();
            // The status is read once here and is not refreshed after OK saves a new code.
            labelStatusDisp.Text = license.Status.ToString();
            textBoxLicenseCode.Text = license.LicenseCode;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Surrounding whitespace is trimmed from the code before it is saved; the button's
            // DialogResult then closes the form.
            license.LicenseCode = textBoxLicenseCode.Text.Trim();
            license.Save();
        }

        private void InitializeComponent()
        {
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelStatusDisp = new System.Windows.Forms.Label();
            this.labelLicenseCode = new System.Windows.Forms.Label();
            this.textBoxLicenseCode = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelStatus.Location = new System.Drawing.Point(12, 12);
            this.labelStatus.Size = new System.Drawing.Size(90, 20);
            this.labelStatus.Text = "License Status:";
            this.labelStatusDisp.Location = new System.Drawing.Point(108, 12);
            this.labelStatusDisp.Name = "labelStatusDisp";
            this.labelStatusDisp.Size = new System.Drawing.Size(250, 20);
            this.labelLicenseCode.Location = new System.Drawing.Point(12, 40);
            this.labelLicenseCode.Size = new System.Drawing.Size(200, 20);
            this.labelLicenseCode.Text = "License Code:";
            this.textBoxLicenseCode.Location = new System.Drawing.Point(12, 62);
            this.textBoxLicenseCode.Multiline = true;
            this.textBoxLicenseCode.Name = "textBoxLicenseCode";
            this.textBoxLicenseCode.Size = new System.Drawing.Size(346, 80);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(202, 152);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(283, 152);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(370, 187);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { labelStatus, labelStatusDisp, labelLicenseCode, textBoxLicenseCode, buttonOK, buttonCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Activation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License Activation";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelStatusDisp;
        private System.Windows.Forms.Label labelLicenseCode;
        private System.Windows.Forms.TextBox textBoxLicenseCode;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
