// Stand-in for LumaQQ.NET, the QQ network client library. The QQ servers can't be had: this is a
// plain QQ network inside the process. Every client that logs in is on it (a number once at a
// time); an IM sent to a number logged in here reaches that client, and its status is seen by the
// others. Replies and events come on the network's own thread, one after another, as the servers'
// would. Called members only.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using LumaQQ.NET.Entities;
using LumaQQ.NET.Events;
using LumaQQ.NET.Packets;
using LumaQQ.NET.Packets.In;
using LumaQQ.NET.Packets.Out;

namespace LumaQQ.NET
{
    /// <summary>
    /// One static online list and one static event queue are shared by every QQClient, whatever its
    /// number. Login, SendIM and the managers' requests post their answers to that queue, and its
    /// single background thread runs them in order. Logout and ChangeStatus instead change the list
    /// and the status at once, on the caller's thread, and queue only the status notices to the
    /// others.
    /// </summary>
    public enum QQStatus { ONLINE, AWAY, HIDDEN, OFFLINE }

    public class QQUser
    {
        /// <summary>
        /// The password is dropped. A real login is checked against it by the server; here Login
        /// refuses only a number that is already online.
        /// </summary>
        public QQUser(int qq, string password)
        {
            QQ = qq;
            Status = QQStatus.OFFLINE;
        }

        public int QQ { get; private set; }
        public QQStatus Status { get; internal set; }
    }

    public class QQClient
    {
        private static readonly List<QQClient> s_Online = new List<QQClient>();
        private static readonly BlockingCollection<Action> s_Events = new BlockingCollection<Action>();

        static QQClient()
        {
            new Thread(() => { foreach (Action a in s_Events.GetConsumingEnumerable()) a(); }) { IsBackground = true, Name = "QQ network" }.Start();
        }

        public QQClient(QQUser user)
        {
            QQUser = user;
            FriendManager = new FriendManager(this);
            ClusterManager = new ClusterManager(this);
        }

        public QQUser QQUser { get; private set; }
        public FriendManager FriendManager { get; private set; }
        public ClusterManager ClusterManager { get; private set; }
        public bool IsLoggedIn { get { lock (s_Online) return s_Online.Contains(this); } }

        public event EventHandler<QQEventArgs<LoginReplyPacket, OutPacket>> LoginSuccessed;
        public event EventHandler<QQEventArgs<LoginReplyPacket, OutPacket>> LoginFailed;
        public event EventHandler<QQEventArgs<ReceiveIMPacket, OutPacket>> ReceiveNormalIM;
        public event EventHandler<QQEventArgs<FriendChangeStatusPacket, OutPacket>> FriendChangeStatus;

        internal void Post(Action a) { s_Events.Add(a); }

        /// <summary>Logs in; a number already logged in on the network is refused. The others see it online.</summary>
        public void Login()
        {
            Post(delegate
            {
                Thread.Sleep(200); // the servers' answer takes a while
                List<QQClient> others;
                lock (s_Online)
                {
                    others = s_Online.FindAll(c => c != this);
                    if (s_Online.Contains(this) || others.Exists(c => c.QQUser.QQ == QQUser.QQ)) others = null;
                    else s_Online.Add(this);
                }
                if (others == null)
                {
                    LoginFailed?.Invoke(this, new QQEventArgs<LoginReplyPacket, OutPacket>(this, new LoginReplyPacket { ReplyMessage = "已在别处登录" }, null));
                    return;
                }
                QQUser.Status = QQStatus.ONLINE;
                LoginSuccessed?.Invoke(this, new QQEventArgs<LoginReplyPacket, OutPacket>(this, new LoginReplyPacket(), null));
                foreach (QQClient other in others)
                {
                    StatusTo(QQUser, other);
                    StatusTo(other.QQUser, this);
                }
            });
        }

        public void Logout()
        {
            bool was;
            lock (s_Online) was = s_Online.Remove(this);
            QQUser.Status = QQStatus.OFFLINE;
            if (was) Broadcast();
        }

        /// <summary>The others on the network see the new status (hidden is seen as offline).</summary>
        public void ChangeStatus(QQStatus status)
        {
            QQUser.Status = status;
            if (IsLoggedIn) Broadcast();
        }

        private void Broadcast()
        {
            foreach (QQClient other in Others()) Post(() => StatusTo(QQUser, other));
        }

        private static void StatusTo(QQUser user, QQClient to)
        {
            to.FriendChangeStatus?.Invoke(to, new QQEventArgs<FriendChangeStatusPacket, OutPacket>(to,
                new FriendChangeStatusPacket { QQ = user.QQ, Status = user.Status == QQStatus.HIDDEN ? QQStatus.OFFLINE : user.Status }, null));
        }

        private List<QQClient> Others()
        {
            lock (s_Online) return s_Online.FindAll(c => c != this);
        }

        /// <summary>Sends an IM (temp: in a temporary session) to every client of that number on the network.</summary>
        public void SendIM(int receiver, string text, bool temp)
        {
            if (!IsLoggedIn) return;
            ReceiveIMPacket packet = new ReceiveIMPacket { Sender = QQUser.QQ, Message = text, Temp = temp };
            foreach (QQClient to in Others())
                if (to.QQUser.QQ == receiver)
                    Post(() => to.ReceiveNormalIM?.Invoke(to, new QQEventArgs<ReceiveIMPacket, OutPacket>(to, packet, null)));
        }

        internal static ContactInfo Info(int qq)
        {
            // Only the number is filled in, also as the nick, and every other field stays null.
            // The real reply carries the user's stored profile.
            return new ContactInfo { QQ = qq, Nick = qq.ToString() };
        }
    }

    public class FriendManager
    {
        private readonly QQClient m_Client;
        internal FriendManager(QQClient client) { m_Client = client; }

        public event EventHandler<QQEventArgs<AuthorizeReplyPacket, AuthorizePacket>> SendAuthSuccessed;
        public event EventHandler<QQEventArgs<AuthorizeReplyPacket, AuthorizePacket>> SendAuthFailed;
        public event EventHandler<QQEventArgs<GetUserInfoReplyPacket, OutPacket>> GetUserInfoSuccessed;

        /// <summary>Sends a friend-add auth message: it goes out only while logged in.</summary>
        public void SendAddFriendAuth(int qq, string message)
        {
            bool sent = m_Client.IsLoggedIn;
            AuthorizePacket packet = new AuthorizePacket { To = qq, Message = message };
            m_Client.Post(() => (sent ? SendAuthSuccessed : SendAuthFailed)?.Invoke(m_Client,
                new QQEventArgs<AuthorizeReplyPacket, AuthorizePacket>(m_Client, new AuthorizeReplyPacket(), packet)));
        }

        public void GetUserInfo(int qq)
        {
            if (m_Client.IsLoggedIn)
                m_Client.Post(() => GetUserInfoSuccessed?.Invoke(m_Client, new QQEventArgs<GetUserInfoReplyPacket, OutPacket>(m_Client,
                    new GetUserInfoReplyPacket { ContactInfo = QQClient.Info(qq) }, null)));
        }
    }

    public class ClusterManager
    {
        private readonly QQClient m_Client;
        internal ClusterManager(QQClient client) { m_Client = client; }

        public event EventHandler<QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket>> SendJoinClusterAuthSuccessed;
        public event EventHandler<QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket>> SendJoinClusterAuthFailed;

        /// <summary>Asks to join a cluster: the request goes out only while logged in.</summary>
        public void RequestJoinCluster(int clusterId, string message)
        {
            bool sent = m_Client.IsLoggedIn;
            ClusterAuthPacket packet = new ClusterAuthPacket { ClusterId = clusterId, Message = message };
            m_Client.Post(() => (sent ? SendJoinClusterAuthSuccessed : SendJoinClusterAuthFailed)?.Invoke(m_Client,
                new QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket>(m_Client, new ClusterCommandReplyPacket(), packet)));
        }
    }
}

namespace LumaQQ.NET.Entities
{
    public class ContactInfo
    {
        public int QQ { get; set; }
        public string Nick { get; set; }
        public string Gender { get; set; }
        public string Email { get; set; }
        public string City { get; set; }
        public string Signature { get; set; }
    }
}

namespace LumaQQ.NET.Events
{
    public class QQEventArgs<I, O> : EventArgs
    {
        public QQEventArgs(QQClient client, I inPacket, O outPacket)
        {
            QQClient = client;
            InPacket = inPacket;
            OutPacket = outPacket;
        }

        public QQClient QQClient { get; private set; }
        public I InPacket { get; private set; }
        public O OutPacket { get; private set; }
    }
}

namespace LumaQQ.NET.Packets
{
    public class InPacket { }
    public class OutPacket { }
}

namespace LumaQQ.NET.Packets.In
{
    public class LoginReplyPacket : InPacket { public string ReplyMessage { get; set; } }
    public class ReceiveIMPacket : InPacket
    {
        public int Sender { get; set; }
        public string Message { get; set; }
        public bool Temp { get; set; }
    }
    public class FriendChangeStatusPacket : InPacket
    {
        public int QQ { get; set; }
        public QQStatus Status { get; set; }
    }
    public class GetUserInfoReplyPacket : InPacket { public ContactInfo ContactInfo { get; set; } }
    public class AuthorizeReplyPacket : InPacket { }
    public class ClusterCommandReplyPacket : InPacket { }
}

namespace LumaQQ.NET.Packets.Out
{
    public class AuthorizePacket : OutPacket
    {
        public int To { get; set; }
        public string Message { get; set; }
    }
    public class ClusterAuthPacket : OutPacket
    {
        public int ClusterId { get; set; }
        public string Message { get; set; }
    }
}
