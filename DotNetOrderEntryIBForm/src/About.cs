/*
 * Shows the app's product name and version in a fixed-size dialog, filled in from this assembly.
 */
using System.Reflection;

namespace DotNet.OrderEntry.IBForm
{
    /// <summary>
    /// The product name and version, from the assembly.
    /// </summary>
    public class About : DevExpress.XtraEditors.XtraForm
    {
        public About()
        {
            InitializeComponent();
            Assembly assembly = typeof(About).Assembly;
            // This throws if the assembly has no product attribute.
            labelProduct.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            labelVersion.Text = "Version " + assembly.GetName().Version;
        }

        private void InitializeComponent()
        {
            this.labelProduct = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelProduct.Location = new System.Drawing.Point(12, 12);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(340, 24);
            this.labelVersion.Location = new System.Drawing.Point(12, 44);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(340, 20);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(277, 72);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += (s, e) => this.Close();
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(364, 107);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { labelProduct, labelVersion, buttonOK });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelProduct;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button buttonOK;
    }
}
