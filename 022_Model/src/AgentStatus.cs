/*
 * Represents one agent's presence and contact details as an agsXMPP XML element named AgentStatus
 * in the Faq:AgentStatus namespace. Each property reads and writes a child tag named after it,
 * except CurrentUserCount, which uses the tag CurrentUerCount. Enums are stored as their ToString
 * names and parsed back through GetTagEnum. The parameterised constructor seeds identity, presence
 * and the two status counters, and the contact fields are filled through setters afterwards.
 */
using agsXMPP.Xml.Dom;
using agsXMPP;
using agsXMPP.protocol.client;

namespace Model
{
    public class AgentStatus : Element
    {
        public string AgentID
        {
            get { return (string)GetTag("AgentID"); }
            set { SetTag("AgentID", value); }
        }
        public Jid AgentJid
        {
            get { return GetTagJid("AgentJid"); }
            set { SetTag("AgentJid", value); }
        }
        public string NickName
        {
            get { return (string)GetTag("NickName"); }
            set { SetTag("NickName", value); }
        }
        public string DeptName
        {
            get { return (string)GetTag("DeptName"); }
            set { SetTag("DeptName", value); }
        }
        public ShowType ShowType
        {
            get
            {
                // A missing ShowType tag yields xa without going through enum parsing, so an agent
                // whose element never received a show value reads as extended-away.
                if (HasTag("ShowType"))
                {
                    return (ShowType)GetTagEnum("ShowType", typeof(ShowType));
                }
                else
                {
                    return ShowType.xa;
                }
            }
            set { SetTag("ShowType", value.ToString()); }
        }
        public PresenceType PresenceType
        {
            get
            {
                // Without a PresenceType tag the getter falls back to unsubscribed, the same kind
                // of default that ShowType uses.
                if (HasTag("PresenceType"))
                {
                    return (PresenceType)GetTagEnum("PresenceType", typeof(PresenceType));
                }
                else
                {
                    return PresenceType.unsubscribed;
                }
            }
            set { SetTag("PresenceType", value.ToString()); }
        }
        /// <summary>
        /// The backing tag is spelled CurrentUerCount here and in the constructor. Both places must
        /// change together, or stored counts will no longer be read back.
        /// </summary>
        public int CurrentUserCount 
        {
            get { return GetTagInt("CurrentUerCount"); }
            set { SetTag("CurrentUerCount", value); }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public bool IsInitialized
        {
            get { return GetTagBool("IsInitialized"); }
            set { SetTag("IsInitialized", value); }
        }

        public string Skill
        {
            get { return (string)GetTag("Skill"); }
            set { SetTag("Skill", value); }
        }
        public Role Role
        {
            // Unlike ShowType and PresenceType, Role has no HasTag fallback, so a missing Role tag
            // gives whatever GetTagEnum returns.
            get { return (Role)GetTagEnum("Role", typeof(Role)); }
            set { SetTag("Role", value.ToString()); }
        }
        public string Email
        {
            get { return (string)GetTag("Email"); }
            set { SetTag("Email", value); }
        }
        public string Mobile
        {
            get { return (string)GetTag("Mobile"); }
            set { SetTag("Mobile", value); }
        }
        public string BusinessTel
        {
            get { return (string)GetTag("BusinessTel"); }
            set { SetTag("BusinessTel", value); }
        }
        public string BusinessTelSub
        {
            get { return (string)GetTag("BusinessTelSub"); }
            set { SetTag("BusinessTelSub", value); }
        }
        public string PrivateTel
        {
            get { return (string)GetTag("PrivateTel"); }
            set { SetTag("PrivateTel", value); }
        }
        public string IpPhone
        {
            get { return (string)GetTag("IpPhone"); }
            set { SetTag("IpPhone", value); }
        }
        public string Fax
        {
            get { return (string)GetTag("Fax"); }
            set { SetTag("Fax", value); }
        }

        public AgentStatus()
        {
            this.TagName = "AgentStatus";
            this.Namespace = "Faq:AgentStatus";
        }

        /// <summary>
        /// Writes the two enums by name, then sets CurrentUerCount to 0 and IsInitialized to false
        /// so those getters read explicit values from the start.
        /// </summary>
        public AgentStatus(Jid agentJid , 
                            string nickName,
                            string deptName,
                           PresenceType presenceType , 
                           ShowType showType)
        {
            this.TagName = "AgentStatus";
            this.Namespace = "Faq:AgentStatus";

            this.SetTag("AgentJid", agentJid);
            this.SetTag("NickName", nickName);
            this.SetTag("DeptName", deptName);
            this.SetTag("PresenceType", presenceType.ToString());
            this.SetTag("ShowType", showType.ToString());
            this.SetTag("CurrentUerCount", 0);
            this.SetTag("IsInitialized", false);
        }

        /// <summary>
        /// Returns NickName, so anything that formats the object as text shows the nickname. The
        /// result is null when no NickName tag is set.
        /// </summary>
        public override string ToString()
        {
            return NickName;
        }
    }
}
