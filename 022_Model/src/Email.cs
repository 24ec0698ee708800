/*
 * Models an e-mail message as an agsXMPP element named Email in namespace Faq:Email. Headers,
 * body, flags and attachment paths are child tags, and the expiry limit is four attributes.
 * MailId, EmailFrom, EmailFromName, EmailTitle, EmailContext, EmailReceivedTime and MailBoxType
 * also have private backing fields: their getters prefer the tag and fall back to the field, while
 * their setters always write the tag. Move shifts these values between tags and fields, so after
 * ElementToField the XML no longer carries them but the getters still return them. CompareTo
 * orders mails by received time, or by MailId when this mail has no time.
 */
using System;
using System.Collections.Generic;
using agsXMPP.Xml;
using agsXMPP.Xml.Dom;

namespace Model
{
    /// <remarks>
    /// 邮件内容
    /// </remarks>
    public class Email : Element,IComparable<Email>
    {
        /// <summary>
        /// These fields are filled only by Move(ElementToField); constructors and setters never
        /// touch them. Until such a move, every getter that falls back to them sees null or the
        /// enum default.
        /// </summary>
        private string _mailId = null;
        private string _emailFrom = null;
        private string _emailFromName = null;
        private string _emailTitle = null;
        private string _emailContext = null;
        private DateTime? _emailReceivedTime = null;
        private EmailBoxType _mailBoxType;

        /// <remarks>
        /// 构造函数
        /// </remarks>
        public Email()
        {
            this.TagName = "Email";
            this.Namespace = "Faq:Email";
        }

        #region 属性

        /// <remarks>
        /// 邮件ID
        /// </remarks>
        public string MailId
        {
            get { if (base.HasTag("MailId"))return (string)GetTag("MailId"); else return _mailId; }
            set { SetTag("MailId", value); }
        }

        /// <remarks>
        /// 邮件来自邮箱地址
        /// </remarks>
        public string EmailFrom
        {
            get { if (base.HasTag("EmailFrom")) return (string)GetTag("EmailFrom"); else return _emailFrom; }
            set { SetTag("EmailFrom", value); }
        }

        /// <remarks>
        /// 邮件来自客户邮箱显示名字
        /// </remarks>
        public string EmailFromName
        {
            get { if(base.HasTag("EmailFromName")) return (string)GetTag("EmailFromName"); else return _emailFromName; }
            set { SetTag("EmailFromName", value); }
        }

        /// <remarks>
        /// 邮件发往客服邮箱地址
        /// </remarks>
        public string MailTo
        {
            get { return (string)GetTag("MailTo"); }
            set { SetTag("MailTo", value); }
        }

        /// <remarks>
        /// 发往客服邮箱显示名字
        /// </remarks>
        public string MailToName
        {
            get { return (string)GetTag("MailToName"); }
            set { SetTag("MailToName", value); }
        }

        /// <remarks>
        /// 邮件标题
        /// </remarks>
        public string EmailTitle
        {
            get { if(base.HasTag("EmailTitle")) return (string)GetTag("EmailTitle"); else return _emailTitle; }
            set { SetTag("EmailTitle", value); }
        }

        /// <remarks>
        /// 邮件内容
        /// </remarks>
        public string EmailContext
        {
            get { if(base.HasTag("EmailContext")) return (string)GetTag("EmailContext");else return _emailContext; }
            set { SetTag("EmailContext", value); }
        }

        /// <remarks>
        /// 邮件备注
        /// </remarks>
        public string EmaiNote
        {
            get { return (string)GetTag("EmaiNote"); }
            set { SetTag("EmaiNote", value); }
        }

        /// <remarks>
        /// 邮件附件列表
        /// </remarks>
        public List<string> Attachments
        {
            // Builds a fresh list from the direct Attachment children on every call, so adding to
            // the returned list does not change the element. Assign a whole list to update it.
            get
            {
                List<string> allFtpPath = new List<string>();
                foreach (Element ele in this.SelectElements("Attachment", false))
                {
                    allFtpPath.Add(ele.Value);
                }
                return allFtpPath;
            }
            set
            {
                // Existing Attachment children are removed before the new paths are appended, so
                // assignment replaces rather than merges. A null list throws in the second foreach
                // after the old children are already gone.
                foreach (Element ele in this.SelectElements("Attachment", false))
                {
                    ele.Remove();
                }
                foreach (string ftpPath in value)
                {
                    this.AddTag("Attachment", ftpPath);
                }
            }
        }

        /// <remarks>
        /// 邮箱账户信息
        /// </remarks>
        public EmailAccount EmailAccount
        {
            get
            {
                return this.SelectSingleElement<EmailAccount>();
            }
            set
            {
                // Removes the first existing EmailAccount child before adding the new one, so
                // repeated assignment does not pile up account elements.
                EmailAccount currEntity =
                    this.SelectSingleElement<EmailAccount>();
                if (currEntity != null)
                    currEntity.Remove();
                this.AddChild(value);
            }
        }

        /// <remarks>
        /// 是否有附件
        /// </remarks>
        public bool HasAttachment
        {
            // Uses the same Attachment tag name and false argument as the Attachments accessor, so
            // it agrees with whether that list has any entries.
            get { return this.HasTag("Attachment",false); }
        }

        /// <remarks>
        /// 用户(发件人)是否已读
        /// </remarks>
        public bool isReadByCustomer
        {
            get { return this.GetTagBool("isReadByCustomer"); }
            set { this.SetTag("isReadByCustomer", value); }
        }

        /// <remarks>
        /// 是否需要自动回复
        /// </remarks>
        public bool NeedAutoReply
        {
            get { return this.GetTagBool("NeedAutoReply"); }
            set { this.SetTag("NeedAutoReply", value); }
        }

        /// <remarks>
        /// 是否需要发送
        /// </remarks>
        public bool NeedSend
        {
            get { return this.GetTagBool("NeedSend"); }
            set { this.SetTag("NeedSend", value); }
        }

        /// <remarks>
        /// 是否有过期时限
        /// </remarks>
        public bool HasExpireLimit
        {
            // Zero and negative limits both count as no limit. For example, a limit of 30 seconds
            // has TotalSeconds 30 and is reported as limited, while TimeSpan.Zero is not.
            get { return this.ExpireLimit.TotalSeconds > 0; }
        }

        /// <remarks>
        /// 邮件过期时限设置
        /// </remarks>
        public TimeSpan ExpireLimit
        {
            // Rebuilds the span from four integer attributes. Milliseconds are not stored, so
            // setting 1.5 seconds reads back as 1 second.
            get {
                int day = GetAttributeInt("Expire_Day");
                int hour = GetAttributeInt("Expire_Hour");
                int minute = GetAttributeInt("Expire_Minute");
                int second = GetAttributeInt("Expire_Second");
                return new TimeSpan(day, hour, minute, second); ;
            }
            set
            {
                // Writes components, not totals: 36 hours is stored as Expire_Day 1 and
                // Expire_Hour 12, which the getter reassembles into 1.12:00:00.
                SetAttribute("Expire_Day",value.Days);
                SetAttribute("Expire_Hour", value.Hours);
                SetAttribute("Expire_Minute", value.Minutes);
                SetAttribute("Expire_Second", value.Seconds);
            }
        }
        
        /// <remarks>
        /// 邮件Index
        /// </remarks>
        public int MailIndex
        {
            get { return this.GetTagInt("MailIndex"); }
            set { this.SetTag("MailIndex", value); } 
        }

        /// <remarks>
        /// 邮件文件大小
        /// </remarks>
        public string EmailSize
        {
            // The size is kept as free text rather than a number, so any unit or formatting is up
            // to the caller.
            get { return this.GetTag("EmailSize"); }
            set { this.SetTag("EmailSize", value); }
        }

        /// <remarks>
        /// 邮件类型
        /// </remarks>
        public EmailType EmailType
        {
            get { return (EmailType)GetTagEnum("EmailType", typeof(EmailType)); }
            set { this.SetTag("EmailType", value.ToString()); }
        }

        /// <remarks>
        /// 邮件接收时间
        /// </remarks>
        public DateTime? EmailReceivedTime
        {
            // Returns null only when there is neither a tag nor a field value. A tag whose text
            // does not parse, including the empty text written when null is assigned, yields
            // DateTime.MinValue instead of throwing.
            get 
            {
                try 
                {
                    if (base.HasTag("EmailReceivedTime"))
                        return DateTime.Parse(this.GetTag("EmailReceivedTime"));
                    else
                        return _emailReceivedTime;
                }
                catch { return DateTime.MinValue; }
            }
            // Calling ToString on a null DateTime? writes an empty string rather than removing the
            // tag. The date text follows the current culture, which DateTime.Parse in the getter
            // also uses.
            set { this.SetTag("EmailReceivedTime", value.ToString()); }
        }

        /// <remarks>
        /// 邮件转发时间
        /// </remarks>
        public DateTime? EmailForwardTime
        {
            get
            {
                // A missing tag makes DateTime.Parse throw, and the catch returns
                // DateTime.MinValue, so this getter never returns null.
                try { return DateTime.Parse(this.GetTag("EmailForwardTime")); }
                catch { return DateTime.MinValue; }
            }
            set { this.SetTag("EmailForwardTime", value.ToString()); }
        }

        /// <remarks>
        /// 邮件盒类型
        /// </remarks>
        public EmailBoxType MailBoxType
        {
            get {
                // The tag name comes from the enum type's name, so renaming EmailBoxType changes
                // the XML tag, and elements written under the previous name would no longer match.
                if (base.HasTag(typeof(EmailBoxType).Name))
                    return (EmailBoxType)GetTagEnum(typeof(EmailBoxType).Name, typeof(EmailBoxType));
                else
                    return _mailBoxType;
            }
            set { this.SetTag(typeof(EmailBoxType).Name, value.ToString()); }
        }

        /// <remarks>
        /// 邮件操作类型
        /// </remarks>
        public EmailOperationType MailOperationType
        {
            get { return (EmailOperationType)GetTagEnum(typeof(EmailOperationType).Name, typeof(EmailOperationType)); }
            set { this.SetTag(typeof(EmailOperationType).Name, value.ToString()); }
        }

        #endregion

        #region 补充方法

        /// <remarks>
        /// 移动邮件中数据
        /// </remarks>
        public void Move(MoveType moveType)
        {
            // FieldToElement copies each non-null field into its tag and clears the field, so the
            // getters keep returning the same value, now from the tag.
            if (moveType == MoveType.FieldToElement)
            {
                if (_mailId != null)
                {
                    this.SetTag("MailId", _mailId);
                    _mailId = null;
                }
                if (_emailFrom != null)
                {
                    this.SetTag("EmailFrom", _emailFrom);
                    _emailFrom = null;
                }
                if (_emailFromName != null)
                {
                    this.SetTag("EmailFromName", _emailFromName);
                    _emailFromName = null;
                }
                if (_emailTitle != null)
                {
                    this.SetTag("EmailTitle", _emailTitle);
                    _emailTitle = null;
                }
                if (_emailContext != null)
                {
                    this.SetTag("EmailContext", _emailContext);
                    _emailContext = null;
                }
                if (_emailReceivedTime != null)
                {
                    this.SetTag("EmailReceivedTime", _emailReceivedTime.ToString());
                    _emailReceivedTime = null;
                }
                // MailBoxType has no null state, so it is always written, even when the field
                // still holds the enum default because no earlier ElementToField filled it.
                this.SetTag(typeof(EmailBoxType).Name, _mailBoxType.ToString());
            }
            else if (moveType == MoveType.ElementToField)
            {
                // Each present tag is copied into its field and then removed. An absent tag leaves
                // its field untouched, so a value from an earlier move can stay visible through
                // the getter fallback.
                if (base.HasTag("MailId"))
                {
                    _mailId = this.GetTag("MailId");
                    this.RemoveTag("MailId");
                }
                if (base.HasTag("EmailFrom"))
                {
                    _emailFrom = this.GetTag("EmailFrom");
                    this.RemoveTag("EmailFrom");
                }
                if (base.HasTag("EmailFromName"))
                {
                    _emailFromName = this.GetTag("EmailFromName");
                    this.RemoveTag("EmailFromName");
                }
                if (base.HasTag("EmailTitle"))
                {
                    _emailTitle = this.GetTag("EmailTitle");
                    this.RemoveTag("EmailTitle");
                }
                if (base.HasTag("EmailContext"))
                {
                    _emailContext = this.GetTag("EmailContext");
                    this.RemoveTag("EmailContext");
                }
                if (base.HasTag("EmailReceivedTime"))
                {
                    // Unlike the EmailReceivedTime getter, this parse has no catch. Tag text that
                    // is not a valid date makes Move throw after the earlier tags have already
                    // been moved.
                    _emailReceivedTime = DateTime.Parse(this.GetTag("EmailReceivedTime"));
                    this.RemoveTag("EmailReceivedTime");
                }
                if (base.HasTag(typeof(EmailBoxType).Name))
                {
                    _mailBoxType = (EmailBoxType)GetTagEnum(typeof(EmailBoxType).Name, typeof(EmailBoxType));
                    this.RemoveTag(typeof(EmailBoxType).Name);
                }
            }
        }

        #endregion

        #region IComparable<Email> 成员

        /// <summary>
        /// With no received time on this mail, the comparison uses MailId strings. Otherwise it
        /// compares times and needs other.EmailReceivedTime to have a value, because .Value on an
        /// empty DateTime? throws InvalidOperationException.
        /// </summary>
        public int CompareTo(Email other)
        {
            if (!EmailReceivedTime.HasValue)
                return MailId.CompareTo(other.MailId);
            else
                return EmailReceivedTime.Value.CompareTo(other.EmailReceivedTime.Value);
        }

        #endregion
    }
}
