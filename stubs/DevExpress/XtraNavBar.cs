// Stand-in for the DevExpress navigation bar (DevExpress.XtraNavBar), written from the program's
// calls: a bar of groups, each a header button over a container of controls; clicking the header
// (or setting Expanded) shows or hides the container and raises the group's ItemChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public enum NavPaneState { Expanded, Collapsed }
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }

    public class NavPaneOptions
    {
        /// <summary>
        /// These options are only stored in this stub, which never reads them, while DevExpress
        /// uses them to size, collapse and decorate the navigation pane.
        /// </summary>
        public int ExpandedWidth { get; set; }
        /// <summary>
        /// Always false in this stub, unlike DevExpress, where it is true while the navigation pane
        /// animates its expanding or collapsing.
        /// </summary>
        public bool IsAnimationInProgress { get { return false; } }
        public bool ShowOverflowPanel { get; set; }
        public bool ShowExpandButton { get; set; }
        public NavPaneState NavPaneState { get; set; }
    }

    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);
    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }

    /// <summary>An item: a link button in each group that lists it.</summary>
    public class NavBarItem : Component
    {
        public string Name { get; set; }
        private string _caption;
        /// <summary>The text of the item's links (a new caption shows in them at once).</summary>
        public string Caption { get { return _caption; } set { _caption = value; if (CaptionChanged != null) CaptionChanged(); } }
        internal event Action CaptionChanged;
        public object Tag { get; set; }
        /// <summary>
        /// Stored only: links show no image or hint in this stub, while DevExpress draws the item's
        /// image beside its links and shows the hint as a tooltip.
        /// </summary>
        public int SmallImageIndex { get; set; }
        public int LargeImageIndex { get; set; }
        public string Hint { get; set; }
        public event NavBarLinkEventHandler LinkClicked;
        internal void OnClick(NavBarItemLink link) { if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(link)); }
    }

    public class NavBarItemLink
    {
        internal readonly LinkLabel Label = new LinkLabel();
        internal NavBarItemLink(NavBarGroup group, NavBarItem item)
        {
            Group = group; Item = item;
            Label.Text = item.Caption; Label.Dock = DockStyle.Top; Label.Height = 20;
            item.CaptionChanged += () => Label.Text = item.Caption;
            Label.Click += delegate { group.SelectedLink = this; if (group.Owner != null) group.Owner.OnLinkClicked(this); item.OnClick(this); };
            // A link is drawn by the bar itself: a mouse button let go on it is the bar's.
            Label.MouseUp += (s, e) => { if (group.Owner != null) group.Owner.RaiseMouseUp(e); };
        }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; }
    }

    public class NavBarItemLinkCollection : List<NavBarItemLink>
    {
        private readonly NavBarGroup _group;
        internal NavBarItemLinkCollection(NavBarGroup group) { _group = group; }
        public NavBarItemLink Add(NavBarItem item)
        {
            NavBarItemLink link = new NavBarItemLink(_group, item);
            base.Add(link);
            _group.ItemPanel.Controls.Add(link.Label);
            link.Label.BringToFront();
            _group.ShowLinks();
            return link;
        }
        public void AddRange(NavBarItemLink[] links) { foreach (NavBarItemLink l in links) Add(l.Item); }
        public new void Clear() { base.Clear(); _group.ItemPanel.Controls.Clear(); _group.SelectedLink = null; }
        public new bool Remove(NavBarItemLink link)
        {
            _group.ItemPanel.Controls.Remove(link.Label);
            if (_group.SelectedLink == link) _group.SelectedLink = null;
            return base.Remove(link);
        }
    }

    public class NavBarItemCollection : List<NavBarItem>
    {
        public NavBarItem Add() { NavBarItem item = new NavBarItem(); base.Add(item); return item; }
        public void AddRange(NavBarItem[] items) { base.AddRange(items); }
    }

    /// <summary>The controls a group shows when expanded.</summary>
    public class NavBarGroupControlContainer : Panel
    {
        /// <summary>The group showing these controls.</summary>
        public NavBarGroup OwnerGroup { get; internal set; }
    }

    public class NavBarGroup : Component
    {
        internal readonly Button Header = new Button();
        private NavBarGroupControlContainer _container;
        /// <summary>Collapsed until expanded, as DevExpress's (a designer writes Expanded = true).</summary>
        private bool _expanded;

        public NavBarGroup()
        {
            Header.Dock = DockStyle.Top;
            Header.Height = 24;
            Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Header.Click += delegate
            {
                if (Owner != null && Owner.PaintStyleKind == NavBarViewKind.NavigationPane) { Owner.ActiveGroup = this; return; }
                Expanded = !Expanded;
                if (Owner != null) Owner.ActiveGroup = this;
            };
            ItemLinks = new NavBarItemLinkCollection(this);
        }

        /// <summary>The bar holding this group, and the panel of its links (a group without a container).</summary>
        internal NavBarControl Owner;
        internal readonly Panel ItemPanel = new Panel();
        /// <summary>A group with links and no container shows them under its header.</summary>
        internal void ShowLinks()
        {
            if (Owner == null || _container != null || ItemLinks.Count == 0 || ItemPanel.Parent != null) return;
            ItemPanel.Dock = DockStyle.Top;
            // A fixed 100 pixels however many links there are, unlike DevExpress, which sizes a
            // group to its links.
            ItemPanel.Height = 100;
            ItemPanel.Visible = _expanded;
            Owner.Controls.Add(ItemPanel);
            Owner.Controls.SetChildIndex(ItemPanel, Owner.Controls.GetChildIndex(Header));
        }
        public NavBarItemLinkCollection ItemLinks { get; }
        public NavBarItemLink SelectedLink { get; set; }
        /// <summary>
        /// Stored only: this stub draws no group image or hint and ignores GroupStyle,
        /// GroupClientHeight and Appearance, which DevExpress uses to draw and lay out the group.
        /// </summary>
        public int SmallImageIndex { get; set; }
        public int LargeImageIndex { get; set; }
        public string Hint { get; set; }
        public bool Visible
        {
            get { return Header.Visible; }
            set { Header.Visible = value; if (_container != null && !value) _container.Visible = false; }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Name { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public int GroupClientHeight { get; set; }
        public event EventHandler ItemChanged;

        public string Caption
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        public NavBarGroupControlContainer ControlContainer
        {
            get { return _container; }
            set { _container = value; if (_container != null) { _container.Visible = _expanded; _container.OwnerGroup = this; _container.Dock = DockStyle.Fill; } }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                _expanded = value;
                if (_container != null) _container.Visible = value;
                else ItemPanel.Visible = value;
                if (ItemChanged != null) ItemChanged(this, EventArgs.Empty);
                if (value && Owner != null && Owner.PaintStyleKind == NavBarViewKind.NavigationPane) Owner.ActiveGroup = this;
            }
        }
    }

    public class NavBarGroupCollection : List<NavBarGroup>
    {
        private readonly NavBarControl _owner;
        internal NavBarGroupCollection(NavBarControl owner) { _owner = owner; }

        public new void Add(NavBarGroup group)
        {
            base.Add(group);
            group.Owner = _owner;
            _owner.Controls.Add(group.Header);
            group.ShowLinks();
            if (_owner.PaintStyleKind == NavBarViewKind.NavigationPane) _owner.Arrange();
            if (group.ControlContainer != null)
            {
                group.ControlContainer.Dock = DockStyle.Fill;
                _owner.Controls.Add(group.ControlContainer);
                group.ControlContainer.BringToFront();
            }
        }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup group in groups) Add(group);
        }

        public NavBarGroup this[string name] { get { return Find(g => g.Name == name); } }
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
        }

        public NavBarGroupCollection Groups { get; }
        /// <summary>
        /// Stored only: DevExpress shows this cursor over a hot-tracked link, and this stub never
        /// does.
        /// </summary>
        public System.Windows.Forms.Cursor HotTrackedItemCursor { get; set; }
        /// <summary>In NavigationPane the groups' headers are listed in order and only the active
        /// group's container shows: activating a group collapses the others.</summary>
        public NavBarViewKind PaintStyleKind { get; set; }
        internal void Arrange()
        {
            foreach (NavBarGroup g in Groups) g.Header.BringToFront();
            foreach (NavBarGroup g in Groups) { if (g.ControlContainer != null) g.ControlContainer.BringToFront(); }
        }
        public NavBarItemCollection Items { get; } = new NavBarItemCollection();
        /// <summary>
        /// Never read in this stub; DevExpress takes group and link images from these lists by
        /// their image indexes.
        /// </summary>
        public ImageList SmallImages { get; set; }
        public ImageList LargeImages { get; set; }
        public event NavBarGroupEventHandler ActiveGroupChanged;
        public event NavBarLinkEventHandler LinkClicked;
        internal void OnLinkClicked(NavBarItemLink link) { if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(link)); }
        internal void RaiseMouseUp(MouseEventArgs e) { OnMouseUp(e); }
        private NavBarGroup _active;
        public NavBarGroup ActiveGroup
        {
            get { return _active; }
            set
            {
                if (_active == value) return;
                _active = value;
                if (PaintStyleKind == NavBarViewKind.NavigationPane)
                    foreach (NavBarGroup g in Groups) g.Expanded = g == value;
                if (value != null && ActiveGroupChanged != null) ActiveGroupChanged(this, new NavBarGroupEventArgs(value));
            }
        }
        public string ContentButtonHint { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        /// <summary>
        /// Empty in this stub, unlike DevExpress, which holds back layout until EndInit; here
        /// EndInit only restacks the groups.
        /// </summary>
        public void BeginInit() { }
        /// <summary>The groups are stacked in their order, each header over its container; the
        /// containers take their height, the last one the rest of the bar.</summary>
        public void EndInit()
        {
            foreach (NavBarGroup g in Groups)
            {
                g.Header.BringToFront();
                if (g.ControlContainer == null) continue;
                g.ControlContainer.BringToFront();
                if (g != Groups[Groups.Count - 1]) g.ControlContainer.Dock = DockStyle.Top;
            }
        }
    }
}
