namespace SydeTix
{
    partial class Frm_RightManager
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_RightManager));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.SelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.ClearAllSelect = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.xtraTabPage_RightGroupSet = new DevExpress.XtraTab.XtraTabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.listBoxControl_RightGroupList = new System.Windows.Forms.TreeView();
            this.groupControl_GroupSet = new DevExpress.XtraEditors.GroupControl();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.checkedListBoxControl_RightItem = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.xtraTabPage_UserRightManage = new DevExpress.XtraTab.XtraTabPage();
            this.listBoxControl_UserList = new System.Windows.Forms.TreeView();
            this.groupControl_AgentRight = new DevExpress.XtraEditors.GroupControl();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboGroup = new System.Windows.Forms.ComboBox();
            this.listBoxControl_UserRightItems = new DevExpress.XtraEditors.ListBoxControl();
            this.xtraTabControl_RightManagement = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.xtraTabPage_RightGroupSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_GroupSet)).BeginInit();
            this.groupControl_GroupSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_RightItem)).BeginInit();
            this.xtraTabPage_UserRightManage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_AgentRight)).BeginInit();
            this.groupControl_AgentRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_UserRightItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_RightManagement)).BeginInit();
            this.xtraTabControl_RightManagement.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.SelectAll,
            this.ClearAllSelect});
            this.barManager1.MaxItemId = 2;
            // 
            // SelectAll
            // 
            this.SelectAll.Caption = "选择全部";
            this.SelectAll.Id = 0;
            this.SelectAll.Name = "SelectAll";
            this.SelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SelectAll_ItemClick);
            // 
            // ClearAllSelect
            // 
            this.ClearAllSelect.Caption = "清除全部选择";
            this.ClearAllSelect.Id = 1;
            this.ClearAllSelect.Name = "ClearAllSelect";
            this.ClearAllSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearAllSelect_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.ClearAllSelect)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // xtraTabPage_RightGroupSet
            // 
            this.xtraTabPage_RightGroupSet.Controls.Add(this.label2);
            this.xtraTabPage_RightGroupSet.Controls.Add(this.listBoxControl_RightGroupList);
            this.xtraTabPage_RightGroupSet.Controls.Add(this.groupControl_GroupSet);
            this.xtraTabPage_RightGroupSet.Name = "xtraTabPage_RightGroupSet";
            this.xtraTabPage_RightGroupSet.Size = new System.Drawing.Size(620, 387);
            this.xtraTabPage_RightGroupSet.Text = "权限组设置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "权限组列表";
            // 
            // listBoxControl_RightGroupList
            // 
            this.listBoxControl_RightGroupList.Location = new System.Drawing.Point(4, 21);
            this.listBoxControl_RightGroupList.Name = "listBoxControl_RightGroupList";
            this.listBoxControl_RightGroupList.ShowRootLines = false;
            this.listBoxControl_RightGroupList.Size = new System.Drawing.Size(127, 360);
            this.listBoxControl_RightGroupList.TabIndex = 4;
            this.listBoxControl_RightGroupList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.listBoxControl_RightGroupList_AfterSelect);
            // 
            // groupControl_GroupSet
            // 
            this.groupControl_GroupSet.Controls.Add(this.btnClose);
            this.groupControl_GroupSet.Controls.Add(this.btnSave);
            this.groupControl_GroupSet.Controls.Add(this.btnDel);
            this.groupControl_GroupSet.Controls.Add(this.btnCreate);
            this.groupControl_GroupSet.Controls.Add(this.checkedListBoxControl_RightItem);
            this.groupControl_GroupSet.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupControl_GroupSet.Location = new System.Drawing.Point(135, 0);
            this.groupControl_GroupSet.Name = "groupControl_GroupSet";
            this.groupControl_GroupSet.Size = new System.Drawing.Size(485, 387);
            this.groupControl_GroupSet.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(395, 359);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(68, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关 闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(313, 359);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(68, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(224, 359);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(68, 23);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "删 除(&D)";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(135, 359);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(68, 23);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "新 建(&W)";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // checkedListBoxControl_RightItem
            // 
            this.checkedListBoxControl_RightItem.CheckOnClick = true;
            this.checkedListBoxControl_RightItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkedListBoxControl_RightItem.Location = new System.Drawing.Point(2, 21);
            this.checkedListBoxControl_RightItem.MultiColumn = true;
            this.checkedListBoxControl_RightItem.Name = "checkedListBoxControl_RightItem";
            this.checkedListBoxControl_RightItem.Size = new System.Drawing.Size(481, 331);
            this.checkedListBoxControl_RightItem.TabIndex = 0;
            this.checkedListBoxControl_RightItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxControl_RightItem_MouseUp);
            // 
            // xtraTabPage_UserRightManage
            // 
            this.xtraTabPage_UserRightManage.Controls.Add(this.listBoxControl_UserList);
            this.xtraTabPage_UserRightManage.Controls.Add(this.groupControl_AgentRight);
            this.xtraTabPage_UserRightManage.Name = "xtraTabPage_UserRightManage";
            this.xtraTabPage_UserRightManage.Size = new System.Drawing.Size(620, 387);
            this.xtraTabPage_UserRightManage.Text = "用户权限管理";
            // 
            // listBoxControl_UserList
            // 
            this.listBoxControl_UserList.Location = new System.Drawing.Point(4, 4);
            this.listBoxControl_UserList.Name = "listBoxControl_UserList";
            this.listBoxControl_UserList.Size = new System.Drawing.Size(200, 381);
            this.listBoxControl_UserList.TabIndex = 3;
            this.listBoxControl_UserList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.listBoxControl_UserList_AfterSelect);
            // 
            // groupControl_AgentRight
            // 
            this.groupControl_AgentRight.Controls.Add(this.btnUpdate);
            this.groupControl_AgentRight.Controls.Add(this.label1);
            this.groupControl_AgentRight.Controls.Add(this.cboGroup);
            this.groupControl_AgentRight.Controls.Add(this.listBoxControl_UserRightItems);
            this.groupControl_AgentRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupControl_AgentRight.Location = new System.Drawing.Point(208, 0);
            this.groupControl_AgentRight.Name = "groupControl_AgentRight";
            this.groupControl_AgentRight.Size = new System.Drawing.Size(412, 387);
            this.groupControl_AgentRight.TabIndex = 2;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(272, 35);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 8;
            this.btnUpdate.Text = "确 定(&E)";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "权限组：";
            // 
            // cboGroup
            // 
            this.cboGroup.DisplayMember = "1";
            this.cboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroup.FormattingEnabled = true;
            this.cboGroup.Location = new System.Drawing.Point(95, 35);
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.Size = new System.Drawing.Size(130, 20);
            this.cboGroup.TabIndex = 6;
            this.cboGroup.ValueMember = "1";
            this.cboGroup.SelectedIndexChanged += new System.EventHandler(this.cboGroup_SelectedIndexChanged);
            // 
            // listBoxControl_UserRightItems
            // 
            this.listBoxControl_UserRightItems.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listBoxControl_UserRightItems.Location = new System.Drawing.Point(2, 75);
            this.listBoxControl_UserRightItems.Name = "listBoxControl_UserRightItems";
            this.listBoxControl_UserRightItems.Size = new System.Drawing.Size(408, 310);
            this.listBoxControl_UserRightItems.TabIndex = 4;
            // 
            // xtraTabControl_RightManagement
            // 
            this.xtraTabControl_RightManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_RightManagement.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_RightManagement.Name = "xtraTabControl_RightManagement";
            this.xtraTabControl_RightManagement.SelectedTabPage = this.xtraTabPage_UserRightManage;
            this.xtraTabControl_RightManagement.Size = new System.Drawing.Size(629, 419);
            this.xtraTabControl_RightManagement.TabIndex = 1;
            this.xtraTabControl_RightManagement.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_UserRightManage,
            this.xtraTabPage_RightGroupSet});
            // 
            // Frm_RightManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 419);
            this.Controls.Add(this.xtraTabControl_RightManagement);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_RightManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限管理";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.xtraTabPage_RightGroupSet.ResumeLayout(false);
            this.xtraTabPage_RightGroupSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_GroupSet)).EndInit();
            this.groupControl_GroupSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_RightItem)).EndInit();
            this.xtraTabPage_UserRightManage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_AgentRight)).EndInit();
            this.groupControl_AgentRight.ResumeLayout(false);
            this.groupControl_AgentRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_UserRightItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_RightManagement)).EndInit();
            this.xtraTabControl_RightManagement.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_RightManagement;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_UserRightManage;
        private System.Windows.Forms.TreeView listBoxControl_UserList;
        private DevExpress.XtraEditors.GroupControl groupControl_AgentRight;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboGroup;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_UserRightItems;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_RightGroupSet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TreeView listBoxControl_RightGroupList;
        private DevExpress.XtraEditors.GroupControl groupControl_GroupSet;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnCreate;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_RightItem;
        private DevExpress.XtraBars.BarButtonItem SelectAll;
        private DevExpress.XtraBars.BarButtonItem ClearAllSelect;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
    }
}
