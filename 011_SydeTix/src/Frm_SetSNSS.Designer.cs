namespace SydeTix
{
    partial class Frm_SetSNSS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SetSNSS));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtChatRoomDisplayName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtWebIMDisplayName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtChatLogUrl = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkUseChatRoom = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkUseWebIM = new System.Windows.Forms.CheckBox();
            this.btnAddSiteID = new System.Windows.Forms.Button();
            this.cBoxSiteID = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPointName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cBoxDefaultUI = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cBoxLoadStyle = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvSubjectRoom = new System.Windows.Forms.ListView();
            this.btnSubRoomSortDown = new System.Windows.Forms.Button();
            this.btnSubRoomSortUP = new System.Windows.Forms.Button();
            this.btnSubRoomImport = new System.Windows.Forms.Button();
            this.btnSubRoomDel = new System.Windows.Forms.Button();
            this.btnSubRoomModify = new System.Windows.Forms.Button();
            this.btnSubRoomAdd = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.rtxtJsCode = new System.Windows.Forms.RichTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.txtTip = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtChatRoomDisplayName);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtWebIMDisplayName);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtChatLogUrl);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chkUseChatRoom);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chkUseWebIM);
            this.groupBox1.Controls.Add(this.btnAddSiteID);
            this.groupBox1.Controls.Add(this.cBoxSiteID);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPointName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(792, 75);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设置";
            // 
            // txtChatRoomDisplayName
            // 
            this.txtChatRoomDisplayName.Location = new System.Drawing.Point(619, 48);
            this.txtChatRoomDisplayName.Name = "txtChatRoomDisplayName";
            this.txtChatRoomDisplayName.Size = new System.Drawing.Size(149, 21);
            this.txtChatRoomDisplayName.TabIndex = 13;
            this.txtChatRoomDisplayName.Text = "聊天室";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(500, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(113, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "ChatRoom显示名称：";
            // 
            // txtWebIMDisplayName
            // 
            this.txtWebIMDisplayName.Location = new System.Drawing.Point(394, 49);
            this.txtWebIMDisplayName.Name = "txtWebIMDisplayName";
            this.txtWebIMDisplayName.Size = new System.Drawing.Size(98, 21);
            this.txtWebIMDisplayName.TabIndex = 11;
            this.txtWebIMDisplayName.Text = "好友";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(293, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "WebIM显示名称：";
            // 
            // txtChatLogUrl
            // 
            this.txtChatLogUrl.Location = new System.Drawing.Point(140, 76);
            this.txtChatLogUrl.Name = "txtChatLogUrl";
            this.txtChatLogUrl.Size = new System.Drawing.Size(628, 21);
            this.txtChatLogUrl.TabIndex = 9;
            this.txtChatLogUrl.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "聊天室记录保存接口:";
            this.label5.Visible = false;
            // 
            // chkUseChatRoom
            // 
            this.chkUseChatRoom.AutoSize = true;
            this.chkUseChatRoom.Checked = true;
            this.chkUseChatRoom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseChatRoom.Location = new System.Drawing.Point(181, 53);
            this.chkUseChatRoom.Name = "chkUseChatRoom";
            this.chkUseChatRoom.Size = new System.Drawing.Size(96, 16);
            this.chkUseChatRoom.TabIndex = 7;
            this.chkUseChatRoom.Text = "启用ChatRoom";
            this.chkUseChatRoom.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "模块设置：";
            // 
            // chkUseWebIM
            // 
            this.chkUseWebIM.AutoSize = true;
            this.chkUseWebIM.Checked = true;
            this.chkUseWebIM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseWebIM.Location = new System.Drawing.Point(97, 53);
            this.chkUseWebIM.Name = "chkUseWebIM";
            this.chkUseWebIM.Size = new System.Drawing.Size(78, 16);
            this.chkUseWebIM.TabIndex = 5;
            this.chkUseWebIM.Text = "启用WebIM";
            this.chkUseWebIM.UseVisualStyleBackColor = true;
            // 
            // btnAddSiteID
            // 
            this.btnAddSiteID.Location = new System.Drawing.Point(688, 13);
            this.btnAddSiteID.Name = "btnAddSiteID";
            this.btnAddSiteID.Size = new System.Drawing.Size(80, 23);
            this.btnAddSiteID.TabIndex = 4;
            this.btnAddSiteID.Text = "添加网站(&T)";
            this.btnAddSiteID.UseVisualStyleBackColor = true;
            this.btnAddSiteID.Click += new System.EventHandler(this.btnAddSiteID_Click);
            // 
            // cBoxSiteID
            // 
            this.cBoxSiteID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSiteID.FormattingEnabled = true;
            this.cBoxSiteID.Location = new System.Drawing.Point(404, 15);
            this.cBoxSiteID.Name = "cBoxSiteID";
            this.cBoxSiteID.Size = new System.Drawing.Size(267, 20);
            this.cBoxSiteID.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(333, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "所属网站：";
            // 
            // txtPointName
            // 
            this.txtPointName.Location = new System.Drawing.Point(97, 15);
            this.txtPointName.Name = "txtPointName";
            this.txtPointName.Size = new System.Drawing.Size(230, 21);
            this.txtPointName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(14, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "接入点名称：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cBoxDefaultUI);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cBoxLoadStyle);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(792, 49);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "风格";
            // 
            // cBoxDefaultUI
            // 
            this.cBoxDefaultUI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxDefaultUI.FormattingEnabled = true;
            this.cBoxDefaultUI.Items.AddRange(new object[] {
            "好友",
            "聊天室"});
            this.cBoxDefaultUI.Location = new System.Drawing.Point(302, 18);
            this.cBoxDefaultUI.Name = "cBoxDefaultUI";
            this.cBoxDefaultUI.Size = new System.Drawing.Size(99, 20);
            this.cBoxDefaultUI.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(218, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "默认显示界面：";
            // 
            // cBoxLoadStyle
            // 
            this.cBoxLoadStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxLoadStyle.FormattingEnabled = true;
            this.cBoxLoadStyle.Items.AddRange(new object[] {
            "最小化",
            "最大化"});
            this.cBoxLoadStyle.Location = new System.Drawing.Point(97, 18);
            this.cBoxLoadStyle.Name = "cBoxLoadStyle";
            this.cBoxLoadStyle.Size = new System.Drawing.Size(99, 20);
            this.cBoxLoadStyle.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "加载时界面：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvSubjectRoom);
            this.groupBox3.Controls.Add(this.btnSubRoomSortDown);
            this.groupBox3.Controls.Add(this.btnSubRoomSortUP);
            this.groupBox3.Controls.Add(this.btnSubRoomImport);
            this.groupBox3.Controls.Add(this.btnSubRoomDel);
            this.groupBox3.Controls.Add(this.btnSubRoomModify);
            this.groupBox3.Controls.Add(this.btnSubRoomAdd);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 124);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(792, 158);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "聊天室列表";
            // 
            // lvSubjectRoom
            // 
            this.lvSubjectRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSubjectRoom.FullRowSelect = true;
            this.lvSubjectRoom.HideSelection = false;
            this.lvSubjectRoom.Location = new System.Drawing.Point(15, 29);
            this.lvSubjectRoom.Name = "lvSubjectRoom";
            this.lvSubjectRoom.Size = new System.Drawing.Size(753, 92);
            this.lvSubjectRoom.TabIndex = 7;
            this.lvSubjectRoom.UseCompatibleStateImageBehavior = false;
            this.lvSubjectRoom.SelectedIndexChanged += new System.EventHandler(this.lvSubjectRoom_SelectedIndexChanged);
            this.lvSubjectRoom.DoubleClick += new System.EventHandler(this.lvSubjectRoom_DoubleClick);
            // 
            // btnSubRoomSortDown
            // 
            this.btnSubRoomSortDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSubRoomSortDown.Location = new System.Drawing.Point(101, 127);
            this.btnSubRoomSortDown.Name = "btnSubRoomSortDown";
            this.btnSubRoomSortDown.Size = new System.Drawing.Size(75, 23);
            this.btnSubRoomSortDown.TabIndex = 6;
            this.btnSubRoomSortDown.Text = "下降(&J)";
            this.btnSubRoomSortDown.UseVisualStyleBackColor = true;
            this.btnSubRoomSortDown.Click += new System.EventHandler(this.btnSubRoomSortDown_Click);
            // 
            // btnSubRoomSortUP
            // 
            this.btnSubRoomSortUP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSubRoomSortUP.Location = new System.Drawing.Point(20, 127);
            this.btnSubRoomSortUP.Name = "btnSubRoomSortUP";
            this.btnSubRoomSortUP.Size = new System.Drawing.Size(75, 23);
            this.btnSubRoomSortUP.TabIndex = 5;
            this.btnSubRoomSortUP.Text = "上升(&U)";
            this.btnSubRoomSortUP.UseVisualStyleBackColor = true;
            this.btnSubRoomSortUP.Click += new System.EventHandler(this.btnSubRoomSortUP_Click);
            // 
            // btnSubRoomImport
            // 
            this.btnSubRoomImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubRoomImport.Location = new System.Drawing.Point(450, 127);
            this.btnSubRoomImport.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.btnSubRoomImport.Name = "btnSubRoomImport";
            this.btnSubRoomImport.Size = new System.Drawing.Size(75, 23);
            this.btnSubRoomImport.TabIndex = 4;
            this.btnSubRoomImport.Text = "导入(&I)";
            this.btnSubRoomImport.UseVisualStyleBackColor = true;
            this.btnSubRoomImport.Click += new System.EventHandler(this.btnSubRoomImport_Click);
            // 
            // btnSubRoomDel
            // 
            this.btnSubRoomDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubRoomDel.Location = new System.Drawing.Point(693, 127);
            this.btnSubRoomDel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.btnSubRoomDel.Name = "btnSubRoomDel";
            this.btnSubRoomDel.Size = new System.Drawing.Size(75, 23);
            this.btnSubRoomDel.TabIndex = 3;
            this.btnSubRoomDel.Text = "删除(&D)";
            this.btnSubRoomDel.UseVisualStyleBackColor = true;
            this.btnSubRoomDel.Click += new System.EventHandler(this.btnSubRoomDel_Click);
            // 
            // btnSubRoomModify
            // 
            this.btnSubRoomModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubRoomModify.Location = new System.Drawing.Point(612, 127);
            this.btnSubRoomModify.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.btnSubRoomModify.Name = "btnSubRoomModify";
            this.btnSubRoomModify.Size = new System.Drawing.Size(75, 23);
            this.btnSubRoomModify.TabIndex = 2;
            this.btnSubRoomModify.Text = "修改(&M)";
            this.btnSubRoomModify.UseVisualStyleBackColor = true;
            this.btnSubRoomModify.Click += new System.EventHandler(this.btnSubRoomModify_Click);
            // 
            // btnSubRoomAdd
            // 
            this.btnSubRoomAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubRoomAdd.Location = new System.Drawing.Point(531, 127);
            this.btnSubRoomAdd.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.btnSubRoomAdd.Name = "btnSubRoomAdd";
            this.btnSubRoomAdd.Size = new System.Drawing.Size(75, 23);
            this.btnSubRoomAdd.TabIndex = 1;
            this.btnSubRoomAdd.Text = "增加(&A)";
            this.btnSubRoomAdd.UseVisualStyleBackColor = true;
            this.btnSubRoomAdd.Click += new System.EventHandler(this.btnSubRoomAdd_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnCopy);
            this.groupBox4.Controls.Add(this.rtxtJsCode);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 282);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(792, 71);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "生成代码";
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Location = new System.Drawing.Point(727, 41);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(59, 23);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "复制(&C)";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // rtxtJsCode
            // 
            this.rtxtJsCode.BackColor = System.Drawing.Color.White;
            this.rtxtJsCode.Location = new System.Drawing.Point(15, 22);
            this.rtxtJsCode.Name = "rtxtJsCode";
            this.rtxtJsCode.ReadOnly = true;
            this.rtxtJsCode.Size = new System.Drawing.Size(704, 42);
            this.rtxtJsCode.TabIndex = 1;
            this.rtxtJsCode.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(620, 401);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "保存(&S)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnclose
            // 
            this.btnclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnclose.Location = new System.Drawing.Point(701, 401);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(75, 23);
            this.btnclose.TabIndex = 0;
            this.btnclose.Text = "关闭(&X)";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(15, 426);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 12);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "在线帮助";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // txtTip
            // 
            this.txtTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTip.Location = new System.Drawing.Point(15, 366);
            this.txtTip.Multiline = true;
            this.txtTip.Name = "txtTip";
            this.txtTip.ReadOnly = true;
            this.txtTip.Size = new System.Drawing.Size(591, 55);
            this.txtTip.TabIndex = 66;
            this.txtTip.Text = resources.GetString("txtTip.Text");
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(15, 366);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 67;
            this.label6.Text = "注意：";
            // 
            // Frm_SetSNSS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 443);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTip);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_SetSNSS";
            this.Text = "网站IM接入点设置";
            this.Load += new System.EventHandler(this.Frm_SetSNSS_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_SetSNSS_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
