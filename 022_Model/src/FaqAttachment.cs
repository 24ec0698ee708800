/*
 * An XML element describing one mail attachment, with each MIME header, file name, flag and
 * payload kept as a named child tag. Every property reads and writes its own tag through the
 * agsXMPP Element helpers, so an instance holds no state outside its child tags and serializes as
 * a whole. Binary payloads are written as Base64 text and decoded again on read, and the
 * identifier is kept as the text of a Guid.
 */
using System;
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    public class FaqAttachment : Element
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public FaqAttachment()
        {
            // The tag name and namespace identify the element when it is serialized or selected by
            // type.
            TagName = "FaqAttachment";
            Namespace = "Faq:FaqAttachment";
        }

        #region 属性
        /// <summary>
        /// Attachment的ID
        /// </summary>
        public Guid ContentID
        {
            get
            {
                // A missing or malformed ContentID tag gives Guid.Empty instead of an exception.
                try
                {
                    return new Guid(GetTag("ContentID"));
                }
                catch
                {
                    return Guid.Empty;
                }
            }
            // Stored in the Guid's default string form, which new Guid(string) parses back.
            set { SetTag("ContentID", value.ToString()); }
        }

        /// <summary>
        /// Attachment MIME 编码
        /// </summary>
        public string ContentCharset
        {
            // The string properties pass text straight to and from their tags with no parsing or
            // checks.
            get { return GetTag("ContentCharset"); }
            set { SetTag("ContentCharset", value); }
        }

        /// <summary>
        /// Attachment 描述
        /// </summary>
        public string ContentDescription
        {
            get { return GetTag("ContentDescription"); }
            set { SetTag("ContentDescription", value); }
        }

        /// <summary>
        /// 表示 MIME 的 Content-Disposition 标头信息
        /// </summary>
        public string ContentDisposition
        {
            get { return GetTag("ContentDisposition"); }
            set { SetTag("ContentDisposition", value); }
        }

        /// <summary>
        /// Attachment 文件名
        /// </summary>
        public string ContentFileName
        {
            get { return GetTag("ContentFileName"); }
            set { SetTag("ContentFileName", value); }
        }

        /// <summary>
        /// Attachment 格式
        /// </summary>
        public string ContentFormat
        {
            get { return GetTag("ContentFormat"); }
            set { SetTag("ContentFormat", value); }
        }

        /// <summary>
        /// Attachment 长度
        /// </summary>
        public long ContentLength
        {
            // long.Parse has no fallback here, so a tag whose text is not a number makes the
            // getter throw, unlike ContentID.
            get { return long.Parse(GetTag("ContentLength")); }
            set { SetTag("ContentLength",value); }
        }

        /// <summary>
        /// Attachment 传送编码
        /// </summary>
        public string ContentTransferEncoding
        {
            get { return GetTag("ContentTransferEncoding"); }
            set { SetTag("ContentTransferEncoding", value); }
        }

        /// <summary>
        /// Attachment 格式
        /// </summary>
        public string ContentType
        {
            get { return GetTag("ContentType"); }
            set { SetTag("ContentType", value); }
        }

        /// <summary>
        /// Base64 解码后的二进制数据
        /// </summary>
        public Byte[] DecodedAttachment
        {
            get
            {
                // Reads the tag once to test and again to decode; an empty or absent tag returns
                // null.
                if (!string.IsNullOrEmpty(GetTag("DecodedAttachment")))
                {
                    return Convert.FromBase64String(GetTag("DecodedAttachment"));
                }
                else
                    return null;
            }
            // SetTagBase64 writes the bytes as Base64 text, so {1, 2, 3} is stored as "AQID" and
            // read back by Convert.FromBase64String as the same three bytes.
            set { SetTagBase64("DecodedAttachment",value); }
        }

        /// <summary>
        /// 附件的预设文件名,一般情况为全路径。
        /// </summary>
        public string DefaultFileName
        {
            get { return GetTag("DefaultFileName"); }
            set { SetTag("DefaultFileName", value); }
        }

        /// <summary>
        /// 附件的预设文件名,一般情况为全路径(当文件名为中文的时候).
        /// </summary>
        public string DefaultFileName2
        {
            get { return GetTag("DefaultFileName2"); }
            set { SetTag("DefaultFileName2", value); }
        }

        /// <summary>
        /// 附件的MIME编码预设文件名,一般情况为全路径。
        /// </summary>
        public string DefaultMIMEFileName
        {
            get { return GetTag("DefaultMIMEFileName"); }
            set { SetTag("DefaultMIMEFileName", value); }
        }

        /// <summary>
        /// 当前的附件文件名.
        /// </summary>
        public string DefaultReportFileName
        {
            get { return GetTag("DefaultReportFileName"); }
            set { SetTag("DefaultReportFileName", value); }
        }

        /// <summary>
        /// Attachment is in Bytes
        /// </summary>
        public bool InBytes
        {
            // InBytes and NotAttachment are stored as boolean tag text and read back with
            // GetTagBool.
            get { return GetTagBool("InBytes"); }
            set { SetTag("InBytes", value); }
        }

        /// <summary>
        /// 如果不是附件返回true
        /// </summary>
        public bool NotAttachment
        {
            get { return GetTagBool("NotAttachment"); }
            set { SetTag("NotAttachment", value); }
        }

        /// <summary>
        /// MIME解码前的附件
        /// </summary>
        public string RawAttachment
        {
            // Holds the raw text as given, separate from the two byte payload tags.
            get { return GetTag("RawAttachment"); }
            set { SetTag("RawAttachment", value); }
        }

        /// <summary>
        /// 解码后的二进制附件内容
        /// </summary>
        public Byte[] RawBytes
        {
            // Same Base64 round trip as DecodedAttachment, but under the RawBytes tag, so the two
            // payloads are independent.
            get
            {
                if (!string.IsNullOrEmpty(GetTag("RawBytes")))
                {
                    return Convert.FromBase64String(GetTag("RawBytes"));
                }
                else
                    return null;
            }
            set { SetTagBase64("RawBytes", value); }
        }

        #endregion
    }
}
