// Stand-in for the agsXMPP library's SOCKS5 bytestream socket (XEP-0065): connects through a
// stream host, or listens as one, with the SHA1(sid + initiator + target) address. Written from the
// program's calls.
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace agsXMPP.net
{
    public class BaseSocket
    {
        public delegate void OnSocketDataHandler(object sender, byte[] data, int count);

        public event ObjectHandler OnConnect;
        public event ObjectHandler OnDisconnect;
        public event OnSocketDataHandler OnReceive;

        protected void FireOnConnect() { if (OnConnect != null) OnConnect(this); }
        protected void FireOnDisconnect() { if (OnDisconnect != null) OnDisconnect(this); }
        protected void FireOnReceive(byte[] data, int count) { if (OnReceive != null) OnReceive(this, data, count); }
    }

    public class JEP65Socket : BaseSocket
    {
        private TcpListener m_Listener;

        public JEP65Socket() { ConnectTimeout = 10000; }

        public string Address { get; set; }
        public int Port { get; set; }
        public Jid Initiator { get; set; }
        public Jid Target { get; set; }
        public string SID { get; set; }
        /// <summary>Milliseconds.</summary>
        public int ConnectTimeout { get; set; }
        public Socket Socket { get; private set; }
        public bool Connected { get { return Socket != null && Socket.Connected; } }

        private string DestinationAddress
        {
            get
            {
                using (SHA1 sha = SHA1.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(SID + Initiator + Target));
                    return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                }
            }
        }

        /// <summary>Connects to the stream host and asks it for this stream; blocks until done.</summary>
        public void SyncConnect()
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // A name under .localhost (the proxy's, proxy.localhost) is this machine (RFC 6761).
                string address = Address.EndsWith(".localhost", StringComparison.OrdinalIgnoreCase) ? "127.0.0.1" : Address;
                IAsyncResult ar = s.BeginConnect(address, Port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeout)) throw new SocketException((int)SocketError.TimedOut);
                s.EndConnect(ar);
                s.ReceiveTimeout = ConnectTimeout;
                s.Send(new byte[] { 5, 1, 0 });
                Expect(s, 2);
                byte[] host = Encoding.ASCII.GetBytes(DestinationAddress);
                byte[] request = new byte[7 + host.Length];
                request[0] = 5; request[1] = 1; request[3] = 3; request[4] = (byte)host.Length;
                host.CopyTo(request, 5);
                s.Send(request);
                byte[] reply = Expect(s, 5);
                if (reply[1] != 0) throw new SocketException((int)SocketError.ConnectionRefused);
                Expect(s, reply[4] + 2);
                s.ReceiveTimeout = 0;
            }
            catch (Exception)
            {
                s.Close();
                return;
            }
            Socket = s;
            FireOnConnect();
            new Thread(ReadLoop) { IsBackground = true }.Start();
        }

        /// <summary>Acts as the stream host on this port for one connection that asks for this stream.</summary>
        public void Listen(int port)
        {
            m_Listener = new TcpListener(IPAddress.Any, port);
            m_Listener.Start();
            m_Listener.BeginAcceptSocket(Accepted, null);
        }

        private void Accepted(IAsyncResult ar)
        {
            Socket s;
            try { s = m_Listener.EndAcceptSocket(ar); }
            catch (Exception) { return; }
            try
            {
                byte[] greeting = Expect(s, 2);
                Expect(s, greeting[1]);
                s.Send(new byte[] { 5, 0 });
                byte[] head = Expect(s, 5);
                string host = Encoding.ASCII.GetString(Expect(s, head[4]));
                Expect(s, 2);
                bool ok = host == DestinationAddress;
                byte[] reply = new byte[7 + head[4]];
                reply[0] = 5; reply[1] = (byte)(ok ? 0 : 2); reply[3] = 3; reply[4] = head[4];
                Encoding.ASCII.GetBytes(host).CopyTo(reply, 5);
                s.Send(reply);
                if (!ok) throw new SocketException((int)SocketError.AccessDenied);
            }
            catch (Exception)
            {
                s.Close();
                m_Listener.BeginAcceptSocket(Accepted, null);
                return;
            }
            m_Listener.Stop();
            Socket = s;
            FireOnConnect();
        }

        private static byte[] Expect(Socket s, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = s.Receive(buffer, read, count - read, SocketFlags.None);
                if (n == 0) throw new SocketException((int)SocketError.ConnectionReset);
                read += n;
            }
            return buffer;
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[8192];
            try
            {
                int n;
                while ((n = Socket.Receive(buffer)) > 0)
                    FireOnReceive(buffer, n);
            }
            catch (Exception) { }
            Disconnect();
        }

        public void Disconnect()
        {
            if (m_Listener != null) m_Listener.Stop();
            Socket s = Socket;
            if (s == null) return;
            Socket = null;
            try { s.Shutdown(SocketShutdown.Both); }
            catch (Exception) { }
            s.Close();
            FireOnDisconnect();
        }
    }
}
