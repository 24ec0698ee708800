/*
 * Holds a job-title record as an agsXMPP XML element. DutyId and DutyName are stored as child tags
 * and kept as plain strings, with no parsing.
 */
using agsXMPP.Xml.Dom;

namespace Model
{
    /// <summary>
    /// 职务
    /// </summary>
    public class Duty : Element
    {
        public Duty()
        {
            TagName = "Duty";
            Namespace = "Faq:Duty";
        }

        public string DutyId
        {
            get { return GetTag("DutyId"); }
            set { SetTag("DutyId", value); }
        }

        public string DutyName
        {
            get { return GetTag("DutyName"); }
            set { SetTag("DutyName", value); }
        }
    }
}
