// Web visitors (part of the service stand-in, ServiceHost.cs): what a visitor does on the company's
// site and the service hands on to the agents. The site's pages are the web stand-in's
// OnlineServiceURL page (its address from 005_MineTia/Data/EPR.Data), which keeps the visitors and
// their leave-words; the agents are told over XMPP.
// Control lines:
//   "browse <web user id> <page title> <url>"  a visitor on a page: listed for the agents to invite;
//   "leave <web user id>"                      the visitor left the site;
//   "refuse <web user id>"                     the visitor refused the invitation: the inviting agent
//                                              is told (message Notify, WebUserID, InviteState 1);
//   "request <visitor jid> <agent jid> [web user id] [timeout seconds]"
//                                              the visitor asks for service: the agent (the full Jid
//                                              online for a bare one) is sent IQ AgentAssignment
//                                              with the ServiceRequest, which the desk queues;
//   "leaveword <agent jid> <name> <topic> <text>"  a word left for the agent: kept, and the agent is
//                                              sent message OfflineMsg with it (ServiceRequest XML).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Xml;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;

static partial class ServiceHost
{
    /// <summary>The company of the service account (its name is company_platform).</summary>
    static string Company { get { return s_Xmpp.Username.Split('_')[0]; } }

    /// <summary>Calls the site's page with the arguments; its answer.</summary>
    static string Site(string query)
    {
        XmlDocument epr = new XmlDocument();
        epr.Load(Path.Combine(s_Stubs, "..", "005_MineTia", "Data", "EPR.Data"));
        using (WebClient web = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            return web.DownloadString(epr.DocumentElement["OnlineServiceURL"].InnerText + "?CompanyID=" + Company + "&" + query);
    }

    static string Arg(string name, string value) { return name + "=" + Uri.EscapeDataString(value ?? ""); }

    /// <summary>The Jid to send to: a full one as it is, a bare agent's the session online.</summary>
    static Jid Agent(string jid)
    {
        Jid to = new Jid(jid), online;
        return to.Resource == null && Online.TryGetValue(to.Bare, out online) ? online : to;
    }

    static void RegisterWebVisitors()
    {
        ControlHandlers["browse"] = w => Site(string.Join("&", Arg("m", "Visit"), Arg("WebUserID", w[0]), Arg("Title", w[1]), Arg("Url", w[2]), Arg("IP", "127.0.0.1"), Arg("City", "本地")));
        ControlHandlers["leave"] = w => Site(Arg("m", "Leave") + "&" + Arg("WebUserID", w[0]));
        ControlHandlers["refuse"] = w =>
        {
            string inviter = Site(Arg("m", "Refuse") + "&" + Arg("WebUserID", w[0]));
            if (inviter == "-1") throw new InvalidOperationException("no invitation to refuse");
            Message notify = new Message(Agent(inviter), MessageType.normal, "访客拒绝了邀请");
            notify.Attributes.Add("FaqMessageType", "Notify");
            notify.Attributes.Add("WebUserID", w[0]);
            notify.Attributes.Add("InviteState", "1");
            s_Xmpp.Send(notify);
        };
        ControlHandlers["request"] = w =>
        {
            Jid visitor = new Jid(w[0]), agent = Agent(w[1]);
            Element request = new Element("ServiceRequest") { Namespace = "Faq:ServiceRequest" };
            request.SetTag("RequestID", Guid.NewGuid().ToString());
            request.SetTag("RequestDatatime", DateTime.Now.ToString());
            request.SetTag("ServiceModeRequired", "Free");
            request.SetTag("AgentJid", agent.Bare);
            request.SetTag("Subject", "网页咨询");
            int timeout = w.Length > 3 ? int.Parse(w[3]) : 300;
            request.SetTag("ARTimeoutHours", (timeout / 3600).ToString());
            request.SetTag("ARTimeoutMinutes", (timeout / 60 % 60).ToString());
            request.SetTag("ARTimeoutSeconds", (timeout % 60).ToString());
            Element user = new Element("UserLogonInfoEntity") { Namespace = "Faq:UserLogonInfoEntity" };
            user.SetTag("AccessTime", DateTime.Now.ToString());
            user.SetTag("UserJid", visitor.ToString());
            user.SetTag("NickName", visitor.User);
            user.SetTag("AccessIp", "127.0.0.1");
            user.SetTag("Region", "本地");
            user.SetTag("NetworkType", "网页");
            user.SetTag("ClientType", "Web");
            if (w.Length > 2 && w[2] != "-") user.SetTag("linkManID", w[2]);
            request.AddChild(user);
            IQ iq = new IQ(IqType.set) { To = agent };
            iq.GenerateId();
            iq.Attributes.Add("FaqIqType", "AgentAssignment");
            iq.AddChild(request);
            s_Xmpp.Send(iq);
            Sessions.RemoveAll(s => s.Visitor == visitor.ToString());
            Sessions.Add(new Session { Visitor = visitor.ToString(), Agent = agent.ToString() });
            Log("request of " + visitor + " to " + agent);
        };
        ControlHandlers["leaveword"] = w =>
        {
            string text = string.Join(" ", w.Skip(3));
            string lid = Site(string.Join("&", Arg("m", "LeaveWord"), Arg("AgentJID", new Jid(w[0]).Bare), Arg("Name", w[1]), Arg("Topic", w[2]), Arg("Contents", text), Arg("IP", "127.0.0.1"), Arg("City", "本地")));
            string[] tags = { "LID", lid, "Name", w[1], "Topic", w[2], "Contents", text, "STime", DateTime.Now.ToString(),
                              "AssignAgentJID", new Jid(w[0]).Bare, "operatetype", "0", "City", "本地", "IP", "127.0.0.1" };
            string xml = "<ServiceRequest>";
            for (int i = 0; i < tags.Length; i += 2) xml += "<" + tags[i] + ">" + SecurityElement.Escape(tags[i + 1]) + "</" + tags[i] + ">";
            xml += "</ServiceRequest>";
            Message word = new Message(Agent(w[0]), MessageType.normal, xml);
            word.Attributes.Add("FaqMessageType", "OfflineMsg");
            s_Xmpp.Send(word);
        };
        // The desk's reply to a leave-word (ucLeaveWordDetailparti) comes back as this message.
        MessageHandlers["TmpWordResponseFinished"] = msg => Log("leave-word answered by " + msg.From);
    }
}
