namespace BRILETOR.UserControl
{
    partial class UserControlLinkMan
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlLinkMan));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("默认组", 0, 0);
            this.popFriend = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemInstant = new DevExpress.XtraBars.BarButtonItem();
            this.barChangeName = new DevExpress.XtraBars.BarButtonItem();
            this.barVcard = new DevExpress.XtraBars.BarButtonItem();
            this.barDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barMoveGroup = new DevExpress.XtraBars.BarSubItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.barAddGroup = new DevExpress.XtraBars.BarButtonItem();
            this.barChangGroupName = new DevExpress.XtraBars.BarButtonItem();
            this.barDeletGroup = new DevExpress.XtraBars.BarButtonItem();
            this.barAddFriend = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.treeGroup = new DevExpress.Utils.Design.DXTreeView();
            this.popGroup = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popFriend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // popFriend
            // 
            this.popFriend.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInstant),
            new DevExpress.XtraBars.LinkPersistInfo(this.barChangeName),
            new DevExpress.XtraBars.LinkPersistInfo(this.barVcard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barDelete, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMoveGroup)});
            this.popFriend.Manager = this.barManager;
            this.popFriend.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;
            this.popFriend.Name = "popFriend";
            this.popFriend.ShowCaption = true;
            this.popFriend.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popFriend_BeforePopup);
            // 
            // barButtonItemInstant
            // 
            this.barButtonItemInstant.Caption = "即时通讯";
            this.barButtonItemInstant.Id = 22;
            this.barButtonItemInstant.ImageIndex = 17;
            this.barButtonItemInstant.Name = "barButtonItemInstant";
            this.barButtonItemInstant.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInstant_ItemClick);
            // 
            // barChangeName
            // 
            this.barChangeName.Caption = "修改昵称";
            this.barChangeName.Id = 17;
            this.barChangeName.ImageIndex = 14;
            this.barChangeName.Name = "barChangeName";
            this.barChangeName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barChangeName_ItemClick);
            // 
            // barVcard
            // 
            this.barVcard.Caption = "查看好友信息";
            this.barVcard.Id = 18;
            this.barVcard.ImageIndex = 11;
            this.barVcard.Name = "barVcard";
            this.barVcard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barVcard_ItemClick);
            // 
            // barDelete
            // 
            this.barDelete.Caption = "删除好友";
            this.barDelete.Id = 19;
            this.barDelete.ImageIndex = 13;
            this.barDelete.Name = "barDelete";
            this.barDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDelete_ItemClick);
            // 
            // barMoveGroup
            // 
            this.barMoveGroup.Caption = "移到组";
            this.barMoveGroup.Id = 21;
            this.barMoveGroup.ImageIndex = 16;
            this.barMoveGroup.Name = "barMoveGroup";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageList;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barChangeName,
            this.barVcard,
            this.barDelete,
            this.barMoveGroup,
            this.barButtonItemInstant,
            this.barAddGroup,
            this.barChangGroupName,
            this.barDeletGroup,
            this.barAddFriend});
            this.barManager.LargeImages = this.imageList;
            this.barManager.MaxItemId = 28;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemTextEdit1});
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "部门3.png");
            this.imageList.Images.SetKeyName(1, "msn.png");
            this.imageList.Images.SetKeyName(2, "msn1.png");
            this.imageList.Images.SetKeyName(3, "msn4.png");
            this.imageList.Images.SetKeyName(4, "msn3.png");
            this.imageList.Images.SetKeyName(5, "正常.gif");
            this.imageList.Images.SetKeyName(6, "忙碌.gif");
            this.imageList.Images.SetKeyName(7, "下线.gif");
            this.imageList.Images.SetKeyName(8, "正常.gif");
            this.imageList.Images.SetKeyName(9, "忙碌.gif");
            this.imageList.Images.SetKeyName(10, "离线.gif");
            this.imageList.Images.SetKeyName(11, "msenv_6807.ico");
            this.imageList.Images.SetKeyName(12, "SHELL32_269.ico");
            this.imageList.Images.SetKeyName(13, "0011.ICO");
            this.imageList.Images.SetKeyName(14, "0027.ICO");
            this.imageList.Images.SetKeyName(15, "0030.ICO");
            this.imageList.Images.SetKeyName(16, "0045.ICO");
            this.imageList.Images.SetKeyName(17, "0046.ICO");
            this.imageList.Images.SetKeyName(18, "0092.ICO");
            this.imageList.Images.SetKeyName(19, "devenv_1203.ico");
            // 
            // barAddGroup
            // 
            this.barAddGroup.Caption = "新建组";
            this.barAddGroup.Id = 24;
            this.barAddGroup.ImageIndex = 19;
            this.barAddGroup.Name = "barAddGroup";
            this.barAddGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddGroup_ItemClick);
            // 
            // barChangGroupName
            // 
            this.barChangGroupName.Caption = "修改组名";
            this.barChangGroupName.Id = 25;
            this.barChangGroupName.ImageIndex = 14;
            this.barChangGroupName.Name = "barChangGroupName";
            this.barChangGroupName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barChangGroupName_ItemClick);
            // 
            // barDeletGroup
            // 
            this.barDeletGroup.Caption = "删除组";
            this.barDeletGroup.Id = 26;
            this.barDeletGroup.ImageIndex = 13;
            this.barDeletGroup.Name = "barDeletGroup";
            this.barDeletGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeletGroup_ItemClick);
            // 
            // barAddFriend
            // 
            this.barAddFriend.Caption = "添加好友";
            this.barAddFriend.Id = 27;
            this.barAddFriend.ImageIndex = 18;
            this.barAddFriend.ImageIndexDisabled = 8;
            this.barAddFriend.Name = "barAddFriend";
            this.barAddFriend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddFriend_ItemClick);
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // treeGroup
            // 
            this.treeGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGroup.ImageIndex = 0;
            this.treeGroup.ImageList = this.imageList;
            this.treeGroup.ItemHeight = 20;
            this.treeGroup.Location = new System.Drawing.Point(0, 0);
            this.treeGroup.Name = "treeGroup";
            treeNode1.ImageIndex = 0;
            treeNode1.Name = "DefultGroup";
            treeNode1.SelectedImageIndex = 0;
            treeNode1.Text = "默认组";
            this.treeGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeGroup.SelectedImageIndex = 0;
            this.treeGroup.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.MultiSelectSameRootBranch;
            this.treeGroup.ShowLines = false;
            this.treeGroup.ShowNodeToolTips = true;
            this.treeGroup.Size = new System.Drawing.Size(242, 365);
            this.treeGroup.TabIndex = 11;
            this.treeGroup.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeGroup_AfterLabelEdit);
            this.treeGroup.DoubleClick += new System.EventHandler(this.treeGroup_DoubleClick);
            this.treeGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeGroup_MouseUp);
            // 
            // popGroup
            // 
            this.popGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barAddGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAddFriend),
            new DevExpress.XtraBars.LinkPersistInfo(this.barChangGroupName),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeletGroup)});
            this.popGroup.Manager = this.barManager;
            this.popGroup.Name = "popGroup";
            // 
            // UserControlLinkMan
            // 
            this.AllowDrop = true;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeGroup);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UserControlLinkMan";
            this.Size = new System.Drawing.Size(242, 365);
            ((System.ComponentModel.ISupportInitialize)(this.popFriend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popGroup)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.PopupMenu popFriend;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barChangeName;
        private DevExpress.XtraBars.BarButtonItem barVcard;
        private DevExpress.XtraBars.BarButtonItem barDelete;
        private DevExpress.XtraBars.BarSubItem barMoveGroup;
        private DevExpress.Utils.Design.DXTreeView treeGroup;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInstant;
        private DevExpress.XtraBars.PopupMenu popGroup;
        private DevExpress.XtraBars.BarButtonItem barAddGroup;
        private DevExpress.XtraBars.BarButtonItem barChangGroupName;
        private DevExpress.XtraBars.BarButtonItem barDeletGroup;
        private DevExpress.XtraBars.BarButtonItem barAddFriend;
    }
}
