// The web sites' chat rooms (part of the service stand-in, ServiceHost.cs): the product's site-IM
// server opens a site's rooms on the siteroom service, where its visitors and agents meet.
// Control line: "siteroom <room jid> <password> <owner jid>..." opens the room (kept when empty,
// entered with the password, its members' Jids shown to all) and makes the Jids named its owners,
// e.g. echo "siteroom 1_3_800@siteroom.localhost secret 1001_100_800@localhost" >/dev/udp/127.0.0.1/5072
using System;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.x.data;
using agsXMPP.Xml.Dom;

static partial class ServiceHost
{
    static void RegisterSiteRooms()
    {
        ControlHandlers["siteroom"] = w =>
        {
            Jid room = new Jid(w[0]);
            Presence enter = new Presence { To = new Jid(room.User, room.Server, "service") };
            enter.AddChild(new agsXMPP.protocol.x.muc.Muc());
            s_Xmpp.Send(enter);
            Data form = new Data(XDataFormType.submit);
            string[,] fields = { { "FORM_TYPE", "http://jabber.org/protocol/muc#roomconfig" }, { "muc#roomconfig_roomname", room.User },
                { "muc#roomconfig_persistentroom", "1" }, { "muc#roomconfig_passwordprotectedroom", "1" }, { "muc#roomconfig_roomsecret", w[1] },
                { "muc#roomconfig_whois", "anyone" } };
            for (int i = 0; i < fields.GetLength(0); i++) form.AddField(new Field { Var = fields[i, 0] }).SetValue(fields[i, 1]);
            Ask(room, "http://jabber.org/protocol/muc#owner", form);
            for (int i = 2; i < w.Length; i++)
            {
                Element item = new Element("item");
                item.SetAttribute("affiliation", "owner");
                item.SetAttribute("jid", w[i]);
                Ask(room, "http://jabber.org/protocol/muc#admin", item);
            }
            s_Xmpp.Send(new Presence { To = enter.To, Type = PresenceType.unavailable });
            Log("site room " + room);
        };
    }

    /// <summary>Sends the room a set query holding the child; throws unless it is done.</summary>
    static void Ask(Jid room, string ns, Element child)
    {
        IQ iq = new IQ(IqType.set) { To = new Jid(room.Bare) };
        iq.AddChild(new Element("query", null, ns));
        iq.Query.AddChild(child);
        IQ answer = s_Xmpp.IqGrabber.SendIq(iq, 10000);
        if (answer == null || answer.Type != IqType.result) throw new InvalidOperationException("room " + room + ": " + (answer == null ? "no answer" : answer.ToString()));
    }
}
