// Stand-in for OpenPOP.NET (OpenPOP.MIMEParser.Attachment), written from the program's calls; the
// MIME parsing is handed on to MimeKit (NuGet).
// As in OpenPOP.NET, a multipart message lists every leaf part in Message.Attachments, the body
// text parts too (NotAttachment = true), so a message with a body and one file has two entries
// (DealEmail.SaveEmail keeps attachments only when there are more than one).
// An Attachment keeps only plain values (names, bytes), so the db4o stand-in can store it.
using System.IO;
using MimeKit;

namespace OpenPOP.MIMEParser
{
    public class Attachment
    {
        private string m_ContentFileName = "";
        private string m_ContentType = "";
        private bool m_NotAttachment;
        private byte[] m_DecodedAttachment = new byte[0];

        /// <summary>An attachment made by the program (not read from a message).</summary>
        public Attachment(byte[] bytAttachment, string strFileName, string strContentType)
        {
            m_DecodedAttachment = bytAttachment ?? new byte[0];
            m_ContentFileName = strFileName ?? "";
            m_ContentType = strContentType ?? "";
        }

        internal Attachment(MimeEntity entity)
        {
            m_ContentType = entity.ContentType.MimeType;
            using (MemoryStream content = new MemoryStream())
            {
                if (entity is MessagePart message)
                {
                    // An attached e-mail: its whole text, named from its headers or "message.eml".
                    message.Message?.WriteTo(content);
                    m_ContentFileName = entity.ContentDisposition?.FileName ?? entity.ContentType.Name ?? "message.eml";
                }
                else if (entity is MimePart part)
                {
                    part.Content?.DecodeTo(content);
                    m_ContentFileName = part.FileName ?? "";
                    m_NotAttachment = part is TextPart && !part.IsAttachment && m_ContentFileName.Length == 0;
                }
                m_DecodedAttachment = content.ToArray();
            }
        }

        /// <summary>The file name the sender gave (Content-Disposition filename or Content-Type name); "" if none.</summary>
        public string ContentFileName
        {
            get { return m_ContentFileName; }
        }

        /// <summary>The content, transfer encoding undone (base64, quoted-printable).</summary>
        public byte[] DecodedAttachment
        {
            get { return m_DecodedAttachment; }
        }

        /// <summary>The MIME type, e.g. "application/pdf".</summary>
        public string ContentType
        {
            get { return m_ContentType; }
        }

        /// <summary>True for a body text part (text/plain or text/html without a file name).</summary>
        public bool NotAttachment
        {
            get { return m_NotAttachment; }
        }
    }
}
