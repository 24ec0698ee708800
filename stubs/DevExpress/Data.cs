// Stand-in for the DevExpress WinForms controls (DevExpress.Data), written from the program's
// calls: the selection-changed event of the grid views, sort orders and summary kinds.
using System;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    /// <summary>Raised by a grid view when its selected rows change.</summary>
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
    }
}
