/*
 * Shows a monitored chat session in a panel and times it. The panel also lets the supervisor
 * export the transcript or raise events to end or take over the session. StartScrutiny sets the
 * title and start time, starts the one-second timer and renders the first chat content. Later
 * calls to AddChatContent append to one HTML buffer and re-render all of it. SetDisplayInfo ends
 * monitoring: it freezes the timer, disables the force buttons and sends a single archive message
 * over the current connection. The close, end and take-over actions build a Jid from the control's
 * Name, so that string is what listeners receive.
 */
using System;
using System.IO;
using System.Windows.Forms;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using IxdaVia;
using DevExpress.XtraEditors;
using Model;
using agsXMPP;
using agsXMPP.protocol.iq.roster;

namespace SydeTix.UserControl
{
    public class ScrutinyControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the whole HTML transcript so far. Each append hands the full string to the browser
        /// again, so it only grows.
        /// </summary>
        private string m_Document = "";
        private string m_ScrutinyNickName;
        private string m_SeesionNickName;
        //坐席Name
        private Jid _agentJid;
        //个体用户名
        public Jid AgentJid
        {
            get { return _agentJid; }
            set { _agentJid = value; }
        }
        /// <summary>
        /// Holds elapsed seconds, minutes and hours at indexes 0, 1 and 2. Only timerTimeLong_Tick
        /// changes them.
        /// </summary>
        private int[] loginTime = new int[3];
        private string m_SesseionTitle = "";
        /// <summary>
        /// Set once the archive message is sent, so a repeated SetDisplayInfo sends nothing more.
        /// </summary>
        private bool m_isArchive = false;//是否已经存档
        /// <summary>
        /// 强行结束会话
        /// </summary>
        public event PuHalder onOverSession;
        /// <summary>
        /// 强行加入对话
        /// </summary>
        public event PuHalder onFwordSession;
        /// <summary>
        /// 关闭此监控窗口
        /// </summary>
        public event PuHandle onCloseEvent;
        /// <summary>
        /// PuHalder carries only the session Jid, while PuHandle also carries the agent Jid first.
        /// </summary>
        public delegate void PuHalder(Jid jid);
        public delegate void PuHandle(Jid agentJid, Jid jid);

        private System.ComponentModel.IContainer components = null;
        private IxdaVia.UserControl.ExWebBrowser wbsInfo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnOutPutInfo;
        private DevExpress.XtraEditors.SimpleButton btnCoerceOver;
        private DevExpress.XtraEditors.SimpleButton btnCoerceReplace;
        private DevExpress.XtraEditors.PictureEdit picClose;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl lblStartTime;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblTimeLong;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.Timer timerTimeLong;

        /// <param name="SyNaickName">监控用户的昵称</param>
        /// <param name="SnNickName">被监控者的昵称</param>
        /// <param name="agentJid">坐席的唯一名</param>
        /// <param name="isRequestUser">请求监控的用户</param>
        public ScrutinyControl(string SyNaickName, string SnNickName, Jid agentJid, bool isRequestUser)
        {
            InitializeComponent();
            m_ScrutinyNickName = SyNaickName;
            m_SeesionNickName = SnNickName;
            _agentJid = agentJid;
            // Only the requesting supervisor keeps the end and take-over buttons; other viewers
            // can still watch and export.
            if (!isRequestUser)
            {
                btnCoerceOver.Visible = false;
                btnCoerceReplace.Visible = false;
            }
        }
        /// <summary>
        /// 开始监控会话
        /// </summary>
        /// <param name="ChatContent">聊天内容</param>
        public void StartScrutiny(string ChatContent)
        {
            // Cuts the name at its last '[': "Ann[a][web]" gives "Ann[a]", and a name without '['
            // is kept whole.
            int bracketIndex = m_SeesionNickName.LastIndexOf('[');
            string snickname = bracketIndex >= 0 ? m_SeesionNickName.Substring(0, bracketIndex) : m_SeesionNickName;
            m_SesseionTitle = m_ScrutinyNickName + "与" + snickname + "的会话";
            lblInfo.Text = m_SesseionTitle;
            // This local-time text is reused later as the export file name suffix and as the
            // archive start time.
            lblStartTime.Text = DateTime.Now.ToString();
            timerTimeLong.Enabled = true;
            AddChatContent(ChatContent);
        }

        public void AddChatContent(string Content)
        {
            // A null is ignored, but an empty string still reassigns DocumentText and reloads the
            // page.
            if (Content != null)
            {
                m_Document += Content;
                // Reassigning DocumentText reloads the page, which raises DocumentCompleted and
                // scrolls to the bottom.
                wbsInfo.DocumentText = m_Document;
            }
        }

        public void pictureEdit1_Click(object sender, EventArgs e)
        {
            if (onCloseEvent != null)
                onCloseEvent(_agentJid, new Jid(this.Name));
        }

        private void timerTimeLong_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms. From 00:59:59 the seconds reach 60 and reset, the minutes carry
            // to 60 and reset, and the display becomes 01:00:00. Hours never wrap.
            loginTime[0]++;
            if (loginTime[0] >= 60)
            {
                loginTime[0] = 0;
                loginTime[1]++;
            }
            if (loginTime[1] >= 60)
            {
                loginTime[1] = 0;
                loginTime[2]++;
            }
            // Pads each part to two digits; hours of 100 or more show all their digits.
            string strHours = loginTime[2] < 10 ? "0" + loginTime[2] : loginTime[2].ToString();
            string strMinutes = loginTime[1] < 10 ? "0" + loginTime[1] : loginTime[1].ToString();
            string strSecond = loginTime[0] < 10 ? "0" + loginTime[0] : loginTime[0].ToString();
            lblTimeLong.Text = strHours + ":" + strMinutes + ":" + strSecond;
        }

        /// <summary>
        /// Marks the session as over: the shown duration stops, the force actions are disabled, and
        /// the archive message goes out.
        /// </summary>
        public void SetDisplayInfo(string info)
        {
            lblInfo.Text = info;
            timerTimeLong.Enabled = false;
            btnCoerceReplace.Enabled = false;
            btnCoerceOver.Enabled = false;
            ArchiveToServiceProject();
        }

        private void wbsInfo_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Setting ScrollTop past the end makes the browser scroll to its maximum, so the
            // newest message is visible.
            wbsInfo.Document.Body.ScrollTop = Int32.MaxValue;
        }
        //导出聊天记录
        private void btnOutPutInfo_Click(object sender, EventArgs e)
        {
            SaveFileDialog ofd = new SaveFileDialog();
            string title = this.m_SesseionTitle+ "[" + this.lblStartTime.Text + "]";
            // Colons from the start time become full-width colons, because ':' is not allowed in
            // Windows file names.
            ofd.FileName = title.Replace(':','：');
            ofd.Title = "导出聊天记录";
            ofd.DefaultExt = "html";
            ofd.Filter = "网页文件 (*.html)|*.html";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string filename = ofd.FileName;
                // Any failure while writing is reported only with a message box.
                try
                {
                    // The false argument overwrites an existing file instead of appending.
                    StreamWriter sw = new StreamWriter(filename, false);
                    sw.Write(m_Document);
                    sw.Flush();
                    sw.Close();
                }
                catch
                {
                    MessageBox.Show("导出失败");
                }
            }
        }
        //强行结束聊天
        private void btnCoerceOver_Click(object sender, EventArgs e)
        {
            // The Jid comes from this control's Name, not from _agentJid.
            if (onOverSession != null)
                onOverSession(new Jid(this.Name));
        }
        //强行加入该对话
        private void btnCoerceReplace_Click(object sender, EventArgs e)
        {
            if (onFwordSession != null)
                onFwordSession(new Jid(this.Name));
        }

        //监管信息归档
        private void ArchiveToServiceProject()
        {
            // Guarded by m_isArchive, so the archive is sent at most once per control.
            if (!m_isArchive)
            {
                agsXMPP.protocol.client.Message msg = new agsXMPP.protocol.client.Message();
                msg.GenerateId();
                msg.Type = MessageType.NONE;
                // The attribute is named after the enum type and holds the enum member's name as
                // text.
                msg.Attributes.Add(typeof(FaqMessageType).Name, FaqMessageType.AgentSuperviseArchive.ToString());
                // The leader is the logged-in user of the current connection, and the target is
                // _agentJid paired with m_ScrutinyNickName.
                msg.Attributes.Add("LeaderAgentNo", AgsConnection.CurrentAgsConnection.MyJid.ToString());
                msg.Attributes.Add("LeaderAgentName", AgsConnection.CurrentAgsConnection.UserName);
                msg.Attributes.Add("TargetAgentNo", this._agentJid.ToString());
                msg.Attributes.Add("TargetAgentName", this.m_ScrutinyNickName);
                // Start and duration are read back from label text, so they carry exactly the
                // displayed formatting.
                msg.Attributes.Add("SuperviseStart", lblStartTime.Text);
                msg.Attributes.Add("SuperviseEnd", DateTime.Now.ToString());
                msg.Attributes.Add("SuperviseDuration", this.lblTimeLong.Text);
                // The message goes to the connection's ServiceJid rather than to either chat
                // party.
                msg.To = AgsConnection.CurrentAgsConnection.ServiceJid;
                AgsConnection.CurrentAgsConnection.Send(msg);
                m_isArchive = true;
            }
        }

        private void picClose_EditValueChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer gets a 1000 ms interval here but stays disabled until StartScrutiny enables
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrutinyControl));
            this.wbsInfo = new IxdaVia.UserControl.ExWebBrowser();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblTimeLong = new DevExpress.XtraEditors.LabelControl();
            this.lblStartTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.picClose = new DevExpress.XtraEditors.PictureEdit();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnOutPutInfo = new DevExpress.XtraEditors.SimpleButton();
            this.btnCoerceOver = new DevExpress.XtraEditors.SimpleButton();
            this.btnCoerceReplace = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.timerTimeLong = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // wbsInfo
            // 
            this.wbsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbsInfo.Location = new System.Drawing.Point(2, 2);
            this.wbsInfo.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbsInfo.Name = "wbsInfo";
            this.wbsInfo.Size = new System.Drawing.Size(328, 319);
            this.wbsInfo.TabIndex = 0;
            this.wbsInfo.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbsInfo_DocumentCompleted);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblTimeLong);
            this.panelControl1.Controls.Add(this.lblStartTime);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.picClose);
            this.panelControl1.Controls.Add(this.lblInfo);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(332, 61);
            this.panelControl1.TabIndex = 1;
            // 
            // lblTimeLong
            // 
            this.lblTimeLong.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblTimeLong.Appearance.Options.UseBackColor = true;
            this.lblTimeLong.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTimeLong.Location = new System.Drawing.Point(166, 37);
            this.lblTimeLong.Name = "lblTimeLong";
            this.lblTimeLong.Size = new System.Drawing.Size(54, 14);
            this.lblTimeLong.TabIndex = 5;
            this.lblTimeLong.Text = "00:00:00";
            // 
            // lblStartTime
            // 
            this.lblStartTime.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblStartTime.Appearance.Options.UseBackColor = true;
            this.lblStartTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStartTime.Location = new System.Drawing.Point(8, 37);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(120, 14);
            this.lblStartTime.TabIndex = 5;
            this.lblStartTime.Text = "2008-00-00 00:00:00";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(135, 37);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(28, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "时长:";
            // 
            // picClose
            // 
            this.picClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.EditValue = resources.GetObject("picClose.EditValue");
            this.picClose.Location = new System.Drawing.Point(300, 4);
            this.picClose.Name = "picClose";
            this.picClose.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picClose.Size = new System.Drawing.Size(25, 22);
            this.picClose.TabIndex = 3;
            this.picClose.ToolTip = "关闭此监控窗";
            this.picClose.EditValueChanged += new System.EventHandler(this.picClose_EditValueChanged);
            this.picClose.Click += new System.EventHandler(this.pictureEdit1_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblInfo.Appearance.Options.UseForeColor = true;
            this.lblInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblInfo.Location = new System.Drawing.Point(8, 8);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(132, 14);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "请稍候正在等待坐席响应";
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.LineVisible = true;
            this.labelControl5.Location = new System.Drawing.Point(1, 22);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(331, 14);
            this.labelControl5.TabIndex = 4;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnOutPutInfo);
            this.panelControl2.Controls.Add(this.btnCoerceOver);
            this.panelControl2.Controls.Add(this.btnCoerceReplace);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 384);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(332, 38);
            this.panelControl2.TabIndex = 2;
            // 
            // btnOutPutInfo
            // 
            this.btnOutPutInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOutPutInfo.Location = new System.Drawing.Point(262, 8);
            this.btnOutPutInfo.Name = "btnOutPutInfo";
            this.btnOutPutInfo.Size = new System.Drawing.Size(63, 23);
            this.btnOutPutInfo.TabIndex = 0;
            this.btnOutPutInfo.Text = "导出会话";
            this.btnOutPutInfo.Click += new System.EventHandler(this.btnOutPutInfo_Click);
            // 
            // btnCoerceOver
            // 
            this.btnCoerceOver.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCoerceOver.Location = new System.Drawing.Point(194, 8);
            this.btnCoerceOver.Name = "btnCoerceOver";
            this.btnCoerceOver.Size = new System.Drawing.Size(63, 23);
            this.btnCoerceOver.TabIndex = 0;
            this.btnCoerceOver.Text = "强行终止";
            this.btnCoerceOver.Click += new System.EventHandler(this.btnCoerceOver_Click);
            // 
            // btnCoerceReplace
            // 
            this.btnCoerceReplace.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCoerceReplace.Location = new System.Drawing.Point(126, 8);
            this.btnCoerceReplace.Name = "btnCoerceReplace";
            this.btnCoerceReplace.Size = new System.Drawing.Size(63, 23);
            this.btnCoerceReplace.TabIndex = 0;
            this.btnCoerceReplace.Text = "强行接管";
            this.btnCoerceReplace.Click += new System.EventHandler(this.btnCoerceReplace_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.wbsInfo);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 61);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(332, 323);
            this.panelControl3.TabIndex = 3;
            // 
            // timerTimeLong
            // 
            this.timerTimeLong.Interval = 1000;
            this.timerTimeLong.Tick += new System.EventHandler(this.timerTimeLong_Tick);
            // 
            // ScrutinyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Name = "ScrutinyControl";
            this.Size = new System.Drawing.Size(332, 422);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
