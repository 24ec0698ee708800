/*
 * A file download dialog with agents listed in a tree on the left and two grids on the right:
 * files each agent can download, and files already downloaded. The constructor fills the tree from
 * IxdaVia.Util.AgentAll and creates two DataTables bound to the grids. It then focuses the first
 * node and loads its rows. Both tables are refilled from DataHandler.DataAssembly.Upload queries
 * keyed by the agent id in m_jid, and double-clicking a node changes m_jid. Right-clicking the
 * available grid opens a menu whose items pass the row's public or internal address, once checked
 * as absolute http/https, to Process.Start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IxdaVia;
using DevExpress.XtraGrid.Columns;
using static DataHandler.DataAssembly;
using DataHandler.Model;

namespace SydeTix
{
    /// <summary>
    /// Dialog whose right-side grids always show data for the single agent stored in m_jid.
    /// </summary>
    public class Frm_DownloadFileNote : DevExpress.XtraEditors.XtraForm
    {
        #region 自动生成代码
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            // components is null only when InitializeComponent never ran, so the check keeps
            // Dispose from failing in that case.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_DownloadFileNote));
            imageList = new System.Windows.Forms.ImageList(components);
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            xtraTabControlSystemConfig = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPageUnDownload = new DevExpress.XtraTab.XtraTabPage();
            gridControlDFNode = new DevExpress.XtraGrid.GridControl();
            gridViewDfNote = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Sender = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_FileSize = new DevExpress.XtraGrid.Columns.GridColumn();
            xtraTabPageDownloaded = new DevExpress.XtraTab.XtraTabPage();
            gridControl_Downloaded = new DevExpress.XtraGrid.GridControl();
            gridView_Downloaded = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_img = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            gridColumn_fileSender = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_fileName = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            popupMenu_availableDownloadFile = new DevExpress.XtraBars.PopupMenu(this.components);
            DownloadFileFromInternet = new DevExpress.XtraBars.BarButtonItem();
            DownloadFileFromIntranet = new DevExpress.XtraBars.BarButtonItem();
            barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            treeAgentList = new System.Windows.Forms.TreeView();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControlSystemConfig)).BeginInit();
            xtraTabControlSystemConfig.SuspendLayout();
            xtraTabPageUnDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControlDFNode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDfNote)).BeginInit();
            xtraTabPageDownloaded.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControl_Downloaded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Downloaded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenu_availableDownloadFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, "已接电话.gif");
            // 
            // labelControl1
            // 
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl1.LineVisible = true;
            labelControl1.Location = new System.Drawing.Point(-2, 583);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(829, 14);
            labelControl1.TabIndex = 1;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(559, 10);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 2;
            btnClose.Text = "关闭(&C)";
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // xtraTabControlSystemConfig
            // 
            xtraTabControlSystemConfig.Dock = System.Windows.Forms.DockStyle.Top;
            xtraTabControlSystemConfig.Location = new System.Drawing.Point(0, 0);
            xtraTabControlSystemConfig.Name = "xtraTabControlSystemConfig";
            xtraTabControlSystemConfig.SelectedTabPage = xtraTabPageUnDownload;
            xtraTabControlSystemConfig.Size = new System.Drawing.Size(673, 585);
            xtraTabControlSystemConfig.TabIndex = 3;
            xtraTabControlSystemConfig.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPageUnDownload, xtraTabPageDownloaded });
            // 
            // xtraTabPageUnDownload
            // 
            xtraTabPageUnDownload.Controls.Add(gridControlDFNode);
            xtraTabPageUnDownload.Name = "xtraTabPageUnDownload";
            xtraTabPageUnDownload.Size = new System.Drawing.Size(664, 553);
            xtraTabPageUnDownload.Text = "可下载文件";
            // 
            // gridControlDFNode
            // 
            gridControlDFNode.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridControlDFNode.EmbeddedNavigator
            // 
            gridControlDFNode.EmbeddedNavigator.Name = "";
            gridControlDFNode.Location = new System.Drawing.Point(0, 0);
            gridControlDFNode.MainView = gridViewDfNote;
            gridControlDFNode.Name = "gridControlDFNode";
            gridControlDFNode.Size = new System.Drawing.Size(664, 553);
            gridControlDFNode.TabIndex = 1;
            gridControlDFNode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewDfNote });
            gridControlDFNode.MouseUp += new System.Windows.Forms.MouseEventHandler(gridControlDFNode_MouseUp);
            // 
            // gridViewDfNote
            // 
            gridViewDfNote.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Sender, gridColumnFileName, gridColumn_FileSize });
            gridViewDfNote.GridControl = gridControlDFNode;
            gridViewDfNote.Name = "gridViewDfNote";
            gridViewDfNote.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridViewDfNote.OptionsView.ShowGroupPanel = false;
            gridViewDfNote.OptionsView.ShowIndicator = false;
            // 
            // gridColumn_Sender
            // 
            gridColumn_Sender.Caption = "上传者";
            gridColumn_Sender.FieldName = "FileSender";
            gridColumn_Sender.Name = "gridColumn_Sender";
            gridColumn_Sender.OptionsColumn.AllowEdit = false;
            gridColumn_Sender.OptionsColumn.AllowMove = false;
            gridColumn_Sender.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            gridColumn_Sender.OptionsColumn.ReadOnly = true;
            gridColumn_Sender.Visible = true;
            gridColumn_Sender.VisibleIndex = 0;
            gridColumn_Sender.Width = 139;
            // 
            // gridColumnFileName
            // 
            gridColumnFileName.Caption = "文件名";
            gridColumnFileName.FieldName = "FileName";
            gridColumnFileName.Name = "gridColumnFileName";
            gridColumnFileName.OptionsColumn.AllowEdit = false;
            gridColumnFileName.OptionsColumn.AllowMove = false;
            gridColumnFileName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            gridColumnFileName.OptionsColumn.ReadOnly = true;
            gridColumnFileName.Visible = true;
            gridColumnFileName.VisibleIndex = 1;
            gridColumnFileName.Width = 221;
            // 
            // gridColumn_FileSize
            // 
            gridColumn_FileSize.Caption = "文件大小";
            gridColumn_FileSize.FieldName = "FileSize";
            gridColumn_FileSize.Name = "gridColumn_FileSize";
            gridColumn_FileSize.OptionsColumn.AllowEdit = false;
            gridColumn_FileSize.OptionsColumn.AllowMove = false;
            gridColumn_FileSize.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumn_FileSize.OptionsColumn.ReadOnly = true;
            gridColumn_FileSize.Visible = true;
            gridColumn_FileSize.VisibleIndex = 2;
            gridColumn_FileSize.Width = 233;
            // 
            // xtraTabPageDownloaded
            // 
            xtraTabPageDownloaded.Controls.Add(gridControl_Downloaded);
            xtraTabPageDownloaded.Name = "xtraTabPageDownloaded";
            xtraTabPageDownloaded.Size = new System.Drawing.Size(664, 553);
            xtraTabPageDownloaded.Text = "已下载文件";
            // 
            // gridControl_Downloaded
            // 
            gridControl_Downloaded.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridControl_Downloaded.EmbeddedNavigator
            // 
            gridControl_Downloaded.EmbeddedNavigator.Name = "";
            gridControl_Downloaded.Location = new System.Drawing.Point(0, 0);
            gridControl_Downloaded.MainView = gridView_Downloaded;
            gridControl_Downloaded.Name = "gridControl_Downloaded";
            gridControl_Downloaded.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemPictureEdit1 });
            gridControl_Downloaded.Size = new System.Drawing.Size(664, 553);
            gridControl_Downloaded.TabIndex = 2;
            gridControl_Downloaded.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Downloaded });
            // 
            // gridView_Downloaded
            // 
            gridView_Downloaded.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_img, gridColumn_fileSender, gridColumn_fileName, gridColumn3, gridColumn4, gridColumn5 });
            gridView_Downloaded.GridControl = gridControl_Downloaded;
            gridView_Downloaded.Name = "gridView_Downloaded";
            gridView_Downloaded.OptionsBehavior.Editable = false;
            gridView_Downloaded.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridView_Downloaded.OptionsView.ShowGroupPanel = false;
            gridView_Downloaded.OptionsView.ShowIndicator = false;
            // 
            // gridColumn_img
            // 
            gridColumn_img.ColumnEdit = repositoryItemPictureEdit1;
            gridColumn_img.FieldName = "Img";
            gridColumn_img.Name = "gridColumn_img";
            gridColumn_img.Visible = true;
            gridColumn_img.VisibleIndex = 0;
            // 
            // repositoryItemPictureEdit1
            // 
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridColumn_fileSender
            // 
            gridColumn_fileSender.Caption = "上传者";
            gridColumn_fileSender.FieldName = "FileSender";
            gridColumn_fileSender.Name = "gridColumn_fileSender";
            gridColumn_fileSender.OptionsColumn.AllowEdit = false;
            gridColumn_fileSender.OptionsColumn.AllowMove = false;
            gridColumn_fileSender.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            gridColumn_fileSender.OptionsColumn.ReadOnly = true;
            gridColumn_fileSender.Visible = true;
            gridColumn_fileSender.VisibleIndex = 1;
            gridColumn_fileSender.Width = 139;
            // 
            // gridColumn_fileName
            // 
            gridColumn_fileName.Caption = "文件名";
            gridColumn_fileName.FieldName = "FileName";
            gridColumn_fileName.Name = "gridColumn_fileName";
            gridColumn_fileName.OptionsColumn.AllowEdit = false;
            gridColumn_fileName.OptionsColumn.AllowMove = false;
            gridColumn_fileName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            gridColumn_fileName.OptionsColumn.ReadOnly = true;
            gridColumn_fileName.Visible = true;
            gridColumn_fileName.VisibleIndex = 2;
            gridColumn_fileName.Width = 221;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "文件大小";
            gridColumn3.FieldName = "FileSize";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.AllowEdit = false;
            gridColumn3.OptionsColumn.AllowMove = false;
            gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumn3.OptionsColumn.ReadOnly = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 233;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "保存位置";
            gridColumn4.FieldName = "SavePath";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 4;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "下载时间";
            gridColumn5.FieldName = "DownloadTime";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 5;
            // 
            // popupMenu_availableDownloadFile
            // 
            popupMenu_availableDownloadFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(DownloadFileFromInternet), new DevExpress.XtraBars.LinkPersistInfo(DownloadFileFromIntranet) });
            popupMenu_availableDownloadFile.Manager = barManager1;
            popupMenu_availableDownloadFile.Name = "popupMenu_availableDownloadFile";
            // 
            // DownloadFileFromInternet
            // 
            DownloadFileFromInternet.Caption = "下载文件(从公网)";
            DownloadFileFromInternet.CategoryGuid = new System.Guid("96134910-f3ba-421c-947d-1280fa4e6c5d");
            DownloadFileFromInternet.Id = 0;
            DownloadFileFromInternet.Name = "DownloadFileFromInternet";
            DownloadFileFromInternet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(DownloadFileFromInternet_ItemClick);
            // 
            // DownloadFileFromIntranet
            // 
            DownloadFileFromIntranet.Caption = "下载文件(从内网)";
            DownloadFileFromIntranet.CategoryGuid = new System.Guid("96134910-f3ba-421c-947d-1280fa4e6c5d");
            DownloadFileFromIntranet.Id = 1;
            DownloadFileFromIntranet.Name = "DownloadFileFromIntranet";
            DownloadFileFromIntranet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(DownloadFileFromIntranet_ItemClick);
            // 
            // barManager1
            // 
            barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] { new DevExpress.XtraBars.BarManagerCategory("AvailableDownloadFile", new System.Guid("96134910-f3ba-421c-947d-1280fa4e6c5d")) });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { DownloadFileFromInternet, DownloadFileFromIntranet });
            barManager1.MaxItemId = 2;
            // 
            // treeAgentList
            // 
            treeAgentList.Dock = System.Windows.Forms.DockStyle.Fill;
            treeAgentList.ImageIndex = 0;
            treeAgentList.ImageList = imageList;
            treeAgentList.ItemHeight = 20;
            treeAgentList.Location = new System.Drawing.Point(0, 0);
            treeAgentList.Name = "treeAgentList";
            treeAgentList.SelectedImageIndex = 0;
            treeAgentList.ShowLines = false;
            treeAgentList.ShowPlusMinus = false;
            treeAgentList.ShowRootLines = false;
            treeAgentList.Size = new System.Drawing.Size(141, 625);
            treeAgentList.TabIndex = 4;
            treeAgentList.DoubleClick += new System.EventHandler(treeAgentList_DoubleClick_1);
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(treeAgentList);
            splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            splitContainerControl1.Panel2.Controls.Add(groupControl1);
            splitContainerControl1.Panel2.Controls.Add(xtraTabControlSystemConfig);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(828, 629);
            splitContainerControl1.SplitterPosition = 145;
            splitContainerControl1.TabIndex = 5;
            splitContainerControl1.Text = "splitContainerControl1";
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(btnClose);
            groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            groupControl1.Location = new System.Drawing.Point(0, 581);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            groupControl1.Size = new System.Drawing.Size(673, 44);
            groupControl1.TabIndex = 4;
            groupControl1.Text = "groupControl1";
            // 
            // Frm_DownloadFileNote
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(828, 629);
            Controls.Add(splitContainerControl1);
            Controls.Add(labelControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            Name = "Frm_DownloadFileNote";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "文件下载管理";
            ((System.ComponentModel.ISupportInitialize)(xtraTabControlSystemConfig)).EndInit();
            xtraTabControlSystemConfig.ResumeLayout(false);
            xtraTabPageUnDownload.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControlDFNode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDfNote)).EndInit();
            xtraTabPageDownloaded.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControl_Downloaded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Downloaded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenu_availableDownloadFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion

        #region 窗体控件对象

        /// <summary>
        /// Owns imageList, the popup menu and barManager1, which are created with it as their
        /// container and released through it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlSystemConfig;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageUnDownload;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDownloaded;
        private DevExpress.XtraGrid.GridControl gridControlDFNode;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDfNote;
        private GridColumn gridColumn_Sender;
        private GridColumn gridColumnFileName;
        private GridColumn gridColumn_FileSize;
        private DevExpress.XtraGrid.GridControl gridControl_Downloaded;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Downloaded;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_fileSender;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_fileName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_img;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraBars.PopupMenu popupMenu_availableDownloadFile;
        private DevExpress.XtraBars.BarButtonItem DownloadFileFromInternet;
        private DevExpress.XtraBars.BarButtonItem DownloadFileFromIntranet;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.TreeView treeAgentList;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Row source of the available-files grid; the menu handlers read its columns by position,
        /// so the column order set in InitData is part of their contract.
        /// </summary>
        private System.Data.DataTable m_table;
        /// <summary>
        /// Row source of the downloaded-files grid; filled by RestDownloadedFilesBindData and
        /// otherwise read only by the grid.
        /// </summary>
        private System.Data.DataTable m_table_downloaded;
        #endregion

        #region 全局变量
        
        /// <summary>
        /// 当前选中的坐席JID
        /// </summary>
        private string m_jid = string.Empty;

        /// <summary>
        /// 当前选中坐席的昵称
        /// </summary>
        private string m_agentNick = string.Empty;

        #endregion

        #region 构造函数
        
        /// <summary>
        /// The order matters: the tree and both tables must exist before SelectNode and SelectAgent
        /// read SelectedNode and fill rows. The query in SelectNode runs before m_jid is assigned,
        /// and SelectAgent then requeries both tables with the selected node's id.
        /// </summary>
        public Frm_DownloadFileNote()
        {
            InitializeComponent();
            SetAgents();
            InitData();
            this.InitDownloadedFilesData();

            //选中第一个坐席,或者当前坐席
            SelectNode();
            SelectAgent();
        }

        /// <summary>
        /// 选中树节点
        /// </summary>
        private void SelectNode()
        {
            // With no agents, nothing is selected; SelectAgent then sees a null node and both
            // grids stay empty.
            if (this.treeAgentList.Nodes.Count > 0)
            {
                treeAgentList.SelectedNode = treeAgentList.Nodes[0];

                RestBindData();
            }
        }
        #endregion

        #region 初始化构造
        /// <summary>
        /// 构造列表
        /// </summary>
        private void SetAgents()
        {
            // Each agent becomes one root node: Text holds the nickname shown to the user and Name
            // holds the id, which SelectAgent reads back into m_jid.
            foreach (Model.AgentStatus status in IxdaVia.Util.AgentAll.Values)
            {
                TreeNode node = new TreeNode();
                node.Text = status.NickName;
                node.Name = IxdaVia.Util.CheckIsWebJid(status.AgentJid.ToString());
                this.treeAgentList.Nodes.Add(node);
            }
        }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        private void InitData()
        {
            // Column positions used elsewhere: 0 Img, 1 FileSender, 2 FileName, 3 FileSize, 4
            // DownloadURL, 5 MD5, 6 InnerDownloadURL, 7 FID. The grid binds by FieldName, so only
            // sender, name and size are visible, and the rest are kept for the download handlers.
            m_table = new System.Data.DataTable();
            this.gridControlDFNode.DataSource = m_table;
            m_table.Columns.Add("Img", typeof(Image));
            m_table.Columns.Add("FileSender");
            m_table.Columns.Add("FileName");
            m_table.Columns.Add("FileSize");
            m_table.Columns.Add("DownloadURL");
            m_table.Columns.Add("MD5");
            m_table.Columns.Add("InnerDownloadURL");
            m_table.Columns.Add("FID");
        }

        /// <summary>
        /// 初始化已下载文件列表的数据源
        /// </summary>
        private void InitDownloadedFilesData()
        {
            // Same layout as m_table plus SavePath and DownloadTime, which gridColumn4 and
            // gridColumn5 display.
            m_table_downloaded = new System.Data.DataTable();
            this.gridControl_Downloaded.DataSource = m_table_downloaded;
            m_table_downloaded.Columns.Add("Img", typeof(Image));
            m_table_downloaded.Columns.Add("FileSender");
            m_table_downloaded.Columns.Add("FileName");
            m_table_downloaded.Columns.Add("FileSize");
            m_table_downloaded.Columns.Add("DownloadURL");
            m_table_downloaded.Columns.Add("MD5");
            m_table_downloaded.Columns.Add("InnerDownloadURL");
            m_table_downloaded.Columns.Add("SavePath");
            m_table_downloaded.Columns.Add("FID");
            //下载时间
            m_table_downloaded.Columns.Add("DownloadTime");
        }
        #endregion

        #region 查询数据

        /// <summary>
        /// 根据Jid查询可下载文件，绑定可下载文件列表的数据源
        /// </summary>
        private void RestBindData()
        {
            //查询DownloadFile
            List<DownloadFile> list = DataHandler.DataAssembly.Upload.GetDownloadFileByJid(m_jid);
            //绑定DownloadFile
            m_table.Rows.Clear();
            // Rows are cleared before this check, so a null or empty result leaves the grid empty
            // instead of showing the previous agent's files.
            if(list!=null && list.Count>0)
            {
                foreach (DownloadFile download in list)
                {
                    DataRow newrow = m_table.NewRow();
                    // The extension keeps its dot and comes from the last dot only:
                    // "report.v2.pdf" gives ".pdf", and "README" has no dot (-1), so an empty type
                    // is passed for the icon lookup.
                    int dotIndex = download.FileName.LastIndexOf('.');
                    string type = dotIndex >= 0 ? download.FileName.Substring(dotIndex) : string.Empty;
                    newrow["Img"] = IxdaVia.Util.GetImageByFileType(type, false);
                    newrow["FileSender"] = download.FileSender;
                    newrow["FileName"] = download.FileName;
                    newrow["FileSize"] = download.FileSize;
                    newrow["DownloadURL"] = download.DownloadPath;
                    newrow["MD5"] = download.Md5Value;
                    newrow["InnerDownloadURL"] = download.InnerDownloadURL;
                    newrow["FID"] = download.FID;
                    m_table.Rows.Add(newrow);
                }
            }
        }

        /// <summary>
        /// 绑定已下载文件列表的数据源
        /// </summary>
        private void RestDownloadedFilesBindData()
        {
            // Downloaded-file notes for the current m_jid; cleared and rebuilt the same way as
            // RestBindData, with the save path and download time added.
            List<DownloadFileNote> list = DataHandler.DataAssembly.Upload.GetDownloadFileNodeByJid(m_jid);
            m_table_downloaded.Rows.Clear();
            if (list !=null && list.Count > 0)
            {
                foreach (DownloadFileNote download in list)
                {
                    DataRow newrow = m_table_downloaded.NewRow();
                    int dotIndex = download.FileName.LastIndexOf('.');
                    string type = dotIndex >= 0 ? download.FileName.Substring(dotIndex) : string.Empty;
                    newrow["Img"] = IxdaVia.Util.GetImageByFileType(type, false);
                    newrow["FileSender"] = download.FileSender;
                    newrow["FileName"] = download.FileName;
                    newrow["FileSize"] = download.FileSize;
                    newrow["DownloadURL"] = download.DownloadURL;
                    newrow["MD5"] = download.Md5Value;
                    newrow["InnerDownloadURL"] = download.InnerDownloadURL;
                    newrow["SavePath"] = download.SavePath;
                    newrow["FID"] = download.FID;
                    newrow["DownloadTime"] = download.DownloadTime;
                    m_table_downloaded.Rows.Add(newrow);
                }
            }
        }
  
        #endregion


        #region 事件处理
        private void treeAgentList_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the selected node, stores its id and nickname, and reloads both grids; a null
        /// selection leaves the current data in place.
        /// </summary>
        private void SelectAgent()
        {
            TreeNode node = treeAgentList.SelectedNode;
            if (node != null)
            {
                m_jid = IxdaVia.Util.CheckIsWebJid(node.Name);
                m_agentNick = node.Text;
                RestBindData();
                this.RestDownloadedFilesBindData();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DownloadFileFromInternet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The focused row handle is mapped back to the DataRow of m_table, so row[2] is
            // FileName and row[4] is DownloadURL.
            DataRow row = gridViewDfNote.GetDataRow(gridViewDfNote.FocusedRowHandle);
            Uri downloadUri;
            // The public address is DownloadURL, a slash and FileName: a base of "…/files" and a
            // name of "a.txt" give "…/files/a.txt". An empty base or a result that is not absolute
            // http/https shows a message, appends a timestamped line to FileDownload.log and
            // stops.
            if (row[4].ToString()==null || row[4].ToString().Length <= 0 || !TryGetWebUri(row[4].ToString() + "/" + row[2].ToString(), out downloadUri))
            {
                MessageBox.Show("下载地址错误,无法下载此文件!");
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString()+"  下载地址错误,无法下载此文件!", "FileDownload.log");
                return;
            }
            // Starting a process with a URI string opens it in the system's default handler for
            // that scheme, which carries out the download.
            System.Diagnostics.Process.Start(downloadUri.AbsoluteUri);
        }

        /// <summary>
        /// 将下载地址解析为 http/https 绝对地址
        /// </summary>
        private static bool TryGetWebUri(string url, out Uri uri)
        {
            // Both conditions must hold: a relative path fails TryCreate, and an absolute URI with
            // any scheme other than http or https returns false.
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Uses InnerDownloadURL (column 6) as the full address, with no file name appended, unlike
        /// the public download.
        /// </summary>
        private void DownloadFileFromIntranet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRow row = gridViewDfNote.GetDataRow(gridViewDfNote.FocusedRowHandle);
            Uri downloadUri;
            if (row[6].ToString() == null || row[6].ToString().Length <= 0 || !TryGetWebUri(row[6].ToString(), out downloadUri))
            {
                MessageBox.Show("下载地址错误,无法下载此文件!");
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "  下载地址错误,无法下载此文件!", "FileDownload.log");
                return;
            }
            System.Diagnostics.Process.Start(downloadUri.AbsoluteUri);
        }

        private void gridControlDFNode_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a right click with a selected row opens the menu, which appears at the screen
            // cursor position. The intranet item is disabled when the row has no InnerDownloadURL,
            // while the internet item stays enabled and is checked in its own handler.
            if (e.Button == MouseButtons.Right)
            {
                if (gridViewDfNote.SelectedRowsCount > 0)
                {
                    DataRow row = gridViewDfNote.GetDataRow(gridViewDfNote.FocusedRowHandle);

                    if (row[6].ToString() == null || row[6].ToString().Length <= 0)
                    {
                        this.DownloadFileFromIntranet.Enabled = false;
                    }
                    else
                        this.DownloadFileFromIntranet.Enabled = true;

                    popupMenu_availableDownloadFile.ShowPopup(System.Windows.Forms.Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Wired to the tree's DoubleClick in InitializeComponent; switching agents is done only by
        /// double-click, not by single selection.
        /// </summary>
        private void treeAgentList_DoubleClick_1(object sender, EventArgs e)
        {
            SelectAgent();
        }

        #endregion
    }
}
