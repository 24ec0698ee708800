// Stand-in for the DevExpress WinForms controls (DevExpress.XtraTab), written from the program's
// calls: the tab control is a TabControl, its pages are TabPages. The pages' appearance settings
// are kept and have no further effect.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>Tabs of pages; SelectedTabPage is the page shown.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public string PaintStyleName { get; set; }
        // Header settings (kept, no further effect).
        public DevExpress.Utils.DefaultBoolean HeaderAutoFill { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowTabHeader { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowHeaderFocus { get; set; }
        public new DevExpress.Utils.DefaultBoolean ShowToolTips
        {
            get => base.ShowToolTips ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            set => base.ShowToolTips = value != DevExpress.Utils.DefaultBoolean.False;
        }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStylePage { get; set; }
        public TabButtons HeaderButtons { get; set; }
        public TabHeaderLocation HeaderLocation { get; set; }
        public new DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);

        /// <summary>Mono's TabControl reads its selected page on entering, even when its last page was just removed (and the focus came back to it).</summary>
        protected override void OnEnter(System.EventArgs e)
        {
            if (base.TabPages.Count > 0) base.OnEnter(e);
        }

        /// <summary>The pages, as XtraTabPage.</summary>
        public new XtraTabPageCollection TabPages { get; }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The pages' pictures (an ImageList).</summary>
        public object Images { get => ImageList; set => ImageList = value as ImageList; }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }

        /// <summary>Raised when another page is shown.</summary>
        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs { Page = SelectedTabPage });
        }

        /// <summary>Raised after a page is selected.</summary>
        public new event TabPageEventHandler Selected;

        protected override void OnSelected(TabControlEventArgs e)
        {
            base.OnSelected(e);
            Selected?.Invoke(this, new TabPageEventArgs(e.TabPage as XtraTabPage));
        }
    }

    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);

    public class TabPageEventArgs : System.EventArgs
    {
        public TabPageEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }

    public class TabPageChangedEventArgs : System.EventArgs { public XtraTabPage Page { get; set; } }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>The appearance settings of a page.</summary>
    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A page of a tab control; Text is its tab's caption.</summary>
    [System.Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public class XtraTabPage : TabPage
    {
        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }
        TabControl hiddenFrom;

        public PageAppearance Appearance { get; } = new PageAppearance();

        /// <summary>Whether the page has its tab: a hidden page is taken out of its tab control and put back last.</summary>
        public bool PageVisible
        {
            get => hiddenFrom == null;
            set
            {
                if (!value && hiddenFrom == null && Parent is TabControl tabs)
                {
                    hiddenFrom = tabs;
                    tabs.TabPages.Remove(this);
                }
                else if (value && hiddenFrom != null)
                {
                    hiddenFrom.TabPages.Add(this);
                    hiddenFrom = null;
                }
            }
        }
    }

    /// <summary>The pages of a tab control.</summary>
    public class XtraTabPageCollection : TabControl.TabPageCollection
    {
        public XtraTabPageCollection(TabControl owner) : base(owner) { }

        public new XtraTabPage this[int index] => (XtraTabPage)base[index];

        /// <summary>Adds a page with that caption.</summary>
        public new XtraTabPage Add(string text)
        {
            XtraTabPage page = new XtraTabPage { Text = text };
            Add(page);
            return page;
        }
    }
}
