namespace JALLEVIO.Chat
{
    partial class UcManageList
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcManageList));
            this.mglstIdPic = new System.Windows.Forms.ImageList(this.components);
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkAutoMatching = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkAutoResponse = new DevExpress.XtraEditors.CheckEdit();
            this.cmbbInviteSelect = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblInvite = new DevExpress.XtraEditors.LabelControl();
            this.mglstRightKey_Operation = new System.Windows.Forms.ImageList(this.components);
            this.lblInviteTitle = new DevExpress.XtraEditors.LabelControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.bindSource_GV = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.WebUserID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.State = new DevExpress.XtraGrid.Columns.GridColumn();
            this.VisitorsID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WebUserNick = new DevExpress.XtraGrid.Columns.GridColumn();
            this.City = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Count = new DevExpress.XtraGrid.Columns.GridColumn();
            this.strState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StayTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Title = new DevExpress.XtraGrid.Columns.GridColumn();
            this.URL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.sBtnInvite = new DevExpress.XtraEditors.SimpleButton();
            this.pcltop1 = new DevExpress.XtraEditors.PanelControl();
            this.chkWebChatAutoResponse = new DevExpress.XtraEditors.CheckEdit();
            this.lblWebUserList = new DevExpress.XtraEditors.LabelControl();
            this.lblQueriesRecord = new DevExpress.XtraEditors.LabelControl();
            this.lblAssessment = new DevExpress.XtraEditors.LabelControl();
            this.lblContact = new DevExpress.XtraEditors.LabelControl();
            this.lblMatchedClient = new DevExpress.XtraEditors.LabelControl();
            this.lblRemove = new DevExpress.XtraEditors.LabelControl();
            this.lblStop = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Response = new DevExpress.XtraEditors.LabelControl();
            this.lblWebChatTitle = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gv_ManageList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColu_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_img = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gColu_NickName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_reqTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_waitTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_serverTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_IP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_NetworkInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_ClientType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_TimeZone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_OS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_serverMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_jid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_CurrentDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColu_LinkMan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGrp = new DevExpress.XtraNavBar.NavBarGroup();
            this.tmr_ServiceTime = new System.Windows.Forms.Timer(this.components);
            this.barManager_User = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnItem_Remove = new DevExpress.XtraBars.BarButtonItem();
            this.btnItem_AddFriend = new DevExpress.XtraBars.BarButtonItem();
            this.btnItem_Response = new DevExpress.XtraBars.BarButtonItem();
            this.btnItem_Stop = new DevExpress.XtraBars.BarButtonItem();
            this.btnItem_ExamineInfo = new DevExpress.XtraBars.BarButtonItem();
            this.btnItem_XieTong = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnItem_ForwordUser = new DevExpress.XtraBars.BarButtonItem();
            this.btnItemUserInfo = new DevExpress.XtraBars.BarButtonItem();
            this.btnItemMethedClient = new DevExpress.XtraBars.BarButtonItem();
            this.btnItemAddLinkMan = new DevExpress.XtraBars.BarButtonItem();
            this.btnClientAss = new DevExpress.XtraBars.BarButtonItem();
            this.btnClientRecord = new DevExpress.XtraBars.BarButtonItem();
            this.btnClient = new DevExpress.XtraBars.BarButtonItem();
            this.bBtnInviteWebUser = new DevExpress.XtraBars.BarButtonItem();
            this.bBtnDelWebUser = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddWebUserInfo = new DevExpress.XtraBars.BarButtonItem();
            this.btnInviteAddWebUserInfo = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.popMenuRightKey = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tmr_Invite = new System.Windows.Forms.Timer(this.components);
            this.popInvite = new DevExpress.XtraBars.PopupMenu(this.components);
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoMatching.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoResponse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbbInviteSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSource_GV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcltop1)).BeginInit();
            this.pcltop1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWebChatAutoResponse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ManageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_User)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMenuRightKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popInvite)).BeginInit();
            this.SuspendLayout();
            // 
            // mglstIdPic
            // 
            this.mglstIdPic.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mglstIdPic.ImageStream")));
            this.mglstIdPic.TransparentColor = System.Drawing.Color.Transparent;
            this.mglstIdPic.Images.SetKeyName(0, "48_icon05.gif");
            this.mglstIdPic.Images.SetKeyName(1, "csproj_4502.ico");
            this.mglstIdPic.Images.SetKeyName(2, "GrooveShellExtensions_30055.ico");
            this.mglstIdPic.Images.SetKeyName(3, "Microsoft_210.ico");
            this.mglstIdPic.Images.SetKeyName(4, "kdmconfig.ico");
            this.mglstIdPic.Images.SetKeyName(5, "ie(1).gif");
            this.mglstIdPic.Images.SetKeyName(6, "nicepc.ico");
            this.mglstIdPic.Images.SetKeyName(7, "ktalkd.ico");
            this.mglstIdPic.Images.SetKeyName(8, "kdmconfig.ico");
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.splitContainerControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(631, 267);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl2);
            this.splitContainerControl1.Panel1.Controls.Add(this.sBtnInvite);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.pcltop1);
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(631, 267);
            this.splitContainerControl1.SplitterPosition = 112;
            this.splitContainerControl1.TabIndex = 10;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.chkAutoMatching);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.chkAutoResponse);
            this.panelControl1.Controls.Add(this.cmbbInviteSelect);
            this.panelControl1.Controls.Add(this.lblInvite);
            this.panelControl1.Controls.Add(this.lblInviteTitle);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(627, 24);
            this.panelControl1.TabIndex = 13;
            // 
            // chkAutoMatching
            // 
            this.chkAutoMatching.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAutoMatching.EditValue = true;
            this.chkAutoMatching.Location = new System.Drawing.Point(272, 3);
            this.chkAutoMatching.Name = "chkAutoMatching";
            this.chkAutoMatching.Properties.Caption = "自动识别";
            this.chkAutoMatching.Size = new System.Drawing.Size(73, 19);
            this.chkAutoMatching.TabIndex = 19;
            this.chkAutoMatching.TabStop = false;
            this.chkAutoMatching.CheckedChanged += new System.EventHandler(this.chkAutoMatching_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Location = new System.Drawing.Point(461, 5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 16;
            this.labelControl3.Text = "筛选：";
            // 
            // chkAutoResponse
            // 
            this.chkAutoResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAutoResponse.EditValue = true;
            this.chkAutoResponse.Location = new System.Drawing.Point(346, 3);
            this.chkAutoResponse.Name = "chkAutoResponse";
            this.chkAutoResponse.Properties.Caption = "邀请后自动应答";
            this.chkAutoResponse.Size = new System.Drawing.Size(111, 19);
            this.chkAutoResponse.TabIndex = 18;
            this.chkAutoResponse.CheckedChanged += new System.EventHandler(this.chkAutoResponse_CheckedChanged);
            // 
            // cmbbInviteSelect
            // 
            this.cmbbInviteSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbbInviteSelect.EditValue = "可邀请";
            this.cmbbInviteSelect.Location = new System.Drawing.Point(497, 2);
            this.cmbbInviteSelect.Name = "cmbbInviteSelect";
            this.cmbbInviteSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbbInviteSelect.Properties.Items.AddRange(new object[] {
            "全部",
            "可邀请",
            "正在浏览",
            "正在邀请",
            "已拒绝",
            "正在会话"});
            this.cmbbInviteSelect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbbInviteSelect.Size = new System.Drawing.Size(100, 21);
            this.cmbbInviteSelect.TabIndex = 15;
            this.cmbbInviteSelect.SelectedIndexChanged += new System.EventHandler(this.cmbbInviteSelect_SelectedIndexChanged);
            // 
            // lblInvite
            // 
            this.lblInvite.Appearance.ImageIndex = 10;
            this.lblInvite.Appearance.ImageList = this.mglstRightKey_Operation;
            this.lblInvite.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lblInvite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInvite.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblInvite.Enabled = false;
            this.lblInvite.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblInvite.LineColor = System.Drawing.Color.Black;
            this.lblInvite.LineVisible = true;
            this.lblInvite.Location = new System.Drawing.Point(108, 2);
            this.lblInvite.Name = "lblInvite";
            this.lblInvite.Size = new System.Drawing.Size(47, 22);
            this.lblInvite.TabIndex = 14;
            this.lblInvite.Text = "邀请";
            this.lblInvite.Click += new System.EventHandler(this.sBtnInvite_Click);
            // 
            // mglstRightKey_Operation
            // 
            this.mglstRightKey_Operation.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mglstRightKey_Operation.ImageStream")));
            this.mglstRightKey_Operation.TransparentColor = System.Drawing.Color.Transparent;
            this.mglstRightKey_Operation.Images.SetKeyName(0, "XL12CNV_278.ico");
            this.mglstRightKey_Operation.Images.SetKeyName(1, "XL12CNV_279.ico");
            this.mglstRightKey_Operation.Images.SetKeyName(2, "OUTLLIBR_9767.ico");
            this.mglstRightKey_Operation.Images.SetKeyName(3, "collab.cpl_I03e9_0409.png");
            this.mglstRightKey_Operation.Images.SetKeyName(4, "28.png");
            this.mglstRightKey_Operation.Images.SetKeyName(5, "kdmconfig.ico");
            this.mglstRightKey_Operation.Images.SetKeyName(6, "匹配客户.ico");
            this.mglstRightKey_Operation.Images.SetKeyName(7, "服务记录查询.ico");
            this.mglstRightKey_Operation.Images.SetKeyName(8, "会话评估.ico");
            this.mglstRightKey_Operation.Images.SetKeyName(9, "未命名.jpg");
            this.mglstRightKey_Operation.Images.SetKeyName(10, "邀请(27,43).png");
            this.mglstRightKey_Operation.Images.SetKeyName(11, "添加查看(42,40).png");
            this.mglstRightKey_Operation.Images.SetKeyName(12, "会话(49,33).png");
            // 
            // lblInviteTitle
            // 
            this.lblInviteTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInviteTitle.Appearance.Options.UseFont = true;
            this.lblInviteTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblInviteTitle.Location = new System.Drawing.Point(2, 2);
            this.lblInviteTitle.Name = "lblInviteTitle";
            this.lblInviteTitle.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.lblInviteTitle.Size = new System.Drawing.Size(106, 17);
            this.lblInviteTitle.TabIndex = 10;
            this.lblInviteTitle.Text = "网站访客列表(0)  ";
            // 
            // gridControl2
            // 
            this.gridControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl2.DataSource = this.bindSource_GV;
            this.gridControl2.EmbeddedNavigator.Name = "";
            this.gridControl2.Location = new System.Drawing.Point(0, 23);
            this.gridControl2.MainView = this.gridView1;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit3,
            this.repositoryItemButtonEdit2,
            this.repositoryItemImageComboBox2});
            this.gridControl2.Size = new System.Drawing.Size(626, 91);
            this.gridControl2.TabIndex = 12;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridView1.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.Gainsboro;
            this.gridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.gridView1.Appearance.Row.BackColor2 = System.Drawing.Color.Transparent;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.Row.Options.UseForeColor = true;
            this.gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridView1.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.Gainsboro;
            this.gridView1.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Transparent;
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView1.AppearancePrint.Row.ForeColor = System.Drawing.Color.Black;
            this.gridView1.AppearancePrint.Row.Options.UseForeColor = true;
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.WebUserID,
            this.State,
            this.VisitorsID,
            this.WebUserNick,
            this.City,
            this.Count,
            this.strState,
            this.StayTime,
            this.IP,
            this.Title,
            this.URL});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl2;
            this.gridView1.GroupFormat = "";
            this.gridView1.Images = this.mglstIdPic;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick_1);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell_1);
            this.gridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            // 
            // WebUserID
            // 
            this.WebUserID.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("WebUserID.AppearanceHeader.Image")));
            this.WebUserID.AppearanceHeader.Options.UseImage = true;
            this.WebUserID.Caption = "访客ID";
            this.WebUserID.FieldName = "WebUserID";
            this.WebUserID.Name = "WebUserID";
            this.WebUserID.OptionsColumn.AllowMove = false;
            this.WebUserID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.WebUserID.OptionsColumn.FixedWidth = true;
            this.WebUserID.Width = 120;
            // 
            // State
            // 
            this.State.Caption = "状态ID";
            this.State.FieldName = "State";
            this.State.Name = "State";
            // 
            // VisitorsID
            // 
            this.VisitorsID.Caption = "访问ID";
            this.VisitorsID.FieldName = "VisitorsID";
            this.VisitorsID.Name = "VisitorsID";
            // 
            // WebUserNick
            // 
            this.WebUserNick.Caption = "昵称";
            this.WebUserNick.FieldName = "WebUserNick";
            this.WebUserNick.Name = "WebUserNick";
            this.WebUserNick.Visible = true;
            this.WebUserNick.VisibleIndex = 0;
            this.WebUserNick.Width = 80;
            // 
            // City
            // 
            this.City.Caption = "城市";
            this.City.FieldName = "City";
            this.City.Name = "City";
            this.City.OptionsColumn.AllowMove = false;
            this.City.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.City.OptionsColumn.FixedWidth = true;
            this.City.Visible = true;
            this.City.VisibleIndex = 1;
            this.City.Width = 120;
            // 
            // Count
            // 
            this.Count.Caption = "访问次数";
            this.Count.FieldName = "Count";
            this.Count.Name = "Count";
            this.Count.Visible = true;
            this.Count.VisibleIndex = 2;
            // 
            // strState
            // 
            this.strState.Caption = "状态";
            this.strState.FieldName = "strState";
            this.strState.Name = "strState";
            this.strState.Visible = true;
            this.strState.VisibleIndex = 3;
            // 
            // StayTime
            // 
            this.StayTime.Caption = "停留时间";
            this.StayTime.FieldName = "StayTime";
            this.StayTime.Name = "StayTime";
            this.StayTime.Visible = true;
            this.StayTime.VisibleIndex = 4;
            // 
            // IP
            // 
            this.IP.Caption = "IP地址";
            this.IP.FieldName = "IP";
            this.IP.Name = "IP";
            this.IP.OptionsColumn.AllowMove = false;
            this.IP.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.IP.OptionsColumn.FixedWidth = true;
            this.IP.Visible = true;
            this.IP.VisibleIndex = 5;
            this.IP.Width = 115;
            // 
            // Title
            // 
            this.Title.Caption = "页面标题";
            this.Title.FieldName = "Title";
            this.Title.Name = "Title";
            this.Title.OptionsColumn.AllowMove = false;
            this.Title.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.Title.OptionsColumn.FixedWidth = true;
            this.Title.Visible = true;
            this.Title.VisibleIndex = 6;
            this.Title.Width = 180;
            // 
            // URL
            // 
            this.URL.Caption = "页面地址";
            this.URL.FieldName = "URL";
            this.URL.Name = "URL";
            this.URL.Visible = true;
            this.URL.VisibleIndex = 7;
            this.URL.Width = 161;
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemTextEdit3.Appearance.Options.UseImage = true;
            this.repositoryItemTextEdit3.AppearanceDisabled.Options.UseImage = true;
            this.repositoryItemTextEdit3.AppearanceFocused.Options.UseImage = true;
            this.repositoryItemTextEdit3.AppearanceReadOnly.Options.UseImage = true;
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit2.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit2.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit2.Appearance.Options.UseBackColor = true;
            this.repositoryItemButtonEdit2.Appearance.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit2.Appearance.Options.UseImage = true;
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            // 
            // repositoryItemImageComboBox2
            // 
            this.repositoryItemImageComboBox2.AutoHeight = false;
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemImageComboBox2.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.repositoryItemImageComboBox2.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemImageComboBox2.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "0", 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "1", 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "2", 6)});
            this.repositoryItemImageComboBox2.LargeImages = this.mglstIdPic;
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // sBtnInvite
            // 
            this.sBtnInvite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnInvite.Location = new System.Drawing.Point(523, 1);
            this.sBtnInvite.Name = "sBtnInvite";
            this.sBtnInvite.Size = new System.Drawing.Size(94, 22);
            this.sBtnInvite.TabIndex = 9;
            this.sBtnInvite.Text = "邀请会话";
            this.sBtnInvite.Visible = false;
            this.sBtnInvite.Click += new System.EventHandler(this.sBtnInvite_Click);
            // 
            // pcltop1
            // 
            this.pcltop1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcltop1.Controls.Add(this.chkWebChatAutoResponse);
            this.pcltop1.Controls.Add(this.lblWebUserList);
            this.pcltop1.Controls.Add(this.lblQueriesRecord);
            this.pcltop1.Controls.Add(this.lblAssessment);
            this.pcltop1.Controls.Add(this.lblContact);
            this.pcltop1.Controls.Add(this.lblMatchedClient);
            this.pcltop1.Controls.Add(this.lblRemove);
            this.pcltop1.Controls.Add(this.lblStop);
            this.pcltop1.Controls.Add(this.lbl_Response);
            this.pcltop1.Controls.Add(this.lblWebChatTitle);
            this.pcltop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcltop1.Location = new System.Drawing.Point(0, 0);
            this.pcltop1.Name = "pcltop1";
            this.pcltop1.Size = new System.Drawing.Size(627, 24);
            this.pcltop1.TabIndex = 1;
            // 
            // chkWebChatAutoResponse
            // 
            this.chkWebChatAutoResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkWebChatAutoResponse.Location = new System.Drawing.Point(537, 2);
            this.chkWebChatAutoResponse.Name = "chkWebChatAutoResponse";
            this.chkWebChatAutoResponse.Properties.Caption = "自动应答";
            this.chkWebChatAutoResponse.Size = new System.Drawing.Size(102, 19);
            this.chkWebChatAutoResponse.TabIndex = 20;
            // 
            // lblWebUserList
            // 
            this.lblWebUserList.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWebUserList.Appearance.ImageIndex = 3;
            this.lblWebUserList.Appearance.ImageList = this.mglstRightKey_Operation;
            this.lblWebUserList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lblWebUserList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWebUserList.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblWebUserList.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblWebUserList.LineVisible = true;
            this.lblWebUserList.Location = new System.Drawing.Point(532, 0);
            this.lblWebUserList.Name = "lblWebUserList";
            this.lblWebUserList.Size = new System.Drawing.Size(71, 22);
            this.lblWebUserList.TabIndex = 19;
            this.lblWebUserList.Text = "客户管理";
            this.lblWebUserList.Visible = false;
            this.lblWebUserList.Click += new System.EventHandler(this.lblWebUserList_Click);
            // 
            // lblQueriesRecord
            // 
            this.lblQueriesRecord.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQueriesRecord.Appearance.ImageIndex = 7;
            this.lblQueriesRecord.Appearance.ImageList = this.mglstRightKey_Operation;
            this.lblQueriesRecord.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lblQueriesRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQueriesRecord.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblQueriesRecord.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblQueriesRecord.LineVisible = true;
            this.lblQueriesRecord.Location = new System.Drawing.Point(461, 0);
            this.lblQueriesRecord.Name = "lblQueriesRecord";
            this.lblQueriesRecord.Size = new System.Drawing.Size(71, 22);
            this.lblQueriesRecord.TabIndex = 16;
            this.lblQueriesRecord.Text = "客服记录";
            this.lblQueriesRecord.Click += new System.EventHandler(this.lblQueriesRecord_Click);
            // 
            // lblAssessment
            // 
            this.lblAssessment.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAssessment.Appearance.ImageIndex = 8;
            this.lblAssessment.Appearance.ImageList = this.mglstRightKey_Operation;
            this.lblAssessment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lblAssessment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAssessment.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAssessment.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblAssessment.LineVisible = true;
            this.lblAssessment.Location = new System.Drawing.Point(390, 0);
            this.lblAssessment.Name = "lblAssessment";
            this.lblAssessment.Size = new System.Drawing.Size(71, 22);
            this.lblAssessment.TabIndex = 18;
            this.lblAssessment.Text = "会话评估";
            this.lblAssessment.Click += new System.EventHandler(this.lblAssessment_Click);
            // 
            // lblContact
            // 
            this.lblContact.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblContact.Appearance.ImageIndex = 9;
            this.lblContact.Appearance.ImageList = this.mglstRightKey_Operation;
            this.lblContact.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lblContact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContact.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblContact.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblContact.LineVisible = true;
            this.lblContact.Location = new System.Drawing.Point(307, 0);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(83, 22);
            this.lblContact.TabIndex = 17;
            this.lblContact.Text = "添加联系人";
            this.lblContact.Visible = false;
            this.lblContact.Click += new System.EventHandler(this.lblContact_Click);
            // 
            // lblMatchedClient
            // 
            this.lblMatchedClient.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMatchedClient.Appearance.ImageIndex = 6;
            this.lblMatchedClient.Appearance.ImageList = this.mglstRightKey_Operation;
            this.lblMatchedClient.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lblMatchedClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMatchedClient.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMatchedClient.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblMatchedClient.LineVisible = true;
            this.lblMatchedClient.Location = new System.Drawing.Point(236, 0);
            this.lblMatchedClient.Name = "lblMatchedClient";
            this.lblMatchedClient.Size = new System.Drawing.Size(71, 22);
            this.lblMatchedClient.TabIndex = 15;
            this.lblMatchedClient.Text = "匹配客户";
            this.lblMatchedClient.Visible = false;
            this.lblMatchedClient.Click += new System.EventHandler(this.lblMatchedClient_Click);
            // 
            // lblRemove
            // 
            this.lblRemove.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRemove.Appearance.ImageIndex = 2;
            this.lblRemove.Appearance.ImageList = this.mglstRightKey_Operation;
            this.lblRemove.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lblRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRemove.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRemove.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblRemove.LineVisible = true;
            this.lblRemove.Location = new System.Drawing.Point(189, 0);
            this.lblRemove.Name = "lblRemove";
            this.lblRemove.Size = new System.Drawing.Size(47, 22);
            this.lblRemove.TabIndex = 14;
            this.lblRemove.Text = "转接";
            this.lblRemove.MouseLeave += new System.EventHandler(this.lblRemove_MouseLeave);
            this.lblRemove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblRemove_MouseMove);
            this.lblRemove.Click += new System.EventHandler(this.lblRemove_Click);
            // 
            // lblStop
            // 
            this.lblStop.Appearance.ImageIndex = 1;
            this.lblStop.Appearance.ImageList = this.mglstRightKey_Operation;
            this.lblStop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lblStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStop.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStop.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblStop.LineVisible = true;
            this.lblStop.Location = new System.Drawing.Point(142, 0);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(47, 22);
            this.lblStop.TabIndex = 11;
            this.lblStop.Text = "停止";
            this.lblStop.MouseLeave += new System.EventHandler(this.lblStop_MouseLeave);
            this.lblStop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblStop_MouseMove);
            this.lblStop.Click += new System.EventHandler(this.lblStop_Click);
            // 
            // lbl_Response
            // 
            this.lbl_Response.Appearance.ImageIndex = 0;
            this.lbl_Response.Appearance.ImageList = this.mglstRightKey_Operation;
            this.lbl_Response.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lbl_Response.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Response.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Response.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lbl_Response.LineColor = System.Drawing.Color.Black;
            this.lbl_Response.LineVisible = true;
            this.lbl_Response.Location = new System.Drawing.Point(95, 0);
            this.lbl_Response.Name = "lbl_Response";
            this.lbl_Response.Size = new System.Drawing.Size(47, 22);
            this.lbl_Response.TabIndex = 13;
            this.lbl_Response.Text = "应答";
            this.lbl_Response.MouseLeave += new System.EventHandler(this.lbl_Response_MouseLeave);
            this.lbl_Response.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_Response_MouseMove);
            this.lbl_Response.Click += new System.EventHandler(this.lbl_Response_Click);
            // 
            // lblWebChatTitle
            // 
            this.lblWebChatTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebChatTitle.Appearance.Options.UseFont = true;
            this.lblWebChatTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblWebChatTitle.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
            this.lblWebChatTitle.Location = new System.Drawing.Point(0, 0);
            this.lblWebChatTitle.Name = "lblWebChatTitle";
            this.lblWebChatTitle.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.lblWebChatTitle.Size = new System.Drawing.Size(95, 17);
            this.lblWebChatTitle.TabIndex = 3;
            this.lblWebChatTitle.Text = "会话列表(0/0)  ";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataSource = this.bindSource_GV;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(0, 25);
            this.gridControl1.MainView = this.gv_ManageList;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemImageComboBox1});
            this.gridControl1.Size = new System.Drawing.Size(626, 119);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_ManageList});
            // 
            // gv_ManageList
            // 
            this.gv_ManageList.Appearance.FocusedRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gv_ManageList.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.Gainsboro;
            this.gv_ManageList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gv_ManageList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gv_ManageList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gv_ManageList.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.gv_ManageList.Appearance.Row.BackColor2 = System.Drawing.Color.Transparent;
            this.gv_ManageList.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gv_ManageList.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gv_ManageList.Appearance.Row.Options.UseBackColor = true;
            this.gv_ManageList.Appearance.Row.Options.UseFont = true;
            this.gv_ManageList.Appearance.Row.Options.UseForeColor = true;
            this.gv_ManageList.Appearance.SelectedRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gv_ManageList.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.Gainsboro;
            this.gv_ManageList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Transparent;
            this.gv_ManageList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gv_ManageList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gv_ManageList.AppearancePrint.Row.ForeColor = System.Drawing.Color.Black;
            this.gv_ManageList.AppearancePrint.Row.Options.UseForeColor = true;
            this.gv_ManageList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gv_ManageList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColu_ID,
            this.gColu_img,
            this.gColu_NickName,
            this.gColu_reqTime,
            this.gColu_waitTime,
            this.gColu_serverTime,
            this.gColu_IP,
            this.gColu_NetworkInfo,
            this.gColu_ClientType,
            this.gColu_TimeZone,
            this.gColu_OS,
            this.gColu_serverMode,
            this.gColu_jid,
            this.gColu_CurrentDateTime,
            this.gColu_LinkMan});
            this.gv_ManageList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gv_ManageList.GridControl = this.gridControl1;
            this.gv_ManageList.GroupFormat = "";
            this.gv_ManageList.Images = this.mglstIdPic;
            this.gv_ManageList.Name = "gv_ManageList";
            this.gv_ManageList.OptionsBehavior.Editable = false;
            this.gv_ManageList.OptionsCustomization.AllowFilter = false;
            this.gv_ManageList.OptionsCustomization.AllowSort = false;
            this.gv_ManageList.OptionsMenu.EnableColumnMenu = false;
            this.gv_ManageList.OptionsMenu.EnableFooterMenu = false;
            this.gv_ManageList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gv_ManageList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gv_ManageList.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gv_ManageList.OptionsSelection.MultiSelect = true;
            this.gv_ManageList.OptionsView.ShowGroupPanel = false;
            this.gv_ManageList.OptionsView.ShowIndicator = false;
            this.gv_ManageList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gColu_CurrentDateTime, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gv_ManageList.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gv_ManageList.Click += new System.EventHandler(this.gv_ManageList_Click);
            this.gv_ManageList.DataSourceChanged += new System.EventHandler(this.gv_ManageList_DataSourceChanged);
            this.gv_ManageList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gv_ManageList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gv_ManageList_MouseUp);
            // 
            // gColu_ID
            // 
            this.gColu_ID.FieldName = "ClientID";
            this.gColu_ID.MinWidth = 10;
            this.gColu_ID.Name = "gColu_ID";
            this.gColu_ID.Visible = true;
            this.gColu_ID.VisibleIndex = 0;
            this.gColu_ID.Width = 10;
            // 
            // gColu_img
            // 
            this.gColu_img.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gColu_img.FieldName = "ClientIMG";
            this.gColu_img.ImageIndex = 5;
            this.gColu_img.MinWidth = 10;
            this.gColu_img.Name = "gColu_img";
            this.gColu_img.OptionsColumn.AllowEdit = false;
            this.gColu_img.OptionsColumn.AllowFocus = false;
            this.gColu_img.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gColu_img.OptionsColumn.AllowSize = false;
            this.gColu_img.OptionsColumn.FixedWidth = true;
            this.gColu_img.OptionsColumn.ReadOnly = true;
            this.gColu_img.OptionsColumn.ShowCaption = false;
            this.gColu_img.Visible = true;
            this.gColu_img.VisibleIndex = 1;
            this.gColu_img.Width = 21;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemImageComboBox1.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.repositoryItemImageComboBox1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "0", 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "1", 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "2", 6)});
            this.repositoryItemImageComboBox1.LargeImages = this.mglstIdPic;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // gColu_NickName
            // 
            this.gColu_NickName.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("gColu_NickName.AppearanceHeader.Image")));
            this.gColu_NickName.AppearanceHeader.Options.UseImage = true;
            this.gColu_NickName.Caption = "昵称";
            this.gColu_NickName.FieldName = "ClientNickName";
            this.gColu_NickName.Name = "gColu_NickName";
            this.gColu_NickName.OptionsColumn.AllowMove = false;
            this.gColu_NickName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gColu_NickName.OptionsColumn.FixedWidth = true;
            this.gColu_NickName.Visible = true;
            this.gColu_NickName.VisibleIndex = 2;
            this.gColu_NickName.Width = 60;
            // 
            // gColu_reqTime
            // 
            this.gColu_reqTime.Caption = "呼叫时间";
            this.gColu_reqTime.DisplayFormat.FormatString = "MMMM/yyyy";
            this.gColu_reqTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gColu_reqTime.FieldName = "RequestDatetime";
            this.gColu_reqTime.Name = "gColu_reqTime";
            this.gColu_reqTime.OptionsColumn.AllowMove = false;
            this.gColu_reqTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gColu_reqTime.OptionsColumn.FixedWidth = true;
            this.gColu_reqTime.Visible = true;
            this.gColu_reqTime.VisibleIndex = 3;
            this.gColu_reqTime.Width = 70;
            // 
            // gColu_waitTime
            // 
            this.gColu_waitTime.Caption = "等待时间";
            this.gColu_waitTime.FieldName = "WaitTime";
            this.gColu_waitTime.Name = "gColu_waitTime";
            this.gColu_waitTime.OptionsColumn.AllowMove = false;
            this.gColu_waitTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gColu_waitTime.OptionsColumn.FixedWidth = true;
            this.gColu_waitTime.Visible = true;
            this.gColu_waitTime.VisibleIndex = 4;
            this.gColu_waitTime.Width = 70;
            // 
            // gColu_serverTime
            // 
            this.gColu_serverTime.Caption = "通话时间";
            this.gColu_serverTime.FieldName = "ServiceTime";
            this.gColu_serverTime.Name = "gColu_serverTime";
            this.gColu_serverTime.OptionsColumn.AllowMove = false;
            this.gColu_serverTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gColu_serverTime.OptionsColumn.FixedWidth = true;
            this.gColu_serverTime.Visible = true;
            this.gColu_serverTime.VisibleIndex = 5;
            this.gColu_serverTime.Width = 70;
            // 
            // gColu_IP
            // 
            this.gColu_IP.Caption = "IP地址";
            this.gColu_IP.FieldName = "ClientIP";
            this.gColu_IP.Name = "gColu_IP";
            this.gColu_IP.OptionsColumn.AllowMove = false;
            this.gColu_IP.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gColu_IP.OptionsColumn.FixedWidth = true;
            this.gColu_IP.Width = 115;
            // 
            // gColu_NetworkInfo
            // 
            this.gColu_NetworkInfo.Caption = "会话信息";
            this.gColu_NetworkInfo.FieldName = "ClientNetworkInfo";
            this.gColu_NetworkInfo.Name = "gColu_NetworkInfo";
            this.gColu_NetworkInfo.OptionsColumn.AllowMove = false;
            this.gColu_NetworkInfo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gColu_NetworkInfo.Visible = true;
            this.gColu_NetworkInfo.VisibleIndex = 6;
            this.gColu_NetworkInfo.Width = 43;
            // 
            // gColu_ClientType
            // 
            this.gColu_ClientType.Caption = "客服端类型";
            this.gColu_ClientType.FieldName = "FaqClientType";
            this.gColu_ClientType.MinWidth = 10;
            this.gColu_ClientType.Name = "gColu_ClientType";
            this.gColu_ClientType.OptionsColumn.AllowMove = false;
            this.gColu_ClientType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gColu_ClientType.Visible = true;
            this.gColu_ClientType.VisibleIndex = 7;
            this.gColu_ClientType.Width = 10;
            // 
            // gColu_TimeZone
            // 
            this.gColu_TimeZone.Caption = "时区";
            this.gColu_TimeZone.FieldName = "ClientTimeZone";
            this.gColu_TimeZone.MinWidth = 10;
            this.gColu_TimeZone.Name = "gColu_TimeZone";
            this.gColu_TimeZone.Visible = true;
            this.gColu_TimeZone.VisibleIndex = 8;
            this.gColu_TimeZone.Width = 10;
            // 
            // gColu_OS
            // 
            this.gColu_OS.Caption = "操作系统";
            this.gColu_OS.FieldName = "ClientOSInfo";
            this.gColu_OS.MinWidth = 10;
            this.gColu_OS.Name = "gColu_OS";
            this.gColu_OS.Visible = true;
            this.gColu_OS.VisibleIndex = 9;
            this.gColu_OS.Width = 10;
            // 
            // gColu_serverMode
            // 
            this.gColu_serverMode.Caption = "服务模式";
            this.gColu_serverMode.FieldName = "FaqServiceMode";
            this.gColu_serverMode.MinWidth = 10;
            this.gColu_serverMode.Name = "gColu_serverMode";
            this.gColu_serverMode.OptionsColumn.AllowMove = false;
            this.gColu_serverMode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gColu_serverMode.Visible = true;
            this.gColu_serverMode.VisibleIndex = 10;
            this.gColu_serverMode.Width = 10;
            // 
            // gColu_jid
            // 
            this.gColu_jid.Caption = "jid";
            this.gColu_jid.FieldName = "ClientJid";
            this.gColu_jid.MinWidth = 10;
            this.gColu_jid.Name = "gColu_jid";
            this.gColu_jid.OptionsColumn.AllowMove = false;
            this.gColu_jid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gColu_jid.Visible = true;
            this.gColu_jid.VisibleIndex = 11;
            this.gColu_jid.Width = 10;
            // 
            // gColu_CurrentDateTime
            // 
            this.gColu_CurrentDateTime.FieldName = "CurrentDateTime";
            this.gColu_CurrentDateTime.MinWidth = 10;
            this.gColu_CurrentDateTime.Name = "gColu_CurrentDateTime";
            this.gColu_CurrentDateTime.Visible = true;
            this.gColu_CurrentDateTime.VisibleIndex = 12;
            this.gColu_CurrentDateTime.Width = 10;
            // 
            // gColu_LinkMan
            // 
            this.gColu_LinkMan.Caption = "客户ID";
            this.gColu_LinkMan.FieldName = "LinkMan";
            this.gColu_LinkMan.Name = "gColu_LinkMan";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemTextEdit1.Appearance.Options.UseImage = true;
            this.repositoryItemTextEdit1.AppearanceDisabled.Options.UseImage = true;
            this.repositoryItemTextEdit1.AppearanceFocused.Options.UseImage = true;
            this.repositoryItemTextEdit1.AppearanceReadOnly.Options.UseImage = true;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit1.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit1.Appearance.Options.UseBackColor = true;
            this.repositoryItemButtonEdit1.Appearance.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit1.Appearance.Options.UseImage = true;
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "我是第二列";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.Width = 92;
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AutoHeight = false;
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGrp;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGrp});
            this.navBarControl1.Location = new System.Drawing.Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 400;
            this.navBarControl1.Size = new System.Drawing.Size(635, 297);
            this.navBarControl1.TabIndex = 1;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarGrp
            // 
            this.navBarGrp.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navBarGrp.Appearance.Options.UseFont = true;
            this.navBarGrp.Caption = "在线客服";
            this.navBarGrp.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGrp.Expanded = true;
            this.navBarGrp.GroupClientHeight = 269;
            this.navBarGrp.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGrp.Name = "navBarGrp";
            this.navBarGrp.ItemChanged += new System.EventHandler(this.navBarGroup1_ItemChanged);
            // 
            // tmr_ServiceTime
            // 
            this.tmr_ServiceTime.Enabled = true;
            this.tmr_ServiceTime.Interval = 1000;
            this.tmr_ServiceTime.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // barManager_User
            // 
            this.barManager_User.DockControls.Add(this.barDockControlTop);
            this.barManager_User.DockControls.Add(this.barDockControlBottom);
            this.barManager_User.DockControls.Add(this.barDockControlLeft);
            this.barManager_User.DockControls.Add(this.barDockControlRight);
            this.barManager_User.Form = this;
            this.barManager_User.Images = this.mglstRightKey_Operation;
            this.barManager_User.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnItem_Remove,
            this.btnItem_AddFriend,
            this.btnItem_Response,
            this.btnItem_Stop,
            this.btnItem_ExamineInfo,
            this.btnItem_XieTong,
            this.barButtonItem1,
            this.btnItem_ForwordUser,
            this.btnItemUserInfo,
            this.btnItemMethedClient,
            this.btnItemAddLinkMan,
            this.btnClientAss,
            this.btnClientRecord,
            this.btnClient,
            this.bBtnInviteWebUser,
            this.bBtnDelWebUser,
            this.btnAddWebUserInfo,
            this.btnInviteAddWebUserInfo});
            this.barManager_User.MaxItemId = 21;
            this.barManager_User.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2});
            // 
            // btnItem_Remove
            // 
            this.btnItem_Remove.Id = 7;
            this.btnItem_Remove.Name = "btnItem_Remove";
            // 
            // btnItem_AddFriend
            // 
            this.btnItem_AddFriend.Caption = "加为好友";
            this.btnItem_AddFriend.Id = 3;
            this.btnItem_AddFriend.ImageIndex = 5;
            this.btnItem_AddFriend.Name = "btnItem_AddFriend";
            this.btnItem_AddFriend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItem_AddFriend_ItemClick);
            // 
            // btnItem_Response
            // 
            this.btnItem_Response.Caption = "应答";
            this.btnItem_Response.Id = 4;
            this.btnItem_Response.ImageIndex = 0;
            this.btnItem_Response.Name = "btnItem_Response";
            this.btnItem_Response.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItem_Response_ItemClick);
            // 
            // btnItem_Stop
            // 
            this.btnItem_Stop.Caption = "停止";
            this.btnItem_Stop.Id = 5;
            this.btnItem_Stop.ImageIndex = 1;
            this.btnItem_Stop.Name = "btnItem_Stop";
            this.btnItem_Stop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItem_Stop_ItemClick);
            // 
            // btnItem_ExamineInfo
            // 
            this.btnItem_ExamineInfo.Caption = "查看信息";
            this.btnItem_ExamineInfo.Id = 6;
            this.btnItem_ExamineInfo.ImageIndex = 4;
            this.btnItem_ExamineInfo.Name = "btnItem_ExamineInfo";
            this.btnItem_ExamineInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItem_ExamineInfo_ItemClick);
            // 
            // btnItem_XieTong
            // 
            this.btnItem_XieTong.Caption = "协同服务";
            this.btnItem_XieTong.Id = 8;
            this.btnItem_XieTong.ImageIndex = 3;
            this.btnItem_XieTong.Name = "btnItem_XieTong";
            this.btnItem_XieTong.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItem_XieTong_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Default";
            this.barButtonItem1.Id = 9;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // btnItem_ForwordUser
            // 
            this.btnItem_ForwordUser.Caption = "转接该用户";
            this.btnItem_ForwordUser.Id = 10;
            this.btnItem_ForwordUser.ImageIndex = 2;
            this.btnItem_ForwordUser.Name = "btnItem_ForwordUser";
            this.btnItem_ForwordUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItem_ForwordUser_ItemClick_1);
            // 
            // btnItemUserInfo
            // 
            this.btnItemUserInfo.Caption = "会话信息";
            this.btnItemUserInfo.Id = 11;
            this.btnItemUserInfo.ImageIndex = 4;
            this.btnItemUserInfo.Name = "btnItemUserInfo";
            this.btnItemUserInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItemUserInfo_ItemClick);
            // 
            // btnItemMethedClient
            // 
            this.btnItemMethedClient.Caption = "匹配客户";
            this.btnItemMethedClient.Id = 12;
            this.btnItemMethedClient.ImageIndex = 6;
            this.btnItemMethedClient.Name = "btnItemMethedClient";
            this.btnItemMethedClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItemMethedClient_ItemClick);
            // 
            // btnItemAddLinkMan
            // 
            this.btnItemAddLinkMan.Caption = "添加联系人";
            this.btnItemAddLinkMan.Id = 13;
            this.btnItemAddLinkMan.ImageIndex = 2;
            this.btnItemAddLinkMan.Name = "btnItemAddLinkMan";
            this.btnItemAddLinkMan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItemAddLinkMan_ItemClick);
            // 
            // btnClientAss
            // 
            this.btnClientAss.Caption = "会话评估";
            this.btnClientAss.Id = 14;
            this.btnClientAss.ImageIndex = 8;
            this.btnClientAss.Name = "btnClientAss";
            this.btnClientAss.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClientAss_ItemClick);
            // 
            // btnClientRecord
            // 
            this.btnClientRecord.Caption = "客服记录";
            this.btnClientRecord.Id = 15;
            this.btnClientRecord.ImageIndex = 7;
            this.btnClientRecord.Name = "btnClientRecord";
            // 
            // btnClient
            // 
            this.btnClient.Caption = "客服记录";
            this.btnClient.Id = 16;
            this.btnClient.ImageIndex = 7;
            this.btnClient.Name = "btnClient";
            this.btnClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClient_ItemClick);
            // 
            // bBtnInviteWebUser
            // 
            this.bBtnInviteWebUser.Caption = "邀请会话";
            this.bBtnInviteWebUser.Id = 17;
            this.bBtnInviteWebUser.ImageIndex = 0;
            this.bBtnInviteWebUser.Name = "bBtnInviteWebUser";
            this.bBtnInviteWebUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bBtnInviteWebUser_ItemClick);
            // 
            // bBtnDelWebUser
            // 
            this.bBtnDelWebUser.Caption = "删除访客";
            this.bBtnDelWebUser.Enabled = false;
            this.bBtnDelWebUser.Id = 18;
            this.bBtnDelWebUser.ImageIndex = 1;
            this.bBtnDelWebUser.Name = "bBtnDelWebUser";
            this.bBtnDelWebUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bBtnDelWebUser_ItemClick);
            // 
            // btnAddWebUserInfo
            // 
            this.btnAddWebUserInfo.Caption = "添加客户信息";
            this.btnAddWebUserInfo.Id = 19;
            this.btnAddWebUserInfo.ImageIndex = 11;
            this.btnAddWebUserInfo.ImageIndexDisabled = 11;
            this.btnAddWebUserInfo.Name = "btnAddWebUserInfo";
            this.btnAddWebUserInfo.Tag = "0";
            this.btnAddWebUserInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddWebUserInfo_ItemClick);
            // 
            // btnInviteAddWebUserInfo
            // 
            this.btnInviteAddWebUserInfo.Caption = "添加客户信息";
            this.btnInviteAddWebUserInfo.Id = 20;
            this.btnInviteAddWebUserInfo.ImageIndex = 11;
            this.btnInviteAddWebUserInfo.ImageIndexDisabled = 11;
            this.btnInviteAddWebUserInfo.Name = "btnInviteAddWebUserInfo";
            this.btnInviteAddWebUserInfo.Tag = "0";
            this.btnInviteAddWebUserInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInviteAddWebUserInfo_ItemClick);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // popMenuRightKey
            // 
            this.popMenuRightKey.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnItem_Response),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnItem_Stop),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.btnItem_ExamineInfo, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnItem_AddFriend),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnItem_XieTong),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnItem_ForwordUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnItemUserInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClientAss),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.btnItemMethedClient, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClient),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddWebUserInfo)});
            this.popMenuRightKey.Manager = this.barManager_User;
            this.popMenuRightKey.Name = "popMenuRightKey";
            // 
            // tmr_Invite
            // 
            this.tmr_Invite.Interval = 5000;
            this.tmr_Invite.Tick += new System.EventHandler(this.tmr_Invite_Tick);
            // 
            // popInvite
            // 
            this.popInvite.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bBtnInviteWebUser),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.bBtnDelWebUser, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInviteAddWebUserInfo)});
            this.popInvite.Manager = this.barManager_User;
            this.popInvite.Name = "popInvite";
            // 
            // UcManageList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.SkinName = "Lilian";
            this.Name = "UcManageList";
            this.Size = new System.Drawing.Size(635, 297);
            this.Load += new System.EventHandler(this.UcManageList_Load);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoMatching.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoResponse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbbInviteSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSource_GV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcltop1)).EndInit();
            this.pcltop1.ResumeLayout(false);
            this.pcltop1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWebChatAutoResponse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ManageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager_User)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMenuRightKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popInvite)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
