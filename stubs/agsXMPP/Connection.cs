// Stand-in for the agsXMPP library's client connection: speaks XMPP over TCP (stream, SASL PLAIN,
// resource bind, session, roster, presence) and hands what arrives to the program's events and
// grabbers. Written from the program's calls. Events are raised on one dispatch thread, so a
// handler may wait for an IQ reply, which the reading thread completes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using agsXMPP.net;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using agsXMPP.Xml;
using agsXMPP.Xml.Dom;

namespace agsXMPP
{
    /// <summary>
    /// Open starts a thread that runs the whole handshake in Run and then reads stanzas until the
    /// stream ends, finishing in Closed, which raises either OnSocketError or OnClose. Every write
    /// goes through Send under one lock, so the reading thread, the keep-alive timer and the
    /// program's threads may all write. CloseSocket nulls the stream under that same lock, and any
    /// later Send throws IOException. IQ replies are matched by id in IqGrabber on the reading
    /// thread. Every other stanza, and every grabber callback, runs on the Dispatcher's single
    /// thread.
    /// </summary>
    public delegate void ObjectHandler(object sender);
    public delegate void XmppElementHandler(object sender, Element e);
    public delegate void ErrorHandler(object sender, Exception ex);
    public delegate void IqCB(object sender, IQ iq, object data);

    public enum XmppConnectionState { Disconnected, Connecting, Connected, Authenticating, Authenticated, Binding, Binded, StartSession, SessionStarted }

    public class XmppClientConnection
    {
        public delegate void RosterHandler(object sender, RosterItem item);

        private TcpClient m_Client;
        private Stream m_Stream;
        private readonly object m_WriteLock = new object();
        private readonly Dispatcher m_Dispatcher = new Dispatcher();
        private Timer m_KeepAlive;
        private bool m_Closing;

        public XmppClientConnection()
        {
            Port = 5222;
            Priority = 5;
            Resource = "agsXMPP";
            KeepAliveInterval = 120;
            Show = ShowType.NONE;
            IqGrabber = new IqGrabber(this);
            MessageGrabber = new MessageGrabber(this);
            PresenceGrabber = new PresenceGrabber(this);
            RosterManager = new RosterManager(this);
            PresenceManager = new PresenceManager(this);
        }

        public string Server { get; set; }
        public string ConnectServer { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Resource { get; set; }
        public int Priority { get; set; }
        public ShowType Show { get; set; }
        public string Status { get; set; }
        public bool KeepAlive { get; set; }
        /// <summary>Seconds between whitespace keep-alives.</summary>
        public int KeepAliveInterval { get; set; }
        // TLS and compression are not offered by the local server; the switches are kept.
        public bool UseSSL { get; set; }
        public bool UseStartTLS { get; set; }
        public bool UseCompression { get; set; }
        /// <summary>
        /// Kept only: no account is registered before login. When this is set, agsXMPP registers
        /// one in-band first.
        /// </summary>
        public bool RegisterAccount { get; set; }
        /// <summary>
        /// Ignored: the connection is always a direct TCP socket. agsXMPP can also connect over
        /// HTTP polling or BOSH.
        /// </summary>
        public SocketConnectionType SocketConnectionType { get; set; }

        public Jid MyJID { get; private set; }
        public bool Authenticated { get; private set; }
        public XmppConnectionState XmppConnectionState { get; private set; }

        public IqGrabber IqGrabber { get; private set; }
        public MessageGrabber MessageGrabber { get; private set; }
        public PresenceGrabber PresenceGrabber { get; private set; }
        public RosterManager RosterManager { get; private set; }
        public PresenceManager PresenceManager { get; private set; }

        public event ObjectHandler OnLogin;
        public event ObjectHandler OnClose;
        public event XmppElementHandler OnAuthError;
        public event ErrorHandler OnSocketError;
        public event MessageHandler OnMessage;
        public event PresenceHandler OnPresence;
        public event IqHandler OnIq;
        public event RosterHandler OnRosterItem;

        /// <summary>Connects and logs in on a thread of its own; the events tell the outcome.</summary>
        public void Open()
        {
            m_Closing = false;
            Authenticated = false;
            MyJID = new Jid(Username, Server, Resource);
            XmppConnectionState = XmppConnectionState.Connecting;
            Thread t = new Thread(Run) { IsBackground = true, Name = "xmpp " + Username };
            t.Start();
        }

        public void Close()
        {
            if (m_Stream == null) return;
            m_Closing = true;
            try { Send("<presence type='unavailable'/></stream:stream>"); }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        public void Send(Element e) { Send(e.ToString()); }

        public void Send(string xml)
        {
            byte[] data = Encoding.UTF8.GetBytes(xml);
            lock (m_WriteLock)
            {
                if (m_Stream == null) throw new IOException("not connected");
                m_Stream.Write(data, 0, data.Length);
                m_Stream.Flush();
            }
        }

        public void SendMyPresence()
        {
            Presence p = new Presence(Show, Status, Priority);
            Send(p);
        }

        public void RequestRoster()
        {
            IqGrabber.SendIq(new RosterIq(IqType.get), OnRosterResult, null);
        }

        private void OnRosterResult(object sender, IQ iq, object data)
        {
            if (iq.Type == IqType.result && iq.Query != null)
                foreach (RosterItem item in iq.Query.SelectElements<RosterItem>())
                    if (OnRosterItem != null) OnRosterItem(this, item);
            SendMyPresence();
        }

        #region the stream
        private void Run()
        {
            try
            {
                m_Client = new TcpClient();
                m_Client.Connect(string.IsNullOrEmpty(ConnectServer) ? Server : ConnectServer, Port);
                m_Stream = m_Client.GetStream();
                XmppConnectionState = XmppConnectionState.Connected;

                XmlReader reader = OpenStream();
                Element features = Next(reader);
                XmppConnectionState = XmppConnectionState.Authenticating;
                // The mechanisms the server advertises are never read, and PLAIN is always sent.
                // agsXMPP chooses among the offered mechanisms, such as DIGEST-MD5.
                string auth = Convert.ToBase64String(Encoding.UTF8.GetBytes("\0" + Username + "\0" + Password));
                Send("<auth xmlns='urn:ietf:params:xml:ns:xmpp-sasl' mechanism='PLAIN'>" + auth + "</auth>");
                Element answer = Next(reader);
                if (answer.TagName != "success")
                {
                    XmppConnectionState = XmppConnectionState.Disconnected;
                    m_Closing = true;
                    Dispatch(delegate { if (OnAuthError != null) OnAuthError(this, answer); });
                    CloseSocket();
                    return;
                }
                Authenticated = true;
                XmppConnectionState = XmppConnectionState.Authenticated;

                reader = OpenStream();
                features = Next(reader);
                XmppConnectionState = XmppConnectionState.Binding;
                IQ bind = new IQ(IqType.set);
                Element b = bind.AddTag("bind");
                b.Namespace = "urn:ietf:params:xml:ns:xmpp-bind";
                b.AddTag("resource", Resource);
                Send(bind);
                Element bound = Next(reader);
                Element jid = bound.SelectSingleElement("jid", true);
                if (jid != null) MyJID = new Jid(jid.Value);
                XmppConnectionState = XmppConnectionState.Binded;
                if (features.SelectSingleElement("session") != null)
                {
                    XmppConnectionState = XmppConnectionState.StartSession;
                    IQ session = new IQ(IqType.set) { To = new Jid(Server) };
                    session.AddTag("session").Namespace = "urn:ietf:params:xml:ns:xmpp-session";
                    Send(session);
                    Next(reader);
                }
                XmppConnectionState = XmppConnectionState.SessionStarted;
                StartKeepAlive();
                Dispatch(delegate { if (OnLogin != null) OnLogin(this); });
                RequestRoster();

                Element e;
                while ((e = Next(reader)) != null)
                    Handle(e);
                Closed(null);
            }
            catch (Exception ex)
            {
                Closed(ex);
            }
        }

        private XmlReader OpenStream()
        {
            Send("<?xml version='1.0'?><stream:stream to='" + Server + "' xmlns='jabber:client' " +
                "xmlns:stream='http://etherx.jabber.org/streams' version='1.0'>");
            XmlReader reader = XmlReader.Create(m_Stream, new XmlReaderSettings { IgnoreComments = true, CloseInput = false });
            reader.MoveToContent();
            return reader;
        }

        /// <summary>
        /// The next element of the stream, or null where the stream ends. The reader stands on the
        /// last node of what it read before (the stream's start tag, or the previous element).
        /// </summary>
        private static Element Next(XmlReader reader)
        {
            do
            {
                if (!reader.Read() || reader.NodeType == XmlNodeType.EndElement)
                    return null;
            }
            while (reader.NodeType != XmlNodeType.Element);
            return StreamParser.ReadElement(reader);
        }

        private void Handle(Element e)
        {
            if (e is IQ)
            {
                IQ iq = (IQ)e;
                if (IqGrabber.Complete(iq)) return;
                if (iq.Type == IqType.get && iq.SelectSingleElement("ping") != null)
                {
                    IQ pong = new IQ(IqType.result) { To = iq.From, Id = iq.Id };
                    Send(pong);
                    return;
                }
                Dispatch(delegate { if (OnIq != null) OnIq(this, iq); });
            }
            else if (e is Message)
            {
                Message msg = (Message)e;
                Dispatch(delegate
                {
                    if (!MessageGrabber.Handle(msg) && OnMessage != null) OnMessage(this, msg);
                });
            }
            else if (e is Presence)
            {
                Presence pres = (Presence)e;
                Dispatch(delegate
                {
                    if (!PresenceGrabber.Handle(pres) && OnPresence != null) OnPresence(this, pres);
                });
            }
        }

        private void StartKeepAlive()
        {
            if (!KeepAlive || KeepAliveInterval <= 0) return;
            m_KeepAlive = new Timer(delegate
            {
                try { Send(" "); }
                catch (Exception) { }
            }, null, KeepAliveInterval * 1000, KeepAliveInterval * 1000);
        }

        private void Closed(Exception ex)
        {
            bool wasClosing = m_Closing;
            CloseSocket();
            if (ex != null && !wasClosing)
                Dispatch(delegate { if (OnSocketError != null) OnSocketError(this, ex); });
            else
                Dispatch(delegate { if (OnClose != null) OnClose(this); });
        }

        private void CloseSocket()
        {
            if (m_KeepAlive != null) m_KeepAlive.Dispose();
            m_KeepAlive = null;
            Authenticated = false;
            XmppConnectionState = XmppConnectionState.Disconnected;
            lock (m_WriteLock)
            {
                if (m_Client != null) m_Client.Close();
                m_Client = null;
                m_Stream = null;
            }
        }

        internal void Dispatch(ThreadStart work) { m_Dispatcher.Post(work); }
        #endregion
    }

    /// <summary>Runs posted work one item at a time on a background thread.</summary>
    internal class Dispatcher
    {
        private readonly Queue<ThreadStart> m_Queue = new Queue<ThreadStart>();
        private Thread m_Thread;

        public void Post(ThreadStart work)
        {
            lock (m_Queue)
            {
                m_Queue.Enqueue(work);
                if (m_Thread == null)
                {
                    m_Thread = new Thread(Loop) { IsBackground = true, Name = "xmpp events" };
                    m_Thread.Start();
                }
                Monitor.Pulse(m_Queue);
            }
        }

        private void Loop()
        {
            while (true)
            {
                ThreadStart work;
                lock (m_Queue)
                {
                    while (m_Queue.Count == 0) Monitor.Wait(m_Queue);
                    work = m_Queue.Dequeue();
                }
                try { work(); }
                catch (Exception ex) { Console.Error.WriteLine("agsXMPP handler: " + ex); }
            }
        }
    }

    /// <summary>Matches IQ replies to the requests sent through it, by id.</summary>
    public class IqGrabber
    {
        private class Pending
        {
            public IqCB Callback;
            public object Data;
            public IQ Result;
            public ManualResetEvent Done;
        }

        private readonly XmppClientConnection m_Connection;
        private readonly Dictionary<string, Pending> m_Pending = new Dictionary<string, Pending>();

        internal IqGrabber(XmppClientConnection connection) { m_Connection = connection; }

        /// <summary>Sends the IQ and waits for its reply; null when none comes within the timeout (ms).</summary>
        public IQ SendIq(IQ iq, int timeout)
        {
            Pending p = new Pending { Done = new ManualResetEvent(false) };
            Register(iq, p);
            try { m_Connection.Send(iq); }
            catch (IOException) { }
            bool answered = p.Done.WaitOne(timeout);
            lock (m_Pending) m_Pending.Remove(iq.Id);
            return answered ? p.Result : null;
        }

        /// <summary>Sends the IQ; the callback gets the reply.</summary>
        public void SendIq(IQ iq, IqCB cb, object cbArg)
        {
            Register(iq, new Pending { Callback = cb, Data = cbArg });
            m_Connection.Send(iq);
        }

        private void Register(IQ iq, Pending p)
        {
            if (string.IsNullOrEmpty(iq.Id)) iq.GenerateId();
            lock (m_Pending) m_Pending[iq.Id] = p;
        }

        internal bool Complete(IQ iq)
        {
            if ((iq.Type != IqType.result && iq.Type != IqType.error) || iq.Id == null) return false;
            Pending p;
            lock (m_Pending)
            {
                if (!m_Pending.TryGetValue(iq.Id, out p)) return false;
                m_Pending.Remove(iq.Id);
            }
            if (p.Callback != null)
                m_Connection.Dispatch(delegate { p.Callback(m_Connection, iq, p.Data); });
            else
            {
                p.Result = iq;
                p.Done.Set();
            }
            return true;
        }
    }

    /// <summary>Hands the stanzas from a given address to a callback instead of the events.</summary>
    public abstract class StanzaGrabber<T, TCallback> where T : protocol.Base.Stanza
    {
        private class Entry
        {
            public Jid Jid;
            public IComparer Comparer;
            public TCallback Callback;
            public object Data;
        }

        private readonly List<Entry> m_Entries = new List<Entry>();
        protected readonly XmppClientConnection m_Connection;

        internal StanzaGrabber(XmppClientConnection connection) { m_Connection = connection; }

        public void Add(Jid jid, IComparer comparer, TCallback cb, object cbArg)
        {
            lock (m_Entries) m_Entries.Add(new Entry { Jid = jid, Comparer = comparer, Callback = cb, Data = cbArg });
        }

        public void Remove(Jid jid)
        {
            lock (m_Entries) m_Entries.RemoveAll(e => e.Jid.Equals(jid));
        }

        internal bool Handle(T stanza)
        {
            if (stanza.From == null) return false;
            Entry found = null;
            lock (m_Entries)
                found = m_Entries.Find(e => e.Comparer.Compare(e.Jid, stanza.From) == 0);
            if (found == null) return false;
            Invoke(found.Callback, stanza, found.Data);
            return true;
        }

        protected abstract void Invoke(TCallback cb, T stanza, object data);
    }

    public class MessageGrabber : StanzaGrabber<Message, MessageCB>
    {
        internal MessageGrabber(XmppClientConnection connection) : base(connection) { }
        protected override void Invoke(MessageCB cb, Message msg, object data) { cb(m_Connection, msg, data); }
    }

    public class PresenceGrabber : StanzaGrabber<Presence, PresenceCB>
    {
        internal PresenceGrabber(XmppClientConnection connection) : base(connection) { }
        protected override void Invoke(PresenceCB cb, Presence pres, object data) { cb(m_Connection, pres, data); }
    }

    /// <summary>Presence subscriptions.</summary>
    public class PresenceManager
    {
        private readonly XmppClientConnection m_Connection;

        public PresenceManager(XmppClientConnection connection) { m_Connection = connection; }

        public void Subscribe(Jid to) { Send(to, PresenceType.subscribe); }
        public void ApproveSubscriptionRequest(Jid to) { Send(to, PresenceType.subscribed); }
        public void RefuseSubscriptionRequest(Jid to) { Send(to, PresenceType.unsubscribed); }
        public void Unsubscribe(Jid to) { Send(to, PresenceType.unsubscribe); }

        private void Send(Jid to, PresenceType type)
        {
            Presence p = new Presence { To = to, Type = type };
            m_Connection.Send(p);
        }
    }
}

namespace agsXMPP.net
{
    public enum SocketConnectionType { Direct, HttpPolling, Bosh }
}

namespace agsXMPP.protocol.client
{
    public delegate void MessageHandler(object sender, Message msg);
    public delegate void PresenceHandler(object sender, Presence pres);
    public delegate void IqHandler(object sender, IQ iq);
}

namespace agsXMPP
{
    using agsXMPP.protocol.client;

    public delegate void MessageCB(object sender, Message msg, object data);
    public delegate void PresenceCB(object sender, Presence pres, object data);
}
