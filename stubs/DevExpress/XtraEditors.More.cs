// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors), written from the
// program's calls: the hyperlink editor (a read-only TextBox showing its text as a link, raising
// Click), the split container (a SplitContainer: Panel1, Panel2, SplitterPosition) and the error
// provider's namespace.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A link: its text shown underlined in blue, with the hand cursor; a click raises Click.</summary>
    public class HyperLinkEdit : TextEdit
    {
        public HyperLinkEdit()
        {
            ReadOnly = true;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            BackColor = SystemColors.Control;
            ForeColor = Color.Blue;
            Font = new Font(Font, FontStyle.Underline);
            Cursor = Cursors.Hand;
        }
    }

    /// <summary>Two panels side by side; SplitterPosition is the width of the first.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        public int SplitterPosition
        {
            get => SplitterDistance;
            set => SplitterDistance = value;
        }

        /// <summary>True puts the panels side by side, false one above the other.</summary>
        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Which panels are shown.</summary>
        public SplitPanelVisibility PanelVisibility
        {
            get => Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
            set { Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }

        public new SplitGroupPanel Panel1 => new SplitGroupPanel(this, true);
        public new SplitGroupPanel Panel2 => new SplitGroupPanel(this, false);
    }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>One panel of a SplitContainerControl: its controls, its border and its least size.</summary>
    public class SplitGroupPanel
    {
        readonly SplitContainer owner;
        readonly bool first;
        internal SplitGroupPanel(SplitContainer owner, bool first) { this.owner = owner; this.first = first; }
        SplitterPanel Panel => first ? owner.Panel1 : owner.Panel2;

        public Control.ControlCollection Controls => Panel.Controls;
        public string Text { get => Panel.Text; set => Panel.Text = value; }
        public int Width => Panel.Width;
        public int Height => Panel.Height;
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get => Panel.BorderStyle == System.Windows.Forms.BorderStyle.None ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            set => Panel.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
        public int MinSize
        {
            get => first ? owner.Panel1MinSize : owner.Panel2MinSize;
            set { if (first) owner.Panel1MinSize = value; else owner.Panel2MinSize = value; }
        }
        public void SuspendLayout() => Panel.SuspendLayout();
        public void ResumeLayout(bool performLayout) => Panel.ResumeLayout(performLayout);
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows an error mark next to an editor (no member is called).</summary>
    public class DXErrorProvider : ErrorProvider
    {
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A panel that scrolls its content.</summary>
    public class XtraScrollableControl : System.Windows.Forms.Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }
}
