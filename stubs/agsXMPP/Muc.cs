// Stand-in for the agsXMPP library's multi-user chat (agsXMPP.protocol.x.muc: the join element, the
// occupant's user element with its item and status, invitations, the manager that creates rooms
// and sends invitations and declines) and service discovery (agsXMPP.protocol.iq.disco: items and
// info queries, with the features an entity offers). Written from the program's calls.
using System.Collections.Generic;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;

namespace agsXMPP.protocol.x.muc
{
    /// <summary>The join element of a presence to a room (a password as its child).</summary>
    public class Muc : Element
    {
        public Muc() { TagName = "x"; Namespace = "http://jabber.org/protocol/muc"; }
    }

    /// <summary>What a room tells of an occupant or carries as an invitation.</summary>
    public class User : Element
    {
        public User() { TagName = "x"; Namespace = "http://jabber.org/protocol/muc#user"; }
        public Item Item { get { return SelectSingleElement<Item>(); } }
        public Status Status { get { return SelectSingleElement<Status>(); } }
    }

    public class Item : Element
    {
        public Item() { TagName = "item"; Namespace = "http://jabber.org/protocol/muc#user"; }
        /// <summary>The occupant's real Jid, where the room shows it.</summary>
        public Jid Jid { get { string j = GetAttribute("jid"); return j == null ? null : new Jid(j); } }
    }

    public class Status : Element
    {
        public Status() { TagName = "status"; Namespace = "http://jabber.org/protocol/muc#user"; }
        public int Code { get { return GetAttributeInt("code"); } }
    }

    /// <summary>Creates rooms, invites to them and declines invitations, through the room.</summary>
    public class MucManager
    {
        private readonly XmppClientConnection m_Connection;

        public MucManager(XmppClientConnection con) { m_Connection = con; }

        /// <summary>Enters the room under the own user name, which creates it (locked until its
        /// owner submits its configuration), and asks for its configuration form.</summary>
        public void CreateReservedRoom(Jid room)
        {
            Presence p = new Presence();
            p.To = new Jid(room.User, room.Server, m_Connection.Username);
            p.AddChild(new Muc());
            m_Connection.Send(p);
            IQ iq = new IQ(IqType.get);
            iq.To = new Jid(room.Bare);
            iq.AddChild(new Element("query", null, "http://jabber.org/protocol/muc#owner"));
            m_Connection.Send(iq);
        }

        public void Invite(Jid to, Jid room, string reason) { Mediated("invite", to, room, reason); }

        public void Decline(Jid to, Jid room, string reason) { Mediated("decline", to, room, reason); }

        /// <summary>A message to the room, which hands the invitation or the decline on to "to".</summary>
        private void Mediated(string what, Jid to, Jid room, string reason)
        {
            Message msg = new Message(new Jid(room.Bare));
            User x = new User();
            Element e = x.AddTag(what);
            e.SetAttribute("to", to.ToString());
            if (reason != null) e.AddTag("reason", reason);
            msg.AddChild(x);
            m_Connection.Send(msg);
        }
    }
}

namespace agsXMPP.protocol.iq.disco
{
    public class DiscoItems : Element
    {
        public DiscoItems() { TagName = "query"; Namespace = "http://jabber.org/protocol/disco#items"; }
        public DiscoItem[] GetDiscoItems() { return SelectElements<DiscoItem>().ToArray(); }
        public void AddDiscoItem(DiscoItem item) { AddChild(item); }
    }

    public class DiscoItem : Element
    {
        public DiscoItem() { TagName = "item"; Namespace = "http://jabber.org/protocol/disco#items"; }
        public Jid Jid { get { string j = GetAttribute("jid"); return j == null ? null : new Jid(j); } }
        public string Name { get { return GetAttribute("name"); } }
    }

    public class DiscoInfo : Element
    {
        public DiscoInfo() { TagName = "query"; Namespace = "http://jabber.org/protocol/disco#info"; }
    }

    /// <summary>A feature an entity offers (its namespace in var).</summary>
    public class DiscoFeature : Element
    {
        public DiscoFeature() { TagName = "feature"; Namespace = "http://jabber.org/protocol/disco#info"; }
        public DiscoFeature(string var) : this() { Var = var; }
        public string Var { get { return GetAttribute("var"); } set { SetAttribute("var", value); } }
    }

    public class DiscoItemsIq : agsXMPP.protocol.Base.TypedIq<DiscoItems>
    {
        public DiscoItemsIq(IqType type) : base(type) { }
    }

    public class DiscoInfoIq : agsXMPP.protocol.Base.TypedIq<DiscoInfo>
    {
        public DiscoInfoIq() { }
        public DiscoInfoIq(IqType type) : base(type) { }
    }
}

namespace agsXMPP.protocol.client
{
    using agsXMPP.protocol.x.muc;

    public partial class Presence
    {
        public User MucUser { get { return SelectSingleElement<User>(); } }
        public Error Error { get { return SelectSingleElement<Error>(); } }
    }

    public partial class Message
    {
        /// <summary>The delay element of a message sent earlier (a room's history).</summary>
        public Element XDelay { get { return SelectSingleElement("delay") ?? SelectSingleElement("x", "jabber:x:delay"); } }
    }

    public enum ErrorCondition { BadRequest, Conflict, FeatureNotImplemented, Forbidden, Gone, InternalServerError, ItemNotFound, JidMalformed, NotAcceptable, NotAllowed, NotAuthorized, RecipientUnavailable, Redirect, RegistrationRequired, RemoteServerNotFound, ResourceConstraint, ServiceUnavailable, UndefinedCondition }

    public partial class Error
    {
        /// <summary>The condition the error's child names (not-authorized is NotAuthorized).</summary>
        public ErrorCondition Condition
        {
            get
            {
                foreach (Node n in ChildNodes)
                {
                    Element e = n as Element;
                    object v = e == null || e.TagName == "text" ? null : ParseEnum(e.TagName.Replace("-", ""), typeof(ErrorCondition));
                    if (v is ErrorCondition) return (ErrorCondition)v;
                }
                return ErrorCondition.UndefinedCondition;
            }
        }
    }
}
