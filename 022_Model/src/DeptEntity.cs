/*
 * Holds a department record as an agsXMPP XML element named DeptEntity. Each property reads or
 * writes a child tag of the same name, so the object can travel inside XMPP stanzas.
 */
using System;
using agsXMPP.Xml.Dom;

namespace Model
{
    /// <summary>
    /// 部门
    /// </summary>
    public class DeptEntity : Element
    {
        public DeptEntity()
        {
            TagName = "DeptEntity";
            Namespace = "Faq:DeptEntity";
        }

        public Guid DeptID
        {
            get
            {
                Guid id;
                // A missing or malformed tag yields Guid.Empty instead of throwing.
                return Guid.TryParse(GetTag("DeptID"), out id) ? id : Guid.Empty;
            }
            set { SetTag("DeptID", value.ToString()); }
        }

        /// <summary>
        /// 部门编号
        /// </summary>
        public int DepartID
        {
            get { return GetTagInt("DepartID"); }
            set { SetTag("DepartID", value); }
        }

        public string DeptName
        {
            get { return GetTag("DeptName"); }
            set { SetTag("DeptName", value); }
        }
    }
}
