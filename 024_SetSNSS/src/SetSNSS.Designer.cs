namespace SetSNSS
{
    partial class SetSNSS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetSNSS));
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtRoomPassword = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtRoomCount = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtMaxRoomPeople = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtRoomTopic = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtRoomName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSiteURL = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtchatlogurl = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtsendnum = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtsendinterval = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAddSNSSInfo = new System.Windows.Forms.Button();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboxservicepointstyle = new System.Windows.Forms.ComboBox();
            this.cboxsubpointstyle = new System.Windows.Forms.ComboBox();
            this.cboxstyle = new System.Windows.Forms.ComboBox();
            this.ckbRoomState = new System.Windows.Forms.CheckBox();
            this.ckbFriendState = new System.Windows.Forms.CheckBox();
            this.ckbSNSState = new System.Windows.Forms.CheckBox();
            this.ckbAnonymityInTo = new System.Windows.Forms.CheckBox();
            this.cboxSiteID = new System.Windows.Forms.ComboBox();
            this.addSiteID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lboxRole = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDelRole = new System.Windows.Forms.Button();
            this.btnAddRole = new System.Windows.Forms.Button();
            this.txtRole = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtjs = new System.Windows.Forms.TextBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.cboxservicepoint = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(116, 72);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(524, 47);
            this.txtMemo.TabIndex = 507;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(73, 72);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(41, 12);
            this.label33.TabIndex = 268;
            this.label33.Text = "备注：";
            // 
            // txtRoomPassword
            // 
            this.txtRoomPassword.Location = new System.Drawing.Point(171, 669);
            this.txtRoomPassword.Name = "txtRoomPassword";
            this.txtRoomPassword.Size = new System.Drawing.Size(121, 21);
            this.txtRoomPassword.TabIndex = 257;
            this.txtRoomPassword.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(111, 672);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 256;
            this.label26.Text = "房间密码：";
            this.label26.Visible = false;
            // 
            // txtRoomCount
            // 
            this.txtRoomCount.Location = new System.Drawing.Point(410, 122);
            this.txtRoomCount.Name = "txtRoomCount";
            this.txtRoomCount.Size = new System.Drawing.Size(121, 21);
            this.txtRoomCount.TabIndex = 517;
            this.txtRoomCount.Text = "10";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(297, 125);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(119, 12);
            this.label27.TabIndex = 254;
            this.label27.Text = "最多房间数(0无限)：";
            // 
            // txtMaxRoomPeople
            // 
            this.txtMaxRoomPeople.Location = new System.Drawing.Point(410, 96);
            this.txtMaxRoomPeople.Name = "txtMaxRoomPeople";
            this.txtMaxRoomPeople.Size = new System.Drawing.Size(121, 21);
            this.txtMaxRoomPeople.TabIndex = 515;
            this.txtMaxRoomPeople.Text = "100";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(285, 101);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(131, 12);
            this.label16.TabIndex = 252;
            this.label16.Text = "房间最大人数(0无限)：";
            // 
            // txtRoomTopic
            // 
            this.txtRoomTopic.Location = new System.Drawing.Point(116, 40);
            this.txtRoomTopic.MaxLength = 140;
            this.txtRoomTopic.Name = "txtRoomTopic";
            this.txtRoomTopic.Size = new System.Drawing.Size(524, 21);
            this.txtRoomTopic.TabIndex = 512;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(79, 43);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 250;
            this.label17.Text = "主题：";
            // 
            // txtRoomName
            // 
            this.txtRoomName.Location = new System.Drawing.Point(119, 23);
            this.txtRoomName.Name = "txtRoomName";
            this.txtRoomName.Size = new System.Drawing.Size(200, 21);
            this.txtRoomName.TabIndex = 500;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(47, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 248;
            this.label18.Text = "聊天点名称：";
            // 
            // txtSiteURL
            // 
            this.txtSiteURL.Location = new System.Drawing.Point(105, 608);
            this.txtSiteURL.Name = "txtSiteURL";
            this.txtSiteURL.Size = new System.Drawing.Size(524, 21);
            this.txtSiteURL.TabIndex = 247;
            this.txtSiteURL.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(325, 27);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 246;
            this.label19.Text = "所属网站：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(31, 71);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(89, 12);
            this.label20.TabIndex = 244;
            this.label20.Text = "界面初始风格：";
            // 
            // txtchatlogurl
            // 
            this.txtchatlogurl.Location = new System.Drawing.Point(116, 149);
            this.txtchatlogurl.Name = "txtchatlogurl";
            this.txtchatlogurl.Size = new System.Drawing.Size(524, 21);
            this.txtchatlogurl.TabIndex = 518;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 152);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(113, 12);
            this.label21.TabIndex = 242;
            this.label21.Text = "保存聊天记录接口：";
            // 
            // txtsendnum
            // 
            this.txtsendnum.Location = new System.Drawing.Point(474, 669);
            this.txtsendnum.Name = "txtsendnum";
            this.txtsendnum.Size = new System.Drawing.Size(121, 21);
            this.txtsendnum.TabIndex = 241;
            this.txtsendnum.Text = "0";
            this.txtsendnum.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(325, 672);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(155, 12);
            this.label10.TabIndex = 240;
            this.label10.Text = "发送消息字数限制(0无限)：";
            this.label10.Visible = false;
            // 
            // txtsendinterval
            // 
            this.txtsendinterval.Location = new System.Drawing.Point(474, 642);
            this.txtsendinterval.Name = "txtsendinterval";
            this.txtsendinterval.Size = new System.Drawing.Size(121, 21);
            this.txtsendinterval.TabIndex = 239;
            this.txtsendinterval.Text = "0";
            this.txtsendinterval.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(325, 646);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(155, 12);
            this.label7.TabIndex = 238;
            this.label7.Text = "发送消息间隔(ms)(0无限)：";
            this.label7.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(39, 641);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(161, 12);
            this.label5.TabIndex = 236;
            this.label5.Text = "私聊窗口在线客服图标位置：";
            this.label5.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 12);
            this.label4.TabIndex = 234;
            this.label4.Text = "在线客服图标位置：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 232;
            this.label3.Text = "服务点名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(51, 611);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 229;
            this.label2.Text = "网站URL：";
            this.label2.Visible = false;
            // 
            // btnAddSNSSInfo
            // 
            this.btnAddSNSSInfo.Location = new System.Drawing.Point(557, 564);
            this.btnAddSNSSInfo.Name = "btnAddSNSSInfo";
            this.btnAddSNSSInfo.Size = new System.Drawing.Size(64, 23);
            this.btnAddSNSSInfo.TabIndex = 601;
            this.btnAddSNSSInfo.Text = "保存(&S)";
            this.btnAddSNSSInfo.UseVisualStyleBackColor = true;
            this.btnAddSNSSInfo.Click += new System.EventHandler(this.btnAddSNSSInfo_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(116, 14);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(524, 21);
            this.txtTitle.TabIndex = 211;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.SystemColors.Control;
            this.label11.Location = new System.Drawing.Point(79, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 225;
            this.label11.Text = "标题：";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(639, 564);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 23);
            this.btnCancel.TabIndex = 602;
            this.btnCancel.Text = "关闭(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboxservicepointstyle
            // 
            this.cboxservicepointstyle.FormattingEnabled = true;
            this.cboxservicepointstyle.Location = new System.Drawing.Point(116, 124);
            this.cboxservicepointstyle.Name = "cboxservicepointstyle";
            this.cboxservicepointstyle.Size = new System.Drawing.Size(121, 20);
            this.cboxservicepointstyle.TabIndex = 516;
            // 
            // cboxsubpointstyle
            // 
            this.cboxsubpointstyle.FormattingEnabled = true;
            this.cboxsubpointstyle.Location = new System.Drawing.Point(194, 638);
            this.cboxsubpointstyle.Name = "cboxsubpointstyle";
            this.cboxsubpointstyle.Size = new System.Drawing.Size(121, 20);
            this.cboxsubpointstyle.TabIndex = 272;
            this.cboxsubpointstyle.Visible = false;
            // 
            // cboxstyle
            // 
            this.cboxstyle.FormattingEnabled = true;
            this.cboxstyle.Location = new System.Drawing.Point(116, 67);
            this.cboxstyle.Name = "cboxstyle";
            this.cboxstyle.Size = new System.Drawing.Size(121, 20);
            this.cboxstyle.TabIndex = 513;
            // 
            // ckbRoomState
            // 
            this.ckbRoomState.AutoSize = true;
            this.ckbRoomState.Checked = true;
            this.ckbRoomState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbRoomState.Location = new System.Drawing.Point(116, 50);
            this.ckbRoomState.Name = "ckbRoomState";
            this.ckbRoomState.Size = new System.Drawing.Size(84, 16);
            this.ckbRoomState.TabIndex = 503;
            this.ckbRoomState.Text = "启用聊天室";
            this.ckbRoomState.UseVisualStyleBackColor = true;
            this.ckbRoomState.CheckedChanged += new System.EventHandler(this.ckbRoomState_CheckedChanged);
            // 
            // ckbFriendState
            // 
            this.ckbFriendState.AutoSize = true;
            this.ckbFriendState.Location = new System.Drawing.Point(206, 50);
            this.ckbFriendState.Name = "ckbFriendState";
            this.ckbFriendState.Size = new System.Drawing.Size(72, 16);
            this.ckbFriendState.TabIndex = 504;
            this.ckbFriendState.Text = "启用好友";
            this.ckbFriendState.UseVisualStyleBackColor = true;
            // 
            // ckbSNSState
            // 
            this.ckbSNSState.AutoSize = true;
            this.ckbSNSState.Location = new System.Drawing.Point(284, 50);
            this.ckbSNSState.Name = "ckbSNSState";
            this.ckbSNSState.Size = new System.Drawing.Size(72, 16);
            this.ckbSNSState.TabIndex = 505;
            this.ckbSNSState.Text = "启用社交";
            this.ckbSNSState.UseVisualStyleBackColor = true;
            // 
            // ckbAnonymityInTo
            // 
            this.ckbAnonymityInTo.AutoSize = true;
            this.ckbAnonymityInTo.Checked = true;
            this.ckbAnonymityInTo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAnonymityInTo.Location = new System.Drawing.Point(362, 50);
            this.ckbAnonymityInTo.Name = "ckbAnonymityInTo";
            this.ckbAnonymityInTo.Size = new System.Drawing.Size(132, 16);
            this.ckbAnonymityInTo.TabIndex = 506;
            this.ckbAnonymityInTo.Text = "允许游客进入聊天室";
            this.ckbAnonymityInTo.UseVisualStyleBackColor = true;
            // 
            // cboxSiteID
            // 
            this.cboxSiteID.FormattingEnabled = true;
            this.cboxSiteID.Location = new System.Drawing.Point(385, 24);
            this.cboxSiteID.Name = "cboxSiteID";
            this.cboxSiteID.Size = new System.Drawing.Size(175, 20);
            this.cboxSiteID.TabIndex = 501;
            // 
            // addSiteID
            // 
            this.addSiteID.Location = new System.Drawing.Point(566, 22);
            this.addSiteID.Name = "addSiteID";
            this.addSiteID.Size = new System.Drawing.Size(74, 23);
            this.addSiteID.TabIndex = 502;
            this.addSiteID.Text = "添加网站";
            this.addSiteID.UseVisualStyleBackColor = true;
            this.addSiteID.Click += new System.EventHandler(this.addSiteID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 280;
            this.label1.Text = "管理员列表：";
            // 
            // lboxRole
            // 
            this.lboxRole.FormattingEnabled = true;
            this.lboxRole.ItemHeight = 12;
            this.lboxRole.Location = new System.Drawing.Point(20, 32);
            this.lboxRole.Name = "lboxRole";
            this.lboxRole.Size = new System.Drawing.Size(134, 64);
            this.lboxRole.TabIndex = 281;
            this.lboxRole.SelectedIndexChanged += new System.EventHandler(this.lboxRole_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDelRole);
            this.groupBox1.Controls.Add(this.btnAddRole);
            this.groupBox1.Controls.Add(this.txtRole);
            this.groupBox1.Controls.Add(this.lboxRole);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(116, 125);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(524, 110);
            this.groupBox1.TabIndex = 282;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "管理员操作";
            // 
            // btnDelRole
            // 
            this.btnDelRole.Location = new System.Drawing.Point(359, 30);
            this.btnDelRole.Name = "btnDelRole";
            this.btnDelRole.Size = new System.Drawing.Size(46, 23);
            this.btnDelRole.TabIndex = 510;
            this.btnDelRole.Text = "删除";
            this.btnDelRole.UseVisualStyleBackColor = true;
            this.btnDelRole.Click += new System.EventHandler(this.btnDelRole_Click);
            // 
            // btnAddRole
            // 
            this.btnAddRole.Location = new System.Drawing.Point(306, 30);
            this.btnAddRole.Name = "btnAddRole";
            this.btnAddRole.Size = new System.Drawing.Size(47, 23);
            this.btnAddRole.TabIndex = 509;
            this.btnAddRole.Text = "添加";
            this.btnAddRole.UseVisualStyleBackColor = true;
            this.btnAddRole.Click += new System.EventHandler(this.btnAddRole_Click);
            // 
            // txtRole
            // 
            this.txtRole.Location = new System.Drawing.Point(168, 32);
            this.txtRole.Name = "txtRole";
            this.txtRole.Size = new System.Drawing.Size(132, 21);
            this.txtRole.TabIndex = 508;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(114, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(311, 12);
            this.label6.TabIndex = 283;
            this.label6.Text = "点击\"保存\"按钮后，把以下代码放入网页代码</body>之间";
            // 
            // txtjs
            // 
            this.txtjs.BackColor = System.Drawing.Color.White;
            this.txtjs.Location = new System.Drawing.Point(116, 38);
            this.txtjs.Multiline = true;
            this.txtjs.Name = "txtjs";
            this.txtjs.ReadOnly = true;
            this.txtjs.Size = new System.Drawing.Size(524, 54);
            this.txtjs.TabIndex = 519;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(448, 564);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(91, 23);
            this.btnCopy.TabIndex = 600;
            this.btnCopy.Text = "复制代码(&X)";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // cboxservicepoint
            // 
            this.cboxservicepoint.FormattingEnabled = true;
            this.cboxservicepoint.Location = new System.Drawing.Point(116, 95);
            this.cboxservicepoint.Name = "cboxservicepoint";
            this.cboxservicepoint.Size = new System.Drawing.Size(121, 20);
            this.cboxservicepoint.TabIndex = 514;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboxSiteID);
            this.groupBox2.Controls.Add(this.txtRoomName);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.addSiteID);
            this.groupBox2.Controls.Add(this.ckbRoomState);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.ckbAnonymityInTo);
            this.groupBox2.Controls.Add(this.txtMemo);
            this.groupBox2.Controls.Add(this.ckbSNSState);
            this.groupBox2.Controls.Add(this.ckbFriendState);
            this.groupBox2.Location = new System.Drawing.Point(12, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(691, 241);
            this.groupBox2.TabIndex = 287;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "聊天点设置";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtchatlogurl);
            this.groupBox3.Controls.Add(this.txtMaxRoomPeople);
            this.groupBox3.Controls.Add(this.cboxservicepointstyle);
            this.groupBox3.Controls.Add(this.txtRoomTopic);
            this.groupBox3.Controls.Add(this.txtTitle);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.cboxservicepoint);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.cboxstyle);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txtRoomCount);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Location = new System.Drawing.Point(12, 258);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(691, 191);
            this.groupBox3.TabIndex = 288;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "聊天室设置";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txtjs);
            this.groupBox4.Location = new System.Drawing.Point(12, 458);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(691, 100);
            this.groupBox4.TabIndex = 289;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "生成数据";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 570);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(401, 12);
            this.label8.TabIndex = 603;
            this.label8.Text = "注：如需即时更改聊天室主题和管理员列表，请到“网站IM管理”里设置。";
            // 
            // SetSNSS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 597);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.cboxsubpointstyle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtRoomPassword);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtSiteURL);
            this.Controls.Add(this.txtsendnum);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtsendinterval);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnAddSNSSInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SetSNSS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网站IM接入点设置";
            this.Load += new System.EventHandler(this.SetSNSS_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtRoomPassword;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtRoomCount;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtMaxRoomPeople;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtRoomTopic;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtRoomName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtSiteURL;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtchatlogurl;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtsendnum;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtsendinterval;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAddSNSSInfo;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboxservicepointstyle;
        private System.Windows.Forms.ComboBox cboxsubpointstyle;
        private System.Windows.Forms.ComboBox cboxstyle;
        private System.Windows.Forms.CheckBox ckbRoomState;
        private System.Windows.Forms.CheckBox ckbFriendState;
        private System.Windows.Forms.CheckBox ckbSNSState;
        private System.Windows.Forms.CheckBox ckbAnonymityInTo;
        private System.Windows.Forms.ComboBox cboxSiteID;
        private System.Windows.Forms.Button addSiteID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lboxRole;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDelRole;
        private System.Windows.Forms.Button btnAddRole;
        private System.Windows.Forms.TextBox txtRole;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtjs;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.ComboBox cboxservicepoint;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
    }
}
