// The company's agents (part of the service stand-in, ServiceHost.cs), as the main window asks at
// its start: GetMyId answers who the asking agent is (an Agent child: staff id, company, nick name,
// role, department; the company's first account is its administrator, as the web stand-in's staff
// list has it, and is named in an Admin child; with the company's knowledge-base switch,
// faqlibstatus), GetAgentList the company's agents (an AgentStatus child each, with its presence now
// and the mobile of its SMS account, stubs/web/sms-accounts), GetXdataList the data forms the agents push to visitors (those of
// xdata-sheets.xml beside this file). The agents are the accounts <staff>_<company>_<platform> of
// stubs/xmpp/accounts.
using System.IO;
using System.Linq;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;

static partial class ServiceHost
{
    /// <summary>The companies (platforms) whose knowledge base is on.</summary>
    static readonly string[] KnowledgeBases = { "800" };

    static void RegisterAgents()
    {
        IqHandlers["GetMyId"] = iq =>
        {
            string[] agents = Agents(iq.From.User);
            string staff = iq.From.User.Split('_')[0];
            Element agent = new Element("Agent") { Namespace = "Faq:Agent" };
            agent.SetTag("AgentID", staff);
            agent.SetTag("CompanyID", iq.From.User.Split('_')[1]);
            agent.SetTag("Nickname", "坐席" + staff);
            agent.SetTag("AgentDisplayName", "坐席" + staff);
            agent.SetTag("IsAgent", "true");
            agent.SetTag("Role", agents[0] == iq.From.User ? "Admin" : "General");
            agent.SetTag("Jid", iq.From.Bare);
            Element dept = new Element("DeptEntity") { Namespace = "Faq:DeptEntity" };
            dept.SetTag("DeptName", "客服部");
            agent.AddChild(dept);
            IQ answer = new IQ(IqType.result);
            answer.Attributes.Add("faqlibstatus", KnowledgeBases.Contains(iq.From.User.Split('_').Last()).ToString().ToLower());
            answer.AddChild(agent);
            answer.AddChild(new Element("Admin", agents[0] + "@" + iq.From.Server));
            return answer;
        };
        IqHandlers["GetAgentList"] = iq =>
        {
            IQ answer = new IQ(IqType.result);
            string[][] sms = File.ReadAllLines(Path.Combine(s_Stubs, "web", "sms-accounts")).Select(l => l.Split(' ')).ToArray();
            foreach (string user in Agents(iq.From.User))
            {
                string staff = user.Split('_')[0], bare = user + "@" + iq.From.Server;
                Element status = new Element("AgentStatus") { Namespace = "Faq:AgentStatus" };
                status.SetTag("AgentID", staff);
                status.SetTag("AgentJid", Online.ContainsKey(bare) ? Online[bare].ToString() : bare);
                status.SetTag("NickName", "坐席" + staff);
                status.SetTag("DeptName", "客服部");
                status.SetTag("PresenceType", Online.ContainsKey(bare) ? "available" : "unavailable");
                if (Online.ContainsKey(bare)) status.SetTag("ShowType", "NONE");
                string[] mobile = sms.FirstOrDefault(a => a.Length > 4 && a[0] == user.Split('_')[2] && a[1] == staff);
                if (mobile != null) status.SetTag("Mobile", mobile[4]);
                answer.AddChild(status);
            }
            return answer;
        };
        IqHandlers["GetXdataList"] = iq =>
        {
            IQ answer = new IQ(IqType.result);
            Document forms = new Document();
            forms.LoadFile(Path.Combine(s_Stubs, "service", "xdata-sheets.xml"));
            foreach (Element sheet in forms.RootElement.SelectElements("XDataSheet")) answer.AddChild(sheet);
            return answer;
        };
    }

    /// <summary>The accounts of the asking agent's company and platform, in the order listed.</summary>
    static string[] Agents(string asking)
    {
        string company = asking.Substring(asking.IndexOf('_') + 1);
        return Accounts().Select(a => a[0]).Where(a => a.Split('_').Length == 3 && a.Substring(a.IndexOf('_') + 1) == company).ToArray();
    }
}
