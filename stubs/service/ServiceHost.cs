// Stand-in for the product's own service account, a host of its own (started by stubs/start,
// compiled with Stubs.dll, whose XMPP client it uses): it logs in as the service account of the
// local company (100_800, resource ServiceAdmin, which AgsConnection.ServiceJid names), follows
// which agents are online from their presence, keeps the sessions between web visitors and agents,
// and answers the custom requests the client sends it: an IQ carrying a FaqIqType attribute, a
// message carrying a FaqMessageType attribute. Each area of requests is a file beside this one,
// part of this static partial class, with a static Register<Area>() method that puts its handlers
// in the dictionaries below under the FaqIqType / FaqMessageType name (or a control word); the
// core calls every Register method it finds.
// Control lines on UDP 127.0.0.1:5072 (one word, then its arguments) reach ControlHandlers, e.g.
//     echo "open guest@visitor.localhost 1001_100_800@localhost" >/dev/udp/127.0.0.1/5072
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using agsXMPP;
using agsXMPP.protocol.client;

static partial class ServiceHost
{
    /// <summary>A chat between a web visitor and an agent.</summary>
    public class Session
    {
        public string Visitor, Agent;
        public DateTime Start = DateTime.Now;
        public readonly List<string> Messages = new List<string>();
        /// <summary>The supervisors watching it.</summary>
        public readonly List<Jid> Watchers = new List<Jid>();
    }

    static readonly object s_Lock = new object();
    static string s_Stubs, s_Run;
    static XmppClientConnection s_Xmpp;
    /// <summary>FaqIqType name → the answer to the IQ (its attributes are added to the result); null sends none.</summary>
    static readonly Dictionary<string, Func<IQ, IQ>> IqHandlers = new Dictionary<string, Func<IQ, IQ>>();
    /// <summary>The requests that the client sends as IQs of type result.</summary>
    static readonly HashSet<string> ResultRequests = new HashSet<string>();
    static readonly Dictionary<string, Action<Message>> MessageHandlers = new Dictionary<string, Action<Message>>();
    static readonly Dictionary<string, Action<string[]>> ControlHandlers = new Dictionary<string, Action<string[]>>();
    /// <summary>The agents online, by bare Jid, with the full Jid of their desk of the highest priority.</summary>
    static readonly Dictionary<string, Jid> Online = new Dictionary<string, Jid>();
    /// <summary>Each agent's desks online, by bare Jid, with their priorities, the latest presence last.</summary>
    static readonly Dictionary<string, List<KeyValuePair<string, int>>> Desktops = new Dictionary<string, List<KeyValuePair<string, int>>>();
    static readonly List<Session> Sessions = new List<Session>();

    static void Main(string[] args)
    {
        s_Stubs = args[0];
        s_Run = Path.Combine(args[1], "service");
        Directory.CreateDirectory(s_Run);
        foreach (MethodInfo register in typeof(ServiceHost).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                     .Where(m => m.Name.StartsWith("Register") && m.GetParameters().Length == 0))
            register.Invoke(null, null);
        UdpClient control = new UdpClient(new IPEndPoint(IPAddress.Loopback, 5072));
        Connect();
        while (true)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            string[] words = Encoding.UTF8.GetString(control.Receive(ref from)).Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Action<string[]> handler;
            if (words.Length == 0 || !ControlHandlers.TryGetValue(words[0], out handler)) { Log("control: unknown line"); continue; }
            string done = "ok";
            try { lock (s_Lock) handler(words.Skip(1).ToArray()); }
            catch (Exception e) { Log("control " + words[0] + ": " + (done = e.Message)); }
            // The sender learns that the line is done (or why not).
            control.Send(Encoding.UTF8.GetBytes(done), Encoding.UTF8.GetByteCount(done), from);
        }
    }

    static void Connect()
    {
        string[] account = ServiceAccount();
        s_Xmpp = Login(account[0], account[1], "ServiceAdmin");
        s_Xmpp.OnLogin += delegate { Log("service logged in as " + account[0]); };
        s_Xmpp.OnMessage += OnMessage;
        s_Xmpp.OnPresence += OnPresence;
        s_Xmpp.Open();
    }

    /// <summary>The XMPP accounts (name, password) of stubs/xmpp/accounts.</summary>
    static IEnumerable<string[]> Accounts()
    {
        return File.ReadAllLines(Path.Combine(s_Stubs, "xmpp", "accounts")).Select(l => l.Split(' '));
    }

    /// <summary>The service account (company_platform) of stubs/xmpp/accounts.</summary>
    static string[] ServiceAccount() { return Accounts().First(a => a[0].Split('_').Length == 2 && char.IsDigit(a[0][0])); }

    /// <summary>A connection (to open) whose FaqIqType requests reach the handlers.</summary>
    static XmppClientConnection Login(string user, string password, string resource)
    {
        XmppClientConnection con = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = user, Password = password, Resource = resource, KeepAlive = true };
        con.OnIq += OnIq;
        // Lost or refused: try again a little later.
        con.OnSocketError += delegate { Later(3000, con.Open); };
        con.OnAuthError += delegate { Later(3000, con.Open); };
        return con;
    }

    static void OnPresence(object sender, Presence p)
    {
        if (p.From == null) return;
        lock (s_Lock)
        {
            if (p.Type != PresenceType.unavailable && p.Type != PresenceType.available) return;
            List<KeyValuePair<string, int>> desks;
            if (!Desktops.TryGetValue(p.From.Bare, out desks)) Desktops[p.From.Bare] = desks = new List<KeyValuePair<string, int>>();
            desks.RemoveAll(d => d.Key == p.From.ToString());
            if (p.Type == PresenceType.available) desks.Add(new KeyValuePair<string, int>(p.From.ToString(), p.Priority));
            // The desk of the highest priority; of equal ones, the latest.
            if (desks.Count == 0) Online.Remove(p.From.Bare);
            else Online[p.From.Bare] = new Jid(desks.Last(d => d.Value == desks.Max(x => x.Value)).Key);
        }
    }

    static void OnIq(object sender, IQ iq)
    {
        Func<IQ, IQ> handler;
        string type = iq.GetAttribute("FaqIqType");
        if ((iq.Type != IqType.get && iq.Type != IqType.set && !ResultRequests.Contains(type ?? "")) || type == null || !IqHandlers.TryGetValue(type, out handler)) return;
        Log(iq.From + " " + type);
        IQ answer;
        lock (s_Lock) answer = handler(iq);
        if (answer == null) return;
        answer.Type = IqType.result;
        answer.To = iq.From;
        answer.Id = iq.Id;
        if (!answer.HasAttribute("FaqIqType")) answer.Attributes.Add("FaqIqType", type);
        ((XmppClientConnection)sender).Send(answer);
    }

    static void OnMessage(object sender, Message msg)
    {
        Action<Message> handler;
        string type = msg.GetAttribute("FaqMessageType");
        if (type == null || !MessageHandlers.TryGetValue(type, out handler)) return;
        Log(msg.From + " " + type);
        lock (s_Lock) handler(msg);
    }

    static void Later(int ms, Action action) { new Timer(_ => action(), null, ms, Timeout.Infinite); }

    static void Log(string text) { Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + text); }
}
