// Live monitoring (part of the service stand-in, ServiceHost.cs): the sessions it knows, watched by
// supervisors, and the supervision records the client archives with it.
// Control lines: "open <visitor jid> <agent jid>" opens a session as a visitor arriving would (for an
// agent's full Jid the service runs that desk: it logs in as the agent with that resource, and the
// desk answers the monitoring window's requests), "say <visitor jid> <text>" adds a line to it,
// "close <visitor jid>" ends it.
// Requests to a desk: GetAgentSession answers (supervise3) its sessions as UserLogonInfoEntity
// children (their text: watched or not); Supervise (SuperviseJid) answers OKSupervise with the chat so far, later lines follow as
// SuperviseChat; CloseSupervise / CloseAllSupervise stop that; TakeOverSession hands the session to
// the supervisor, OverSession ends it: the watchers are told closeSession (userJid) either way.
// The AgentSuperviseArchive message is kept as one line of $AGENT_STUBS_RUN/service/archive.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;

static partial class ServiceHost
{
    /// <summary>The agents' desks the service runs, by full Jid.</summary>
    static readonly Dictionary<string, XmppClientConnection> Desks = new Dictionary<string, XmppClientConnection>();

    static void RegisterMonitoring()
    {
        ControlHandlers["open"] = w =>
        {
            Jid agent = new Jid(w[1]);
            Sessions.RemoveAll(s => s.Visitor == w[0]);
            Sessions.Add(new Session { Visitor = w[0], Agent = agent.ToString() });
            Log("session " + w[0] + " with " + w[1]);
            if (agent.Resource == null || Desks.ContainsKey(agent.ToString())) return;
            XmppClientConnection desk = Desks[agent.ToString()] = Login(agent.User, Accounts().First(a => a[0] == agent.User)[1], agent.Resource);
            desk.Open();
            for (int i = 0; i < 100 && desk.XmppConnectionState != XmppConnectionState.SessionStarted; i++) Thread.Sleep(100);
        };
        ControlHandlers["say"] = w =>
        {
            Session s = Sessions.First(x => x.Visitor == w[0]);
            string line = SecurityElement.Escape(new Jid(w[0]).User + ": " + string.Join(" ", w.Skip(1))) + "<br>";
            s.Messages.Add(line);
            Tell(s, "SuperviseChat", "cont", line);
        };
        ControlHandlers["close"] = w => End(Sessions.First(s => s.Visitor == w[0]), null);
        IqHandlers["GetAgentSession"] = iq =>
        {
            IQ answer = new IQ(IqType.result);
            answer.Attributes.Add("FaqIqType", "supervise3");
            foreach (Session s in Sessions.Where(s => s.Agent == iq.To.ToString()))
            {
                Element user = new Element("UserLogonInfoEntity") { Namespace = "Faq:UserLogonInfoEntity" };
                user.SetTag("NickName", new Jid(s.Visitor).User);
                user.SetTag("NetworkType", "网页");
                user.SetTag("UserJid", s.Visitor);
                user.Value = (s.Watchers.Count > 0).ToString();
                answer.AddChild(user);
            }
            return answer;
        };
        IqHandlers["Supervise"] = iq =>
        {
            Session s = Of(iq, "SuperviseJid");
            if (s == null) return null;
            s.Watchers.Add(iq.From);
            IQ answer = new IQ(IqType.result);
            answer.Attributes.Add("FaqIqType", "OKSupervise");
            answer.Attributes.Add("userJid", s.Visitor);
            answer.Attributes.Add("chatContent", string.Concat(s.Messages));
            return answer;
        };
        IqHandlers["CloseSupervise"] = iq =>
        {
            Session s = Of(iq, "userJid");
            if (s != null) s.Watchers.RemoveAll(j => j.ToString() == iq.From.ToString());
            return null;
        };
        IqHandlers["CloseAllSupervise"] = iq =>
        {
            foreach (Session s in Sessions) s.Watchers.RemoveAll(j => j.ToString() == iq.From.ToString());
            return null;
        };
        IqHandlers["TakeOverSession"] = iq =>
        {
            Session s = Of(iq, "userJid");
            if (s != null) End(s, iq.From);
            return null;
        };
        IqHandlers["OverSession"] = iq =>
        {
            Session s = Of(iq, "userJid");
            if (s != null) End(s, null);
            return null;
        };
        MessageHandlers["AgentSuperviseArchive"] = msg => File.AppendAllText(Path.Combine(s_Run, "archive"),
            string.Join("#", new[] { "LeaderAgentNo", "TargetAgentNo", "SuperviseStart", "SuperviseEnd", "SuperviseDuration" }
                .Select(a => msg.GetAttribute(a) ?? "")) + Environment.NewLine);
    }

    /// <summary>The session of the desk the request came to, with the visitor the attribute names.</summary>
    static Session Of(IQ iq, string attribute)
    {
        string visitor = new Jid(iq.GetAttribute(attribute) ?? "").Bare;
        return Sessions.FirstOrDefault(s => s.Agent == iq.To.ToString() && new Jid(s.Visitor).Bare == visitor);
    }

    /// <summary>The session leaves its agent: to the new one, or it ends; its watchers are told.</summary>
    static void End(Session s, Jid to)
    {
        Tell(s, "closeSession", null, null);
        s.Watchers.Clear();
        if (to != null) s.Agent = to.ToString();
        else Sessions.Remove(s);
        Log("session " + s.Visitor + (to != null ? " taken over by " + to : " ended"));
    }

    /// <summary>An IQ from the session's desk to each of its watchers.</summary>
    static void Tell(Session s, string type, string name, string value)
    {
        XmppClientConnection desk;
        if (!Desks.TryGetValue(s.Agent, out desk)) return;
        foreach (Jid watcher in s.Watchers)
        {
            IQ iq = new IQ(IqType.set) { To = watcher };
            iq.GenerateId();
            iq.Attributes.Add("FaqIqType", type);
            iq.Attributes.Add("userJid", s.Visitor);
            if (name != null) iq.Attributes.Add(name, value);
            desk.Send(iq);
        }
    }
}
