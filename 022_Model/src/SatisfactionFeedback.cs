using System;
using agsXMPP;
using agsXMPP.protocol.Base;

namespace Model
{
    /// <summary>
    /// A visitor's answer to the satisfaction survey, as the service sends it (FaqMessageType
    /// SatisfactionFeedback) and the data panel lists it.
    /// </summary>
    public class SatisfactionFeedback : DirectionalElement
    {
        public SatisfactionFeedback()
        {
            TagName = "SatisfactionFeedback";
            Namespace = "Faq:SatisfactionFeedback";
        }

        public Jid From
        {
            get { return base.From; }
        }

        public DateTime? SendDatetime
        {
            get
            {
                string tag = this.GetTag("SendDatetime");
                if (String.IsNullOrEmpty(tag)) return null;
                return DateTime.Parse(tag);
            }
            set { SetTag("SendDatetime", value.HasValue ? value.Value.ToString() : ""); }
        }

        public SatisfactionType Satisfaction
        {
            get { return (SatisfactionType)GetTagEnum("Satisfaction", typeof(SatisfactionType)); }
            set { SetTag("Satisfaction", value.ToString()); }
        }
    }
}
