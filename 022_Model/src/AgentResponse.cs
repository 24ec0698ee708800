/*
 * Records how an agent handled one conversation as an XML element keyed by an archive Guid. It
 * holds the responder, the response and close times, an expiry flag, an optional reply-method
 * child, the conversation text and an ordered set of transfer records. AddTransferHistory appends
 * transfers and numbers them, and GetTransferHistory reads them back.
 */
using System;
using System.Collections.Generic;
using agsXMPP.Xml.Dom;
using agsXMPP;
using agsXMPP.protocol.client;

namespace Model
{
    public class AgentResponse : Element
    {
        public Guid ArchiveID
        {
            get {

                // A missing or malformed id reads as Guid.Empty rather than throwing.
                try
                {
                    return new Guid(GetTag("ArchiveID"));
                }
                catch
                {
                    return Guid.Empty;
                }
            }
            set { SetTag("ArchiveID", value.ToString()); }
        }

        public string AgentNo
        {
            // Never returns null: an absent or empty tag gives string.Empty.
            get { return string.IsNullOrEmpty(GetTag("AgentNo")) ? string.Empty : GetTag("AgentNo"); }
            set { SetTag("AgentNo", value); }
        }

        /// <summary>
        /// 坐席自行发起的请求
        /// </summary>
        public bool IsOnlineRequest
        {
            get { return GetTagBool("IsOnlineRequest"); }
            set { SetTag("IsOnlineRequest", value); }
        }

        public Jid ResponserJid
        {
            get
            {
                return GetTagJid("ResponserJid");
            }
            set
            {
                SetTag("ResponserJid", value);
            }
        }
        
        public DateTime? ResponseDatetime
        {
            get
            {
                // Despite the nullable type, this getter never returns null, because a missing or
                // unparsable tag reads as DateTime.MinValue.
                try
                {
                    return Convert.ToDateTime(GetTag("ResponseDatetime"));
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                // Assigning null is ignored and any earlier value stays. Values are stored to
                // whole seconds.
                if(value != null)
                    SetTag("ResponseDatetime", value.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }
        public DateTime? CloseDatetime
        {
            get
            {
                // Behaves like ResponseDatetime: a missing or bad value gives MinValue, and
                // setting null leaves the previous time in place.
                try
                {
                    return Convert.ToDateTime(GetTag("CloseDatetime"));
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                if (value != null)
                    SetTag("CloseDatetime", value.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        public bool IsServiceExpired
        {
            get { return GetTagBool("IsServiceExpired"); }
            set { SetTag("IsServiceExpired", value); }
        }

        public ReplyMethod ReplyMethod
        {
            get {
                return SelectSingleElement<ReplyMethod>();
            }
            set {
                // The existing reply-method child is removed first, so at most one is kept.
                Element reply = SelectSingleElement<ReplyMethod>();
                if (reply != null)
                    reply.Remove();
                AddChild(value);
            }
        }

        public string ConversationDetail {
            get { return GetTag("ConversationDetail"); }
            set { SetTag("ConversationDetail", value); }
        }
        
        public AgentResponse()
        {
            TagName = "AgentResponse";
            Namespace = "Faq:AgentResponse";
        }

        public AgentResponse(Guid archiveId)
        {
            TagName = "AgentResponse";
            Namespace = "Faq:AgentResponse";
            ArchiveID = archiveId;
        }

        /// <summary>
        /// 增加转接记录
        /// </summary>
        /// <param name="transferInfo"></param>
        public void AddTransferHistory(RouteInfo transferInfo)
        {
            // The serial number is one more than the count of RouteInfo children already present,
            // so the first transfer gets 1 and the third gets 3. The numbers stay consecutive only
            // while records are appended and none are removed.
            transferInfo.SerialNumber = SelectElements<RouteInfo>().Count+1;
            AddChild(transferInfo);
        }
        /// <summary>
        /// 获取本次会话的转接记录
        /// </summary>
        /// <returns></returns>
        public List<RouteInfo> GetTransferHistory()
        {
           // Returns the records in document order, which matches the order in which they were
           // appended.
           return this.SelectElements<RouteInfo>();
        }
    }
}
