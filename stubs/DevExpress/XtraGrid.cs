// Stand-in for the DevExpress WinForms controls (DevExpress.XtraGrid), written from the program's
// calls: the grid control is a control holding a DataGridView bound to the DataSource; its MainView
// (a card, grid, banded grid or layout view) decides which columns the DataGridView shows, with
// their captions, widths and edit settings. Every view shows its records as rows. A row handle is
// the row's index in the DataGridView, the focused row is its current row (the first row while it
// has none), the selected rows are its selected rows, and the main view raises the mouse, key,
// click, double-click and selection events of the DataGridView, the grid control its mouse clicks
// and double-clicks. A right click focuses the row under the mouse, as in the DevExpress
// grid. A grid view sorts its records by its grouped columns, then by its other sorted ones (groups
// are not drawn), and its CustomDrawCell sets a cell's font and colour. A column edited by an image
// combo box shows the item's picture. Levels, bands captions, cards' layout, format conditions,
// summaries and the other appearance settings are kept and have no further effect.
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
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    /// <summary>An appearance for the cells whose value meets a condition (kept, no further effect).</summary>
    public class StyleFormatCondition
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
    }

    /// <summary>A summary shown with a group (kept, no further effect).</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; }
        public string FieldName { get; }
        public string DisplayFormat { get; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { }
    }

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
            Grid.MouseUp += (s, e) =>
            {
                mainView?.RaiseMouseUp(e);
                OnMouseUp(e);
            };
            Grid.Click += (s, e) => mainView?.RaiseClick(e);
            Grid.MouseClick += (s, e) => OnMouseClick(e);
            Grid.CellFormatting += (s, e) =>
            {
                ShowPicture(e);
                (mainView as Views.Grid.GridView)?.RaiseCustomDrawCell(e);
            };
            Grid.DoubleClick += (s, e) =>
            {
                mainView?.RaiseDoubleClick(e);
                OnDoubleClick(e);
            };
            Grid.KeyDown += (s, e) => mainView?.RaiseKeyDown(e);
            Grid.SelectionChanged += (s, e) =>
            {
                mainView?.RaiseSelectionChanged();
                mainView?.RaiseFocusedRowChanged();
            };
            Grid.CellMouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !Grid.Rows[e.RowIndex].Selected && mainView != null)
                    mainView.FocusedRowHandle = e.RowIndex;
            };
        }

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        /// <summary>Whether the record navigator is shown under the rows (kept, no further effect).</summary>
        public bool UseEmbeddedNavigator { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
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
            set
            {
                dataSource = value;
                DataTable table = value as DataTable ?? (value as DataView)?.Table;
                if (mainView != null && mainView.Columns.Count == 0 && table != null)
                    PopulateColumns(table);
                Grid.DataSource = value;
                // Records given to the binding source later are shown afresh (Mono's DataGridView keeps the fields it first found).
                if (value is BindingSource binding)
                {
                    binding.DataSourceChanged -= RebindSource;
                    binding.DataSourceChanged += RebindSource;
                }
                (mainView as Views.Grid.GridView)?.ExpandAllGroups();
                mainView?.RaiseDataSourceChanged();
            }
        }

        void RebindSource(object sender, EventArgs e)
        {
            if (sender != dataSource) return;
            Grid.DataSource = null;
            Grid.DataSource = sender;
        }

        /// <summary>A view without columns gets one for each of the table's, as the DevExpress grid does.</summary>
        void PopulateColumns(DataTable table)
        {
            foreach (DataColumn c in table.Columns)
                mainView.Columns.Add(new GridColumn { Name = c.ColumnName, FieldName = c.ColumnName, Caption = c.Caption, Visible = true, VisibleIndex = c.Ordinal });
            ShowView();
        }

        /// <summary>Shows the records again as they now are.</summary>
        public void RefreshDataSource() => Grid.Refresh();

        public void BeginInit() { }
        public void EndInit() => ShowView();

        /// <summary>Gives the DataGridView the main view's columns.</summary>
        void ShowView()
        {
            Grid.Columns.Clear();
            if (mainView == null) return;
            Grid.MultiSelect = mainView.OptionsSelection.MultiSelect;
            Grid.ColumnHeadersVisible = (mainView as Views.Grid.GridView)?.OptionsView.ShowColumnHeaders ?? true;
            foreach (GridColumn c in mainView.Columns) c.View = mainView;
            foreach (GridColumn c in mainView.ShownColumns())
            {
                c.Shown = c.ColumnEdit is RepositoryItemImageComboBox ? new DataGridViewImageColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                c.Shown.DataPropertyName = c.FieldName;
                c.Shown.HeaderText = c.Caption;
                c.Shown.Name = c.Name;
                c.Shown.Width = c.Width;
                c.Shown.ReadOnly = !c.OptionsColumn.AllowEdit;
                c.Shown.SortMode = mainView.OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                Grid.Columns.Add(c.Shown);
            }
        }

        /// <summary>Shown for an item without a picture (a DataGridView draws a missing one as a red cross).</summary>
        static readonly System.Drawing.Image NoPicture = new System.Drawing.Bitmap(1, 1);

        /// <summary>A column edited by an image combo box shows the picture of the item its value stands for.</summary>
        void ShowPicture(DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewColumn shown = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex] : null;
            if (!(mainView?.Columns.FirstOrDefault(c => c.Shown == shown)?.ColumnEdit is RepositoryItemImageComboBox edit)) return;
            ImageComboBoxItem item = edit.Items.Cast<ImageComboBoxItem>().FirstOrDefault(i => Convert.ToString(i.Value) == Convert.ToString(e.Value));
            ImageList images = (edit.LargeImages ?? edit.SmallImages) as ImageList;
            e.Value = item != null && images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count ? images.Images[item.ImageIndex] : NoPicture;
            e.FormattingApplied = true;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public enum ColumnFilterType { None, Custom, Value, AutoFilter }

    /// <summary>A column's filter: a condition on the records, as a DataView's RowFilter writes it.</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString, string displayText)
        {
            Type = type;
            Value = value;
            FilterString = filterString;
            DisplayText = displayText;
        }

        public ColumnFilterType Type { get; }
        public object Value { get; }
        public string FilterString { get; }
        public string DisplayText { get; }
    }

    /// <summary>A view's columns, found by place or by name.</summary>
    public class GridColumnCollection : List<GridColumn>
    {
        public new GridColumn this[int index] => base[index];
        public GridColumn this[string name] => Find(c => c.Name == name || c.FieldName == name);
    }

    /// <summary>A sort the view starts with, as the designer writes it.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            column.SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
    }

    /// <summary>A column of a view: the field it shows, under its caption.</summary>
    public class GridColumn
    {
        int width = 75;
        string caption;
        bool visible;

        /// <summary>The DataGridView column showing it while its view is the main view.</summary>
        internal DataGridViewColumn Shown;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public int VisibleIndex { get; set; } = -1;
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnGroupInterval GroupInterval { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string ToolTip { get; set; }
        /// <summary>The column's place among the grouped ones (the first sorts first); -1 when not grouped.</summary>
        public int GroupIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder { get; set; }
        public int MinWidth { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        /// <summary>The view the column belongs to, once its grid shows it.</summary>
        internal Views.Base.BaseView View;
        ColumnFilterInfo filterInfo;

        /// <summary>The column's filter; the view shows only the records every column's filter lets through.</summary>
        public ColumnFilterInfo FilterInfo
        {
            get => filterInfo;
            set { filterInfo = value; View?.ApplyColumnsFilter(); }
        }

        public string Caption
        {
            get => caption;
            set { caption = value; if (Shown != null) Shown.HeaderText = value; }
        }

        /// <summary>Whether the column is shown; one the view shows is hidden or shown again at once.</summary>
        public bool Visible
        {
            get => visible;
            set { visible = value; if (Shown != null) Shown.Visible = value; }
        }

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
    /// <summary>Raised as a cell is drawn: the handler may set its font and colour in Appearance.</summary>
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject { Font = null };
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ScrollVisibility { Never, Always, Auto }

    public class ViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class ViewOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    /// <summary>A view with columns (the grid views are).</summary>
    public abstract class ColumnView : BaseView
    {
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
        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        /// <summary>Shows only the records that the columns' filters let through.</summary>
        internal void ApplyColumnsFilter()
        {
            string filter = string.Join(" AND ", Columns.Where(c => c.FilterInfo != null && !string.IsNullOrEmpty(c.FilterInfo.FilterString)).Select(c => "(" + c.FilterInfo.FilterString + ")"));
            object source = GridControl?.DataSource;
            if (source is BindingSource binding) binding.Filter = filter.Length == 0 ? null : filter;
            else if ((source as DataView ?? (source as DataTable)?.DefaultView) is DataView view) view.RowFilter = filter;
        }

        /// <summary>Drops every column's filter.</summary>
        public void ClearColumnsFilter()
        {
            foreach (GridColumn c in Columns) c.FilterInfo = null;
            ApplyColumnsFilter();
        }
        public ViewOptionsCustomization OptionsCustomization { get; } = new ViewOptionsCustomization();
        public ViewOptionsSelection OptionsSelection { get; } = new ViewOptionsSelection();

        public event MouseEventHandler MouseUp;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event SelectionChangedEventHandler SelectionChanged;

        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseSelectionChanged() => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());

        int focusedRow = -1;

        /// <summary>Raised once the rows' selection follows a new current row.</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        internal void RaiseFocusedRowChanged()
        {
            int row = Grid?.CurrentCellAddress.Y ?? -1;
            if (row == focusedRow) return;
            FocusedRowChangedEventArgs e = new FocusedRowChangedEventArgs(focusedRow, row);
            focusedRow = row;
            FocusedRowChanged?.Invoke(this, e);
        }

        /// <summary>The columns shown, in order: the visible ones, by VisibleIndex.</summary>
        internal virtual IEnumerable<GridColumn> ShownColumns() =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex);

        internal DataGridView Grid => GridControl != null && GridControl.MainView == this ? GridControl.Grid : null;

        bool IsRow(int rowHandle) => Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count;

        /// <summary>Whether the handle is a record's row (not a group row, not outside the rows).</summary>
        public bool IsDataRow(int rowHandle) => IsRow(rowHandle);

        public int SelectedRowsCount => Grid?.SelectedRows.Count ?? 0;

        public int RowCount => Grid?.Rows.Count ?? 0;
        public int DataRowCount => RowCount;

        /// <summary>
        /// The current row's handle; -1 when there are no rows. Mono's DataGridView makes no row
        /// current as the first records come: the first row is focused then, as in the DevExpress grid.
        /// </summary>
        public int FocusedRowHandle
        {
            get => RowCount == 0 ? -1 : Math.Max(0, Grid.CurrentCellAddress.Y);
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

        public void ClearSelection() => Grid?.ClearSelection();

        /// <summary>The record shown in the row, when the records are a DataView or a DataTable.</summary>
        public DataRow GetDataRow(int rowHandle) => IsRow(rowHandle) ? (Grid.Rows[rowHandle].DataBoundItem as DataRowView)?.Row : null;

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetDataRow(rowHandle)?[column.FieldName];

        public object GetRowCellValue(int rowHandle, string fieldName) => GetDataRow(rowHandle)?[fieldName];

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row != null) row[fieldName] = value ?? DBNull.Value;
        }

        /// <summary>The handle of the row shown at a place in the rows (rows are not regrouped here: the same number).</summary>
        public int GetRowHandle(int visibleIndex) => visibleIndex;

        /// <summary>The value in the current row's first shown column; null when there is no current row.</summary>
        public object FocusedValue
        {
            get
            {
                GridColumn column = ShownColumns().FirstOrDefault();
                return column == null || GetDataRow(FocusedRowHandle) == null ? null : GetRowCellValue(FocusedRowHandle, column);
            }
        }

        /// <summary>Raised when the grid is given other records.</summary>
        public event EventHandler DataSourceChanged;

        internal void RaiseDataSourceChanged() => DataSourceChanged?.Invoke(this, EventArgs.Empty);

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row != null) row[column.FieldName] = value ?? DBNull.Value;
        }

        public void RefreshRow(int rowHandle)
        {
            if (IsRow(rowHandle)) Grid.InvalidateRow(rowHandle);
        }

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

    /// <summary>A list of rows whose shown columns are the visible columns of its bands.</summary>
    public class AdvBandedGridView : Grid.GridView
    {
        public List<GridBand> Bands { get; } = new List<GridBand>();
        public Card.OptionsLayoutCard OptionsLayout { get; } = new Card.OptionsLayoutCard();

        internal override IEnumerable<GridColumn> ShownColumns() => Bands.SelectMany(b => b.Columns).Where(c => c.Visible);
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GroupDrawMode { Default, Standard, Office2003 }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
        /// <summary>Whether cells may be edited (cells here are never edited in place).</summary>
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public int ColumnFilterPopupRowCount { get; set; }
        public bool UseNewCustomFilterDialog { get; set; }
        public bool ShowAllTableValuesInFilterPopup { get; set; }
        public int MaxCheckedListItemCount { get; set; }
        public int MRUColumnFilterListCount { get; set; }
        public int MRUFilterListCount { get; set; }
        public int MRUFilterListPopupCount { get; set; }
    }

    public class GridOptionsView
    {
        bool showColumnHeaders = true;
        internal GridView View;

        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public GroupDrawMode GroupDrawMode { get; set; }
        public bool ShowBands { get; set; } = true;
        public Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        /// <summary>Whether a row of filter boxes is shown above the rows (kept, no further effect).</summary>
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowVertLines { get; set; } = true;

        /// <summary>Whether the column captions are shown above the rows.</summary>
        public bool ShowColumnHeaders
        {
            get => showColumnHeaders;
            set { showColumnHeaders = value; if (View?.Grid != null) View.Grid.ColumnHeadersVisible = value; }
        }
    }

    public class GridViewAppearances
    {
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
    }

    /// <summary>Which scroll bars a view shows.</summary>
    [Flags]
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

    /// <summary>Print settings (kept, no further effect).</summary>
    public class GridOptionsPrint
    {
        public bool ExpandAllDetails { get; set; }
    }

    /// <summary>Raised when an editor is wanted for a cell the user edits (cells here are never edited in place).</summary>
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    /// <summary>A list of rows with column captions; records sorted by the grouped, then the sorted columns.</summary>
    public class GridView : Base.ColumnView
    {
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();

        public GridView()
        {
            OptionsView.View = this;
        }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public int IndicatorWidth { get; set; }
        public int RowSeparatorHeight { get; set; }
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public ScrollStyleFlags ScrollStyle { get; set; } = ScrollStyleFlags.LiveVertScroll | ScrollStyleFlags.LiveHorzScroll;
        /// <summary>Raised to word a filter for the filter panel (no panel here).</summary>
        public event DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler CustomFilterDisplayText;

        /// <summary>Opens or closes a group row (groups are shown as sorted rows here: nothing to do).</summary>
        public void SetRowExpanded(int rowHandle, bool expanded) { }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public List<StyleFormatCondition> FormatConditions { get; } = new List<StyleFormatCondition>();
        public int GroupCount { get; set; }
        public string GroupFormat { get; set; }
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public object Images { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();

        /// <summary>The grouped columns, in their GroupIndex order.</summary>
        public List<GridColumn> GroupedColumns => Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;

        /// <summary>Sorts the records as the grouped and sorted columns say (groups are shown as sorted rows).</summary>
        public void ExpandAllGroups()
        {
            if (GroupCount > 0 && SortInfo.Count > 0 && !Columns.Any(c => c.GroupIndex >= 0))
                SortInfo[0].Column.GroupIndex = 0;
            object source = GridControl?.DataSource;
            DataView records = source as DataView ?? (source as DataTable)?.DefaultView;
            if (records == null) return;
            IEnumerable<GridColumn> sorted = GroupedColumns.Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None));
            records.Sort = string.Join(", ", sorted.Select(c => "[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : "")));
        }

        internal void RaiseCustomDrawCell(DataGridViewCellFormattingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn column = Columns.FirstOrDefault(c => c.Shown == Grid.Columns[e.ColumnIndex]);
            var args = new RowCellCustomDrawEventArgs(e.RowIndex, column);
            CustomDrawCell(this, args);
            if (args.Appearance.Font != null) e.CellStyle.Font = args.Appearance.Font;
            if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
        }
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
