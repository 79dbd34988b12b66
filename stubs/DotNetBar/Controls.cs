// Stand-in for DevComponents DotNetBar, written from the project's callers: thin controls over
// System.Windows.Forms (labels, buttons, panels, the wizard and the tab control).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A label that draws its image left of the text; text markup such as &lt;b&gt; is dropped.</summary>
    public class LabelX : Label
    {
        /// <summary>
        /// BackgroundStyle is only stored; DotNetBar's LabelX paints the label's background and
        /// border by it.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Center;
        public bool WordWrap { get; set; }

        public override string Text { get => base.Text; set => base.Text = Regex.Replace(value ?? "", "<[^>]*>", ""); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, r.X, r.Y + (r.Height - Image.Height) / 2, Image.Width, Image.Height);
                r.X += Image.Width + 2;
                r.Width -= Image.Width + 2;
            }
            TextFormatFlags f = WordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            f |= TextAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : TextAlignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            f |= TextLineAlignment == StringAlignment.Center ? TextFormatFlags.VerticalCenter : TextLineAlignment == StringAlignment.Far ? TextFormatFlags.Bottom : TextFormatFlags.Top;
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, f);
        }
    }

    public class ButtonX : Button
    {
        public ButtonX()
        {
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
        /// <summary>
        /// ColorTable, Style and TextAlignment are only stored, so this draws as a plain WinForms
        /// button, while DotNetBar's ButtonX colours and aligns itself by them.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eButtonTextAlignment TextAlignment { get; set; }
    }

    public class PanelEx : Panel
    {
        /// <summary>
        /// These look settings are only stored and the panel paints as a plain Panel, while
        /// DotNetBar's PanelEx fills, borders and colours itself by them.
        /// </summary>
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
    }

    public class ExpandableSplitter : Splitter { }

    /// <summary>Tabs as a strip of buttons over the panels; a hidden tab's button is hidden.</summary>
    public class TabControl : Panel, ISupportInitialize
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        TabItem selected;

        public TabControl()
        {
            Tabs = new TabsCollection(this);
            Controls.Add(strip);
        }
        public TabsCollection Tabs { get; }

        public TabItem SelectedTab
        {
            get => selected;
            set
            {
                selected = value;
                foreach (TabItem t in Tabs)
                {
                    t.Button.Checked = t == value;
                    if (t.AttachedControl != null) t.AttachedControl.Visible = t == value;
                }
            }
        }

        internal void AddButton(ToolStripButton b) => strip.Items.Add(b);

        internal void TabHidden(TabItem t)
        {
            if (t != selected) return;
            foreach (TabItem o in Tabs)
                if (o.Visible) { SelectedTab = o; return; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The strip docks first, so the panels fill what is left under it.
            if (e.Control != strip) strip.SendToBack();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TabsCollection : Collection<TabItem>
    {
        readonly TabControl owner;
        internal TabsCollection(TabControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.AddButton(item.Button);
            if (owner.SelectedTab == null) owner.SelectedTab = item;
        }
    }

    public class TabItem : Component
    {
        internal readonly ToolStripButton Button = new ToolStripButton();
        Control attached;

        public TabItem(IContainer container) : this() { container.Add(this); }
        public TabItem() { Button.Click += (s, e) => Owner.SelectedTab = this; }
        internal TabControl Owner { get; set; }
        public string Name { get; set; }
        public string Text { get => Button.Text; set => Button.Text = value; }

        public bool Visible
        {
            get => Button.Available;
            set
            {
                Button.Available = value;
                if (!value) Owner?.TabHidden(this);
            }
        }

        public Control AttachedControl
        {
            get => attached;
            set
            {
                attached = value;
                if (value != null) value.Visible = Owner != null && Owner.SelectedTab == this;
            }
        }
    }

    public class TabControlPanel : Panel
    {
        public TabControlPanel() { Dock = DockStyle.Fill; }
        public TabItem TabItem { get; set; }
    }

    public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);
    public class WizardPageChangeEventArgs : EventArgs { }

    /// <summary>Shows one page at a time in WizardPages order, with Back/Next/Finish/Cancel below.</summary>
    public class Wizard : UserControl
    {
        readonly Panel pages = new Panel { Dock = DockStyle.Fill };
        readonly FlowLayoutPanel footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
        readonly Button back = new Button { Text = "< Back" }, next = new Button { Text = "Next >" },
            finish = new Button { Text = "Finish" }, cancel = new Button { Text = "Cancel" };
        WizardPage current;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            footer.Controls.AddRange(new Control[] { cancel, finish, next, back });
            Controls.Add(pages);
            Controls.Add(footer);
            back.Click += (s, e) => Go(-1, current.OnBack);
            next.Click += (s, e) => Go(1, current.OnNext);
            finish.Click += (s, e) => Raise(FinishButtonClick, current.OnFinish);
            cancel.Click += (s, e) => Raise(CancelButtonClick, current.OnCancel);
        }

        public WizardPageCollection WizardPages { get; }
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event WizardPageChangeEventHandler WizardPageChanged;

        /// <summary>
        /// The header, footer and help settings are only stored: this wizard draws no header and no
        /// help button, so PageTitle and PageDescription are never shown, while DotNetBar's Wizard
        /// shows both in its header.
        /// </summary>
        public int HeaderHeight { get; set; }
        public Font HeaderCaptionFont { get; set; }
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        public ElementStyle FooterStyle { get; } = new ElementStyle();
        public eWizardStyle ButtonStyle { get; set; }
        public bool ButtonFocusCuesEnabled { get; set; }
        public string CancelButtonText { get => cancel.Text; set => cancel.Text = value; }
        public bool CancelButtonTabStop { get => cancel.TabStop; set => cancel.TabStop = value; }
        public int FinishButtonTabIndex { get => finish.TabIndex; set => finish.TabIndex = value; }
        public int NextButtonWidth { get => next.Width; set => next.Width = value; }
        public bool HelpButtonVisible { get; set; }
        public string LicenseKey { get; set; }

        internal void AddPage(WizardPage page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            pages.Controls.Add(page);
            if (current == null) Select(page);
            else UpdateButtons();
        }

        void Select(WizardPage page)
        {
            if (current != null) { current.IsSelected = false; current.Visible = false; }
            current = page;
            page.IsSelected = true;
            page.Visible = true;
            UpdateButtons();
        }

        internal void UpdateButtons()
        {
            int i = WizardPages.IndexOf(current);
            back.Enabled = i > 0;
            next.Enabled = i < WizardPages.Count - 1 && current.NextButtonEnabled != eWizardButtonState.False;
            finish.Enabled = i == WizardPages.Count - 1;
        }

        void Go(int step, Action<CancelEventArgs> pageEvent)
        {
            CancelEventArgs e = new CancelEventArgs();
            pageEvent(e);
            if (e.Cancel) return;
            Select(WizardPages[WizardPages.IndexOf(current) + step]);
            WizardPageChanged?.Invoke(this, new WizardPageChangeEventArgs());
        }

        void Raise(CancelEventHandler wizardEvent, Action<CancelEventArgs> pageEvent)
        {
            CancelEventArgs e = new CancelEventArgs();
            wizardEvent?.Invoke(this, e);
            if (!e.Cancel) pageEvent(e);
        }
    }

    public class WizardPageCollection : Collection<WizardPage>
    {
        readonly Wizard owner;
        internal WizardPageCollection(Wizard owner) { this.owner = owner; }
        public void AddRange(WizardPage[] pages) { foreach (WizardPage p in pages) Add(p); }
        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            item.Wizard = owner;
            owner.AddPage(item);
        }
    }

    public class WizardPage : Panel
    {
        eWizardButtonState nextEnabled;

        internal Wizard Wizard { get; set; }
        public bool IsSelected { get; internal set; }
        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler BackButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event CancelEventHandler FinishButtonClick;
        internal void OnNext(CancelEventArgs e) => NextButtonClick?.Invoke(this, e);
        internal void OnBack(CancelEventArgs e) => BackButtonClick?.Invoke(this, e);
        internal void OnCancel(CancelEventArgs e) => CancelButtonClick?.Invoke(this, e);
        internal void OnFinish(CancelEventArgs e) => FinishButtonClick?.Invoke(this, e);

        public eWizardButtonState NextButtonEnabled
        {
            get => nextEnabled;
            set { nextEnabled = value; Wizard?.UpdateButtons(); }
        }
        public string PageTitle { get; set; }
        public string PageDescription { get; set; }
        public bool AntiAlias { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        /// <summary>
        /// The watermark is only stored and never drawn, while DotNetBar's TextBoxX shows it as a
        /// greyed hint while the box is empty.
        /// </summary>
        public string WatermarkText { get; set; }
    }

    /// <summary>Items are strings, so the owner-draw mode the designers set is ignored.</summary>
    public class ComboBoxEx : ComboBox
    {
        public new DrawMode DrawMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// As in TextBoxX, the watermark is stored but never drawn here.
        /// </summary>
        public string WatermarkText { get; set; }
    }

    /// <summary>A check box; with the RadioButton style it unchecks its checked radio siblings first.</summary>
    public class CheckBoxX : CheckBox
    {
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public object CheckValue { get => Checked ? "Y" : "N"; set => Checked = "Y".Equals(value); }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton && Checked) return;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && CheckBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckBoxX x && x.CheckBoxStyle == eCheckBoxStyle.RadioButton) x.Checked = false;
            base.OnCheckedChanged(e);
        }
    }

    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();

        // Mono's ListView refuses Clear and Items.Clear in virtual mode, where .NET's has no items to clear;
        // and Mono asks even a hidden list for its rows on a resize, so a cleared list has none until
        // the code sets its size again.
        readonly ListViewItemCollection virtualItems;
        public ListViewEx() { virtualItems = new VirtualItems(this); }
        public new ListViewItemCollection Items => VirtualMode ? virtualItems : base.Items;
        public new void Clear() { Items.Clear(); Columns.Clear(); }
        class VirtualItems : ListViewItemCollection
        {
            readonly ListView owner;
            public VirtualItems(ListView owner) : base(owner) { this.owner = owner; }
            public override void Clear() { owner.VirtualListSize = 0; }
        }

        // Mono raises no MouseClick for the right button on a ListView.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right) OnMouseClick(e);
        }
    }

    /// <summary>A panel with its caption on top; the children sit in an inner panel below it.</summary>
    public class GroupPanel : Panel
    {
        readonly Panel inner = new Panel { Dock = DockStyle.Fill };

        public GroupPanel()
        {
            Controls.Add(inner);
            BorderStyle = BorderStyle.FixedSingle;
        }

        protected override ControlCollection CreateControlsInstance() => new InnerCollection(this);

        class InnerCollection : ControlCollection
        {
            readonly GroupPanel owner;
            public InnerCollection(GroupPanel owner) : base(owner) { this.owner = owner; }
            public override void Add(Control value)
            {
                if (value == owner.inner) base.Add(value);
                else owner.inner.Controls.Add(value);
            }
        }

        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                Padding = new Padding(0, string.IsNullOrEmpty(value) ? 0 : Font.Height + 4, 0, 0);
                Invalidate();
            }
        }

        public override bool AutoScroll { get => inner.AutoScroll; set => inner.AutoScroll = value; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, Text, bold, new Rectangle(2, 0, Width - 4, Padding.Top), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    public class ProgressBarX : ProgressBar
    {
        public eProgressItemType ProgressType
        {
            get => Style == ProgressBarStyle.Marquee ? eProgressItemType.Marquee : eProgressItemType.Standard;
            set => Style = value == eProgressItemType.Marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
        }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }
}

namespace DevComponents.Editors
{
    using DevComponents.DotNetBar;

    public class InputButtonSettings
    {
        public bool Checked { get; set; }
        public eShortcut Shortcut { get; set; }
    }

    /// <summary>An integer up-down; values out of range are clamped, not refused.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }
        public new int Value { get => (int)base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        public int MinValue { get => (int)Minimum; set => Minimum = value; }
        public int MaxValue { get => (int)Maximum; set => Maximum = value; }
        /// <summary>
        /// ShowUpDown, the free-text settings and AllowEmptyState are only stored: the up-down
        /// buttons always show and the value can never be empty, while DotNetBar's IntegerInput
        /// shows the buttons only when ShowUpDown is set.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool FreeTextEntryMode { get; set; }
        public bool AllowEmptyState { get; set; }
        public bool AutoOffFreeTextEntry { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class DoubleInput : NumericUpDown
    {
        public new double Value { get => (double)base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); }
        public double MinValue { get => (double)Minimum; set => Minimum = (decimal)value; }
        public double MaxValue { get => (double)Maximum; set => Maximum = (decimal)value; }
        public new double Increment { get => (double)base.Increment; set => base.Increment = (decimal)value; }
        /// <summary>
        /// DisplayFormat is only stored; the number shows with NumericUpDown's own formatting and
        /// its DecimalPlaces, which is 0 unless set, so fractions are hidden, while DotNetBar's
        /// DoubleInput formats the shown value by DisplayFormat.
        /// </summary>
        public string DisplayFormat { get; set; }
        public bool ShowUpDown { get; set; }
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool FreeTextEntryMode { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }
}
