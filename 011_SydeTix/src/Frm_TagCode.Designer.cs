namespace SydeTix
{
    partial class Frm_TagCode
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_TagCode));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.radioTagList = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.paneImageMoveStyle = new DevExpress.XtraEditors.PanelControl();
            this.txtSXExcursion = new DevExpress.XtraEditors.TextEdit();
            this.txtZYExcursion = new DevExpress.XtraEditors.TextEdit();
            this.comLocal = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblSXExcursion = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblZYExcursion = new DevExpress.XtraEditors.LabelControl();
            this.comMoveStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.webDisplay = new System.Windows.Forms.WebBrowser();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.palenZDY = new DevExpress.XtraEditors.PanelControl();
            this.txtOfImgURL = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtOnImgURL = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.comBoxAgent = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.comBoxSkill = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtServiceProject = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.rchCode = new System.Windows.Forms.RichTextBox();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.paneImageStyle = new DevExpress.XtraEditors.PanelControl();
            this.txtCharSwap = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.comImageStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.paneCharStyle = new DevExpress.XtraEditors.PanelControl();
            this.txtLink = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.paneTagStyle = new DevExpress.XtraEditors.PanelControl();
            this.btngenerate = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioTagList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paneImageMoveStyle)).BeginInit();
            this.paneImageMoveStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSXExcursion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZYExcursion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comLocal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comMoveStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palenZDY)).BeginInit();
            this.palenZDY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfImgURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOnImgURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comBoxAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comBoxSkill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneImageStyle)).BeginInit();
            this.paneImageStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharSwap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comImageStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paneCharStyle)).BeginInit();
            this.paneCharStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneTagStyle)).BeginInit();
            this.paneTagStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.radioTagList);
            this.panelControl1.Location = new System.Drawing.Point(12, 31);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(366, 43);
            this.panelControl1.TabIndex = 0;
            // 
            // radioTagList
            // 
            this.radioTagList.Location = new System.Drawing.Point(5, 5);
            this.radioTagList.Name = "radioTagList";
            this.radioTagList.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioTagList.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("浮动标签", "浮动标签"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("图型标签", "图型标签"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("文字链接", "文字链接")});
            this.radioTagList.Size = new System.Drawing.Size(356, 32);
            this.radioTagList.TabIndex = 9;
            this.radioTagList.SelectedIndexChanged += new System.EventHandler(this.radioTagList_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(12, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(366, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "标签类型:";
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(12, 84);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(366, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "选择浮动标签样式:";
            // 
            // paneImageMoveStyle
            // 
            this.paneImageMoveStyle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.paneImageMoveStyle.Controls.Add(this.txtSXExcursion);
            this.paneImageMoveStyle.Controls.Add(this.txtZYExcursion);
            this.paneImageMoveStyle.Controls.Add(this.comLocal);
            this.paneImageMoveStyle.Controls.Add(this.labelControl26);
            this.paneImageMoveStyle.Controls.Add(this.labelControl7);
            this.paneImageMoveStyle.Controls.Add(this.labelControl6);
            this.paneImageMoveStyle.Controls.Add(this.lblSXExcursion);
            this.paneImageMoveStyle.Controls.Add(this.labelControl9);
            this.paneImageMoveStyle.Controls.Add(this.lblZYExcursion);
            this.paneImageMoveStyle.Controls.Add(this.comMoveStyle);
            this.paneImageMoveStyle.Controls.Add(this.labelControl5);
            this.paneImageMoveStyle.Controls.Add(this.labelControl4);
            this.paneImageMoveStyle.Controls.Add(this.labelControl3);
            this.paneImageMoveStyle.Location = new System.Drawing.Point(123, 10);
            this.paneImageMoveStyle.Name = "paneImageMoveStyle";
            this.paneImageMoveStyle.Size = new System.Drawing.Size(125, 76);
            this.paneImageMoveStyle.TabIndex = 3;
            this.paneImageMoveStyle.Visible = false;
            // 
            // txtSXExcursion
            // 
            this.txtSXExcursion.EditValue = "10";
            this.txtSXExcursion.Location = new System.Drawing.Point(181, 61);
            this.txtSXExcursion.Name = "txtSXExcursion";
            this.txtSXExcursion.Size = new System.Drawing.Size(50, 21);
            this.txtSXExcursion.TabIndex = 2;
            // 
            // txtZYExcursion
            // 
            this.txtZYExcursion.EditValue = "10";
            this.txtZYExcursion.Location = new System.Drawing.Point(63, 61);
            this.txtZYExcursion.Name = "txtZYExcursion";
            this.txtZYExcursion.Size = new System.Drawing.Size(50, 21);
            this.txtZYExcursion.TabIndex = 2;
            // 
            // comLocal
            // 
            this.comLocal.EditValue = "左上";
            this.comLocal.Location = new System.Drawing.Point(62, 34);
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
            this.labelControl26.Location = new System.Drawing.Point(234, 64);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(14, 14);
            this.labelControl26.TabIndex = 0;
            this.labelControl26.Text = "PX";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl7.Appearance.Options.UseBackColor = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Location = new System.Drawing.Point(251, 64);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(82, 14);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "(上下左右距离)";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl6.Appearance.Options.UseBackColor = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Location = new System.Drawing.Point(145, 35);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(166, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "(表示显示在网页中显示的方位)";
            // 
            // lblSXExcursion
            // 
            this.lblSXExcursion.Location = new System.Drawing.Point(139, 64);
            this.lblSXExcursion.Name = "lblSXExcursion";
            this.lblSXExcursion.Size = new System.Drawing.Size(40, 14);
            this.lblSXExcursion.TabIndex = 0;
            this.lblSXExcursion.Text = "上间距:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(117, 64);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(14, 14);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "PX";
            // 
            // lblZYExcursion
            // 
            this.lblZYExcursion.Location = new System.Drawing.Point(16, 64);
            this.lblZYExcursion.Name = "lblZYExcursion";
            this.lblZYExcursion.Size = new System.Drawing.Size(40, 14);
            this.lblZYExcursion.TabIndex = 0;
            this.lblZYExcursion.Text = "左间距:";
            // 
            // comMoveStyle
            // 
            this.comMoveStyle.Location = new System.Drawing.Point(62, 7);
            this.comMoveStyle.Name = "comMoveStyle";
            this.comMoveStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comMoveStyle.Size = new System.Drawing.Size(78, 21);
            this.comMoveStyle.TabIndex = 1;
            this.comMoveStyle.SelectedIndexChanged += new System.EventHandler(this.comMoveStyle_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(5, 35);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "标签位置:";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(145, 8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(190, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "(表示显示在网页上的标签图标样式)";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "标签样式:";
            // 
            // webDisplay
            // 
            this.webDisplay.AllowWebBrowserDrop = false;
            this.webDisplay.IsWebBrowserContextMenuEnabled = false;
            this.webDisplay.Location = new System.Drawing.Point(8, 7);
            this.webDisplay.MinimumSize = new System.Drawing.Size(20, 20);
            this.webDisplay.Name = "webDisplay";
            this.webDisplay.Size = new System.Drawing.Size(252, 108);
            this.webDisplay.TabIndex = 3;
            this.webDisplay.WebBrowserShortcutsEnabled = false;
            // 
            // labelControl10
            // 
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl10.LineVisible = true;
            this.labelControl10.Location = new System.Drawing.Point(408, 12);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(270, 14);
            this.labelControl10.TabIndex = 2;
            this.labelControl10.Text = "效果预览:";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.webDisplay);
            this.panelControl3.Location = new System.Drawing.Point(408, 32);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(270, 126);
            this.panelControl3.TabIndex = 4;
            // 
            // palenZDY
            // 
            this.palenZDY.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palenZDY.Controls.Add(this.txtOfImgURL);
            this.palenZDY.Controls.Add(this.labelControl12);
            this.palenZDY.Controls.Add(this.txtOnImgURL);
            this.palenZDY.Controls.Add(this.labelControl11);
            this.palenZDY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palenZDY.Enabled = false;
            this.palenZDY.Location = new System.Drawing.Point(2, 94);
            this.palenZDY.Name = "palenZDY";
            this.palenZDY.Size = new System.Drawing.Size(362, 77);
            this.palenZDY.TabIndex = 5;
            // 
            // txtOfImgURL
            // 
            this.txtOfImgURL.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOfImgURL.Location = new System.Drawing.Point(118, 34);
            this.txtOfImgURL.Name = "txtOfImgURL";
            this.txtOfImgURL.Size = new System.Drawing.Size(229, 21);
            this.txtOfImgURL.TabIndex = 2;
            this.txtOfImgURL.EditValueChanged += new System.EventHandler(this.txtOnImgURL_EditValueChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(9, 35);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(105, 14);
            this.labelControl12.TabIndex = 0;
            this.labelControl12.Text = "离线状态图片URL：";
            // 
            // txtOnImgURL
            // 
            this.txtOnImgURL.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOnImgURL.Location = new System.Drawing.Point(118, 7);
            this.txtOnImgURL.Name = "txtOnImgURL";
            this.txtOnImgURL.Size = new System.Drawing.Size(229, 21);
            this.txtOnImgURL.TabIndex = 2;
            this.txtOnImgURL.EditValueChanged += new System.EventHandler(this.txtOnImgURL_EditValueChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(9, 8);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(105, 14);
            this.labelControl11.TabIndex = 0;
            this.labelControl11.Text = "在线状态图片URL：";
            // 
            // labelControl13
            // 
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl13.LineVisible = true;
            this.labelControl13.Location = new System.Drawing.Point(408, 168);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(270, 14);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "高级设置:";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.comBoxAgent);
            this.panelControl5.Controls.Add(this.comBoxSkill);
            this.panelControl5.Controls.Add(this.labelControl15);
            this.panelControl5.Controls.Add(this.labelControl16);
            this.panelControl5.Controls.Add(this.txtServiceProject);
            this.panelControl5.Controls.Add(this.labelControl14);
            this.panelControl5.Location = new System.Drawing.Point(408, 187);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(270, 89);
            this.panelControl5.TabIndex = 6;
            // 
            // comBoxAgent
            // 
            this.comBoxAgent.EditValue = "不关联坐席";
            this.comBoxAgent.Location = new System.Drawing.Point(70, 59);
            this.comBoxAgent.Name = "comBoxAgent";
            this.comBoxAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comBoxAgent.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("不关联坐席", "不关联坐席", -1)});
            this.comBoxAgent.Size = new System.Drawing.Size(190, 21);
            this.comBoxAgent.TabIndex = 3;
            // 
            // comBoxSkill
            // 
            this.comBoxSkill.EditValue = "不指定技能";
            this.comBoxSkill.Location = new System.Drawing.Point(70, 32);
            this.comBoxSkill.Name = "comBoxSkill";
            this.comBoxSkill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comBoxSkill.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("不指定技能", "不指定技能", -1)});
            this.comBoxSkill.Size = new System.Drawing.Size(190, 21);
            this.comBoxSkill.TabIndex = 3;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(12, 35);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(52, 14);
            this.labelControl15.TabIndex = 0;
            this.labelControl15.Text = "技      能:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(12, 62);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(52, 14);
            this.labelControl16.TabIndex = 0;
            this.labelControl16.Text = "关联坐席:";
            // 
            // txtServiceProject
            // 
            this.txtServiceProject.EditValue = "";
            this.txtServiceProject.Enabled = false;
            this.txtServiceProject.Location = new System.Drawing.Point(70, 5);
            this.txtServiceProject.Name = "txtServiceProject";
            this.txtServiceProject.Size = new System.Drawing.Size(190, 21);
            this.txtServiceProject.TabIndex = 2;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(12, 8);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(52, 14);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "服务项目:";
            // 
            // labelControl17
            // 
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl17.LineVisible = true;
            this.labelControl17.Location = new System.Drawing.Point(12, 285);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(666, 14);
            this.labelControl17.TabIndex = 2;
            this.labelControl17.Text = "生成代码:";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.rchCode);
            this.panelControl6.Controls.Add(this.labelControl18);
            this.panelControl6.Location = new System.Drawing.Point(12, 305);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(666, 136);
            this.panelControl6.TabIndex = 7;
            // 
            // rchCode
            // 
            this.rchCode.Location = new System.Drawing.Point(14, 25);
            this.rchCode.Name = "rchCode";
            this.rchCode.ReadOnly = true;
            this.rchCode.Size = new System.Drawing.Size(642, 96);
            this.rchCode.TabIndex = 1;
            this.rchCode.Text = "";
            this.rchCode.TextChanged += new System.EventHandler(this.rchCode_TextChanged);
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl18.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl18.Appearance.Options.UseBackColor = true;
            this.labelControl18.Appearance.Options.UseForeColor = true;
            this.labelControl18.Location = new System.Drawing.Point(13, 5);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(408, 14);
            this.labelControl18.TabIndex = 0;
            this.labelControl18.Text = "说明：将生成的代码插入到您的网页源代码之中，即可实现网页实时会话功能";
            // 
            // paneImageStyle
            // 
            this.paneImageStyle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.paneImageStyle.Controls.Add(this.txtCharSwap);
            this.paneImageStyle.Controls.Add(this.labelControl19);
            this.paneImageStyle.Controls.Add(this.labelControl22);
            this.paneImageStyle.Controls.Add(this.comImageStyle);
            this.paneImageStyle.Controls.Add(this.labelControl24);
            this.paneImageStyle.Controls.Add(this.labelControl25);
            this.paneImageStyle.Location = new System.Drawing.Point(7, 10);
            this.paneImageStyle.Name = "paneImageStyle";
            this.paneImageStyle.Size = new System.Drawing.Size(100, 83);
            this.paneImageStyle.TabIndex = 3;
            this.paneImageStyle.Visible = false;
            // 
            // txtCharSwap
            // 
            this.txtCharSwap.EditValue = "在线客服";
            this.txtCharSwap.Location = new System.Drawing.Point(65, 44);
            this.txtCharSwap.Name = "txtCharSwap";
            this.txtCharSwap.Size = new System.Drawing.Size(275, 21);
            this.txtCharSwap.TabIndex = 2;
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl19.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl19.Appearance.Options.UseBackColor = true;
            this.labelControl19.Appearance.Options.UseForeColor = true;
            this.labelControl19.Location = new System.Drawing.Point(63, 69);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(190, 14);
            this.labelControl19.TabIndex = 0;
            this.labelControl19.Text = "(鼠标放在图片上悬停时显示的文字)";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(5, 45);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(52, 14);
            this.labelControl22.TabIndex = 0;
            this.labelControl22.Text = "代替文本:";
            // 
            // comImageStyle
            // 
            this.comImageStyle.Location = new System.Drawing.Point(65, 11);
            this.comImageStyle.Name = "comImageStyle";
            this.comImageStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comImageStyle.Size = new System.Drawing.Size(78, 21);
            this.comImageStyle.TabIndex = 1;
            this.comImageStyle.SelectedIndexChanged += new System.EventHandler(this.comImageStyle_SelectedIndexChanged);
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl24.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl24.Appearance.Options.UseBackColor = true;
            this.labelControl24.Appearance.Options.UseForeColor = true;
            this.labelControl24.Location = new System.Drawing.Point(145, 12);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(190, 14);
            this.labelControl24.TabIndex = 0;
            this.labelControl24.Text = "(表示显示在网页上的标签图标样式)";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(5, 12);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(52, 14);
            this.labelControl25.TabIndex = 0;
            this.labelControl25.Text = "标签样式:";
            // 
            // paneCharStyle
            // 
            this.paneCharStyle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.paneCharStyle.Controls.Add(this.txtLink);
            this.paneCharStyle.Controls.Add(this.labelControl20);
            this.paneCharStyle.Controls.Add(this.labelControl21);
            this.paneCharStyle.Location = new System.Drawing.Point(254, 6);
            this.paneCharStyle.Name = "paneCharStyle";
            this.paneCharStyle.Size = new System.Drawing.Size(79, 87);
            this.paneCharStyle.TabIndex = 3;
            this.paneCharStyle.Visible = false;
            // 
            // txtLink
            // 
            this.txtLink.EditValue = "在线客服";
            this.txtLink.Location = new System.Drawing.Point(68, 32);
            this.txtLink.Name = "txtLink";
            this.txtLink.Size = new System.Drawing.Size(271, 21);
            this.txtLink.TabIndex = 2;
            this.txtLink.EditValueChanged += new System.EventHandler(this.txtLink_EditValueChanged);
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl20.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl20.Appearance.Options.UseBackColor = true;
            this.labelControl20.Appearance.Options.UseForeColor = true;
            this.labelControl20.Location = new System.Drawing.Point(66, 57);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(166, 14);
            this.labelControl20.TabIndex = 0;
            this.labelControl20.Text = "(在线服务链接中所使用的文字)";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(8, 33);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(52, 14);
            this.labelControl21.TabIndex = 0;
            this.labelControl21.Text = "链接文字:";
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.palenZDY);
            this.panelControl9.Controls.Add(this.paneTagStyle);
            this.panelControl9.Location = new System.Drawing.Point(12, 103);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(366, 173);
            this.panelControl9.TabIndex = 3;
            // 
            // paneTagStyle
            // 
            this.paneTagStyle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.paneTagStyle.Controls.Add(this.paneImageMoveStyle);
            this.paneTagStyle.Controls.Add(this.paneImageStyle);
            this.paneTagStyle.Controls.Add(this.paneCharStyle);
            this.paneTagStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneTagStyle.Location = new System.Drawing.Point(2, 2);
            this.paneTagStyle.Name = "paneTagStyle";
            this.paneTagStyle.Size = new System.Drawing.Size(362, 92);
            this.paneTagStyle.TabIndex = 0;
            // 
            // btngenerate
            // 
            this.btngenerate.Location = new System.Drawing.Point(522, 447);
            this.btngenerate.Name = "btngenerate";
            this.btngenerate.Size = new System.Drawing.Size(75, 23);
            this.btngenerate.TabIndex = 8;
            this.btngenerate.Text = "生成代码";
            this.btngenerate.Click += new System.EventHandler(this.btngenerate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(603, 447);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Location = new System.Drawing.Point(441, 447);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 9;
            this.btnCopy.Text = "复制代码";
            this.btnCopy.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Frm_TagCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 476);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btngenerate);
            this.Controls.Add(this.panelControl6);
            this.Controls.Add(this.panelControl5);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl9);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_TagCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成标签代码";
            this.Load += new System.EventHandler(this.Frm_TagCode_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_TagCode_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_TagCode_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioTagList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paneImageMoveStyle)).EndInit();
            this.paneImageMoveStyle.ResumeLayout(false);
            this.paneImageMoveStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSXExcursion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZYExcursion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comLocal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comMoveStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palenZDY)).EndInit();
            this.palenZDY.ResumeLayout(false);
            this.palenZDY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfImgURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOnImgURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comBoxAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comBoxSkill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneImageStyle)).EndInit();
            this.paneImageStyle.ResumeLayout(false);
            this.paneImageStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharSwap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comImageStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paneCharStyle)).EndInit();
            this.paneCharStyle.ResumeLayout(false);
            this.paneCharStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paneTagStyle)).EndInit();
            this.paneTagStyle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl paneImageMoveStyle;
        private DevExpress.XtraEditors.ImageComboBoxEdit comMoveStyle;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.WebBrowser webDisplay;
        private DevExpress.XtraEditors.TextEdit txtZYExcursion;
        private DevExpress.XtraEditors.ImageComboBoxEdit comLocal;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblZYExcursion;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl palenZDY;
        private DevExpress.XtraEditors.TextEdit txtOfImgURL;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtOnImgURL;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtServiceProject;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.PanelControl paneImageStyle;
        private DevExpress.XtraEditors.TextEdit txtCharSwap;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.ImageComboBoxEdit comImageStyle;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.PanelControl paneCharStyle;
        private DevExpress.XtraEditors.TextEdit txtLink;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.PanelControl paneTagStyle;
        private System.Windows.Forms.RichTextBox rchCode;
        private DevExpress.XtraEditors.SimpleButton btngenerate;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.RadioGroup radioTagList;
        private DevExpress.XtraEditors.ImageComboBoxEdit comBoxAgent;
        private DevExpress.XtraEditors.ImageComboBoxEdit comBoxSkill;
        private DevExpress.XtraEditors.TextEdit txtSXExcursion;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl lblSXExcursion;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
    }
}
