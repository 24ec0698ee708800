/*
 * Records one user's login context as an element named UserLogonInfoEntity in namespace
 * Faq:UserLogonInfoEntity: access time, Jid, nickname, OS, hardware codes, IP, network, region,
 * time zone and client type. Most properties map to a child tag of the same name. OSInfo uses the
 * tag SystemType, and HardwareCode keeps a list field alongside repeated HardwareCode tags.
 */
using System;
using System.Collections.Generic;
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    /// <remarks>
    /// 存储记录用户所处平台的数据实体
    /// </remarks>
    public class UserLogonInfoEntity : Element
    {
        /// <summary>
        /// Holds the list that the HardwareCode getter returns. Only the setter updates it, so it
        /// reflects the last assignment rather than the HardwareCode tags present in the XML.
        /// </summary>
        private List<string> _hardwareCode = new List<string>();

        public UserLogonInfoEntity()
        { 
            this.TagName = "UserLogonInfoEntity";
            this.Namespace = "Faq:UserLogonInfoEntity";
        }

        /// <summary>
        /// Chains to the parameterless constructor, which already sets the same name and namespace,
        /// then writes the access time and Jid as tags.
        /// </summary>
        public UserLogonInfoEntity(DateTime accessTime,Jid userJid):this()
        {
            this.TagName = "UserLogonInfoEntity";
            this.Namespace = "Faq:UserLogonInfoEntity";

            this.AccessTime = accessTime;
            this.UserJid = userJid;
        }

        public DateTime? AccessTime
        {
            get
            {
                // Empty or missing text reads as null. The setter writes an empty string for null,
                // so a null value round-trips.
                string strAccessTime = GetTag("AccessTime");
                if (string.IsNullOrEmpty(strAccessTime))
                {
                    return null;
                }
                else
                {
                    return DateTime.Parse(strAccessTime);
                }
            }
            set { SetTag("AccessTime", value.ToString()); }
        }

        public Jid UserJid
        {
            get { return GetTagJid("UserJid"); }
            set { SetTag("UserJid", value); }
        }

        public string NickName
        {
            get { return GetTag("NickName"); }
            set { SetTag("NickName", value); }
        }

        public string OSInfo
        {
            get { return GetTag("SystemType"); }
            set { SetTag("SystemType", value); }
        }

        public List<string> HardwareCode
        {
            get { return _hardwareCode; }
            set {
                // Old HardwareCode tags are removed first. With a null value, the field is left as
                // a new empty list and no tags are written. Otherwise the caller's list object
                // itself is kept, so later changes to it show through the getter but not in the
                // tags.
                _hardwareCode = new List<string>();
                ElementList nl = this.SelectElements("HardwareCode");
                foreach (Element ele in nl)
                {
                    ele.Remove();
                }
                if (value != null)
                {
                    foreach (string strHardwareCode in value)
                    {
                        this.AddTag("HardwareCode", strHardwareCode);
                    }
                    _hardwareCode = value;
                }
            }
        }

        public string AccessIp
        {
            get { return GetTag("AccessIp"); }
            set { SetTag("AccessIp", value); }
        }

        public string NetworkType
        {
            get { return GetTag("NetworkType"); }
            set { SetTag("NetworkType", value); }
        }

        public string Region
        {
            get { return GetTag("Region"); }
            set { SetTag("Region", value); }
        }

        public string TimeZone
        {
            get { return GetTag("TimeZone"); }
            set { SetTag("TimeZone", value); }
        }

        public FaqClientType ClientType
        {
            get { return (FaqClientType)GetTagEnum("ClientType", typeof(FaqClientType)); }
            set { SetTag("ClientType", value.ToString()); }
        }
    }
}
