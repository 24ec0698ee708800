/*
 * A chat record whose sender, recipient, text and send time are set once by the constructor and
 * exposed here only through getters. Records sort by send time.
 */
using System;
using agsXMPP.protocol.Base;
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    public class MessageRecord : DirectionalElement, IComparable<MessageRecord>
    {
        public Jid From
        {
            get { return base.From; }
        }

        public Jid To
        {
            get { return base.To; }
        }

        public string Content
        {
            get { return GetTag("Content"); }
        }

        public DateTime? SendTime
        {
            get {
                // An absent or empty SendTime tag gives null; otherwise the text is parsed with
                // the current culture.
                string time=GetTag("SendTime");
                if (!string.IsNullOrEmpty(time))
                {
                    return DateTime.Parse(time);
                }
                else
                    return null;
            }
        }

        public MessageRecord(Jid from, Jid to, string content, DateTime sendTime)
        {
            TagName = "MessageRecord";
            Namespace = "Faq:MessageRecord";
            base.From = from;
            base.To = to;
            // The time is written with DateTime's default current-culture format, which the
            // SendTime getter parses back.
            SetTag("SendTime", sendTime.ToString());
            SetTag("Content", content);
        }

        #region IComparable<MessageRecord> 成员

        public int CompareTo(MessageRecord other)
        {
            // Records built by the constructor always carry a send time, so .Value is present for
            // them. Earlier sends sort first.
            return SendTime.Value.CompareTo(other.SendTime.Value);
        }

        #endregion
    }
}
