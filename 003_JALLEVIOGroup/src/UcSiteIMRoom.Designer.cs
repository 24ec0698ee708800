namespace JALLEVIO.Group
{
    partial class UcSiteIMRoom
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSiteIMRoom));
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.xtpgroup = new DevExpress.XtraTab.XtraTabPage();
            this.sBtnShowLog = new DevExpress.XtraEditors.SimpleButton();
            this.chkWriteLog = new System.Windows.Forms.CheckBox();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.sbtEnter = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendRoom = new DevExpress.XtraEditors.SimpleButton();
            this.txtSendRoom = new System.Windows.Forms.TextBox();
            this.txtRoomMsg = new System.Windows.Forms.TextBox();
            this.lblRoomUserTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lstRoomUser = new System.Windows.Forms.ListBox();
            this.lstAdmin = new System.Windows.Forms.ListBox();
            this.cmsOpUserList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiKick = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPersonalChat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddFriend = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsOpAdminList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiModifyMyNick = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRefect = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCloseTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.txtMyNick = new System.Windows.Forms.TextBox();
            this.btnModifyNick = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmsEnter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEnter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCtrlEnter = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSubjectTitle = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.rdBtnRoom = new System.Windows.Forms.RadioButton();
            this.rdBtnChatPoint = new System.Windows.Forms.RadioButton();
            this.btnModifySubject = new DevExpress.XtraEditors.SimpleButton();
            this.lblSubjectModTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtpgroup.SuspendLayout();
            this.cmsOpUserList.SuspendLayout();
            this.cmsOpAdminList.SuspendLayout();
            this.cmsCloseTab.SuspendLayout();
            this.cmsEnter.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl2.Images = this.imageList1;
            this.xtraTabControl2.Location = new System.Drawing.Point(5, 7);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtpgroup;
            this.xtraTabControl2.Size = new System.Drawing.Size(318, 402);
            this.xtraTabControl2.TabIndex = 1;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpgroup});
            this.xtraTabControl2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtraTabControl2_MouseUp);
            this.xtraTabControl2.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl2_SelectedPageChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "01.png");
            this.imageList1.Images.SetKeyName(1, "02.png");
            this.imageList1.Images.SetKeyName(2, "01.png");
            this.imageList1.Images.SetKeyName(3, "01灰色.png");
            this.imageList1.Images.SetKeyName(4, "人2.png");
            this.imageList1.Images.SetKeyName(5, "人2灰色.png");
            this.imageList1.Images.SetKeyName(6, "ie(1).png");
            this.imageList1.Images.SetKeyName(7, "ie(2).png");
            this.imageList1.Images.SetKeyName(8, "cross.png");
            this.imageList1.Images.SetKeyName(9, "msn.png");
            this.imageList1.Images.SetKeyName(10, "msn1.png");
            this.imageList1.Images.SetKeyName(11, "googletalk.gif");
            this.imageList1.Images.SetKeyName(12, "Gtalk_offline.gif");
            this.imageList1.Images.SetKeyName(13, "yahoo.gif");
            this.imageList1.Images.SetKeyName(14, "yahoo不在线.gif");
            this.imageList1.Images.SetKeyName(15, "2006109193357.png");
            this.imageList1.Images.SetKeyName(16, "离线.gif");
            this.imageList1.Images.SetKeyName(17, "group.jpg");
            // 
            // xtpgroup
            // 
            this.xtpgroup.Controls.Add(this.sBtnShowLog);
            this.xtpgroup.Controls.Add(this.chkWriteLog);
            this.xtpgroup.Controls.Add(this.sbtnClose);
            this.xtpgroup.Controls.Add(this.sbtEnter);
            this.xtpgroup.Controls.Add(this.btnSendRoom);
            this.xtpgroup.Controls.Add(this.txtSendRoom);
            this.xtpgroup.Controls.Add(this.txtRoomMsg);
            this.xtpgroup.ImageIndex = 17;
            this.xtpgroup.Name = "xtpgroup";
            this.xtpgroup.Size = new System.Drawing.Size(309, 369);
            this.xtpgroup.Text = "群聊";
            // 
            // sBtnShowLog
            // 
            this.sBtnShowLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sBtnShowLog.Location = new System.Drawing.Point(77, 340);
            this.sBtnShowLog.Name = "sBtnShowLog";
            this.sBtnShowLog.Size = new System.Drawing.Size(75, 23);
            this.sBtnShowLog.TabIndex = 8;
            this.sBtnShowLog.Text = "打开目录(&O)";
            this.sBtnShowLog.Click += new System.EventHandler(this.sBtnShowLog_Click);
            // 
            // chkWriteLog
            // 
            this.chkWriteLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkWriteLog.AutoSize = true;
            this.chkWriteLog.Checked = true;
            this.chkWriteLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWriteLog.Location = new System.Drawing.Point(5, 342);
            this.chkWriteLog.Name = "chkWriteLog";
            this.chkWriteLog.Size = new System.Drawing.Size(74, 18);
            this.chkWriteLog.TabIndex = 7;
            this.chkWriteLog.Text = "自动记录";
            this.chkWriteLog.UseVisualStyleBackColor = true;
            // 
            // sbtnClose
            // 
            this.sbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnClose.Location = new System.Drawing.Point(135, 340);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(75, 23);
            this.sbtnClose.TabIndex = 6;
            this.sbtnClose.Text = "退出房间(&C)";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // sbtEnter
            // 
            this.sbtEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtEnter.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtEnter.Appearance.Options.UseFont = true;
            this.sbtEnter.ImeMode = System.Windows.Forms.ImeMode.On;
            this.sbtEnter.Location = new System.Drawing.Point(291, 340);
            this.sbtEnter.Name = "sbtEnter";
            this.sbtEnter.Size = new System.Drawing.Size(13, 23);
            this.sbtEnter.TabIndex = 5;
            this.sbtEnter.Text = "↓";
            this.sbtEnter.Click += new System.EventHandler(this.sbtEnter_Click);
            // 
            // btnSendRoom
            // 
            this.btnSendRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendRoom.Location = new System.Drawing.Point(215, 340);
            this.btnSendRoom.Name = "btnSendRoom";
            this.btnSendRoom.Size = new System.Drawing.Size(75, 23);
            this.btnSendRoom.TabIndex = 2;
            this.btnSendRoom.Text = "发送(&S)";
            this.btnSendRoom.Click += new System.EventHandler(this.btnSendRoom_Click);
            // 
            // txtSendRoom
            // 
            this.txtSendRoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSendRoom.Location = new System.Drawing.Point(3, 239);
            this.txtSendRoom.Multiline = true;
            this.txtSendRoom.Name = "txtSendRoom";
            this.txtSendRoom.Size = new System.Drawing.Size(303, 95);
            this.txtSendRoom.TabIndex = 1;
            this.txtSendRoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendRoom_KeyDown);
            // 
            // txtRoomMsg
            // 
            this.txtRoomMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRoomMsg.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtRoomMsg.BackColor = System.Drawing.Color.White;
            this.txtRoomMsg.Location = new System.Drawing.Point(3, 5);
            this.txtRoomMsg.Multiline = true;
            this.txtRoomMsg.Name = "txtRoomMsg";
            this.txtRoomMsg.ReadOnly = true;
            this.txtRoomMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRoomMsg.Size = new System.Drawing.Size(303, 228);
            this.txtRoomMsg.TabIndex = 0;
            // 
            // lblRoomUserTitle
            // 
            this.lblRoomUserTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRoomUserTitle.AutoSize = true;
            this.lblRoomUserTitle.Location = new System.Drawing.Point(323, 203);
            this.lblRoomUserTitle.Name = "lblRoomUserTitle";
            this.lblRoomUserTitle.Size = new System.Drawing.Size(108, 14);
            this.lblRoomUserTitle.TabIndex = 8;
            this.lblRoomUserTitle.Text = "房间成员列表(0)：";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(325, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "管理员列表：";
            this.label1.Visible = false;
            // 
            // lstRoomUser
            // 
            this.lstRoomUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstRoomUser.FormattingEnabled = true;
            this.lstRoomUser.ItemHeight = 12;
            this.lstRoomUser.Location = new System.Drawing.Point(326, 219);
            this.lstRoomUser.Name = "lstRoomUser";
            this.lstRoomUser.Size = new System.Drawing.Size(189, 184);
            this.lstRoomUser.TabIndex = 6;
            this.lstRoomUser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstRoomUser_MouseUp);
            this.lstRoomUser.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstRoomUser_MouseDoubleClick);
            // 
            // lstAdmin
            // 
            this.lstAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAdmin.FormattingEnabled = true;
            this.lstAdmin.ItemHeight = 12;
            this.lstAdmin.Location = new System.Drawing.Point(326, 143);
            this.lstAdmin.Name = "lstAdmin";
            this.lstAdmin.Size = new System.Drawing.Size(189, 52);
            this.lstAdmin.TabIndex = 5;
            this.lstAdmin.Visible = false;
            this.lstAdmin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstAdmin_MouseUp);
            // 
            // cmsOpUserList
            // 
            this.cmsOpUserList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiKick,
            this.tsmiPersonalChat,
            this.tsmiAddFriend});
            this.cmsOpUserList.Name = "cmsOpUserList";
            this.cmsOpUserList.Size = new System.Drawing.Size(107, 70);
            // 
            // tsmiKick
            // 
            this.tsmiKick.Name = "tsmiKick";
            this.tsmiKick.Size = new System.Drawing.Size(106, 22);
            this.tsmiKick.Text = "踢人";
            this.tsmiKick.Visible = false;
            this.tsmiKick.Click += new System.EventHandler(this.tsmiKick_Click);
            // 
            // tsmiPersonalChat
            // 
            this.tsmiPersonalChat.Name = "tsmiPersonalChat";
            this.tsmiPersonalChat.Size = new System.Drawing.Size(106, 22);
            this.tsmiPersonalChat.Text = "私聊";
            this.tsmiPersonalChat.Click += new System.EventHandler(this.tsmiPersonalChat_Click);
            // 
            // tsmiAddFriend
            // 
            this.tsmiAddFriend.Name = "tsmiAddFriend";
            this.tsmiAddFriend.Size = new System.Drawing.Size(106, 22);
            this.tsmiAddFriend.Text = "加好友";
            this.tsmiAddFriend.Click += new System.EventHandler(this.tsmiAddFriend_Click);
            // 
            // cmsOpAdminList
            // 
            this.cmsOpAdminList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiModifyMyNick,
            this.tsmiAddAdmin,
            this.tsmiDelAdmin,
            this.tsmiRefect});
            this.cmsOpAdminList.Name = "cmsOpAdminList";
            this.cmsOpAdminList.Size = new System.Drawing.Size(155, 92);
            // 
            // tsmiModifyMyNick
            // 
            this.tsmiModifyMyNick.Name = "tsmiModifyMyNick";
            this.tsmiModifyMyNick.Size = new System.Drawing.Size(154, 22);
            this.tsmiModifyMyNick.Text = "修改自已的昵称";
            this.tsmiModifyMyNick.Visible = false;
            this.tsmiModifyMyNick.Click += new System.EventHandler(this.tsmiModifyMyNick_Click);
            // 
            // tsmiAddAdmin
            // 
            this.tsmiAddAdmin.Name = "tsmiAddAdmin";
            this.tsmiAddAdmin.Size = new System.Drawing.Size(154, 22);
            this.tsmiAddAdmin.Text = "添加管理员";
            this.tsmiAddAdmin.Click += new System.EventHandler(this.tsmiAddAdmin_Click);
            // 
            // tsmiDelAdmin
            // 
            this.tsmiDelAdmin.Name = "tsmiDelAdmin";
            this.tsmiDelAdmin.Size = new System.Drawing.Size(154, 22);
            this.tsmiDelAdmin.Text = "删除管理员";
            this.tsmiDelAdmin.Click += new System.EventHandler(this.tsmiDelAdmin_Click);
            // 
            // tsmiRefect
            // 
            this.tsmiRefect.Name = "tsmiRefect";
            this.tsmiRefect.Size = new System.Drawing.Size(154, 22);
            this.tsmiRefect.Text = "刷新管理员列表";
            this.tsmiRefect.Click += new System.EventHandler(this.tsmiRefect_Click);
            // 
            // cmsCloseTab
            // 
            this.cmsCloseTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiClose});
            this.cmsCloseTab.Name = "contextMenuStrip1";
            this.cmsCloseTab.Size = new System.Drawing.Size(167, 26);
            // 
            // tsmiClose
            // 
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(166, 22);
            this.tsmiClose.Text = "关闭当前聊天窗口";
            this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
            // 
            // txtMyNick
            // 
            this.txtMyNick.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMyNick.Location = new System.Drawing.Point(326, 9);
            this.txtMyNick.Name = "txtMyNick";
            this.txtMyNick.Size = new System.Drawing.Size(126, 21);
            this.txtMyNick.TabIndex = 9;
            this.txtMyNick.Visible = false;
            // 
            // btnModifyNick
            // 
            this.btnModifyNick.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyNick.Location = new System.Drawing.Point(458, 7);
            this.btnModifyNick.Name = "btnModifyNick";
            this.btnModifyNick.Size = new System.Drawing.Size(57, 23);
            this.btnModifyNick.TabIndex = 10;
            this.btnModifyNick.Text = "改昵称";
            this.btnModifyNick.Visible = false;
            this.btnModifyNick.Click += new System.EventHandler(this.btnModifyNick_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmsEnter
            // 
            this.cmsEnter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEnter,
            this.tsmiCtrlEnter});
            this.cmsEnter.Name = "cmsEnter";
            this.cmsEnter.Size = new System.Drawing.Size(173, 48);
            // 
            // tsmiEnter
            // 
            this.tsmiEnter.Name = "tsmiEnter";
            this.tsmiEnter.Size = new System.Drawing.Size(172, 22);
            this.tsmiEnter.Text = " 按Enter发送";
            this.tsmiEnter.Click += new System.EventHandler(this.tsmiEnter_Click);
            // 
            // tsmiCtrlEnter
            // 
            this.tsmiCtrlEnter.Name = "tsmiCtrlEnter";
            this.tsmiCtrlEnter.Size = new System.Drawing.Size(172, 22);
            this.tsmiCtrlEnter.Text = " 按Ctrl+Enter发送";
            this.tsmiCtrlEnter.Click += new System.EventHandler(this.tsmiCtrlEnter_Click);
            // 
            // lblSubjectTitle
            // 
            this.lblSubjectTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubjectTitle.AutoSize = true;
            this.lblSubjectTitle.Location = new System.Drawing.Point(323, 34);
            this.lblSubjectTitle.Name = "lblSubjectTitle";
            this.lblSubjectTitle.Size = new System.Drawing.Size(43, 14);
            this.lblSubjectTitle.TabIndex = 11;
            this.lblSubjectTitle.Text = "主题：";
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.BackColor = System.Drawing.Color.White;
            this.txtSubject.Location = new System.Drawing.Point(326, 51);
            this.txtSubject.MaxLength = 140;
            this.txtSubject.Multiline = true;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSubject.Size = new System.Drawing.Size(189, 47);
            this.txtSubject.TabIndex = 12;
            // 
            // rdBtnRoom
            // 
            this.rdBtnRoom.AutoSize = true;
            this.rdBtnRoom.Checked = true;
            this.rdBtnRoom.Location = new System.Drawing.Point(388, 85);
            this.rdBtnRoom.Name = "rdBtnRoom";
            this.rdBtnRoom.Size = new System.Drawing.Size(61, 18);
            this.rdBtnRoom.TabIndex = 13;
            this.rdBtnRoom.TabStop = true;
            this.rdBtnRoom.Text = "本房间";
            this.rdBtnRoom.UseVisualStyleBackColor = true;
            this.rdBtnRoom.Visible = false;
            // 
            // rdBtnChatPoint
            // 
            this.rdBtnChatPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdBtnChatPoint.AutoSize = true;
            this.rdBtnChatPoint.Enabled = false;
            this.rdBtnChatPoint.Location = new System.Drawing.Point(446, 85);
            this.rdBtnChatPoint.Name = "rdBtnChatPoint";
            this.rdBtnChatPoint.Size = new System.Drawing.Size(73, 18);
            this.rdBtnChatPoint.TabIndex = 14;
            this.rdBtnChatPoint.Text = "本接入点";
            this.rdBtnChatPoint.UseVisualStyleBackColor = true;
            this.rdBtnChatPoint.Visible = false;
            // 
            // btnModifySubject
            // 
            this.btnModifySubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifySubject.Location = new System.Drawing.Point(446, 104);
            this.btnModifySubject.Name = "btnModifySubject";
            this.btnModifySubject.Size = new System.Drawing.Size(68, 23);
            this.btnModifySubject.TabIndex = 15;
            this.btnModifySubject.Text = "修改主题";
            this.btnModifySubject.Click += new System.EventHandler(this.btnModifySubject_Click);
            // 
            // lblSubjectModTitle
            // 
            this.lblSubjectModTitle.AutoSize = true;
            this.lblSubjectModTitle.Location = new System.Drawing.Point(323, 87);
            this.lblSubjectModTitle.Name = "lblSubjectModTitle";
            this.lblSubjectModTitle.Size = new System.Drawing.Size(67, 14);
            this.lblSubjectModTitle.TabIndex = 16;
            this.lblSubjectModTitle.Text = "修改范围：";
            this.lblSubjectModTitle.Visible = false;
            // 
            // UcSiteIMRoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl2);
            this.Controls.Add(this.lstRoomUser);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblSubjectTitle);
            this.Controls.Add(this.lblRoomUserTitle);
            this.Controls.Add(this.btnModifyNick);
            this.Controls.Add(this.txtMyNick);
            this.Controls.Add(this.lstAdmin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rdBtnChatPoint);
            this.Controls.Add(this.rdBtnRoom);
            this.Controls.Add(this.lblSubjectModTitle);
            this.Controls.Add(this.btnModifySubject);
            this.MinimumSize = new System.Drawing.Size(350, 300);
            this.Name = "UcSiteIMRoom";
            this.Size = new System.Drawing.Size(520, 418);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtpgroup.ResumeLayout(false);
            this.xtpgroup.PerformLayout();
            this.cmsOpUserList.ResumeLayout(false);
            this.cmsOpAdminList.ResumeLayout(false);
            this.cmsCloseTab.ResumeLayout(false);
            this.cmsEnter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtpgroup;
        private System.Windows.Forms.TextBox txtSendRoom;
        private System.Windows.Forms.TextBox txtRoomMsg;
        private System.Windows.Forms.Label lblRoomUserTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstRoomUser;
        private System.Windows.Forms.ListBox lstAdmin;
        private DevExpress.XtraEditors.SimpleButton btnSendRoom;
        private System.Windows.Forms.ContextMenuStrip cmsOpUserList;
        private System.Windows.Forms.ToolStripMenuItem tsmiKick;
        private System.Windows.Forms.ToolStripMenuItem tsmiPersonalChat;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddFriend;
        private System.Windows.Forms.ContextMenuStrip cmsOpAdminList;
        private System.Windows.Forms.ToolStripMenuItem tsmiModifyMyNick;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddAdmin;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelAdmin;
        private System.Windows.Forms.ContextMenuStrip cmsCloseTab;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.TextBox txtMyNick;
        private DevExpress.XtraEditors.SimpleButton btnModifyNick;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem tsmiRefect;
        private DevExpress.XtraEditors.SimpleButton sbtEnter;
        private System.Windows.Forms.ContextMenuStrip cmsEnter;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnter;
        private System.Windows.Forms.ToolStripMenuItem tsmiCtrlEnter;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
        private System.Windows.Forms.Label lblSubjectTitle;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.RadioButton rdBtnRoom;
        private System.Windows.Forms.RadioButton rdBtnChatPoint;
        private DevExpress.XtraEditors.SimpleButton btnModifySubject;
        private System.Windows.Forms.Label lblSubjectModTitle;
        private DevExpress.XtraEditors.SimpleButton sBtnShowLog;
        private System.Windows.Forms.CheckBox chkWriteLog;
    }
}
