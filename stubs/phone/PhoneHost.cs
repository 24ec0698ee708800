// Stand-in for the telephone exchange the program talks to, a host of its own (started by
// stubs/start, compiled with Stubs.dll, whose SIP message and XMPP client it uses):
// - the SIP server the softphone (018) logs in to, on UDP 127.0.0.1:5070: it registers the
//   accounts in stubs/phone/sip-accounts (digest authentication) and is the far end of every
//   call placed through it: the number rings, answers a second later, and the call lasts until the
//   caller hangs up;
// - the phone manager's bridge account (023) on the local XMPP server, phonemanager2010_800, which
//   answers the PM_* requests from the lines and call records it keeps under
//   $AGENT_STUBS_RUN/phone (the lines start as stubs/phone/lines), and tells the agents bound to a
//   line at its start, an agent saying hello, or bound to a line, whether a line bound to him is
//   enabled (PM_SetNormalComeCallMode), when it is news to him;
// - control lines on UDP 127.0.0.1:5071, as a caller on the outside would ring:
//     ring <sip account> <caller number>   a SIP call to the registered softphone
//     comein <line number> <caller number> a call on a line: recorded, and announced
//                                          (PM_ComeInCall) to the agent bound to the line
// e.g. echo "comein 5550101 5550123" >/dev/udp/127.0.0.1/5071
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using agsXMPP;
using agsXMPP.protocol.client;
using SIPActiveXLib;

static class PhoneHost
{
    const string Realm = "localhost";
    static readonly object s_Lock = new object();
    static string s_Stubs, s_Run;
    static UdpClient s_Sip;
    static XmppClientConnection s_Xmpp;
    static readonly Dictionary<string, IPEndPoint> s_Bindings = new Dictionary<string, IPEndPoint>();
    static readonly HashSet<string> s_Nonces = new HashSet<string>();
    // Calls by Call-ID: the INVITE that opened each, and whether it was answered.
    static readonly Dictionary<string, SipMessage> s_Calls = new Dictionary<string, SipMessage>();
    static readonly HashSet<string> s_Answered = new HashSet<string>();

    static void Main(string[] args)
    {
        s_Stubs = args[0];
        s_Run = Path.Combine(args[1], "phone");
        Directory.CreateDirectory(s_Run);
        if (!File.Exists(Path.Combine(s_Run, "lines")))
            File.Copy(Path.Combine(s_Stubs, "phone", "lines"), Path.Combine(s_Run, "lines"));
        if (!File.Exists(Path.Combine(s_Run, "records")))
            File.WriteAllText(Path.Combine(s_Run, "records"), "");
        s_Sip = new UdpClient(new IPEndPoint(IPAddress.Loopback, 5070));
        UdpClient control = new UdpClient(new IPEndPoint(IPAddress.Loopback, 5071));
        new Thread(SipLoop) { IsBackground = true }.Start();
        ConnectBridge();
        while (true)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            string[] words = Encoding.UTF8.GetString(control.Receive(ref from)).Trim().Split(' ');
            try
            {
                if (words[0] == "ring" && words.Length == 3) Ring(words[1], words[2]);
                else if (words[0] == "comein" && words.Length == 3) ComeIn(words[1], words[2]);
                else Log("unknown control line: " + string.Join(" ", words));
            }
            catch (Exception ex) { Log(ex.ToString()); }
        }
    }

    static void Log(string text) { Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + text); }

    static void Later(int ms, ThreadStart work)
    {
        new Thread(() => { Thread.Sleep(ms); work(); }) { IsBackground = true }.Start();
    }

    #region SIP
    static void SipLoop()
    {
        while (true)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                SipMessage m = SipMessage.Parse(s_Sip.Receive(ref from));
                lock (s_Lock)
                {
                    if (m.IsRequest) OnRequest(m, from);
                    else OnResponse(m, from);
                }
            }
            catch (Exception ex) { Log(ex.Message); }
        }
    }

    static void OnRequest(SipMessage m, IPEndPoint from)
    {
        Log(from + " " + m.StartLine);
        string callId = m["Call-ID"];
        switch (m.Method)
        {
            case "REGISTER":
                Register(m, from);
                break;
            case "INVITE":
                if (!s_Bindings.ContainsValue(from))
                {
                    Send(m.Response(403, "Forbidden"), from);
                    break;
                }
                SipMessage invite = m;
                invite["To"] = invite["To"] + ";tag=" + Guid.NewGuid().ToString("N").Substring(0, 8);
                s_Calls[callId] = invite;
                Send(invite.Response(100, "Trying"), from);
                Send(invite.Response(180, "Ringing"), from);
                Later(1000, delegate
                {
                    lock (s_Lock)
                    {
                        if (!s_Calls.ContainsKey(callId) || s_Calls[callId] != invite) return;
                        s_Answered.Add(callId);
                        SipMessage ok = invite.Response(200, "OK");
                        ok["Contact"] = "<" + invite.Uri + ">";
                        Send(ok, from);
                    }
                });
                break;
            case "CANCEL":
                Send(m.Response(200, "OK"), from);
                if (s_Calls.ContainsKey(callId) && !s_Answered.Contains(callId))
                    Send(s_Calls[callId].Response(487, "Request Terminated"), from);
                End(callId);
                break;
            case "BYE":
                Send(m.Response(200, "OK"), from);
                End(callId);
                break;
            case "INFO":
                Send(m.Response(200, "OK"), from);
                Log("DTMF " + SipMessage.Param(m.Body.Replace("\r\n", ";"), "Signal"));
                break;
            case "ACK":
                break;
            default:
                Send(m.Response(405, "Method Not Allowed"), from);
                break;
        }
    }

    static void Register(SipMessage m, IPEndPoint from)
    {
        string user = SipMessage.User(m["To"]);
        string auth = m["Authorization"];
        if (auth == null)
        {
            string nonce = Guid.NewGuid().ToString("N");
            s_Nonces.Add(nonce);
            SipMessage challenge = m.Response(401, "Unauthorized");
            challenge["WWW-Authenticate"] = "Digest realm=\"" + Realm + "\", nonce=\"" + nonce + "\"";
            Send(challenge, from);
            return;
        }
        string password = File.ReadAllLines(Path.Combine(s_Stubs, "phone", "sip-accounts"))
            .Select(l => l.Split(' ')).Where(a => a.Length == 2 && a[0] == user).Select(a => a[1]).FirstOrDefault();
        string nonceGiven = SipMessage.Param(auth, "nonce");
        if (password == null || !s_Nonces.Remove(nonceGiven) || SipMessage.Param(auth, "username") != user
            || SipMessage.Param(auth, "response") != SipMessage.Digest(user, Realm, password, "REGISTER", SipMessage.Param(auth, "uri"), nonceGiven))
        {
            Send(m.Response(403, "Forbidden"), from);
            return;
        }
        if (m["Expires"] == "0") s_Bindings.Remove(user);
        else s_Bindings[user] = from;
        SipMessage ok = m.Response(200, "OK");
        ok["Expires"] = m["Expires"];
        Send(ok, from);
    }

    /// <summary>The answer of a softphone that was rung: acknowledged; 200 opens the call.</summary>
    static void OnResponse(SipMessage m, IPEndPoint from)
    {
        Log(from + " " + m.StartLine);
        string callId = m["Call-ID"];
        if (m.CSeqMethod != "INVITE" || m.Status < 200 || !s_Calls.ContainsKey(callId)) return;
        SipMessage invite = s_Calls[callId];
        SipMessage ack = new SipMessage("ACK " + invite.Uri + " SIP/2.0");
        ack["Via"] = invite["Via"];
        ack["From"] = invite["From"];
        ack["To"] = m["To"];
        ack["Call-ID"] = callId;
        ack["CSeq"] = invite.CSeq + " ACK";
        Send(ack, from);
        if (m.Status < 300) s_Answered.Add(callId);
        else End(callId);
    }

    static void Ring(string user, string caller)
    {
        lock (s_Lock)
        {
            IPEndPoint contact;
            if (!s_Bindings.TryGetValue(user, out contact))
            {
                Log("ring: " + user + " is not registered");
                return;
            }
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            SipMessage invite = new SipMessage("INVITE sip:" + user + "@" + contact + " SIP/2.0");
            invite["Via"] = "SIP/2.0/UDP 127.0.0.1:5070;branch=z9hG4bK" + tag;
            invite["From"] = "<sip:" + caller + "@" + Realm + ">;tag=" + tag;
            invite["To"] = "<sip:" + user + "@" + Realm + ">";
            invite["Call-ID"] = Guid.NewGuid().ToString("N");
            invite["CSeq"] = "1 INVITE";
            invite["Contact"] = "<sip:" + caller + "@127.0.0.1:5070>";
            s_Calls[invite["Call-ID"]] = invite;
            Send(invite, contact);
        }
    }

    static void End(string callId)
    {
        s_Calls.Remove(callId);
        s_Answered.Remove(callId);
    }

    static void Send(SipMessage m, IPEndPoint to)
    {
        byte[] data = Encoding.UTF8.GetBytes(m.ToString());
        s_Sip.Send(data, data.Length, to);
    }
    #endregion

    #region the phone manager's bridge account
    static void ConnectBridge()
    {
        string[] account = File.ReadAllLines(Path.Combine(s_Stubs, "xmpp", "accounts"))
            .Select(l => l.Split(' ')).First(a => a[0].StartsWith("phonemanager2010_"));
        s_Xmpp = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = account[0], Password = account[1], Resource = "Agent", KeepAlive = true };
        s_Xmpp.OnIq += OnIq;
        s_Xmpp.OnLogin += delegate
        {
            Log("bridge logged in as " + account[0]);
            // The agents bound to a line learn its mode (kept for them by the server while they are away).
            List<string> bound;
            lock (s_Lock) bound = Read("lines").Select(l => l[3]).Distinct().ToList();
            foreach (string agent in bound) TellMode(agent);
        };
        // Lost or refused: try again a little later.
        s_Xmpp.OnSocketError += delegate { Later(3000, s_Xmpp.Open); };
        s_Xmpp.OnAuthError += delegate { Later(3000, s_Xmpp.Open); };
        s_Xmpp.Open();
    }

    static void OnIq(object sender, IQ iq)
    {
        if (iq.Type != IqType.set) return;
        foreach (string name in new[] { "PM_HELLO", "PM_GetAllInfo", "PM_GetRecordList", "PM_GetRecordListByUserName", "PM_SetBindJid", "PM_SetTelDescript" })
        {
            if (!iq.HasAttribute(name)) continue;
            string[] args = iq.GetAttribute(name).Split('|');
            Log(iq.From + " " + name + " " + iq.GetAttribute(name));
            string answer;
            lock (s_Lock) answer = Answer(name, args);
            IQ result = new IQ(IqType.result) { To = iq.From, Id = iq.Id };
            result.Attributes.Add(name, answer);
            s_Xmpp.Send(result);
            // The agent saying hello, and the agents a binding concerns, learn whether a line bound to them is enabled.
            if (name == "PM_HELLO") TellMode(iq.From.User);
            if (name == "PM_SetBindJid") foreach (string agent in args.Skip(1).Take(1).Concat(s_Unbound)) TellMode(agent);
            return;
        }
    }

    /// <summary>
    /// Lines are "line#number#record mode#bound account#enabled"; records are
    /// "time#type#caller#line number#seconds#recording#description#index#answered", '|' between
    /// them. A record request is "number|from|to|page" (the account for ...ByUserName), empty parts
    /// for any; a page holds the newest 100.
    /// </summary>
    static string Answer(string name, string[] args)
    {
        List<string[]> lines = Read("lines");
        List<string[]> records = Read("records");
        switch (name)
        {
            case "PM_HELLO":
                return s_Xmpp.Username;
            case "PM_GetAllInfo":
                return string.Join("|", lines.Select(l => string.Join("#", l)));
            case "PM_GetRecordList":
            case "PM_GetRecordListByUserName":
                HashSet<string> numbers = new HashSet<string>(name == "PM_GetRecordList" ? new[] { args[0] }
                    : lines.Where(l => l[3] == args[0]).Select(l => l[1]));
                int page;
                if (args.Length < 4 || !int.TryParse(args[3], out page) || page < 1) page = 1;
                return string.Join("|", records
                    .Where(r => name == "PM_GetRecordList" && args[0] == "" || numbers.Contains(r[3]) || numbers.Contains(r[2]))
                    .Where(r => args.Length < 2 || args[1] == "" || string.CompareOrdinal(r[0], args[1]) >= 0)
                    .Where(r => args.Length < 3 || args[2] == "" || string.CompareOrdinal(r[0], args[2]) <= 0)
                    .Reverse().Skip((page - 1) * 100).Take(100).Select(r => string.Join("#", r)));
            case "PM_SetBindJid":
                s_Unbound.Clear();
                foreach (string[] line in lines.Where(l => l[1] == args[0]))
                {
                    s_Unbound.Add(line[3]);
                    line[3] = Clean(args[1]);
                    line[4] = args.Length > 2 ? Clean(args[2]) : "true";
                }
                Write("lines", lines);
                return "ok";
            default: // PM_SetTelDescript: number|description|index
                foreach (string[] record in records.Where(r => r[7] == args[2]))
                    record[6] = Clean(args[1]);
                Write("records", records);
                return "ok";
        }
    }

    /// <summary>The agents a line was bound to before the last binding.</summary>
    static readonly List<string> s_Unbound = new List<string>();

    /// <summary>What each agent was last told.</summary>
    static readonly Dictionary<string, bool> s_Told = new Dictionary<string, bool>();

    /// <summary>Tells an agent whether a line bound to him is enabled (PM_SetNormalComeCallMode), when it is news to him: his program pops up its calls.</summary>
    static void TellMode(string agent)
    {
        if (agent == "") return;
        bool on, was;
        lock (s_Lock) on = Read("lines").Any(l => l[3] == agent && l[4].Contains("true"));
        if (s_Told.TryGetValue(agent, out was) && was == on) return;
        s_Told[agent] = on;
        Message msg = new Message { To = new Jid(agent + "@localhost"), Type = MessageType.chat };
        msg.Attributes.Add("PM_SetNormalComeCallMode", on ? "true" : "false");
        s_Xmpp.Send(msg);
    }

    /// <summary>A call comes in on a line: recorded, and announced to the agent bound to it.</summary>
    static void ComeIn(string number, string caller)
    {
        string[] line, record;
        lock (s_Lock)
        {
            line = Read("lines").FirstOrDefault(l => l[1] == number);
            List<string[]> records = Read("records");
            string index = (records.Count == 0 ? 1 : records.Max(r => int.Parse(r[7])) + 1).ToString();
            record = new[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "呼入", Clean(caller), number, "0", "", "", index, "未接" };
            records.Add(record);
            Write("records", records);
        }
        if (line == null || line[3] == "" || !line[4].Contains("true"))
        {
            Log("comein: line " + number + " is not bound to an agent");
            return;
        }
        Message msg = new Message { To = new Jid(line[3] + "@localhost"), Type = MessageType.chat };
        msg.Attributes.Add("PM_ComeInCall", record[2] + "|" + record[0] + "|" + record[7]);
        s_Xmpp.Send(msg);
    }

    static List<string[]> Read(string file)
    {
        return File.ReadAllLines(Path.Combine(s_Run, file)).Where(l => l.Length > 0).Select(l => l.Split('#')).ToList();
    }

    static void Write(string file, List<string[]> rows)
    {
        File.WriteAllLines(Path.Combine(s_Run, file), rows.Select(r => string.Join("#", r)));
    }

    /// <summary>The separators of the answers can't stand in a value.</summary>
    static string Clean(string value) { return value.Replace('#', ' ').Replace('|', ' ').Replace('\n', ' '); }
    #endregion
}
