using System;
using System.Collections.Generic;
using Model;
using IxdaVia;
using OpenPOP.MIMEParser;
using OpenPOP.POP3;

namespace JALLEVIO.EmailControl
{
    /// <summary>
    /// 收取邮件: downloads the messages of one account over POP3, one at a time as
    /// frm_RetrieveEmails asks, and keeps those not yet stored in the inbox through DealEmail. A
    /// message is removed from the server once read when the account says so (ReserveCopyOnServer
    /// holds the account form's "是否从服务器删除接收完成的邮件").
    /// </summary>
    public class FetchEmails
    {
        /// <summary>
        /// 邮件处理进度
        /// </summary>
        /// <param name="vSize">刚收取的邮件大小</param>
        public delegate void EmailProcess(int vSize);

        /// <summary>
        /// 一封邮件收取完毕
        /// </summary>
        public delegate void RetrieveOneEmail();

        public event EmailProcess OnEmailProcess;
        public event RetrieveOneEmail OnRetrieveOneEmail;

        private DealEmail m_DealEmail;
        private POPClient m_Client = new POPClient();
        private EmailAccount m_Account;
        /// <summary>
        /// 邮件序号与大小 (POP3 LIST)
        /// </summary>
        private Dictionary<string, string> m_Sizes;

        public FetchEmails(DealEmail dealEmail)
        {
            m_DealEmail = dealEmail;
        }

        /// <summary>
        /// 连接并登录账号的收件服务器
        /// </summary>
        public bool ConnEmailServer(EmailAccount eAccount)
        {
            try
            {
                DisconnEmailServer();
                m_Client.Connect(eAccount.ReceiveServer, int.Parse(eAccount.PopPort), (eAccount.EmailRetrieveSecurity == EmailSecurityType.SSL));
                m_Client.Authenticate(eAccount.UserEmail, eAccount.LoginPassword);
                m_Sizes = m_Client.LIST();
                m_Account = eAccount;
                return true;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "连接邮件服务器：" + eAccount.UserEmail + " ，出错：" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// 收取一封邮件并保存到收件箱; OnRetrieveOneEmail is raised when done, whether it worked or not.
        /// </summary>
        /// <param name="index">邮件序号</param>
        public void GetOneEmail(int index)
        {
            try
            {
                Message msg = m_Client.GetMessage(index);
                int size = int.Parse(m_Sizes[index.ToString()]);
                if (!m_DealEmail.IsExist(msg))
                {
                    Email email = new Email();
                    email.MailId = msg.MessageID;
                    email.EmailFrom = msg.FromEmail;
                    email.EmailFromName = msg.From;
                    email.MailTo = m_Account.UserEmail;
                    email.MailToName = m_Account.UserName;
                    email.EmailTitle = msg.Subject;
                    // The last body text is the richest (the HTML of a multipart/alternative).
                    email.EmailContext = msg.MessageBody.Count > 0 ? (string)msg.MessageBody[msg.MessageBody.Count - 1] : "";
                    email.EmailSize = Util.HRSize(size);
                    DateTime sent;
                    email.EmailReceivedTime = DateTime.TryParse(msg.Date, out sent) ? sent : DateTime.Now;
                    email.MailBoxType = EmailBoxType.Incepted;
                    List<string> names = new List<string>();
                    foreach (Attachment a in msg.Attachments)
                    {
                        if (!a.NotAttachment) names.Add(a.ContentFileName);
                    }
                    email.Attachments = names;
                    m_DealEmail.SaveEmail(email, msg.Attachments);
                }
                if (m_Account.ReserveCopyOnServer)
                {
                    m_Client.DeleteMessage(index);
                }
                if (OnEmailProcess != null) OnEmailProcess(size);
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "收取邮件（序号" + index + "），出错：" + e.Message.ToString(), "userinfo.log");
            }
            if (OnRetrieveOneEmail != null) OnRetrieveOneEmail();
        }

        /// <summary>
        /// 断开与收件服务器的连接 (the deletions take effect here)
        /// </summary>
        public void DisconnEmailServer()
        {
            try
            {
                if (m_Client.Connected) m_Client.Disconnect();
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "断开邮件服务器，出错：" + e.Message.ToString(), "userinfo.log");
            }
        }
    }
}
