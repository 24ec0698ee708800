// Stand-in for the DevExpress WinForms controls (DevExpress.XtraTreeList), written from the
// program's calls: the tree list is a ListView in details view with one row a node, a child node's
// row indented under its parent's (always expanded). A node keeps its values by field name; the
// visible columns show them in VisibleIndex order, an unbound Boolean column as the rows' boxes. A
// bound DataView gives one node a row and follows its changes. Checking a row's box raises
// BeforeCheckNode with the state it takes, then CellValueChanging for a Boolean column. The options
// and appearance settings are kept and have no further effect.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Every TreeListNodes collection, at any depth, inserts its nodes' ListViewItems straight into
    /// the owner TreeList's Items. Adding columns or changing a column's Visible calls Layout_,
    /// which rebuilds the headers and every row's texts. The owner's filling flag is set while
    /// Layout_ runs and while node.Checked is set from code, so those changes raise neither
    /// BeforeCheckNode nor CellValueChanging. Unlike DevExpress, where each of the Options
    /// properties is its own options object, all five here return one shared TreeListOptions, so a
    /// switch set through any of them is the same field.
    /// </summary>
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class CheckNodeEventArgs : EventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState state) { Node = node; State = state; }
        public TreeListNode Node { get; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }

    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) { Node = node; Column = column; Value = value; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>The options the program sets; kept only.</summary>
    public class TreeListOptions
    {
        public bool AllowIncrementalSearch, AutoFocusNewNode, AutoMoveRowFocus, DragNodes, Editable = true, ExpandNodeOnDrag, ImmediateEditor, MoveOnEdit, PopulateServiceColumns;
        public bool PrintAllNodes, PrintFilledTreeIndent, PrintTree, EnableAppearanceFocusedRow, InvertSelection, MultiSelect;
        public bool ShowColumns = true, EnableAppearanceFocusedCell, EnableColumnMenu, EnableFooterMenu;
        public bool AutoCalcPreviewLineCount, AutoWidth, EnableAppearanceEvenRow, EnableAppearanceOddRow, ShowButtons, ShowFocusedFrame, ShowIndicator, ShowRoot;
        bool checkBoxes;
        internal TreeList Owner;
        public bool ShowCheckBoxes { get => checkBoxes; set { checkBoxes = value; if (Owner != null) Owner.CheckBoxes = value; } }
    }

    public class TreeList : ListView, ISupportInitialize
    {
        readonly TreeListOptions options;
        object dataSource;
        internal bool filling;

        public TreeList()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            options = new TreeListOptions { Owner = this };
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this);
        }

        public new TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListOptions OptionsBehavior => options;
        public TreeListOptions OptionsView => options;
        public TreeListOptions OptionsPrint => options;
        public TreeListOptions OptionsSelection => options;
        public TreeListOptions OptionsMenu => options;
        public BorderStyles BorderStyle { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public int RowHeight { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public event CheckNodeEventHandler BeforeCheckNode;
        /// <summary>Raised when the user ticks a node's box in a Boolean column.</summary>
        public event CellValueChangedEventHandler CellValueChanging;

        /// <summary>The first visible column of unbound type Boolean: shown as the rows' boxes.</summary>
        internal TreeListColumn CheckColumn => Columns.Visible.FirstOrDefault(c => c.UnboundType == DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean);

        public void ClearNodes() => Nodes.Clear();

        /// <summary>Adds a node under the root node of that index (-1: a root node).</summary>
        /// <summary>A node with its pictures (not drawn).</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex) => AppendNode(nodeData, parentNodeId);
        /// <summary>
        /// Here parentNodeId indexes only the root Nodes collection, so a node below the first
        /// level can never be named as a parent. In DevExpress it is the parent node's Id, which is
        /// unique over the whole tree.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, parentNodeId < 0 ? null : Nodes[parentNodeId]);

        /// <summary>Child nodes are always shown, under their parent.</summary>
        public void ExpandAll() { }

        /// <summary>The selected nodes.</summary>
        public List<TreeListNode> Selection => SelectedItems.Cast<ListViewItem>().Select(i => (TreeListNode)i.Tag).ToList();

        public TreeListNode FocusedNode
        {
            get => FocusedItem?.Tag as TreeListNode ?? (SelectedItems.Count > 0 ? (TreeListNode)SelectedItems[0].Tag : null);
            set
            {
                SelectedItems.Clear();
                if (value == null) return;
                value.LvItem.Selected = true;
                value.LvItem.Focused = true;
            }
        }

        /// <summary>Adds a node; values is null or the values in column order.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this);
            if (nodeData is object[] values)
                for (int i = 0; i < values.Length && i < Columns.Count; i++) node.SetValue(Columns[i], values[i]);
            (parentNode?.Nodes ?? Nodes).Add(node);
            return node;
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (value == dataSource) return;
                if (dataSource is DataView old) old.ListChanged -= Rebind;
                dataSource = value;
                if (dataSource is DataView view) view.ListChanged += Rebind;
                Rebind(null, null);
            }
        }

        void Rebind(object sender, ListChangedEventArgs e)
        {
            if (!(dataSource is DataView view)) return;
            // A row added at the end or changed in place changes its node alone.
            if (e != null && e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex == Nodes.Count)
            {
                Nodes.Add(Fill(new TreeListNode(this), view[e.NewIndex]));
                return;
            }
            if (e != null && e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex < Nodes.Count)
            {
                Fill(Nodes[e.NewIndex], view[e.NewIndex]).Show();
                return;
            }
            Nodes.Clear();
            // Every row becomes a root node. Unlike DevExpress, which builds a hierarchy from the
            // KeyFieldName and ParentFieldName fields, no parent field is read here.
            foreach (DataRowView row in view) Nodes.Add(Fill(new TreeListNode(this), row));
        }

        static TreeListNode Fill(TreeListNode node, DataRowView row)
        {
            foreach (DataColumn c in row.Row.Table.Columns) node.Values[c.ColumnName] = row[c.ColumnName] is DBNull ? null : row[c.ColumnName];
            return node;
        }

        /// <summary>Shows the visible columns as the ListView's headers and each node's texts.</summary>
        internal void Layout_()
        {
            if (filling) return;
            filling = true;
            BeginUpdate();
            base.Columns.Clear();
            if (CheckColumn != null) CheckBoxes = true;
            foreach (TreeListColumn c in Columns.Visible) if (c != CheckColumn) base.Columns.Add(c.Caption, c.Width > 0 ? c.Width : 100);
            foreach (TreeListNode n in Nodes) n.Show();
            EndUpdate();
            filling = false;
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (filling || ice.Index < 0 || ice.Index >= Items.Count) return;
            CheckNodeEventArgs e = new CheckNodeEventArgs((TreeListNode)Items[ice.Index].Tag, ice.NewValue);
            BeforeCheckNode?.Invoke(this, e);
            if (!e.CanCheck) ice.NewValue = ice.CurrentValue;
            else if (CheckColumn != null)
            {
                bool value = ice.NewValue == CheckState.Checked;
                e.Node.Values[CheckColumn.FieldName] = value;
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.Node, CheckColumn, value));
            }
        }

        public void BeginInit() { }
        public void EndInit() { Layout_(); }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly TreeList owner;
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        readonly TreeListNode parent;
        internal TreeListNodes(TreeList owner, TreeListNode parent = null) { this.owner = owner; this.parent = parent; }

        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];

        internal void Add(TreeListNode node)
        {
            // A child's row follows its parent's last descendant.
            node.ParentNode = parent;
            owner.Items.Insert(parent == null ? owner.Items.Count : Last(parent).LvItem.Index + 1, node.LvItem);
            nodes.Add(node);
            node.Show();
        }

        static TreeListNode Last(TreeListNode n) => n.Nodes.Count == 0 ? n : Last(n.Nodes[n.Nodes.Count - 1]);

        public void Clear()
        {
            foreach (TreeListNode n in nodes) { n.Nodes.Clear(); n.LvItem.Remove(); }
            nodes.Clear();
            if (parent == null) owner.Items.Clear();
        }

        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly TreeList owner;
        readonly List<TreeListColumn> columns = new List<TreeListColumn>();
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        public int Count => columns.Count;
        public TreeListColumn this[int index] => columns[index];

        /// <summary>The column of that field name, else of that name or caption.</summary>
        public TreeListColumn this[string name] => columns.FirstOrDefault(c => c.FieldName == name) ?? columns.FirstOrDefault(c => c.Name == name || c.Caption == name);

        internal IEnumerable<TreeListColumn> Visible => columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

        public void AddRange(TreeListColumn[] range)
        {
            foreach (TreeListColumn c in range) c.Owner = owner;
            columns.AddRange(range);
            owner.Layout_();
        }

        public IEnumerator<TreeListColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        internal TreeList Owner;
        bool visible;
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Name { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        /// <summary>
        /// Here setting VisibleIndex neither shows the column nor lays the list out again; only
        /// Visible does. In DevExpress, a VisibleIndex of zero or more makes the column visible,
        /// and -1 hides it.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;
        public bool Visible { get => visible; set { visible = value; Owner?.Layout_(); } }
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public RepositoryItem ColumnEdit { get; set; }
        public DevExpress.Utils.AppearanceObject AppearanceCell { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject AppearanceHeader { get; } = new DevExpress.Utils.AppearanceObject();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Kept only.</summary>
    public class OptionsColumn { public bool ReadOnly, AllowEdit = true; }
}

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly TreeList owner;
        internal readonly ListViewItem LvItem = new ListViewItem();
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        internal TreeListNode(TreeList owner) { this.owner = owner; LvItem.Tag = this; Nodes = new TreeListNodes(owner, this); }

        public TreeList TreeList => owner;
        public object Tag { get; set; }
        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode { get; internal set; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public string GetDisplayText(string fieldName) => Convert.ToString(this[fieldName]);

        /// <summary>A column, its field name, or its index.</summary>
        string Key(object column) => column is TreeListColumn c ? c.FieldName : column is int i ? owner.Columns[i].FieldName : column?.ToString();

        public object this[object column]
        {
            get
            {
                string key = Key(column);
                return key != null && Values.TryGetValue(key, out object v) ? v : null;
            }
            set => SetValue(column, value);
        }

        public void SetValue(object column, object value)
        {
            Values[Key(column)] = value;
            Show();
        }

        public object GetValue(object column) => this[column];

        public bool Checked
        {
            get => LvItem.Checked;
            set
            {
                bool was = owner.filling;
                owner.filling = true;
                LvItem.Checked = value;
                owner.filling = was;
            }
        }

        internal void Show()
        {
            TreeListColumn check = owner.CheckColumn;
            string[] texts = owner.Columns.Visible.Where(c => c != check).Select(c => Convert.ToString(this[c])).ToArray();
            LvItem.SubItems.Clear();
            LvItem.Text = new string(' ', 4 * Level) + (texts.Length > 0 ? texts[0] : "");
            if (check != null) Checked = this[check] is bool b && b;
            for (int i = 1; i < texts.Length; i++) LvItem.SubItems.Add(texts[i]);
        }
    }
}
