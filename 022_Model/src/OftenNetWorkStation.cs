/*
 * Stores one saved web address entry as child tags of an XMPP element: title, address, note, last
 * editing agent and edit time. The constructor stamps a new GUID id and the current local time; Id
 * has no setter, so it stays fixed.
 */
using System;
using agsXMPP.Xml.Dom;

namespace Model
{
    public class OftenNetWorkStation : Element
    {
        public OftenNetWorkStation(string title, string netWorkAddress, string note, string modifyAgent)
        {
            this.TagName = "OftenNetWorkStation";
            this.Namespace = "Faq:OftenNetWorkStation";
            this.SetTag("id", System.Guid.NewGuid().ToString());
            this.SetTag("title", title);
            this.SetTag("netWorkAddress", netWorkAddress);
            this.SetTag("note", note);
            this.SetTag("modifyAgent", modifyAgent);
            // Written in the current culture's default format, which drops fractions of a second;
            // ModifyDateTime parses it back with Convert.ToDateTime under the current culture.
            this.SetTag("modifyDateTime", DateTime.Now.ToString());
        }

        public String Id
        {
            get { return this.GetTag("id"); }
        }

        public String Title
        {
            get { return this.GetTag("title"); }
            set { this.SetTag("title", value); }
        }

        public String NetWorkAddress
        {
            get { return this.GetTag("netWorkAddress"); }
            set { this.SetTag("netWorkAddress", value); }
        }

        public String Note
        {
            get { return this.GetTag("note"); }
            set { this.SetTag("note", value); }
        }

        public String ModifyAgent
        {
            get { return this.GetTag("modifyAgent"); }
            set { this.SetTag("modifyAgent", value); }
        }

        public DateTime ModifyDateTime
        {
            // A missing tag hands Convert.ToDateTime a null string, which returns
            // DateTime.MinValue.
            get { return Convert.ToDateTime(this.GetTag("modifyDateTime")); }
            set { this.SetTag("modifyDateTime", value.ToString()); }
        }
    }
}
