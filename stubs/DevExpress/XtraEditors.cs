// Stand-in for the DevExpress WinForms editors (namespace DevExpress.XtraEditors and its Repository,
// Controls and Mask), which no package registry serves: each editor derives from the WinForms control
// it stands for; settings the designers only make are plain properties.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, RegEx, DateTime }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Ellipsis, Glyph }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, Flat }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    /// <summary>A combo's items; the editors showing them follow every change.</summary>
    public class ComboBoxItemCollection : List<object>
    {
        public event Action Changed;

        public new void Add(object item)
        {
            base.Add(item);
            Changed?.Invoke();
        }

        public new void AddRange(IEnumerable<object> items)
        {
            base.AddRange(items);
            Changed?.Invoke();
        }

        public new void Clear()
        {
            base.Clear();
            Changed?.Invoke();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor, in a bar or in the editor's Properties.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public Color AutomaticColor { get; set; }
        public decimal Increment { get; set; } = 1;
        public string NullText { get; set; }
        public Size PopupFormSize { get; set; }
        public XtraGrid.Views.Grid.GridView PopupView { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions.Changed += () => { if (IconOptions.Icon != null) Icon = IconOptions.Icon; };
        }

        public Utils.ImageOptions IconOptions { get; } = new Utils.ImageOptions();
    }

    public class XtraUserControl : UserControl
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public static class XtraDialog
    {
        /// <summary>Shows the control in a modal dialog with OK and Cancel; returns the button pressed.</summary>
        public static DialogResult Show(Control control, string caption, MessageBoxButtons buttons)
        {
            // The buttons argument is not used, so the dialog always has OK and Cancel, while
            // DevExpress's XtraDialog shows the buttons it is given.
            using (var form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterParent })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                var buttonRow = new Panel { Dock = DockStyle.Bottom, Height = 30 };
                buttonRow.Controls.Add(ok);
                buttonRow.Controls.Add(cancel);
                control.Dock = DockStyle.Fill;
                form.ClientSize = new Size(control.Width, control.Height + buttonRow.Height);
                form.Controls.Add(control);
                form.Controls.Add(buttonRow);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog();
            }
        }
    }

    /// <summary>A label that sizes itself to its text, as the forms expect.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public class TextEdit : TextBox
    {
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
        public object MenuManager { get; set; }
        public SuperToolTip SuperTip { get; set; }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        private object pending;

        public ComboBoxEdit()
        {
            // The style is fixed to DropDownList and Properties.TextEditStyle is never read, so
            // the user can only pick an item, while DevExpress's combo box lets the user type text
            // by default.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Items.Changed += SyncItems;
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
        public object MenuManager { get; set; }
        public SuperToolTip SuperTip { get; set; }

        private void SyncItems()
        {
            Items.Clear();
            Items.AddRange(Properties.Items.ToArray());
            SelectedItem = pending;
        }

        public object EditValue
        {
            get { return SelectedItem ?? pending; }
            set { pending = value; SelectedItem = value; }
        }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            // The range is fixed at minus to plus one million with two decimals here, whereas
            // DevExpress's spin editor has no limits while its minimum and maximum are both zero.
            DecimalPlaces = 2;
            Minimum = -1000000;
            Maximum = 1000000;
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
        public object MenuManager { get; set; }
        public SuperToolTip SuperTip { get; set; }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDecimal(value); }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // Properties.Increment reaches the spinner only after the value changes once, so with
            // Increment set to 0.5, the first spin from 0 goes to 1 (NumericUpDown's default step)
            // and the next goes to 1.5.
            Increment = Properties.Increment;
            base.OnValueChanged(e);
        }
    }

    public class CheckButton : CheckBox
    {
        public CheckButton()
        {
            Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public SuperToolTip SuperTip { get; set; }
    }

    /// <summary>A colour swatch; clicking it lets the user pick another colour.</summary>
    public class ColorPickEdit : Button
    {
        public ColorPickEdit()
        {
            Click += (s, e) =>
            {
                using (var dialog = new ColorDialog { Color = Color })
                    if (dialog.ShowDialog() == DialogResult.OK)
                        Color = dialog.Color;
            };
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();

        public Color Color
        {
            get { return BackColor; }
            set { BackColor = value; Text = value.Name; }
        }

        public object EditValue
        {
            get { return Color; }
            set { Color = (Color)value; }
        }
    }

    /// <summary>Picks a row of Properties.DataSource, shown by DisplayMember; EditValue is its ValueMember.</summary>
    public class SearchLookUpEdit : ComboBox
    {
        private object editValue;

        public SearchLookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DropDown += (s, e) => Fill();
            SelectionChangeCommitted += (s, e) => EditValue = (SelectedItem as Row)?.Value;
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
        public object MenuManager { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                bool changed = !Equals(editValue, value);
                editValue = value;
                Fill();
                if (changed) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private class Row
        {
            public object Value;
            public string Display;
            public SearchLookUpEdit Owner;
            public override string ToString() { return Display ?? Owner.Properties.NullText ?? string.Empty; }
        }

        private void Fill()
        {
            var rows = (Properties.DataSource as DataTable)?.Rows.Cast<DataRow>()
                .Select(r => new Row { Value = r[Properties.ValueMember], Display = Convert.ToString(r[Properties.DisplayMember]) }).ToList() ?? new List<Row>();
            Items.Clear();
            var match = rows.FirstOrDefault(r => Equals(r.Value, editValue));
            if (match == null) Items.Add(new Row { Owner = this });
            Items.AddRange(rows.ToArray());
            SelectedItem = match ?? Items[0];
        }
    }
}
