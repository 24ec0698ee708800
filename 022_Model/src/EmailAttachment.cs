/*
 * Pairs a mail id with an untyped list of attachments from OpenPOP.MIMEParser. GetAttachmentList
 * copies that list into a typed List<Attachment>.
 */
using System.Collections.Generic;
using System.Collections;
using OpenPOP.MIMEParser;

namespace Model
{
    public class EmailAttachment
    {
        private string _mailId = null;
        private ArrayList _attachments = new ArrayList();

        public EmailAttachment()
        {
        }

        public EmailAttachment(string MailId, ArrayList Attachments)
        {
            _mailId = MailId;
            // The caller's list is stored as it is, not copied, so both sides share it.
            _attachments = Attachments;
        }

        public string MailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }

        public ArrayList Attachments
        {
            get { return _attachments; }
            set { _attachments = value; }
        }

        public List<Attachment> GetAttachmentList()
        {
            List<Attachment> attachments = new List<Attachment>();
            // A null or empty list yields an empty result rather than null. Each item is cast to
            // Attachment during enumeration, so any item of another type throws
            // InvalidCastException.
            if (_attachments != null && (_attachments.Count > 0))
            {
                foreach (Attachment attachment in _attachments)
                {
                    attachments.Add(attachment);
                }
            }
            return attachments;
        }
    }
}
