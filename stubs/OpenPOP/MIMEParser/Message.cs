// Stand-in for OpenPOP.NET (OpenPOP.MIMEParser.Message), written from the program's calls; the
// MIME parsing is handed on to MimeKit (NuGet). A Message is made by POPClient.GetMessageHeader
// (headers only) or POPClient.GetMessage (whole message), and keeps only plain values.
// Text values are "" when the header is missing, never null (the program calls Equals/Contains on
// them). Date is the Date header as written, e.g. "Sat, 13 Dec 2026 11:41:03 +0000".
using System.Collections;
using System.Collections.Generic;
using MimeKit;

namespace OpenPOP.MIMEParser
{
    public class Message
    {
        private readonly string m_MessageID;
        private readonly string m_Date;
        private readonly string m_From;
        private readonly string m_FromEmail;
        private readonly string m_Subject;
        private readonly string[] m_TO;
        private readonly string[] m_CC;
        private readonly ArrayList m_MessageBody = new ArrayList();
        private bool m_HTML;
        private readonly ArrayList m_Attachments = new ArrayList();

        internal Message(MimeMessage mime, bool onlyHeader)
        {
            m_MessageID = mime.MessageId ?? "";
            m_Date = (mime.Headers[HeaderId.Date] ?? "").Trim();
            MailboxAddress from = null;
            foreach (MailboxAddress mailbox in mime.From.Mailboxes)
            {
                from = mailbox;
                break;
            }
            m_FromEmail = from?.Address ?? "";
            m_From = string.IsNullOrEmpty(from?.Name) ? m_FromEmail : from.Name;
            m_Subject = mime.Subject ?? "";
            m_TO = Addresses(mime.To);
            m_CC = Addresses(mime.Cc);
            if (onlyHeader) return;

            if (mime.Body is Multipart || mime.Body is MessagePart)
            {
                // Every leaf part is listed, the body text parts first among them as in the message.
                foreach (MimeEntity entity in mime.BodyParts)
                {
                    Attachment attachment = new Attachment(entity);
                    m_Attachments.Add(attachment);
                    if (attachment.NotAttachment) AddBody((TextPart)entity);
                }
            }
            else if (mime.Body is TextPart text && !text.IsAttachment)
            {
                AddBody(text);
            }
            else if (mime.Body != null)
            {
                m_Attachments.Add(new Attachment(mime.Body));
            }
        }

        private void AddBody(TextPart text)
        {
            // A byte-order mark that the sender's encoder wrote (System.Net.Mail with UTF-8) is dropped.
            m_MessageBody.Add((text.Text ?? "").TrimStart('\uFEFF'));
            if (text.IsHtml) m_HTML = true;
        }

        private static string[] Addresses(InternetAddressList list)
        {
            List<string> result = new List<string>();
            foreach (MailboxAddress mailbox in list.Mailboxes)
                result.Add(string.IsNullOrEmpty(mailbox.Name) ? mailbox.Address : mailbox.ToString());
            return result.ToArray();
        }

        /// <summary>The Message-ID header without its angle brackets; "" if none.</summary>
        public string MessageID { get { return m_MessageID; } }

        /// <summary>The Date header as written; "" if none.</summary>
        public string Date { get { return m_Date; } }

        /// <summary>The sender's name, or the address when the sender gave no name.</summary>
        public string From { get { return m_From; } }

        /// <summary>The sender's address.</summary>
        public string FromEmail { get { return m_FromEmail; } }

        /// <summary>The subject, encoded words decoded.</summary>
        public string Subject { get { return m_Subject; } }

        /// <summary>The To addresses, one an entry ("Name &lt;address&gt;" when a name is given).</summary>
        public string[] TO { get { return m_TO; } }

        /// <summary>The Cc addresses, one an entry ("Name &lt;address&gt;" when a name is given).</summary>
        public string[] CC { get { return m_CC; } }

        /// <summary>
        /// The body texts (strings), decoded, in the order of the message: for the usual
        /// multipart/alternative, the plain text and then the HTML, so the last is the richest.
        /// </summary>
        public ArrayList MessageBody { get { return m_MessageBody; } }

        /// <summary>Whether one of the body texts is HTML.</summary>
        public bool HTML { get { return m_HTML; } }

        /// <summary>The parts of a multipart message (Attachment), body text parts included.</summary>
        public ArrayList Attachments { get { return m_Attachments; } }

        /// <summary>Attachments.Count.</summary>
        public int AttachmentCount { get { return m_Attachments.Count; } }
    }
}
