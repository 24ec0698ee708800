/*
 * Sends one HTML email over SMTP using the server, port, security and login settings held in an
 * EmailAccount. Callers set the account, receiver, subject and body, plus optional CC addresses
 * and attachment paths, through the properties and then call Send. Each Send builds a fresh client
 * and message from those values. A failure raised as SmtpException is logged and reported as
 * false, success as true, and both objects are disposed whatever the outcome.
 */
using System;
using System.Net.Mail;
using System.IO;
using System.Collections.Generic;
using Model;
using IxdaVia;

namespace JALLEVIO.EmailControl
 {

    public class Smtp
    {

        #region //define variables

        /// <summary>
        /// Must be set before Send: its SendServer, SmtpPort, security and login fields configure
        /// the client, and UserEmail becomes the sender address.
        /// </summary>
        private EmailAccount m_EmailAccount;
        private string m_ReceiverEmail;
        private string m_Subject;
        private string m_Context;
        /// <summary>
        /// Full file paths; each is opened from disk only when Send runs.
        /// </summary>
        private List<string> m_AttachList;
        /// <summary>
        /// May hold several addresses separated by commas, which MailAddressCollection.Add parses;
        /// null or empty means no CC.
        /// </summary>
        private string m_CCemails;
        #endregion

        #region //define properties
        /// <summary>
        /// 主题
        /// </summary>
        public string Subject
        {
            get { return this.m_Subject; }
            set { this.m_Subject = value; }
        }

        /// <summary>
        /// 发送内容
        /// </summary>
        public string Context
        {
            get { return this.m_Context; }
            set { this.m_Context = value; }
        }

        /// <summary>
        /// 接收人地址
        /// </summary>
        public string ReceiverEmail
        {
            get { return this.m_ReceiverEmail; }
            set { this.m_ReceiverEmail = value; }
        }

        /// <summary>
        /// 发送邮件帐户
        /// </summary>
        public EmailAccount EmailAccount
        {
            get { return this.m_EmailAccount; }
            set { this.m_EmailAccount = value; }
        }

        /// <summary>
        /// 发送附件
        /// </summary>
        public List<string> AttachList
        {
            get { return this.m_AttachList; }
            set { this.m_AttachList = value; }
        }

        /// <summary>
        /// 抄送人员
        /// </summary>
        public string CCemails
        {
            get { return this.m_CCemails; }
            set { this.m_CCemails = value; }
        }
        #endregion

        #region //public function

        /// <summary>
        /// 发送
        /// </summary>
        public bool Send()
        {
            // Declared outside the try so finally can dispose whatever was created before an
            // error. Only SmtpException becomes false; other exceptions, such as FormatException
            // from int.Parse on a non-numeric SmtpPort or from a malformed address, reach the
            // caller after cleanup.
            System.Net.Mail.SmtpClient smtpClient = null;
            System.Net.Mail.MailMessage mailMessage = null;
            try
            {
                // 发送邮件到smpt服务器
                smtpClient = new SmtpClient(EmailAccount.SendServer, int.Parse(EmailAccount.SmtpPort));
                // SSL is on only for TLS; None and every other security type leave it off.
                if (m_EmailAccount.EmailSendSecurity == EmailSecurityType.None)
                {
                    smtpClient.EnableSsl = false;
                }
                else if (m_EmailAccount.EmailSendSecurity == EmailSecurityType.TLS)
                {
                    smtpClient.EnableSsl = true;
                }
                else
                {
                    smtpClient.EnableSsl = false;
                }
                // A user name and password are sent for every configuration except NoAuthenticate.
                if (EmailAccount.EmailSendSecurityType != EmailServerSendConfigType.NoAuthenticate)
                {
                    smtpClient.Credentials = new System.Net.NetworkCredential(EmailAccount.LoginUserName, EmailAccount.LoginPassword);
                }
                else
                {
                    // The default (logon) credentials count only where no explicit Credentials
                    // replace them, so they are set only here: Mono's SmtpClient has none and
                    // throws NotImplementedException on true, and then sends without them.
                    try { smtpClient.UseDefaultCredentials = true; } catch (NotImplementedException) { }
                }
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                System.Security.Cryptography.X509Certificates.X509Certificate2Collection certificates = new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();

                // MailAddress throws on a null, empty or malformed UserEmail or ReceiverEmail, so
                // nothing is sent; there is exactly one direct receiver.
                mailMessage = new MailMessage(
                                new System.Net.Mail.MailAddress(EmailAccount.UserEmail),
                                 new System.Net.Mail.MailAddress(ReceiverEmail));

                // Subject goes out as UTF-8, the body in the system's default code page.
                mailMessage.SubjectEncoding = System.Text.Encoding.UTF8;
                mailMessage.BodyEncoding = System.Text.Encoding.Default;

                if (!string.IsNullOrEmpty(CCemails))
                    mailMessage.CC.Add(CCemails);
                mailMessage.IsBodyHtml = true;
                mailMessage.Priority = System.Net.Mail.MailPriority.High;
                mailMessage.Subject = Subject;
                mailMessage.Body = Context;

                //添加附件
                if (m_AttachList != null && m_AttachList.Count > 0)
                {
                    foreach (string filePath in m_AttachList)
                    {
                        // The file is opened here, so a missing path fails before sending; the
                        // open stream is released when the message is disposed.
                        Attachment attachment = new System.Net.Mail.Attachment(filePath);
                        // Recipients see only the file name, e.g. C:\out\report.pdf becomes
                        // report.pdf.
                        attachment.Name = Path.GetFileName(filePath);
                        attachment.NameEncoding = System.Text.Encoding.UTF8;
                        attachment.TransferEncoding = System.Net.Mime.TransferEncoding.Base64;
                        attachment.ContentDisposition.Inline = true;
                        attachment.ContentDisposition.DispositionType = "inline";
                        mailMessage.Attachments.Add(attachment);
                    }
                }
                smtpClient.Send(mailMessage);
                return true;
            }
            catch (SmtpException smtpEx)
            {
                // The current time and the SMTP error text are handed to Util.WriterLog with the
                // name userinfo.log.
                Util.WriterLog(System.DateTime.Now.ToString() + "发送邮件，出错：　" + smtpEx.Message.ToString(), "userinfo.log");
                return false;
            }
            finally
            {
                // Disposing the message also disposes its attachments and their file handles.
                if (mailMessage != null)
                    mailMessage.Dispose();
                if (smtpClient != null)
                    smtpClient.Dispose();
            }
        }
        #endregion
    }
}
