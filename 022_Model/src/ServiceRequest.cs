/*
 * An XML element describing one client service request. Scalar details such as id, account,
 * subject, contact data, mode, time, skill, agent and priority each live in a named child tag, the
 * client logon info and each routing step are child elements, and the agent response timeout is
 * split across three integer tags. Routing steps are appended with AddTransferHistory, which
 * numbers them in order, and read back with GetTransferHistory. Keywords are written as repeated
 * tags but also cached in a field that only the Keywords setter fills.
 */
using System;
using System.Collections.Generic;
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    public class ServiceRequest : Element
    {
        /// <summary>
        /// Only the Keywords setter assigns this field; Keywords tags found in parsed XML are not
        /// read back into it, so the getter returns null until the setter runs.
        /// </summary>
        private List<String> _keywords;

        /// <summary>
        /// 构造方法
        /// </summary>
        public ServiceRequest()
        {
            TagName = "ServiceRequest";
            Namespace = "Faq:ServiceRequest";
        }

        #region  构造函数
        /// <summary>
        /// 构造方法,初始化ID
        /// </summary>
        /// <param name="id">申请的ID</param>
        public ServiceRequest(Guid id)
        {
            // Does not chain to the default constructor, so the tag name and namespace are set
            // here too and must be kept equal to it.
            TagName = "ServiceRequest";
            Namespace = "Faq:ServiceRequest";
            SetTag("RequestID", id.ToString());
        }
        #endregion

        #region 属性

        /// <summary>
        /// 申请的ID
        /// </summary>
        public Guid RequestID
        {
            get
            {
                
                try
                {
                    // A missing or malformed RequestID tag yields Guid.Empty rather than an
                    // exception.
                    return new Guid(GetTag("RequestID"));
                }
                catch (Exception ex)
                {
                    return Guid.Empty;
                }
            }
            set { SetTag("RequestID", value.ToString()); }
        }

        /// <summary>
        /// 用户帐号ID
        /// </summary>
        public string LID
        {
            get { return GetTag("LID"); }
            set { SetTag("LID", value); }
        }

        /// <summary>
        /// 申请的主题
        /// </summary>
        public string Subject
        {
            get { return GetTag("Subject"); }
            set { SetTag("Subject", value); }
        }

        /// <summary>
        /// 兑现申请的细节
        /// </summary>
        public string RequestDetail
        {
            get { return GetTag("RequestDetail"); }
            set { SetTag("RequestDetail", value); }
        }

        /// <summary>
        /// 是否为离线提交的服务申请
        /// </summary>
        public bool IsOfflineRequest
        {
            get { return GetTagBool("IsOfflineRequest"); }
            set { SetTag("IsOfflineRequest", value); }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string CellPhoneNumber
        {
            get { return GetTag("CellPhoneNumber"); }
            set { SetTag("CellPhoneNumber", value); }
        }

        /// <summary>
        /// 邮件地址
        /// </summary>
        public string EmailAddress
        {
            get { return GetTag("EmailAddress"); }
            set { SetTag("EmailAddress", value); }
        }

        /// <summary>
        /// 申请该服务的客户端登录Jid
        /// </summary>
        public UserLogonInfoEntity UserLogonInfo
        {
            get { return SelectSingleElement<UserLogonInfoEntity>(); }
            // Setting appends a UserLogonInfoEntity child; the getter finds one by type.
            set { AddChild(value); }
        }

        /// <summary>
        /// 申请服务的方式， Chat， OfflineMessage， CellPhone。
        /// </summary>
        public FaqServiceMode ServiceModeRequired
        {
            // Stored as the enum member's name and parsed back by GetTagEnum for FaqServiceMode.
            get { return (FaqServiceMode)GetTagEnum("ServiceModeRequired", typeof(FaqServiceMode)); }
            set { SetTag("ServiceModeRequired", value.ToString()); }
        }

        /// <summary>
        /// 申请服务的时间
        /// </summary>
        public DateTime? RequestDatatime
        {
            get 
            {
                // A missing or empty tag reads as null; other text goes through DateTime.Parse in
                // the current culture.
                string value = GetTag("RequestDatatime");
                if (!string.IsNullOrEmpty(value))
                {
                    return DateTime.Parse(value);
                }
                else
                    return null;
            }
            // Assigning null throws InvalidOperationException from value.Value, so only set a real
            // time.
            set { SetTag("RequestDatatime", value.Value.ToString()); }
        }

        /// <summary>
        /// 对座席的技能需求
        /// </summary>
        public string SkillRequried
        {
            get { return GetTag("SkillRequried"); }
            set { SetTag("SkillRequried", value); }
        }

        /// <summary>
        /// 受理该服务提交的服务提供者
        /// </summary>
        public Jid AgentJid
        {
            get { return GetTagJid("AgentJid"); }
            // Stored from a Jid and read back with GetTagJid.
            set { SetTag("AgentJid", value); }
        }

        /// <summary>
        /// Fag条目的ID
        /// </summary>
        public string EntryID
        {
            get { return GetTag("EntryID"); }
            set { SetTag("EntryID", value); }
        }

        /// <summary>
        /// 调用扩展接口的ID
        /// </summary>
        public string ExtendInterfaceID
        {
            get { return GetTag("ExtendInterfaceID"); }
            set { SetTag("ExtendInterfaceID", value); }
        }

        /// <summary>
        /// 记录客户端的地址信息
        /// </summary>
        public string Address
        {
            get { return GetTag("Address"); }
            set { SetTag("Address", value); }
        }

        public string Language
        {
            get { return GetTag("Language"); }
            set { SetTag("Language", value); }
        }

        /// <summary>
        /// 申请的优先级
        /// </summary>
        public int Priority
        {
            get { return GetTagInt("Priority"); }
            set { SetTag("Priority", value); }
        }


        /// <summary>
        /// 关键字
        /// </summary>
        public List<String> Keywords
        {
            get { return _keywords; }
            set 
            {
                ElementList l = SelectElements("Keywords");
                l.Clear();
                // Writes one Keywords tag per string, so ["vpn", "mail"] adds two tags; a null
                // list throws NullReferenceException in the foreach before the field changes.
                foreach (String s in value)
                {
                    AddTag("Keywords", s);
                }
                _keywords = value;
            }
        }

        #endregion

        #region Workflow过程的方法

        /// <summary>
        /// 得到一个请求路由的List
        /// </summary>
        public List<RouteInfo> GetTransferHistory()
        {
            return SelectElements<RouteInfo>();
        }

        /// <summary>
        /// 增加一个为装态为"路由"的桥接器
        /// </summary>
        public void AddTransferHistory(RouteInfo transferInfo)
        {
            // The number is taken before the child is added, so it counts only existing routes:
            // with two RouteInfo children present the new one gets 3, and numbering starts at 1.
            transferInfo.SerialNumber = SelectElements<RouteInfo>().Count + 1;
            AddChild(transferInfo);
        }

        /// <summary>
        /// 移除所有"路由"标识
        /// </summary>
        public bool RemoveAllRouteInfo()
        {
            // Once the RouteInfo children are gone, the count in AddTransferHistory starts the
            // next route at 1 again.
            return RemoveTags(typeof(RouteInfo));
        }


        /// <summary>
        /// 请求的状态
        /// </summary>
        public RequestStatus RequestStatus
        {
            // Stored as the enum member's name, like ServiceModeRequired.
            get { return (RequestStatus)GetTagEnum("RequestStatus", typeof(RequestStatus)); }
            set { SetTag("RequestStatus", value.ToString()); }
        }

        /// <summary>
        /// 请求应答超时时间
        /// </summary>
        public TimeSpan AgentResponseTimeOut
        {
            get
            {
                // The timeout is rebuilt from three separate integer tags for hours, minutes and
                // seconds.
                int hours = GetTagInt("ARTimeoutHours");
                int minutes = GetTagInt("ARTimeoutMinutes");
                int seconds = GetTagInt("ARTimeoutSeconds");
                return new TimeSpan(hours, minutes, seconds);
            }
            set
            {
                // Only the Hours, Minutes and Seconds components are kept, so days and
                // milliseconds are dropped: 1 day 2 h 3 min 4 s is stored as 2, 3 and 4 and reads
                // back as 02:03:04.
                SetTag("ARTimeoutHours", value.Hours);
                SetTag("ARTimeoutMinutes", value.Minutes);
                SetTag("ARTimeoutSeconds", value.Seconds);
            }
        }

        #endregion
    }
}
