/*
 * Shows faxes in a grid. After InitializeComponent builds the columns, the constructor binds the
 * first table of DealFax.ListTask, and the grid's field names must match that table's columns.
 */
using DevExpress.XtraEditors;

namespace GaldaRia.Control
{
    /// <summary>
    /// 传真列表：显示 DealFax 列出的传真
    /// </summary>
    public partial class UcFax : XtraUserControl
    {
        private DealFax m_DealFax = new DealFax();

        public UcFax()
        {
            InitializeComponent();
            ListFax();
        }

        /// <summary>
        /// 列出传真
        /// </summary>
        private void ListFax()
        {
            gridControlFax.DataSource = m_DealFax.ListTask().Tables[0];
        }
    }
}
