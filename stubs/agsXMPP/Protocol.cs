// Stand-in for the agsXMPP library's protocol elements that the program uses: roster, private
// storage, in-band registration, vCard, stream initiation with file transfer and feature
// negotiation, data forms, SOCKS5 bytestreams and stanza errors. Written from the program's calls.
using System;
using System.Collections.Generic;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;

namespace agsXMPP.protocol.client
{
    /// <summary>
    /// Each element class sets its tag and namespace in its constructor and maps its properties
    /// onto attributes or child tags; TypedIq and the other IQ classes add their query child when
    /// built, and RosterManager puts a roster item into a set IQ and sends it on the connection.
    /// </summary>
    public enum ErrorType { cancel, @continue, modify, auth, wait }
    public enum ErrorCode { BadRequest = 400, NotAuthorized = 401, Forbidden = 403, NotFound = 404, NotAllowed = 405, Conflict = 409, InternalServerError = 500, ServiceUnavailable = 503 }

    public partial class Error : Element
    {
        public Error() { TagName = "error"; }

        /// <summary>An error naming its condition (forbidden is the child forbidden, in the stanzas' namespace).</summary>
        public Error(ErrorCondition condition) : this()
        {
            string name = System.Text.RegularExpressions.Regex.Replace(condition.ToString(), "(?<=[a-z])([A-Z])", "-$1").ToLower();
            AddChild(new Element(name) { Namespace = "urn:ietf:params:xml:ns:xmpp-stanzas" });
        }

        public ErrorType Type
        {
            get { return (ErrorType)(ParseEnum(GetAttribute("type") ?? "cancel", typeof(ErrorType)) ?? ErrorType.cancel); }
            set { SetAttribute("type", value.ToString()); }
        }

        public ErrorCode Code
        {
            get { return (ErrorCode)GetAttributeInt("code"); }
            set { SetAttribute("code", (int)value); }
        }
    }

}

namespace agsXMPP.protocol.Base
{
    /// <summary>An IQ whose query child is of type T, created with it.</summary>
    public class TypedIq<T> : IQ where T : Element, new()
    {
        public TypedIq() { AddChild(new T()); }
        public TypedIq(IqType type) : this() { Type = type; }
        public TypedIq(IqType type, Jid to) : this(type) { To = to; }

        public new T Query { get { return SelectSingleElement<T>(); } }
    }
}

namespace agsXMPP.protocol.iq.roster
{
    public enum SubscriptionType { none, to, from, both, remove }

    public class Roster : Element
    {
        public Roster() { TagName = "query"; Namespace = "jabber:iq:roster"; }
        public RosterItem[] GetRoster() { return SelectElements<RosterItem>().ToArray(); }
        public void AddRosterItem(RosterItem item) { AddChild(item); }
    }

    public class RosterIq : agsXMPP.protocol.Base.TypedIq<Roster>
    {
        public RosterIq() { }
        public RosterIq(IqType type) : base(type) { }
    }

    public class RosterItem : Element
    {
        public RosterItem() { TagName = "item"; Namespace = "jabber:iq:roster"; }
        public RosterItem(Jid jid) : this() { Jid = jid; }
        public RosterItem(Jid jid, string name) : this(jid) { Name = name; }

        public Jid Jid { get { return GetAttributeJid("jid"); } set { SetAttribute("jid", value); } }
        public string Name { get { return GetAttribute("name"); } set { SetAttribute("name", value); } }

        public SubscriptionType Subscription
        {
            get { return HasAttribute("subscription") ? (SubscriptionType)GetAttributeEnum("subscription", typeof(SubscriptionType)) : SubscriptionType.none; }
            set { SetAttribute("subscription", value.ToString()); }
        }

        public bool Ask { get { return GetAttribute("ask") == "subscribe"; } }

        public void AddGroup(string name) { AddTag("group", name); }

        public string[] GetGroups()
        {
            List<string> groups = new List<string>();
            foreach (Element g in SelectElements("group")) groups.Add(g.Value);
            return groups.ToArray();
        }
    }

    /// <summary>Adds, renames and removes roster items.</summary>
    public class RosterManager
    {
        private readonly XmppClientConnection m_Connection;

        public RosterManager(XmppClientConnection connection) { m_Connection = connection; }

        public void AddRosterItem(Jid jid) { AddRosterItem(jid, null); }
        public void AddRosterItem(Jid jid, string nickname) { AddRosterItem(jid, nickname, new string[0]); }
        public void AddRosterItem(Jid jid, string nickname, string group) { AddRosterItem(jid, nickname, new[] { group }); }

        public void AddRosterItem(Jid jid, string nickname, string[] groups)
        {
            RosterItem item = new RosterItem(jid, nickname);
            foreach (string g in groups) item.AddGroup(g);
            Set(item);
        }

        public void UpdateRosterItem(Jid jid, string nickname) { AddRosterItem(jid, nickname); }

        public void RemoveRosterItem(Jid jid)
        {
            Set(new RosterItem(jid) { Subscription = SubscriptionType.remove });
        }

        private void Set(RosterItem item)
        {
            RosterIq iq = new RosterIq(IqType.set);
            iq.Query.AddChild(item);
            m_Connection.Send(iq);
        }
    }
}

namespace agsXMPP.protocol.iq.@private
{
    public class Private : Element
    {
        public Private() { TagName = "query"; Namespace = "jabber:iq:private"; }
    }

    public class PrivateIq : agsXMPP.protocol.Base.TypedIq<Private>
    {
        public PrivateIq() { }
        public PrivateIq(IqType type) : base(type) { }
    }
}

namespace agsXMPP.protocol.iq.register
{
    public class Register : Element
    {
        public Register() { TagName = "query"; Namespace = "jabber:iq:register"; }
        public string Username { get { return GetTag("username"); } set { SetTag("username", value); } }
        public string Password { get { return GetTag("password"); } set { SetTag("password", value); } }
        public string Name { get { return GetTag("name"); } set { SetTag("name", value); } }
        /// <summary>The remove child: the account is to be cancelled.</summary>
        public bool RemoveAccount
        {
            get { return HasTag("remove"); }
            set { if (value) SetTag("remove"); else RemoveTag("remove"); }
        }
    }

    public class RegisterIq : agsXMPP.protocol.Base.TypedIq<Register>
    {
        public RegisterIq() { }
        public RegisterIq(IqType type) : base(type) { }
        public RegisterIq(IqType type, Jid to) : base(type, to) { }
    }
}

namespace agsXMPP.protocol.iq.vcard
{
    public class Vcard : Element
    {
        public Vcard() { TagName = "vCard"; Namespace = "vcard-temp"; }
        public string Nickname { get { return GetTag("NICKNAME"); } set { SetTag("NICKNAME", value); } }
        public string Fullname { get { return GetTag("FN"); } set { SetTag("FN", value); } }
    }

    public class VcardIq : IQ
    {
        public VcardIq() { AddChild(new Vcard()); }
        public VcardIq(IqType type) : this() { Type = type; }
        public VcardIq(IqType type, Jid to) : this(type) { To = to; }
    }
}

namespace agsXMPP.protocol.client
{
    using agsXMPP.protocol.iq.vcard;

    public partial class IQ
    {
        /// <summary>The vCard child, where there is one.</summary>
        public Vcard Vcard
        {
            get { return SelectSingleElement<Vcard>(); }
            set
            {
                RemoveTag<Vcard>();
                AddChild(value);
            }
        }

        public Error Error
        {
            get { return SelectSingleElement<Error>(); }
            set { RemoveTag<Error>(); AddChild(value); }
        }
    }
}

namespace agsXMPP.protocol.x.data
{
    public enum XDataFormType { form, submit, cancel, result }
    public enum FieldType { Unknown, Boolean, Fixed, Hidden, Jid_Multi, Jid_Single, List_Multi, List_Single, Text_Multi, Text_Private, Text_Single }

    public class Data : Element
    {
        public Data() { TagName = "x"; Namespace = "jabber:x:data"; }
        public Data(XDataFormType type) : this() { Type = type; }

        public XDataFormType Type
        {
            get { return (XDataFormType)GetAttributeEnum("type", typeof(XDataFormType)); }
            set { SetAttribute("type", value.ToString()); }
        }

        public string Title { get { return GetTag("title"); } set { SetTag("title", value); } }

        public Field AddField(Field field) { AddChild(field); return field; }
        public Field[] GetFields() { return SelectElements<Field>().ToArray(); }

        public Field GetField(string var)
        {
            return SelectElements<Field>().Find(f => f.Var == var);
        }
    }

    public class Field : Element
    {
        public Field() { TagName = "field"; Namespace = "jabber:x:data"; }
        public Field(FieldType type) : this() { Type = type; }

        public string Var { get { return GetAttribute("var"); } set { SetAttribute("var", value); } }
        public string Label { get { return GetAttribute("label"); } set { SetAttribute("label", value); } }

        /// <summary>The wire names are lower case with '-' for '_' (list-single).</summary>
        public FieldType Type
        {
            get
            {
                string t = GetAttribute("type");
                object v = t == null ? -1 : ParseEnum(t.Replace('-', '_'), typeof(FieldType));
                return v is FieldType ? (FieldType)v : FieldType.Unknown;
            }
            set { SetAttribute("type", value.ToString().ToLowerInvariant().Replace('_', '-')); }
        }

        public string GetValue() { return GetTag("value"); }
        public void SetValue(string value) { SetTag("value", value); }
        public Element AddValue(string value) { return AddTag("value", value); }

        public string[] GetValues()
        {
            List<string> values = new List<string>();
            foreach (Element v in SelectElements("value")) values.Add(v.Value);
            return values.ToArray();
        }

        public Option AddOption() { Option o = new Option(); AddChild(o); return o; }
        public Option AddOption(string label, string value) { Option o = new Option(label, value); AddChild(o); return o; }
        public Option[] GetOptions() { return SelectElements<Option>().ToArray(); }
    }

    public class Option : Element
    {
        public Option() { TagName = "option"; Namespace = "jabber:x:data"; }
        public Option(string label, string value) : this() { Label = label; SetValue(value); }

        public string Label { get { return GetAttribute("label"); } set { SetAttribute("label", value); } }
        public string GetValue() { return GetTag("value"); }
        public void SetValue(string value) { SetTag("value", value); }
    }
}

namespace agsXMPP.protocol.extensions.featureneg
{
    using agsXMPP.protocol.x.data;

    public class FeatureNeg : Element
    {
        public FeatureNeg() { TagName = "feature"; Namespace = "http://jabber.org/protocol/feature-neg"; }

        public Data Data
        {
            get { return SelectSingleElement<Data>(); }
            set { RemoveTag<Data>(); AddChild(value); }
        }
    }
}

namespace agsXMPP.protocol.extensions.filetransfer
{
    public class Range : Element
    {
        public Range() { TagName = "range"; Namespace = "http://jabber.org/protocol/si/profile/file-transfer"; }
    }

    public class File : Element
    {
        public File() { TagName = "file"; Namespace = "http://jabber.org/protocol/si/profile/file-transfer"; }
        public File(string name, long size) : this() { Name = name; Size = size; }

        public string Description { get { return GetTag("desc"); } set { SetTag("desc", value); } }

        public string Name { get { return GetAttribute("name"); } set { SetAttribute("name", value); } }

        public long Size
        {
            get { long l; return long.TryParse(GetAttribute("size"), out l) ? l : 0; }
            set { SetAttribute("size", value); }
        }

        public Range Range
        {
            get { return SelectSingleElement<Range>(); }
            set { RemoveTag<Range>(); AddChild(value); }
        }
    }
}

namespace agsXMPP.protocol.extensions.si
{
    using agsXMPP.protocol.extensions.featureneg;
    using agsXMPP.protocol.extensions.filetransfer;

    public class SI : Element
    {
        public SI() { TagName = "si"; Namespace = "http://jabber.org/protocol/si"; }

        public string Id { get { return GetAttribute("id"); } set { SetAttribute("id", value); } }
        public string Profile { get { return GetAttribute("profile"); } set { SetAttribute("profile", value); } }

        public File File
        {
            get { return SelectSingleElement<File>(); }
            set { RemoveTag<File>(); AddChild(value); }
        }

        public FeatureNeg FeatureNeg
        {
            get { return SelectSingleElement<FeatureNeg>(); }
            set { RemoveTag<FeatureNeg>(); AddChild(value); }
        }
    }

    public class SIIq : IQ
    {
        public SIIq() { AddChild(new SI()); }
        public SI SI { get { return SelectSingleElement<SI>(); } }
    }
}

namespace agsXMPP.protocol.extensions.bytestreams
{
    public class StreamHost : Element
    {
        public StreamHost() { TagName = "streamhost"; Namespace = "http://jabber.org/protocol/bytestreams"; }
        public StreamHost(Jid jid, string host, int port) : this() { Jid = jid; Host = host; Port = port; }

        public Jid Jid { get { return GetAttributeJid("jid"); } set { SetAttribute("jid", value); } }
        public string Host { get { return GetAttribute("host"); } set { SetAttribute("host", value); } }
        public int Port { get { return GetAttributeInt("port"); } set { SetAttribute("port", value); } }
    }

    public class StreamHostUsed : Element
    {
        public StreamHostUsed() { TagName = "streamhost-used"; Namespace = "http://jabber.org/protocol/bytestreams"; }
        public StreamHostUsed(Jid jid) : this() { Jid = jid; }
        public Jid Jid { get { return GetAttributeJid("jid"); } set { SetAttribute("jid", value); } }
    }

    public class Activate : Element
    {
        public Activate() { TagName = "activate"; Namespace = "http://jabber.org/protocol/bytestreams"; }
        public Activate(Jid jid) : this() { Jid = jid; }
        public Jid Jid { get { return new Jid(Value); } set { Value = value.ToString(); } }
    }

    public class ByteStream : Element
    {
        public ByteStream() { TagName = "query"; Namespace = "http://jabber.org/protocol/bytestreams"; }

        public string Sid { get { return GetAttribute("sid"); } set { SetAttribute("sid", value); } }

        public StreamHost AddStreamHost(Jid jid, string host, int port)
        {
            StreamHost sh = new StreamHost(jid, host, port);
            AddChild(sh);
            return sh;
        }

        public StreamHost[] GetStreamHosts() { return SelectElements<StreamHost>().ToArray(); }

        public StreamHostUsed StreamHostUsed
        {
            get { return SelectSingleElement<StreamHostUsed>(); }
            set { RemoveTag<StreamHostUsed>(); AddChild(value); }
        }

        public Activate Activate
        {
            get { return SelectSingleElement<Activate>(); }
            set { RemoveTag<Activate>(); AddChild(value); }
        }
    }

    public class ByteStreamIq : agsXMPP.protocol.Base.TypedIq<ByteStream>
    {
        public ByteStreamIq() { }
        public ByteStreamIq(IqType type) : base(type) { }
        public ByteStreamIq(IqType type, Jid to) : base(type, to) { }
    }
}
