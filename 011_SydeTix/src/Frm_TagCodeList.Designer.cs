#pragma warning disable 1591

namespace SydeTix
{
    partial class Frm_TagCodeList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_TagCodeList));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.webDisplay = new System.Windows.Forms.WebBrowser();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnView = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.rchCode = new System.Windows.Forms.RichTextBox();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.btngenerate = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.paneImageMoveStyle = new DevExpress.XtraEditors.PanelControl();
            this.checkEditShowBorder = new DevExpress.XtraEditors.CheckEdit();
            this.txtSXExcursion = new DevExpress.XtraEditors.TextEdit();
            this.txtZYExcursion = new DevExpress.XtraEditors.TextEdit();
            this.comLocal = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblSXExcursion = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblZYExcursion = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.btnNotAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnAll = new DevExpress.XtraEditors.SimpleButton();
            this.treeViewSelectSkill = new System.Windows.Forms.TreeView();
            this.treeViewSkill = new System.Windows.Forms.TreeView();
            this.btnDeleteSkill = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectSkill = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cmbBoxSkill = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txtSkill = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.btnNotAllAgent = new DevExpress.XtraEditors.SimpleButton();
            this.btnAllAgent = new DevExpress.XtraEditors.SimpleButton();
            this.treeViewSelectAgent = new System.Windows.Forms.TreeView();
            this.treeViewAgent = new System.Windows.Forms.TreeView();
            this.btnDeleteAgent = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectAgent = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.cmbBoxAgent = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txtAgent = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneImageMoveStyle)).BeginInit();
            this.paneImageMoveStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSXExcursion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZYExcursion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comLocal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxSkill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkill.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(14, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(393, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "列表显示位置及样式:";
            // 
            // webDisplay
            // 
            this.webDisplay.AllowWebBrowserDrop = false;
            this.webDisplay.IsWebBrowserContextMenuEnabled = false;
            this.webDisplay.Location = new System.Drawing.Point(11, 38);
            this.webDisplay.MinimumSize = new System.Drawing.Size(20, 20);
            this.webDisplay.Name = "webDisplay";
            this.webDisplay.Size = new System.Drawing.Size(215, 226);
            this.webDisplay.TabIndex = 3;
            this.webDisplay.WebBrowserShortcutsEnabled = false;
            // 
            // labelControl10
            // 
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl10.LineVisible = true;
            this.labelControl10.Location = new System.Drawing.Point(441, 12);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(237, 14);
            this.labelControl10.TabIndex = 2;
            this.labelControl10.Text = "效果预览:";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnView);
            this.panelControl3.Controls.Add(this.webDisplay);
            this.panelControl3.Location = new System.Drawing.Point(441, 32);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(237, 276);
            this.panelControl3.TabIndex = 4;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(12, 5);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 4;
            this.btnView.Text = "效果预览";
            this.btnView.Click += new System.EventHandler(this.simpleButton1_Click_1);
            // 
            // labelControl17
            // 
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl17.LineVisible = true;
            this.labelControl17.Location = new System.Drawing.Point(12, 321);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(666, 14);
            this.labelControl17.TabIndex = 2;
            this.labelControl17.Text = "生成代码:";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.rchCode);
            this.panelControl6.Controls.Add(this.labelControl18);
            this.panelControl6.Location = new System.Drawing.Point(12, 340);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(666, 119);
            this.panelControl6.TabIndex = 7;
            // 
            // rchCode
            // 
            this.rchCode.Location = new System.Drawing.Point(14, 25);
            this.rchCode.Name = "rchCode";
            this.rchCode.ReadOnly = true;
            this.rchCode.Size = new System.Drawing.Size(642, 79);
            this.rchCode.TabIndex = 1;
            this.rchCode.Text = "";
            this.rchCode.TextChanged += new System.EventHandler(this.rchCode_TextChanged);
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl18.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl18.Appearance.Options.UseBackColor = true;
            this.labelControl18.Appearance.Options.UseForeColor = true;
            this.labelControl18.Location = new System.Drawing.Point(14, 5);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(408, 14);
            this.labelControl18.TabIndex = 0;
            this.labelControl18.Text = "说明：将生成的代码插入到您的网页源代码之中，即可实现网页实时会话功能";
            // 
            // btngenerate
            // 
            this.btngenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btngenerate.Location = new System.Drawing.Point(440, 469);
            this.btngenerate.Name = "btngenerate";
            this.btngenerate.Size = new System.Drawing.Size(75, 23);
            this.btngenerate.TabIndex = 8;
            this.btngenerate.Text = "生成代码";
            this.btngenerate.Click += new System.EventHandler(this.btngenerate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(521, 469);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "返回";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Enabled = false;
            this.btnCopy.Location = new System.Drawing.Point(359, 469);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 9;
            this.btnCopy.Text = "复制代码";
            this.btnCopy.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.LineVisible = true;
            this.labelControl3.Location = new System.Drawing.Point(12, 117);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(395, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "设置技能、座席关联:";
            // 
            // paneImageMoveStyle
            // 
            this.paneImageMoveStyle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.paneImageMoveStyle.Controls.Add(this.checkEditShowBorder);
            this.paneImageMoveStyle.Controls.Add(this.txtSXExcursion);
            this.paneImageMoveStyle.Controls.Add(this.txtZYExcursion);
            this.paneImageMoveStyle.Controls.Add(this.comLocal);
            this.paneImageMoveStyle.Controls.Add(this.labelControl26);
            this.paneImageMoveStyle.Controls.Add(this.labelControl7);
            this.paneImageMoveStyle.Controls.Add(this.labelControl6);
            this.paneImageMoveStyle.Controls.Add(this.lblSXExcursion);
            this.paneImageMoveStyle.Controls.Add(this.labelControl9);
            this.paneImageMoveStyle.Controls.Add(this.lblZYExcursion);
            this.paneImageMoveStyle.Controls.Add(this.labelControl5);
            this.paneImageMoveStyle.Location = new System.Drawing.Point(14, 32);
            this.paneImageMoveStyle.Name = "paneImageMoveStyle";
            this.paneImageMoveStyle.Size = new System.Drawing.Size(387, 79);
            this.paneImageMoveStyle.TabIndex = 12;
            // 
            // checkEditShowBorder
            // 
            this.checkEditShowBorder.EditValue = true;
            this.checkEditShowBorder.Location = new System.Drawing.Point(11, 56);
            this.checkEditShowBorder.Name = "checkEditShowBorder";
            this.checkEditShowBorder.Properties.Caption = "列表是否显示边框图片";
            this.checkEditShowBorder.Size = new System.Drawing.Size(160, 19);
            this.checkEditShowBorder.TabIndex = 3;
            // 
            // txtSXExcursion
            // 
            this.txtSXExcursion.EditValue = "10";
            this.txtSXExcursion.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSXExcursion.Location = new System.Drawing.Point(187, 33);
            this.txtSXExcursion.Name = "txtSXExcursion";
            this.txtSXExcursion.Size = new System.Drawing.Size(50, 21);
            this.txtSXExcursion.TabIndex = 2;
            // 
            // txtZYExcursion
            // 
            this.txtZYExcursion.EditValue = "10";
            this.txtZYExcursion.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYExcursion.Location = new System.Drawing.Point(69, 33);
            this.txtZYExcursion.Name = "txtZYExcursion";
            this.txtZYExcursion.Size = new System.Drawing.Size(50, 21);
            this.txtZYExcursion.TabIndex = 2;
            // 
            // comLocal
            // 
            this.comLocal.EditValue = "左上";
            this.comLocal.Location = new System.Drawing.Point(69, 7);
            this.comLocal.Name = "comLocal";
            this.comLocal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comLocal.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("左上", "左上", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("左下", "左下", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("右上", "右上", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("右下", "右下", -1)});
            this.comLocal.Size = new System.Drawing.Size(78, 21);
            this.comLocal.TabIndex = 1;
            this.comLocal.SelectedIndexChanged += new System.EventHandler(this.comLocal_SelectedIndexChanged);
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(242, 38);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(14, 14);
            this.labelControl26.TabIndex = 0;
            this.labelControl26.Text = "PX";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl7.Appearance.Options.UseBackColor = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Location = new System.Drawing.Point(262, 38);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(82, 14);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "(上下左右距离)";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl6.Appearance.Options.UseBackColor = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Location = new System.Drawing.Point(155, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(166, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "(表示显示在网页中显示的方位)";
            // 
            // lblSXExcursion
            // 
            this.lblSXExcursion.Location = new System.Drawing.Point(143, 38);
            this.lblSXExcursion.Name = "lblSXExcursion";
            this.lblSXExcursion.Size = new System.Drawing.Size(40, 14);
            this.lblSXExcursion.TabIndex = 0;
            this.lblSXExcursion.Text = "上间距:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(123, 38);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(14, 14);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "PX";
            // 
            // lblZYExcursion
            // 
            this.lblZYExcursion.Location = new System.Drawing.Point(25, 34);
            this.lblZYExcursion.Name = "lblZYExcursion";
            this.lblZYExcursion.Size = new System.Drawing.Size(40, 14);
            this.lblZYExcursion.TabIndex = 0;
            this.lblZYExcursion.Text = "左间距:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "标签位置:";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 136);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(395, 181);
            this.xtraTabControl1.TabIndex = 13;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.labelControl20);
            this.xtraTabPage1.Controls.Add(this.labelControl15);
            this.xtraTabPage1.Controls.Add(this.labelControl14);
            this.xtraTabPage1.Controls.Add(this.btnNotAll);
            this.xtraTabPage1.Controls.Add(this.btnAll);
            this.xtraTabPage1.Controls.Add(this.treeViewSelectSkill);
            this.xtraTabPage1.Controls.Add(this.treeViewSkill);
            this.xtraTabPage1.Controls.Add(this.btnDeleteSkill);
            this.xtraTabPage1.Controls.Add(this.btnSelectSkill);
            this.xtraTabPage1.Controls.Add(this.labelControl11);
            this.xtraTabPage1.Controls.Add(this.labelControl8);
            this.xtraTabPage1.Controls.Add(this.cmbBoxSkill);
            this.xtraTabPage1.Controls.Add(this.txtSkill);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(386, 149);
            this.xtraTabPage1.Text = "关联技能";
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl20.Appearance.Options.UseForeColor = true;
            this.labelControl20.Location = new System.Drawing.Point(279, 3);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(88, 14);
            this.labelControl20.TabIndex = 24;
            this.labelControl20.Text = "关联文字和图片:";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(154, 3);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(64, 14);
            this.labelControl15.TabIndex = 23;
            this.labelControl15.Text = "选中的技能:";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(8, 3);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(52, 14);
            this.labelControl14.TabIndex = 23;
            this.labelControl14.Text = "所有技能:";
            // 
            // btnNotAll
            // 
            this.btnNotAll.Location = new System.Drawing.Point(113, 120);
            this.btnNotAll.Name = "btnNotAll";
            this.btnNotAll.Size = new System.Drawing.Size(35, 23);
            this.btnNotAll.TabIndex = 22;
            this.btnNotAll.Text = "<<";
            this.btnNotAll.Click += new System.EventHandler(this.btnNotAll_Click);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(113, 93);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(35, 23);
            this.btnAll.TabIndex = 21;
            this.btnAll.Text = ">>";
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // treeViewSelectSkill
            // 
            this.treeViewSelectSkill.AllowDrop = true;
            this.treeViewSelectSkill.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewSelectSkill.FullRowSelect = true;
            this.treeViewSelectSkill.HideSelection = false;
            this.treeViewSelectSkill.Indent = 14;
            this.treeViewSelectSkill.ItemHeight = 20;
            this.treeViewSelectSkill.Location = new System.Drawing.Point(154, 23);
            this.treeViewSelectSkill.Name = "treeViewSelectSkill";
            this.treeViewSelectSkill.ShowLines = false;
            this.treeViewSelectSkill.ShowRootLines = false;
            this.treeViewSelectSkill.Size = new System.Drawing.Size(110, 120);
            this.treeViewSelectSkill.TabIndex = 20;
            this.treeViewSelectSkill.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSelectSkill_AfterSelect);
            this.treeViewSelectSkill.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewSelectSkill_KeyDown);
            // 
            // treeViewSkill
            // 
            this.treeViewSkill.AllowDrop = true;
            this.treeViewSkill.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewSkill.FullRowSelect = true;
            this.treeViewSkill.HideSelection = false;
            this.treeViewSkill.Indent = 14;
            this.treeViewSkill.ItemHeight = 20;
            this.treeViewSkill.Location = new System.Drawing.Point(8, 23);
            this.treeViewSkill.Name = "treeViewSkill";
            this.treeViewSkill.ShowLines = false;
            this.treeViewSkill.ShowRootLines = false;
            this.treeViewSkill.Size = new System.Drawing.Size(99, 120);
            this.treeViewSkill.TabIndex = 20;
            this.treeViewSkill.DoubleClick += new System.EventHandler(this.treeViewSkill_DoubleClick);
            // 
            // btnDeleteSkill
            // 
            this.btnDeleteSkill.Location = new System.Drawing.Point(113, 49);
            this.btnDeleteSkill.Name = "btnDeleteSkill";
            this.btnDeleteSkill.Size = new System.Drawing.Size(35, 23);
            this.btnDeleteSkill.TabIndex = 19;
            this.btnDeleteSkill.Text = "<";
            this.btnDeleteSkill.Click += new System.EventHandler(this.btnDeleteSkill_Click);
            // 
            // btnSelectSkill
            // 
            this.btnSelectSkill.Location = new System.Drawing.Point(113, 23);
            this.btnSelectSkill.Name = "btnSelectSkill";
            this.btnSelectSkill.Size = new System.Drawing.Size(35, 23);
            this.btnSelectSkill.TabIndex = 18;
            this.btnSelectSkill.Text = ">";
            this.btnSelectSkill.Click += new System.EventHandler(this.btnSelectSkill_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(279, 75);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(28, 14);
            this.labelControl11.TabIndex = 17;
            this.labelControl11.Text = "图片:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(279, 23);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(28, 14);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "文字:";
            // 
            // cmbBoxSkill
            // 
            this.cmbBoxSkill.EditValue = "无";
            this.cmbBoxSkill.Enabled = false;
            this.cmbBoxSkill.Location = new System.Drawing.Point(279, 95);
            this.cmbBoxSkill.Name = "cmbBoxSkill";
            this.cmbBoxSkill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoxSkill.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("无", "无", -1)});
            this.cmbBoxSkill.Size = new System.Drawing.Size(96, 21);
            this.cmbBoxSkill.TabIndex = 15;
            this.cmbBoxSkill.SelectedIndexChanged += new System.EventHandler(this.cmbBoxSkill_SelectedIndexChanged);
            // 
            // txtSkill
            // 
            this.txtSkill.EditValue = "";
            this.txtSkill.Enabled = false;
            this.txtSkill.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSkill.Location = new System.Drawing.Point(279, 43);
            this.txtSkill.Name = "txtSkill";
            this.txtSkill.Size = new System.Drawing.Size(96, 21);
            this.txtSkill.TabIndex = 8;
            this.txtSkill.Leave += new System.EventHandler(this.txtSkill_Leave);
            this.txtSkill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSkill_KeyPress);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.labelControl2);
            this.xtraTabPage2.Controls.Add(this.labelControl19);
            this.xtraTabPage2.Controls.Add(this.labelControl16);
            this.xtraTabPage2.Controls.Add(this.btnNotAllAgent);
            this.xtraTabPage2.Controls.Add(this.btnAllAgent);
            this.xtraTabPage2.Controls.Add(this.treeViewSelectAgent);
            this.xtraTabPage2.Controls.Add(this.treeViewAgent);
            this.xtraTabPage2.Controls.Add(this.btnDeleteAgent);
            this.xtraTabPage2.Controls.Add(this.btnSelectAgent);
            this.xtraTabPage2.Controls.Add(this.labelControl4);
            this.xtraTabPage2.Controls.Add(this.labelControl12);
            this.xtraTabPage2.Controls.Add(this.cmbBoxAgent);
            this.xtraTabPage2.Controls.Add(this.txtAgent);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(386, 149);
            this.xtraTabPage2.Text = "关联座席";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(279, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(88, 14);
            this.labelControl2.TabIndex = 33;
            this.labelControl2.Text = "关联文字和图片:";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(154, 3);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(64, 14);
            this.labelControl19.TabIndex = 32;
            this.labelControl19.Text = "选中的座席:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(8, 3);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(52, 14);
            this.labelControl16.TabIndex = 32;
            this.labelControl16.Text = "所有座席:";
            // 
            // btnNotAllAgent
            // 
            this.btnNotAllAgent.Location = new System.Drawing.Point(113, 120);
            this.btnNotAllAgent.Name = "btnNotAllAgent";
            this.btnNotAllAgent.Size = new System.Drawing.Size(35, 23);
            this.btnNotAllAgent.TabIndex = 31;
            this.btnNotAllAgent.Text = "<<";
            this.btnNotAllAgent.Click += new System.EventHandler(this.btnNotAllAgent_Click);
            // 
            // btnAllAgent
            // 
            this.btnAllAgent.Location = new System.Drawing.Point(113, 93);
            this.btnAllAgent.Name = "btnAllAgent";
            this.btnAllAgent.Size = new System.Drawing.Size(35, 23);
            this.btnAllAgent.TabIndex = 30;
            this.btnAllAgent.Text = ">>";
            this.btnAllAgent.Click += new System.EventHandler(this.btnAllAgent_Click);
            // 
            // treeViewSelectAgent
            // 
            this.treeViewSelectAgent.AllowDrop = true;
            this.treeViewSelectAgent.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewSelectAgent.FullRowSelect = true;
            this.treeViewSelectAgent.Indent = 14;
            this.treeViewSelectAgent.ItemHeight = 20;
            this.treeViewSelectAgent.Location = new System.Drawing.Point(154, 23);
            this.treeViewSelectAgent.Name = "treeViewSelectAgent";
            this.treeViewSelectAgent.ShowLines = false;
            this.treeViewSelectAgent.ShowRootLines = false;
            this.treeViewSelectAgent.Size = new System.Drawing.Size(110, 120);
            this.treeViewSelectAgent.TabIndex = 28;
            this.treeViewSelectAgent.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSelectAgent_AfterSelect);
            this.treeViewSelectAgent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewSelectAgent_KeyDown);
            // 
            // treeViewAgent
            // 
            this.treeViewAgent.AllowDrop = true;
            this.treeViewAgent.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewAgent.FullRowSelect = true;
            this.treeViewAgent.Indent = 14;
            this.treeViewAgent.ItemHeight = 20;
            this.treeViewAgent.Location = new System.Drawing.Point(8, 23);
            this.treeViewAgent.Name = "treeViewAgent";
            this.treeViewAgent.ShowLines = false;
            this.treeViewAgent.ShowRootLines = false;
            this.treeViewAgent.Size = new System.Drawing.Size(99, 120);
            this.treeViewAgent.TabIndex = 29;
            this.treeViewAgent.DoubleClick += new System.EventHandler(this.treeViewAgent_DoubleClick);
            // 
            // btnDeleteAgent
            // 
            this.btnDeleteAgent.Location = new System.Drawing.Point(113, 49);
            this.btnDeleteAgent.Name = "btnDeleteAgent";
            this.btnDeleteAgent.Size = new System.Drawing.Size(35, 23);
            this.btnDeleteAgent.TabIndex = 27;
            this.btnDeleteAgent.Text = "<";
            this.btnDeleteAgent.Click += new System.EventHandler(this.btnDeleteAgent_Click);
            // 
            // btnSelectAgent
            // 
            this.btnSelectAgent.Location = new System.Drawing.Point(113, 23);
            this.btnSelectAgent.Name = "btnSelectAgent";
            this.btnSelectAgent.Size = new System.Drawing.Size(35, 23);
            this.btnSelectAgent.TabIndex = 26;
            this.btnSelectAgent.Text = ">";
            this.btnSelectAgent.Click += new System.EventHandler(this.btnSelectAgent_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(279, 75);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(28, 14);
            this.labelControl4.TabIndex = 25;
            this.labelControl4.Text = "图片:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(279, 23);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(28, 14);
            this.labelControl12.TabIndex = 24;
            this.labelControl12.Text = "文字:";
            // 
            // cmbBoxAgent
            // 
            this.cmbBoxAgent.EditValue = "无";
            this.cmbBoxAgent.Enabled = false;
            this.cmbBoxAgent.Location = new System.Drawing.Point(279, 95);
            this.cmbBoxAgent.Name = "cmbBoxAgent";
            this.cmbBoxAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoxAgent.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("无", "无", -1)});
            this.cmbBoxAgent.Size = new System.Drawing.Size(96, 21);
            this.cmbBoxAgent.TabIndex = 23;
            this.cmbBoxAgent.SelectedIndexChanged += new System.EventHandler(this.cmbBoxAgent_SelectedIndexChanged);
            // 
            // txtAgent
            // 
            this.txtAgent.EditValue = "";
            this.txtAgent.Enabled = false;
            this.txtAgent.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAgent.Location = new System.Drawing.Point(279, 43);
            this.txtAgent.Name = "txtAgent";
            this.txtAgent.Size = new System.Drawing.Size(96, 21);
            this.txtAgent.TabIndex = 21;
            this.txtAgent.Leave += new System.EventHandler(this.txtAgent_Leave);
            this.txtAgent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAgent_KeyPress);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(603, 469);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 8;
            this.simpleButton1.Text = "关闭";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click_2);
            // 
            // Frm_TagCodeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 498);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.paneImageMoveStyle);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btngenerate);
            this.Controls.Add(this.panelControl6);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_TagCodeList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成标签代码";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_TagCode_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_TagCodeList_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneImageMoveStyle)).EndInit();
            this.paneImageMoveStyle.ResumeLayout(false);
            this.paneImageMoveStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSXExcursion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZYExcursion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comLocal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxSkill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkill.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgent.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.WebBrowser webDisplay;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private System.Windows.Forms.RichTextBox rchCode;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SimpleButton btngenerate;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl paneImageMoveStyle;
        private DevExpress.XtraEditors.TextEdit txtSXExcursion;
        private DevExpress.XtraEditors.TextEdit txtZYExcursion;
        private DevExpress.XtraEditors.ImageComboBoxEdit comLocal;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblSXExcursion;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblZYExcursion;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnView;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbBoxSkill;
        private DevExpress.XtraEditors.TextEdit txtSkill;
        private DevExpress.XtraEditors.SimpleButton btnSelectSkill;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton btnDeleteSkill;
        private System.Windows.Forms.TreeView treeViewSelectSkill;
        private System.Windows.Forms.TreeView treeViewSkill;
        private System.Windows.Forms.TreeView treeViewSelectAgent;
        private System.Windows.Forms.TreeView treeViewAgent;
        private DevExpress.XtraEditors.SimpleButton btnDeleteAgent;
        private DevExpress.XtraEditors.SimpleButton btnSelectAgent;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbBoxAgent;
        private DevExpress.XtraEditors.TextEdit txtAgent;
        private DevExpress.XtraEditors.SimpleButton btnNotAll;
        private DevExpress.XtraEditors.SimpleButton btnAll;
        private DevExpress.XtraEditors.SimpleButton btnNotAllAgent;
        private DevExpress.XtraEditors.SimpleButton btnAllAgent;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.CheckEdit checkEditShowBorder;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}

#pragma warning restore 1591
