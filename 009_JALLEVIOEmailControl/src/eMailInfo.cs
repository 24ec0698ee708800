/*
 * Shows one stored e-mail inside a DevExpress user control: a header with subject, sender,
 * receiver and received time, an archive section for some mailbox types, a row of attachment
 * entries, and the body in an embedded browser. SetDataInfo is the entry point. It clears the view
 * with ClearTxt, loads the mail through DealEmail, fills the labels, then calls ShowArchiveInfo
 * and ShowAttachment as needed. Clicks on attachment entries come back through
 * emailAttachment_OnAttachmentClick, which uses the id stored by SetDataInfo to reload the
 * attachment bytes and either open them from a Temp folder or save them where the user chooses.
 * Errors are written to userinfo.log instead of being raised to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OpenPOP.MIMEParser;
using Attachment = OpenPOP.MIMEParser.Attachment;

namespace JALLEVIO.EmailControl
{
    public class eMailInfo : XtraUserControl
    {
        private IContainer components;
        private PanelControl pnlAttachment;
        private SaveFileDialog saveFileDialog1;
        private PanelControl pnlNomalInfo;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl lblReceiver;
        private LabelControl lblSendTime;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private LabelControl lblSender;
        private LabelControl lblSubject;
        private PanelControl pnltop;
        private PanelControl pnlarchiveInfo;
        private LabelControl labelControl7;
        private PanelControl pnlLine1Container;
        private PanelControl pnlLine1;
        private LabelControl labelControl9;
        private LabelControl labelControl8;
        /// <summary>
        /// Shows the archive memo (AgentResponse.ServiceMemo) filled by ShowArchiveInfo.
        /// </summary>
        private MemoEdit archiveMem;
        private LabelControl labelControl10;
        private LabelControl lblIsOutTime;
        private LabelControl lblDealedTime;
        private LabelControl lblDealTime;
        /// <summary>
        /// Renders the mail body; SetDataInfo assigns the HTML through DocumentText.
        /// </summary>
        private IxdaVia.UserControl.ExWebBrowser exWBeMailinfo;
        private PanelControl pnlLine2;

        /// <summary>
        /// Id of the last non-blank mail passed to SetDataInfo; attachment clicks use it to reload
        /// the attachments, so SetDataInfo must run before any click can work.
        /// </summary>
        private string m_emailid = "";

        public eMailInfo()
        {
            InitializeComponent();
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
        /// The root controls are added in reverse visual order. The designer locations show the
        /// result: pnltop docks at the top (height 221), pnlAttachment sits below it at 221, and
        /// exWBeMailinfo fills the rest from 241. pnlLine2 is not docked and is placed by hand in
        /// the SizeChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            pnlAttachment = new PanelControl();
            saveFileDialog1 = new SaveFileDialog();
            pnlNomalInfo = new PanelControl();
            labelControl4 = new LabelControl();
            labelControl3 = new LabelControl();
            lblReceiver = new LabelControl();
            lblSendTime = new LabelControl();
            labelControl2 = new LabelControl();
            labelControl1 = new LabelControl();
            lblSender = new LabelControl();
            lblSubject = new LabelControl();
            pnltop = new PanelControl();
            pnlLine1Container = new PanelControl();
            pnlLine1 = new PanelControl();
            pnlarchiveInfo = new PanelControl();
            archiveMem = new MemoEdit();
            labelControl10 = new LabelControl();
            labelControl9 = new LabelControl();
            labelControl8 = new LabelControl();
            labelControl7 = new LabelControl();
            lblIsOutTime = new LabelControl();
            lblDealedTime = new LabelControl();
            lblDealTime = new LabelControl();
            pnlLine2 = new PanelControl();
            exWBeMailinfo = new IxdaVia.UserControl.ExWebBrowser();
            ((ISupportInitialize)pnlAttachment).BeginInit();
            ((ISupportInitialize)pnlNomalInfo).BeginInit();
            pnlNomalInfo.SuspendLayout();
            ((ISupportInitialize)pnltop).BeginInit();
            pnltop.SuspendLayout();
            ((ISupportInitialize)pnlLine1Container).BeginInit();
            pnlLine1Container.SuspendLayout();
            ((ISupportInitialize)pnlLine1).BeginInit();
            ((ISupportInitialize)pnlarchiveInfo).BeginInit();
            pnlarchiveInfo.SuspendLayout();
            ((ISupportInitialize)archiveMem.Properties).BeginInit();
            ((ISupportInitialize)pnlLine2).BeginInit();
            SuspendLayout();
            // 
            // pnlAttachment
            // 
            pnlAttachment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlAttachment.Dock = DockStyle.Top;
            pnlAttachment.Location = new Point(0, 221);
            pnlAttachment.Name = "pnlAttachment";
            pnlAttachment.Size = new Size(380, 20);
            pnlAttachment.TabIndex = 1;
            pnlAttachment.SizeChanged += pnlAttachment_SizeChanged;
            // 
            // pnlNomalInfo
            // 
            pnlNomalInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlNomalInfo.Controls.Add(labelControl4);
            pnlNomalInfo.Controls.Add(labelControl3);
            pnlNomalInfo.Controls.Add(lblReceiver);
            pnlNomalInfo.Controls.Add(lblSendTime);
            pnlNomalInfo.Controls.Add(labelControl2);
            pnlNomalInfo.Controls.Add(labelControl1);
            pnlNomalInfo.Controls.Add(lblSender);
            pnlNomalInfo.Controls.Add(lblSubject);
            pnlNomalInfo.Dock = DockStyle.Top;
            pnlNomalInfo.Location = new Point(0, 0);
            pnlNomalInfo.Name = "pnlNomalInfo";
            pnlNomalInfo.Size = new Size(380, 86);
            pnlNomalInfo.TabIndex = 9;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.ForeColor = Color.SteelBlue;
            labelControl4.Appearance.Options.UseForeColor = true;
            labelControl4.Location = new Point(12, 23);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(48, 14);
            labelControl4.TabIndex = 16;
            labelControl4.Text = "发送人：";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.ForeColor = Color.SteelBlue;
            labelControl3.Appearance.Options.UseForeColor = true;
            labelControl3.Location = new Point(12, 3);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(36, 14);
            labelControl3.TabIndex = 15;
            labelControl3.Text = "主题：";
            // 
            // lblReceiver
            // 
            lblReceiver.Location = new Point(78, 45);
            lblReceiver.Name = "lblReceiver";
            lblReceiver.Size = new Size(4, 14);
            lblReceiver.TabIndex = 14;
            lblReceiver.Text = " ";
            // 
            // lblSendTime
            // 
            lblSendTime.Location = new Point(77, 66);
            lblSendTime.Name = "lblSendTime";
            lblSendTime.Size = new Size(4, 14);
            lblSendTime.TabIndex = 13;
            lblSendTime.Text = " ";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.ForeColor = Color.SteelBlue;
            labelControl2.Appearance.Options.UseForeColor = true;
            labelControl2.Location = new Point(12, 45);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(48, 14);
            labelControl2.TabIndex = 12;
            labelControl2.Text = "收件人：";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.ForeColor = Color.SteelBlue;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.Location = new Point(9, 65);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(60, 14);
            labelControl1.TabIndex = 11;
            labelControl1.Text = "接收时间：";
            // 
            // lblSender
            // 
            lblSender.Location = new Point(78, 23);
            lblSender.Name = "lblSender";
            lblSender.Size = new Size(4, 14);
            lblSender.TabIndex = 10;
            lblSender.Text = " ";
            // 
            // lblSubject
            // 
            lblSubject.Location = new Point(78, 3);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new Size(4, 14);
            lblSubject.TabIndex = 9;
            lblSubject.Text = " ";
            // 
            // pnltop
            // 
            pnltop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnltop.Controls.Add(pnlLine1Container);
            pnltop.Controls.Add(pnlarchiveInfo);
            pnltop.Controls.Add(pnlNomalInfo);
            pnltop.Dock = DockStyle.Top;
            pnltop.Location = new Point(0, 0);
            pnltop.Name = "pnltop";
            pnltop.Size = new Size(380, 221);
            pnltop.TabIndex = 0;
            // 
            // pnlLine1Container
            // 
            pnlLine1Container.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlLine1Container.Controls.Add(pnlLine1);
            pnlLine1Container.Dock = DockStyle.Top;
            pnlLine1Container.Location = new Point(0, 211);
            pnlLine1Container.Name = "pnlLine1Container";
            pnlLine1Container.Size = new Size(380, 10);
            pnlLine1Container.TabIndex = 20;
            // 
            // pnlLine1
            // 
            pnlLine1.Location = new Point(6, 4);
            pnlLine1.LookAndFeel.SkinName = "Blue";
            pnlLine1.LookAndFeel.UseDefaultLookAndFeel = false;
            pnlLine1.Name = "pnlLine1";
            pnlLine1.Size = new Size(360, 2);
            pnlLine1.TabIndex = 19;
            // 
            // pnlarchiveInfo
            // 
            pnlarchiveInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlarchiveInfo.Controls.Add(archiveMem);
            pnlarchiveInfo.Controls.Add(labelControl10);
            pnlarchiveInfo.Controls.Add(labelControl9);
            pnlarchiveInfo.Controls.Add(labelControl8);
            pnlarchiveInfo.Controls.Add(labelControl7);
            pnlarchiveInfo.Controls.Add(lblIsOutTime);
            pnlarchiveInfo.Controls.Add(lblDealedTime);
            pnlarchiveInfo.Controls.Add(lblDealTime);
            pnlarchiveInfo.Dock = DockStyle.Top;
            pnlarchiveInfo.Location = new Point(0, 86);
            pnlarchiveInfo.Name = "pnlarchiveInfo";
            pnlarchiveInfo.Size = new Size(380, 125);
            pnlarchiveInfo.TabIndex = 19;
            // 
            // archiveMem
            // 
            archiveMem.EditValue = "";
            archiveMem.ImeMode = ImeMode.On;
            archiveMem.Location = new Point(77, 72);
            archiveMem.Name = "archiveMem";
            archiveMem.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            archiveMem.Size = new Size(287, 45);
            archiveMem.TabIndex = 20;
            // 
            // labelControl10
            // 
            labelControl10.Appearance.ForeColor = Color.SteelBlue;
            labelControl10.Appearance.Options.UseForeColor = true;
            labelControl10.Location = new Point(9, 70);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new Size(60, 14);
            labelControl10.TabIndex = 19;
            labelControl10.Text = "归档说明：";
            // 
            // labelControl9
            // 
            labelControl9.Appearance.ForeColor = Color.SteelBlue;
            labelControl9.Appearance.Options.UseForeColor = true;
            labelControl9.Location = new Point(9, 48);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new Size(60, 14);
            labelControl9.TabIndex = 18;
            labelControl9.Text = "是否过期：";
            // 
            // labelControl8
            // 
            labelControl8.Appearance.ForeColor = Color.SteelBlue;
            labelControl8.Appearance.Options.UseForeColor = true;
            labelControl8.Location = new Point(10, 26);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new Size(60, 14);
            labelControl8.TabIndex = 18;
            labelControl8.Text = "处理时间：";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.ForeColor = Color.SteelBlue;
            labelControl7.Appearance.Options.UseForeColor = true;
            labelControl7.Location = new Point(9, 3);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new Size(60, 14);
            labelControl7.TabIndex = 17;
            labelControl7.Text = "处理时限：";
            // 
            // lblIsOutTime
            // 
            lblIsOutTime.Appearance.ForeColor = Color.Red;
            lblIsOutTime.Appearance.Options.UseForeColor = true;
            lblIsOutTime.Location = new Point(78, 48);
            lblIsOutTime.Name = "lblIsOutTime";
            lblIsOutTime.Size = new Size(4, 14);
            lblIsOutTime.TabIndex = 16;
            lblIsOutTime.Text = " ";
            // 
            // lblDealedTime
            // 
            lblDealedTime.Location = new Point(78, 26);
            lblDealedTime.Name = "lblDealedTime";
            lblDealedTime.Size = new Size(4, 14);
            lblDealedTime.TabIndex = 16;
            lblDealedTime.Text = " ";
            // 
            // lblDealTime
            // 
            lblDealTime.Location = new Point(78, 3);
            lblDealTime.Name = "lblDealTime";
            lblDealTime.Size = new Size(4, 14);
            lblDealTime.TabIndex = 16;
            lblDealTime.Text = " ";
            // 
            // pnlLine2
            // 
            pnlLine2.Location = new Point(6, 239);
            pnlLine2.LookAndFeel.SkinName = "Blue";
            pnlLine2.LookAndFeel.UseDefaultLookAndFeel = false;
            pnlLine2.Name = "pnlLine2";
            pnlLine2.Size = new Size(360, 2);
            pnlLine2.TabIndex = 5;
            // 
            // exWBeMailinfo
            // 
            exWBeMailinfo.Dock = DockStyle.Fill;
            exWBeMailinfo.Location = new Point(0, 241);
            exWBeMailinfo.MinimumSize = new Size(20, 20);
            exWBeMailinfo.Name = "exWBeMailinfo";
            exWBeMailinfo.ScriptErrorsSuppressed = true;
            exWBeMailinfo.Size = new Size(380, 352);
            exWBeMailinfo.TabIndex = 4;
            // 
            // eMailInfo
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlLine2);
            Controls.Add(exWBeMailinfo);
            Controls.Add(pnlAttachment);
            Controls.Add(pnltop);
            Name = "eMailInfo";
            Size = new Size(380, 593);
            SizeChanged += eMailInfo_SizeChanged;
            ((ISupportInitialize)pnlAttachment).EndInit();
            ((ISupportInitialize)pnlNomalInfo).EndInit();
            pnlNomalInfo.ResumeLayout(false);
            pnlNomalInfo.PerformLayout();
            ((ISupportInitialize)pnltop).EndInit();
            pnltop.ResumeLayout(false);
            ((ISupportInitialize)pnlLine1Container).EndInit();
            pnlLine1Container.ResumeLayout(false);
            ((ISupportInitialize)pnlLine1).EndInit();
            ((ISupportInitialize)pnlarchiveInfo).EndInit();
            pnlarchiveInfo.ResumeLayout(false);
            pnlarchiveInfo.PerformLayout();
            ((ISupportInitialize)archiveMem.Properties).EndInit();
            ((ISupportInitialize)pnlLine2).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Empties the view, then fills it from the mail with the given id. A blank id only clears
        /// and hides the panels. A null id throws inside Trim and ends in the catch, which logs the
        /// error and leaves the previous contents on screen.
        /// </summary>
        public void SetDataInfo(string emailid)
        {
            try
            {
                if (emailid.Trim().Equals(""))
                {
                    ClearTxt(false);
                    return;
                }

                // Stored before loading so that later attachment clicks refer to this mail even if
                // the load fails partway.
                m_emailid = emailid;
                ClearTxt(true);
                // ClearTxt(true) has just made these visible; they stay hidden unless
                // ShowAttachment finds at least one attachment.
                pnlAttachment.Visible = false;
                pnlLine2.Visible = false;
                // The same DealEmail instance is reused by ShowArchiveInfo for the archive lookup.
                var deale = new DealEmail();
                Model.Email em = deale.GetEmail(emailid);
                if (em != null)
                {
                    lblSubject.Text = em.EmailTitle == null ? "" : em.EmailTitle;
                    // If only the display name is known it is shown alone; if the name is null the
                    // sender label stays empty, even when the address is present.
                    if (em.EmailFromName != null && em.EmailFrom != null)
                    {
                        lblSender.Text = em.EmailFromName + "<" + em.EmailFrom + ">";
                    }
                    else if (em.EmailFromName != null)
                    {
                        lblSender.Text = em.EmailFromName;
                    }
                    // Mirrors the sender logic; without MailToName nothing is shown for the
                    // receiver.
                    if (em.MailTo != null && em.MailToName != null)
                    {
                        lblReceiver.Text = em.MailToName + "<" + em.MailTo + ">";
                    }
                    else if (em.MailToName != null)
                    {
                        lblReceiver.Text = em.MailToName;
                    }

                    if (em.EmailReceivedTime != null)
                    {
                        if (!em.EmailReceivedTime.ToString().Equals(""))
                        {
                            lblSendTime.Text = em.EmailReceivedTime.ToString();
                        }
                    }

                    string ticketEmailContext = em.EmailContext == null ? "" : em.EmailContext;
                    // The stored body is wrapped in html and body tags so that a bare fragment
                    // renders as a page; a null body gives an empty page.
                    ticketEmailContext = "<html><body>" + ticketEmailContext + "</body></html>";
                    exWBeMailinfo.DocumentText = ticketEmailContext;

                    // Only these three mailbox types show the deadline and archive section; all
                    // other types hide it and shrink the top panel.
                    if (em.MailBoxType == Model.EmailBoxType.employee || em.MailBoxType == Model.EmailBoxType.outer ||
                        em.MailBoxType == Model.EmailBoxType.valuekeeper)
                    {
                        if (em.ExpireLimit != null)
                        {
                            if (!em.ExpireLimit.ToString().Equals(""))
                            {
                                TimeSpan limitspan = em.ExpireLimit;
                                // TotalHours is used so that limits over a day are not wrapped.
                                // For example, a limit of 1 day 2 h 5 min 9 s gives TotalHours
                                // 26.08, cast to 26, which is shown as "26:05:09".
                                lblDealTime.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                                 "{0:00}:{1:00}:{2:00}", (long)limitspan.TotalHours,
                                                                 limitspan.Minutes, limitspan.Seconds);
                            }
                        }
                        // For employee mail the overdue state is measured against the current
                        // time. For example, if the mail was received at 10:00 with a 2 h limit,
                        // the deadline is 12:00, and at 13:30:15 the label reads 0 days, 1 hour,
                        // 30 minutes and 15 seconds overdue.
                        if (em.MailBoxType == Model.EmailBoxType.employee)
                        {
                            if (em.EmailReceivedTime != null)
                            {
                                if (!em.EmailReceivedTime.ToString().Equals(""))
                                {
                                    DateTime limitday = em.EmailReceivedTime.Value;
                                    limitday = new DateTime(limitday.Ticks + em.ExpireLimit.Ticks);
                                    if (limitday <= DateTime.Now)
                                    {
                                        TimeSpan ts = DateTime.Now - limitday;
                                        lblIsOutTime.Text = "已过期：" + ts.Days + "天" + ts.Hours + "时" +
                                                            ts.Minutes + "分" + ts.Seconds + "秒";
                                    }
                                    else
                                    {
                                        lblIsOutTime.Text = "未过期";
                                    }
                                }
                            }
                        }
                        pnlarchiveInfo.Visible = true;
                        // The top panel is sized to fit its visible children. With the designer
                        // heights this is 86 + 125 + 10 = 221; without the archive section it is
                        // 96.
                        pnltop.Height = pnlNomalInfo.Height + pnlarchiveInfo.Height + pnlLine1Container.Height;
                        // Runs after the employee overdue text is set. For outer and valuekeeper
                        // mail it may overwrite lblIsOutTime with a result measured against the
                        // service finish time.
                        ShowArchiveInfo(deale, em.MailId);
                    }
                    else
                    {
                        pnlarchiveInfo.Visible = false;
                        pnltop.Height = pnlNomalInfo.Height + pnlLine1Container.Height;
                    }
                    if (em.Attachments != null && em.Attachments.Count > 0)
                    {
                        ShowAttachment(em.Attachments);
                    }
                }
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog(
                    DateTime.Now.ToString() + "处理要显示的邮件信息，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Resets every label, the memo and the browser, and shows or hides the panels according to
        /// isVisible. It also removes and disposes the attachment entries created by
        /// ShowAttachment. SetDataInfo calls it before every load, so entries from the previous
        /// mail never pile up.
        /// </summary>
        private void ClearTxt(bool isVisible)
        {
            lblSubject.Text = "";
            lblSender.Text = "";
            lblSendTime.Text = "";
            lblReceiver.Text = "";
            lblDealedTime.Text = "";
            lblDealTime.Text = "";
            lblIsOutTime.Text = "";
            archiveMem.Text = "";
            exWBeMailinfo.DocumentText = "";

            pnltop.Visible = isVisible;
            pnlLine1Container.Visible = isVisible;
            pnlAttachment.Visible = isVisible;
            pnlLine2.Visible = isVisible;
            // Iterates backwards because removing a control shifts the indexes of the controls
            // after it. Entries are matched by the type name "eMailAttach".
            for (int i = pnlAttachment.Controls.Count - 1; i >= 0; i--)
            {
                IComponent ctrl = pnlAttachment.Controls[i];
                string ctrlName = ctrl.GetType().Name;
                if (ctrlName.Equals("eMailAttach"))
                {
                    var e = (eMailAttach)ctrl;
                    pnlAttachment.Controls.Remove(e);
                    e.Dispose();
                }
            }
            // Removes any remaining non-attachment children without disposing them.
            pnlAttachment.Controls.Clear();
            exWBeMailinfo.Visible = isVisible;
        }

        /// <summary>
        /// Fills the handled-time label and the memo from the archive record of the mail. For outer
        /// and valuekeeper mail it also recomputes the overdue text against the time service
        /// finished, not the current time. When there is no archive record, the labels keep the
        /// values ClearTxt gave them.
        /// </summary>
        private void ShowArchiveInfo(DealEmail deale, string emid)
        {
            try
            {
                Model.EmailServiceArchive em = deale.GetArchiveEmail(emid);
                if (em != null)
                {
                    if (em.SourceMail != null)
                    {
                        if (em.SourceMail.MailBoxType == Model.EmailBoxType.outer ||
                            em.SourceMail.MailBoxType == Model.EmailBoxType.valuekeeper)
                        {
                            //归档（超客户信箱和外部邮箱时保留，因为他们都设置了处理时限）
                            if (em.AgentResponse != null)
                            {
                                if (em.AgentResponse.ServiceFinishTime != null)
                                {
                                    TimeSpan TimeLimit = em.SourceMail.ExpireLimit;
                                    if (em.SourceMail.EmailReceivedTime != null)
                                    {
                                        if (!em.SourceMail.EmailReceivedTime.ToString().Equals(""))
                                        {
                                            DateTime expireTime = em.SourceMail.EmailReceivedTime.Value;
                                            expireTime = new DateTime(expireTime.Ticks + TimeLimit.Ticks);
                                            // The deadline is the received time plus ExpireLimit.
                                            // Finishing exactly at the deadline counts as overdue,
                                            // because the test is less-or-equal.
                                            if (expireTime <=
                                                em.AgentResponse.ServiceFinishTime)
                                            {
                                                TimeSpan ts = em.AgentResponse.ServiceFinishTime.Value - expireTime;
                                                lblIsOutTime.Text = "已过期：" + ts.Days + "天" + ts.Hours + "时" +
                                                                    ts.Minutes + "分" + ts.Seconds + "秒";
                                            }
                                            else
                                            {
                                                lblIsOutTime.Text = "未过期";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (em.AgentResponse != null)
                    {
                        if (em.AgentResponse.ServiceFinishTime != null)
                        {
                            if (!em.AgentResponse.ServiceFinishTime.ToString().Equals(""))
                            {
                                lblDealedTime.Text = em.AgentResponse.ServiceFinishTime.ToString();
                            }
                        }
                        // A null memo is shown as empty text.
                        archiveMem.Text = em.AgentResponse.ServiceMemo == null ? "" : em.AgentResponse.ServiceMemo;
                    }
                }
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog(
                    DateTime.Now.ToString() + "处理要显示的邮件的归档信息，出错：　" + ex.Message.ToString(),
                    "userinfo.log");
            }
        }

        /// <summary>
        /// Creates one eMailAttach entry per name, docked to the top of pnlAttachment, and sizes
        /// the panel to the sum of their heights plus 5. For example, three entries of 22 px give
        /// 71. The resulting SizeChanged moves pnlLine2 under the list.
        /// </summary>
        private void ShowAttachment(List<string> alist)
        {
            try
            {
                if (alist != null && alist.Count > 0)
                {
                    int h = 0;
                    pnlAttachment.Visible = true;
                    pnlLine2.Visible = true;
                    for (int i = 0; i < alist.Count; i++)
                    {
                        var atc = new eMailAttach(alist[i]);
                        // Setting Parent adds the entry to pnlAttachment.Controls; that is how
                        // ClearTxt later finds and disposes it.
                        atc.Parent = pnlAttachment;
                        atc.Dock = DockStyle.Top;
                        atc.OnAttachmentClick +=
                            emailAttachment_OnAttachmentClick;
                        h += atc.Height;
                    }
                    pnlAttachment.Height = h + 5;
                }
            }
            catch (Exception dx)
            {
                IxdaVia.Util.WriterLog(
                    DateTime.Now.ToString() + "显示邮件附件，出错：　" + dx.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Open saves to the Temp folder and launches the file; SaveAs asks the user for a
        /// location. Any other operation type is ignored.
        /// </summary>
        private void emailAttachment_OnAttachmentClick(eMailAttach.Optype optype, string fileName)
        {
            switch (optype)
            {
                case eMailAttach.Optype.Open:
                    {
                        SaveFileToTemp(m_emailid, fileName);
                        break;
                    }
                case eMailAttach.Optype.SaveAs:
                    {
                        SaveFileAs(m_emailid, fileName);
                        break;
                    }
            }
        }

        //保存邮件附件到临时文件夹，并打开
        private void SaveFileToTemp(string emailid, string fileName)
        {
            try
            {
                if (fileName.Equals(""))
                {
                    IxdaVia.Util.WriterLog(
                        DateTime.Now.ToString() + "保存邮件附件到临时文件夹，但附件文件名为空",
                        "userinfo.log");
                    return;
                }
                // Environment.CurrentDirectory is the process working directory, which can change
                // at run time, so the folder location can change too.
                string tempFolder = Environment.CurrentDirectory + @"\Temp";
                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }
                var de = new DealEmail();
                var list = de.GetAttachments(emailid);
                if (list != null)
                {
                    foreach (Attachment a in list)
                    {
                        if (a.ContentFileName.Equals(fileName))
                        {
                            if (a.DecodedAttachment != null)
                            {
                                // GetFileName strips any directory part of the stored name. The
                                // full-path prefix check, whose folder ends in a backslash, skips
                                // any name that would resolve outside the Temp folder or that is
                                // empty.
                                string name = Path.GetFileName(a.ContentFileName);
                                string path = Path.Combine(tempFolder, name);
                                string fullFolder = Path.GetFullPath(tempFolder).TrimEnd('\\') + "\\";
                                if (string.IsNullOrEmpty(name) ||
                                    !Path.GetFullPath(path).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase))
                                {
                                    IxdaVia.Util.WriterLog(
                                        DateTime.Now.ToString() + "保存邮件附件到临时文件夹，附件文件名无效：　" + a.ContentFileName,
                                        "userinfo.log");
                                    continue;
                                }
                                if (SaveFile(path, a.DecodedAttachment))
                                {
                                    try
                                    {
                                        // Opens the file with its associated program. If that
                                        // throws, for example when no program is associated, the
                                        // shell's Open With dialog is started through rundll32
                                        // instead.
                                        Process.Start(path);
                                    }
                                    catch
                                    {
                                        path = "shell32,OpenAs_RunDLL " + path;
                                        Process.Start("rundll32.exe", path);
                                    }
                                    continue;
                                }
                                // Reached only when SaveFile returned false, after it has already
                                // logged the error.
                                MessageBox.Show("保存附件文件时出错");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog(
                    DateTime.Now.ToString() + "保存邮件附件到临时文件夹，出错：　" + ex.Message.ToString(),
                    "userinfo.log");
            }
        }

        /// <summary>
        /// For each attachment whose name matches and that has decoded data, shows the save dialog
        /// prefilled with that name and writes the bytes to the chosen path. Cancelling the dialog
        /// skips that attachment without a message.
        /// </summary>
        private void SaveFileAs(string emailid, string fileName)
        {
            try
            {
                if (fileName.Equals(""))
                {
                    IxdaVia.Util.WriterLog(
                        DateTime.Now.ToString() + "保存邮件附件到用户所选文件夹，但附件文件名为空",
                        "userinfo.log");
                    return;
                }

                var de = new DealEmail();
                var list = de.GetAttachments(emailid);
                if (list != null)
                {
                    foreach (Attachment a in list)
                    {
                        if (a.ContentFileName.Equals(fileName))
                        {
                            if (a.DecodedAttachment != null)
                            {
                                saveFileDialog1.Filter = "所有文件|*.*";
                                saveFileDialog1.AddExtension = true;
                                saveFileDialog1.FileName = a.ContentFileName;
                                if (saveFileDialog1.ShowDialog() ==
                                    DialogResult.OK)
                                {
                                    string path = saveFileDialog1.FileName;
                                    if (SaveFile(path, a.DecodedAttachment))
                                    {
                                        MessageBox.Show("附件文件保存成功");
                                    }
                                    else
                                    {
                                        MessageBox.Show("保存附件文件时出错");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog(
                    DateTime.Now.ToString() + "保存邮件附件到用户所选文件夹，出错：　" + ex.Message.ToString(),
                    "userinfo.log");
            }
        }

        //保存文件数据
        private bool SaveFile(string filePath, byte[] data)
        {
            try
            {
                var s = new FileStream(filePath, FileMode.Create); //创建将要存储附件文件的文件流
                s.Write(data, 0, data.Length); //写到硬盘
                s.Close();
                return true;
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog(
                    DateTime.Now.ToString() + "保存邮件附件数据，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        private void eMailInfo_SizeChanged(object sender, EventArgs e)
        {
            pnlLine2.Width = Width - 10;
            pnlLine2.Top = pnlAttachment.Top + pnlAttachment.Height - 3;
            pnlLine1.Width = Width - 10;
        }

        /// <summary>
        /// Runs when ShowAttachment resizes the panel, so the separator follows the attachment list
        /// even when the control's own size does not change.
        /// </summary>
        private void pnlAttachment_SizeChanged(object sender, EventArgs e)
        {
            pnlLine2.Top = pnlAttachment.Top + pnlAttachment.Height - 3;
        }
    }
}
