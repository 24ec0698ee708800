/*
 * An XML element holding three boolean reply channel flags, phone, message and email, each as its
 * own child tag. Both constructors set the tag name and namespace and then write all three flags,
 * so a new instance always carries all three tags; the default constructor writes them as false.
 */
using agsXMPP.Xml.Dom;


namespace Model
{
    public class ReplyMethod : Element
    {
        /// <summary>
        /// 服务结束后是否通过 RepliedByPhone 进行回应
        /// </summary>
        public bool RepliedByPhone
        {
            get { return GetTagBool("RepliedByPhone"); }
            set { SetTag("RepliedByPhone", value); }
        }

        /// <summary>
        /// 服务结束后是否通过 RepliedByMessage 进行回应
        /// </summary>
        public bool RepliedByMessage
        {
            get { return GetTagBool("RepliedByMessage"); }
            set { SetTag("RepliedByMessage", value); }
        }

        /// <summary>
        /// 服务结束后是否通过 RepliedByEMail 进行回应
        /// </summary>
        public bool RepliedByEMail
        {
            get { return GetTagBool("RepliedByEMail"); }
            set { SetTag("RepliedByEMail", value); }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public ReplyMethod()
        {
            TagName = "ReplyMethod";
            Namespace = "Faq:ReplyMethod";
            RepliedByPhone = false;
            RepliedByMessage = false;
            RepliedByEMail = false;
        }

        /// <summary>
        /// 构造方法，结束后的回应方式
        /// </summary>
        public ReplyMethod(bool repliedByPhone, bool repliedByMessage, bool repliedByEmail)
        {
            // Repeats the setup of the default constructor instead of chaining to it, so a change
            // to the tag name or namespace must be made in both places.
            TagName = "ReplyMethod";
            Namespace = "Faq:ReplyMethod";
            RepliedByPhone = repliedByPhone;
            RepliedByMessage = repliedByMessage;
            RepliedByEMail = repliedByEmail;
        }
    }
}
