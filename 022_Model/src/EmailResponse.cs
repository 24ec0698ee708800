using System;
using agsXMPP.Xml.Dom;

namespace Model
{
    /// <summary>
    /// 邮件处理结果: the agent's handling of one mail (start, finish, note), kept with the archive
    /// and sent to the service as the child of a message.
    /// </summary>
    public class EmailResponse : Element
    {
        public EmailResponse()
        {
            this.TagName = "EmailResponse";
            this.Namespace = "Faq:EmailResponse";
        }

        /// <summary>
        /// 邮件ID
        /// </summary>
        public string EmailID
        {
            get { return GetTag("EmailID"); }
            set { SetTag("EmailID", value); }
        }

        /// <summary>
        /// 开始处理时间; null when none was given (assigning null leaves the stored value).
        /// </summary>
        public DateTime? ServiceStartTime
        {
            get { return GetTime("ServiceStartTime"); }
            set { if (value != null) SetTag("ServiceStartTime", value.Value.ToString("yyyy-MM-dd HH:mm:ss")); }
        }

        /// <summary>
        /// 处理完成时间; null when none was given.
        /// </summary>
        public DateTime? ServiceFinishTime
        {
            get { return GetTime("ServiceFinishTime"); }
            set { if (value != null) SetTag("ServiceFinishTime", value.Value.ToString("yyyy-MM-dd HH:mm:ss")); }
        }

        /// <summary>
        /// 归档说明
        /// </summary>
        public string ServiceMemo
        {
            get { return GetTag("ServiceMemo"); }
            set { SetTag("ServiceMemo", value); }
        }

        private DateTime? GetTime(string tag)
        {
            string text = GetTag(tag);
            if (string.IsNullOrEmpty(text)) return null;
            return DateTime.Parse(text);
        }
    }
}
