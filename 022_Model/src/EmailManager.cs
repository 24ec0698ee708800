/*
 * Links a mailbox Jid to the Jid of the service agent who handles it, as an XMPP element. Each
 * property is a child tag read and written through the base Element helpers, so the object's whole
 * state is its XML.
 */
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    public class EmailManager : Element
    {

        /// <summary>
        /// 构造一个邮箱业务员对象
        /// </summary>
        public EmailManager()
        {
            // The tag name and namespace identify this element type when it is serialized.
            this.TagName = "EmailManager";
            this.Namespace = "Faq:EmailManager";
        }

        /// <summary>
        /// 用指定的邮箱JID和业务员Jid，构造一个邮箱业务员对象
        /// </summary>
        /// <param name="emailJid">邮箱JId</param>
        /// <param name="serviceJid">业务员JId</param>
        public EmailManager(Jid emailJid, Jid serviceJid)
            : this()
        {
            this.Jid = emailJid;
            this.ServiceJid = serviceJid;
        }

        /// <summary>
        /// 邮箱Jid
        /// </summary>
        public Jid Jid
        {
            get { return GetTagJid("Jid"); }
            set { this.SetTag("Jid", value); }
        }

        /// <summary>
        /// 业务员Jid
        /// </summary>
        public Jid ServiceJid
        {
            get { return GetTagJid("ServiceJid"); }
            set { this.SetTag("ServiceJid", value); }
        }

        /// <summary>
        /// 邮箱使用状况
        /// </summary>
        public EmailManagerStatus CurrentUseStatus
        {
            // Stored as the enum member's name; the getter turns the tag text back into the enum
            // with GetTagEnum.
            get { return (EmailManagerStatus)GetTagEnum("CurrentUseStatus", typeof(EmailManagerStatus)); }
            set { this.SetTag("CurrentUseStatus", value.ToString()); }
        }
    }
}
