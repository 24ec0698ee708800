/*
 * Describes a platform administrator account as an element named PlatformManager in namespace
 * Faq:PlatformManager. It extends FaqBaseAccount with company details, names and a photo. Each
 * property maps to a child tag of the same name, and the photo is stored as Base64 text that is
 * decoded on read.
 */
using System;
using agsXMPP.Xml.Dom;

namespace Model
{
    /// <remarks>
    /// Faq平台管理员账号
    /// </remarks>
    /// <value>Namespace:Faq:PlatformManager.</value>
    public class PlatformManager : FaqBaseAccount
    {
        public PlatformManager()
        {
            this.TagName = "PlatformManager";
            this.Namespace = "Faq:PlatformManager";
        }

        #region 属性

        /// <remarks>
        /// 公司名称
        /// </remarks>
        public string CompanyName
        {
            get { return GetTag("CompanyName"); }
            // Setters that call value.ToString() need a non-null value, because calling ToString
            // on a null string throws NullReferenceException. CompanyUrl passes its value straight
            // through instead.
            set { SetTag("CompanyName", value.ToString()); }
        }

        /// <remarks>
        /// 公司主页
        /// </remarks>
        public string CompanyUrl
        {
            get { return GetTag("CompanyUrl"); }
            set { SetTag("CompanyUrl", value); }
        }

        /// <remarks>
        /// 公司地址
        /// </remarks>
        public string CompanyAddress
        {
            get { return GetTag("CompanyAddress"); }
            set { SetTag("CompanyAddress", value.ToString()); }
        }

        /// <remarks>
        /// 公司传真
        /// </remarks>
        public string CompanyFax
        {
            get { return GetTag("CompanyFax"); }
            set { SetTag("CompanyFax", value.ToString()); }
        }

        /// <remarks>
        /// 公司邮编
        /// </remarks>
        public string CompanyPostCode
        {
            get { return GetTag("CompanyPostCode"); }
            set { SetTag("CompanyPostCode", value.ToString()); }
        }

        /// <remarks>
        /// 昵称
        /// </remarks>
        public string NickName
        {
            get { return GetTag("NickName"); }
            set { SetTag("NickName", value.ToString()); }
        }

        /// <remarks>
        /// 真实姓名
        /// </remarks>
        public string RealName
        {
            get { return GetTag("RealName"); }
            set { SetTag("RealName", value.ToString()); }
        }

        /// <remarks>
        /// 平台管理员头像
        /// </remarks>
        public byte[] PlatPhoto
        {
            get
            {
                // A missing or empty tag reads as null rather than an empty array. Any other text
                // is Base64-decoded, and text that is not valid Base64 makes
                // Convert.FromBase64String throw FormatException.
                if (string.IsNullOrEmpty(GetTag("PlatPhoto")))
                {
                    return null;
                }
                else
                    return Convert.FromBase64String(GetTag("PlatPhoto"));
            }
            set { SetTagBase64("PlatPhoto", value); }
        }
        #endregion
    }
}
