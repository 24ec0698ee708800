/*
 * Shows a progress window while new mail is pulled from a list of POP3 accounts, one message at a
 * time. StartReceiveEmails queues ReceiveAllEmails on a pool thread. PrepareToFectch visits every
 * account, keeps only messages not already stored, and fills m_htList with each account's
 * remaining message numbers and sizes. GetOneAccount, RetrieveEmailFromAccount, the
 * OnRetrieveOneEmail callback and GetNextAccount then form a chain, not a loop: the head of
 * m_EmailAccountList is drained message by message, removed, and the next head started. Every
 * change to a control is routed to the UI thread through BeginInvoke, and m_IsBreak, set by the
 * stop button, ends the chain at its next check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Model;
using System.Collections;
using OpenPOP.POP3;
using Db4objects.Db4o;
using OpenPOP.MIMEParser;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using System.Data;
using IxdaVia;

namespace JALLEVIO.EmailControl
{
    public class frm_RetrieveEmails : DevExpress.XtraEditors.XtraForm
    {
        #region fields

        /// <summary>
        /// 获取账号列表
        /// </summary>
        List<EmailAccount> m_EmailAccountList = null;

        /// <summary>
        /// 当前获取邮件的账号
        /// </summary>
        EmailAccount m_CurrentAccount = null;

        /// <summary>
        /// 存放账号与对应邮件msgID的Hashtable
        /// </summary>
        Hashtable m_htList = null;

        /// <summary>
        /// 存放邮件索引号
        /// </summary>
        List<int> m_eIndexList = null;

        /// <summary>
        /// 开始时间
        /// </summary>
        DateTime m_BeginTime;

        /// <summary>
        /// 已经收取的数量
        /// </summary>
        int m_CurrentCount = 0;

        /// <summary>
        /// 处理事务类
        /// </summary>
        DealEmail m_DealEM = null;

        /// <summary>
        /// 处理邮件类
        /// </summary>
        FetchEmails m_FetchEmails = null;

        /// <summary>
        /// 是否中断取邮件
        /// </summary>
        private bool m_IsBreak = false;

        #endregion

        #region events

        /// <summary>
        /// 状态值
        /// </summary>
        public enum ReceiveState :int
        {
            EmailCount = 0, //邮件总数和大小
            /// <summary>
            /// Connect has the same value 0 as EmailCount, so a handler switching on State sees
            /// both as one case; only EmailCount is raised here.
            /// </summary>
            Connect = EmailCount, //连接服务器后得到的邮件总数 (eMails)
            Over=1,//邮件收取结束
            Size=2//已经收取的大小
        }

        /// <summary>
        /// 传送邮件收取情况的事件
        /// </summary>
        public event ReceiveEmailEvent OnReceiveEmail;

        /// <summary>
        /// 邮件处理进度的事件
        /// </summary>
        public event EmailProcess OnEmailProcess;

        /// <summary>
        /// 初始化邮件处理事件
        /// </summary>
        /// <param name="count">邮件总数</param>
        /// <param name="vSize">邮件总大小</param>
        private delegate void InitialEmailProcess(int count, int vSize);

        /// <summary>
        /// 邮件处理事件
        /// </summary>
        /// <param name="vSize">邮件大小</param>
        public delegate void EmailProcess(int vSize);

        /// <summary>
        /// The meaning of count depends on State: the number of new messages for EmailCount, total
        /// bytes for Size, and 0 for Over.
        /// </summary>
        public delegate void ReceiveEmailEvent(ReceiveState State, int count);

        #endregion

        #region 初始化

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ProgressBarControl progressBarEmail;
        private DevExpress.XtraEditors.LabelControl lblTotalSize;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblSpeed;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnInfo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblCurentCount;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTask;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns are added in the order id, img, task, taskstate, and ResetRecord addresses
        /// them by those positions. The image combo maps values 0, 1 and 2 to the three images of
        /// imageList2 and 3 to no image.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_RetrieveEmails));
            this.progressBarEmail = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblTotalSize = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblCurentCount = new DevExpress.XtraEditors.LabelControl();
            this.lblSpeed = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnInfo = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridViewTask = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBarEmail
            // 
            this.progressBarEmail.Location = new System.Drawing.Point(11, 28);
            this.progressBarEmail.Name = "progressBarEmail";
            this.progressBarEmail.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.progressBarEmail.Properties.ShowTitle = true;
            this.progressBarEmail.Size = new System.Drawing.Size(314, 18);
            this.progressBarEmail.TabIndex = 7;
            this.progressBarEmail.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.progressBarEmail_FormatEditValue);
            // 
            // lblTotalSize
            // 
            this.lblTotalSize.Location = new System.Drawing.Point(9, 1);
            this.lblTotalSize.Name = "lblTotalSize";
            this.lblTotalSize.Size = new System.Drawing.Size(36, 14);
            this.lblTotalSize.TabIndex = 8;
            this.lblTotalSize.Text = "总大小";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblCurentCount);
            this.panelControl1.Controls.Add(this.lblSpeed);
            this.panelControl1.Controls.Add(this.lblTotalSize);
            this.panelControl1.Location = new System.Drawing.Point(2, 65);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(422, 55);
            this.panelControl1.TabIndex = 9;
            // 
            // lblCurentCount
            // 
            this.lblCurentCount.Location = new System.Drawing.Point(9, 21);
            this.lblCurentCount.Name = "lblCurentCount";
            this.lblCurentCount.Size = new System.Drawing.Size(70, 14);
            this.lblCurentCount.TabIndex = 9;
            this.lblCurentCount.Text = "labelControl2";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Location = new System.Drawing.Point(9, 39);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(70, 14);
            this.lblSpeed.TabIndex = 9;
            this.lblSpeed.Text = "labelControl2";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(339, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "停止";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Location = new System.Drawing.Point(339, 37);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(75, 23);
            this.btnInfo.TabIndex = 11;
            this.btnInfo.Text = "隐藏";
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(3, 127);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(422, 14);
            this.labelControl1.TabIndex = 8;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "(34,19).png");
            this.imageList2.Images.SetKeyName(1, "(01,10).png");
            this.imageList2.Images.SetKeyName(2, "(02,34).png");
            // 
            // gridControl1
            // 
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(5, 143);
            this.gridControl1.MainView = this.gridViewTask;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemImageComboBox1});
            this.gridControl1.Size = new System.Drawing.Size(419, 111);
            this.gridControl1.TabIndex = 12;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTask});
            // 
            // gridViewTask
            // 
            this.gridViewTask.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumn2});
            this.gridViewTask.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewTask.GridControl = this.gridControl1;
            this.gridViewTask.Images = this.imageList2;
            this.gridViewTask.Name = "gridViewTask";
            this.gridViewTask.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewTask.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewTask.OptionsView.ShowGroupPanel = false;
            this.gridViewTask.OptionsView.ShowIndicator = false;
            this.gridViewTask.OptionsView.ShowVertLines = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "id";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn3
            // 
            this.gridColumn3.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gridColumn3.FieldName = "img";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 29;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 3, -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imageList2;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "任务";
            this.gridColumn1.FieldName = "task";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 240;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "状态";
            this.gridColumn2.FieldName = "taskstate";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 104;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // frm_RetrieveEmails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 258);
            this.ControlBox = false;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.progressBarEmail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_RetrieveEmails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "邮件收取进度信息";
            ((System.ComponentModel.ISupportInitialize)(this.progressBarEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frm_RetrieveEmails(List<EmailAccount> emailAccountList)
        {
            // Any exception here is only written to userinfo.log; the form is still constructed.
            try
            {
                InitializeComponent();
                // The receiving runs on a pool thread and hands its changes of this window to the
                // UI thread when InvokeRequired says so, which it can only once the window has a
                // handle: the window is hidden, not shown, until the user asks for it.
                CreateHandle();
                // With a null list the collections stay null and the grid gets no data source.
                if (emailAccountList == null) return;
                // The list is kept by reference, and GetNextAccount removes each account from it
                // when done, so the caller's list empties as receiving goes on.
                m_EmailAccountList = emailAccountList;
                m_htList = new Hashtable();
                m_eIndexList = new List<int>();

                Utility.Log = true;

                // Maximum is set later by SetProgressMax to the total byte size of the new mail.
                progressBarEmail.Properties.Minimum = 0;
                progressBarEmail.Position = 0;

                lblTotalSize.Text = "正在准备收取邮件,请稍候...";
                lblCurentCount.Text = "已收取数:";
                lblSpeed.Text = "已收取大小:";

                InitializationDataSource();
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "连接接收邮件服务器，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        #endregion
 
        #region 收取邮件

        /// <summary>
        /// 开始单线程收取邮件线程
        /// </summary>
        public void StartReceiveEmails()
        {
            //开始收取邮件
            ThreadPool.QueueUserWorkItem(ReceiveAllEmails); 
        }

        /// <summary>
        /// 初始化邮件总数与邮件总大小
        /// </summary>
        /// <returns></returns>
        private bool PrepareToFectch(ref Hashtable htList)
        {
            try
            {
                int totalSize = 0;
                int emailCount = 0;
                DealEmail deal = new DealEmail();
                // One client serves every account in turn; the Disconnect at the top of the loop
                // covers an account that threw while still connected.
                POPClient client = new POPClient();
                foreach (EmailAccount e in m_EmailAccountList)
                {
                    try
                    {
                        if (client.Connected) client.Disconnect();
                        List<int> eIndexList = new List<int>();

                        // The port is stored as text and parsed here; SSL is used only when the
                        // account's security type is SSL.
                        client.Connect(e.ReceiveServer, int.Parse(e.PopPort), (e.EmailRetrieveSecurity == EmailSecurityType.SSL));
                        client.Authenticate(e.UserEmail, e.LoginPassword);
                        // LIST gives message number to size, both as strings, and these strings
                        // are what SlipEmailSize later trims and sums.
                        Dictionary<string, string> emailList = client.LIST();
                        // All stored mail records are loaded again for each account and compared
                        // against every header below.
                        IObjectSet emailRecord = deal.SearchEmailAll();

                        foreach (KeyValuePair<string, string> item in emailList)
                        {
                            try
                            {
                                Application.DoEvents();
                                // Only the header is fetched, enough to compare Message-ID, date
                                // and sender.
                                OpenPOP.MIMEParser.Message m = client.GetMessageHeader(int.Parse(item.Key));
                                if (m != null)
                                {
                                    // With no stored records every message whose header came back
                                    // counts as new.
                                    if (emailRecord == null || emailRecord.Count <= 0)
                                        eIndexList.Add(int.Parse(item.Key));
                                    else
                                    {
                                        //邮件判断有2种情况，1是Message-ID相同， 2是发送时间和发送者完全相同。只要这2种情况之一成立则视为同一邮件。
                                        bool isExist = false;
                                        // A stored mail matches when its MailId equals the
                                        // header's Message-ID, or else when its received time text
                                        // contains the header Date and its sender equals
                                        // FromEmail. A header with a different Message-ID but the
                                        // same date and sender is therefore treated as already
                                        // received.
                                        foreach (Email em in emailRecord)
                                        {
                                            if (!em.MailId.Equals(m.MessageID))
                                            {
                                                if (!em.EmailReceivedTime.ToString().Contains(m.Date) || !em.EmailFrom.Equals(m.FromEmail))
                                                    continue;
                                            }
                                            isExist = true;
                                            break;
                                        }
                                        if (!isExist) eIndexList.Add(int.Parse(item.Key));
                                    }
                                }
                            }
                            catch
                            {
                                // A message whose header fails is left out of eIndexList, so
                                // SlipEmailSize drops it and it is not fetched in this run.
                                Application.DoEvents();
                                continue;
                            }
                        }
                        // An account without new messages gets no m_htList entry and no grid row,
                        // and GetOneAccount later passes over it.
                        if (eIndexList.Count > 0)
                        {
                            int etotalSize = SlipEmailSize(ref emailList, eIndexList);
                            // Two accounts with the same EmailId make Add throw, which lands in
                            // the per-account catch below.
                            htList.Add(e.EmailId, emailList);
                            totalSize = totalSize + etotalSize;
                            emailCount = emailCount + eIndexList.Count;
                        }
                        client.Disconnect();

                        Application.DoEvents();
                    }
                    catch(Exception ex)
                    {
                        // A failed connection, login or listing shows a message, is logged, and
                        // the loop goes on with the next account; its messages are not counted.
                        MessageBox.Show("连接邮件服务器 <" + e.ReceiveServer + "> 失败，请确认此服务器是否可用。", "系统提示");
                        Util.WriterLog(DateTime.Now.ToString() + "连接邮件服务器：" + e.UserEmail + " ，出错：" + ex.Message.ToString(), "userinfo.log");
                        Application.DoEvents();
                    }
                }
                // Raised even when the count is 0, before deciding whether to go on.
                if(OnReceiveEmail !=null) OnReceiveEmail(ReceiveState.EmailCount,emailCount);

                // Nothing new: the progress maximum is never set and ReceiveAllEmails stops
                // without calling GetOneAccount.
                if (emailCount == 0) return false;
                // The maximum is in bytes, not messages, because SetProgress adds byte deltas to
                // Position.
                SetProgressMax(emailCount, totalSize);

                if (OnReceiveEmail != null) OnReceiveEmail(ReceiveState.Size, totalSize);

                // Adds one grid row per account that has new mail.
                AddRecord(m_EmailAccountList, htList);

                return true;
            }
            catch(Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "收取邮件总数、数据总大小，出错：　" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// 多线程方式收取邮件
        /// </summary>
        private void ReceiveAllEmails(object o)
        {
            // Runs on a pool thread; a fresh FetchEmails is created each run and its events are
            // wired before any fetching starts.
            try
            {
                //准备收取邮件
                m_DealEM = new DealEmail();
                m_FetchEmails = new FetchEmails(m_DealEM);
                m_FetchEmails.OnEmailProcess += new FetchEmails.EmailProcess(m_FetchEmails_OnEmailProcess);
                m_FetchEmails.OnRetrieveOneEmail += new FetchEmails.RetrieveOneEmail(m_FetchEmails_OnRetrieveOneEmail);

                if (PrepareToFectch(ref m_htList) && m_htList.Count > 0)
                {
                    m_BeginTime = DateTime.Now;
                    // The stop button may have been pressed during the slow preparation phase.
                    if (!m_IsBreak)
                        GetOneAccount();
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "调用准备取邮件的方法时出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 获取一个邮件账号用于收取邮件
        /// </summary>
        private void GetOneAccount()
        {
            // Always works on index 0; GetNextAccount removes that entry, so m_EmailAccountList
            // behaves as a queue.
            try
            {
                if (m_EmailAccountList.Count > 0)
                {
                    m_eIndexList.Clear();

                    m_CurrentAccount = m_EmailAccountList[0];
                    if (m_CurrentAccount != null)
                    {
                        // An account missing from m_htList gives null here and is skipped through
                        // GetNextAccount.
                        System.Collections.Generic.Dictionary<string, string> emailList = (System.Collections.Generic.Dictionary<string, string>)m_htList[m_CurrentAccount.EmailId];
                        if (emailList != null && emailList.Count > 0)
                        {
                            foreach (string e in emailList.Keys)
                            {
                                m_eIndexList.Add(int.Parse(e));
                            }
                            // If the connection fails the account moves on without its grid row
                            // changing state.
                            bool isConned = m_FetchEmails.ConnEmailServer(m_CurrentAccount);
                            if (isConned)
                            {
                                // Image 0 with the receiving state marks the row as in progress.
                                ResetRecord(m_CurrentAccount.EmailId, 0, "收取中...");

                                // Only the first message is started here; each later one is
                                // started from m_FetchEmails_OnRetrieveOneEmail.
                                RetrieveEmailFromAccount();
                            }
                            else GetNextAccount();
                        }
                        else GetNextAccount();
                    }
                    else GetNextAccount();
                }
                else
                {
                    //收取完成
                    m_FetchEmails.DisconnEmailServer();
                    // This branch runs only after every account has been removed; when m_IsBreak
                    // stops GetNextAccount, it is not reached and Over is raised by the stop
                    // button instead.
                    SetProgressOver(progressBarEmail.Properties.Maximum);

                    if (OnReceiveEmail != null)
                        OnReceiveEmail(ReceiveState.Over,0);
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "返回其中某个邮件账户，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 收取某个账号下的所有邮件
        /// </summary>
        private void RetrieveEmailFromAccount()
        {
            try
            {
                if (m_eIndexList.Count > 0 && !m_IsBreak)
                {
                    Application.DoEvents();
                    int eIndex = m_eIndexList[0];
                    // The index is removed before fetching, so a message that fails is not
                    // retried.
                    m_eIndexList.RemoveAt(0);
                    
                    //获取单封邮件并且保存到数据库
                    if (eIndex >= 0)
                    {
                        // The chain continues only when FetchEmails raises OnRetrieveOneEmail; if
                        // this call throws, the catch logs and nothing starts the next message.
                        m_FetchEmails.GetOneEmail(eIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "收取其中某个邮件账户下的邮件，出错：　" + ex.Message.ToString() , "userinfo.log");
            }
        }

        /// <summary>
        /// 收取一封邮件
        /// </summary>
        private void m_FetchEmails_OnRetrieveOneEmail()
        {
            // Counts messages across all accounts, including the one just finished.
            this.m_CurrentCount++;

            //设置已收取邮件数
            SetRetrieveCount(this.m_CurrentCount);

            if (m_eIndexList.Count > 0 && !m_IsBreak)
            {
                //继续取邮件
                RetrieveEmailFromAccount();
            }
            else
            {
                //收取与处理邮件分离
                m_FetchEmails.DisconnEmailServer();
                // Image 1 with the finished state marks the account's row as done.
                ResetRecord(m_CurrentAccount.EmailId, 1, "完成收取");

                //本次账号处理完毕
                GetNextAccount();
            }
        }

        /// <summary>
        /// 移动到下个账号
        /// </summary>
        private void GetNextAccount()
        {
            // Example with accounts [A, B, C] where only A and C have new mail: after A's last
            // message this removes A, GetOneAccount finds no entry for B and comes back here to
            // remove B, then C is fetched, and once C is removed the empty list leads to the
            // finishing branch. With m_IsBreak set nothing happens and the chain ends.
            if (m_EmailAccountList.Count > 0 && !m_IsBreak)
            {
                //删除本账号
                m_EmailAccountList.RemoveAt(0);

                GetOneAccount();
            }
        }


        /// <summary>
        /// 处理邮件的进度
        /// </summary>
        /// <param name="vSize"></param>
        private void m_FetchEmails_OnEmailProcess(int vSize)
        {
            //设置进度条
            SetProgress(vSize);

            // Forwards the same byte delta to outside listeners after the bar is updated.
            if (OnEmailProcess != null)
                OnEmailProcess(vSize);
        }

        #endregion

        #region 线程控制相关

        /// <summary>
        /// 设置收取邮件数量、邮件总大小
        /// </summary>
        /// <param name="count">邮件总数</param>
        /// <param name="vSize">邮件总大小</param>
        private void SetProgressMax(int count, int vSize)
        {
            // BeginInvoke queues the call on the UI thread and returns at once, so the worker does
            // not wait for the window; the same pattern is used by every setter below.
            if (this.InvokeRequired)
            {
                object[] objParams = new object[] { count, vSize };
                this.BeginInvoke(new InitialEmailProcess(SetProgressMax), objParams);
                return;
            }

            lblTotalSize.Text = "邮件总数:" + count.ToString() + "，总大小 " + PubUtil.HRSize(vSize);
            lblCurentCount.Text = "已收取" + "0封";
            progressBarEmail.Properties.Maximum = vSize;

            // The window is enlarged once the counts are known.
            this.Height = 290;
        }

        /// <summary>
        /// 设置当前进度
        /// </summary>
        /// <param name="vSize">当前大小值</param>
        private void SetProgress(int vSize)
        {
            if (this.InvokeRequired)
            {
                object[] objParams = new object[] { vSize };
                this.BeginInvoke(new EmailProcess(SetProgress), objParams);
                return;
            }

            // vSize is a delta, not a total: Position 1000 plus a report of 500 becomes 1500.
            progressBarEmail.Position = progressBarEmail.Position + vSize;
            // Transferred size, rate and remaining time all derive from Position, Maximum and
            // m_BeginTime.
            lblSpeed.Text = "已传输 " + PubUtil.HRSize(progressBarEmail.Position) + "，" + PubUtil.GetHRByteRateString(progressBarEmail.Position, m_BeginTime) + "，剩余时间 " + PubUtil.GetHRRemainingTime(progressBarEmail.Properties.Maximum, progressBarEmail.Position, m_BeginTime);
        }

        /// <summary>
        /// 设置已收取邮件总数
        /// </summary>
        /// <param name="currentCount">当前数量</param>
        private void SetRetrieveCount(int currentCount)
        {
            if (this.InvokeRequired)
            {
                object[] objParams = new object[] { currentCount };
                // EmailProcess is reused because its single int parameter matches this method.
                this.BeginInvoke(new EmailProcess(SetRetrieveCount), objParams);
                return;
            }
            lblCurentCount.Text = "已收取" + currentCount.ToString() + "封";
        }

        /// <summary>
        /// 进度条执行完毕，供外界调用
        /// </summary>
        /// <param name="vSize"></param>
        private void SetProgressOver(int vSize)
        {
            if (this.InvokeRequired)
            {
                object[] objParams = new object[] { vSize };
                this.BeginInvoke(new EmailProcess(SetProgressOver), objParams);
                return;
            }

            // Sets an absolute position, unlike SetProgress, so the bar reaches its end even when
            // the reported deltas sum to less.
            progressBarEmail.Position = vSize;
        }


        /// <summary>
        /// 根据每个账号返回的邮件大小。切片处理邮件总大小
        /// </summary>
        /// <param name="sizeList">返回的Email列表MAP</param>
        /// <param name="emailList">指定获取得Email列表</param>
        /// <returns></returns>
        private int SlipEmailSize(ref System.Collections.Generic.Dictionary<string, string> sizeList, List<int> emailList)
        {
            // Removal happens in a second pass because removing from a Dictionary while
            // enumerating its Keys throws. Keys is sized to the full count and unused slots stay
            // null, hence the null check. Example: sizeList {1:"1200", 2:"800", 3:"500"} with
            // emailList [2] gives Keys ["1","3",null]; after removal sizeList is {2:"800"} and 800
            // is returned.
            try
            {
                string[] Keys = new string[sizeList.Count];
                int index = 0;
                //遍历取邮件
                foreach (string key in sizeList.Keys)
                {
                    int iKey = int.Parse(key);
                    if (emailList.IndexOf(iKey) < 0)
                    {
                        Keys[index++] = iKey.ToString();
                    }
                    Application.DoEvents();
                }
                for (int i = 0; i < Keys.Length; i++)
                {
                    if (Keys[i] != null && !Keys[i].Equals(""))
                    {
                        sizeList.Remove(Keys[i]);
                    }
                    Application.DoEvents();
                }
                if (sizeList.Count > 0)
                {
                    int vSize = 0;
                    foreach (string value in sizeList.Values)
                        vSize = vSize + int.Parse(value);
                    return vSize;
                }
                else return 0;
            }
            catch (Exception ex)
            {
                // Any parse failure returns 0, though sizeList may already be partly trimmed.
                Util.WriterLog(DateTime.Now.ToString() + "处理邮件大小，出错：　" + ex.Message.ToString(), "userinfo.log");
                return 0;
            }
        }

        /// <summary>
        /// 初始化进度显示
        /// </summary>
        private void InitializationDataSource()
        {
            // Column names must match the grid column FieldNames (id, img, task, taskstate) for
            // the rows to show.
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataColumn dc1 = new System.Data.DataColumn();
            dc1.ColumnName = "id";
            dt.Columns.Add(dc1);
            DataColumn dc2 = new System.Data.DataColumn();
            dc2.ColumnName = "img";
            dc2.DataType = System.Type.GetType("System.Int32");
            dt.Columns.Add(dc2);
            DataColumn dc3 = new System.Data.DataColumn();
            dc3.ColumnName = "task";
            dt.Columns.Add(dc3);
            DataColumn dc4 = new System.Data.DataColumn();
            dc4.ColumnName = "taskstate";
            dt.Columns.Add(dc4);

            gridControl1.DataSource = dt;
        }

        private delegate void DAddRecord(List<EmailAccount> accounts, Hashtable list);

        /// <summary>
        /// 增加进度记录
        /// </summary>
        private void AddRecord(List<EmailAccount> accounts, Hashtable list)
        {
            // Called from the worker thread after preparation, so it marshals itself to the UI
            // thread first.
            if (this.InvokeRequired)
            {
                object[] objParams = new object[] { accounts, list };
                this.BeginInvoke(new DAddRecord(AddRecord), objParams);
                return;
            }
            try
            {
                //获取数据源
                System.Data.DataTable dt = gridControl1.DataSource as System.Data.DataTable;
                if (dt != null)
                {
                    ICollection keys = list.Keys;
                    string[] key = new string[keys.Count];
                    // Keys are copied to an array before the loop over them.
                    keys.CopyTo(key, 0);
                    for (int i = 0; i < key.Length; i++)
                    {
                        string id = key[i];
                        System.Collections.Generic.Dictionary<string, string> item = list[id] as System.Collections.Generic.Dictionary<string, string>;
                        if (item != null)
                        {
                            EmailAccount eacc = accounts.Find(ea => ea.EmailId.Equals(id));
                            if (eacc != null)
                            {
                                // Row values follow column order: account id, image value 3 (no
                                // image, not yet started), the account address, and an empty
                                // state.
                                dt.Rows.Add(id, 3, eacc.UserEmail, "");
                                gridControl1.RefreshDataSource();
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "收取邮件，把当前账号加到进度列表，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        private delegate void DresetAccountState(string id, int img, string state);

        /// <summary>
        /// 重置账号状态
        /// </summary>
        /// <param name="id">账号标志</param>
        /// <param name="img">状态图标</param>
        /// <param name="state">状态</param>
        private void ResetRecord(string id, int img, string state)
        {
            // Rows are found by comparing the id cell text, and every matching row is updated.
            if (this.InvokeRequired)
            {
                object[] objParams = new object[] { id, img, state };
                this.BeginInvoke(new DresetAccountState(ResetRecord), objParams);
                return;
            }
            try
            {
                //遍历
                for (int i = 0; i < gridViewTask.RowCount; i++)
                {
                    if (gridViewTask.GetRowCellValue(i, gridViewTask.Columns[0]).ToString().Equals(id))
                    {
                        // Columns[1] is img and Columns[3] is taskstate, by the order set in
                        // InitializeComponent.
                        gridViewTask.SetRowCellValue(i, gridViewTask.Columns[1], img);
                        gridViewTask.SetRowCellValue(i, gridViewTask.Columns[3], state);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "收取邮件，把当前账号加到进度列表，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        #endregion

        private delegate void ReceiveHandler();

    
        #region 界面控制相关
        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "确定要终止收取邮件吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.No) return;
            // Over is raised at once, before the worker stops; a message already downloading still
            // finishes.
            if (OnReceiveEmail != null)
                OnReceiveEmail(ReceiveState.Over, 0);

            // The flag takes effect only at the next check in RetrieveEmailFromAccount, the
            // retrieve callback or GetNextAccount.
            m_IsBreak = true;
        }

        /// <summary>
        /// 隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            // Only hides the window; receiving goes on, and the handle made in the constructor
            // keeps the BeginInvoke calls working.
            this.Hide();
        }

        #endregion

        private void progressBarEmail_FormatEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            // Drops any fractional part from the displayed value, so "37.5" shows as "37"; an
            // empty value is left alone.
            string vValue = e.Value.ToString();
            if(!vValue.Equals("") && vValue.Contains("."))
            {
                string[] vValues = vValue.Split('.');
                if(vValues.Length > 1) e.Value = vValues[0];
            }
        }



    }
}
