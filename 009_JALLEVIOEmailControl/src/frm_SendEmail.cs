/*
 * Composes and sends mail through an EmailAccount, either as a fresh mail, as one addressed to a
 * list, as a reply or forward of a stored mail, or as an edited draft; each constructor sets the
 * account label and, when an id is given, fills the fields from the stored mail. Send checks the
 * fields, then queues PrepareSendEmail, which re-enters itself on the UI thread before reading the
 * controls and sending once per recipient through SendEmail. A successful send stores the mail in
 * the sent box, raises OnEmailOperation_Inner and closes the form, while closing a new or draft
 * mail that was not sent asks whether to save it as a draft. The fields m_IsNewEmail, m_Emailid
 * and m_EmailBoxType, which only constructors set, decide which record is written and what the
 * event reports.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Data;
using OpenPOP;
using System.Threading;
using Model;

#endregion

namespace JALLEVIO.EmailControl
{
    /// <summary>
    /// 发送邮件窗体
    /// </summary> 
    public partial class frm_SendEmail : XtraForm
    {
        /// <summary>
        /// Plain new mail. A null account leaves the form blank with m_IsNewEmail false, so closing
        /// it never offers to save.
        /// </summary>
        public frm_SendEmail(EmailAccount eAccount)
        {
            InitializeComponent();
            if (eAccount == null)
            {
                return;
            }
            // m_IsNewEmail being true makes the close prompt offer a draft save, and it lets
            // SaveEmailToDB reuse an id when there is one.
            m_IsNewEmail = true;
            m_EmailAccount = eAccount;
            InitialAccount(m_EmailAccount);
            txtReceiver.Focus();
        }

        /// <summary>
        /// Starts a new mail whose receiver field is filled from eMails; the count is read, so the
        /// list must not be null.
        /// </summary>
        public frm_SendEmail(EmailAccount eAccount, List<string> eMails)
        {
            InitializeComponent();
            if (eAccount == null)
            {
                return;
            }
            m_IsNewEmail = true;
            m_EmailAccount = eAccount;
            InitialAccount(m_EmailAccount);
            // Joins the addresses with commas and no trailing comma, so ["a@x","b@y"] becomes
            // "a@x,b@y", while a single address is used as it is and an empty list leaves the
            // field blank.
            if (eMails.Count > 0)
            {
                string mailto = "";
                if (eMails.Count > 1)
                {
                    for (int i = 0; i < eMails.Count; i++)
                    {
                        if (i < eMails.Count - 1)
                        {
                            mailto = mailto + eMails[i].ToString() + ",";
                        }
                        else
                        {
                            mailto += eMails[i].ToString();
                        }
                    }
                }
                else
                {
                    mailto = eMails[0].ToString();
                }
                txtReceiver.Text = mailto;
            }
            txtReceiver.Focus();
        }

        /// <summary>
        /// 回复或转发邮件
        /// </summary>
        /// <param name="eAccount"></param>
        /// <param name="id"></param>
        /// <param name="isRevert">true 回复，false 转发</param>
        public frm_SendEmail(EmailAccount eAccount, string id, bool isRevert)
        {
            InitializeComponent();
           
            if (eAccount == null)
            {
                return;
            }
            // m_IsNewEmail stays false here, so the sent copy is saved under a new GUID, the close
            // prompt is skipped, and the TextChanged handlers mark the mail as edited.
            m_EmailAccount = eAccount;
            InitialAccount(m_EmailAccount);
            // This placeholder is replaced by GetEmail's result; with an empty id or no stored
            // mail, the fields stay empty and m_Emailid stays "".
            Email mail = new Email();
            m_DealEmail = new DealEmail();
            if (m_DealEmail != null && !id.Equals(""))
            {
                mail = m_DealEmail.GetEmail(id);
                if (mail != null)
                {
                    initialEmail(mail, isRevert, false);
                    // These hold the original mail's id and box. If that mail sits in the draft
                    // box, a successful send moves it to the sent box by this id instead of saving
                    // a new copy.
                    m_Emailid = id;
                    m_EmailBoxType = mail.MailBoxType;
                }
            }
        }

        /// <summary>
        /// 编辑邮件
        /// </summary>
        /// <param name="eAccount"></param>
        /// <param name="id"></param>
        public frm_SendEmail(EmailAccount eAccount,string id)
        {
            InitializeComponent();
            if (eAccount == null)
            {
                return;
            }
            // With m_IsNewEmail true and an id set, every save writes over this draft's record
            // instead of adding one.
            m_IsNewEmail = true;
            m_EmailAccount = eAccount;
            InitialAccount(m_EmailAccount);
            Email mail = new Email();
            m_DealEmail = new DealEmail();
            if (m_DealEmail != null && !id.Equals(""))
            {
                mail = m_DealEmail.GetEmail(id);
                if (mail != null)
                {
                    // isLoadBody true takes the restore branch of initialEmail, where the revert
                    // flag plays no part.
                    initialEmail(mail, true, true);
                    m_Emailid = id;
                    m_EmailBoxType = mail.MailBoxType; 
                }
            }
        }

        /// <summary>
        /// 初始邮件
        /// </summary>
        /// <param name="em">要处理的邮件</param>
        /// <param name="isrevert">true表示回复，否则表示转发</param>
        private void initialEmail(Email em, bool isrevert,bool isLoadBody)
        {
            // A restore copies receiver, subject and body as stored. Otherwise only the receiver
            // and subject are set and the body stays empty: a reply goes back to the sender and
            // "Hi" becomes "回复 Hi", while a forward clears the receiver and prefixes "转发 ".
            if (isLoadBody)
            {
                txtReceiver.Text = em.MailTo;
                txtSubject.Text = em.EmailTitle;
                rtbEmailBody.Text = em.EmailContext;
            }
            else
            {
                if (isrevert)
                {
                    txtReceiver.Text = em.EmailFrom;
                    txtSubject.Text = "回复 " + em.EmailTitle;
                }
                else
                {
                    txtReceiver.Text = "";
                    txtSubject.Text = "转发 " + em.EmailTitle;
                }
            }
        }

        /// <summary>
        /// Keeps the three text fields and the attachment list 217 px narrower than the form and
        /// the account label 25 px narrower. At the 700 px minimum width the fields are 483 px
        /// wide.
        /// </summary>
        private void frm_SendEmail_SizeChanged(object sender, EventArgs e)
        {
            txtReceiver.Width = this.Width - 217;
            txtCopy.Width = this.Width - 217;
            txtSubject.Width = this.Width - 217;
            listBoxAttachments.Width = this.Width - 217;
            lblAccount.Width = this.Width - 25;
        }

        /// <summary>
        /// 发送窗体按下Esc键关闭
        /// </summary>
        private void frm_SendEmail_KeyUp(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so Escape reaches the form even when a child control
            // has focus. Close still runs FormClosing and its save prompt.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 初始化本地发件账户
        /// </summary>
        private void InitialAccount(EmailAccount eAccount)
        {
            if (eAccount != null)
            {
                lblAccount.Text = "将通过账号 " + eAccount.UserEmail + " 发送此邮件";
            }
        }

        /// <summary>
        /// 发送邮件按钮点击
        /// </summary>
        private void butSend_Click(object sender, EventArgs e)
        {
            // The checks run in order. The first one that fails shows a message, focuses its field
            // and stops, so nothing is queued.
            if (string.IsNullOrEmpty(txtReceiver.Text.ToString().Trim()))
            {
                MessageBox.Show("收件人不能为空", "系统提示");
                txtReceiver.Focus();
                return;
            }
            // IndexOf <= 0 rejects text with no "@" (-1) or text that starts with it (0). The
            // whole field is tested as one string, so with several addresses only the first "@" is
            // looked at.
            if (txtReceiver.Text.IndexOf("@") <= 0)
            {
                MessageBox.Show("收件人地址格式有误", "系统提示");
                txtReceiver.Focus();
                return;
            }
            // CC is optional and is checked only when it is not blank.
            if (!txtCopy.Text.Trim().Equals(""))
            {
                if (txtCopy.Text.IndexOf("@") <= 0)
                {
                    MessageBox.Show("收件人地址格式有误", "系统提示");
                    txtCopy.Focus();
                    return;
                }
            }
            if (string.IsNullOrEmpty(txtSubject.Text.ToString().Trim()))
            {
                MessageBox.Show("主题不能为空", "系统提示");
                txtSubject.Focus();
                return;
            }
            if (string.IsNullOrEmpty(rtbEmailBody.Text.Trim()))
            {
                MessageBox.Show("邮件内容不能为空", "系统提示");
                rtbEmailBody.Focus();
                return;
            }

            // The pool thread only starts PrepareSendEmail, which then moves the real work back to
            // the UI thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(PrepareSendEmail));
        }

        private delegate void DPrepareSendEmail();

        /// <summary>
        /// Runs twice. On the pool thread InvokeRequired is true, so it posts itself through
        /// BeginInvoke and returns; on the UI thread it reads the controls and sends. Any exception
        /// is written to userinfo.log and the form stays open.
        /// </summary>
        private void PrepareSendEmail(System.Object o)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new WaitCallback(PrepareSendEmail), new object[] { o });
                }
                else
                {

                    #region 发送邮件
                    // 抄送邮件
                    string mc = txtCopy.Text.Trim();
                    // Semicolons in the CC text become commas, so "a@x;b@y" turns into "a@x,b@y".
                    // The result goes to SendEmail as one string.
                    if (mc.Contains(";"))
                    {
                        mc = mc.Replace(';', ',');
                    }
                    // 发送邮件
                    //获取附件
                    List<string> attachmentList = new List<string>();
                    // The attachment paths come from the list box, which simpleButton1_Click
                    // fills.
                    for (int index = 0; index < listBoxAttachments.Items.Count; index++)
                    {
                        attachmentList.Add(listBoxAttachments.Items[index].ToString());
                    }
                    string to = txtReceiver.Text.Trim();
                    // A comma or semicolon after the first character means several recipients, and
                    // each part gets its own send: "a@x;b@y" gives two sends, to "a@x" and to
                    // "b@y".
                    if (to.IndexOf(",") > 0 || to.IndexOf(";") > 0)
                    {
                        WaitDialogForm dlg = new WaitDialogForm();
                        dlg.Caption = "正在发送邮件，请稍候...";
                        string[] toarry = to.Split(new char[] { ',', ';' });
                        foreach (string m in toarry)
                        {
                            if (!SendEmail(m, mc, attachmentList))
                            {
                                MessageBox.Show("发送邮件给<" + m + ">失败！", "系统提示");
                            }
                            // CC is cleared after the first recipient, so the copies go with the
                            // first message only.
                            mc = "";
                        }
                        dlg.Dispose();
                        // The flag is set whatever each send returned; a failed address has
                        // already been reported by its own message.
                        m_SendSuccessful = true;
                    }
                    else
                    {
                        WaitDialogForm dlg = new WaitDialogForm();
                        dlg.Caption = "正在发送邮件，请稍候...";
                        // With one recipient a failure keeps m_SendSuccessful false, so the form
                        // stays open with its contents.
                        if (SendEmail(txtReceiver.Text.Trim(), mc, attachmentList))
                        {
                            dlg.Dispose();
                            m_SendSuccessful = true;
                        }
                        else
                        {
                            dlg.Dispose();
                            MessageBox.Show("邮件发送失败！", "系统提示");
                        }
                    }
                    if (m_SendSuccessful)
                    {
                        // m_DealEmail is created only by the two constructors that take an id. A
                        // mail loaded from the draft box is moved to the sent box; any other mail
                        // is saved as a new sent record.
                        if (m_DealEmail != null && m_EmailBoxType == EmailBoxType.dbox_editbox)
                        {
                            m_DealEmail.UpdateEmail(m_Emailid, EmailBoxType.dbox_sentbox);
                        }
                        else
                        {
                            //保存发送邮件
                            SaveEmailToDB(EmailBoxType.dbox_sentbox, txtReceiver.Text.Trim(), false);
                        }
                        // For a mail that was not loaded by id, the event gets the default box
                        // type and an empty id.
                        if (OnEmailOperation_Inner != null)
                        {
                            OnEmailOperation_Inner(m_EmailBoxType, m_Emailid);
                        }
                        // m_SendSuccessful is true by now, so FormClosing does not ask about
                        // saving.
                        this.Close();
                    }
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "准备发送邮件数据，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="emailadr">收件人地址</param>
        /// <param name="mc">抄送地址</param>
        /// <param name="attachmentList">附件列表</param>
        /// <returns>是否成功</returns>
        private bool SendEmail(string emailadr, string mc, List<string> attachmentList)
        {
            // Builds a new Smtp client for each call from the current subject, body, account and
            // attachments. It sets CC only when mc is not empty and returns Send's result, or
            // false after logging an exception.
            try
            {
                Smtp emailClient = new Smtp();
                emailClient.ReceiverEmail = emailadr;
                emailClient.Subject = txtSubject.Text;
                emailClient.EmailAccount = m_EmailAccount;
                emailClient.Context = rtbEmailBody.Text;
                emailClient.AttachList = attachmentList;
                if (mc != "")
                {
                    emailClient.CCemails = mc;
                }
                if (emailClient.Send())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "发送邮件数据，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// 1.发送者;
        /// 2,入发送箱;
        /// 3,保存附件
        /// </summary>
        /// <param name="eType"></param>
        private bool SaveEmailToDB(EmailBoxType eType, string emailadr, bool hasAttachment)
        {
            try
            {
                Email eMail = new Email();
                // A draft opened for editing keeps its id, so saving it overwrites that record
                // instead of adding one. A new mail gets a new GUID, and so does a reply or a
                // forward: the id they hold is the original mail's, which must stay as it is.
                if (m_Emailid != null && !m_Emailid.Equals("") && m_IsNewEmail)
                {
                    eMail.MailId = m_Emailid;
                }
                else
                {
                    eMail.MailId = System.Guid.NewGuid().ToString();
                }
                // Sender fields come from the current account. EmailSize is HRSize of the body's
                // character count, and the time stamp is the moment of saving.
                eMail.EmailFromName = m_EmailAccount.LoginUserName;
                eMail.EmailFrom = m_EmailAccount.UserEmail;
                eMail.EmailContext = rtbEmailBody.Text;
                eMail.EmailTitle = txtSubject.Text;
                eMail.EmailSize = IxdaVia.Util.HRSize(rtbEmailBody.Text.Length);
                eMail.EmailType = EmailType.Ordinary;
                eMail.EmailReceivedTime = DateTime.Now;
                eMail.EmailType = EmailType.Ordinary;
                eMail.MailOperationType = EmailOperationType.Create;
                eMail.MailBoxType = eType;
                eMail.EmaiNote = "";

                // Returns true only when SaveEmail succeeds. A false result or an exception falls
                // through to the failure message and returns false.
                DealEmail deal = new DealEmail();
                if (deal.SaveEmail(eMail, txtReceiver.Text.Trim(), txtReceiver.Text.Trim()))
                {
                    return true;
                }
            }
            catch (System.Exception exc)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "保存发送后的邮件，出错：　" + exc.Message.ToString(), "userinfo.log");
            }
            MessageBox.Show("邮件保存失败！", "系统提示");
            return false;
        }

        //关闭窗体
        private void frm_SendEmail_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When all four fields are blank there is nothing to keep, so the form closes without
            // asking.
            if (txtReceiver.Text.Trim().Equals("") && txtCopy.Text.Trim().Equals("")
                    && txtSubject.Text.Trim().Equals("") && rtbEmailBody.Text.Trim().Equals(""))
            { return; }
            // Only an unsent new or draft mail asks. No closes and discards the changes, and
            // Cancel keeps the form open.
            if (!m_SendSuccessful && m_IsNewEmail)
            {
                DialogResult r = MessageBox.Show("是否保存更改？", "系统提示", MessageBoxButtons.YesNoCancel);
                switch (r)
                {
                    case DialogResult.Yes:
                        // Yes saves to the draft box, then raises the event with the box type and
                        // id held by the form; a save that fails keeps the form open with its contents.
                        if (!SaveEmail())
                        {
                            e.Cancel = true;
                            break;
                        }
                        if (OnEmailOperation_Inner != null)
                        {
                            OnEmailOperation_Inner(m_EmailBoxType, m_Emailid);
                        }
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
          
        }

        /// <summary>
        /// 保存邮件
        /// </summary>
        private bool SaveEmail()
        {
            // Saves to the draft box. For an edited draft this writes over its record, because
            // SaveEmailToDB reuses m_Emailid when m_IsNewEmail is true.
            return SaveEmailToDB(EmailBoxType.dbox_editbox, txtReceiver.Text.Trim(), false);
        }

        /// <summary>
        /// Listeners receive the box type and the mail id held by the form.
        /// </summary>
        public delegate void Operation_Inner(EmailBoxType btype, string eMailid);

        /// <summary>
        /// Raised after a successful send and after a draft is saved while closing.
        /// </summary>
        public event Operation_Inner OnEmailOperation_Inner;

        /// <summary>
        /// Set by the new, addressed and edit constructors. It controls both the close prompt and
        /// whether an existing id is reused on save.
        /// </summary>
        private bool m_IsNewEmail = false;
        private bool m_EmailIsEdit = false;
        private string m_Emailid = "";
        private bool m_SendSuccessful = false;
        private EmailAccount m_EmailAccount;
        private EmailBoxType m_EmailBoxType;
        private DealEmail m_DealEmail;

        /// <summary>
        /// Each of these four change handlers marks the mail as edited only when the form is not a
        /// new mail, which means the reply and forward case.
        /// </summary>
        private void txtReceiver_TextChanged(object sender, EventArgs e)
        {
            if (!m_IsNewEmail)
            { m_EmailIsEdit = true; }
        }

        private void txtCopy_TextChanged(object sender, EventArgs e)
        {
            if (!m_IsNewEmail)
            { m_EmailIsEdit = true; }
        }

        private void txtSubject_TextChanged(object sender, EventArgs e)
        {
            if (!m_IsNewEmail)
            { m_EmailIsEdit = true; }
        }

        private void rtbEmailBody_TextChanged(object sender, EventArgs e)
        {
            if (!m_IsNewEmail)
            { m_EmailIsEdit = true; }
        }

        /// <summary>
        /// 收件人按钮
        /// </summary>
        private void bntReceiver_Click(object sender, EventArgs e)
        {
            // Opens the contact picker with the current To and CC. On OK the picker's Text becomes
            // To and its Tag becomes CC, so Tag must be set whenever it returns OK.
            frm_SelectEMContacts select = new frm_SelectEMContacts(txtReceiver.Text.Trim(),txtCopy.Text.Trim());
            select.ShowDialog();
            if (select.DialogResult == DialogResult.OK)
            {
                txtReceiver.Text = select.Text;
                txtCopy.Text = select.Tag.ToString();
            }
        }

        /// <summary>
        /// The CC button opens the same picker, which edits both fields together.
        /// </summary>
        private void bntCopy_Click(object sender, EventArgs e)
        {
            bntReceiver_Click(sender, e);
        }

        /// <summary>
        /// 列出账户列表
        /// </summary>
        private void bntChangeView_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt from the stored accounts on every click and then shown at the
            // cursor position.
            ListEmailAccount();

            Point point;
            point = new Point();
            Point CursorPoint = Cursor.Position;
            point.X = CursorPoint.X;
            point.Y = Cursor.Position.Y;
            popMenuAccounts.ShowPopup(point);
        }

        /// <summary>
        /// 列出账户信息
        /// </summary>
        private void ListEmailAccount()
        {
            try
            {
                DealEmail deal = new DealEmail();
                DataTable dt = deal.ListEmailAccount();
                if (dt != null)
                {
                    // A null table leaves the menu as it was. Otherwise each row becomes a check
                    // item, with column 0 as Tag, column 2 as caption, and the item checked when
                    // column 4 is "1".
                    popMenuAccounts.ItemLinks.Clear();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow row = dt.Rows[i];
                        if (row != null)
                        {
                            BarCheckItem bitem = new BarCheckItem();
                            bitem.Visibility = BarItemVisibility.Always;
                            bitem.Tag = row[0];
                            bitem.Caption = row[2].ToString();
                            bitem.ItemClick += bitem_ItemClick;

                            if (row[4].ToString() == "1")
                            {
                                bitem.Checked = true;
                            }
                            popMenuAccounts.ItemLinks.Add(bitem);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "发送邮件，列出所有账户信息，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Activates the clicked account in the store and makes it the form's sending account,
        /// updating the label. An empty Tag or a missing account keeps the current one.
        /// </summary>
        private void bitem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                BarCheckItem ck = e.Item as BarCheckItem;
                if (ck != null)
                {
                    string id = ck.Tag.ToString();
                    if (!id.Equals(""))
                    {
                        DealEmail deal = new DealEmail();
                        deal.ActiveEmailAccount(id);
                        EmailAccount ea = deal.GetEmailAccount(id);
                        if (ea != null)
                        {
                            m_EmailAccount = ea;
                            InitialAccount(m_EmailAccount);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "发送邮件，修改启用发送邮件的账户，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// The designer hides this button and the attachment list. A non-empty FileName from the
        /// dialog is added as a path that PrepareSendEmail reads.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            OpenFileDlgAttachment.ShowDialog();
            if (!OpenFileDlgAttachment.FileName.Equals(""))
            {
                listBoxAttachments.Items.Add(OpenFileDlgAttachment.FileName);
            }
        }
    }
}
