// Stand-in for the agsXMPP library's stanzas: the directional base, IQ, Message and Presence with
// their type enums (the enum names are the attribute values sent on the wire).
using agsXMPP.Xml.Dom;

namespace agsXMPP.protocol.Base
{
    /// <summary>An element with from and to addresses.</summary>
    public class DirectionalElement : Element
    {
        public DirectionalElement() { }
        public DirectionalElement(string tag) : base(tag) { }

        public Jid From
        {
            get { return GetAttributeJid("from"); }
            set { SetAttribute("from", value); }
        }

        public Jid To
        {
            get { return GetAttributeJid("to"); }
            set { SetAttribute("to", value); }
        }

        public void SwitchDirection()
        {
            Jid from = From;
            From = To;
            To = from;
        }
    }

    public class Stanza : DirectionalElement
    {
        private static int s_Id;

        public Stanza() { }
        public Stanza(string tag) : base(tag) { }

        /// <summary>Gives the stanza a new id.</summary>
        public void GenerateId()
        {
            Id = "agsXMPP_" + System.Threading.Interlocked.Increment(ref s_Id);
        }

        public string Id
        {
            get { return GetAttribute("id"); }
            set { SetAttribute("id", value); }
        }
    }
}

namespace agsXMPP.protocol.client
{
    using agsXMPP.protocol.Base;

    public enum IqType { get, set, result, error }
    public enum MessageType { NONE = -2, normal = -1, error, chat, groupchat, headline }
    public enum PresenceType { available = -1, subscribe, subscribed, unsubscribe, unsubscribed, unavailable, invisible, error, probe }
    public enum ShowType { NONE = -1, away, chat, dnd, xa }

    public partial class IQ : Stanza
    {
        public IQ() : base("iq") { Namespace = "jabber:client"; GenerateId(); }
        public IQ(IqType type) : this() { Type = type; }
        public IQ(Jid from, Jid to) : this() { From = from; To = to; }
        public IQ(IqType type, Jid from, Jid to) : this(from, to) { Type = type; }

        public IqType Type
        {
            get { return (IqType)GetAttributeEnum("type", typeof(IqType)); }
            set { SetAttribute("type", value.ToString()); }
        }

        /// <summary>The query child, whatever its namespace.</summary>
        public Element Query
        {
            get { return SelectSingleElement("query"); }
            set
            {
                RemoveTag("query");
                AddChild(value);
            }
        }
    }

    public partial class Message : Stanza
    {
        public Message() : base("message") { Namespace = "jabber:client"; }
        public Message(Jid to) : this() { To = to; }
        public Message(Jid to, string body) : this(to) { Body = body; }
        public Message(Jid to, MessageType type, string body) : this(to, body) { Type = type; }
        public Message(Jid to, Jid from, MessageType type, string body) : this(to, type, body) { From = from; }

        public MessageType Type
        {
            get { return HasAttribute("type") ? (MessageType)GetAttributeEnum("type", typeof(MessageType)) : MessageType.normal; }
            set
            {
                if (value == MessageType.normal || value == MessageType.NONE) RemoveAttribute("type");
                else SetAttribute("type", value.ToString());
            }
        }

        public string Body { get { return GetTag("body"); } set { SetTag("body", value); } }
        public string Subject { get { return GetTag("subject"); } set { SetTag("subject", value); } }
        public string Thread { get { return GetTag("thread"); } set { SetTag("thread", value); } }
    }

    public partial class Presence : Stanza
    {
        public Presence() : base("presence") { Namespace = "jabber:client"; }
        public Presence(ShowType show, string status) : this() { Show = show; Status = status; }
        public Presence(ShowType show, string status, int priority) : this(show, status) { Priority = priority; }

        public PresenceType Type
        {
            get { return HasAttribute("type") ? (PresenceType)GetAttributeEnum("type", typeof(PresenceType)) : PresenceType.available; }
            set
            {
                if (value == PresenceType.available) RemoveAttribute("type");
                else SetAttribute("type", value.ToString());
            }
        }

        public ShowType Show
        {
            get { return HasTag("show") ? (ShowType)GetTagEnum("show", typeof(ShowType)) : ShowType.NONE; }
            set
            {
                if (value == ShowType.NONE) RemoveTag("show");
                else SetTag("show", value.ToString());
            }
        }

        public string Status { get { return GetTag("status"); } set { SetTag("status", value); } }
        public int Priority { get { return GetTagInt("priority"); } set { SetTag("priority", value); } }
    }
}
