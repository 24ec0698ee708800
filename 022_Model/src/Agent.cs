/*
 * Represents a customer-service agent as an XML element, and each property reads and writes a
 * child tag, so the object is its own serialized form. Scalar values go through the base element's
 * tag helpers. Department, duty and skill are nested child elements, and each setter replaces the
 * old child rather than adding another. Move shifts the account Jid between the inherited _jid
 * field and a Jid child tag. CompareTo orders agents by nickname.
 */
using System;
using agsXMPP;
using agsXMPP.Xml;
using agsXMPP.Xml.Dom;
using System.Collections.Generic;

namespace Model
{ 
    /// <summary>
    /// XEP-0146:code 客服
    /// </summary>
    public class Agent : Model.FaqBaseAccount, IComparable<Agent>
    {
        public Agent()
        {
            // The tag name and namespace set here identify the agent payload whenever it is
            // written to or read from XML.
            TagName = "Agent";
            Namespace = "Faq:Agent";
        }

        /// <summary>
        /// 公司企业ID
        /// </summary>
        public int CompanyID
        {
            get { return GetTagInt("CompanyID"); }
            set { SetTag("CompanyID", value); }
        }

        /// <summary>
        /// 客服显示名
        /// </summary>
        public string AgentDisplayName
        {
            get { return GetTag("AgentDisplayName"); }
            set { SetTag("AgentDisplayName", value); }
        }

        /// <summary>
        /// 客服 工号 
        /// </summary>
        public string AgentID
        {
            get { return GetTag("AgentID"); }
            set { SetTag("AgentID", value); }
        }

        /// <summary>
        /// 客服 所属部门
        /// </summary>
        public DeptEntity Department
        {
            get { return SelectSingleElement<DeptEntity>(); }
            // Any existing department child is removed before the new one is added, so the element
            // keeps at most one department and repeated sets do not pile up.
            set {
                Element ele = SelectSingleElement<DeptEntity>();
                if (ele != null)
                    ChildNodes.Remove(ele);
                AddChild(value);
            }
        }

        /// <summary>
        /// 客服 肖像头像
        /// </summary>
        public byte[] AgentPhoto
        {
            get { 
                // The photo is held as Base64 text in the AgentPhoto tag. An absent or empty tag
                // yields null rather than an empty array, and any other content is decoded back to
                // bytes.
                if(string.IsNullOrEmpty(GetTag("AgentPhoto")))
                {
                    return null;
                }
                else
                return Convert.FromBase64String(GetTag("AgentPhoto")); 
            }
            set { SetTagBase64("AgentPhoto", value); }
        }

        /// <summary>
        /// 客服 职务
        /// </summary>
        public Duty Duty
        {
            get {
                // Any exception from the lookup is swallowed and reported as null, the same result
                // as when no duty child exists.
                try
                {
                    return SelectSingleElement<Duty>();
                }
                catch
                {
                    return null;
                }
            }
            set {
                // As with Department, the old duty child is removed first, so only one remains
                // after each set.
                Element ele = SelectSingleElement<Duty>();
                if (ele != null)
                    ChildNodes.Remove(ele);
                AddChild(value);
            }
        }

        /// <summary>
        /// 客服技能
        /// </summary>
        public Skill Skill
        {
            get {
                // Lookup exceptions become null here too, so null can mean either no skill child
                // or a failed lookup.
                try
                {
                    return SelectSingleElement<Skill>();
                }
                catch {
                    return null;
                }
            }
            set {
                // The replace pattern keeps a single skill child, so setting a skill twice leaves
                // only the second one.
                Element ele = SelectSingleElement<Skill>();
                if (ele != null)
                    ChildNodes.Remove(ele);
                AddChild(value);
            }
        }

        public Role Role
        {
            // Role is stored as the enum member's name and parsed back by type. What a missing or
            // unrecognized name returns depends on GetTagEnum, not on this class.
            get { return (Role)(GetTagEnum("Role", typeof(Role))); }
            set { SetTag("Role", value.ToString()); }
        }

        /// <summary>
        /// 当前服务用户数
        /// </summary>
        public int CurrentUserCount
        {
            get { return GetTagInt("CurrentUserCount"); }
            set { SetTag("CurrentUserCount", value); }
        }
        /// <summary>
        /// 最大服务用户限额
        /// </summary>
        public int MaxUserNumber
        {
            get { return GetTagInt("MaxUserNumber"); }
            set { SetTag("MaxUserNumber", value); }
        }
        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName
        {
            // The tag is spelled Nickname with a lowercase n, unlike the property, so other code
            // that reads the XML must use that spelling.
            get { return GetTag("Nickname"); }
            set { SetTag("Nickname", value); }
        }
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName
        {
            get { return GetTag("RealName"); }
            set { SetTag("RealName", value); }
        }
        /// <summary>
        /// QQ
        /// </summary>
        public string QQ
        {
            get { return GetTag("QQ"); }
            set { SetTag("QQ", value); }
        }
        /// <summary>
        /// MSN
        /// </summary>
        public string MSN
        {
            get { return GetTag("MSN"); }
            set { SetTag("MSN", value); }
        }
        /// <summary>
        /// Skype
        /// </summary>
        public string Skype
        {
            get { return GetTag("Skype"); }
            set { SetTag("Skype", value); }
        }
        /// <summary>
        /// 是否客服登录
        /// </summary>
        public Boolean IsAgent
        {
            get { return GetTagBool("IsAgent"); }
            set { SetTag("IsAgent", value); }
        }
        /// <summary>
        /// 是否管理员登录
        /// </summary>
        public Boolean IsAdmin
        {
            get { return GetTagBool("IsAdmin"); }
            set { SetTag("IsAdmin", value); }
        }
        /// <summary>
        /// ServiceJid
        /// </summary>
        public Jid ServiceJid
        {
            // The Jid is stored as its text form and rebuilt into a Jid object on each read.
            get { return GetTagJid("ServiceJid"); }
            set { SetTag("ServiceJid", value); }
        }
        /// <summary>
        /// IsActive
        /// </summary>
        public Boolean IsActive
        {
            get { return GetTagBool("IsActive"); }
            set { SetTag("IsActive", value); }
        }

        /// <summary>
        /// 内外部字段转换
        /// </summary>
        /// <param name="moveType"></param>
        public void Move(MoveType moveType)
        {
            // FieldToElement copies a non-null _jid into a Jid tag and then clears the field, so
            // the value lives in only one place afterwards.
            if (moveType == MoveType.FieldToElement) {
                if (this._jid != null) {
                    SetTag("Jid", this._jid);
                    this._jid = null;
                }
            }
            else if (moveType == MoveType.ElementToField) {

                // ElementToField does the reverse: it lifts the Jid tag into the field and removes
                // the tag. This leaves the element without a Jid child until the next
                // FieldToElement.
                if (this.HasTag("Jid")) {
                    this._jid = GetTagJid("Jid");
                    RemoveTag("Jid");
                }
            }
        }

        #region IComparable<Agent> 成员

        /// <summary>
        /// 客服排序是根据 客服昵称排序
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(Agent other)
        {
            // Uses string.CompareTo, which is culture-sensitive. For example, agents nicknamed "b"
            // and "a" sort as "a" then "b".
            return this.NickName.CompareTo(other.NickName);
        }

        #endregion
    }
}
