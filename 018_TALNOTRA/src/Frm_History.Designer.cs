namespace TALNOTRA
{
    partial class Frm_History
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_History));
            this.treeHistory = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popDelSelect = new DevExpress.XtraBars.BarButtonItem();
            this.popDelAll = new DevExpress.XtraBars.BarButtonItem();
            this.popDial = new DevExpress.XtraBars.BarButtonItem();
            this.PopAddToLinMan = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // treeHistory
            // 
            this.treeHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeHistory.ImageIndex = 0;
            this.treeHistory.ImageList = this.imageList;
            this.treeHistory.Location = new System.Drawing.Point(0, 0);
            this.treeHistory.Name = "treeHistory";
            this.treeHistory.SelectedImageIndex = 0;
            this.treeHistory.ShowLines = false;
            this.treeHistory.ShowNodeToolTips = true;
            this.treeHistory.ShowPlusMinus = false;
            this.treeHistory.ShowRootLines = false;
            this.treeHistory.Size = new System.Drawing.Size(170, 298);
            this.treeHistory.TabIndex = 0;
            this.treeHistory.DoubleClick += new System.EventHandler(this.treeHistory_DoubleClick);
            this.treeHistory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeHistory_MouseUp);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "已接电话.gif");
            this.imageList.Images.SetKeyName(1, "未接电话.gif");
            this.imageList.Images.SetKeyName(2, "已拨电话.gif");
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.popDelSelect,
            this.popDelAll,
            this.popDial,
            this.PopAddToLinMan});
            this.barManager.MaxItemId = 4;
            // 
            // popDelSelect
            // 
            this.popDelSelect.Caption = "删除选中记录";
            this.popDelSelect.Id = 0;
            this.popDelSelect.Name = "popDelSelect";
            this.popDelSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popDelSelect_ItemClick);
            // 
            // popDelAll
            // 
            this.popDelAll.Caption = "删除所有记录";
            this.popDelAll.Id = 1;
            this.popDelAll.Name = "popDelAll";
            this.popDelAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popDelAll_ItemClick);
            // 
            // popDial
            // 
            this.popDial.Caption = "拨打电话";
            this.popDial.Id = 2;
            this.popDial.Name = "popDial";
            this.popDial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popDial_ItemClick);
            // 
            // PopAddToLinMan
            // 
            this.PopAddToLinMan.Caption = "添加到联系人";
            this.PopAddToLinMan.Id = 3;
            this.PopAddToLinMan.Name = "PopAddToLinMan";
            this.PopAddToLinMan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PopAddToLinMan_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popDial),
            new DevExpress.XtraBars.LinkPersistInfo(this.popDelSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.popDelAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.PopAddToLinMan)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // Frm_History
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(170, 298);
            this.Controls.Add(this.treeHistory);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_History";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "呼叫记录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_History_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeHistory;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem popDelSelect;
        private DevExpress.XtraBars.BarButtonItem popDelAll;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem popDial;
        private DevExpress.XtraBars.BarButtonItem PopAddToLinMan;
    }
}
