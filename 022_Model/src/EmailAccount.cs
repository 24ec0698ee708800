/*
 * Holds the settings of one mail account as child tags of an XML element: servers, ports, login,
 * security choices and display identity. The account id and the active flag can instead live in
 * private fields. Move carries those two values from the fields into tags or back. Their getters
 * prefer the tag when it exists and fall back to the field otherwise. The enum getters read tags
 * by type, and EmailAccountType first rewrites an unset value to 0.
 */
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    public class EmailAccount : Element 
    {
        /// <summary>
        /// Holds the account id only while Move(ElementToField) has taken it out of the XML.
        /// </summary>
        private string _emailId;
        /// <summary>
        /// Holds the active flag only while it is detached from the XML; it starts false.
        /// </summary>
        private bool _isActive;

        public EmailAccount()
        {
            TagName = "EmailAccount";
            Namespace = "Faq:EmailAccount";
        }

        /// <summary>
        /// 邮件Guid
        /// </summary>
        public string EmailId
        {
            get {
                // The tag wins over the field, so a value set through this property always shadows
                // one held in _emailId.
                if (HasTag("EmailId"))
                    return GetTag("EmailId");
                else
                    return _emailId;
            }
            set { SetTag("EmailId", value); }
        }

        /// <summary>
        /// pop端口号
        /// </summary>
        public string PopPort
        {
            // Ports are kept as raw strings and are not checked to be numeric.
            get { return GetTag("PopPort"); }
            set { SetTag("PopPort", value); }
        }
        /// <summary>
        /// smtp端口号
        /// </summary>
        public string SmtpPort
        {
            get { return GetTag("SmtpPort"); }
            set { SetTag("SmtpPort", value); }
        }
        /// <summary>
        /// 邮箱类型
        /// </summary>
        public EmailAccountType EmailAccountType
        {
            get {
                // When GetTagEnum gives -1 for the stored type, 0 is written into the tag, so this
                // getter can change the element before it returns the member whose value is 0.
                if ((int)(EmailAccountType)(GetTagEnum("EmailAccountType", typeof(EmailAccountType))) == -1)
                {
                    SetTag("EmailAccountType", 0);//兼容以前存储的数据，以前没有页面选择类型，事后添加的，避免读出错
                }
                return (EmailAccountType)(GetTagEnum("EmailAccountType", typeof(EmailAccountType)));
            }
            set { SetTag("EmailAccountType", value.ToString()); }
        }

        /// <summary>
        /// 邮件发送者或接收者名字
        /// </summary>
        public string UserName
        {
            get { return GetTag("UserName"); }
            set { SetTag("UserName", value); }
        }

        /// <summary>
        /// Email
        /// </summary>
        public string UserEmail {
            get { return GetTag("UserEmail"); }
            set { SetTag("UserEmail", value); }
        }
        /// <summary>
        /// 登录邮箱用户名
        /// </summary>
        public string LoginUserName
        {
            get { return GetTag("LoginUserName"); }
            set { SetTag("LoginUserName", value); }
        }

        /// <summary>
        /// 邮箱登陆密码
        /// </summary>
        public string LoginPassword
        {
            get { return GetTag("LoginPassword"); }
            set { SetTag("LoginPassword", value); }
        }
        /// <summary>
        /// 收邮件服务器
        /// </summary>
        public string ReceiveServer
        {
            get { return GetTag("ReceiveServer"); }
            set { SetTag("ReceiveServer", value); }
        }

        /// <summary>
        /// 发邮件服务器
        /// </summary>
        public string SendServer
        {
            get { return GetTag("SendServer"); }
            set { SetTag("SendServer", value); }
        }

        /// <summary>
        /// 是否服务器保存副本
        /// </summary>
        public bool ReserveCopyOnServer
        {
            get { return GetTagBool("ReserveCopyOnServer");}
            set { SetTag("ReserveCopyOnServer", value); }
        }

        /// <summary>
        /// 帐号是否可用，
        /// </summary>
        public bool IsActive
        {
            get {
                // The tag takes precedence, and the field is used only when no IsActive tag
                // exists.
                if (HasTag("IsActive"))
                {
                    return GetTagBool("IsActive");
                }
                else
                    return this._isActive;
            }
            // The flag is stored through bool.ToString, that is "True" or "False".
            set { SetTag("IsActive", value.ToString()); }
        }

        /// <summary>
        /// 邮箱服务器认证
        /// </summary>
        public EmailServerSendConfigType EmailSendSecurityType
        {
            get {

                return (EmailServerSendConfigType)(GetTagEnum("EmailSendSecurityType", typeof(EmailServerSendConfigType))); 
            }

            set { SetTag("EmailSendSecurityType", value.ToString()); }
        }
        public EmailSecurityType EmailRetrieveSecurity
        {
            get { return (EmailSecurityType)(GetTagEnum("EmailRetrieveSecurity", typeof(EmailSecurityType))); }
            set { SetTag("EmailRetrieveSecurity", value.ToString()); }
        }

        public EmailSecurityType EmailSendSecurity
        {
            get { return (EmailSecurityType)(GetTagEnum("EmailSendSecurity", typeof(EmailSecurityType))); }
            set { SetTag("EmailSendSecurity", value.ToString()); }
        }

        public void Move(MoveType moveType)
        {
            // EmailId is written only if the field holds a value, and the field is then cleared.
            // IsActive is written every time, so an account that never went through ElementToField
            // gets IsActive stored as "False".
            if (moveType == MoveType.FieldToElement)
            {
                if (this._emailId != null)
                {
                    SetTag("EmailId", this._emailId);
                    this._emailId = null;
                }
                SetTag("IsActive", this._isActive.ToString());
            }
            else if (moveType == MoveType.ElementToField)
            {
                // Each tag that exists is lifted into its field and removed, so afterwards the
                // EmailId and IsActive getters fall back to the fields.
                if (HasTag("EmailId"))
                {
                    this._emailId = GetTag("EmailId");
                    RemoveTag("EmailId");
                }
                if (this.HasTag("IsActive"))
                {
                  this._isActive=  GetTagBool("IsActive");
                  RemoveTag("IsActive");
                }
            }
        }
    }
}
