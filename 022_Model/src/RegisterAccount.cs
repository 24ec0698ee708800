/*
 * Holds a registered user's profile as named tags of a FaqBaseAccount element, whose tag name and
 * namespace the constructor fixes. Each property reads or writes one tag: the photo is stored as
 * base64, and the status is stored as the name of a UseStatus value, which is read back through
 * GetTagEnum.
 */
using System;

namespace Model
{
    /// <summary>
    /// 注册用户 (离线坐席、访客的登记资料)
    /// </summary>
    public class RegisterAccount : FaqBaseAccount
    {
        public RegisterAccount()
        {
            TagName = "RegisterAccount";
            Namespace = "Faq:RegisterAccount";
        }

        public string NickName
        {
            get { return GetTag("NickName"); }
            set { SetTag("NickName", value); }
        }

        public string RealName
        {
            get { return GetTag("RealName"); }
            set { SetTag("RealName", value); }
        }

        /// <summary>
        /// 头像; null when the tag is empty.
        /// </summary>
        public byte[] UserPhoto
        {
            get { return GetTagBase64("UserPhoto"); }
            set { SetTagBase64("UserPhoto", value); }
        }

        public UseStatus CurrentUserStatus
        {
            get { return (UseStatus)GetTagEnum("CurrentUserStatus", typeof(UseStatus)); }
            set { SetTag("CurrentUserStatus", value.ToString()); }
        }
    }
}
