using System;
using agsXMPP;
using agsXMPP.Xml.Dom;

namespace Model
{
    /// <summary>
    /// 账号基类: the contact details that agents, service accounts, platform managers and registered
    /// users share. The Jid is kept in the field _jid (the field the local store is queried on) until
    /// Move(FieldToElement) writes it as a tag for sending.
    /// </summary>
    public class FaqBaseAccount : Element
    {
        protected Jid _jid;

        public Jid Jid
        {
            get { return _jid ?? GetTagJid("Jid"); }
            set { _jid = value; }
        }

        public string Email
        {
            get { return GetTag("Email"); }
            set { SetTag("Email", value); }
        }

        public string Mobile
        {
            get { return GetTag("Mobile"); }
            set { SetTag("Mobile", value); }
        }

        public string BusinessTel
        {
            get { return GetTag("BusinessTel"); }
            set { SetTag("BusinessTel", value); }
        }

        public string BusinessTelSub
        {
            get { return GetTag("BusinessTelSub"); }
            set { SetTag("BusinessTelSub", value); }
        }

        public string PrivateTel
        {
            get { return GetTag("PrivateTel"); }
            set { SetTag("PrivateTel", value); }
        }

        public string Fax
        {
            get { return GetTag("Fax"); }
            set { SetTag("Fax", value); }
        }

        public string IpPhone
        {
            get { return GetTag("IpPhone"); }
            set { SetTag("IpPhone", value); }
        }

        public string Country
        {
            get { return GetTag("Country"); }
            set { SetTag("Country", value); }
        }

        public string City
        {
            get { return GetTag("City"); }
            set { SetTag("City", value); }
        }

        public string Region
        {
            get { return GetTag("Region"); }
            set { SetTag("Region", value); }
        }

        public string Address
        {
            get { return GetTag("Address"); }
            set { SetTag("Address", value); }
        }

        public string PostCode
        {
            get { return GetTag("PostCode"); }
            set { SetTag("PostCode", value); }
        }

        /// <summary>
        /// 生日; DateTime.MinValue when never set.
        /// </summary>
        public DateTime Birthday
        {
            get
            {
                string tag = GetTag("Birthday");
                if (string.IsNullOrEmpty(tag)) return DateTime.MinValue;
                return DateTime.Parse(tag, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind);
            }
            set { SetTag("Birthday", value.ToString("o")); }
        }

        public string Comment
        {
            get { return GetTag("Comment"); }
            set { SetTag("Comment", value); }
        }

        /// <summary>
        /// 性别: true 男, false 女
        /// </summary>
        public bool Sex
        {
            get { return GetTagBool("Sex"); }
            set { SetTag("Sex", value); }
        }

        /// <summary>
        /// 本地缓存的更新时间; null when never set.
        /// </summary>
        public DateTime? UpdateDateTime
        {
            get
            {
                string tag = GetTag("UpdateDateTime");
                if (string.IsNullOrEmpty(tag)) return null;
                return DateTime.Parse(tag, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind);
            }
            set { SetTag("UpdateDateTime", value.HasValue ? value.Value.ToString("o") : null); }
        }

        /// <summary>
        /// 内外部字段转换: the Jid between the field and the tag; other directions leave it as it is.
        /// </summary>
        public void Move(MoveType moveType)
        {
            if (moveType == MoveType.FieldToElement && _jid != null)
            {
                SetTag("Jid", _jid);
                _jid = null;
            }
            else if (moveType == MoveType.ElementToField && HasTag("Jid"))
            {
                _jid = GetTagJid("Jid");
                RemoveTag("Jid");
            }
        }
    }
}
