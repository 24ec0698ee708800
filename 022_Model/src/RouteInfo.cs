/*
 * RouteInfo is an agsXMPP XML element that records one hop of a message's route. Every property
 * reads or writes an attribute on the element itself, so the values travel with the element when
 * it is serialized. The constructors give the element its tag name and namespace, and two of them
 * also set the sender, the receiver and the forwarding time. Instances sort by SerialNumber.
 */
using System;
using System.Linq;
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    /// <summary>
    /// 消息路由节点，存储消息的路径。首节为客户端，末节为受理员或服务组
    /// </summary>
    public class RouteInfo : Element,IComparable<RouteInfo>
    {
        /// <summary>
        /// 发送者搜索标签
        /// </summary>
        public Jid From
        {
            get
            {
                return GetAttributeJid("From");
            }
            set
            {
                SetAttribute("From", value);
            }
        }

        /// <summary>
        /// 接收者搜索标签
        /// </summary>
        public Jid To
        {
            get
            {
                return GetAttributeJid("To");
            }
            set
            {
                SetAttribute("To", value);
            }
        }

        /// <summary>
        /// 组件Jid
        /// </summary>
        public Jid Operator
        {
            get
            {
                return GetAttributeJid("Operator");
            }
            set
            {
                SetAttribute("Operator", value);
            }
        }

        /// <summary>
        /// 线索序号
        /// </summary>
        public int SerialNumber
        {
            get
            {
                return GetAttributeInt("SerialNumber");
            }
            set
            {
                SetAttribute("SerialNumber", value);
            }
        }

        /// <summary>
        /// 消息转发时间
        /// </summary>
        public DateTime ForwardDatetime {
            get
            {
                // Any exception from parsing the stored text, for example when the attribute is
                // absent or malformed, makes the getter return DateTime.MinValue.
                try
                {
                    return DateTime.Parse(GetAttribute("ForwardDatetime"));
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                // This 24-hour format drops fractional seconds, so 10:15:30.750 reads back as
                // 10:15:30.
                SetAttribute("ForwardDatetime", value.ToString("yyyy-MM-dd HH:mm:ss"));
            } 
        }

        public RouteInfo()
            : base()
        {
            // Setting the tag name and namespace makes the element serialize as RouteInfo in the
            // Faq:RouteInfo namespace.
            TagName = "RouteInfo";
            Namespace = "Faq:RouteInfo";
        }

        public RouteInfo(Jid from, Jid to)
            : base()
        {
            TagName = "RouteInfo";
            Namespace = "Faq:RouteInfo";
            From = from;
            To = to;
            // This stamps the current local time as the moment of forwarding.
            ForwardDatetime = DateTime.Now;

        }

        public RouteInfo(Jid from, Jid to, DateTime sendDatetime)
            : base()
        {
            TagName = "RouteInfo";
            Namespace = "Faq:RouteInfo";
            From = from;
            To = to;
            ForwardDatetime = sendDatetime;

        }

        /// <summary>
        /// Routes order ascending by SerialNumber, and other must not be null.
        /// </summary>
        public int CompareTo(RouteInfo other)
        {
            return this.SerialNumber.CompareTo(other.SerialNumber);
        }
    }
}
