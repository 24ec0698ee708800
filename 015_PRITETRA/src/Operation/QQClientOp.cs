/*
 * Wraps one QQ account's client. The constructor builds the client from the number and password
 * and posts its login, message, friend-status and user-info events to the synchronization context
 * current at construction. Login and Close map to login and logout; the other methods forward
 * sends, status changes and info requests. A successful login creates the account's QQUc panel and
 * raises onQQUc. Incoming messages become Message objects, with onStartMessage raised the first
 * time a sender is seen, and status changes are recorded in m_online, which GetUserIsOnline reads.
 */
using System.Collections.Generic;
using System.Threading;
using LumaQQ.NET;
using LumaQQ.NET.Events;
using LumaQQ.NET.Packets;
using LumaQQ.NET.Packets.In;
using PRITETRA.Model;
using PRITETRA.UserControl;

namespace PRITETRA.Operation
{
    /// <summary>
    /// 一个QQ帐户的客户端: logs the account in and turns the QQ client's events into the plug-in's.
    /// </summary>
    class QQClientOp
    {
        private QQClient m_client;
        private string m_qq;
        /// <summary>好友的上线状态</summary>
        private Dictionary<string, bool> m_online = new Dictionary<string, bool>();
        /// <summary>已经发过消息的联系人</summary>
        private List<string> m_started = new List<string>();
        /// <summary>QQ面板, once logged in</summary>
        private QQUc m_uc;

        internal event WeatherHandler onWeatherSuccessed;
        internal event QQUcHandler onQQUc;
        internal event ReceiveMessageHandler onReceiveMessage;
        internal event StartMessageHandler onStartMessage;
        internal event LoginErrorHandler onLoginError;
        internal event OnLineChangerHandler onOnlineChanger;
        internal event GetFriendInfoAllHandler onGetFriendInfoAll;

        internal QQClientOp(string qq, string pwd)
        {
            m_qq = qq;
            // int.Parse throws if qq is not a 32-bit integer; Frm_Bind only saves positive
            // integers.
            m_client = new QQClient(new QQUser(int.Parse(qq), pwd));
            // The client's events come on the QQ network's thread; their handlers touch the windows,
            // so they are handed to the thread that logs the account in (the window's), in order.
            SynchronizationContext ui = SynchronizationContext.Current ?? new SynchronizationContext();
            // Post queues each handler rather than running it inline. Without a current context,
            // the fallback's Post queues the handler to the thread pool.
            m_client.LoginSuccessed += (s, e) => ui.Post(_ => m_client_LoginSuccessed(s, e), null);
            m_client.LoginFailed += (s, e) => ui.Post(_ => m_client_LoginFailed(s, e), null);
            m_client.ReceiveNormalIM += (s, e) => ui.Post(_ => m_client_ReceiveNormalIM(s, e), null);
            m_client.FriendChangeStatus += (s, e) => ui.Post(_ => m_client_FriendChangeStatus(s, e), null);
            m_client.FriendManager.GetUserInfoSuccessed += (s, e) => ui.Post(_ => FriendManager_GetUserInfoSuccessed(s, e), null);
        }

        internal void Login()
        {
            m_client.Login();
        }

        internal void Close()
        {
            m_client.Logout();
        }

        /// <summary>
        /// 发送消息: a temporary-session message as such, any other as a normal one.
        /// </summary>
        internal void SendMsg(Message msg)
        {
            // The message goes to the number in FromQQ, which is the contact a received message
            // came from. The third argument is true only for temporary-session messages.
            m_client.SendIM(int.Parse(msg.FromQQ), msg.Msg, msg.MsgType == MessageType.Temp);
        }

        internal bool GetUserIsOnline(string qq)
        {
            // The lock pairs with the one in the status handler. A contact with no status change
            // seen yet counts as offline.
            lock (m_online)
                return m_online.ContainsKey(qq) && m_online[qq];
        }

        internal void GetFriendInfo(string qq)
        {
            m_client.FriendManager.GetUserInfo(int.Parse(qq));
        }

        internal void SetStatus(QQStatus status)
        {
            m_client.ChangeStatus(status);
        }

        void m_client_LoginSuccessed(object sender, QQEventArgs<LoginReplyPacket, OutPacket> e)
        {
            // A new panel is built on every successful login, replacing m_uc. Its onStartMessage
            // is forwarded unchanged to this class's own event.
            m_uc = new QQUc(m_client);
            m_uc.onStartMessage += delegate(string myQQ, string fromQQ, string myNick, string fromNick, bool isOnline)
            {
                if (onStartMessage != null)
                    onStartMessage(myQQ, fromQQ, myNick, fromNick, isOnline);
            };
            if (onQQUc != null)
                onQQUc(m_uc);
        }

        void m_client_LoginFailed(object sender, QQEventArgs<LoginReplyPacket, OutPacket> e)
        {
            if (onLoginError != null)
                onLoginError(m_qq, e.InPacket.ReplyMessage);
        }

        void m_client_FriendChangeStatus(object sender, QQEventArgs<FriendChangeStatusPacket, OutPacket> e)
        {
            string qq = e.InPacket.QQ.ToString();
            // Any status other than OFFLINE counts as online.
            bool isOnline = e.InPacket.Status != QQStatus.OFFLINE;
            lock (m_online)
                m_online[qq] = isOnline;
            // The panel and the listeners of onOnlineChanger both get the same number and flag.
            m_uc.SetFriend(qq, isOnline);
            if (onOnlineChanger != null)
                onOnlineChanger(qq, isOnline);
        }

        /// <summary>
        /// 收到消息: the first one from a contact is announced with onStartMessage before it is passed on.
        /// </summary>
        void m_client_ReceiveNormalIM(object sender, QQEventArgs<ReceiveIMPacket, OutPacket> e)
        {
            string fromQQ = e.InPacket.Sender.ToString();
            // Entries are only ever added to m_started, so onStartMessage fires once per sender
            // for the life of this object, before that first message's onReceiveMessage. Both nick
            // arguments receive the QQ numbers.
            if (!m_started.Contains(fromQQ))
            {
                m_started.Add(fromQQ);
                if (onStartMessage != null)
                    onStartMessage(m_qq, fromQQ, m_qq, fromQQ, GetUserIsOnline(fromQQ));
            }
            Message msg = new Message();
            msg.MyQQ = m_qq;
            msg.FromQQ = fromQQ;
            // Nick is set to the sender's number as well.
            msg.Nick = fromQQ;
            msg.Msg = e.InPacket.Message;
            // The packet's Temp flag decides the type, so a reply through SendMsg goes back as the
            // same kind of session.
            msg.MsgType = e.InPacket.Temp ? MessageType.Temp : MessageType.Normal;
            if (onReceiveMessage != null)
                onReceiveMessage(msg);
        }

        void FriendManager_GetUserInfoSuccessed(object sender, QQEventArgs<GetUserInfoReplyPacket, OutPacket> e)
        {
            // The reply's ContactInfo is passed on whole; QQIm splits it into fields.
            if (onGetFriendInfoAll != null)
                onGetFriendInfoAll(e.InPacket.ContactInfo);
        }
    }
}
