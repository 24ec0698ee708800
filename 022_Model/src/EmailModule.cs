/*
 * Holds a reusable e-mail template in plain fields on top of EmailItemBase: a subject string and a
 * content string. CompareTo orders templates by subject.
 */
using System;

namespace Model
{
    /// <remarks>
    /// 邮件模板
    /// </remarks>
    public class EmailModule : EmailItemBase, IComparable<EmailModule>
    {
        private string _emailModuleSubject = string.Empty;
        private string _emailModuleContent = string.Empty;

        /// <remarks>
        /// 构造函数
        /// </remarks>
        public EmailModule()
        {
        }

        /// <remarks>
        /// 邮件模板主题
        /// </remarks>
        public string ModuleSubject
        {
            get { return _emailModuleSubject; }
            set { _emailModuleSubject = value; }
        }

        /// <remarks>
        /// 邮件模板内容
        /// </remarks>
        public string ModuleContent
        {
            get { return _emailModuleContent; }
            set { _emailModuleContent = value; }
        }

        #region IComparable<EmailModule> 成员

        /// <summary>
        /// Uses culture-sensitive string comparison. Both subjects start as empty strings, but if
        /// this subject has been set to null, the call throws.
        /// </summary>
        public int CompareTo(EmailModule other)
        {
            return ModuleSubject.CompareTo(other.ModuleSubject);
        }

        #endregion
    }
}
