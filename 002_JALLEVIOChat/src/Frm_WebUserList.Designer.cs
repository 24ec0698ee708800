using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace JALLEVIO.Chat
{
    public class Frm_WebUserList : XtraForm
    {
        #region 控件
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControlWebUserList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewWebUserList;
        private DevExpress.XtraGrid.Columns.GridColumn gCUserName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gCNikeName;
        private DevExpress.XtraGrid.Columns.GridColumn gCSex;
        private DevExpress.XtraGrid.Columns.GridColumn gCTel;
        private DevExpress.XtraGrid.Columns.GridColumn gCQq;
        private DevExpress.XtraEditors.TextEdit txtcaption;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPageIndex;
        private DevExpress.XtraEditors.SimpleButton butJumpPage;
        private DevExpress.XtraEditors.SimpleButton butLast;
        private DevExpress.XtraEditors.SimpleButton butNext;
        private DevExpress.XtraEditors.SimpleButton butPrevoius;
        private DevExpress.XtraEditors.SimpleButton butFirst;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraEditors.SimpleButton btnModify;
        private DevExpress.XtraGrid.Columns.GridColumn gCCompany;
        private DevExpress.XtraGrid.Columns.GridColumn gCMobile;
        private DevExpress.XtraGrid.Columns.GridColumn gCEmail;
        private DevExpress.XtraGrid.Columns.GridColumn gCMsn;
        private DevExpress.XtraGrid.Columns.GridColumn gCUid;
        private DevExpress.XtraGrid.Columns.GridColumn gCAgentJID;
        private DevExpress.XtraEditors.SimpleButton btnChatLog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_WebUserList));
            this.gridControlWebUserList = new DevExpress.XtraGrid.GridControl();
            this.gridViewWebUserList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gCUid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCAgentJID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCNikeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCSex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCTel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCQq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCMsn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtcaption = new DevExpress.XtraEditors.TextEdit();
            this.cmbPageIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butJumpPage = new DevExpress.XtraEditors.SimpleButton();
            this.butLast = new DevExpress.XtraEditors.SimpleButton();
            this.butNext = new DevExpress.XtraEditors.SimpleButton();
            this.butPrevoius = new DevExpress.XtraEditors.SimpleButton();
            this.butFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnModify = new DevExpress.XtraEditors.SimpleButton();
            this.btnChatLog = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlWebUserList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWebUserList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPageIndex.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlWebUserList
            // 
            this.gridControlWebUserList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlWebUserList.EmbeddedNavigator.Name = "";
            this.gridControlWebUserList.Location = new System.Drawing.Point(12, 10);
            this.gridControlWebUserList.MainView = this.gridViewWebUserList;
            this.gridControlWebUserList.Name = "gridControlWebUserList";
            this.gridControlWebUserList.Size = new System.Drawing.Size(709, 342);
            this.gridControlWebUserList.TabIndex = 0;
            this.gridControlWebUserList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewWebUserList,
            this.gridView2});
            // 
            // gridViewWebUserList
            // 
            this.gridViewWebUserList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gCUid,
            this.gCAgentJID,
            this.gCUserName,
            this.gCNikeName,
            this.gCCompany,
            this.gCSex,
            this.gCTel,
            this.gCMobile,
            this.gCQq,
            this.gCEmail,
            this.gCMsn});
            this.gridViewWebUserList.GridControl = this.gridControlWebUserList;
            this.gridViewWebUserList.Name = "gridViewWebUserList";
            this.gridViewWebUserList.OptionsBehavior.Editable = false;
            this.gridViewWebUserList.OptionsCustomization.AllowFilter = false;
            this.gridViewWebUserList.OptionsCustomization.AllowSort = false;
            this.gridViewWebUserList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewWebUserList.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewWebUserList.OptionsView.ShowGroupPanel = false;
            this.gridViewWebUserList.OptionsView.ShowIndicator = false;
            this.gridViewWebUserList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewWebUserList_FocusedRowChanged);
            this.gridViewWebUserList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewWebUserList_SelectionChanged);
            this.gridViewWebUserList.DoubleClick += new System.EventHandler(this.gridViewWebUserList_DoubleClick);
            // 
            // gCUid
            // 
            this.gCUid.Caption = "用户ID";
            this.gCUid.FieldName = "Uid";
            this.gCUid.Name = "gCUid";
            // 
            // gCAgentJID
            // 
            this.gCAgentJID.Caption = "座席";
            this.gCAgentJID.FieldName = "AgentJID";
            this.gCAgentJID.Name = "gCAgentJID";
            // 
            // gCUserName
            // 
            this.gCUserName.Caption = "真实姓名";
            this.gCUserName.FieldName = "UserName";
            this.gCUserName.Name = "gCUserName";
            this.gCUserName.Visible = true;
            this.gCUserName.VisibleIndex = 0;
            // 
            // gCNikeName
            // 
            this.gCNikeName.Caption = "昵称";
            this.gCNikeName.FieldName = "NikeName";
            this.gCNikeName.Name = "gCNikeName";
            this.gCNikeName.Visible = true;
            this.gCNikeName.VisibleIndex = 1;
            // 
            // gCCompany
            // 
            this.gCCompany.Caption = "公司";
            this.gCCompany.FieldName = "Company";
            this.gCCompany.Name = "gCCompany";
            this.gCCompany.Visible = true;
            this.gCCompany.VisibleIndex = 3;
            // 
            // gCSex
            // 
            this.gCSex.Caption = "性别";
            this.gCSex.FieldName = "Sex";
            this.gCSex.Name = "gCSex";
            this.gCSex.Visible = true;
            this.gCSex.VisibleIndex = 2;
            // 
            // gCTel
            // 
            this.gCTel.Caption = "电话";
            this.gCTel.FieldName = "Tel";
            this.gCTel.Name = "gCTel";
            this.gCTel.Visible = true;
            this.gCTel.VisibleIndex = 4;
            // 
            // gCMobile
            // 
            this.gCMobile.Caption = "手机";
            this.gCMobile.FieldName = "Mobile";
            this.gCMobile.Name = "gCMobile";
            this.gCMobile.Visible = true;
            this.gCMobile.VisibleIndex = 5;
            // 
            // gCQq
            // 
            this.gCQq.Caption = "QQ";
            this.gCQq.FieldName = "Qq";
            this.gCQq.Name = "gCQq";
            this.gCQq.Visible = true;
            this.gCQq.VisibleIndex = 7;
            // 
            // gCEmail
            // 
            this.gCEmail.Caption = "电子邮箱";
            this.gCEmail.FieldName = "Email";
            this.gCEmail.Name = "gCEmail";
            this.gCEmail.Visible = true;
            this.gCEmail.VisibleIndex = 6;
            // 
            // gCMsn
            // 
            this.gCMsn.Caption = "MSN";
            this.gCMsn.FieldName = "Msn";
            this.gCMsn.Name = "gCMsn";
            this.gCMsn.Visible = true;
            this.gCMsn.VisibleIndex = 8;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControlWebUserList;
            this.gridView2.Name = "gridView2";
            // 
            // txtcaption
            // 
            this.txtcaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtcaption.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtcaption.Location = new System.Drawing.Point(79, 364);
            this.txtcaption.Name = "txtcaption";
            this.txtcaption.Properties.Appearance.Options.UseTextOptions = true;
            this.txtcaption.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtcaption.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txtcaption.Properties.ReadOnly = true;
            this.txtcaption.Size = new System.Drawing.Size(68, 21);
            this.txtcaption.TabIndex = 26;
            // 
            // cmbPageIndex
            // 
            this.cmbPageIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbPageIndex.EditValue = "1";
            this.cmbPageIndex.Location = new System.Drawing.Point(231, 364);
            this.cmbPageIndex.Name = "cmbPageIndex";
            this.cmbPageIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPageIndex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbPageIndex.Size = new System.Drawing.Size(60, 21);
            this.cmbPageIndex.TabIndex = 25;
            // 
            // butJumpPage
            // 
            this.butJumpPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butJumpPage.Image = ((System.Drawing.Image)(resources.GetObject("butJumpPage.Image")));
            this.butJumpPage.ImageIndex = 3;
            this.butJumpPage.Location = new System.Drawing.Point(293, 363);
            this.butJumpPage.Name = "butJumpPage";
            this.butJumpPage.Size = new System.Drawing.Size(61, 23);
            this.butJumpPage.TabIndex = 24;
            this.butJumpPage.Text = "跳转";
            this.butJumpPage.Click += new System.EventHandler(this.butJumpPage_Click);
            // 
            // butLast
            // 
            this.butLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butLast.Image = ((System.Drawing.Image)(resources.GetObject("butLast.Image")));
            this.butLast.Location = new System.Drawing.Point(183, 363);
            this.butLast.Name = "butLast";
            this.butLast.Size = new System.Drawing.Size(29, 23);
            this.butLast.TabIndex = 23;
            this.butLast.ToolTip = "最后一页";
            this.butLast.Click += new System.EventHandler(this.butLast_Click);
            // 
            // butNext
            // 
            this.butNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butNext.Image = ((System.Drawing.Image)(resources.GetObject("butNext.Image")));
            this.butNext.Location = new System.Drawing.Point(151, 363);
            this.butNext.Name = "butNext";
            this.butNext.Size = new System.Drawing.Size(29, 23);
            this.butNext.TabIndex = 22;
            this.butNext.ToolTip = "下一页";
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // butPrevoius
            // 
            this.butPrevoius.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butPrevoius.Image = ((System.Drawing.Image)(resources.GetObject("butPrevoius.Image")));
            this.butPrevoius.Location = new System.Drawing.Point(44, 363);
            this.butPrevoius.Name = "butPrevoius";
            this.butPrevoius.Size = new System.Drawing.Size(29, 23);
            this.butPrevoius.TabIndex = 21;
            this.butPrevoius.ToolTip = "上一页";
            this.butPrevoius.Click += new System.EventHandler(this.butPrevoius_Click);
            // 
            // butFirst
            // 
            this.butFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butFirst.Image = ((System.Drawing.Image)(resources.GetObject("butFirst.Image")));
            this.butFirst.Location = new System.Drawing.Point(11, 363);
            this.butFirst.Name = "butFirst";
            this.butFirst.Size = new System.Drawing.Size(29, 23);
            this.butFirst.TabIndex = 20;
            this.butFirst.ToolTip = "第一页";
            this.butFirst.Click += new System.EventHandler(this.butFirst_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(655, 363);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 27;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Location = new System.Drawing.Point(577, 363);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(65, 23);
            this.btnDel.TabIndex = 28;
            this.btnDel.Text = "删除(&D)";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnModify
            // 
            this.btnModify.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModify.Location = new System.Drawing.Point(499, 363);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(65, 23);
            this.btnModify.TabIndex = 29;
            this.btnModify.Text = "修改(&M)";
            this.btnModify.Click += new System.EventHandler(this.gridViewWebUserList_DoubleClick);
            // 
            // btnChatLog
            // 
            this.btnChatLog.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnChatLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChatLog.Location = new System.Drawing.Point(411, 363);
            this.btnChatLog.Name = "btnChatLog";
            this.btnChatLog.Size = new System.Drawing.Size(75, 23);
            this.btnChatLog.TabIndex = 30;
            this.btnChatLog.Text = "聊天记录(&L)";
            this.btnChatLog.Click += new System.EventHandler(this.btnChatLog_Click);
            // 
            // Frm_WebUserList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 394);
            this.Controls.Add(this.btnChatLog);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtcaption);
            this.Controls.Add(this.cmbPageIndex);
            this.Controls.Add(this.butJumpPage);
            this.Controls.Add(this.butLast);
            this.Controls.Add(this.butNext);
            this.Controls.Add(this.butPrevoius);
            this.Controls.Add(this.butFirst);
            this.Controls.Add(this.gridControlWebUserList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_WebUserList";
            this.Text = "客户列表";
            this.Load += new System.EventHandler(this.Frm_WebUserList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlWebUserList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWebUserList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPageIndex.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 字段属性
        System.Data.DataTable dt_LstWebUser = new System.Data.DataTable();

        private Dictionary<string,DataHandler.OnlineService.WebUser> dicWebUser=new Dictionary<string,DataHandler.OnlineService.WebUser>();
        private int companyID = IxdaVia.Util.MyUser.CompanyID; 
    
        /// <summary>
        /// 页码
        /// </summary>
        private int index = 1;

        /// <summary>
        /// 页大小
        /// </summary>
        private int pageSize = 20;

        /// <summary>
        /// 页数
        /// </summary>
        private int pageCount;
     
        /// <summary>
        /// 页面状态
        /// </summary>
        private enum PageMoveType { First, Prevoius, Next, Last, Jump }
        #endregion

        #region 构造函数

        public Frm_WebUserList()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion


        #region 窗体加载


        private void Frm_WebUserList_Load(object sender, EventArgs e)
        {
            SetDataTable(dt_LstWebUser);
            Bind();

            Model.Agent myUser = IxdaVia.Util.MyUser;
            if (myUser.Role != Model.Role.客服管理员)
            {
                btnDel.Enabled = false;
            }

        }

        #endregion

        #region 绑定及设置表格

        /// <summary>
        /// 绑定
        /// </summary>
        private void Bind()
        {            
            DataHandler.OnlineService.WebUser[] webUserAry = DataHandler.DataAssembly.ClientAssHandler.QueryWebUserList(companyID, index, pageSize, ref pageCount);
            dt_LstWebUser.Rows.Clear();
            dicWebUser.Clear();
            if(webUserAry!=null && webUserAry.Length>0)
            {
                foreach(DataHandler.OnlineService.WebUser wb in webUserAry)
                {
                    System.Data.DataRow row= dt_LstWebUser.Rows.Add();
                    row["Uid"] = wb.Uid;
                    row["AgentJID"] = wb.AgentJID;
                    row["UserName"] = wb.UserName;
                    row["NikeName"] = wb.NikeName;
                    row["Sex"] = wb.Sex == 0 ? "男" : "女";
                    row["Company"] = wb.Company;
                    row["Tel"] = wb.Tel;
                    row["Mobile"] = wb.Mobile;
                    row["Email"] = wb.Email;
                    row["Qq"] = wb.Qq;
                    row["Msn"] = wb.Msn;

                    if (dicWebUser.ContainsKey(wb.Uid))
                    {
                        dicWebUser[wb.Uid] = wb;
                    }
                    else
                    {
                        dicWebUser.Add(wb.Uid, wb);
                    }
                }
            }
            if (index == 1) FillPages(pageCount);
            ShowPageIndex(index, pageCount);

            gridControlWebUserList.DataSource = dt_LstWebUser;
            gridViewWebUserList.ClearSelection();
            gridViewWebUserList.FocusedRowHandle = -1;
        }

        /// <summary>
        /// 设置表格
        /// </summary>
        /// <param name="tb"></param>
        private void SetDataTable(System.Data.DataTable tb)
        {
            System.Data.DataColumn column = tb.Columns.Add();
            column.Caption = "客户ID";
            column.ColumnName = "Uid";

            column = tb.Columns.Add();
            column.Caption = "座席";
            column.ColumnName = "AgentJID";

            column = tb.Columns.Add();
            column.Caption = "真实姓名";
            column.ColumnName = "UserName";

            column = tb.Columns.Add();
            column.Caption = "昵称";
            column.ColumnName = "NikeName";

            column = tb.Columns.Add();
            column.Caption = "性别";
            column.ColumnName = "Sex";

            column = tb.Columns.Add();
            column.Caption = "公司";
            column.ColumnName = "Company";

            column = tb.Columns.Add();
            column.Caption = "电话";
            column.ColumnName = "Tel";

            column = tb.Columns.Add();
            column.Caption = "手机";
            column.ColumnName = "Mobile";

            column = tb.Columns.Add();
            column.Caption = "电子邮箱";
            column.ColumnName = "Email";

            column = tb.Columns.Add();
            column.Caption = "QQ";
            column.ColumnName = "Qq";

            column = tb.Columns.Add();
            column.Caption = "MSN";
            column.ColumnName = "Msn";
        }
        #endregion

        #region 表格事件
        private void gridViewWebUserList_DoubleClick(object sender, EventArgs e)
        {            
            if (gridViewWebUserList.GetSelectedRows() == null || gridViewWebUserList.GetSelectedRows().Length <= 0)
                return;
            bool isAllowModify=true;
            int selectedRow= gridViewWebUserList.GetSelectedRows()[0];
            string uid = gridViewWebUserList.GetRowCellValue(selectedRow, "Uid").ToString();
            string agentJid = gridViewWebUserList.GetRowCellValue(selectedRow, "AgentJID").ToString();
            Model.Agent myUser = IxdaVia.Util.MyUser;
            if (myUser.Role != Model.Role.客服管理员)
            {
                if (string.IsNullOrEmpty(agentJid) || agentJid.ToLower() != IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.Bare.ToLower())
                {
                    isAllowModify = false;
                }
            }
            if (dicWebUser.ContainsKey(uid))
            {
                Frm_WebUser frmwu = Frm_WebUser.GetFrm(uid, dicWebUser[uid],isAllowModify);
                frmwu.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                if (isAllowModify)
                {
                    frmwu.OnModifySucceed += new Frm_WebUser.ModifySucceed(frmwu_OnModifySucceed);
                }
                frmwu.ShowDialog();       
            }              
        }

        private void frmwu_OnModifySucceed(DataHandler.OnlineService.WebUser wb)
        {
            if (dicWebUser.ContainsKey(wb.Uid))
            {
                dicWebUser[wb.Uid] = wb;
            }

            if (gridViewWebUserList.GetSelectedRows() != null && gridViewWebUserList.GetSelectedRows().Length > 0)
            {                
                    int selectedRow = gridViewWebUserList.GetSelectedRows()[0];
                    System.Data.DataRow dr = gridViewWebUserList.GetDataRow(selectedRow);
                    if (dr["Uid"].ToString() == wb.Uid)
                    {
                        dr["Uid"] = wb.Uid;
                        dr["AgentJID"] = wb.AgentJID;
                        dr["UserName"] = wb.UserName;
                        dr["NikeName"] = wb.NikeName;
                        dr["Sex"] = wb.Sex == 0 ? "男" : "女";                       
                        dr["Company"] = wb.Company;
                        dr["Tel"] = wb.Tel;
                        dr["Mobile"] = wb.Mobile;
                        dr["Email"] = wb.Email;
                        dr["Qq"] = wb.Qq;
                        dr["Msn"] = wb.Msn;                 
                    }            
            }
            
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gridViewWebUserList.GetSelectedRows() == null || gridViewWebUserList.GetSelectedRows().Length <= 0)
                return;
            if (System.Windows.Forms.MessageBox.Show("确定要删除该客户信息吗？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                int selectedRow = gridViewWebUserList.GetSelectedRows()[0];
                System.Data.DataRow dr = gridViewWebUserList.GetDataRow(selectedRow);
                string uid = gridViewWebUserList.GetRowCellValue(selectedRow, "Uid").ToString();
                int code = DataHandler.DataAssembly.ClientAssHandler.DelWebUser(uid,companyID );
                if (code > 0)
                {
                    if (dicWebUser.ContainsKey(uid))
                    {
                        dicWebUser.Remove(uid);
                    }
                    gridViewWebUserList.DeleteRow(selectedRow);
                }
            }
                
        }

        private void gridViewWebUserList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
      
        }

        #endregion

        #region 分页查找及分页操作
        private void FindPageIndex(PageMoveType type)
        {
            if (type == PageMoveType.Jump)
            {
                index = int.Parse(cmbPageIndex.Text);
            }
            else
            {
                if (!CheckMovePage(type))
                {
                    return;
                }

                index = int.Parse(cmbPageIndex.Text);
                if (type == PageMoveType.First) index = 1;
                if (type == PageMoveType.Last) index = pageCount;
                if (type == PageMoveType.Prevoius) index--;
                if (type == PageMoveType.Next) index++;
            }

            Bind();
        }

        private void FillPages(int p)
        {
            cmbPageIndex.Properties.Items.Clear();
            for (int i = 1; i <= p; i++)
            {
                cmbPageIndex.Properties.Items.Add(i);
            }
        }

        /// <summary>
        /// 显示状态栏
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="countPage">页数</param>
        private void ShowPageIndex(int pageIndex, int countPage)
        {
            if (countPage != 0)
            {
                txtcaption.Text = "第" + pageIndex + "/" + countPage + "页";
                cmbPageIndex.Text = pageIndex.ToString();
            }
            else
            {
                txtcaption.Text = "第0/0页";
            }
        }

        /// <summary>
        /// 检测移动页面权限
        /// </summary>
        /// <param name="type">移动类型</param>
        private bool CheckMovePage(PageMoveType type)
        {
            if (type == PageMoveType.Prevoius && cmbPageIndex.Text == "1")
            {
                System.Windows.Forms.MessageBox.Show("已经是第一页了", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                                  System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            if (type == PageMoveType.Next && cmbPageIndex.Text == pageCount.ToString())
            {
                System.Windows.Forms.MessageBox.Show("已经是最后一页了", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                                 System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void butNext_Click(object sender, System.EventArgs e)
        {
            FindPageIndex(PageMoveType.Next);
        }

        private void butLast_Click(object sender, System.EventArgs e)
        {
            FindPageIndex(PageMoveType.Last);
        }

        private void butPrevoius_Click(object sender, System.EventArgs e)
        {
            FindPageIndex(PageMoveType.Prevoius);
        }

        private void butFirst_Click(object sender, System.EventArgs e)
        {
            FindPageIndex(PageMoveType.First);
        }

        private void butJumpPage_Click(object sender, System.EventArgs e)
        {
            FindPageIndex(PageMoveType.Jump);
        }

        #endregion
 
        private void btnChatLog_Click(object sender, EventArgs e)
        {
            if (gridViewWebUserList.SelectedRowsCount <= 0)
                return;
            string selectedUid=gridViewWebUserList.GetRowCellValue(gridViewWebUserList.GetSelectedRows()[0],"Uid").ToString();
            Frm_RequestRecord frm = Frm_RequestRecord.GetFrm(selectedUid,1);
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.Show();
        }

        private void gridViewWebUserList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gridViewWebUserList.SelectedRowsCount <= 0)
                return;
            int selectedRow = gridViewWebUserList.GetSelectedRows()[0];
            System.Data.DataRow dr = gridViewWebUserList.GetDataRow(selectedRow);
            Model.Agent myUser = IxdaVia.Util.MyUser;

            if (myUser.Role != Model.Role.客服管理员)
            {
                
                if (dr["AgentJID"] == null || dr["AgentJID"].ToString().ToLower() != IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.Bare.ToLower())
                {
                   
                    btnChatLog.Enabled =false;
                    btnModify.Text = "查看(&V)";
                }
                else
                {
                    btnChatLog.Enabled = true;
                    btnModify.Text = "修改(&M)";
                }

            }
            else
            {
                btnChatLog.Enabled = true;
                btnModify.Text = "修改(&M)";
            }

        }

        #region 公共方法2008.11.25
        static Frm_WebUserList frm;
        public static Frm_WebUserList GetFrm()
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new Frm_WebUserList();
            }
            frm.Activate();

            return frm;
        }
        #endregion
    }
}
