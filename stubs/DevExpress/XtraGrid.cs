// Stand-in for the DevExpress WinForms controls (DevExpress.XtraGrid), written from the program's
// calls: the grid control is a control holding a DataGridView bound to the DataSource; its MainView
// (a card, banded grid or layout view) decides which columns the DataGridView shows, with their
// captions, widths and edit settings. Every view shows its records as rows. A row handle is the
// row's index in the DataGridView, the focused row is its current row, the selected rows are its
// selected rows, and the main view raises the mouse, key, double-click and selection events of the
// DataGridView. A right click focuses the row under the mouse, as in the DevExpress grid. Levels,
// bands captions, cards' layout and the appearance settings are kept and have no further effect.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid
{
    /// <summary>A detail level of the grid (kept, no further effect).</summary>
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    /// <summary>The grid: a DataGridView showing the DataSource through the MainView's columns.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        BaseView mainView;
        object dataSource;

        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = System.Drawing.SystemColors.Window, BorderStyle = BorderStyle.None
        };

        public GridControl()
        {
            Controls.Add(Grid);
            Grid.MouseUp += (s, e) => mainView?.RaiseMouseUp(e);
            Grid.DoubleClick += (s, e) => mainView?.RaiseDoubleClick(e);
            Grid.KeyDown += (s, e) => mainView?.RaiseKeyDown(e);
            Grid.SelectionChanged += (s, e) => mainView?.RaiseSelectionChanged();
            Grid.CellMouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !Grid.Rows[e.RowIndex].Selected && mainView != null)
                    mainView.FocusedRowHandle = e.RowIndex;
            };
        }

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        /// <summary>The view the records are shown through.</summary>
        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; ShowView(); }
        }

        /// <summary>The view shown at the top level: the main view.</summary>
        public BaseView DefaultView => mainView;

        /// <summary>The records (a DataView, a DataTable, a list); null shows none.</summary>
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; Grid.DataSource = value; }
        }

        public void BeginInit() { }
        public void EndInit() => ShowView();

        /// <summary>Gives the DataGridView the main view's columns.</summary>
        void ShowView()
        {
            Grid.Columns.Clear();
            if (mainView == null) return;
            Grid.MultiSelect = mainView.OptionsSelection.MultiSelect;
            foreach (GridColumn c in mainView.ShownColumns())
            {
                c.Shown = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = c.FieldName, HeaderText = c.Caption, Name = c.Name, Width = c.Width, ReadOnly = !c.OptionsColumn.AllowEdit,
                    SortMode = mainView.OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable
                };
                Grid.Columns.Add(c.Shown);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
    }

    /// <summary>A column of a view: the field it shows, under its caption.</summary>
    public class GridColumn
    {
        int width = 75;

        /// <summary>The DataGridView column showing it while its view is the main view.</summary>
        internal DataGridViewColumn Shown;

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;

        public int Width
        {
            get => width;
            set { width = value; if (Shown != null) Shown.Width = Math.Max(2, value); }
        }
    }

    /// <summary>A column of a layout view, shown as the field of its card.</summary>
    public class LayoutViewColumn : GridColumn
    {
        public Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ScrollVisibility { Never, Always, Auto }

    public class ViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class ViewOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    /// <summary>
    /// A way of showing the grid's records. While it is the grid's main view it shows them (its
    /// columns in the grid's DataGridView) and its members act on them; otherwise it has no rows.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public ViewOptionsCustomization OptionsCustomization { get; } = new ViewOptionsCustomization();
        public ViewOptionsSelection OptionsSelection { get; } = new ViewOptionsSelection();

        public event MouseEventHandler MouseUp;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event SelectionChangedEventHandler SelectionChanged;

        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseSelectionChanged() => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());

        /// <summary>The columns shown, in order: the visible ones, by VisibleIndex.</summary>
        internal virtual IEnumerable<GridColumn> ShownColumns() =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex);

        DataGridView Grid => GridControl != null && GridControl.MainView == this ? GridControl.Grid : null;

        bool IsRow(int rowHandle) => Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count;

        public int RowCount => Grid?.Rows.Count ?? 0;
        public int DataRowCount => RowCount;

        /// <summary>The current row's handle; -1 when there is none.</summary>
        public int FocusedRowHandle
        {
            get => Grid?.CurrentCellAddress.Y ?? -1;
            set
            {
                if (IsRow(value) && Grid.Columns.Count > 0)
                    Grid.CurrentCell = Grid.Rows[value].Cells[0];
            }
        }

        /// <summary>The selected rows' handles, lowest first.</summary>
        public int[] GetSelectedRows() =>
            Grid == null ? new int[0] : Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();

        public void SelectRow(int rowHandle)
        {
            if (IsRow(rowHandle)) Grid.Rows[rowHandle].Selected = true;
        }

        public void SelectAll() => Grid?.SelectAll();

        /// <summary>The record shown in the row, when the records are a DataView or a DataTable.</summary>
        public DataRow GetDataRow(int rowHandle) => IsRow(rowHandle) ? (Grid.Rows[rowHandle].DataBoundItem as DataRowView)?.Row : null;

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetDataRow(rowHandle)?[column.FieldName];

        /// <summary>Removes the row's record from the records.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (IsRow(rowHandle)) (Grid.Rows[rowHandle].DataBoundItem as DataRowView)?.Delete();
        }

        public void RefreshData() => Grid?.Refresh();

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardOptionsView
    {
        public bool ShowQuickCustomizeButton { get; set; } = true;
    }

    public class OptionsColumnLayout
    {
        public bool AddNewColumns { get; set; } = true;
    }

    public class OptionsLayoutCard
    {
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
    }

    /// <summary>A view of cards (shown as rows; cards are never collapsed).</summary>
    public class CardView : Base.BaseView
    {
        public string CardCaptionFormat { get; set; }
        public int FocusedCardTopFieldIndex { get; set; }
        public CardOptionsView OptionsView { get; } = new CardOptionsView();
        public OptionsLayoutCard OptionsLayout { get; } = new OptionsLayoutCard();
        public Base.ScrollVisibility VertScrollVisibility { get; set; }

        public void SetCardCollapsed(int rowHandle, bool collapsed) { }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A column of a banded view.</summary>
    public class BandedGridColumn : GridColumn
    {
    }

    /// <summary>A band: the columns shown under one header.</summary>
    public class GridBand
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public List<BandedGridColumn> Columns { get; } = new List<BandedGridColumn>();
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowBands { get; set; } = true;
        public Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    /// <summary>A list of rows whose shown columns are the visible columns of its bands.</summary>
    public class AdvBandedGridView : Base.BaseView
    {
        public List<GridBand> Bands { get; } = new List<GridBand>();
        public object Images { get; set; }
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        internal override IEnumerable<GridColumn> ShownColumns() => Bands.SelectMany(b => b.Columns).Where(c => c.Visible);
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public class LayoutViewOptionsView
    {
        public bool ShowFieldHints { get; set; } = true;
        public LayoutViewMode ViewMode { get; set; }
    }

    public class LayoutViewOptionsHeaderPanel
    {
        public bool ShowCustomizeButton { get; set; } = true;
    }

    /// <summary>A field of a layout view's card.</summary>
    public class LayoutViewField : BaseLayoutItem
    {
        public int EditorPreferredWidth { get; set; }
    }

    /// <summary>The card every record of a layout view is shown in: its fields are its Items.</summary>
    public class LayoutViewCard : BaseLayoutItem
    {
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
    }

    /// <summary>A view of cards laid out by TemplateCard; its shown columns are those whose field is on the card.</summary>
    public class LayoutView : Base.BaseView
    {
        public List<BaseLayoutItem> HiddenItems { get; } = new List<BaseLayoutItem>();
        public LayoutViewCard TemplateCard { get; set; }
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewOptionsHeaderPanel OptionsHeaderPanel { get; } = new LayoutViewOptionsHeaderPanel();

        internal override IEnumerable<GridColumn> ShownColumns() =>
            Columns.OfType<LayoutViewColumn>().Where(c => TemplateCard != null && TemplateCard.Items.Contains(c.LayoutViewField));
    }
}
