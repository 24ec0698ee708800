/*
 * Shows, in two grid tabs, the files available to download for one agent ID and the files that ID
 * has already downloaded, and starts downloads or opens saved files from a right-click menu. The
 * constructor stores the ID, builds the controls, creates one DataTable per grid and fills both
 * from DataHandler.DataAssembly.Upload queries. Menu actions read the focused row's columns by
 * position and open a non-modal Frm_DownloadFile; when that window closes, both tables are
 * reloaded. The column order set in InitData and InitDownloadedFilesData must therefore match the
 * indexes read by the download, open-file and open-directory code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using System.Diagnostics;
using DataHandler.Model;
using DevExpress.XtraGrid.Views.Base;
using IxdaVia;

namespace SydeTix
{
    /// <summary>
    /// 文件类
    /// </summary>
    public class Frm_DownloadFileList : XtraForm
    {
        #region 私有字段

        private SimpleButton btnClose;
        private SimpleButton btnRest;
        /// <summary>
        /// Holds every popup menu item, in two categories: items for the available-files tab and
        /// items for the downloaded tab.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlSystemConfig;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageUnDownload;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDownloaded;
        /// <summary>
        /// Grid for the available-files tab; its visible columns show only Img, FileSender,
        /// FileName and FileSize from m_table.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridFileList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFileList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnImg;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFileSender;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFileName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFileSize;

        /// <summary>
        /// Grid for the downloaded tab; gridColumn1 to gridColumn6 are bound to Img, FileSender,
        /// FileName, FileSize, SavePath and DownloadTime.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridDownloaded;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Downloaded;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// Right-click menu of the downloaded tab: re-download from the public network or the
        /// intranet, open the file, open its folder.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu_Downloaded;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDownloadFileFromIntra;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDownloadFile;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbtnitm_DownloadFromInternet;
        private DevExpress.XtraBars.BarButtonItem bbtnitm_DownloadFromIntranet;
        private DevExpress.XtraBars.BarButtonItem bbi_ReDownloadFromInternet;
        private DevExpress.XtraBars.BarButtonItem bbi_ReDownloadFromIntranet;
        private DevExpress.XtraBars.BarButtonItem bbi_Openfile;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraBars.BarButtonItem bbi_openDir;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Source of gridFileList, by position: 0 Img, 1 FileSender, 2 FileName, 3 FileSize, 4
        /// DownloadURL, 5 MD5, 6 InnerDownloadURL, 7 FID. The download methods read these indexes
        /// directly.
        /// </summary>
        private DataTable m_table;
        /// <summary>
        /// Source of gridDownloaded, by position: 0 to 6 as in m_table, then 7 SavePath, 8 FID, 9
        /// DownloadTime. Because SavePath sits at 7, FID is read from 8 here rather than 7.
        /// </summary>
        private DataTable m_downloadedfilestable;


        /// <summary>
        /// Agent ID that both list queries are filtered by; it is also passed to every download
        /// window this form opens.
        /// </summary>
        private string JID;

        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public Frm_DownloadFileList(string AgentJID)
        {
            // Must be set before the two Rest…BindData calls, which query by it.
            JID = AgentJID;

            // Has to run before InitData and InitDownloadedFilesData, because those assign
            // DataSource to grids that exist only after this call.
            InitializeComponent();
            InitData();
            InitDownloadedFilesData();
            RestBindData();
            RestDownloadedFilesBindData();

        }

        /// <summary>
        /// 查询文件信息
        /// </summary>
        private void InitData()
        {
            m_table = new DataTable();
            gridFileList.DataSource = m_table;
            // Only Img gets an explicit type (Image); every other column added by name alone is a
            // string column.
            m_table.Columns.Add("Img", typeof(Image));
            m_table.Columns.Add("FileSender");
            m_table.Columns.Add("FileName");
            m_table.Columns.Add("FileSize");
            // DownloadURL, MD5, InnerDownloadURL and FID have no grid column, so they are hidden
            // data used only by the download actions.
            m_table.Columns.Add("DownloadURL");
            m_table.Columns.Add("MD5");
            m_table.Columns.Add("InnerDownloadURL");
            m_table.Columns.Add("FID");
        }
        /// <summary>
        /// 查询已下载文件的相关信息
        /// </summary>
        private void InitDownloadedFilesData()
        {
            m_downloadedfilestable = new DataTable();
            gridDownloaded.DataSource = m_downloadedfilestable;
            m_downloadedfilestable.Columns.Add("Img", typeof(Image));
            m_downloadedfilestable.Columns.Add("FileSender");
            m_downloadedfilestable.Columns.Add("FileName");
            m_downloadedfilestable.Columns.Add("FileSize");
            m_downloadedfilestable.Columns.Add("DownloadURL");
            m_downloadedfilestable.Columns.Add("MD5");
            m_downloadedfilestable.Columns.Add("InnerDownloadURL");
            // Inserted before FID, which shifts FID to index 8; any code reading this table by
            // index depends on this order.
            m_downloadedfilestable.Columns.Add("SavePath");
            m_downloadedfilestable.Columns.Add("FID");
            m_downloadedfilestable.Columns.Add("DownloadTime");
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void RestBindData()
        {
             // Fetches the downloadable files for JID; a null or empty result leaves the table
             // empty after the Clear below.
             List<DownloadFile> listDownload = DataHandler.DataAssembly.Upload.GetDownloadFileByJid(JID);
             
             // Clearing first means a repeated refresh, from the button or from a closed download
             // window, replaces the rows instead of appending duplicates.
             m_table.Rows.Clear();
            if (listDownload != null && listDownload.Count > 0)
            {   
                foreach (DownloadFile downloadfile in listDownload)
                {
                    DataRow row = m_table.NewRow();
                    // The extension includes the dot and starts at the last one: "report.v2.pdf"
                    // gives ".pdf", while a name with no dot gives an empty string. The extension
                    // picks the row's icon.
                    int dotIndex = downloadfile.FileName.LastIndexOf('.');
                    string postfix = dotIndex >= 0 ? downloadfile.FileName.Substring(dotIndex) : string.Empty;
                    row["Img"] = Util.GetImageByFileType(postfix, false);
                    row["FileSender"] = downloadfile.FileSender;
                    row["FileName"] = downloadfile.FileName;
                    row["FileSize"] = downloadfile.FileSize;
                    row["DownloadURL"] = downloadfile.DownloadPath;
                    row["MD5"] = downloadfile.Md5Value;
                    row["InnerDownloadURL"] = downloadfile.InnerDownloadURL;
                    row["FID"] = downloadfile.FID;

                    m_table.Rows.Add(row);
                }
            }
        }
        /// <summary>
        /// 绑定已下载文件的数据
        /// </summary>
        private void RestDownloadedFilesBindData()
        {
            // Same query-and-fill pattern as RestBindData, but over download records, which also
            // carry SavePath and DownloadTime.
            List<DownloadFileNote> listDownload = DataHandler.DataAssembly.Upload.GetDownloadFileNodeByJid(JID);

            m_downloadedfilestable.Rows.Clear();
            if (listDownload != null && listDownload.Count > 0)
            {
                foreach (DownloadFileNote downloadfilenote in listDownload)
                {
                    DataRow row = m_downloadedfilestable.NewRow();
                    int dotIndex = downloadfilenote.FileName.LastIndexOf('.');
                    string postfix = dotIndex >= 0 ? downloadfilenote.FileName.Substring(dotIndex) : string.Empty;
                    row["Img"] = Util.GetImageByFileType(postfix, false);
                    row["FileSender"] = downloadfilenote.FileSender;
                    row["FileName"] = downloadfilenote.FileName;
                    row["FileSize"] = downloadfilenote.FileSize;
                    row["DownloadURL"] = downloadfilenote.DownloadURL;
                    row["MD5"] = downloadfilenote.Md5Value;
                    row["InnerDownloadURL"] = downloadfilenote.InnerDownloadURL;
                    // SavePath lands at index 7, which OpenDownloadFile and bbi_openDir_ItemClick
                    // read.
                    row["SavePath"] = downloadfilenote.SavePath;
                    row["FID"] = downloadfilenote.FID;
                    row["DownloadTime"] = downloadfilenote.DownloadTime;

                    m_downloadedfilestable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRest_Click(object sender, EventArgs e)
        {
            // Reloads both tabs from the data layer so each reflects the current server-side
            // state.
            RestBindData(); 
            RestDownloadedFilesBindData();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 关闭窗口触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_DownloadFileList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Forwards this form's close to onCloseWindow subscribers with the original sender and
            // arguments; nothing is raised if no one subscribed.
            if (onCloseWindow != null)
                this.onCloseWindow(sender, e);
        }

        /// <summary>
        /// 从内网下载文件
        /// </summary>
        private void DownloadFileFromIntranet()
        {
            // Acts on the focused row of the available-files grid.
            DataRow dr = this.gridViewFileList.GetDataRow(this.gridViewFileList.FocusedRowHandle);
            // Intranet downloads need InnerDownloadURL (column 6). If it is empty, the user sees a
            // message and a timestamped line is appended to FileDownload.log.
            if (dr[6].ToString() == null || dr[6].ToString().Length <= 0)
            {
                MessageBox.Show("下载地址错误,无法下载此文件!");
                Util.WriterLog(DateTime.Now.ToString() + "  下载地址错误,无法下载此文件!", "FileDownload.log");
                return;
            }
            if (dr != null)
            {
                // Passes, in order: sender (1), JID, FID (7), file name (2), size (3), the
                // intranet URL exactly as stored (6), and MD5 (5).
                Frm_DownloadFile fd = new Frm_DownloadFile(dr[1].ToString(), JID, dr[7].ToString(), dr[2].ToString(), dr[3].ToString(), dr[6].ToString(), dr[5].ToString());
                fd.Text = "从内网下载文件";
                // Closing the download window triggers a reload of both lists, so a finished
                // download shows up without a manual refresh.
                fd.FormClosed += new FormClosedEventHandler(fd_FormClosed);
                // Shown non-modal, so this list stays usable and several download windows can be
                // open at once.
                fd.Show();
            }
        }

        /// <summary>
        /// 从外网下载文件
        /// </summary>
        private void DownloadFileFromInternet()
        {
            DataRow dr = this.gridViewFileList.GetDataRow(this.gridViewFileList.FocusedRowHandle);
            if (dr != null)
            {
                // The public URL is DownloadURL plus "/" plus the file name. For example,
                // DownloadURL "dl/abc" and name "a.txt" give "dl/abc/a.txt". The intranet path
                // uses column 6 unchanged instead.
                Frm_DownloadFile fd = new Frm_DownloadFile(dr[1].ToString(), JID, dr[7].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString()+"/"+dr[2].ToString(), dr[5].ToString());
                fd.Text = "从公网下载文件";
                fd.FormClosed += new FormClosedEventHandler(fd_FormClosed);
                fd.Show();
            }
        }

        /// <summary>
        /// fd窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void fd_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reuses the refresh handler; it ignores its sender and event arguments, so passing
            // nulls is fine.
            btnRest_Click(null, null);
        }

        /// <summary>
        /// 重新下载
        /// </summary>
        private void ReDownloadFileFromInternet()
        {
            DataRow dr = this.gridView_Downloaded.GetDataRow(this.gridView_Downloaded.FocusedRowHandle);
            if (dr != null)
            {
                // Same URL building as DownloadFileFromInternet, but the row comes from the
                // downloaded table, so FID is taken from index 8.
                Frm_DownloadFile fd = new Frm_DownloadFile(dr[1].ToString(), JID, dr[8].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString() + "/" + dr[2].ToString(), dr[5].ToString());
                fd.Text = "从公网下载文件";
                fd.FormClosed += new FormClosedEventHandler(fd_FormClosed);
                fd.Show();
            }
        }


        private void ReDownloadFileFromIntranet()
        {
            DataRow dr = this.gridView_Downloaded.GetDataRow(this.gridView_Downloaded.FocusedRowHandle);
            // Uses the stored intranet URL from column 6 as is. gridDownloaded_MouseUp disables
            // this menu item when that column is empty.
            Frm_DownloadFile fd = new Frm_DownloadFile(dr[1].ToString(), JID, dr[8].ToString(), dr[2].ToString(), dr[3].ToString(), dr[6].ToString(), dr[5].ToString());
            fd.Text = "从内网下载文件";
            fd.FormClosed += new FormClosedEventHandler(fd_FormClosed);
            fd.Show();
        }

        //打开文件
        private void OpenDownloadFile()
        {
            DataRow dr = this.gridView_Downloaded.GetDataRow(this.gridView_Downloaded.FocusedRowHandle);
            // Index 7 of the downloaded table is SavePath.
            String savepath = dr[7].ToString();

            // The file is opened with its shell-associated program only if it still exists at the
            // saved path; otherwise the user gets a message.
            if (System.IO.File.Exists(savepath))
            {  
                System.Diagnostics.Process.Start(savepath);
            }
            else
            {
                MessageBox.Show("文件打开失败,请确定该文件存在");
            }

            
        }
        /// <summary>
        /// 右击显示菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridFileList_MouseUp(object sender, MouseEventArgs e)
        {
            
            // The menu appears only on a right-button release while at least one row is selected;
            // the item states are recalculated on every release.
            if (e.Button == MouseButtons.Right && this.gridViewFileList.SelectedRowsCount > 0)
            {
                DataRow dr = this.gridViewFileList.GetDataRow(this.gridViewFileList.FocusedRowHandle);

                if (dr[6].ToString() == null || dr[6].ToString().Length <= 0)
                {
                    barButtonItemDownloadFileFromIntra.Enabled = false;
                }
                else
                    barButtonItemDownloadFileFromIntra.Enabled = true;
                // Pops up at the mouse position in screen coordinates.
                popupMenu.ShowPopup(Cursor.Position);
            }
        }

        /// <summary>
        /// 显示下载完成的菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridDownloaded_MouseUp(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right && this.gridView_Downloaded.SelectedRowsCount > 0)
            {
                DataRow dr = this.gridView_Downloaded.GetDataRow(this.gridView_Downloaded.FocusedRowHandle);
                // Disables intranet re-download for rows with no stored inner URL, so
                // ReDownloadFileFromIntranet is not reachable from the menu with an empty address.
                if (dr[6].ToString() == null || dr[6].ToString().Length <= 0)
                {
                    bbi_ReDownloadFromIntranet.Enabled = false;
                }
                else
                    bbi_ReDownloadFromIntranet.Enabled = true;
                // Shows the downloaded-tab menu at the current screen position of the mouse.
                popupMenu_Downloaded.ShowPopup(Cursor.Position);
            }
        }

        /// <summary>
        /// 从公网下载菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbtnitm_DownloadFromInternet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each menu handler only forwards to the matching private method, which reads the
            // focused row itself.
            DownloadFileFromInternet();
        }

        /// <summary>
        /// 从内网下载菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbtnitm_DownloadFromIntranet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DownloadFileFromIntranet();
        }

        /// <summary>
        /// 重新下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbi_ReDownloadFromInternet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReDownloadFileFromInternet();
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbi_Openfile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDownloadFile();
        }

        /// <summary>
        /// 重新下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbi_ReDownloadFromIntranet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReDownloadFileFromIntranet();
        }

        //打开目录
        private void bbi_openDir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRow dr = this.gridView_Downloaded.GetDataRow(this.gridView_Downloaded.FocusedRowHandle);
            String savepath = dr[7].ToString();
            // Explorer's /select switch opens the containing folder with the file highlighted; the
            // path is quoted so that spaces in it don't split the argument.
            System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + savepath + "\"");
         }
        #region
        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal; it owns the bar manager and
            // both popup menus created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base form releases its own resources even when components is
            // null.
            base.Dispose(disposing);
        }


        #endregion

        /// <summary>
        /// 构建窗口及控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_DownloadFileList));
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnRest = new DevExpress.XtraEditors.SimpleButton();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbtnitm_DownloadFromInternet = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnitm_DownloadFromIntranet = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ReDownloadFromInternet = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_ReDownloadFromIntranet = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_Openfile = new DevExpress.XtraBars.BarButtonItem();
            this.bbi_openDir = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.xtraTabControlSystemConfig = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageUnDownload = new DevExpress.XtraTab.XtraTabPage();
            this.gridFileList = new DevExpress.XtraGrid.GridControl();
            this.gridViewFileList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnImg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumnFileSender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFileSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPageDownloaded = new DevExpress.XtraTab.XtraTabPage();
            this.gridDownloaded = new DevExpress.XtraGrid.GridControl();
            this.gridView_Downloaded = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupMenu_Downloaded = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDownloadFileFromIntra = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDownloadFile = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSystemConfig)).BeginInit();
            this.xtraTabControlSystemConfig.SuspendLayout();
            this.xtraTabPageUnDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFileList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFileList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.xtraTabPageDownloaded.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDownloaded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Downloaded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_Downloaded)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(584, 666);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRest
            // 
            this.btnRest.Location = new System.Drawing.Point(503, 666);
            this.btnRest.Name = "btnRest";
            this.btnRest.Size = new System.Drawing.Size(75, 23);
            this.btnRest.TabIndex = 1;
            this.btnRest.Text = "刷新";
            this.btnRest.Click += new System.EventHandler(this.btnRest_Click);
            // 
            // barManager
            // 
            this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("NeedDownload", new System.Guid("cbd8c8f8-d84a-4ada-8046-62429fa7154c")),
            new DevExpress.XtraBars.BarManagerCategory("Downloaded", new System.Guid("44a9183e-a617-47b1-91e1-2d0839d47dde"))});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnitm_DownloadFromInternet,
            this.bbtnitm_DownloadFromIntranet,
            this.bbi_ReDownloadFromInternet,
            this.bbi_ReDownloadFromIntranet,
            this.bbi_Openfile,
            this.bbi_openDir});
            this.barManager.MaxItemId = 9;
            // 
            // bbtnitm_DownloadFromInternet
            // 
            this.bbtnitm_DownloadFromInternet.Caption = "从公网下载";
            this.bbtnitm_DownloadFromInternet.CategoryGuid = new System.Guid("cbd8c8f8-d84a-4ada-8046-62429fa7154c");
            this.bbtnitm_DownloadFromInternet.Id = 3;
            this.bbtnitm_DownloadFromInternet.Name = "bbtnitm_DownloadFromInternet";
            this.bbtnitm_DownloadFromInternet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnitm_DownloadFromInternet_ItemClick);
            // 
            // bbtnitm_DownloadFromIntranet
            // 
            this.bbtnitm_DownloadFromIntranet.Caption = "从内网下载";
            this.bbtnitm_DownloadFromIntranet.CategoryGuid = new System.Guid("cbd8c8f8-d84a-4ada-8046-62429fa7154c");
            this.bbtnitm_DownloadFromIntranet.Id = 4;
            this.bbtnitm_DownloadFromIntranet.Name = "bbtnitm_DownloadFromIntranet";
            this.bbtnitm_DownloadFromIntranet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnitm_DownloadFromIntranet_ItemClick);
            // 
            // bbi_ReDownloadFromInternet
            // 
            this.bbi_ReDownloadFromInternet.Caption = "重新下载(从公网)";
            this.bbi_ReDownloadFromInternet.CategoryGuid = new System.Guid("44a9183e-a617-47b1-91e1-2d0839d47dde");
            this.bbi_ReDownloadFromInternet.Id = 5;
            this.bbi_ReDownloadFromInternet.Name = "bbi_ReDownloadFromInternet";
            this.bbi_ReDownloadFromInternet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ReDownloadFromInternet_ItemClick);
            // 
            // bbi_ReDownloadFromIntranet
            // 
            this.bbi_ReDownloadFromIntranet.Caption = "重新下载(从内网)";
            this.bbi_ReDownloadFromIntranet.CategoryGuid = new System.Guid("44a9183e-a617-47b1-91e1-2d0839d47dde");
            this.bbi_ReDownloadFromIntranet.Id = 6;
            this.bbi_ReDownloadFromIntranet.Name = "bbi_ReDownloadFromIntranet";
            this.bbi_ReDownloadFromIntranet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ReDownloadFromIntranet_ItemClick);
            // 
            // bbi_Openfile
            // 
            this.bbi_Openfile.Caption = "打开文件";
            this.bbi_Openfile.CategoryGuid = new System.Guid("44a9183e-a617-47b1-91e1-2d0839d47dde");
            this.bbi_Openfile.Id = 7;
            this.bbi_Openfile.Name = "bbi_Openfile";
            this.bbi_Openfile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_Openfile_ItemClick);
            // 
            // bbi_openDir
            // 
            this.bbi_openDir.Caption = "打开目录";
            this.bbi_openDir.Id = 8;
            this.bbi_openDir.Name = "bbi_openDir";
            this.bbi_openDir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_openDir_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnitm_DownloadFromInternet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnitm_DownloadFromIntranet)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // xtraTabControlSystemConfig
            // 
            this.xtraTabControlSystemConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTabControlSystemConfig.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlSystemConfig.Name = "xtraTabControlSystemConfig";
            this.xtraTabControlSystemConfig.SelectedTabPage = this.xtraTabPageUnDownload;
            this.xtraTabControlSystemConfig.Size = new System.Drawing.Size(671, 644);
            this.xtraTabControlSystemConfig.TabIndex = 4;
            this.xtraTabControlSystemConfig.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageUnDownload,
            this.xtraTabPageDownloaded});
            // 
            // xtraTabPageUnDownload
            // 
            this.xtraTabPageUnDownload.Controls.Add(this.gridFileList);
            this.xtraTabPageUnDownload.Name = "xtraTabPageUnDownload";
            this.xtraTabPageUnDownload.Size = new System.Drawing.Size(662, 612);
            this.xtraTabPageUnDownload.Text = "可下载文件";
            // 
            // gridFileList
            // 
            this.gridFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridFileList.EmbeddedNavigator
            // 
            this.gridFileList.EmbeddedNavigator.Name = "";
            this.gridFileList.Location = new System.Drawing.Point(0, 0);
            this.gridFileList.MainView = this.gridViewFileList;
            this.gridFileList.Name = "gridFileList";
            this.gridFileList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridFileList.Size = new System.Drawing.Size(662, 612);
            this.gridFileList.TabIndex = 1;
            this.gridFileList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFileList});
            this.gridFileList.MouseUp += new MouseEventHandler(gridFileList_MouseUp);
            // 
            // gridViewFileList
            // 
            this.gridViewFileList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnImg,
            this.gridColumnFileSender,
            this.gridColumnFileName,
            this.gridColumnFileSize});
            this.gridViewFileList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewFileList.GridControl = this.gridFileList;
            this.gridViewFileList.Name = "gridViewFileList";
            this.gridViewFileList.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridViewFileList.OptionsBehavior.Editable = false;
            this.gridViewFileList.OptionsCustomization.AllowFilter = false;
            this.gridViewFileList.OptionsCustomization.AllowSort = false;
            this.gridViewFileList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewFileList.OptionsView.ShowGroupPanel = false;
            this.gridViewFileList.OptionsView.ShowIndicator = false;
            this.gridViewFileList.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // gridColumnImg
            // 
            this.gridColumnImg.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnImg.FieldName = "Img";
            this.gridColumnImg.Name = "gridColumnImg";
            this.gridColumnImg.OptionsColumn.AllowEdit = false;
            this.gridColumnImg.OptionsColumn.AllowFocus = false;
            this.gridColumnImg.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnImg.OptionsColumn.AllowMove = false;
            this.gridColumnImg.OptionsColumn.AllowSize = false;
            this.gridColumnImg.OptionsColumn.FixedWidth = true;
            this.gridColumnImg.OptionsColumn.ReadOnly = true;
            this.gridColumnImg.OptionsColumn.ShowCaption = false;
            this.gridColumnImg.Visible = true;
            this.gridColumnImg.VisibleIndex = 0;
            this.gridColumnImg.Width = 29;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.repositoryItemPictureEdit1.UseParentBackground = true;
            // 
            // gridColumnFileSender
            // 
            this.gridColumnFileSender.Caption = "上传者";
            this.gridColumnFileSender.FieldName = "FileSender";
            this.gridColumnFileSender.Name = "gridColumnFileSender";
            this.gridColumnFileSender.OptionsColumn.AllowEdit = false;
            this.gridColumnFileSender.OptionsColumn.ReadOnly = true;
            this.gridColumnFileSender.Visible = true;
            this.gridColumnFileSender.VisibleIndex = 1;
            // 
            // gridColumnFileName
            // 
            this.gridColumnFileName.Caption = "文件名";
            this.gridColumnFileName.FieldName = "FileName";
            this.gridColumnFileName.Name = "gridColumnFileName";
            this.gridColumnFileName.OptionsColumn.AllowEdit = false;
            this.gridColumnFileName.OptionsColumn.AllowMove = false;
            this.gridColumnFileName.OptionsColumn.ReadOnly = true;
            this.gridColumnFileName.Visible = true;
            this.gridColumnFileName.VisibleIndex = 2;
            this.gridColumnFileName.Width = 143;
            // 
            // gridColumnFileSize
            // 
            this.gridColumnFileSize.Caption = "文件大小";
            this.gridColumnFileSize.FieldName = "FileSize";
            this.gridColumnFileSize.Name = "gridColumnFileSize";
            this.gridColumnFileSize.OptionsColumn.AllowEdit = false;
            this.gridColumnFileSize.OptionsColumn.AllowMove = false;
            this.gridColumnFileSize.OptionsColumn.ReadOnly = true;
            this.gridColumnFileSize.Visible = true;
            this.gridColumnFileSize.VisibleIndex = 3;
            this.gridColumnFileSize.Width = 58;
            // 
            // xtraTabPageDownloaded
            // 
            this.xtraTabPageDownloaded.Controls.Add(this.gridDownloaded);
            this.xtraTabPageDownloaded.Name = "xtraTabPageDownloaded";
            this.xtraTabPageDownloaded.Size = new System.Drawing.Size(662, 612);
            this.xtraTabPageDownloaded.Text = "已下载文件";
            // 
            // gridDownloaded
            // 
            this.gridDownloaded.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridDownloaded.EmbeddedNavigator
            // 
            this.gridDownloaded.EmbeddedNavigator.Name = "";
            this.gridDownloaded.Location = new System.Drawing.Point(0, 0);
            this.gridDownloaded.MainView = this.gridView_Downloaded;
            this.gridDownloaded.Name = "gridDownloaded";
            this.gridDownloaded.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit2});
            this.gridDownloaded.Size = new System.Drawing.Size(662, 612);
            this.gridDownloaded.TabIndex = 2;
            this.gridDownloaded.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Downloaded});
            this.gridDownloaded.MouseUp += new MouseEventHandler(gridDownloaded_MouseUp);
            // 
            // gridView_Downloaded
            // 
            this.gridView_Downloaded.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Downloaded.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView_Downloaded.GridControl = this.gridDownloaded;
            this.gridView_Downloaded.Name = "gridView_Downloaded";
            this.gridView_Downloaded.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridView_Downloaded.OptionsBehavior.Editable = false;
            this.gridView_Downloaded.OptionsCustomization.AllowFilter = false;
            this.gridView_Downloaded.OptionsCustomization.AllowSort = false;
            this.gridView_Downloaded.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_Downloaded.OptionsView.ShowGroupPanel = false;
            this.gridView_Downloaded.OptionsView.ShowIndicator = false;
            this.gridView_Downloaded.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // gridColumn1
            // 
            this.gridColumn1.ColumnEdit = this.repositoryItemPictureEdit2;
            this.gridColumn1.FieldName = "Img";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.OptionsColumn.ShowCaption = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 29;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.repositoryItemPictureEdit2.UseParentBackground = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "上传者";
            this.gridColumn2.FieldName = "FileSender";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "文件名";
            this.gridColumn3.FieldName = "FileName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 143;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "文件大小";
            this.gridColumn4.FieldName = "FileSize";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowMove = false;
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 58;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "保存位置";
            this.gridColumn5.FieldName = "SavePath";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "下载时间";
            this.gridColumn6.FieldName = "DownloadTime";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // popupMenu_Downloaded
            // 
            this.popupMenu_Downloaded.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ReDownloadFromInternet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_ReDownloadFromIntranet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_Openfile), 
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_openDir)});
            this.popupMenu_Downloaded.Manager = this.barManager;
            this.popupMenu_Downloaded.Name = "popupMenu_Downloaded";
            // 
            // barButtonItemOpenFile
            // 
            this.barButtonItemOpenFile.Caption = "打开文件";
            this.barButtonItemOpenFile.Id = 1;
            this.barButtonItemOpenFile.Name = "barButtonItemOpenFile";
            this.barButtonItemOpenFile.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // barButtonItemDownloadFileFromIntra
            // 
            this.barButtonItemDownloadFileFromIntra.Caption = "下载此文件(内网)";
            this.barButtonItemDownloadFileFromIntra.Id = 2;
            this.barButtonItemDownloadFileFromIntra.Name = "barButtonItemDownloadFileFromIntra";
            // 
            // barButtonItemDownloadFile
            // 
            this.barButtonItemDownloadFile.Caption = "下载此文件(公网)";
            this.barButtonItemDownloadFile.Id = 0;
            this.barButtonItemDownloadFile.Name = "barButtonItemDownloadFile";
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Custom 1";
            // 
            // Frm_DownloadFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 699);
            this.Controls.Add(this.xtraTabControlSystemConfig);
            this.Controls.Add(this.btnRest);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_DownloadFileList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文件下载";
            this.FormClosed += new FormClosedEventHandler(Frm_DownloadFileList_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSystemConfig)).EndInit();
            this.xtraTabControlSystemConfig.ResumeLayout(false);
            this.xtraTabPageUnDownload.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFileList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFileList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.xtraTabPageDownloaded.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDownloaded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Downloaded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_Downloaded)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 关闭窗口事件
        /// </summary>
        public event System.EventHandler onCloseWindow;


    }
}
