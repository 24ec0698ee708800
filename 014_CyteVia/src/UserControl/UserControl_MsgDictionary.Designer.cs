namespace CyteVia.UserControl
{
    partial class UserControl_MsgDictionary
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl_MsgDictionary));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节日用语");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("日常用语");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("生日祝福");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("常用短信分类", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popAddKind = new DevExpress.XtraBars.BarButtonItem();
            this.barAddMsg = new DevExpress.XtraBars.BarButtonItem();
            this.popEdit = new DevExpress.XtraBars.BarButtonItem();
            this.popDelKind = new DevExpress.XtraBars.BarButtonItem();
            this.barEditMsg = new DevExpress.XtraBars.BarButtonItem();
            this.barDelMsg = new DevExpress.XtraBars.BarButtonItem();
            this.barSendMsg = new DevExpress.XtraBars.BarButtonItem();
            this.pop_Kind = new DevExpress.XtraBars.PopupMenu(this.components);
            this.treeKind = new DevExpress.Utils.Design.DXTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Kind)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "0072.ICO");
            this.imageList1.Images.SetKeyName(1, "0071.ICO");
            this.imageList1.Images.SetKeyName(2, "0048.ICO");
            this.imageList1.Images.SetKeyName(3, "0030.ICO");
            this.imageList1.Images.SetKeyName(4, "0025.ICO");
            this.imageList1.Images.SetKeyName(5, "0011.ICO");
            this.imageList1.Images.SetKeyName(6, "0046.ICO");
            this.imageList1.Images.SetKeyName(7, "0013.ICO");
            this.imageList1.Images.SetKeyName(8, "SHELL32_1_1001.ico");
            // 
            // barManager1
            // 
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("kind", new System.Guid("52f300a7-5ff3-467a-890e-5f5233a42242")),
            new DevExpress.XtraBars.BarManagerCategory("msg", new System.Guid("636c3353-d410-4f3f-82c3-dc11843e1e24")),
            new DevExpress.XtraBars.BarManagerCategory("top", new System.Guid("15ad5739-9664-40cf-9e50-89d5a0b3f71f"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.popAddKind,
            this.barAddMsg,
            this.popEdit,
            this.popDelKind,
            this.barEditMsg,
            this.barDelMsg,
            this.barSendMsg});
            this.barManager1.MaxItemId = 9;
            // 
            // popAddKind
            // 
            this.popAddKind.Caption = "新建类型";
            this.popAddKind.CategoryGuid = new System.Guid("15ad5739-9664-40cf-9e50-89d5a0b3f71f");
            this.popAddKind.Id = 0;
            this.popAddKind.ImageIndex = 3;
            this.popAddKind.Name = "popAddKind";
            this.popAddKind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popAddKind_ItemClick);
            // 
            // barAddMsg
            // 
            this.barAddMsg.Caption = "新增短信";
            this.barAddMsg.CategoryGuid = new System.Guid("52f300a7-5ff3-467a-890e-5f5233a42242");
            this.barAddMsg.Id = 5;
            this.barAddMsg.ImageIndex = 1;
            this.barAddMsg.Name = "barAddMsg";
            this.barAddMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddMsg_ItemClick);
            // 
            // popEdit
            // 
            this.popEdit.Caption = "修改类名";
            this.popEdit.CategoryGuid = new System.Guid("52f300a7-5ff3-467a-890e-5f5233a42242");
            this.popEdit.Id = 1;
            this.popEdit.ImageIndex = 4;
            this.popEdit.Name = "popEdit";
            this.popEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popEdit_ItemClick);
            // 
            // popDelKind
            // 
            this.popDelKind.Caption = "删除类";
            this.popDelKind.CategoryGuid = new System.Guid("52f300a7-5ff3-467a-890e-5f5233a42242");
            this.popDelKind.Id = 2;
            this.popDelKind.ImageIndex = 5;
            this.popDelKind.Name = "popDelKind";
            this.popDelKind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popDelKind_ItemClick);
            // 
            // barEditMsg
            // 
            this.barEditMsg.Caption = "修改短信";
            this.barEditMsg.CategoryGuid = new System.Guid("636c3353-d410-4f3f-82c3-dc11843e1e24");
            this.barEditMsg.Id = 6;
            this.barEditMsg.ImageIndex = 4;
            this.barEditMsg.Name = "barEditMsg";
            this.barEditMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditMsg_ItemClick);
            // 
            // barDelMsg
            // 
            this.barDelMsg.Caption = "删除短信";
            this.barDelMsg.CategoryGuid = new System.Guid("636c3353-d410-4f3f-82c3-dc11843e1e24");
            this.barDelMsg.Id = 7;
            this.barDelMsg.ImageIndex = 5;
            this.barDelMsg.Name = "barDelMsg";
            this.barDelMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDelMsg_ItemClick);
            // 
            // barSendMsg
            // 
            this.barSendMsg.Caption = "发送短信";
            this.barSendMsg.Id = 8;
            this.barSendMsg.ImageIndex = 6;
            this.barSendMsg.Name = "barSendMsg";
            this.barSendMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSendMsg_ItemClick);
            // 
            // pop_Kind
            // 
            this.pop_Kind.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popAddKind),
            new DevExpress.XtraBars.LinkPersistInfo(this.popEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popDelKind),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAddMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDelMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSendMsg)});
            this.pop_Kind.Manager = this.barManager1;
            this.pop_Kind.Name = "pop_Kind";
            // 
            // treeKind
            // 
            this.treeKind.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeKind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeKind.ImageIndex = 0;
            this.treeKind.ImageList = this.imageList1;
            this.treeKind.ItemHeight = 20;
            this.treeKind.Location = new System.Drawing.Point(0, 0);
            this.treeKind.Name = "treeKind";
            treeNode1.Name = "节日用语";
            treeNode1.Text = "节日用语";
            treeNode2.Name = "日常用语";
            treeNode2.Text = "日常用语";
            treeNode3.Name = "生日祝福";
            treeNode3.Text = "生日祝福";
            treeNode4.BackColor = System.Drawing.SystemColors.ControlLight;
            treeNode4.ForeColor = System.Drawing.SystemColors.ControlText;
            treeNode4.Name = "节点0";
            treeNode4.Text = "常用短信分类";
            this.treeKind.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4});
            this.treeKind.SelectedImageIndex = 0;
            this.treeKind.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.MultiSelectSameRootBranch;
            this.treeKind.ShowNodeToolTips = true;
            this.treeKind.Size = new System.Drawing.Size(327, 598);
            this.treeKind.TabIndex = 17;
            this.treeKind.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeKind_AfterLabelEdit);
            this.treeKind.DoubleClick += new System.EventHandler(this.treeKind_DoubleClick);
            this.treeKind.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeKind_MouseUp);
            this.treeKind.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeKind_AfterSelect);
            this.treeKind.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeKind_NodeMouseClick);
            this.treeKind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeKind_KeyDown);
            // 
            // UserControl_MsgDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeKind);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UserControl_MsgDictionary";
            this.Size = new System.Drawing.Size(327, 598);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Kind)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem popAddKind;
        private DevExpress.XtraBars.BarButtonItem popEdit;
        private DevExpress.XtraBars.BarButtonItem popDelKind;
        private DevExpress.XtraBars.PopupMenu pop_Kind;
        private DevExpress.XtraBars.BarButtonItem barAddMsg;
        private DevExpress.XtraBars.BarButtonItem barEditMsg;
        private DevExpress.XtraBars.BarButtonItem barDelMsg;
        private DevExpress.Utils.Design.DXTreeView treeKind;
        private DevExpress.XtraBars.BarButtonItem barSendMsg;
    }
}
