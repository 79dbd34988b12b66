// Stand-in for DevComponents DotNetBar, written from the project's callers: bars and their items
// as tool strips, and the context menu bar that pops up an item's sub items.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : ToolStrip, ISupportInitialize
    {
        /// <summary>
        /// Style, AntiAlias, Stretch and ItemSpacing are only stored here and change neither look
        /// nor layout, while DotNetBar's Bar draws and arranges its items by them.
        /// </summary>
        public Bar() { GripStyle = ToolStripGripStyle.Hidden; Items = new SubItemsCollection(base.Items); }
        public new SubItemsCollection Items { get; }
        public void RecalcLayout() => PerformLayout();
        public bool AntiAlias { get; set; }
        public bool Stretch { get; set; }
        public int ItemSpacing { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Items of a bar or of a button's drop-down; each item adds its tool strip parts.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        readonly ToolStripItemCollection target;
        internal SubItemsCollection(ToolStripItemCollection target) { this.target = target; }
        public void AddRange(BaseItem[] items) { foreach (BaseItem i in items) Add(i); }
        /// <summary>
        /// Only insertion is passed on to the tool strip; removing or clearing changes this list
        /// alone and leaves the parts shown, whereas DotNetBar takes a removed item off its bar.
        /// </summary>
        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            target?.AddRange(item.Parts);
        }
    }

    /// <summary>One bar item over a tool strip item; Click's sender is this item.</summary>
    public abstract class BaseItem : Component
    {
        internal readonly ToolStripItem Item;

        protected BaseItem(ToolStripItem item)
        {
            Item = item;
            SubItems = new SubItemsCollection((item as ToolStripDropDownItem)?.DropDownItems);
            item.Click += (s, e) => Click?.Invoke(this, e);
        }
        internal virtual ToolStripItem[] Parts => new[] { Item };
        public event EventHandler Click;
        public SubItemsCollection SubItems { get; }
        public string Name { get; set; }
        public virtual string Text { get => Item.Text; set => Item.Text = value; }
        public Image Image { get => Item.Image; set => Item.Image = value; }
        public bool Enabled
        {
            get => Item.Enabled;
            set { foreach (ToolStripItem p in Parts) p.Enabled = value; }
        }
        public bool Visible
        {
            get => Item.Available;
            set { foreach (ToolStripItem p in Parts) p.Available = value; }
        }
        public override string ToString() => Text;
    }

    public class ButtonItem : BaseItem
    {
        public ButtonItem() : base(new ToolStripMenuItem()) { }
        public eButtonStyle ButtonStyle { get; set; }
        public bool ShowSubItems { get; set; }
        public int SubItemsExpandWidth { get; set; }
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);
    public class CheckBoxChangeEventArgs : EventArgs { }

    public class CheckBoxItem : BaseItem
    {
        public CheckBoxItem() : base(new ToolStripControlHost(new CheckBox { AutoSize = true, BackColor = Color.Transparent }))
        {
            Box.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, new CheckBoxChangeEventArgs());
        }
        CheckBox Box => (CheckBox)((ToolStripControlHost)Item).Control;
        public override string Text { get => Box.Text; set { Box.Text = value; Box.Size = Box.PreferredSize; } }
        public bool Checked { get => Box.Checked; set => Box.Checked = value; }
        public event CheckBoxChangeEventHandler CheckedChanged;
    }

    /// <summary>A caption label followed by a drop-down list.</summary>
    public class ComboBoxItem : BaseItem
    {
        readonly ToolStripLabel caption = new ToolStripLabel();

        public ComboBoxItem() : base(new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList }) { }
        ToolStripComboBox Combo => (ToolStripComboBox)Item;
        internal override ToolStripItem[] Parts => new[] { caption, Item };
        public ComboBox.ObjectCollection Items => Combo.Items;
        public int SelectedIndex { get => Combo.SelectedIndex; set => Combo.SelectedIndex = value; }
        public object SelectedItem { get => Combo.SelectedItem; set => Combo.SelectedItem = value; }
        public string Caption { get => caption.Text; set => caption.Text = value; }
        public bool AlwaysShowCaption { get; set; }
        public int ComboWidth { get => Combo.Width; set => Combo.Width = value; }
        public int DropDownHeight { get => Combo.DropDownHeight; set => Combo.DropDownHeight = value; }
    }

    /// <summary>A caption label followed by a text box.</summary>
    public class TextBoxItem : BaseItem
    {
        readonly ToolStripLabel caption = new ToolStripLabel();

        /// <summary>Mono lays a tool strip text box out at its preferred width, which it leaves at 0.</summary>
        sealed class SizedTextBox : ToolStripTextBox
        {
            internal int BoxWidth = 100;
            public override Size GetPreferredSize(Size constrainingSize) => new Size(BoxWidth, base.GetPreferredSize(constrainingSize).Height);
        }

        public TextBoxItem() : base(new SizedTextBox())
        {
            ((ToolStripTextBox)Item).KeyDown += (s, e) => KeyDown?.Invoke(this, e);
        }
        internal override ToolStripItem[] Parts => new[] { caption, Item };
        public event KeyEventHandler KeyDown;
        public string Caption { get => caption.Text; set => caption.Text = value; }
        public bool AlwaysShowCaption { get; set; }
        public bool Stretch { get; set; }
        public int TextBoxWidth { get => ((SizedTextBox)Item).BoxWidth; set => ((SizedTextBox)Item).BoxWidth = value; }
        public Color WatermarkColor { get; set; }
    }

    public class LabelItem : BaseItem
    {
        public LabelItem() : base(new ToolStripLabel { DoubleClickEnabled = true })
        {
            Item.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
        }
        public event EventHandler DoubleClick;
    }

    /// <summary>Hidden holder of popup items: a right click on a control shows the item's sub items.</summary>
    public class ContextMenuBar : Control, ISupportInitialize
    {
        // The popup items' owner: their drop-downs need a parent strip to be shown.
        readonly ContextMenuStrip holder = new ContextMenuStrip();

        public ContextMenuBar() { Visible = false; Items = new SubItemsCollection(holder.Items); }
        public SubItemsCollection Items { get; }
        public bool AntiAlias { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        /// <summary>
        /// Each call adds one more MouseUp handler and none is ever removed, so a second call for
        /// the same control does not replace the first and a null popup item throws on the right
        /// click. In DotNetBar, setting this replaces the control's popup.
        /// </summary>
        public void SetContextMenuEx(Control control, BaseItem popupItem)
        {
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right) ((ToolStripDropDownItem)popupItem.Item).DropDown.Show(control, e.Location);
            };
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
