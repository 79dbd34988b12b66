// Stand-in for DevComponents DotNetBar, written from the project's callers: forms, message boxes,
// tooltips, the style manager, the style objects (stored, not drawn) and the enums.
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { VS2005, Office2007, Windows7, StyleManagerControlled }
    public enum eCornerType { Square, Rounded }
    public enum eStyleBorderType { Solid, Etched }
    public enum eColorSchemePart { PanelText, PanelBorder, PanelBackground, PanelBackground2, ItemText, BarBackground, BarBackground2, BarDockedBorder, ItemBackground, ItemBackground2, ItemBorder }
    public enum eButtonColor { OrangeWithBackground, BlueWithBackground, Office2007WithBackground, Flat }
    // The code casts 18 to this type: it means System.
    public enum eTooltipColor { Default = 0, Office2003 = 16, Gray = 17, System = 18 }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eWizardButtonState { True, False }
    public enum eWizardStyle { Office2007 }
    public enum eShortcut { F2 }
    public enum eProgressItemType { Standard, Marquee }
    public enum eButtonStyle { ImageAndText }
    public enum eBorderType { SingleLine, RaisedInner }
    public enum eStyleTextAlignment { Near, Center }
    public enum eButtonTextAlignment { Left }
    // The Style setting (Office2007Blue) is parsed into this with Enum.Parse.
    public enum eStyle { Office2007Blue }

    /// <summary>Look-only style bag; only Node.Style's BackColor is shown.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderTopColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Look-only style of a PanelEx.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int BorderWidth { get; set; }
        public eCornerType CornerType { get; set; }
        public int GradientAngle { get; set; }
    }

    public class Office2007Form : Form
    {
        /// <summary>The caption shown to the user.</summary>
        public string TitleText { get => Text; set => Text = value; }
        /// <summary>
        /// The corner sizes are only stored; the form keeps the system's frame, while DotNetBar's
        /// Office2007Form shapes its corners by them.
        /// </summary>
        public int TopLeftCornerSize { get; set; }
        public int TopRightCornerSize { get; set; }
        public int BottomLeftCornerSize { get; set; }
        public int BottomRightCornerSize { get; set; }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
    }

    /// <summary>The look is WinForms' own, so styles change nothing.</summary>
    public class StyleManager : Component
    {
        public StyleManager(IContainer container) { container.Add(this); }
        public eStyle ManagerStyle { get; set; }
        public static void ChangeStyle(eStyle style, Color baseColor) { }
    }

    public class ToolTip : System.Windows.Forms.ToolTip { }

    public class SuperTooltipInfo
    {
        /// <summary>
        /// Only the header and body are kept. The footer text, both images and the colour are
        /// dropped, as are the visibility flags and size of the longer overload, while DotNetBar
        /// keeps and shows them all.
        /// </summary>
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            BodyText = bodyText;
        }
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color, bool headerVisible, bool footerVisible, Size customSize)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color) { }
        public string HeaderText { get; }
        public string BodyText { get; }
    }

    /// <summary>Hover help: the header becomes the tooltip title, the body its text.</summary>
    public class SuperTooltip : Component
    {
        readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();

        public SuperTooltip()
        {
            tip.Popup += (s, e) => tip.ToolTipTitle = titles.TryGetValue(e.AssociatedControl, out string t) ? t : "";
        }
        public string LicenseKey { get; set; }

        public void SetSuperTooltip(Component target, SuperTooltipInfo info)
        {
            // A target that is not a Control throws InvalidCastException here, while DotNetBar
            // also accepts its own bar items as targets.
            Control c = (Control)target;
            titles[c] = info.HeaderText;
            tip.SetToolTip(c, info.BodyText);
        }
    }
}
