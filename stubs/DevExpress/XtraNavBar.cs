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

    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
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
        private bool _expanded = true;

        public NavBarGroup()
        {
            Header.Dock = DockStyle.Top;
            Header.Height = 24;
            Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Header.Click += delegate { Expanded = !Expanded; };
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
            set { _container = value; if (_container != null) { _container.Visible = _expanded; _container.OwnerGroup = this; } }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                _expanded = value;
                if (_container != null) _container.Visible = value;
                if (ItemChanged != null) ItemChanged(this, EventArgs.Empty);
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
            _owner.Controls.Add(group.Header);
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
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
        }

        public NavBarGroupCollection Groups { get; }
        public System.Windows.Forms.Cursor HotTrackedItemCursor { get; set; }
        public NavBarGroup ActiveGroup { get; set; }
        public string ContentButtonHint { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
