namespace NorvoVik.AdvancedQuery
{
    partial class frm_AdvancedQuery
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_AdvancedQuery));
            this.panelSide = new DevExpress.XtraEditors.PanelControl();
            this.treeMainList = new DevExpress.Utils.Design.DXTreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.panelFill = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.AgentPage = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.webAgent = new IxdaVia.UserControl.ExWebBrowser();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treeAgent = new DevExpress.Utils.Design.DXTreeView();
            this.QQpage = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.webQQ = new IxdaVia.UserControl.ExWebBrowser();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.treeQQ = new DevExpress.Utils.Design.DXTreeView();
            this.SkypePage = new DevExpress.XtraTab.XtraTabPage();
            this.subSkypeTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.SubpageSkypeList = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.webSkype = new IxdaVia.UserControl.ExWebBrowser();
            this.SubpageCallList = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.webSkypeCall = new IxdaVia.UserControl.ExWebBrowser();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.treeSkype = new DevExpress.Utils.Design.DXTreeView();
            this.ImPage = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.webIM = new IxdaVia.UserControl.ExWebBrowser();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.treeIM = new DevExpress.Utils.Design.DXTreeView();
            this.ServicePage = new DevExpress.XtraTab.XtraTabPage();
            this.groupService = new System.Windows.Forms.GroupBox();
            this.webService = new IxdaVia.UserControl.ExWebBrowser();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelPage = new DevExpress.XtraEditors.PanelControl();
            this.txtcaption = new DevExpress.XtraEditors.TextEdit();
            this.cmbPageIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butSaveToFile = new DevExpress.XtraEditors.SimpleButton();
            this.butJumpPage = new DevExpress.XtraEditors.SimpleButton();
            this.butLast = new DevExpress.XtraEditors.SimpleButton();
            this.butNext = new DevExpress.XtraEditors.SimpleButton();
            this.butPrevoius = new DevExpress.XtraEditors.SimpleButton();
            this.butFirst = new DevExpress.XtraEditors.SimpleButton();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.txtKey = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dateEnd = new DevExpress.XtraEditors.DateEdit();
            this.dateBegin = new DevExpress.XtraEditors.DateEdit();
            this.chkDate = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.chkSerivce = new DevExpress.XtraEditors.CheckEdit();
            this.chkIM = new DevExpress.XtraEditors.CheckEdit();
            this.chkSkype = new DevExpress.XtraEditors.CheckEdit();
            this.chkQQ = new DevExpress.XtraEditors.CheckEdit();
            this.chkAgent = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSide)).BeginInit();
            this.panelSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.AgentPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.QQpage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SkypePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subSkypeTabControl)).BeginInit();
            this.subSkypeTabControl.SuspendLayout();
            this.SubpageSkypeList.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SubpageCallList.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.ImPage.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.ServicePage.SuspendLayout();
            this.groupService.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPage)).BeginInit();
            this.panelPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtcaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPageIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDate.Properties)).BeginInit();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerivce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSide
            // 
            this.panelSide.Controls.Add(this.treeMainList);
            this.panelSide.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSide.Location = new System.Drawing.Point(0, 0);
            this.panelSide.Name = "panelSide";
            this.panelSide.Size = new System.Drawing.Size(173, 547);
            this.panelSide.TabIndex = 15;
            // 
            // treeMainList
            // 
            this.treeMainList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMainList.ImageIndex = 0;
            this.treeMainList.ImageList = this.imageList2;
            this.treeMainList.Indent = 20;
            this.treeMainList.ItemHeight = 20;
            this.treeMainList.Location = new System.Drawing.Point(2, 2);
            this.treeMainList.Name = "treeMainList";
            this.treeMainList.SelectedImageIndex = 0;
            this.treeMainList.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.SingleSelect;
            this.treeMainList.Size = new System.Drawing.Size(169, 543);
            this.treeMainList.TabIndex = 15;
            this.treeMainList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMainList_AfterSelect);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "未接电话.gif");
            this.imageList2.Images.SetKeyName(1, "已接电话.gif");
            this.imageList2.Images.SetKeyName(2, "已拨电话.gif");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "800tone.ico");
            this.imageList1.Images.SetKeyName(1, "default64.png");
            this.imageList1.Images.SetKeyName(2, "yahoo64.png");
            this.imageList1.Images.SetKeyName(3, "yahoo64.png");
            this.imageList1.Images.SetKeyName(4, "default64.png");
            this.imageList1.Images.SetKeyName(5, "已接电话.gif");
            this.imageList1.Images.SetKeyName(6, "未接电话.gif");
            this.imageList1.Images.SetKeyName(7, "已拨电话.gif");
            this.imageList1.Images.SetKeyName(8, "正常.ico");
            this.imageList1.Images.SetKeyName(9, "正常.png");
            this.imageList1.Images.SetKeyName(10, "Talk.png");
            this.imageList1.Images.SetKeyName(11, "skype.png");
            this.imageList1.Images.SetKeyName(12, "2006109193357.png");
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelFill);
            this.panelMain.Controls.Add(this.panelTop);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(173, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(641, 547);
            this.panelMain.TabIndex = 18;
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.xtraTabControl1);
            this.panelFill.Controls.Add(this.panelPage);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(2, 132);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(637, 413);
            this.panelFill.TabIndex = 1;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Images = this.imageList1;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 2);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.AgentPage;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl1.ShowToolTips = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(633, 373);
            this.xtraTabControl1.TabIndex = 18;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.AgentPage,
            this.QQpage,
            this.SkypePage,
            this.ImPage,
            this.ServicePage});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // AgentPage
            // 
            this.AgentPage.Controls.Add(this.groupBox2);
            this.AgentPage.Controls.Add(this.groupBox1);
            this.AgentPage.ImageIndex = 0;
            this.AgentPage.Name = "AgentPage";
            this.AgentPage.Size = new System.Drawing.Size(624, 338);
            this.AgentPage.Text = "内部记录";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.webAgent);
            this.groupBox2.Location = new System.Drawing.Point(170, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(457, 337);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询结果";
            // 
            // webAgent
            // 
            this.webAgent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webAgent.IsWebBrowserContextMenuEnabled = false;
            this.webAgent.Location = new System.Drawing.Point(3, 18);
            this.webAgent.MinimumSize = new System.Drawing.Size(20, 20);
            this.webAgent.Name = "webAgent";
            this.webAgent.Size = new System.Drawing.Size(451, 316);
            this.webAgent.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treeAgent);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(167, 338);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "坐席列表";
            // 
            // treeAgent
            // 
            this.treeAgent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAgent.ImageIndex = 0;
            this.treeAgent.ImageList = this.imageList2;
            this.treeAgent.ItemHeight = 20;
            this.treeAgent.Location = new System.Drawing.Point(3, 18);
            this.treeAgent.Name = "treeAgent";
            this.treeAgent.SelectedImageIndex = 0;
            this.treeAgent.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.SingleSelect;
            this.treeAgent.Size = new System.Drawing.Size(161, 317);
            this.treeAgent.TabIndex = 15;
            this.treeAgent.Click += new System.EventHandler(this.treeAgent_Click);
            // 
            // QQpage
            // 
            this.QQpage.Controls.Add(this.groupBox3);
            this.QQpage.Controls.Add(this.groupBox4);
            this.QQpage.ImageIndex = 12;
            this.QQpage.Name = "QQpage";
            this.QQpage.PageVisible = false;
            this.QQpage.Size = new System.Drawing.Size(624, 338);
            this.QQpage.Text = "QQ记录";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.webQQ);
            this.groupBox3.Location = new System.Drawing.Point(169, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(453, 335);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "查询结果";
            // 
            // webQQ
            // 
            this.webQQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webQQ.IsWebBrowserContextMenuEnabled = false;
            this.webQQ.Location = new System.Drawing.Point(3, 18);
            this.webQQ.MinimumSize = new System.Drawing.Size(20, 20);
            this.webQQ.Name = "webQQ";
            this.webQQ.Size = new System.Drawing.Size(447, 314);
            this.webQQ.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.treeQQ);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(166, 338);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "QQ好友列表";
            // 
            // treeQQ
            // 
            this.treeQQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeQQ.ImageIndex = 0;
            this.treeQQ.ImageList = this.imageList2;
            this.treeQQ.ItemHeight = 20;
            this.treeQQ.Location = new System.Drawing.Point(3, 18);
            this.treeQQ.Name = "treeQQ";
            this.treeQQ.SelectedImageIndex = 0;
            this.treeQQ.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.SingleSelect;
            this.treeQQ.Size = new System.Drawing.Size(160, 317);
            this.treeQQ.TabIndex = 15;
            this.treeQQ.Click += new System.EventHandler(this.treeQQ_Click);
            // 
            // SkypePage
            // 
            this.SkypePage.Controls.Add(this.subSkypeTabControl);
            this.SkypePage.Controls.Add(this.groupBox6);
            this.SkypePage.ImageIndex = 11;
            this.SkypePage.Name = "SkypePage";
            this.SkypePage.PageVisible = false;
            this.SkypePage.Size = new System.Drawing.Size(624, 338);
            this.SkypePage.Text = "Skype记录";
            // 
            // subSkypeTabControl
            // 
            this.subSkypeTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subSkypeTabControl.Location = new System.Drawing.Point(161, 0);
            this.subSkypeTabControl.Name = "subSkypeTabControl";
            this.subSkypeTabControl.SelectedTabPage = this.SubpageSkypeList;
            this.subSkypeTabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.subSkypeTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.subSkypeTabControl.ShowToolTips = DevExpress.Utils.DefaultBoolean.False;
            this.subSkypeTabControl.Size = new System.Drawing.Size(463, 338);
            this.subSkypeTabControl.TabIndex = 7;
            this.subSkypeTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.SubpageSkypeList,
            this.SubpageCallList});
            this.subSkypeTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.subSkypeTabControl_SelectedPageChanged);
            // 
            // SubpageSkypeList
            // 
            this.SubpageSkypeList.Controls.Add(this.groupBox5);
            this.SubpageSkypeList.Name = "SubpageSkypeList";
            this.SubpageSkypeList.Size = new System.Drawing.Size(454, 306);
            this.SubpageSkypeList.Text = "Skype文字";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.webSkype);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(454, 306);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "查询结果";
            // 
            // webSkype
            // 
            this.webSkype.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webSkype.IsWebBrowserContextMenuEnabled = false;
            this.webSkype.Location = new System.Drawing.Point(3, 18);
            this.webSkype.MinimumSize = new System.Drawing.Size(20, 20);
            this.webSkype.Name = "webSkype";
            this.webSkype.Size = new System.Drawing.Size(448, 285);
            this.webSkype.TabIndex = 1;
            // 
            // SubpageCallList
            // 
            this.SubpageCallList.Controls.Add(this.groupBox9);
            this.SubpageCallList.Name = "SubpageCallList";
            this.SubpageCallList.Size = new System.Drawing.Size(454, 306);
            this.SubpageCallList.Text = "Skype语音";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.webSkypeCall);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(0, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(454, 306);
            this.groupBox9.TabIndex = 7;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "查询结果";
            // 
            // webSkypeCall
            // 
            this.webSkypeCall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webSkypeCall.IsWebBrowserContextMenuEnabled = false;
            this.webSkypeCall.Location = new System.Drawing.Point(3, 18);
            this.webSkypeCall.MinimumSize = new System.Drawing.Size(20, 20);
            this.webSkypeCall.Name = "webSkypeCall";
            this.webSkypeCall.Size = new System.Drawing.Size(448, 285);
            this.webSkypeCall.TabIndex = 2;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.treeSkype);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(161, 338);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Skype好友列表";
            // 
            // treeSkype
            // 
            this.treeSkype.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSkype.ImageIndex = 0;
            this.treeSkype.ImageList = this.imageList2;
            this.treeSkype.ItemHeight = 20;
            this.treeSkype.Location = new System.Drawing.Point(3, 18);
            this.treeSkype.Name = "treeSkype";
            this.treeSkype.SelectedImageIndex = 0;
            this.treeSkype.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.SingleSelect;
            this.treeSkype.Size = new System.Drawing.Size(155, 317);
            this.treeSkype.TabIndex = 15;
            this.treeSkype.Click += new System.EventHandler(this.treeSkype_Click);
            // 
            // ImPage
            // 
            this.ImPage.Controls.Add(this.groupBox7);
            this.ImPage.Controls.Add(this.groupBox8);
            this.ImPage.ImageIndex = 4;
            this.ImPage.Name = "ImPage";
            this.ImPage.PageVisible = false;
            this.ImPage.Size = new System.Drawing.Size(624, 338);
            this.ImPage.Text = "MSN/Yahoo/Gtalk记录";
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.webIM);
            this.groupBox7.Location = new System.Drawing.Point(164, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(459, 335);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "查询结果";
            // 
            // webIM
            // 
            this.webIM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webIM.IsWebBrowserContextMenuEnabled = false;
            this.webIM.Location = new System.Drawing.Point(3, 18);
            this.webIM.MinimumSize = new System.Drawing.Size(20, 20);
            this.webIM.Name = "webIM";
            this.webIM.Size = new System.Drawing.Size(453, 314);
            this.webIM.TabIndex = 1;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.treeIM);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox8.Location = new System.Drawing.Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(161, 338);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "IM好友列表";
            // 
            // treeIM
            // 
            this.treeIM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeIM.ImageIndex = 0;
            this.treeIM.ImageList = this.imageList2;
            this.treeIM.ItemHeight = 20;
            this.treeIM.Location = new System.Drawing.Point(3, 18);
            this.treeIM.Name = "treeIM";
            this.treeIM.SelectedImageIndex = 0;
            this.treeIM.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.SingleSelect;
            this.treeIM.Size = new System.Drawing.Size(155, 317);
            this.treeIM.TabIndex = 15;
            this.treeIM.Click += new System.EventHandler(this.treeIM_Click);
            // 
            // ServicePage
            // 
            this.ServicePage.Controls.Add(this.groupService);
            this.ServicePage.Controls.Add(this.groupBox10);
            this.ServicePage.ImageIndex = 9;
            this.ServicePage.Name = "ServicePage";
            this.ServicePage.PageVisible = false;
            this.ServicePage.Size = new System.Drawing.Size(624, 338);
            this.ServicePage.Text = "服务请求记录";
            // 
            // groupService
            // 
            this.groupService.Controls.Add(this.webService);
            this.groupService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupService.Location = new System.Drawing.Point(0, 239);
            this.groupService.Name = "groupService";
            this.groupService.Size = new System.Drawing.Size(624, 99);
            this.groupService.TabIndex = 3;
            this.groupService.TabStop = false;
            this.groupService.Text = "服务详细记录";
            // 
            // webService
            // 
            this.webService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webService.IsWebBrowserContextMenuEnabled = false;
            this.webService.Location = new System.Drawing.Point(3, 18);
            this.webService.MinimumSize = new System.Drawing.Size(20, 20);
            this.webService.Name = "webService";
            this.webService.Size = new System.Drawing.Size(618, 78);
            this.webService.TabIndex = 0;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.gridControl1);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox10.Location = new System.Drawing.Point(0, 0);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(624, 239);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "服务请求记录";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(3, 18);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(618, 218);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseClick);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridView1.OptionsBehavior.Editable = false;
            // 
            // panelPage
            // 
            this.panelPage.Appearance.BackColor = System.Drawing.Color.SeaShell;
            this.panelPage.Appearance.Options.UseBackColor = true;
            this.panelPage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelPage.Controls.Add(this.txtcaption);
            this.panelPage.Controls.Add(this.cmbPageIndex);
            this.panelPage.Controls.Add(this.butSaveToFile);
            this.panelPage.Controls.Add(this.butJumpPage);
            this.panelPage.Controls.Add(this.butLast);
            this.panelPage.Controls.Add(this.butNext);
            this.panelPage.Controls.Add(this.butPrevoius);
            this.panelPage.Controls.Add(this.butFirst);
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPage.Location = new System.Drawing.Point(2, 375);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(633, 36);
            this.panelPage.TabIndex = 23;
            // 
            // txtcaption
            // 
            this.txtcaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtcaption.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtcaption.Location = new System.Drawing.Point(275, 8);
            this.txtcaption.Name = "txtcaption";
            this.txtcaption.Properties.Appearance.Options.UseTextOptions = true;
            this.txtcaption.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtcaption.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txtcaption.Properties.ReadOnly = true;
            this.txtcaption.Size = new System.Drawing.Size(68, 21);
            this.txtcaption.TabIndex = 19;
            // 
            // cmbPageIndex
            // 
            this.cmbPageIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPageIndex.EditValue = "1";
            this.cmbPageIndex.Location = new System.Drawing.Point(427, 8);
            this.cmbPageIndex.Name = "cmbPageIndex";
            this.cmbPageIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPageIndex.Size = new System.Drawing.Size(60, 21);
            this.cmbPageIndex.TabIndex = 18;
            // 
            // butSaveToFile
            // 
            this.butSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butSaveToFile.Image = ((System.Drawing.Image)(resources.GetObject("butSaveToFile.Image")));
            this.butSaveToFile.ImageIndex = 4;
            this.butSaveToFile.Location = new System.Drawing.Point(561, 7);
            this.butSaveToFile.Name = "butSaveToFile";
            this.butSaveToFile.Size = new System.Drawing.Size(63, 23);
            this.butSaveToFile.TabIndex = 16;
            this.butSaveToFile.Text = "导出";
            this.butSaveToFile.Click += new System.EventHandler(this.butSaveToFile_Click);
            // 
            // butJumpPage
            // 
            this.butJumpPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butJumpPage.Image = ((System.Drawing.Image)(resources.GetObject("butJumpPage.Image")));
            this.butJumpPage.ImageIndex = 3;
            this.butJumpPage.Location = new System.Drawing.Point(489, 7);
            this.butJumpPage.Name = "butJumpPage";
            this.butJumpPage.Size = new System.Drawing.Size(61, 23);
            this.butJumpPage.TabIndex = 4;
            this.butJumpPage.Text = "跳转";
            this.butJumpPage.Click += new System.EventHandler(this.butJumpPage_Click);
            // 
            // butLast
            // 
            this.butLast.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butLast.Image = ((System.Drawing.Image)(resources.GetObject("butLast.Image")));
            this.butLast.Location = new System.Drawing.Point(379, 7);
            this.butLast.Name = "butLast";
            this.butLast.Size = new System.Drawing.Size(29, 23);
            this.butLast.TabIndex = 3;
            this.butLast.ToolTip = "最后一页";
            this.butLast.Click += new System.EventHandler(this.butLast_Click);
            // 
            // butNext
            // 
            this.butNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butNext.Image = ((System.Drawing.Image)(resources.GetObject("butNext.Image")));
            this.butNext.Location = new System.Drawing.Point(347, 7);
            this.butNext.Name = "butNext";
            this.butNext.Size = new System.Drawing.Size(29, 23);
            this.butNext.TabIndex = 2;
            this.butNext.ToolTip = "下一页";
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // butPrevoius
            // 
            this.butPrevoius.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butPrevoius.Image = ((System.Drawing.Image)(resources.GetObject("butPrevoius.Image")));
            this.butPrevoius.Location = new System.Drawing.Point(240, 7);
            this.butPrevoius.Name = "butPrevoius";
            this.butPrevoius.Size = new System.Drawing.Size(29, 23);
            this.butPrevoius.TabIndex = 1;
            this.butPrevoius.ToolTip = "上一页";
            this.butPrevoius.Click += new System.EventHandler(this.butPrevoius_Click);
            // 
            // butFirst
            // 
            this.butFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butFirst.Image = ((System.Drawing.Image)(resources.GetObject("butFirst.Image")));
            this.butFirst.Location = new System.Drawing.Point(207, 7);
            this.butFirst.Name = "butFirst";
            this.butFirst.Size = new System.Drawing.Size(29, 23);
            this.butFirst.TabIndex = 0;
            this.butFirst.ToolTip = "第一页";
            this.butFirst.Click += new System.EventHandler(this.butFirst_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupBox12);
            this.panelTop.Controls.Add(this.groupBox11);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(2, 2);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(637, 130);
            this.panelTop.TabIndex = 0;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.txtKey);
            this.groupBox12.Controls.Add(this.labelControl3);
            this.groupBox12.Controls.Add(this.labelControl2);
            this.groupBox12.Controls.Add(this.labelControl1);
            this.groupBox12.Controls.Add(this.dateEnd);
            this.groupBox12.Controls.Add(this.dateBegin);
            this.groupBox12.Controls.Add(this.chkDate);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox12.Location = new System.Drawing.Point(2, 52);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(633, 76);
            this.groupBox12.TabIndex = 19;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "查询条件";
            // 
            // txtKey
            // 
            this.txtKey.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtKey.Location = new System.Drawing.Point(428, 41);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(167, 21);
            this.txtKey.TabIndex = 14;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(428, 22);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "关键字";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(223, 44);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "结束时间：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 44);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "开始时间：";
            // 
            // dateEnd
            // 
            this.dateEnd.EditValue = null;
            this.dateEnd.Location = new System.Drawing.Point(289, 41);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEnd.Size = new System.Drawing.Size(111, 21);
            this.dateEnd.TabIndex = 3;
            this.dateEnd.EditValueChanged += new System.EventHandler(this.dateEnd_EditValueChanged);
            // 
            // dateBegin
            // 
            this.dateBegin.EditValue = null;
            this.dateBegin.Location = new System.Drawing.Point(82, 41);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateBegin.Size = new System.Drawing.Size(111, 21);
            this.dateBegin.TabIndex = 2;
            this.dateBegin.EditValueChanged += new System.EventHandler(this.dateBegin_EditValueChanged);
            // 
            // chkDate
            // 
            this.chkDate.Location = new System.Drawing.Point(17, 19);
            this.chkDate.Name = "chkDate";
            this.chkDate.Properties.Caption = "时间范围";
            this.chkDate.Size = new System.Drawing.Size(90, 19);
            this.chkDate.TabIndex = 1;
            this.chkDate.TabStop = false;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.chkSerivce);
            this.groupBox11.Controls.Add(this.chkIM);
            this.groupBox11.Controls.Add(this.chkSkype);
            this.groupBox11.Controls.Add(this.chkQQ);
            this.groupBox11.Controls.Add(this.chkAgent);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox11.Location = new System.Drawing.Point(2, 2);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(633, 50);
            this.groupBox11.TabIndex = 18;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "查询范围";
            // 
            // chkSerivce
            // 
            this.chkSerivce.Location = new System.Drawing.Point(496, 21);
            this.chkSerivce.Name = "chkSerivce";
            this.chkSerivce.Properties.Caption = "服务请求记录";
            this.chkSerivce.Size = new System.Drawing.Size(101, 19);
            this.chkSerivce.TabIndex = 4;
            this.chkSerivce.Tag = "AgentToWebClient";
            this.chkSerivce.CheckedChanged += new System.EventHandler(this.chkAgent_CheckedChanged);
            // 
            // chkIM
            // 
            this.chkIM.Location = new System.Drawing.Point(331, 21);
            this.chkIM.Name = "chkIM";
            this.chkIM.Properties.Caption = "MSN/yahoo/Gtalk记录";
            this.chkIM.Size = new System.Drawing.Size(159, 19);
            this.chkIM.TabIndex = 3;
            this.chkIM.Tag = "AgentToIm";
            this.chkIM.CheckedChanged += new System.EventHandler(this.chkAgent_CheckedChanged);
            // 
            // chkSkype
            // 
            this.chkSkype.Location = new System.Drawing.Point(219, 21);
            this.chkSkype.Name = "chkSkype";
            this.chkSkype.Properties.Caption = "Skype记录";
            this.chkSkype.Size = new System.Drawing.Size(97, 19);
            this.chkSkype.TabIndex = 2;
            this.chkSkype.Tag = "AgentToSkype";
            this.chkSkype.CheckedChanged += new System.EventHandler(this.chkAgent_CheckedChanged);
            // 
            // chkQQ
            // 
            this.chkQQ.Location = new System.Drawing.Point(120, 21);
            this.chkQQ.Name = "chkQQ";
            this.chkQQ.Properties.Caption = "QQ记录";
            this.chkQQ.Size = new System.Drawing.Size(93, 19);
            this.chkQQ.TabIndex = 1;
            this.chkQQ.Tag = "AgentToQQ";
            this.chkQQ.CheckedChanged += new System.EventHandler(this.chkAgent_CheckedChanged);
            // 
            // chkAgent
            // 
            this.chkAgent.EditValue = true;
            this.chkAgent.Location = new System.Drawing.Point(24, 21);
            this.chkAgent.Name = "chkAgent";
            this.chkAgent.Properties.Caption = "内部记录";
            this.chkAgent.Size = new System.Drawing.Size(90, 19);
            this.chkAgent.TabIndex = 0;
            this.chkAgent.Tag = "AgentToAgent";
            this.chkAgent.CheckedChanged += new System.EventHandler(this.chkAgent_CheckedChanged);
            // 
            // frm_AdvancedQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 547);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelSide);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_AdvancedQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "历史记录";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_AdvancedQuery_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.panelSide)).EndInit();
            this.panelSide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).EndInit();
            this.panelFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.AgentPage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.QQpage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.SkypePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.subSkypeTabControl)).EndInit();
            this.subSkypeTabControl.ResumeLayout(false);
            this.SubpageSkypeList.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.SubpageCallList.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ImPage.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.ServicePage.ResumeLayout(false);
            this.groupService.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPage)).EndInit();
            this.panelPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtcaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPageIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDate.Properties)).EndInit();
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSerivce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgent.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelSide;
        private DevExpress.Utils.Design.DXTreeView treeMainList;
        private DevExpress.XtraEditors.PanelControl panelMain;
        private DevExpress.XtraEditors.PanelControl panelFill;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage QQpage;
        private System.Windows.Forms.GroupBox groupBox3;
        private IxdaVia.UserControl.ExWebBrowser webQQ;
        private System.Windows.Forms.GroupBox groupBox4;
        private DevExpress.Utils.Design.DXTreeView treeQQ;
        private DevExpress.XtraTab.XtraTabPage AgentPage;
        private System.Windows.Forms.GroupBox groupBox2;
        private IxdaVia.UserControl.ExWebBrowser webAgent;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.Utils.Design.DXTreeView treeAgent;
        private DevExpress.XtraTab.XtraTabPage SkypePage;
        private System.Windows.Forms.GroupBox groupBox6;
        private DevExpress.Utils.Design.DXTreeView treeSkype;
        private DevExpress.XtraTab.XtraTabPage ImPage;
        private System.Windows.Forms.GroupBox groupBox7;
        private IxdaVia.UserControl.ExWebBrowser webIM;
        private System.Windows.Forms.GroupBox groupBox8;
        private DevExpress.Utils.Design.DXTreeView treeIM;
        private DevExpress.XtraTab.XtraTabPage ServicePage;
        private System.Windows.Forms.GroupBox groupService;
        private IxdaVia.UserControl.ExWebBrowser webService;
        private System.Windows.Forms.GroupBox groupBox10;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private System.Windows.Forms.GroupBox groupBox11;
        private DevExpress.XtraEditors.CheckEdit chkSerivce;
        private DevExpress.XtraEditors.CheckEdit chkIM;
        private DevExpress.XtraEditors.CheckEdit chkSkype;
        private DevExpress.XtraEditors.CheckEdit chkQQ;
        private DevExpress.XtraEditors.CheckEdit chkAgent;
        private System.Windows.Forms.GroupBox groupBox12;
        private DevExpress.XtraEditors.TextEdit txtKey;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEnd;
        private DevExpress.XtraEditors.DateEdit dateBegin;
        private DevExpress.XtraEditors.CheckEdit chkDate;
        private DevExpress.XtraEditors.PanelControl panelPage;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPageIndex;
        private DevExpress.XtraEditors.SimpleButton butSaveToFile;
        private DevExpress.XtraEditors.SimpleButton butJumpPage;
        private DevExpress.XtraEditors.SimpleButton butLast;
        private DevExpress.XtraEditors.SimpleButton butNext;
        private DevExpress.XtraEditors.SimpleButton butPrevoius;
        private DevExpress.XtraEditors.SimpleButton butFirst;
        private DevExpress.XtraEditors.TextEdit txtcaption;
        private DevExpress.XtraTab.XtraTabControl subSkypeTabControl;
        private DevExpress.XtraTab.XtraTabPage SubpageCallList;
        private System.Windows.Forms.GroupBox groupBox9;
        private IxdaVia.UserControl.ExWebBrowser webSkypeCall;
        private DevExpress.XtraTab.XtraTabPage SubpageSkypeList;
        private System.Windows.Forms.GroupBox groupBox5;
        private IxdaVia.UserControl.ExWebBrowser webSkype;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
