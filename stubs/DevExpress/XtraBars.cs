// Stand-in for the DevExpress bars and navigation controls (namespace DevExpress.XtraBars and its
// Navigation, Ribbon and Commands), which no package registry serves. A BarManager puts its bars on
// its form as real WinForms strips; settings the designers only make are plain properties.
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top, Bottom, Left, Right, Standalone }
    public enum BarCanDockStyle { All, Top, Bottom, Left, Right, Floating, Standalone }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarLinkUserDefines { None, Caption, PaintStyle, Width }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemLink
    {
        public BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
        public string Caption { get { return Item.Caption; } }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        /// <summary>
        /// The userDefine and visible arguments are dropped here, so a link given visible false
        /// still shows, unlike DevExpress, where that link is hidden.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, bool beginGroup, BarItem item, bool visible) : this(item, beginGroup)
        {
        }

        /// <summary>
        /// Only item and beginGroup are kept; keyTip, width, image, paintStyle and visible have no
        /// effect here, while DevExpress applies them to the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string keyTip, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, object image, BarItemPaintStyle paintStyle)
            : this(item, beginGroup)
        {
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        internal ToolStripItem[] CreateLinks(bool inMenu)
        {
            var items = new List<ToolStripItem>();
            foreach (var info in this)
            {
                if (info.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(info.Item.CreateLink(inMenu));
            }
            return items.ToArray();
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public int MinHeight { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public int Offset { get; set; }
        public Point FloatLocation { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>Puts each of its Bars on its Form as a strip, in the dock control of the bar's side.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// DevExpress paints its bars itself, but here each Bar becomes a WinForms strip: the
        /// MainMenu a MenuStrip, the StatusBar a StatusStrip, and any other a ToolStrip with no
        /// grip.
        /// </summary>
        public void EndInit()
        {
            foreach (var bar in Bars)
            {
                ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                strip.Name = bar.BarName;
                // A bar with DockStyle None or Standalone docks at the top here rather than
                // floating or standing alone as in DevExpress. DockRow, DockCol, Offset and
                // FloatLocation are never read, so strips on one side keep the order of Bars.
                strip.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right
                    : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : DockStyle.Top;
                bool vertical = strip.Dock == DockStyle.Left || strip.Dock == DockStyle.Right;
                if (vertical) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                strip.Items.AddRange(bar.LinksPersistInfo.CreateLinks(false));
                var host = DockControls.FirstOrDefault(d => d.Dock == strip.Dock);
                if (host == null)
                {
                    Form.Controls.Add(strip);
                    continue;
                }
                host.Controls.Add(strip);
                if (vertical)
                    host.Width = host.Controls.Cast<Control>().Sum(c => c.PreferredSize.Width);
                else
                    host.Height = host.Controls.Cast<Control>().Sum(c => c.PreferredSize.Height);
            }
        }
    }

    public class BarItem : Component
    {
        private readonly List<ToolStripItem> links = new List<ToolStripItem>();
        private string caption;
        private BarItemVisibility visibility;
        private BarItemLinkAlignment alignment;

        public BarItem()
        {
            ImageOptions.Changed += Refresh;
        }

        public string Name { get; set; }
        public int Id { get; set; }
        public string Caption { get { return caption; } set { caption = value; Refresh(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
        public BarItemLinkAlignment Alignment { get { return alignment; } set { alignment = value; Refresh(); } }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public StateAppearances ItemAppearance { get; } = new StateAppearances();
        public StateAppearances ItemInMenuAppearance { get; } = new StateAppearances();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarItemPaintStyle PaintStyle { get; set; }
        public Size Size { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public XtraEditors.Controls.BorderStyles Border { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool UseCommandCaption { get; set; }
        public object DropDownControl { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal ToolStripItem CreateLink(bool inMenu)
        {
            var link = Create(inMenu);
            links.Add(link);
            Update(link);
            return link;
        }

        protected virtual ToolStripItem Create(bool inMenu)
        {
            ToolStripItem link = inMenu ? new ToolStripMenuItem() : new ToolStripButton();
            link.Click += (s, e) => OnClick();
            return link;
        }

        protected virtual void Update(ToolStripItem link)
        {
            if (!(this is BarEditItem)) link.Text = Caption;
            link.Name = Name;
            // OnlyInCustomizing counts as visible here, so such a link shows at run time, unlike
            // DevExpress, which shows it only while the user customizes the bars.
            link.Available = Visibility != BarItemVisibility.Never;
            link.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            // PaintStyle is not applied: a toolbar link with both an image and a caption shows
            // both, where DevExpress's Standard style in a toolbar shows only the image.
            link.Image = ImageOptions.Image;
        }

        protected void Refresh()
        {
            foreach (var link in links) Update(link);
        }

        protected virtual void OnClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, new BarItemLink(this)));
        }

        public void PerformClick()
        {
            OnClick();
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarDockingMenuItem : BarItem
    {
    }

    public class BarStaticItem : BarItem
    {
        protected override ToolStripItem Create(bool inMenu)
        {
            return new ToolStripLabel();
        }
    }

    public class BarHeaderItem : BarStaticItem
    {
    }

    /// <summary>A drop-down of its own links.</summary>
    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        protected override ToolStripItem Create(bool inMenu)
        {
            ToolStripDropDownItem link = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton { ShowDropDownArrow = false };
            link.DropDownItems.AddRange(LinksPersistInfo.CreateLinks(true));
            return link;
        }
    }

    /// <summary>Checkable; CheckedChanged follows every change of Checked, from the user or from code.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool BindableChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Refresh();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, new BarItemLink(this)));
            }
        }

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        protected override void Update(ToolStripItem link)
        {
            base.Update(link);
            if (link is ToolStripButton button) button.Checked = Checked;
            if (link is ToolStripMenuItem menuItem) menuItem.Checked = Checked;
        }
    }

    public class BarToggleSwitchItem : BarCheckItem
    {
    }

    /// <summary>A text box or a combo box, as its Edit says; EditValueChanged follows every change.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private bool updating;
        private RepositoryItem edit;

        public RepositoryItem Edit
        {
            get { return edit; }
            set { edit = value; edit.Items.Changed += Refresh; }
        }

        public int EditWidth { get; set; } = 100;
        public bool CanOpenEdit { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                Refresh();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override ToolStripItem Create(bool inMenu)
        {
            if (Edit is RepositoryItemComboBox)
            {
                var combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false, Width = EditWidth };
                combo.SelectedIndexChanged += (s, e) => { if (!updating) EditValue = combo.SelectedItem; };
                return combo;
            }
            var box = new EditBox { EditWidth = EditWidth, ReadOnly = Edit?.ReadOnly ?? false };
            box.Leave += (s, e) => EditValue = box.Text;
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) EditValue = box.Text; };
            return box;
        }

        /// <summary>A tool-strip text box as wide as the item's EditWidth.</summary>
        private class EditBox : ToolStripTextBox
        {
            public int EditWidth;

            public override Size GetPreferredSize(Size constrainingSize)
            {
                return new Size(EditWidth, base.GetPreferredSize(constrainingSize).Height);
            }
        }

        protected override void Update(ToolStripItem link)
        {
            base.Update(link);
            updating = true;
            if (link is ToolStripComboBox combo)
            {
                combo.Items.Clear();
                combo.Items.AddRange(Edit.Items.ToArray());
                combo.SelectedItem = EditValue;
            }
            else
            {
                link.Text = Convert.ToString(EditValue);
            }
            updating = false;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ShowScrollBar { Auto, Show, Hide }
}

namespace DevExpress.XtraBars.Commands
{
    public class GalleryOptions
    {
        public bool AllowFilter { get; set; }
        public GalleryAppearance Appearance { get; } = new GalleryAppearance();
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowGroupCaption { get; set; }
        public bool ShowItemImage { get; set; }
        public bool ShowItemText { get; set; }
        public Ribbon.Gallery.ShowScrollBar ShowScrollBar { get; set; }
    }

    public class GalleryAppearance
    {
        public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
    }

    public class CommandBarGalleryDropDown : Component, ISupportInitialize
    {
        public CommandBarGalleryDropDown(IContainer container)
        {
            container.Add(this);
        }

        public GalleryOptions Gallery { get; } = new GalleryOptions();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum AccordionElementState { Collapsed, Expanded }
    public enum HeaderElementType { Text, Image, HeaderControl, ContextButtons }
    public enum ElementStyle { Group, Item }
    public enum ScrollBarMode { Auto, Hide, Touch }
    public enum AnimationType { Office2016, Simple, NoAnimation }

    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type)
        {
            Type = type;
        }

        public HeaderElementType Type { get; }
    }

    public class ExpandStateChangingEventArgs : EventArgs
    {
        public ExpandStateChangingEventArgs(AccordionControlElement element, AccordionElementState newState)
        {
            Element = element;
            NewState = newState;
        }

        public AccordionControlElement Element { get; }
        public AccordionElementState NewState { get; }
    }

    public class ExpandStateChangedEventArgs : EventArgs
    {
        public ExpandStateChangedEventArgs(AccordionControlElement element)
        {
            Element = element;
        }

        public AccordionControlElement Element { get; }
    }

    public delegate void ExpandStateChangingEventHandler(object sender, ExpandStateChangingEventArgs e);
    public delegate void ExpandStateChangedEventHandler(object sender, ExpandStateChangedEventArgs e);

    public class AccordionContentContainer : Panel
    {
    }

    public class AccordionControlElement : Component
    {
        private bool expanded;
        internal readonly Button Header = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Height = 26 };
        internal AccordionControl Owner;

        public string Name { get; set; }
        public string Text { get { return Header.Text; } set { Header.Text = value; } }
        public ElementStyle Style { get; set; }
        public AccordionContentContainer ContentContainer { get; set; }
        public List<HeaderElementInfo> HeaderTemplate { get; } = new List<HeaderElementInfo>();

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Owner?.PerformLayout(); }
        }
    }

    /// <summary>Element headers stacked from the top, each followed by its content while expanded.</summary>
    public class AccordionControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public List<AccordionControlElement> Elements { get; } = new List<AccordionControlElement>();
        public ScrollBarMode ScrollBarMode { get; set; }
        public AnimationType AnimationType { get; set; }
        public event ExpandStateChangingEventHandler ExpandStateChanging;
        public event ExpandStateChangedEventHandler ExpandStateChanged;

        /// <summary>
        /// There is no scrolling here: ScrollBarMode and AnimationType are never read, and headers
        /// or content below the bottom edge are clipped, while DevExpress's accordion adds a scroll
        /// bar.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int y = 0;
            foreach (var element in Elements)
            {
                if (element.Owner != this)
                {
                    element.Owner = this;
                    Controls.Add(element.Header);
                    element.Header.Click += (s, e) => Toggle(element);
                }
                element.Header.SetBounds(0, y, Width, element.Header.Height);
                y += element.Header.Height;
                if (element.ContentContainer != null)
                {
                    element.ContentContainer.Visible = element.Expanded;
                    element.ContentContainer.SetBounds(0, y, Width, element.ContentContainer.Height);
                    if (element.Expanded) y += element.ContentContainer.Height;
                }
            }
            base.OnLayout(levent);
        }

        private void Toggle(AccordionControlElement element)
        {
            ExpandStateChanging?.Invoke(this, new ExpandStateChangingEventArgs(element, element.Expanded ? AccordionElementState.Collapsed : AccordionElementState.Expanded));
            element.Expanded = !element.Expanded;
            ExpandStateChanged?.Invoke(this, new ExpandStateChangedEventArgs(element));
        }
    }
}
