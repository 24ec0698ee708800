namespace JALLEVIO.Group
{
    partial class Frm_SiteIMManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.InteropServices.DllImport("User32")]
        public static extern bool FlashWindow(System.IntPtr handle, bool bInvert);

        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern bool IsWindowVisible(System.IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern System.IntPtr GetWindowDC(System.IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern int ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);

        [System.Runtime.InteropServices.DllImport("gdi32")]
        public static extern int GetClipBox(System.IntPtr hDC, ref System.Drawing.Rectangle lpRect);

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SiteIMManager));
            this.tvRoom = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.popupMenuGroup = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.cmsOpUserList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiKick = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPersonalChat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddFriend = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCloseTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerFrmActive = new System.Windows.Forms.Timer(this.components);
            this.cmsRefectTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRefectTree = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.llabRefect = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.cmsOpUserList.SuspendLayout();
            this.cmsCloseTab.SuspendLayout();
            this.cmsRefectTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvRoom
            // 
            this.tvRoom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tvRoom.ImageIndex = 6;
            this.tvRoom.ImageList = this.imageList1;
            this.tvRoom.Location = new System.Drawing.Point(3, 29);
            this.tvRoom.Name = "tvRoom";
            this.tvRoom.SelectedImageIndex = 6;
            this.tvRoom.Size = new System.Drawing.Size(192, 432);
            this.tvRoom.TabIndex = 0;
            this.tvRoom.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvRoom_MouseClick);
            this.tvRoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvRoom_MouseUp);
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
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Images = this.imageList1;
            this.xtraTabControl1.Location = new System.Drawing.Point(203, 12);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(563, 449);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtraTabControl1_MouseUp);
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // popupMenuGroup
            // 
            this.popupMenuGroup.Name = "popupMenuGroup";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Name = "popupMenu1";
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
            // 
            // tsmiPersonalChat
            // 
            this.tsmiPersonalChat.Name = "tsmiPersonalChat";
            this.tsmiPersonalChat.Size = new System.Drawing.Size(106, 22);
            this.tsmiPersonalChat.Text = "私聊";
            // 
            // tsmiAddFriend
            // 
            this.tsmiAddFriend.Name = "tsmiAddFriend";
            this.tsmiAddFriend.Size = new System.Drawing.Size(106, 22);
            this.tsmiAddFriend.Text = "加好友";
            // 
            // cmsCloseTab
            // 
            this.cmsCloseTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiClose});
            this.cmsCloseTab.Name = "contextMenuStrip1";
            this.cmsCloseTab.Size = new System.Drawing.Size(143, 26);
            // 
            // tsmiClose
            // 
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(142, 22);
            this.tsmiClose.Text = "关闭当前房间";
            this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerFrmActive
            // 
            this.timerFrmActive.Interval = 500;
            this.timerFrmActive.Tick += new System.EventHandler(this.timerFrmActive_Tick);
            // 
            // cmsRefectTree
            // 
            this.cmsRefectTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRefectTree});
            this.cmsRefectTree.Name = "cmsRefectTree";
            this.cmsRefectTree.Size = new System.Drawing.Size(95, 26);
            // 
            // tsmiRefectTree
            // 
            this.tsmiRefectTree.Name = "tsmiRefectTree";
            this.tsmiRefectTree.Size = new System.Drawing.Size(94, 22);
            this.tsmiRefectTree.Text = "刷新";
            this.tsmiRefectTree.Click += new System.EventHandler(this.tsmiRefectTree_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "房间列表：";
            // 
            // llabRefect
            // 
            this.llabRefect.AutoSize = true;
            this.llabRefect.Location = new System.Drawing.Point(167, 9);
            this.llabRefect.Name = "llabRefect";
            this.llabRefect.Size = new System.Drawing.Size(31, 14);
            this.llabRefect.TabIndex = 5;
            this.llabRefect.TabStop = true;
            this.llabRefect.Text = "刷新";
            this.llabRefect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llabRefect_LinkClicked);
            // 
            // Frm_SiteIMManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 473);
            this.Controls.Add(this.llabRefect);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.tvRoom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(780, 500);
            this.Name = "Frm_SiteIMManager";
            this.Text = "星讯网站IM管理";
            this.Activated += new System.EventHandler(this.Frm_SiteIMManager_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_SiteIMManager_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.cmsOpUserList.ResumeLayout(false);
            this.cmsCloseTab.ResumeLayout(false);
            this.cmsRefectTree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView tvRoom;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private System.Windows.Forms.ImageList imageList1;
        internal DevExpress.XtraBars.PopupMenu popupMenuGroup;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private System.Windows.Forms.ContextMenuStrip cmsOpUserList;
        private System.Windows.Forms.ToolStripMenuItem tsmiKick;
        private System.Windows.Forms.ToolStripMenuItem tsmiPersonalChat;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddFriend;
        private System.Windows.Forms.ContextMenuStrip cmsCloseTab;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerFrmActive;
        private System.Windows.Forms.ContextMenuStrip cmsRefectTree;
        private System.Windows.Forms.ToolStripMenuItem tsmiRefectTree;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel llabRefect;


    }
}
