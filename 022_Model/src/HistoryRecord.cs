/*
 * An XML element recording one handled service request: a ServiceRequest child, any number of
 * ChatContent children, and tags for the archive flag, response time, wait time and service
 * duration. Constructors chain so every instance gets its tag name, namespace and a false archive
 * flag before the request and times are added. Chat lines are appended with AddChatContent and
 * read back through the ChatContent property.
 */
using System;
using System.Collections.Generic;
using agsXMPP.Xml.Dom;

namespace Model
{
    public class HistoryRecord : Element
    {
        /// <summary>
        /// 历史纪录对应的服务请求
        /// </summary>
        public ServiceRequest ServiceRequestInfo
        {
            get { return SelectSingleElement<ServiceRequest>(); }
        }

        /// <summary>
        /// 历史纪录对应的聊天内容
        /// </summary>
        public List<ChatContent> ChatContent
        {
            get
            {
                // A new list is built from the child elements on each read, so adding to it does
                // not add a child; use AddChatContent for that.
                List<ChatContent> contents = new List<ChatContent>();
                foreach (ChatContent item in SelectElements<ChatContent>())
                {
                    contents.Add(item);
                }
                return contents;
            }
        }

        /// <summary>
        /// 当前历史记录在文件中是否已经经过归档压缩了
        /// </summary>
        public bool IsArchive
        {
            get
            {
                return GetTagBool("isArchive");
            }
            set
            {
                SetTag("isArchive", value);
            }
        }

        /// <summary>
        /// 回应时间
        /// </summary>
        public DateTime? ResponseDatetime
        {
            get
            {
                // A missing or unparsable tag gives DateTime.MinValue, never null.
                try
                {
                    return DateTime.Parse(GetTag("ResponseDatetime"));
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                // Assigning null leaves any earlier tag unchanged.
                if (value.HasValue)
                {
                    SetTag("ResponseDatetime", value.Value.ToString());
                }
            }
        }

        /// <summary>
        /// 等待时间
        /// </summary>
        public string WaitTime
        {
            get
            {
                string waitring = GetTag("waitTime");
                // An empty or missing tag reads as "00:00:00"; ServerTimeLong uses the same
                // default.
                if (!string.IsNullOrEmpty(waitring))
                {
                    return waitring;
                }
                else
                    return "00:00:00";
            }
            set { SetTag("waitTime", value); }
        }

        /// <summary>
        /// 服务时间长度
        /// </summary>
        public string ServerTimeLong
        {
            get
            {
                string serviceTimeLong = GetTag("serverTimeLong");
                if (!string.IsNullOrEmpty(serviceTimeLong))
                {
                    return serviceTimeLong;
                }
                else
                    return "00:00:00";
            }
            set { SetTag("serverTimeLong", value); }
        }

        /// <summary>
        /// Construct默认构造函数
        /// </summary>
        public HistoryRecord()
        {
            TagName = "HistoryRecord";
            Namespace = "Faq:HistoryRecord";
            // Writes the archive flag at once so the tag exists from construction.
            SetTag("isArchive", false);
        }

        /// <summary>
        /// 构造函数-ServiceRequest
        /// </summary>
        public HistoryRecord(ServiceRequest serverRequest)
            : this()
        {
            // The request becomes a child element, which ServiceRequestInfo finds again by type.
            AddChild(serverRequest);
        }

        /// <summary>
        /// 构造函数-ServiceRequest, waitTime, serviceTimeLong
        /// </summary>
        public HistoryRecord(ServiceRequest serverRequest, string waitTime, string serviceTimeLong)
            : this(serverRequest)
        {
            // The strings are stored as given; the getters only replace empty values with
            // "00:00:00".
            SetTag("waitTime", waitTime);
            SetTag("serverTimeLong", serviceTimeLong);
        }

        /// <summary>
        /// 将与当前请求过程相关的聊天过程增加到历史纪录中
        /// </summary>
        public void AddChatContent(ChatContent chatContent)
        {
            AddChild(chatContent);
        }
    }
}
