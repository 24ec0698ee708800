/*
 * Stores one reusable text phrase as child tags of an XMPP element: caption, body, last editing
 * agent and edit time, with a GUID id stamped once by the constructor.
 */
using System;
using agsXMPP.Xml.Dom;

namespace Model
{
    public class OftenPhrase : Element
    {
        public OftenPhrase(string caption,string body,string modifyAgent)
        {
            this.TagName = "OftenPhrase";
            this.Namespace = "Faq:OftenPhrase";
            this.SetTag("id", System.Guid.NewGuid().ToString());
            this.SetTag("caption", caption);
            this.SetTag("body", body);
            this.SetTag("modifyAgent",modifyAgent);
            // Local time as current-culture text, so fractions of a second are lost and the reader
            // must parse under the same culture.
            this.SetTag("modifyDateTime",DateTime.Now.ToString());
        }

        public String Id
        {
            get { return this.GetTag("id"); }
        }

        public String Caption 
        {
            get { return this.GetTag("caption"); }
            set { this.SetTag("caption", value); }
        }

        public String Body 
        {
            get{ return this.GetTag("body"); } 
            set {this.SetTag("body", value);}
        }

        public String ModifyAgent
        {
            get { return this.GetTag("modifyAgent"); }
            set { this.SetTag("modifyAgent", value); }
        }

        public DateTime ModifyDateTime
        {
            // An absent tag reads as DateTime.MinValue through Convert.ToDateTime.
            get { return Convert.ToDateTime(this.GetTag("modifyDateTime")); }
            set { this.SetTag("modifyDateTime", value.ToString()); }
        }
    }
}
