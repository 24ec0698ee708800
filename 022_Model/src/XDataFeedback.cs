/*
 * Carries a filled-in data sheet from one Jid to another as an XMPP element, with optional send
 * and archive times. From and To reuse the base element's addressing, and the sheet is held as an
 * XDataSheet child.
 */
using System;
using System.Collections.Generic;
using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.Base;

namespace Model
{
    public class XDataFeedback : DirectionalElement
    {
        public Jid ServiceJid
        {
            // No setter here, so only XML that already carries a ServiceJid tag gives a value.
            get { return GetTagJid("ServiceJid"); }
        }

        public Jid From
        {
            // Exposes the base From read-only through this type; the constructor writes it through
            // base.
            get { return base.From; }
        }

        public Jid To
        {
            get { return base.To; }
        }

        public XDataSheet Sheet
        {
            get
            {
                return (XDataSheet)this.SelectSingleElement<XDataSheet>();
            }
            set
            {
                // Removes the first XDataSheet child found before adding the new one, so assigning
                // replaces the sheet rather than adding a second.
                XDataSheet sheet = this.SelectSingleElement<XDataSheet>();
                if (sheet != null)
                {
                    sheet.Remove();
                }
                this.AddChild(value);
            }
        }

        public DateTime? SendDatetime
        {
            get
            {
                string tag = this.GetTag("SendDatetime");
                if (!String.IsNullOrEmpty(tag))
                {
                    // Missing or empty tags read as null; any other text goes to DateTime.Parse,
                    // which throws if it is not a date.
                    return DateTime.Parse(tag);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Assigning null throws InvalidOperationException from Nullable.Value, so a time
                // can be set here but not cleared.
                this.SetTag("SendDatetime", value.Value.ToString());
            }
        }

        public DateTime? ArchiveDatetime
        {
            get
            {
                string tag = this.GetTag("ArchiveDatetime");
                if (!String.IsNullOrEmpty(tag))
                {
                    return DateTime.Parse(tag);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.SetTag("ArchiveDatetime", value.Value.ToString());
            }
        }

        public XDataFeedback()
        {
            this.TagName = "XDataFeedback";
            this.Namespace = "Faq:XDataFeedback";
        }

        /// <summary>
        /// Does not chain to the default constructor; it sets the tag name and namespace itself and
        /// then adds the sheet through the Sheet setter.
        /// </summary>
        public XDataFeedback(Jid from, Jid to, XDataSheet sheet)
        {
            this.TagName = "XDataFeedback";
            this.Namespace = "Faq:XDataFeedback";
            base.From = from;
            base.To = to;
            this.Sheet = sheet;
        }
    }
}
