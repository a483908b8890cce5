using System;
using System.Windows.Forms;
using UserSettings = DotNet.OrderEntry.IBForm.Properties.Settings;

// Kept out of DotNet.OrderEntry.IBForm: ChartTrader reads Properties.Settings as plain Settings.
namespace DotNet.OrderEntry.IB.types
{
    /// <summary>
    /// The connection and risk settings; OK saves them, Cancel changes nothing.
    /// </summary>
    public class Settings : DevExpress.XtraEditors.XtraForm
    {
        public Settings()
        {
            InitializeComponent();
            textBoxHost.Text = UserSettings.Default.host;
            // Value throws if a stored number lies outside the control's range, from 0 up to the
            // Maximum set in InitializeComponent.
            numericPort.Value = UserSettings.Default.port;
            numericClientId.Value = UserSettings.Default.clientid;
            numericRiskPerTrade.Value = UserSettings.Default.riskpertrade;
            numericRiskPerTradeOptions.Value = UserSettings.Default.riskpertradeoptions;
            numericScalePercent.Value = UserSettings.Default.scalepercent;
            checkBoxArmed.Checked = UserSettings.Default.armed;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Trimmed so pasted spaces don't end up in the host name.
            UserSettings.Default.host = textBoxHost.Text.Trim();
            UserSettings.Default.port = (int)numericPort.Value;
            UserSettings.Default.clientid = (int)numericClientId.Value;
            UserSettings.Default.riskpertrade = numericRiskPerTrade.Value;
            UserSettings.Default.riskpertradeoptions = numericRiskPerTradeOptions.Value;
            UserSettings.Default.scalepercent = numericScalePercent.Value;
            UserSettings.Default.armed = checkBoxArmed.Checked;
            // Saved at once; the OK button's DialogResult then closes the dialog, and Cancel saves
            // nothing since it has no handler.
            UserSettings.Default.Save();
        }

        private void AddRow(string caption, Control editor)
        {
            // Label then editor fill the two columns in turn, so the add calls must stay paired.
            tableLayoutPanel.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            editor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel.Controls.Add(editor);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxHost = new System.Windows.Forms.TextBox();
            this.numericPort = new System.Windows.Forms.NumericUpDown { Maximum = 65535 };
            this.numericClientId = new System.Windows.Forms.NumericUpDown { Maximum = 32767 };
            this.numericRiskPerTrade = new System.Windows.Forms.NumericUpDown { Maximum = 1000000, DecimalPlaces = 2 };
            this.numericRiskPerTradeOptions = new System.Windows.Forms.NumericUpDown { Maximum = 1000000, DecimalPlaces = 2 };
            this.numericScalePercent = new System.Windows.Forms.NumericUpDown { Maximum = 100 };
            this.checkBoxArmed = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel.Height = 200;
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(8);
            this.AddRow("Host", this.textBoxHost);
            this.AddRow("Port", this.numericPort);
            this.AddRow("Client Id", this.numericClientId);
            this.AddRow("Risk Per Trade", this.numericRiskPerTrade);
            this.AddRow("Risk Per Trade Options", this.numericRiskPerTradeOptions);
            this.AddRow("Scale Percent", this.numericScalePercent);
            this.AddRow("Armed", this.checkBoxArmed);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(142, 208);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(223, 208);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(310, 243);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { tableLayoutPanel, buttonOK, buttonCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.TextBox textBoxHost;
        private System.Windows.Forms.NumericUpDown numericPort;
        private System.Windows.Forms.NumericUpDown numericClientId;
        private System.Windows.Forms.NumericUpDown numericRiskPerTrade;
        private System.Windows.Forms.NumericUpDown numericRiskPerTradeOptions;
        private System.Windows.Forms.NumericUpDown numericScalePercent;
        private System.Windows.Forms.CheckBox checkBoxArmed;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
