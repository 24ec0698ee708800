// Stand-in for the SIP client ActiveX control (SIPActiveXLib), a device: a SIP user agent with one
// line, written from the softphone's calls. It speaks plain SIP over UDP to the registrar named in
// RegistrationProxy (host[:port], 5060 by default): REGISTER with digest authentication, INVITE,
// ACK, CANCEL, BYE and INFO (DTMF); sound is not carried. What happens is told to the event sink
// (the wrapper's event multicaster) on the thread of the window that holds the control.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace SIPActiveXLib
{
    /// <summary>The control's events, as its sink receives them.</summary>
    public interface _ISIPClientCtlEvents
    {
        void OnStunSuccess();
        void OnStunFailure();
        void OnRegistrationSuccess();
        void OnRegistrationFailure();
        void OnUnregistration();
        void OnReregistration(int nRetries);
        void OnAlerting(string sFromURI, int nLine);
        void OnConnected(string sFromURI, int nLine);
        void OnRedirectSuccess(int nLine);
        void OnRedirectFailure(int nLine);
        void OnDTMF(string sFromURI, int nLine, int nSignal);
        void OnTerminatedLine(string sFromURI, int nLine);
        void OnConnectingLine(string sFromURI, int nLine);
        void OnPlayfileStop(string sFromURI, int nLine);
        void OnHold(string sFromURI, int nLine);
        void OnRemoteHold(string sFromURI, int nLine);
        void OnPIMIncomingMessage(string sFromURI, string sSubject, string sMessage);
    }

    /// <summary>
    /// The control. It has no picture of its own; the wrapper that a form holds derives from it.
    /// </summary>
    public class SIPClientCtl : Control
    {
        private enum LineState { Idle, Calling, Ringing, Connected }

        private readonly List<_ISIPClientCtlEvents> m_Sinks = new List<_ISIPClientCtlEvents>();
        private readonly object m_Lock = new object();
        private UdpClient m_Socket;
        private IPEndPoint m_Proxy;
        private string m_Domain;
        private string m_RegCallId;
        private int m_CSeq;
        private int m_RegExpires;
        private bool m_RegAuthorized;
        private Timer m_RegTimer;
        // The line: its dialog, state and the request that opened it.
        private LineState m_State;
        private SipMessage m_Invite;
        private IPEndPoint m_Peer;
        private string m_RemoteUri, m_LocalTag, m_RemoteTag;

        public int MaxPhoneLines { get; set; }
        public string LoginID { get; set; }
        public string Password { get; set; }
        public int UDPPort { get; set; }
        public int TCPPort { get; set; }
        public string RegistrationProxy { get; set; }
        public string OutboundProxy { get; set; }
        public bool IsInitialized { get; private set; }
        public string LastError { get; private set; }
        public int MicrophoneVolume { get; set; }
        public int SpeakerVolume { get; set; }
        public bool MicrophoneMuted { get; set; }
        public bool SpeakerMuted { get; set; }

        public SIPClientCtl()
        {
            UDPPort = 5060;
            MaxPhoneLines = 1;
            MicrophoneVolume = SpeakerVolume = 50;
            LastError = string.Empty;
        }

        /// <summary>Connects the sink that receives the control's events.</summary>
        public void Advise(_ISIPClientCtlEvents sink) { m_Sinks.Add(sink); }

        /// <summary>Opens the UDP port on the given local address and finds the registrar.</summary>
        public void Initialize(string hostIP)
        {
            try
            {
                string[] proxy = (RegistrationProxy ?? "").Split(':');
                m_Domain = proxy[0];
                IPAddress address = Array.Find(Dns.GetHostAddresses(m_Domain), a => a.AddressFamily == AddressFamily.InterNetwork);
                m_Proxy = new IPEndPoint(address, proxy.Length > 1 ? int.Parse(proxy[1]) : 5060);
                m_Socket = new UdpClient(new IPEndPoint(IPAddress.Parse(hostIP), UDPPort));
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                throw new COMException(ex.Message);
            }
            m_RegCallId = Guid.NewGuid().ToString("N");
            m_State = LineState.Idle;
            IsInitialized = true;
            UdpClient socket = m_Socket;
            new Thread(() => Receive(socket)) { IsBackground = true, Name = "sip " + LoginID }.Start();
        }

        /// <summary>A control taken off its form lets its port go.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) Shutdown();
            base.Dispose(disposing);
        }

        public void Shutdown()
        {
            lock (m_Lock)
            {
                IsInitialized = false;
                m_State = LineState.Idle;
                StopRegTimer();
                if (m_Socket != null) m_Socket.Close();
                m_Socket = null;
            }
        }

        public void Register() { SendRegister(3600, null); }

        public void UnRegister() { SendRegister(0, null); }

        /// <summary>Calls the address (number@host[:port]) through the registrar.</summary>
        public void Connect(string uri)
        {
            lock (m_Lock)
            {
                if (!IsInitialized || m_State != LineState.Idle)
                    throw Error(IsInitialized ? "The line is busy." : "Not initialized.");
                m_State = LineState.Calling;
                m_RemoteUri = "sip:" + uri;
                m_LocalTag = Tag();
                m_RemoteTag = null;
                m_Peer = m_Proxy;
                m_Invite = Request("INVITE", m_RemoteUri, "<" + m_RemoteUri + ">", Guid.NewGuid().ToString("N"));
                Send(m_Invite, m_Peer);
            }
        }

        /// <summary>Answers the call that is ringing.</summary>
        public void AcceptCall()
        {
            lock (m_Lock)
            {
                if (m_State != LineState.Ringing) throw Error("No call is ringing.");
                m_State = LineState.Connected;
                Send(Answer(m_Invite, 200, "OK"), m_Peer);
            }
        }

        /// <summary>
        /// Ends the line: hangs up a call in progress, cancels one still ringing at the other end,
        /// and declines one ringing here (the line never opened, so no event follows).
        /// </summary>
        public void Disconnect()
        {
            string uri;
            lock (m_Lock)
            {
                LineState state = m_State;
                uri = m_RemoteUri;
                m_State = LineState.Idle;
                if (state == LineState.Connected)
                    Send(InDialog("BYE"), m_Peer);
                else if (state == LineState.Calling)
                {
                    SipMessage cancel = Request("CANCEL", m_Invite.Uri, m_Invite["To"], m_Invite["Call-ID"]);
                    cancel["From"] = m_Invite["From"];
                    cancel["CSeq"] = m_Invite.CSeq + " CANCEL";
                    Send(cancel, m_Peer);
                }
                else if (state == LineState.Ringing)
                {
                    Send(Answer(m_Invite, 603, "Decline"), m_Peer);
                    return;
                }
                else
                    return;
            }
            Raise(s => s.OnTerminatedLine(uri, 1));
        }

        /// <summary>Sends the tone on the line in progress; with no line it has nowhere to go.</summary>
        public void SendDTMF(string tone)
        {
            lock (m_Lock)
            {
                if (m_State != LineState.Connected) return;
                SipMessage info = InDialog("INFO");
                info["Content-Type"] = "application/dtmf-relay";
                info.Body = "Signal=" + tone + "\r\nDuration=160\r\n";
                Send(info, m_Peer);
            }
        }

        #region SIP
        private void SendRegister(int expires, SipMessage challenge)
        {
            lock (m_Lock)
            {
                if (!IsInitialized) throw Error("Not initialized.");
                string uri = "sip:" + m_Domain;
                string aor = "<sip:" + LoginID + "@" + m_Domain + ">";
                SipMessage register = Request("REGISTER", uri, aor, m_RegCallId);
                register["Expires"] = expires.ToString(CultureInfo.InvariantCulture);
                if (challenge != null)
                {
                    string realm = SipMessage.Param(challenge["WWW-Authenticate"], "realm");
                    string nonce = SipMessage.Param(challenge["WWW-Authenticate"], "nonce");
                    register["Authorization"] = "Digest username=\"" + LoginID + "\", realm=\"" + realm + "\", nonce=\"" + nonce +
                        "\", uri=\"" + uri + "\", response=\"" + SipMessage.Digest(LoginID, realm, Password, "REGISTER", uri, nonce) + "\"";
                }
                m_RegExpires = expires;
                m_RegAuthorized = challenge != null;
                Send(register, m_Proxy);
                StopRegTimer();
                // No answer from the registrar counts as a refusal.
                m_RegTimer = new Timer(delegate { RegistrationDone(false); }, null, 4000, Timeout.Infinite);
            }
        }

        private void RegistrationDone(bool ok)
        {
            lock (m_Lock)
            {
                if (m_RegTimer == null) return;
                StopRegTimer();
            }
            if (m_RegExpires == 0) Raise(s => s.OnUnregistration());
            else if (ok) Raise(s => s.OnRegistrationSuccess());
            else Raise(s => s.OnRegistrationFailure());
        }

        private void StopRegTimer()
        {
            if (m_RegTimer != null) m_RegTimer.Dispose();
            m_RegTimer = null;
        }

        private void Receive(UdpClient socket)
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                SipMessage m;
                try { m = SipMessage.Parse(socket.Receive(ref from)); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException)
                {
                    if (m_Socket != socket) return;
                    continue;
                }
                catch (FormatException) { continue; }
                // What a port shut since had read is no longer this control's.
                if (m_Socket != socket) return;
                if (m.IsRequest) OnRequest(m, from);
                else OnResponse(m, socket);
            }
        }

        private void OnResponse(SipMessage m, UdpClient socket)
        {
            string method = m.CSeqMethod;
            if (method == "REGISTER")
            {
                lock (m_Lock)
                {
                    // An answer read on a port shut since, or one to another registration (made
                    // before on this port), is not ours.
                    if (m_Socket != socket || m["Call-ID"] != m_RegCallId) return;
                    if (m.Status == 401 && !m_RegAuthorized && m_RegTimer != null)
                        SendRegister(m_RegExpires, m);
                    else if (m.Status >= 200)
                        RegistrationDone(m.Status < 300);
                }
                return;
            }
            if (method != "INVITE") return;
            string uri;
            lock (m_Lock)
            {
                if (m_Invite == null || m["Call-ID"] != m_Invite["Call-ID"]) return;
                uri = m_RemoteUri;
                if (m.Status >= 200)
                {
                    // Every final answer to an INVITE is acknowledged.
                    m_RemoteTag = SipMessage.Param(m["To"], "tag");
                    SipMessage ack = InDialog("ACK");
                    ack["CSeq"] = m_Invite.CSeq + " ACK";
                    Send(ack, m_Peer);
                }
                if (m_State != LineState.Calling) return;
                if (m.Status >= 300) m_State = LineState.Idle;
                else if (m.Status >= 200) m_State = LineState.Connected;
            }
            if (m.Status == 180) Raise(s => s.OnAlerting(uri, 1));
            else if (m.Status >= 300) Raise(s => s.OnTerminatedLine(uri, 1));
            else if (m.Status >= 200) Raise(s => s.OnConnected(uri, 1));
        }

        private void OnRequest(SipMessage m, IPEndPoint from)
        {
            string uri = null;
            Action<_ISIPClientCtlEvents> evt = null;
            lock (m_Lock)
            {
                bool ours = m_Invite != null && m["Call-ID"] == m_Invite["Call-ID"];
                switch (m.Method)
                {
                    case "INVITE":
                        if (m_State != LineState.Idle)
                        {
                            Send(Answer(m, 486, "Busy Here"), from);
                            return;
                        }
                        m_State = LineState.Ringing;
                        m_Invite = m;
                        m_Peer = from;
                        m_RemoteUri = SipMessage.Address(m["From"]);
                        m_RemoteTag = SipMessage.Param(m["From"], "tag");
                        m_LocalTag = Tag();
                        Send(Answer(m, 180, "Ringing"), from);
                        uri = m_RemoteUri;
                        evt = s => s.OnConnectingLine(uri, 1);
                        break;
                    case "CANCEL":
                        Send(Answer(m, 200, "OK"), from);
                        if (!ours || m_State != LineState.Ringing) return;
                        Send(Answer(m_Invite, 487, "Request Terminated"), from);
                        m_State = LineState.Idle;
                        uri = m_RemoteUri;
                        evt = s => s.OnTerminatedLine(uri, 1);
                        break;
                    case "BYE":
                        Send(Answer(m, 200, "OK"), from);
                        if (!ours || m_State != LineState.Connected) return;
                        m_State = LineState.Idle;
                        uri = m_RemoteUri;
                        evt = s => s.OnTerminatedLine(uri, 1);
                        break;
                    case "ACK":
                        return;
                    default:
                        Send(Answer(m, 405, "Method Not Allowed"), from);
                        return;
                }
            }
            Raise(evt);
        }

        private SipMessage Request(string method, string uri, string to, string callId)
        {
            SipMessage m = new SipMessage(method + " " + uri + " SIP/2.0");
            IPEndPoint local = (IPEndPoint)m_Socket.Client.LocalEndPoint;
            m["Via"] = "SIP/2.0/UDP 127.0.0.1:" + local.Port + ";branch=z9hG4bK" + Tag();
            m["From"] = "<sip:" + LoginID + "@" + m_Domain + ">;tag=" + (m_LocalTag ?? Tag());
            m["To"] = to;
            m["Call-ID"] = callId;
            m["CSeq"] = (++m_CSeq).ToString(CultureInfo.InvariantCulture) + " " + method;
            m["Contact"] = "<sip:" + LoginID + "@127.0.0.1:" + local.Port + ">";
            m["Max-Forwards"] = "70";
            return m;
        }

        /// <summary>A request inside the call's dialog (ACK, BYE, INFO), from whichever side began it.</summary>
        private SipMessage InDialog(string method)
        {
            SipMessage m = Request(method, m_RemoteUri, "<" + m_RemoteUri + ">" + (m_RemoteTag != null ? ";tag=" + m_RemoteTag : ""), m_Invite["Call-ID"]);
            m["From"] = "<sip:" + LoginID + "@" + m_Domain + ">;tag=" + m_LocalTag;
            return m;
        }

        private SipMessage Answer(SipMessage request, int status, string reason)
        {
            SipMessage m = request.Response(status, reason);
            if (request.Method == "INVITE" && SipMessage.Param(m["To"], "tag") == null)
                m["To"] = m["To"] + ";tag=" + m_LocalTag;
            return m;
        }

        private void Send(SipMessage m, IPEndPoint to)
        {
            byte[] data = Encoding.UTF8.GetBytes(m.ToString());
            if (m_Socket != null) m_Socket.Send(data, data.Length, to);
        }

        private static string Tag() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        private COMException Error(string text)
        {
            LastError = text;
            return new COMException(text);
        }

        private void Raise(Action<_ISIPClientCtlEvents> evt)
        {
            foreach (_ISIPClientCtlEvents sink in m_Sinks.ToArray())
            {
                if (IsHandleCreated) BeginInvoke((MethodInvoker)(() => evt(sink)));
                else evt(sink);
            }
        }
        #endregion
    }

    /// <summary>
    /// A SIP message (RFC 3261 text form), as the control and the local SIP server stand-in
    /// (stubs/phone) read and write it: start line, headers, body.
    /// </summary>
    public sealed class SipMessage
    {
        private readonly List<KeyValuePair<string, string>> m_Headers = new List<KeyValuePair<string, string>>();

        public SipMessage(string startLine) { StartLine = startLine; Body = string.Empty; }

        public string StartLine { get; private set; }
        public string Body { get; set; }
        public bool IsRequest { get { return !StartLine.StartsWith("SIP/2.0 "); } }
        public string Method { get { return StartLine.Split(' ')[0]; } }
        public string Uri { get { return StartLine.Split(' ')[1]; } }
        public int Status { get { return int.Parse(StartLine.Split(' ')[1], CultureInfo.InvariantCulture); } }
        public int CSeq { get { return int.Parse(this["CSeq"].Split(' ')[0], CultureInfo.InvariantCulture); } }
        public string CSeqMethod { get { return this["CSeq"].Split(' ')[1]; } }

        /// <summary>The first header of the name (null if none); setting replaces it.</summary>
        public string this[string name]
        {
            get
            {
                foreach (KeyValuePair<string, string> h in m_Headers)
                    if (string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase)) return h.Value;
                return null;
            }
            set
            {
                int i = m_Headers.FindIndex(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase));
                KeyValuePair<string, string> header = new KeyValuePair<string, string>(name, value);
                if (i < 0) m_Headers.Add(header);
                else m_Headers[i] = header;
            }
        }

        /// <summary>A response to this request, with its Via, From, To, Call-ID and CSeq.</summary>
        public SipMessage Response(int status, string reason)
        {
            SipMessage m = new SipMessage("SIP/2.0 " + status + " " + reason);
            foreach (string name in new[] { "Via", "From", "To", "Call-ID", "CSeq" })
                m[name] = this[name];
            return m;
        }

        public static SipMessage Parse(byte[] data)
        {
            string text = Encoding.UTF8.GetString(data);
            int end = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            if (end < 0) throw new FormatException("Not a SIP message.");
            string[] lines = text.Substring(0, end).Split(new[] { "\r\n" }, StringSplitOptions.None);
            SipMessage m = new SipMessage(lines[0]);
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0) m.m_Headers.Add(new KeyValuePair<string, string>(lines[i].Substring(0, colon).Trim(), lines[i].Substring(colon + 1).Trim()));
            }
            m.Body = text.Substring(end + 4);
            return m;
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder(StartLine).Append("\r\n");
            foreach (KeyValuePair<string, string> h in m_Headers)
                if (h.Key != "Content-Length") text.Append(h.Key).Append(": ").Append(h.Value).Append("\r\n");
            text.Append("Content-Length: ").Append(Encoding.UTF8.GetByteCount(Body)).Append("\r\n\r\n");
            return text.Append(Body).ToString();
        }

        /// <summary>The address of a From/To/Contact value: "&lt;sip:8001@host&gt;;tag=1" gives "sip:8001@host".</summary>
        public static string Address(string value)
        {
            int lt = value.IndexOf('<'), gt = value.IndexOf('>');
            return lt >= 0 && gt > lt ? value.Substring(lt + 1, gt - lt - 1) : value.Split(';')[0].Trim();
        }

        /// <summary>The user of an address: "&lt;sip:8001@host&gt;" gives "8001".</summary>
        public static string User(string value)
        {
            string address = Address(value);
            int colon = address.IndexOf(':'), at = address.IndexOf('@');
            return at > colon ? address.Substring(colon + 1, at - colon - 1) : address.Substring(colon + 1);
        }

        /// <summary>A parameter (name=value or name="value") of a header value, or null.</summary>
        public static string Param(string value, string name)
        {
            if (value == null) return null;
            foreach (string part in value.Split(';', ',', '\n'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) continue;
                // "Digest realm" names the parameter realm.
                string key = part.Substring(0, eq).Trim();
                if (key.Substring(key.LastIndexOf(' ') + 1).Equals(name, StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Trim('"');
            }
            return null;
        }

        /// <summary>The digest response (RFC 2617, no qop) for a request.</summary>
        public static string Digest(string user, string realm, string password, string method, string uri, string nonce)
        {
            return Md5(Md5(user + ":" + realm + ":" + password) + ":" + nonce + ":" + Md5(method + ":" + uri));
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
        }
    }
}
