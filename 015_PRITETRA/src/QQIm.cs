/*
 * Serves as the QQ plug-in's public face, with all work done by the one QQOp it owns. Most events
 * use add and remove accessors that subscribe handlers directly to QQOp's events, so QQOp itself
 * calls the main window's handlers. Friend info is the exception: the constructor subscribes to
 * onGetFriendInfoAll and re-raises it as onGetFriendInfo with the ContactInfo split into separate
 * values. Each method forwards its arguments to QQOp unchanged.
 */
using LumaQQ.NET;
using LumaQQ.NET.Entities;
using PRITETRA.Model;
using PRITETRA.Operation;

namespace PRITETRA
{
    /// <summary>
    /// QQ插件入口 for the main window: the bound accounts, their messages and status (QQOp).
    /// </summary>
    public class QQIm
    {
        private QQOp m_qqOp = new QQOp();

        public event QQUcHandler onQQUc { add { m_qqOp.onQQUc += value; } remove { m_qqOp.onQQUc -= value; } }
        public event ReceiveMessageHandler onReceiveMessage { add { m_qqOp.onReceiveMessage += value; } remove { m_qqOp.onReceiveMessage -= value; } }
        public event StartMessageHandler onStartMessage { add { m_qqOp.onStartMessage += value; } remove { m_qqOp.onStartMessage -= value; } }
        public event UnBindQQHandler onUnBindQQ { add { m_qqOp.onUnBindQQ += value; } remove { m_qqOp.onUnBindQQ -= value; } }
        public event WeatherHandler onWeatherSuccessed { add { m_qqOp.onWeatherSuccessed += value; } remove { m_qqOp.onWeatherSuccessed -= value; } }
        public event OnLineChangerHandler onOnlineChanger { add { m_qqOp.onOnlineChanger += value; } remove { m_qqOp.onOnlineChanger -= value; } }
        /// <summary>获取好友资料</summary>
        public event GetFriendInfoHandler onGetFriendInfo;

        public QQIm()
        {
            // This is the only QQOp event handled here rather than passed through.
            m_qqOp.onGetFriendInfoAll += new GetFriendInfoAllHandler(m_qqOp_onGetFriendInfoAll);
        }

        void m_qqOp_onGetFriendInfoAll(ContactInfo info)
        {
            if (onGetFriendInfo != null)
                onGetFriendInfo(info.QQ.ToString(), info.Nick, info.Gender, info.Email, info.City, info.Signature);
        }

        /// <summary>登陆绑定的帐户</summary>
        public void InitQQ() { m_qqOp.Init(); }
        public void UnResourec() { m_qqOp.UnResourec(); }
        public void SetStatus(QQStatus status) { m_qqOp.SetStatus(status); }
        public void SetSingStatus(string qq, QQStatus status) { m_qqOp.SetSingStatus(qq, status); }
        public void SendMsg(Message msg) { m_qqOp.SendMsg(msg); }
        public bool GetUserIsOnline(string myqq, string fromqq) { return m_qqOp.GetUserIsOnline(myqq, fromqq); }
        public void GetFriendInfo(string myqq, string friendqq) { m_qqOp.GetFriendInfo(myqq, friendqq); }
        public void ShowBindForm() { m_qqOp.ShowBindForm(); }
    }
}
