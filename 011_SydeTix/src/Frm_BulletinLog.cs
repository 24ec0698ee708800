/*
 * Shows the company's bulletin operation log one page at a time in a read-only grid. DataBind asks
 * the handler for page PageIndex of PageSize rows, and the handler writes the total page count
 * back through the ref argument. The previous and next buttons keep PageIndex within 1..PageCount
 * and rebind.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataHandler;

namespace SydeTix
{
    /// <summary>
    /// 公告操作日志：本企业公告的添加、修改、发布、停止发布、删除记录，每页 20 条，最新的在前
    /// </summary>
    public class Frm_BulletinLog : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControlLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLog;
        private DevExpress.XtraGrid.Columns.GridColumn colTopic;
        private DevExpress.XtraGrid.Columns.GridColumn colOperation;
        private DevExpress.XtraGrid.Columns.GridColumn colOperater;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraEditors.SimpleButton btnPrevious;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.Label lblPage;

        private string CompanyID = IxdaVia.Util.MyUser.CompanyID.ToString();
        private const int PageSize = 20;
        /// <summary>
        /// One-based page number that starts at 1; the paging buttons keep it between 1 and
        /// PageCount.
        /// </summary>
        private int PageIndex = 1;
        private int PageCount = 1;

        public Frm_BulletinLog()
        {
            InitializeComponent();
            DataBind();
        }

        private void DataBind()
        {
            DataHandler.EpBulletinMan.BulletinOperateLog[] logs = DataAssembly.EPBulletinHandler.GetBulletinOperateLog(CompanyID, PageIndex, PageSize, ref PageCount);
            if (logs == null)
            {
                // A null result leaves the grid and the page label as they were, so the last page
                // shown stays visible.
                return;
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("Topic");
            dt.Columns.Add("Operation");
            dt.Columns.Add("Operater");
            dt.Columns.Add("OperateTime");
            foreach (DataHandler.EpBulletinMan.BulletinOperateLog log in logs)
            {
                // 操作人只显示 @ 之前的帐号
                string operater = log.Operater ?? "";
                // For example, "alice@host" shows as "alice"; an @ at position 0, or no @ at all,
                // keeps the whole string.
                int at = operater.IndexOf("@");
                dt.Rows.Add(log.Topic, log.Operation, at > 0 ? operater.Substring(0, at) : operater, log.OperateTime.ToString());
            }
            gridControlLog.DataSource = dt;
            lblPage.Text = PageIndex.ToString() + "/" + PageCount.ToString();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (PageIndex <= 1)
            {
                MessageBox.Show("已是第一页");
                return;
            }
            PageIndex -= 1;
            DataBind();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // PageCount comes from the last bind, so a count that changed on the server is seen
            // only after the next rebind.
            if (PageIndex >= PageCount)
            {
                MessageBox.Show("已是最后一页");
                return;
            }
            PageIndex += 1;
            DataBind();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.gridControlLog = new DevExpress.XtraGrid.GridControl();
            this.gridViewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTopic = JALLEVIO.EmailControl.frm_emailManagerment.Column("主题", "Topic", 0, 200);
            this.colOperation = JALLEVIO.EmailControl.frm_emailManagerment.Column("操作", "Operation", 1, 80);
            this.colOperater = JALLEVIO.EmailControl.frm_emailManagerment.Column("操作人", "Operater", 2, 100);
            this.colTime = JALLEVIO.EmailControl.frm_emailManagerment.Column("操作时间", "OperateTime", 3, 140);
            this.btnPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblPage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLog)).BeginInit();
            this.SuspendLayout();
            this.gridViewLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colTopic, colOperation, colOperater, colTime });
            this.gridViewLog.GridControl = this.gridControlLog;
            this.gridViewLog.Name = "gridViewLog";
            this.gridViewLog.OptionsBehavior.Editable = false;
            this.gridViewLog.OptionsView.ShowGroupPanel = false;
            this.gridControlLog.Location = new System.Drawing.Point(8, 8);
            this.gridControlLog.MainView = this.gridViewLog;
            this.gridControlLog.Name = "gridControlLog";
            this.gridControlLog.Size = new System.Drawing.Size(540, 330);
            this.gridControlLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewLog });
            this.lblPage.Location = new System.Drawing.Point(8, 350);
            this.lblPage.Size = new System.Drawing.Size(80, 20);
            this.lblPage.Text = "1/1";
            this.btnPrevious.Location = new System.Drawing.Point(311, 346);
            this.btnPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            this.btnNext.Location = new System.Drawing.Point(392, 346);
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnClose.Location = new System.Drawing.Point(473, 346);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(556, 378);
            this.Controls.Add(this.gridControlLog);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_BulletinLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "公告操作日志";
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLog)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
