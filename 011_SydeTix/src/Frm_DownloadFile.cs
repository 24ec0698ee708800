/*
 * Dialog that announces a file uploaded by a sender and lets the user download it over HTTP. The
 * constructor fills the labels and enables the download button only when the URL contains "http".
 * A click asks for a save path, then DownloadFileThread runs on the thread pool: it reports the
 * start, builds an HttpDownloadFile, wires its four events and starts it. The event handlers
 * re-post themselves to the UI thread with BeginInvoke before touching controls. Both buttons
 * change role by their caption, and every way of closing stops the transfer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALLEVIO_DownloadFile;
using IxdaVia;

namespace SydeTix
{
    public class Frm_DownloadFile : DevExpress.XtraEditors.XtraForm
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.ProgressBarControl pbcJD;
        private DevExpress.XtraEditors.LabelControl lblFileSize;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblFileName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnDownload;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl lblBL;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnOpenFile;

        private String m_downloadUrl;
        private String m_md5;
        private String m_localPath;
        private String m_fileName;
        private String m_fileSize;
        /// <summary>
        /// Parsed as an int each time the start or completion is reported to DataHandler.
        /// </summary>
        private String m_fID;
        private String m_JID;
        /// <summary>
        /// Stays null until the first download starts, so each stop call checks it first.
        /// </summary>
        private HttpDownloadFile m_df = null;
        private DevExpress.XtraEditors.LabelControl labelControl_Sender;
        private DevExpress.XtraEditors.LabelControl labelControl4;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_DownloadFile));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl_Sender = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pbcJD = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblBL = new DevExpress.XtraEditors.LabelControl();
            this.lblFileSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblFileName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnDownload = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenFile = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcJD.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl_Sender);
            this.groupBox1.Controls.Add(this.labelControl4);
            this.groupBox1.Controls.Add(this.pbcJD);
            this.groupBox1.Controls.Add(this.lblBL);
            this.groupBox1.Controls.Add(this.lblFileSize);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.labelControl3);
            this.groupBox1.Controls.Add(this.lblFileName);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(402, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelControl_Sender
            // 
            this.labelControl_Sender.Location = new System.Drawing.Point(88, 16);
            this.labelControl_Sender.Name = "labelControl_Sender";
            this.labelControl_Sender.Size = new System.Drawing.Size(24, 14);
            this.labelControl_Sender.TabIndex = 4;
            this.labelControl_Sender.Text = "未知";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(25, 16);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(40, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "上传者:";
            // 
            // pbcJD
            // 
            this.pbcJD.EditValue = "0";
            this.pbcJD.Location = new System.Drawing.Point(25, 106);
            this.pbcJD.Name = "pbcJD";
            this.pbcJD.Size = new System.Drawing.Size(363, 18);
            this.pbcJD.TabIndex = 2;
            // 
            // lblBL
            // 
            this.lblBL.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblBL.Appearance.Options.UseForeColor = true;
            this.lblBL.Location = new System.Drawing.Point(88, 82);
            this.lblBL.Name = "lblBL";
            this.lblBL.Size = new System.Drawing.Size(19, 14);
            this.lblBL.TabIndex = 1;
            this.lblBL.Text = "0/0";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblFileSize.Appearance.Options.UseForeColor = true;
            this.lblFileSize.Location = new System.Drawing.Point(88, 60);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(7, 14);
            this.lblFileSize.TabIndex = 1;
            this.lblFileSize.Text = "0";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(25, 82);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "下载进度:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(25, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "文件大小:";
            // 
            // lblFileName
            // 
            this.lblFileName.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblFileName.Appearance.Options.UseForeColor = true;
            this.lblFileName.Location = new System.Drawing.Point(88, 38);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(42, 14);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "ABC.txt";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "文件名:";
            // 
            // btnDownload
            // 
            this.btnDownload.Enabled = false;
            this.btnDownload.Location = new System.Drawing.Point(254, 136);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(75, 23);
            this.btnDownload.TabIndex = 1;
            this.btnDownload.Text = "立即下载";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(332, 136);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关    闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(176, 136);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(75, 23);
            this.btnOpenFile.TabIndex = 2;
            this.btnOpenFile.Text = "停止下载";
            this.btnOpenFile.Visible = false;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // Frm_DownloadFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 168);
            this.Controls.Add(this.btnOpenFile);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_DownloadFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户文件上传结束通知";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_DownloadFile_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcJD.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// fileSize must parse as an int, or the constructor throws.
        /// </summary>
        public Frm_DownloadFile(String Sender,String JID,String fID, String fileName, String fileSize, String downloadUrl, String md5)
        {
            InitializeComponent();
            lblFileSize.Text = byte2str(int.Parse(fileSize));
            lblFileName.Text = fileName;
            labelControl_Sender.Text = Sender;
            m_downloadUrl = downloadUrl;
            m_md5 = md5;
            m_fID = fID;
            m_fileName = fileName;
            m_fileSize = fileSize;
            m_JID = JID;
            // A case-insensitive substring test. A URL without "http" leaves the button disabled
            // and is only logged.
            if (m_downloadUrl.ToLower().Contains("http"))
            {
                btnDownload.Enabled = true;
            }
            else
            {
                IxdaVia.Util.WriterLog(DateTime.Now.ToString() + "  URL Error:" + m_downloadUrl, "FileDownload.log");
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The caption picks the action: the initial caption starts a download, and after
            // completion the button opens the folder instead.
            if (btnDownload.Text.Equals("立即下载"))
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                // Choosing an existing file gives no overwrite prompt.
                fileDialog.OverwritePrompt = false;
                fileDialog.FileName = lblFileName.Text;
                fileDialog.Filter = "所有文件|*.*";
                fileDialog.Title = "保存文件(支持断点续传)";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    m_localPath = fileDialog.FileName;
                    btnDownload.Enabled = false;
                    btnOpenFile.Enabled = true;
                    btnOpenFile.Text = "停止下载";
                    // The download runs off the UI thread, so the click handler returns at once.
                    System.Threading.ThreadPool.QueueUserWorkItem(DownloadFileThread);
                }
                else
                {
                    return;
                }
            }
            else
            {
                // Explorer's /select switch opens the folder with the file highlighted, and
                // quoting keeps paths with spaces intact.
                System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + m_localPath + "\"");
                this.Close();
            }
        }

        /// <summary>
        /// Handlers are subscribed before StartDownloadFile is called, so they are in place for its
        /// first events.
        /// </summary>
        private void DownloadFileThread(object o)
        {
            DataHandler.DataAssembly.Upload.StartDownloadFile(int.Parse(m_fID));
            IxdaVia.Util.WriterLog(DateTime.Now.ToString() + "  StartDownloadFile url:" + m_downloadUrl + ",savepath:" + m_localPath, "FileDownload.log");
            m_df = new HttpDownloadFile(m_downloadUrl, m_localPath, m_md5, "");
            m_df.onValidateMD5Error += new HttpDownloadFile.ValidateMD5ErrorHandler(df_onValidateMD5Error);
            m_df.onDownloadEnd += new HttpDownloadFile.DownloadEndHandler(df_onDownloadEnd);
            m_df.onDownloadIng += new HttpDownloadFile.DownloadIngHandler(df_onDownloadIng);
            m_df.onException += new HttpDownloadFile.ExceptionHandler(m_df_onException);
            m_df.StartDownloadFile();
        }

        void m_df_onException(object sender, ExceptionEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // The return matters here, because without it the code below would touch controls
                // from the worker thread.
                this.BeginInvoke(new HttpDownloadFile.ExceptionHandler(m_df_onException), new object[] { sender, e });
                return;
            }
            // TopMost is cleared first so that this top-most window does not keep the error box
            // hidden behind it.
            this.TopMost = false;
            MessageBox.Show("文件下载失败:" + e.Info.ToString(), "下载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            IxdaVia.Util.WriterLog(DateTime.Now.ToString() + e.Info.ToString() + ":" + e.Ex.ToString(), "FileDownload.log");
            if (m_df != null)
                m_df.StopDownloadFile();
            this.Close();
        }

        void df_onDownloadIng(object sender, DownloadIngEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new HttpDownloadFile.DownloadIngHandler(df_onDownloadIng), new object[] { sender, e });
            }
            else
            {
                // The maximum is reset from TotalFileSize on every update, and the bar's value
                // comes from CurrFileSize through Text.
                pbcJD.Properties.Maximum = (int)e.TotalFileSize;
                pbcJD.Text = e.CurrFileSize.ToString();
                lblBL.Text = "已下载:" + IxdaVia.Util.HRSize(e.DownloadFileSizeEd) + "/ 总大小:" + IxdaVia.Util.HRSize(e.TotalFileSize);
            }
        }

        void df_onDownloadEnd(object sender, DownloadendEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new HttpDownloadFile.DownloadEndHandler(df_onDownloadEnd), new object[] { sender, e });
            }
            else
            {
                // Completion is reported before the UI changes, and the progress bar is then
                // forced to 100 of 100.
                DataHandler.DataAssembly.Upload.DownloadFileComplete(int.Parse(m_fID), m_fileName, m_fileSize, m_JID, m_localPath);
                pbcJD.Properties.Maximum = 100;
                pbcJD.Text = "100";
                this.Text = e.FileName + " 文件下载成功";
                btnDownload.Enabled = true;
                btnOpenFile.Enabled = true;
                btnOpenFile.Visible = true;
                // The two buttons switch roles here: one now opens the file and the other opens
                // its folder.
                btnOpenFile.Text = "打开文件";
                btnDownload.Text = "打开目录";
                lblBL.Text = "100 % .";
            }
        }
   
        private void df_onValidateMD5Error(object sender, ValidateMD5ErrorEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new HttpDownloadFile.ValidateMD5ErrorHandler(df_onValidateMD5Error), new object[] { sender, e });
            }
            else if (MessageBox.Show("文件下载完成,但MD5验证未通过,可能你的文件已经损坏,是否重新下载此文件", "警告",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // btnDownload_Click branches on this caption, so resetting it makes the call below
                // ask for a save path again.
                btnDownload.Text = "立即下载";
                btnDownload_Click(null, null);
            }
            else
            {
                // Declining the retry is handled as a normal completion through synthetic
                // arguments.
                df_onDownloadEnd(null, new DownloadendEventArgs("", lblFileName.Text, m_localPath, m_md5, ""));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (m_df != null)
                m_df.StopDownloadFile();
            this.Close();
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            if (btnOpenFile.Text.Equals("打开文件"))
            {
                // Opens the saved file with the program registered for it in the shell.
                System.Diagnostics.Process.Start(m_localPath);
                this.Close();
            }
            else
            {
                if (m_df != null)
                    m_df.StopDownloadFile();
                // Restoring the initial caption means the next click shows the save dialog again.
                lblBL.Text = "0 / 0";
                btnOpenFile.Visible = false;
                btnDownload.Enabled = true;
                btnDownload.Text = "立即下载";
            }
        }


        /// <summary>
        /// Integer division truncates: 500 gives "500 Byte", 1536 gives "1 KB", and 5,000,000 gives
        /// 5000000/1024 = 4882, then 4882/1024 = 4, so "4 MB".
        /// </summary>
        private string byte2str(int bytelength)
        {
            if (bytelength < 1024)
            {
                return bytelength.ToString() + " Byte";
            }
            else if (bytelength > 1023 && bytelength < 1024 * 1024)
            {
                return (bytelength / 1024).ToString() + " KB";
            }
            else
            {
                return (bytelength / 1024 / 1024).ToString() + " MB";
            }
        }

        /// <summary>
        /// Covers closing through the title bar too. It also runs after handlers that have already
        /// stopped m_df call Close.
        /// </summary>
        private void Frm_DownloadFile_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_df != null)
                m_df.StopDownloadFile();
        }

    }
}
