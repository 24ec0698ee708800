/*
 * Plain data holder for one contact card: group and user ids, Jid and IM account, name parts, sex,
 * birthday, company details, photo, email table, phone numbers, address and memo. Each property
 * only reads or writes its own field, with no defaults, parsing or checks, so every reference
 * value is null and Sex is false until assigned. Values that could be linked, such as FullName
 * with Surname and Name, or Jid with ImAccount, are kept separately and never updated from one
 * another.
 */
using System.Collections;
using agsXMPP;

namespace Model
{
    public class LinkmanInfo
    {
        #region 变量

        /// <summary>
        /// The group id and the user id are plain strings with no format enforced.
        /// </summary>
        private string m_groupid;
        private string m_id;
        /// <summary>
        /// Held as an agsXMPP Jid object, while ImAccount is a separate plain string.
        /// </summary>
        private Jid m_jid;
        private string m_imaccount;
        private string m_Surname;
        private string m_Name;
        /// <summary>
        /// Not built from m_Surname and m_Name; it must be set on its own.
        /// </summary>
        private string m_FullName;
        /// <summary>
        /// Stored as a bool, defaulting to false.
        /// </summary>
        private bool m_Sex;
        /// <summary>
        /// Kept as text with no date parsing, so whatever format the caller uses is stored as
        /// given.
        /// </summary>
        private string m_Birthday;
        private string m_Unit;
        /// <summary>
        /// The setter keeps the caller's byte array itself, so later changes to that array show
        /// through Photo.
        /// </summary>
        private byte[] m_Photo;
        private string m_DepartMent;
        private string m_Duty;
        /// <summary>
        /// A non-generic Hashtable with untyped keys and values, so readers must cast entries
        /// themselves.
        /// </summary>
        private Hashtable m_Emails;
        private string m_BusinessPhone;
        private string m_Fax;
        private string m_HomePhone;
        /// <summary>
        /// Phone and fax numbers are strings, so spaces, dashes and leading zeros are stored as
        /// given.
        /// </summary>
        private string m_MobilePhone;
        private string m_Country;
        /// <summary>
        /// Postal code kept as a string, so leading zeros survive.
        /// </summary>
        private string m_Post;
        private string m_City;
        private string m_Street;
        /// <summary>
        /// The address parts from country to street are free text and are not combined into one
        /// address anywhere in this class.
        /// </summary>
        private string m_Site;
        private string m_Memo;

        #endregion

        #region 属性

        /// <summary>
        /// 群组的ID
        /// </summary>
        public string Groupid
        {
            get { return m_groupid; }
            set { m_groupid = value; }
        }

        /// <summary>
        /// 用户的ID
        /// </summary>
        public string Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// 用户的Jid
        /// </summary>
        public Jid Jid
        {
            get { return m_jid; }
            set { m_jid = value; }
        }

        /// <summary>
        /// 用户的Im帐号
        /// </summary>
        public string ImAccount
        {
            get { return m_imaccount; }
            set { m_imaccount = value; }
        }

        /// <summary>
        /// 姓
        /// </summary>
        public string Surname
        {
            get { return m_Surname; }
            set { m_Surname = value; }
        }

        /// <summary>
        /// 名
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string FullName
        {
            get { return m_FullName; }
            set { m_FullName = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        public bool Sex
        {
            get { return m_Sex; }
            set { m_Sex = value; }
        }

        /// <summary>
        /// 生日
        /// </summary>
        public string Birthday
        {
            get { return m_Birthday; }
            set { m_Birthday = value; }
        }

        /// <summary>
        /// 公司
        /// </summary>
        public string Unit
        {
            get { return m_Unit; }
            set { m_Unit = value; }
        }

        /// <summary>
        /// 照片
        /// </summary>
        public byte[] Photo
        {
            get { return m_Photo; }
            set { m_Photo = value; }
        }

        /// <summary>
        /// 部门
        /// </summary>
        public string DepartMent
        {
            get { return m_DepartMent; }
            set { m_DepartMent = value; }
        }

        /// <summary>
        /// 职位
        /// </summary>
        public string Duty
        {
            get { return m_Duty; }
            set { m_Duty = value; }
        }

        /// <summary>
        /// 电子邮件
        /// </summary>
        public Hashtable Emails
        {
            // Returns the table itself, so changes made through the returned Hashtable alter this
            // contact.
            get { return m_Emails; }
            set { m_Emails = value; }
        }

        /// <summary>
        /// 办公电话
        /// </summary>
        public string BusinessPhone
        {
            get { return m_BusinessPhone; }
            set { m_BusinessPhone = value; }
        }

        /// <summary>
        /// 传真
        /// </summary>
        public string Fax
        {
            get { return m_Fax; }
            set { m_Fax = value; }
        }

        /// <summary>
        /// 住宅电话
        /// </summary>
        public string HomePhone
        {
            get { return m_HomePhone; }
            set { m_HomePhone = value; }
        }

        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone
        {
            get { return m_MobilePhone; }
            set { m_MobilePhone = value; }
        }

        /// <summary>
        /// 国家
        /// </summary>
        public string Country
        {
            get { return m_Country; }
            set { m_Country = value; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        public string Post
        {
            get { return m_Post; }
            set { m_Post = value; }
        }

        /// <summary>
        /// 城市
        /// </summary>
        public string City
        {
            get { return m_City; }
            set { m_City = value; }
        }

        /// <summary>
        /// 街道
        /// </summary>
        public string Street
        {
            get { return m_Street; }
            set { m_Street = value; }
        }

        /// <summary>
        /// 网址
        /// </summary>
        public string Site
        {
            get { return m_Site; }
            set { m_Site = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return m_Memo; }
            set { m_Memo = value; }
        }

        #endregion
    }
}
