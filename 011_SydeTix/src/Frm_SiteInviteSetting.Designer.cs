namespace SydeTix
{
    partial class Frm_SiteInviteSetting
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SiteInviteSetting));
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdBtnRandom = new System.Windows.Forms.RadioButton();
            this.comboSkill = new System.Windows.Forms.ComboBox();
            this.comboAgentID = new System.Windows.Forms.ComboBox();
            this.rdBtnSkill = new System.Windows.Forms.RadioButton();
            this.rdBtnAgentID = new System.Windows.Forms.RadioButton();
            this.btnAddSkill = new System.Windows.Forms.Button();
            this.lstBoxSkill = new System.Windows.Forms.ListBox();
            this.btnDelSkill = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.rdRefuseToDo1 = new System.Windows.Forms.RadioButton();
            this.rdRefuseToDo2 = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.rdBtnAgentInvite = new System.Windows.Forms.RadioButton();
            this.rdBtnAutoInvite = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.txtWords = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtRes = new System.Windows.Forms.TextBox();
            this.sBtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnSave = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.combPicURL = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtProjectName = new DevExpress.XtraEditors.TextEdit();
            this.txtInvitePointsName = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.numShowWaitTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MobanItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.MobanItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MobanItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MobanItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MobanItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.sBtnMoban = new DevExpress.XtraEditors.SimpleButton();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.txtTip = new DevExpress.XtraEditors.MemoEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combPicURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvitePointsName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShowWaitTime)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTip.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "描述：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "邀请点名称：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(279, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 10;
            this.label1.Text = "项目名称：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdBtnRandom);
            this.groupBox1.Controls.Add(this.comboSkill);
            this.groupBox1.Controls.Add(this.comboAgentID);
            this.groupBox1.Controls.Add(this.rdBtnSkill);
            this.groupBox1.Controls.Add(this.rdBtnAgentID);
            this.groupBox1.Controls.Add(this.btnAddSkill);
            this.groupBox1.Controls.Add(this.lstBoxSkill);
            this.groupBox1.Controls.Add(this.btnDelSkill);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(477, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 240);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "座席分配规则";
            // 
            // rdBtnRandom
            // 
            this.rdBtnRandom.AutoSize = true;
            this.rdBtnRandom.Checked = true;
            this.rdBtnRandom.Location = new System.Drawing.Point(15, 21);
            this.rdBtnRandom.Name = "rdBtnRandom";
            this.rdBtnRandom.Size = new System.Drawing.Size(73, 18);
            this.rdBtnRandom.TabIndex = 37;
            this.rdBtnRandom.TabStop = true;
            this.rdBtnRandom.Text = "随机分配";
            this.rdBtnRandom.UseVisualStyleBackColor = true;
            this.rdBtnRandom.CheckedChanged += new System.EventHandler(this.ACDType__CheckedChanged);
            // 
            // comboSkill
            // 
            this.comboSkill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSkill.Enabled = false;
            this.comboSkill.FormattingEnabled = true;
            this.comboSkill.Location = new System.Drawing.Point(15, 113);
            this.comboSkill.Name = "comboSkill";
            this.comboSkill.Size = new System.Drawing.Size(91, 20);
            this.comboSkill.TabIndex = 36;
            // 
            // comboAgentID
            // 
            this.comboAgentID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAgentID.Enabled = false;
            this.comboAgentID.FormattingEnabled = true;
            this.comboAgentID.Location = new System.Drawing.Point(112, 44);
            this.comboAgentID.Name = "comboAgentID";
            this.comboAgentID.Size = new System.Drawing.Size(132, 20);
            this.comboAgentID.TabIndex = 35;
            // 
            // rdBtnSkill
            // 
            this.rdBtnSkill.AutoSize = true;
            this.rdBtnSkill.Location = new System.Drawing.Point(15, 90);
            this.rdBtnSkill.Name = "rdBtnSkill";
            this.rdBtnSkill.Size = new System.Drawing.Size(73, 18);
            this.rdBtnSkill.TabIndex = 34;
            this.rdBtnSkill.Text = "指定技能";
            this.rdBtnSkill.UseVisualStyleBackColor = true;
            this.rdBtnSkill.CheckedChanged += new System.EventHandler(this.ACDType__CheckedChanged);
            // 
            // rdBtnAgentID
            // 
            this.rdBtnAgentID.AutoSize = true;
            this.rdBtnAgentID.Location = new System.Drawing.Point(15, 47);
            this.rdBtnAgentID.Name = "rdBtnAgentID";
            this.rdBtnAgentID.Size = new System.Drawing.Size(73, 18);
            this.rdBtnAgentID.TabIndex = 33;
            this.rdBtnAgentID.Text = "指定座席";
            this.rdBtnAgentID.UseVisualStyleBackColor = true;
            this.rdBtnAgentID.CheckedChanged += new System.EventHandler(this.ACDType__CheckedChanged);
            // 
            // btnAddSkill
            // 
            this.btnAddSkill.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnAddSkill.Enabled = false;
            this.btnAddSkill.Location = new System.Drawing.Point(15, 162);
            this.btnAddSkill.Name = "btnAddSkill";
            this.btnAddSkill.Size = new System.Drawing.Size(75, 23);
            this.btnAddSkill.TabIndex = 14;
            this.btnAddSkill.Text = ">";
            this.btnAddSkill.UseVisualStyleBackColor = true;
            this.btnAddSkill.Click += new System.EventHandler(this.btnAddSkill_Click);
            // 
            // lstBoxSkill
            // 
            this.lstBoxSkill.Enabled = false;
            this.lstBoxSkill.FormattingEnabled = true;
            this.lstBoxSkill.ItemHeight = 12;
            this.lstBoxSkill.Location = new System.Drawing.Point(112, 92);
            this.lstBoxSkill.Name = "lstBoxSkill";
            this.lstBoxSkill.Size = new System.Drawing.Size(132, 136);
            this.lstBoxSkill.TabIndex = 11;
            // 
            // btnDelSkill
            // 
            this.btnDelSkill.Enabled = false;
            this.btnDelSkill.Location = new System.Drawing.Point(15, 192);
            this.btnDelSkill.Name = "btnDelSkill";
            this.btnDelSkill.Size = new System.Drawing.Size(75, 23);
            this.btnDelSkill.TabIndex = 15;
            this.btnDelSkill.Text = "<";
            this.btnDelSkill.UseVisualStyleBackColor = true;
            this.btnDelSkill.Click += new System.EventHandler(this.btnDelSkill_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(209, 14);
            this.label3.TabIndex = 29;
            this.label3.Text = "点击邀请窗里的“稍候”时的处理方式：";
            // 
            // rdRefuseToDo1
            // 
            this.rdRefuseToDo1.AutoSize = true;
            this.rdRefuseToDo1.Checked = true;
            this.rdRefuseToDo1.Location = new System.Drawing.Point(225, 11);
            this.rdRefuseToDo1.Name = "rdRefuseToDo1";
            this.rdRefuseToDo1.Size = new System.Drawing.Size(85, 18);
            this.rdRefuseToDo1.TabIndex = 30;
            this.rdRefuseToDo1.TabStop = true;
            this.rdRefuseToDo1.Text = "收缩到右侧";
            this.rdRefuseToDo1.UseVisualStyleBackColor = true;
            // 
            // rdRefuseToDo2
            // 
            this.rdRefuseToDo2.AllowDrop = true;
            this.rdRefuseToDo2.AutoSize = true;
            this.rdRefuseToDo2.Location = new System.Drawing.Point(326, 11);
            this.rdRefuseToDo2.Name = "rdRefuseToDo2";
            this.rdRefuseToDo2.Size = new System.Drawing.Size(49, 18);
            this.rdRefuseToDo2.TabIndex = 31;
            this.rdRefuseToDo2.Text = "关闭";
            this.rdRefuseToDo2.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 14);
            this.label5.TabIndex = 32;
            this.label5.Text = "邀请方式：";
            // 
            // rdBtnAgentInvite
            // 
            this.rdBtnAgentInvite.AutoSize = true;
            this.rdBtnAgentInvite.Checked = true;
            this.rdBtnAgentInvite.Location = new System.Drawing.Point(63, 10);
            this.rdBtnAgentInvite.Name = "rdBtnAgentInvite";
            this.rdBtnAgentInvite.Size = new System.Drawing.Size(97, 18);
            this.rdBtnAgentInvite.TabIndex = 33;
            this.rdBtnAgentInvite.TabStop = true;
            this.rdBtnAgentInvite.Text = "座席手动邀请";
            this.rdBtnAgentInvite.UseVisualStyleBackColor = true;
            this.rdBtnAgentInvite.CheckedChanged += new System.EventHandler(this.rdBtnInviteMode_CheckedChanged);
            // 
            // rdBtnAutoInvite
            // 
            this.rdBtnAutoInvite.AutoSize = true;
            this.rdBtnAutoInvite.Location = new System.Drawing.Point(182, 10);
            this.rdBtnAutoInvite.Name = "rdBtnAutoInvite";
            this.rdBtnAutoInvite.Size = new System.Drawing.Size(97, 18);
            this.rdBtnAutoInvite.TabIndex = 34;
            this.rdBtnAutoInvite.Text = "系统自动邀请";
            this.rdBtnAutoInvite.UseVisualStyleBackColor = true;
            this.rdBtnAutoInvite.CheckedChanged += new System.EventHandler(this.rdBtnInviteMode_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(276, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 14);
            this.label7.TabIndex = 36;
            this.label7.Text = "延迟显示时间(秒)：";
            // 
            // txtWords
            // 
            this.txtWords.Location = new System.Drawing.Point(85, 185);
            this.txtWords.MaxLength = 50;
            this.txtWords.Multiline = true;
            this.txtWords.Name = "txtWords";
            this.txtWords.Size = new System.Drawing.Size(373, 67);
            this.txtWords.TabIndex = 38;
            this.txtWords.Text = "欢迎光临本站，请点击[接受]与我交流！";
            this.txtWords.TextChanged += new System.EventHandler(this.txtWords_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 185);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 14);
            this.label8.TabIndex = 39;
            this.label8.Text = "邀请文字：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 152);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 14);
            this.label9.TabIndex = 40;
            this.label9.Text = "背景图片的URL：";
            // 
            // txtRes
            // 
            this.txtRes.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtRes.Location = new System.Drawing.Point(15, 278);
            this.txtRes.Multiline = true;
            this.txtRes.Name = "txtRes";
            this.txtRes.ReadOnly = true;
            this.txtRes.Size = new System.Drawing.Size(352, 54);
            this.txtRes.TabIndex = 43;
            // 
            // sBtnClose
            // 
            this.sBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnClose.Location = new System.Drawing.Point(660, 428);
            this.sBtnClose.Name = "sBtnClose";
            this.sBtnClose.Size = new System.Drawing.Size(75, 23);
            this.sBtnClose.TabIndex = 46;
            this.sBtnClose.Text = "关闭(&C)";
            this.sBtnClose.Click += new System.EventHandler(this.sBtnClose_Click);
            // 
            // sBtnSave
            // 
            this.sBtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnSave.Location = new System.Drawing.Point(557, 428);
            this.sBtnSave.Name = "sBtnSave";
            this.sBtnSave.Size = new System.Drawing.Size(75, 23);
            this.sBtnSave.TabIndex = 45;
            this.sBtnSave.Text = "保存(&S)";
            this.sBtnSave.Click += new System.EventHandler(this.sBtnSave_Click);
            // 
            // sBtnCopy
            // 
            this.sBtnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnCopy.Location = new System.Drawing.Point(454, 428);
            this.sBtnCopy.Name = "sBtnCopy";
            this.sBtnCopy.Size = new System.Drawing.Size(75, 23);
            this.sBtnCopy.TabIndex = 44;
            this.sBtnCopy.Text = "复制代码(&X)";
            this.sBtnCopy.Click += new System.EventHandler(this.sBtnCopy_Click);
            // 
            // combPicURL
            // 
            this.combPicURL.AllowDrop = true;
            this.combPicURL.EditValue = "http://invite.example/WebInvite/images/invite_bg.gif";
            this.combPicURL.Location = new System.Drawing.Point(121, 149);
            this.combPicURL.Name = "combPicURL";
            this.combPicURL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combPicURL.Properties.Items.AddRange(new object[] {
            "http://invite.example/WebInvite/images/invite_bg.gif"});
            this.combPicURL.Properties.MaxLength = 500;
            this.combPicURL.Size = new System.Drawing.Size(337, 21);
            this.combPicURL.TabIndex = 47;
            this.combPicURL.EditValueChanged += new System.EventHandler(this.combPicURL_EditValueChanged);
            this.combPicURL.SelectedIndexChanged += new System.EventHandler(this.combPicURL_SelectedIndexChanged);
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(343, 9);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Properties.MaxLength = 50;
            this.txtProjectName.Size = new System.Drawing.Size(109, 21);
            this.txtProjectName.TabIndex = 48;
            // 
            // txtInvitePointsName
            // 
            this.txtInvitePointsName.Location = new System.Drawing.Point(90, 9);
            this.txtInvitePointsName.Name = "txtInvitePointsName";
            this.txtInvitePointsName.Properties.MaxLength = 50;
            this.txtInvitePointsName.Size = new System.Drawing.Size(172, 21);
            this.txtInvitePointsName.TabIndex = 49;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(52, 44);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.MaxLength = 500;
            this.txtDescription.Size = new System.Drawing.Size(406, 21);
            this.txtDescription.TabIndex = 50;
            // 
            // numShowWaitTime
            // 
            this.numShowWaitTime.Enabled = false;
            this.numShowWaitTime.Location = new System.Drawing.Point(388, 9);
            this.numShowWaitTime.Name = "numShowWaitTime";
            this.numShowWaitTime.Size = new System.Drawing.Size(47, 21);
            this.numShowWaitTime.TabIndex = 51;
            this.numShowWaitTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdBtnAutoInvite);
            this.groupBox2.Controls.Add(this.rdBtnAgentInvite);
            this.groupBox2.Controls.Add(this.numShowWaitTime);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(17, 71);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(443, 33);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdRefuseToDo1);
            this.groupBox3.Controls.Add(this.rdRefuseToDo2);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(17, 106);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(443, 33);
            this.groupBox3.TabIndex = 53;
            this.groupBox3.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MobanItem0,
            this.MobanItem1,
            this.MobanItem2,
            this.MobanItem3,
            this.MobanItem4});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(347, 114);
            // 
            // MobanItem0
            // 
            this.MobanItem0.Name = "MobanItem0";
            this.MobanItem0.Size = new System.Drawing.Size(346, 22);
            this.MobanItem0.Text = "欢迎光临本站，请点击[接受]与我交流！";
            this.MobanItem0.Click += new System.EventHandler(this.MobanItem0_Click);
            // 
            // MobanItem1
            // 
            this.MobanItem1.Name = "MobanItem1";
            this.MobanItem1.Size = new System.Drawing.Size(346, 22);
            this.MobanItem1.Text = "您好，欢迎访问本网站，很高兴为您提供在线服务！";
            this.MobanItem1.Click += new System.EventHandler(this.MobanItem1_Click);
            // 
            // MobanItem2
            // 
            this.MobanItem2.Name = "MobanItem2";
            this.MobanItem2.Size = new System.Drawing.Size(346, 22);
            this.MobanItem2.Text = "您好，我是本站在线客服，能和您交流一下吗？";
            this.MobanItem2.Click += new System.EventHandler(this.MobanItem2_Click);
            // 
            // MobanItem3
            // 
            this.MobanItem3.Name = "MobanItem3";
            this.MobanItem3.Size = new System.Drawing.Size(346, 22);
            this.MobanItem3.Text = "您好，如您遇到什么问题要以直接与我交流！";
            this.MobanItem3.Click += new System.EventHandler(this.MobanItem3_Click);
            // 
            // MobanItem4
            // 
            this.MobanItem4.Name = "MobanItem4";
            this.MobanItem4.Size = new System.Drawing.Size(346, 22);
            this.MobanItem4.Text = "您好，我是本站在线客服，能为您做些什么呢？";
            this.MobanItem4.Click += new System.EventHandler(this.MobanItem4_Click);
            // 
            // sBtnMoban
            // 
            this.sBtnMoban.Location = new System.Drawing.Point(27, 202);
            this.sBtnMoban.Name = "sBtnMoban";
            this.sBtnMoban.Size = new System.Drawing.Size(43, 23);
            this.sBtnMoban.TabIndex = 55;
            this.sBtnMoban.Text = "模板↓";
            this.sBtnMoban.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sBtnMoban_MouseUp);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(379, 275);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(356, 143);
            this.webBrowser1.TabIndex = 56;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(379, 256);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 14);
            this.label10.TabIndex = 57;
            this.label10.Text = "预览";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 256);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(319, 14);
            this.label12.TabIndex = 62;
            this.label12.Text = "点击“保存”按钮后，把以下代码放入网页代码</body>之前";
            // 
            // memoEdit1
            // 
            this.memoEdit1.EditValue = "接口默认编码是utf-8，如果您的网页编码是gb2312的，请在接口地址后面加“&encode=gb2312”";
            this.memoEdit1.Location = new System.Drawing.Point(15, 335);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.memoEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit1.Size = new System.Drawing.Size(352, 33);
            this.memoEdit1.TabIndex = 69;
            // 
            // txtTip
            // 
            this.txtTip.EditValue = "          放置代码的网页需要是xhtml的，即网页头部需要如下声明<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
            this.txtTip.Location = new System.Drawing.Point(15, 374);
            this.txtTip.Name = "txtTip";
            this.txtTip.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtTip.Properties.Appearance.Options.UseBackColor = true;
            this.txtTip.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtTip.Properties.ReadOnly = true;
            this.txtTip.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTip.Size = new System.Drawing.Size(352, 77);
            this.txtTip.TabIndex = 70;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(15, 374);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 14);
            this.label6.TabIndex = 71;
            this.label6.Text = "注意：";
            // 
            // Frm_SiteInviteSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 461);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTip);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.sBtnMoban);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.combPicURL);
            this.Controls.Add(this.sBtnClose);
            this.Controls.Add(this.txtInvitePointsName);
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.sBtnSave);
            this.Controls.Add(this.sBtnCopy);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtRes);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtWords);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_SiteInviteSetting";
            this.Text = "邀请点设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_SiteInviteSetting_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combPicURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvitePointsName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShowWaitTime)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTip.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboSkill;
        private System.Windows.Forms.ComboBox comboAgentID;
        private System.Windows.Forms.RadioButton rdBtnSkill;
        private System.Windows.Forms.RadioButton rdBtnAgentID;
        private System.Windows.Forms.Button btnAddSkill;
        private System.Windows.Forms.ListBox lstBoxSkill;
        private System.Windows.Forms.Button btnDelSkill;
        private System.Windows.Forms.RadioButton rdBtnRandom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdRefuseToDo1;
        private System.Windows.Forms.RadioButton rdRefuseToDo2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdBtnAgentInvite;
        private System.Windows.Forms.RadioButton rdBtnAutoInvite;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtWords;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtRes;
        private DevExpress.XtraEditors.SimpleButton sBtnClose;
        private DevExpress.XtraEditors.SimpleButton sBtnSave;
        private DevExpress.XtraEditors.SimpleButton sBtnCopy;
        private DevExpress.XtraEditors.ComboBoxEdit combPicURL;
        private DevExpress.XtraEditors.TextEdit txtProjectName;
        private DevExpress.XtraEditors.TextEdit txtInvitePointsName;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private System.Windows.Forms.NumericUpDown numShowWaitTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraEditors.SimpleButton sBtnMoban;
        private System.Windows.Forms.ToolStripMenuItem MobanItem1;
        private System.Windows.Forms.ToolStripMenuItem MobanItem2;
        private System.Windows.Forms.ToolStripMenuItem MobanItem3;
        private System.Windows.Forms.ToolStripMenuItem MobanItem4;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripMenuItem MobanItem0;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.MemoEdit txtTip;
        private System.Windows.Forms.Label label6;
    }
}
