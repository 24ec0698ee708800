/*
 * A plain named item tied to a mail account by id. It sorts by name, falls back to the id, and
 * ToString shows its name.
 */
using System;

namespace Model
{
    public class EmailItemBase : IComparable<EmailItemBase>
    {
        private string _Id;
        private string _name;
        private string _accountId;

        public EmailItemBase()
        {
        }
        public override string ToString()
        {
            // Returns null when no name has been set.
            return this._name;
        }
        public string ID
        {
            get { return _Id; }
            set { this._Id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { this._name = value; }
        }
        public string EmailAccountID
        {
            get { return this._accountId; }
            set { this._accountId = value; }
        }

        #region IComparable<EmailItemBase> 成员
        /// <summary>
        /// 当没有name时，根据Id排序
        /// 所有邮件列表在默认是没法名字时，会排序出错
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(EmailItemBase other)
        {
            // Names are compared only when both items have one. If either name is null or empty,
            // the two IDs are compared instead, so an item named "b" and an unnamed item are
            // ordered by their IDs alone.
            if (!string.IsNullOrEmpty(this._name) && !string.IsNullOrEmpty(other.Name))
                return this._name.CompareTo(other.Name);
            else
                return this.ID.CompareTo(other.ID);
        } 
        #endregion
    }
}
