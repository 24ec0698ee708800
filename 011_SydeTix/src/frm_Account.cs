/*
 * Shows the signed-in user's account: the balance, the services opened, and the first page of
 * consumption and package purchase records. All data is fetched once in the constructor through
 * AccountHandler. Each list goes to a read-only grid on its own tab; a failed query shows an empty
 * grid, or a failure text for the balance.
 */
using System;
using System.Collections;
using IxdaVia;

namespace SydeTix
{
    /// <summary>
    /// 帐户信息：当前用户的余额、已开通的服务、消费记录和套餐购买记录（记录各显示第一页）
    /// </summary>
    public class frm_Account : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblUser;
        private DevExpress.XtraEditors.LabelControl lblBalance;
        private DevExpress.XtraTab.XtraTabControl tabRecords;
        private DevExpress.XtraGrid.GridControl gridService;
        private DevExpress.XtraGrid.GridControl gridConsumption;
        private DevExpress.XtraGrid.GridControl gridPurchase;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        public frm_Account()
        {
            InitializeComponent();
            string userName = AgsConnection.CurrentAgsConnection.UserName;
            AccountHandler handler = new AccountHandler();
            lblUser.Text = "帐户：" + userName;
            AccountService.Account account = handler.GetBalance(userName);
            // The balance is shown with two decimals; for example, 12.5 shows as "余额：12.50 元".
            lblBalance.Text = account == null ? "余额：查询失败" : "余额：" + account.Balance.ToString("0.00") + " 元";
            // Both paged queries ask for page 1 and write their page count here; the count is not
            // shown.
            int pageCount = 0;
            gridService.DataSource = List(handler.QueryDoService(userName));
            gridConsumption.DataSource = List(handler.QueryConsumptionRecord(userName, 1, ref pageCount));
            gridPurchase.DataSource = List(handler.QueryComboPurchaseRecordPage(userName, 1, ref pageCount));
        }

        /// <summary>
        /// Null becomes an empty array, so each grid always gets a data source.
        /// </summary>
        private static IList List(IList records)
        {
            return records ?? new object[0];
        }

        /// <summary>
        /// 一页记录：一个只读的表格，列为 caption/field 对
        /// </summary>
        private static DevExpress.XtraGrid.GridControl Grid(params string[] columns)
        {
            DevExpress.XtraGrid.GridControl grid = new DevExpress.XtraGrid.GridControl();
            DevExpress.XtraGrid.Views.Grid.GridView view = new DevExpress.XtraGrid.Views.Grid.GridView();
            // Arguments come in caption/field pairs; for example,
            // ("服务","ServiceName","数量","Count") gives two columns at positions 0 and 1, each
            // passed a width of 130.
            for (int i = 0; i < columns.Length; i += 2)
            {
                view.Columns.Add(JALLEVIO.EmailControl.frm_emailManagerment.Column(columns[i], columns[i + 1], i / 2, 130));
            }
            view.GridControl = grid;
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowGroupPanel = false;
            grid.MainView = view;
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            return grid;
        }

        private DevExpress.XtraTab.XtraTabPage Page(string text, DevExpress.XtraGrid.GridControl grid)
        {
            DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
            page.Text = text;
            page.Controls.Add(grid);
            return page;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblUser = new DevExpress.XtraEditors.LabelControl();
            this.lblBalance = new DevExpress.XtraEditors.LabelControl();
            this.tabRecords = new DevExpress.XtraTab.XtraTabControl();
            this.gridService = Grid("服务", "ServiceName", "剩余数量", "ServiceCount", "计费方式", "ChargeType");
            this.gridConsumption = Grid("服务", "ServiceName", "数量", "Count", "说明", "Description", "时间", "ConsumptionTime");
            this.gridPurchase = Grid("套餐", "ComboName", "价格", "Price", "时间", "PurchaseTime");
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblUser.Location = new System.Drawing.Point(12, 12);
            this.lblBalance.Location = new System.Drawing.Point(12, 34);
            this.tabRecords.Location = new System.Drawing.Point(12, 58);
            this.tabRecords.Size = new System.Drawing.Size(540, 280);
            this.tabRecords.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                Page("已开通服务", gridService), Page("消费记录", gridConsumption), Page("套餐购买记录", gridPurchase) });
            this.btnClose.Location = new System.Drawing.Point(477, 346);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(564, 378);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.tabRecords);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frm_Account";
            this.Text = "帐户信息";
            this.ResumeLayout(false);
        }
    }
}
