namespace NorvoVik.UserInfo
{
    partial class UserInfo_HistoryRecord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInfo_HistoryRecord));
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainerCtrl = new DevExpress.XtraEditors.SplitContainerControl();
            this.nbgcKnowledge = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgKnowledge = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgccontainKnowledge = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.wbKnowlege = new IxdaVia.UserControl.ExWebBrowser();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.在浏览器中打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制至输入框ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MiReplay = new System.Windows.Forms.ToolStripMenuItem();
            this.nbgccontainBulletin = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.zemoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.btnFristBulletin = new DevExpress.XtraEditors.SimpleButton();
            this.txtBulletin = new DevExpress.XtraEditors.MemoEdit();
            this.btnLastBulletin = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreBulletin = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextBulletin = new DevExpress.XtraEditors.SimpleButton();
            this.nbgCompanyBulletin = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgcOtherInfo = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgOtherInfo = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgccontainOtherInfo = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tcUserInfo = new DevExpress.XtraTab.XtraTabControl();
            this.tpUserInfo = new DevExpress.XtraTab.XtraTabPage();
            this.spCCMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlFInfo = new DevExpress.XtraEditors.PanelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCommentVal = new System.Windows.Forms.Label();
            this.lblSubTelVal = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTelVal = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.lblskill = new DevExpress.XtraEditors.LabelControl();
            this.lblDutyVal = new DevExpress.XtraEditors.LabelControl();
            this.lblskillcpt = new DevExpress.XtraEditors.LabelControl();
            this.lblDutyCpt = new DevExpress.XtraEditors.LabelControl();
            this.lblDepartmentVal = new DevExpress.XtraEditors.LabelControl();
            this.lblDepartmentCpt = new DevExpress.XtraEditors.LabelControl();
            this.picFImg = new System.Windows.Forms.PictureBox();
            this.lblFsex = new DevExpress.XtraEditors.LabelControl();
            this.lblTelC = new DevExpress.XtraEditors.LabelControl();
            this.lblUemail = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailC = new DevExpress.XtraEditors.LabelControl();
            this.lblFRealName = new DevExpress.XtraEditors.LabelControl();
            this.lblNickC = new DevExpress.XtraEditors.LabelControl();
            this.lblFNickName = new DevExpress.XtraEditors.LabelControl();
            this.lblAccountC = new DevExpress.XtraEditors.LabelControl();
            this.spCCAV_F = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlVAbutton = new DevExpress.XtraEditors.PanelControl();
            this.lblRequest = new DevExpress.XtraEditors.LabelControl();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefuse = new DevExpress.XtraEditors.SimpleButton();
            this.pnlVAtime = new DevExpress.XtraEditors.PanelControl();
            this.lblAVTime = new System.Windows.Forms.Label();
            this.btnStopVA = new DevExpress.XtraEditors.SimpleButton();
            this.exWBVideo = new IxdaVia.UserControl.ExWebBrowser();
            this.ScrolCtl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.tpHistory = new DevExpress.XtraTab.XtraTabPage();
            this.wbbHistory = new IxdaVia.UserControl.ExWebBrowser();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.cmbPages = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btnGo = new DevExpress.XtraEditors.SimpleButton();
            this.lblPageCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentPage = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.bntLast = new DevExpress.XtraEditors.SimpleButton();
            this.bntNext = new DevExpress.XtraEditors.SimpleButton();
            this.bntPreview = new DevExpress.XtraEditors.SimpleButton();
            this.bntFirst = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.cmbPerson = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btnSuperSearch = new DevExpress.XtraEditors.SimpleButton();
            this.bntSearch = new DevExpress.XtraEditors.SimpleButton();
            this.txtKey = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openfdlg = new System.Windows.Forms.OpenFileDialog();
            this.savefdlg = new System.Windows.Forms.SaveFileDialog();
            this.bdSource = new System.Windows.Forms.BindingSource(this.components);
            this.tmrVA = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCtrl)).BeginInit();
            this.splitContainerCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbgcKnowledge)).BeginInit();
            this.nbgcKnowledge.SuspendLayout();
            this.nbgccontainKnowledge.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.nbgccontainBulletin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zemoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBulletin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbgcOtherInfo)).BeginInit();
            this.nbgcOtherInfo.SuspendLayout();
            this.nbgccontainOtherInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcUserInfo)).BeginInit();
            this.tcUserInfo.SuspendLayout();
            this.tpUserInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spCCMain)).BeginInit();
            this.spCCMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFInfo)).BeginInit();
            this.pnlFInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spCCAV_F)).BeginInit();
            this.spCCAV_F.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVAbutton)).BeginInit();
            this.pnlVAbutton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVAtime)).BeginInit();
            this.pnlVAtime.SuspendLayout();
            this.tpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdSource)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "gif.gif");
            this.imageList2.Images.SetKeyName(2, "icon_doc.gif");
            this.imageList2.Images.SetKeyName(3, "icon_pdf1.gif");
            this.imageList2.Images.SetKeyName(4, "icon_ppt1.gif");
            this.imageList2.Images.SetKeyName(5, "icon_xls1.gif");
            this.imageList2.Images.SetKeyName(6, "QQQQQQQQQQQQQQQQQ.ico");
            // 
            // splitContainerCtrl
            // 
            this.splitContainerCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCtrl.Horizontal = false;
            this.splitContainerCtrl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerCtrl.Name = "splitContainerCtrl";
            this.splitContainerCtrl.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerCtrl.Panel1.Controls.Add(this.nbgcKnowledge);
            this.splitContainerCtrl.Panel1.MinSize = 50;
            this.splitContainerCtrl.Panel1.Text = "Panel1";
            this.splitContainerCtrl.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerCtrl.Panel2.Controls.Add(this.nbgcOtherInfo);
            this.splitContainerCtrl.Panel2.Text = "Panel2";
            this.splitContainerCtrl.Size = new System.Drawing.Size(380, 721);
            this.splitContainerCtrl.SplitterPosition = 252;
            this.splitContainerCtrl.TabIndex = 0;
            this.splitContainerCtrl.Text = "splitContainerControl1";
            // 
            // nbgcKnowledge
            // 
            this.nbgcKnowledge.ActiveGroup = this.nbgKnowledge;
            this.nbgcKnowledge.ContentButtonHint = null;
            this.nbgcKnowledge.Controls.Add(this.nbgccontainKnowledge);
            this.nbgcKnowledge.Controls.Add(this.nbgccontainBulletin);
            this.nbgcKnowledge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nbgcKnowledge.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgCompanyBulletin,
            this.nbgKnowledge});
            this.nbgcKnowledge.HotTrackedItemCursor = System.Windows.Forms.Cursors.PanWest;
            this.nbgcKnowledge.Location = new System.Drawing.Point(0, 0);
            this.nbgcKnowledge.Name = "nbgcKnowledge";
            this.nbgcKnowledge.OptionsNavPane.ExpandedWidth = 514;
            this.nbgcKnowledge.Size = new System.Drawing.Size(380, 252);
            this.nbgcKnowledge.TabIndex = 0;
            this.nbgcKnowledge.Text = "navBarControl1";
            this.nbgcKnowledge.SizeChanged += new System.EventHandler(this.nbgcKnowledge_SizeChanged);
            // 
            // nbgKnowledge
            // 
            this.nbgKnowledge.Caption = "知识库";
            this.nbgKnowledge.ControlContainer = this.nbgccontainKnowledge;
            this.nbgKnowledge.GroupClientHeight = 215;
            this.nbgKnowledge.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgKnowledge.Name = "nbgKnowledge";
            // 
            // nbgccontainKnowledge
            // 
            this.nbgccontainKnowledge.Controls.Add(this.wbKnowlege);
            this.nbgccontainKnowledge.Name = "nbgccontainKnowledge";
            this.nbgccontainKnowledge.Size = new System.Drawing.Size(376, 213);
            this.nbgccontainKnowledge.TabIndex = 0;
            this.nbgccontainKnowledge.VisibleChanged += new System.EventHandler(this.nbgccontainKnowledge_VisibleChanged);
            // 
            // wbKnowlege
            // 
            this.wbKnowlege.AllowWebBrowserDrop = false;
            this.wbKnowlege.ContextMenuStrip = this.contextMenuStrip1;
            this.wbKnowlege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbKnowlege.IsWebBrowserContextMenuEnabled = false;
            this.wbKnowlege.Location = new System.Drawing.Point(0, 0);
            this.wbKnowlege.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbKnowlege.Name = "wbKnowlege";
            this.wbKnowlege.ScriptErrorsSuppressed = true;
            this.wbKnowlege.Size = new System.Drawing.Size(376, 213);
            this.wbKnowlege.TabIndex = 0;
            this.wbKnowlege.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.wbKnowlege_PreviewKeyDown_1);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.在浏览器中打开ToolStripMenuItem,
            this.复制至输入框ToolStripMenuItem,
            this.MiReplay});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 在浏览器中打开ToolStripMenuItem
            // 
            this.在浏览器中打开ToolStripMenuItem.Name = "在浏览器中打开ToolStripMenuItem";
            this.在浏览器中打开ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.在浏览器中打开ToolStripMenuItem.Text = "在浏览器中打开";
            this.在浏览器中打开ToolStripMenuItem.Click += new System.EventHandler(this.在浏览器中打开ToolStripMenuItem_Click);
            // 
            // 复制至输入框ToolStripMenuItem
            // 
            this.复制至输入框ToolStripMenuItem.Name = "复制至输入框ToolStripMenuItem";
            this.复制至输入框ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.复制至输入框ToolStripMenuItem.Text = "复制至聊天输入框";
            this.复制至输入框ToolStripMenuItem.Click += new System.EventHandler(this.复制至输入框ToolStripMenuItem_Click);
            // 
            // MiReplay
            // 
            this.MiReplay.Name = "MiReplay";
            this.MiReplay.Size = new System.Drawing.Size(166, 22);
            this.MiReplay.Text = "重新加载";
            this.MiReplay.Click += new System.EventHandler(this.MiReplay_Click);
            // 
            // nbgccontainBulletin
            // 
            this.nbgccontainBulletin.Controls.Add(this.panelControl1);
            this.nbgccontainBulletin.Name = "nbgccontainBulletin";
            this.nbgccontainBulletin.Size = new System.Drawing.Size(376, 118);
            this.nbgccontainBulletin.TabIndex = 1;
            this.nbgccontainBulletin.VisibleChanged += new System.EventHandler(this.nbgccontainBulletin_VisibleChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.zemoEdit1);
            this.panelControl1.Controls.Add(this.btnFristBulletin);
            this.panelControl1.Controls.Add(this.txtBulletin);
            this.panelControl1.Controls.Add(this.btnLastBulletin);
            this.panelControl1.Controls.Add(this.btnPreBulletin);
            this.panelControl1.Controls.Add(this.btnNextBulletin);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(376, 118);
            this.panelControl1.TabIndex = 8;
            // 
            // zemoEdit1
            // 
            this.zemoEdit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zemoEdit1.Location = new System.Drawing.Point(2, 2);
            this.zemoEdit1.Name = "zemoEdit1";
            this.zemoEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.zemoEdit1.Properties.ReadOnly = true;
            this.zemoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.zemoEdit1.Size = new System.Drawing.Size(372, 26);
            this.zemoEdit1.TabIndex = 0;
            // 
            // btnFristBulletin
            // 
            this.btnFristBulletin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFristBulletin.Image = ((System.Drawing.Image)(resources.GetObject("btnFristBulletin.Image")));
            this.btnFristBulletin.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnFristBulletin.Location = new System.Drawing.Point(224, 93);
            this.btnFristBulletin.Name = "btnFristBulletin";
            this.btnFristBulletin.Size = new System.Drawing.Size(24, 23);
            this.btnFristBulletin.TabIndex = 6;
            this.btnFristBulletin.ToolTip = "最前一页";
            this.btnFristBulletin.Click += new System.EventHandler(this.btnFristBulletin_Click);
            // 
            // txtBulletin
            // 
            this.txtBulletin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBulletin.Location = new System.Drawing.Point(5, 28);
            this.txtBulletin.Name = "txtBulletin";
            this.txtBulletin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtBulletin.Properties.ReadOnly = true;
            this.txtBulletin.Size = new System.Drawing.Size(368, 59);
            this.txtBulletin.TabIndex = 8;
            // 
            // btnLastBulletin
            // 
            this.btnLastBulletin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastBulletin.Image = ((System.Drawing.Image)(resources.GetObject("btnLastBulletin.Image")));
            this.btnLastBulletin.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnLastBulletin.Location = new System.Drawing.Point(326, 93);
            this.btnLastBulletin.Name = "btnLastBulletin";
            this.btnLastBulletin.Size = new System.Drawing.Size(24, 23);
            this.btnLastBulletin.TabIndex = 7;
            this.btnLastBulletin.ToolTip = "最后一页";
            this.btnLastBulletin.Click += new System.EventHandler(this.btnLastBulletin_Click);
            // 
            // btnPreBulletin
            // 
            this.btnPreBulletin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreBulletin.Image = ((System.Drawing.Image)(resources.GetObject("btnPreBulletin.Image")));
            this.btnPreBulletin.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPreBulletin.Location = new System.Drawing.Point(258, 93);
            this.btnPreBulletin.Name = "btnPreBulletin";
            this.btnPreBulletin.Size = new System.Drawing.Size(24, 23);
            this.btnPreBulletin.TabIndex = 4;
            this.btnPreBulletin.ToolTip = "上一页";
            this.btnPreBulletin.Click += new System.EventHandler(this.btnPreBulletin_Click);
            // 
            // btnNextBulletin
            // 
            this.btnNextBulletin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextBulletin.Image = ((System.Drawing.Image)(resources.GetObject("btnNextBulletin.Image")));
            this.btnNextBulletin.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnNextBulletin.Location = new System.Drawing.Point(292, 93);
            this.btnNextBulletin.Name = "btnNextBulletin";
            this.btnNextBulletin.Size = new System.Drawing.Size(24, 23);
            this.btnNextBulletin.TabIndex = 5;
            this.btnNextBulletin.ToolTip = "下一页";
            this.btnNextBulletin.Click += new System.EventHandler(this.btnNextBulletin_Click);
            // 
            // nbgCompanyBulletin
            // 
            this.nbgCompanyBulletin.Caption = "企业公告(0/0)";
            this.nbgCompanyBulletin.ControlContainer = this.nbgccontainBulletin;
            this.nbgCompanyBulletin.GroupClientHeight = 120;
            this.nbgCompanyBulletin.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgCompanyBulletin.Name = "nbgCompanyBulletin";
            // 
            // nbgcOtherInfo
            // 
            this.nbgcOtherInfo.ActiveGroup = this.nbgOtherInfo;
            this.nbgcOtherInfo.ContentButtonHint = null;
            this.nbgcOtherInfo.Controls.Add(this.nbgccontainOtherInfo);
            this.nbgcOtherInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nbgcOtherInfo.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgOtherInfo});
            this.nbgcOtherInfo.Location = new System.Drawing.Point(0, 0);
            this.nbgcOtherInfo.Name = "nbgcOtherInfo";
            this.nbgcOtherInfo.OptionsNavPane.ExpandedWidth = 514;
            this.nbgcOtherInfo.Size = new System.Drawing.Size(380, 463);
            this.nbgcOtherInfo.TabIndex = 0;
            this.nbgcOtherInfo.Text = "navBarControl1";
            this.nbgcOtherInfo.SizeChanged += new System.EventHandler(this.nbgcOtherInfo_SizeChanged);
            // 
            // nbgOtherInfo
            // 
            this.nbgOtherInfo.Caption = "其他信息";
            this.nbgOtherInfo.ControlContainer = this.nbgccontainOtherInfo;
            this.nbgOtherInfo.Expanded = true;
            this.nbgOtherInfo.GroupClientHeight = 580;
            this.nbgOtherInfo.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgOtherInfo.Name = "nbgOtherInfo";
            // 
            // nbgccontainOtherInfo
            // 
            this.nbgccontainOtherInfo.Controls.Add(this.tcUserInfo);
            this.nbgccontainOtherInfo.Name = "nbgccontainOtherInfo";
            this.nbgccontainOtherInfo.Size = new System.Drawing.Size(376, 578);
            this.nbgccontainOtherInfo.TabIndex = 0;
            this.nbgccontainOtherInfo.VisibleChanged += new System.EventHandler(this.nbgccontainOtherInfo_VisibleChanged);
            // 
            // tcUserInfo
            // 
            this.tcUserInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tcUserInfo.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tcUserInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcUserInfo.HeaderButtons = ((DevExpress.XtraTab.TabButtons)(((DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next) 
            | DevExpress.XtraTab.TabButtons.Default)));
            this.tcUserInfo.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.tcUserInfo.Location = new System.Drawing.Point(0, 0);
            this.tcUserInfo.Name = "tcUserInfo";
            this.tcUserInfo.SelectedTabPage = this.tpUserInfo;
            this.tcUserInfo.Size = new System.Drawing.Size(376, 578);
            this.tcUserInfo.TabIndex = 0;
            this.tcUserInfo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpUserInfo,
            this.tpHistory});
            // 
            // tpUserInfo
            // 
            this.tpUserInfo.Controls.Add(this.spCCMain);
            this.tpUserInfo.Name = "tpUserInfo";
            this.tpUserInfo.Size = new System.Drawing.Size(367, 546);
            this.tpUserInfo.Text = "用户信息";
            // 
            // spCCMain
            // 
            this.spCCMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spCCMain.Horizontal = false;
            this.spCCMain.Location = new System.Drawing.Point(0, 0);
            this.spCCMain.Name = "spCCMain";
            this.spCCMain.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spCCMain.Panel1.Controls.Add(this.pnlFInfo);
            this.spCCMain.Panel1.MinSize = 155;
            this.spCCMain.Panel1.Text = "Panel1";
            this.spCCMain.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spCCMain.Panel2.Controls.Add(this.spCCAV_F);
            this.spCCMain.Panel2.Text = "Panel2";
            this.spCCMain.Size = new System.Drawing.Size(367, 546);
            this.spCCMain.SplitterPosition = 319;
            this.spCCMain.TabIndex = 42;
            this.spCCMain.Text = "splitContainerControl1";
            // 
            // pnlFInfo
            // 
            this.pnlFInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFInfo.Controls.Add(this.panel1);
            this.pnlFInfo.Controls.Add(this.lblSubTelVal);
            this.pnlFInfo.Controls.Add(this.labelControl2);
            this.pnlFInfo.Controls.Add(this.lblTelVal);
            this.pnlFInfo.Controls.Add(this.labelControl4);
            this.pnlFInfo.Controls.Add(this.lblComment);
            this.pnlFInfo.Controls.Add(this.lblskill);
            this.pnlFInfo.Controls.Add(this.lblDutyVal);
            this.pnlFInfo.Controls.Add(this.lblskillcpt);
            this.pnlFInfo.Controls.Add(this.lblDutyCpt);
            this.pnlFInfo.Controls.Add(this.lblDepartmentVal);
            this.pnlFInfo.Controls.Add(this.lblDepartmentCpt);
            this.pnlFInfo.Controls.Add(this.picFImg);
            this.pnlFInfo.Controls.Add(this.lblFsex);
            this.pnlFInfo.Controls.Add(this.lblTelC);
            this.pnlFInfo.Controls.Add(this.lblUemail);
            this.pnlFInfo.Controls.Add(this.lblEmailC);
            this.pnlFInfo.Controls.Add(this.lblFRealName);
            this.pnlFInfo.Controls.Add(this.lblNickC);
            this.pnlFInfo.Controls.Add(this.lblFNickName);
            this.pnlFInfo.Controls.Add(this.lblAccountC);
            this.pnlFInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlFInfo.Name = "pnlFInfo";
            this.pnlFInfo.Size = new System.Drawing.Size(367, 319);
            this.pnlFInfo.TabIndex = 42;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCommentVal);
            this.panel1.Location = new System.Drawing.Point(96, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(197, 45);
            this.panel1.TabIndex = 56;
            // 
            // lblCommentVal
            // 
            this.lblCommentVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCommentVal.Location = new System.Drawing.Point(0, 0);
            this.lblCommentVal.MaximumSize = new System.Drawing.Size(261, 33);
            this.lblCommentVal.Name = "lblCommentVal";
            this.lblCommentVal.Size = new System.Drawing.Size(197, 33);
            this.lblCommentVal.TabIndex = 52;
            // 
            // lblSubTelVal
            // 
            this.lblSubTelVal.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblSubTelVal.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblSubTelVal.Appearance.Options.UseBackColor = true;
            this.lblSubTelVal.Appearance.Options.UseForeColor = true;
            this.lblSubTelVal.Location = new System.Drawing.Point(87, 176);
            this.lblSubTelVal.Name = "lblSubTelVal";
            this.lblSubTelVal.Size = new System.Drawing.Size(4, 14);
            this.lblSubTelVal.TabIndex = 55;
            this.lblSubTelVal.Tag = "v";
            this.lblSubTelVal.Text = " ";
            this.lblSubTelVal.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Location = new System.Drawing.Point(21, 176);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 54;
            this.labelControl2.Text = "分机号码：";
            this.labelControl2.Visible = false;
            // 
            // lblTelVal
            // 
            this.lblTelVal.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTelVal.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTelVal.Appearance.Options.UseBackColor = true;
            this.lblTelVal.Appearance.Options.UseForeColor = true;
            this.lblTelVal.Location = new System.Drawing.Point(87, 156);
            this.lblTelVal.Name = "lblTelVal";
            this.lblTelVal.Size = new System.Drawing.Size(4, 14);
            this.lblTelVal.TabIndex = 53;
            this.lblTelVal.Tag = "v";
            this.lblTelVal.Text = " ";
            this.lblTelVal.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Location = new System.Drawing.Point(21, 155);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 52;
            this.labelControl4.Text = "办公电话：";
            this.labelControl4.Visible = false;
            // 
            // lblComment
            // 
            this.lblComment.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblComment.Appearance.Options.UseBackColor = true;
            this.lblComment.Location = new System.Drawing.Point(94, 32);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(60, 14);
            this.lblComment.TabIndex = 50;
            this.lblComment.Text = "个性签名：";
            this.lblComment.Visible = false;
            // 
            // lblskill
            // 
            this.lblskill.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblskill.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblskill.Appearance.Options.UseBackColor = true;
            this.lblskill.Appearance.Options.UseForeColor = true;
            this.lblskill.Location = new System.Drawing.Point(87, 232);
            this.lblskill.Name = "lblskill";
            this.lblskill.Size = new System.Drawing.Size(4, 14);
            this.lblskill.TabIndex = 49;
            this.lblskill.Tag = "v";
            this.lblskill.Text = " ";
            this.lblskill.Visible = false;
            // 
            // lblDutyVal
            // 
            this.lblDutyVal.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDutyVal.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblDutyVal.Appearance.Options.UseBackColor = true;
            this.lblDutyVal.Appearance.Options.UseForeColor = true;
            this.lblDutyVal.Location = new System.Drawing.Point(87, 214);
            this.lblDutyVal.Name = "lblDutyVal";
            this.lblDutyVal.Size = new System.Drawing.Size(4, 14);
            this.lblDutyVal.TabIndex = 49;
            this.lblDutyVal.Tag = "v";
            this.lblDutyVal.Text = " ";
            this.lblDutyVal.Visible = false;
            // 
            // lblskillcpt
            // 
            this.lblskillcpt.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblskillcpt.Appearance.Options.UseBackColor = true;
            this.lblskillcpt.Location = new System.Drawing.Point(21, 233);
            this.lblskillcpt.Name = "lblskillcpt";
            this.lblskillcpt.Size = new System.Drawing.Size(36, 14);
            this.lblskillcpt.TabIndex = 48;
            this.lblskillcpt.Text = "技能：";
            this.lblskillcpt.Visible = false;
            // 
            // lblDutyCpt
            // 
            this.lblDutyCpt.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDutyCpt.Appearance.Options.UseBackColor = true;
            this.lblDutyCpt.Location = new System.Drawing.Point(21, 215);
            this.lblDutyCpt.Name = "lblDutyCpt";
            this.lblDutyCpt.Size = new System.Drawing.Size(36, 14);
            this.lblDutyCpt.TabIndex = 48;
            this.lblDutyCpt.Text = "职务：";
            this.lblDutyCpt.Visible = false;
            // 
            // lblDepartmentVal
            // 
            this.lblDepartmentVal.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartmentVal.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblDepartmentVal.Appearance.Options.UseBackColor = true;
            this.lblDepartmentVal.Appearance.Options.UseForeColor = true;
            this.lblDepartmentVal.Location = new System.Drawing.Point(87, 195);
            this.lblDepartmentVal.Name = "lblDepartmentVal";
            this.lblDepartmentVal.Size = new System.Drawing.Size(4, 14);
            this.lblDepartmentVal.TabIndex = 47;
            this.lblDepartmentVal.Tag = "v";
            this.lblDepartmentVal.Text = " ";
            this.lblDepartmentVal.Visible = false;
            // 
            // lblDepartmentCpt
            // 
            this.lblDepartmentCpt.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartmentCpt.Appearance.Options.UseBackColor = true;
            this.lblDepartmentCpt.Location = new System.Drawing.Point(21, 196);
            this.lblDepartmentCpt.Name = "lblDepartmentCpt";
            this.lblDepartmentCpt.Size = new System.Drawing.Size(36, 14);
            this.lblDepartmentCpt.TabIndex = 46;
            this.lblDepartmentCpt.Text = "部门：";
            this.lblDepartmentCpt.Visible = false;
            // 
            // picFImg
            // 
            this.picFImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picFImg.Image = ((System.Drawing.Image)(resources.GetObject("picFImg.Image")));
            this.picFImg.Location = new System.Drawing.Point(11, 11);
            this.picFImg.Name = "picFImg";
            this.picFImg.Size = new System.Drawing.Size(70, 70);
            this.picFImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFImg.TabIndex = 45;
            this.picFImg.TabStop = false;
            // 
            // lblFsex
            // 
            this.lblFsex.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblFsex.Appearance.Options.UseBackColor = true;
            this.lblFsex.Location = new System.Drawing.Point(87, 116);
            this.lblFsex.Name = "lblFsex";
            this.lblFsex.Size = new System.Drawing.Size(4, 14);
            this.lblFsex.TabIndex = 43;
            this.lblFsex.Tag = "v";
            this.lblFsex.Text = " ";
            // 
            // lblTelC
            // 
            this.lblTelC.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTelC.Appearance.Options.UseBackColor = true;
            this.lblTelC.Location = new System.Drawing.Point(21, 116);
            this.lblTelC.Name = "lblTelC";
            this.lblTelC.Size = new System.Drawing.Size(36, 14);
            this.lblTelC.TabIndex = 42;
            this.lblTelC.Text = "性别：";
            // 
            // lblUemail
            // 
            this.lblUemail.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblUemail.Appearance.Options.UseBackColor = true;
            this.lblUemail.Location = new System.Drawing.Point(87, 135);
            this.lblUemail.Name = "lblUemail";
            this.lblUemail.Size = new System.Drawing.Size(4, 14);
            this.lblUemail.TabIndex = 41;
            this.lblUemail.Tag = "v";
            this.lblUemail.Text = " ";
            // 
            // lblEmailC
            // 
            this.lblEmailC.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblEmailC.Appearance.Options.UseBackColor = true;
            this.lblEmailC.Location = new System.Drawing.Point(21, 135);
            this.lblEmailC.Name = "lblEmailC";
            this.lblEmailC.Size = new System.Drawing.Size(60, 14);
            this.lblEmailC.TabIndex = 40;
            this.lblEmailC.Text = "电子邮箱：";
            // 
            // lblFRealName
            // 
            this.lblFRealName.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblFRealName.Appearance.Options.UseBackColor = true;
            this.lblFRealName.Location = new System.Drawing.Point(87, 96);
            this.lblFRealName.Name = "lblFRealName";
            this.lblFRealName.Size = new System.Drawing.Size(4, 14);
            this.lblFRealName.TabIndex = 36;
            this.lblFRealName.Tag = "v";
            this.lblFRealName.Text = " ";
            // 
            // lblNickC
            // 
            this.lblNickC.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblNickC.Appearance.Options.UseBackColor = true;
            this.lblNickC.Location = new System.Drawing.Point(21, 96);
            this.lblNickC.Name = "lblNickC";
            this.lblNickC.Size = new System.Drawing.Size(60, 14);
            this.lblNickC.TabIndex = 35;
            this.lblNickC.Text = "真实姓名：";
            // 
            // lblFNickName
            // 
            this.lblFNickName.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblFNickName.Appearance.Options.UseBackColor = true;
            this.lblFNickName.Location = new System.Drawing.Point(135, 13);
            this.lblFNickName.Name = "lblFNickName";
            this.lblFNickName.Size = new System.Drawing.Size(4, 14);
            this.lblFNickName.TabIndex = 33;
            this.lblFNickName.Tag = "v";
            this.lblFNickName.Text = " ";
            // 
            // lblAccountC
            // 
            this.lblAccountC.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAccountC.Appearance.Options.UseBackColor = true;
            this.lblAccountC.Location = new System.Drawing.Point(94, 13);
            this.lblAccountC.Name = "lblAccountC";
            this.lblAccountC.Size = new System.Drawing.Size(36, 14);
            this.lblAccountC.TabIndex = 32;
            this.lblAccountC.Text = "昵称：";
            // 
            // spCCAV_F
            // 
            this.spCCAV_F.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spCCAV_F.Horizontal = false;
            this.spCCAV_F.Location = new System.Drawing.Point(0, 0);
            this.spCCAV_F.Name = "spCCAV_F";
            this.spCCAV_F.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spCCAV_F.Panel1.Controls.Add(this.pnlVAbutton);
            this.spCCAV_F.Panel1.Controls.Add(this.pnlVAtime);
            this.spCCAV_F.Panel1.Controls.Add(this.exWBVideo);
            this.spCCAV_F.Panel1.MinSize = 151;
            this.spCCAV_F.Panel1.Text = "Panel1";
            this.spCCAV_F.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spCCAV_F.Panel2.Controls.Add(this.ScrolCtl);
            this.spCCAV_F.Panel2.Text = "Panel2";
            this.spCCAV_F.Size = new System.Drawing.Size(367, 221);
            this.spCCAV_F.SplitterPosition = 232;
            this.spCCAV_F.TabIndex = 0;
            this.spCCAV_F.Text = "splitContainerControl1";
            // 
            // pnlVAbutton
            // 
            this.pnlVAbutton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlVAbutton.Controls.Add(this.lblRequest);
            this.pnlVAbutton.Controls.Add(this.btnAccept);
            this.pnlVAbutton.Controls.Add(this.btnRefuse);
            this.pnlVAbutton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVAbutton.Location = new System.Drawing.Point(0, 171);
            this.pnlVAbutton.Name = "pnlVAbutton";
            this.pnlVAbutton.Size = new System.Drawing.Size(367, 75);
            this.pnlVAbutton.TabIndex = 41;
            this.pnlVAbutton.Visible = false;
            // 
            // lblRequest
            // 
            this.lblRequest.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblRequest.Appearance.Options.UseForeColor = true;
            this.lblRequest.Location = new System.Drawing.Point(21, 6);
            this.lblRequest.Name = "lblRequest";
            this.lblRequest.Size = new System.Drawing.Size(192, 14);
            this.lblRequest.TabIndex = 2;
            this.lblRequest.Text = "谁请求和您语音视频，您是否接受？";
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(145, 40);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "接受";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnRefuse
            // 
            this.btnRefuse.Location = new System.Drawing.Point(247, 40);
            this.btnRefuse.Name = "btnRefuse";
            this.btnRefuse.Size = new System.Drawing.Size(75, 23);
            this.btnRefuse.TabIndex = 0;
            this.btnRefuse.Text = "拒绝";
            this.btnRefuse.Click += new System.EventHandler(this.btnRefuse_Click);
            // 
            // pnlVAtime
            // 
            this.pnlVAtime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlVAtime.Controls.Add(this.lblAVTime);
            this.pnlVAtime.Controls.Add(this.btnStopVA);
            this.pnlVAtime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVAtime.Location = new System.Drawing.Point(0, 140);
            this.pnlVAtime.Name = "pnlVAtime";
            this.pnlVAtime.Size = new System.Drawing.Size(367, 31);
            this.pnlVAtime.TabIndex = 42;
            this.pnlVAtime.Visible = false;
            // 
            // lblAVTime
            // 
            this.lblAVTime.AutoSize = true;
            this.lblAVTime.Location = new System.Drawing.Point(283, 5);
            this.lblAVTime.Name = "lblAVTime";
            this.lblAVTime.Size = new System.Drawing.Size(57, 14);
            this.lblAVTime.TabIndex = 8;
            this.lblAVTime.Text = "00:00:00";
            // 
            // btnStopVA
            // 
            this.btnStopVA.Location = new System.Drawing.Point(144, 5);
            this.btnStopVA.Name = "btnStopVA";
            this.btnStopVA.Size = new System.Drawing.Size(75, 23);
            this.btnStopVA.TabIndex = 5;
            this.btnStopVA.Text = "停止";
            this.btnStopVA.Click += new System.EventHandler(this.btnStopVA_Click);
            // 
            // exWBVideo
            // 
            this.exWBVideo.Dock = System.Windows.Forms.DockStyle.Top;
            this.exWBVideo.IsWebBrowserContextMenuEnabled = false;
            this.exWBVideo.Location = new System.Drawing.Point(0, 0);
            this.exWBVideo.MinimumSize = new System.Drawing.Size(20, 20);
            this.exWBVideo.Name = "exWBVideo";
            this.exWBVideo.ScriptErrorsSuppressed = true;
            this.exWBVideo.Size = new System.Drawing.Size(367, 140);
            this.exWBVideo.TabIndex = 43;
            // 
            // ScrolCtl
            // 
            this.ScrolCtl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScrolCtl.Location = new System.Drawing.Point(0, 0);
            this.ScrolCtl.Name = "ScrolCtl";
            this.ScrolCtl.Size = new System.Drawing.Size(367, 25);
            this.ScrolCtl.TabIndex = 0;
            // 
            // tpHistory
            // 
            this.tpHistory.Controls.Add(this.wbbHistory);
            this.tpHistory.Controls.Add(this.panelControl4);
            this.tpHistory.Controls.Add(this.panelControl5);
            this.tpHistory.Name = "tpHistory";
            this.tpHistory.Size = new System.Drawing.Size(367, 546);
            this.tpHistory.Text = "历史记录";
            // 
            // wbbHistory
            // 
            this.wbbHistory.AllowWebBrowserDrop = false;
            this.wbbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbbHistory.IsWebBrowserContextMenuEnabled = false;
            this.wbbHistory.Location = new System.Drawing.Point(0, 63);
            this.wbbHistory.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbbHistory.Name = "wbbHistory";
            this.wbbHistory.Size = new System.Drawing.Size(367, 438);
            this.wbbHistory.TabIndex = 26;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.cmbPages);
            this.panelControl4.Controls.Add(this.btnGo);
            this.panelControl4.Controls.Add(this.lblPageCount);
            this.panelControl4.Controls.Add(this.labelControl6);
            this.panelControl4.Controls.Add(this.lblCurrentPage);
            this.panelControl4.Controls.Add(this.labelControl18);
            this.panelControl4.Controls.Add(this.bntLast);
            this.panelControl4.Controls.Add(this.bntNext);
            this.panelControl4.Controls.Add(this.bntPreview);
            this.panelControl4.Controls.Add(this.bntFirst);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 501);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(367, 45);
            this.panelControl4.TabIndex = 25;
            // 
            // cmbPages
            // 
            this.cmbPages.Location = new System.Drawing.Point(236, 12);
            this.cmbPages.Name = "cmbPages";
            this.cmbPages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPages.Size = new System.Drawing.Size(55, 21);
            this.cmbPages.TabIndex = 13;
            this.cmbPages.Visible = false;
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(295, 11);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(45, 23);
            this.btnGo.TabIndex = 25;
            this.btnGo.Text = "跳转";
            this.btnGo.Visible = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // lblPageCount
            // 
            this.lblPageCount.Location = new System.Drawing.Point(174, 15);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(7, 14);
            this.lblPageCount.TabIndex = 11;
            this.lblPageCount.Text = "0";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(166, 15);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(5, 14);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "/";
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Location = new System.Drawing.Point(149, 15);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(7, 14);
            this.lblCurrentPage.TabIndex = 9;
            this.lblCurrentPage.Text = "0";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(193, 15);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(40, 14);
            this.labelControl18.TabIndex = 6;
            this.labelControl18.Text = "跳转到:";
            this.labelControl18.Visible = false;
            // 
            // bntLast
            // 
            this.bntLast.Image = ((System.Drawing.Image)(resources.GetObject("bntLast.Image")));
            this.bntLast.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bntLast.Location = new System.Drawing.Point(221, 11);
            this.bntLast.Name = "bntLast";
            this.bntLast.Size = new System.Drawing.Size(24, 23);
            this.bntLast.TabIndex = 3;
            this.bntLast.ToolTip = "最后一页";
            this.bntLast.Click += new System.EventHandler(this.bntLast_Click);
            // 
            // bntNext
            // 
            this.bntNext.Image = ((System.Drawing.Image)(resources.GetObject("bntNext.Image")));
            this.bntNext.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bntNext.Location = new System.Drawing.Point(193, 11);
            this.bntNext.Name = "bntNext";
            this.bntNext.Size = new System.Drawing.Size(24, 23);
            this.bntNext.TabIndex = 2;
            this.bntNext.ToolTip = "下一页";
            this.bntNext.Click += new System.EventHandler(this.bntNext_Click);
            // 
            // bntPreview
            // 
            this.bntPreview.Image = ((System.Drawing.Image)(resources.GetObject("bntPreview.Image")));
            this.bntPreview.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bntPreview.Location = new System.Drawing.Point(119, 11);
            this.bntPreview.Name = "bntPreview";
            this.bntPreview.Size = new System.Drawing.Size(24, 23);
            this.bntPreview.TabIndex = 1;
            this.bntPreview.ToolTip = "上一页";
            this.bntPreview.Click += new System.EventHandler(this.bntPreview_Click);
            // 
            // bntFirst
            // 
            this.bntFirst.Image = ((System.Drawing.Image)(resources.GetObject("bntFirst.Image")));
            this.bntFirst.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bntFirst.Location = new System.Drawing.Point(91, 11);
            this.bntFirst.Name = "bntFirst";
            this.bntFirst.Size = new System.Drawing.Size(24, 23);
            this.bntFirst.TabIndex = 0;
            this.bntFirst.ToolTip = "最前一页";
            this.bntFirst.Click += new System.EventHandler(this.bntFirst_Click);
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.cmbPerson);
            this.panelControl5.Controls.Add(this.btnSuperSearch);
            this.panelControl5.Controls.Add(this.bntSearch);
            this.panelControl5.Controls.Add(this.txtKey);
            this.panelControl5.Controls.Add(this.labelControl21);
            this.panelControl5.Controls.Add(this.labelControl22);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(367, 63);
            this.panelControl5.TabIndex = 24;
            // 
            // cmbPerson
            // 
            this.cmbPerson.Location = new System.Drawing.Point(55, 7);
            this.cmbPerson.Name = "cmbPerson";
            this.cmbPerson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPerson.Size = new System.Drawing.Size(123, 21);
            this.cmbPerson.TabIndex = 26;
            // 
            // btnSuperSearch
            // 
            this.btnSuperSearch.Location = new System.Drawing.Point(184, 35);
            this.btnSuperSearch.Name = "btnSuperSearch";
            this.btnSuperSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSuperSearch.TabIndex = 25;
            this.btnSuperSearch.Text = "高级查询";
            this.btnSuperSearch.Click += new System.EventHandler(this.btnSuperSearch_Click);
            // 
            // bntSearch
            // 
            this.bntSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntSearch.Image = ((System.Drawing.Image)(resources.GetObject("bntSearch.Image")));
            this.bntSearch.Location = new System.Drawing.Point(184, 5);
            this.bntSearch.Name = "bntSearch";
            this.bntSearch.Size = new System.Drawing.Size(75, 23);
            this.bntSearch.TabIndex = 25;
            this.bntSearch.Text = "查找";
            this.bntSearch.Click += new System.EventHandler(this.bntSearch_Click);
            // 
            // txtKey
            // 
            this.txtKey.EditValue = "输入关键字搜索";
            this.txtKey.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtKey.Location = new System.Drawing.Point(55, 34);
            this.txtKey.Name = "txtKey";
            this.txtKey.Properties.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            this.txtKey.Properties.Appearance.Options.UseForeColor = true;
            this.txtKey.Size = new System.Drawing.Size(123, 21);
            this.txtKey.TabIndex = 24;
            this.txtKey.Leave += new System.EventHandler(this.txtKey_Leave);
            this.txtKey.Enter += new System.EventHandler(this.txtKey_Enter);
            this.txtKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey_KeyPress);
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(8, 37);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(48, 14);
            this.labelControl21.TabIndex = 23;
            this.labelControl21.Text = "关键字：";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(8, 10);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(36, 14);
            this.labelControl22.TabIndex = 21;
            this.labelControl22.Text = "范围：";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "2A.png");
            this.imageList1.Images.SetKeyName(1, "OL_Send_Recv.gif");
            this.imageList1.Images.SetKeyName(2, "accessibilitycpl.dll_I0142_0409.png");
            this.imageList1.Images.SetKeyName(3, "collab.cpl_I03e9_0409.png");
            // 
            // bdSource
            // 
            this.bdSource.DataSource = typeof(Model.RegisterAccount);
            // 
            // tmrVA
            // 
            this.tmrVA.Interval = 1000;
            this.tmrVA.Tick += new System.EventHandler(this.tmrVA_Tick);
            // 
            // UserInfo_HistoryRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerCtrl);
            this.Name = "UserInfo_HistoryRecord";
            this.Size = new System.Drawing.Size(380, 721);
            this.Load += new System.EventHandler(this.UserInfo_HistoryRecord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCtrl)).EndInit();
            this.splitContainerCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nbgcKnowledge)).EndInit();
            this.nbgcKnowledge.ResumeLayout(false);
            this.nbgccontainKnowledge.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.nbgccontainBulletin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zemoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBulletin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbgcOtherInfo)).EndInit();
            this.nbgcOtherInfo.ResumeLayout(false);
            this.nbgccontainOtherInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcUserInfo)).EndInit();
            this.tcUserInfo.ResumeLayout(false);
            this.tpUserInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spCCMain)).EndInit();
            this.spCCMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFInfo)).EndInit();
            this.pnlFInfo.ResumeLayout(false);
            this.pnlFInfo.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spCCAV_F)).EndInit();
            this.spCCAV_F.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlVAbutton)).EndInit();
            this.pnlVAbutton.ResumeLayout(false);
            this.pnlVAbutton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVAtime)).EndInit();
            this.pnlVAtime.ResumeLayout(false);
            this.pnlVAtime.PerformLayout();
            this.tpHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerCtrl;
        private DevExpress.XtraNavBar.NavBarControl nbgcKnowledge;
        private DevExpress.XtraNavBar.NavBarGroup nbgKnowledge;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer nbgccontainKnowledge;
        private DevExpress.XtraNavBar.NavBarControl nbgcOtherInfo;
        private DevExpress.XtraNavBar.NavBarGroup nbgOtherInfo;
        private IxdaVia.UserControl.ExWebBrowser wbKnowlege;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer nbgccontainOtherInfo;
        private DevExpress.XtraTab.XtraTabControl tcUserInfo;
        private DevExpress.XtraTab.XtraTabPage tpHistory;
        private IxdaVia.UserControl.ExWebBrowser wbbHistory;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SimpleButton bntLast;
        private DevExpress.XtraEditors.SimpleButton bntNext;
        private DevExpress.XtraEditors.SimpleButton bntPreview;
        private DevExpress.XtraEditors.SimpleButton bntFirst;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton bntSearch;
        private DevExpress.XtraEditors.TextEdit txtKey;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private System.Windows.Forms.OpenFileDialog openfdlg;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.SaveFileDialog savefdlg;
        private System.Windows.Forms.BindingSource bdSource;
        private DevExpress.XtraEditors.LabelControl lblPageCount;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblCurrentPage;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbPages;
        private System.Windows.Forms.Timer tmrVA;
        private DevExpress.XtraTab.XtraTabPage tpUserInfo;
        private DevExpress.XtraEditors.SplitContainerControl spCCMain;
        private DevExpress.XtraEditors.PanelControl pnlFInfo;
        private System.Windows.Forms.PictureBox picFImg;
        private DevExpress.XtraEditors.LabelControl lblFsex;
        private DevExpress.XtraEditors.LabelControl lblTelC;
        private DevExpress.XtraEditors.LabelControl lblUemail;
        private DevExpress.XtraEditors.LabelControl lblEmailC;
        private DevExpress.XtraEditors.LabelControl lblFRealName;
        private DevExpress.XtraEditors.LabelControl lblNickC;
        private DevExpress.XtraEditors.LabelControl lblFNickName;
        private DevExpress.XtraEditors.LabelControl lblAccountC;
        private DevExpress.XtraEditors.SplitContainerControl spCCAV_F;
        private IxdaVia.UserControl.ExWebBrowser exWBVideo;
        private DevExpress.XtraEditors.PanelControl pnlVAtime;
        private System.Windows.Forms.Label lblAVTime;
        private DevExpress.XtraEditors.SimpleButton btnStopVA;
        private DevExpress.XtraEditors.PanelControl pnlVAbutton;
        private DevExpress.XtraEditors.LabelControl lblRequest;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnRefuse;
        private DevExpress.XtraEditors.XtraScrollableControl ScrolCtl;
        private DevExpress.XtraEditors.LabelControl lblDutyVal;
        private DevExpress.XtraEditors.LabelControl lblDutyCpt;
        private DevExpress.XtraEditors.LabelControl lblDepartmentVal;
        private DevExpress.XtraEditors.LabelControl lblDepartmentCpt;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 在浏览器中打开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制至输入框ToolStripMenuItem;
        private DevExpress.XtraEditors.LabelControl lblskill;
        private DevExpress.XtraEditors.LabelControl lblskillcpt;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbPerson;
        private DevExpress.XtraEditors.SimpleButton btnGo;
        private DevExpress.XtraEditors.SimpleButton btnSuperSearch;
        private System.Windows.Forms.ToolStripMenuItem MiReplay;
        private DevExpress.XtraEditors.LabelControl lblComment;
        private DevExpress.XtraEditors.LabelControl lblSubTelVal;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblTelVal;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.Label lblCommentVal;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer nbgccontainBulletin;
        private DevExpress.XtraEditors.MemoEdit txtBulletin;
        private DevExpress.XtraEditors.SimpleButton btnNextBulletin;
        private DevExpress.XtraEditors.SimpleButton btnPreBulletin;
        private DevExpress.XtraEditors.SimpleButton btnLastBulletin;
        private DevExpress.XtraEditors.SimpleButton btnFristBulletin;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraNavBar.NavBarGroup nbgCompanyBulletin;
        private DevExpress.XtraEditors.MemoEdit zemoEdit1;
    }
}
