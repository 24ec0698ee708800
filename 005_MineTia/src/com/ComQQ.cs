/*
 * Bridges a QQ client into the XMPP-based chat screen. The client is created on first access, but
 * its events are only wired by InItQQ, which also starts it. QQ numbers are turned into Jids of
 * the form "<qq>@qq.com", so the display control handles QQ chats with the same methods it uses
 * for XMPP contacts. Most handlers re-post themselves to the UI thread with BeginInvoke before
 * they touch controls. Each logged-in QQ account gets its own tab in the IM tab control, named by
 * its number; that tab is added when the account's control arrives and removed when the account is
 * unbound.
 */
using PRITETRA.Model;
using System;
using System.Collections.Generic;
using agsXMPP.protocol.client;
using PRITETRA.UserControl;
using MineTia.Operation;
using agsXMPP.Xml.Dom;
using IxdaVia;
using LumaQQ.NET;

namespace MineTia.com
{
    public class ComQQ
    {

        Frm_Main m_Frm_Main;
        /// <summary>
        /// Null before first access and again after UnQQIm.
        /// </summary>
        private PRITETRA.QQIm _qqIm = null;

        /// <summary>
        /// Creates the client if needed but does not subscribe any events; InItQQ does that.
        /// </summary>
        public PRITETRA.QQIm QqIm
        {
            get
            {
                SubscribeEvent();
                return _qqIm;
            }

        }

        public ComQQ(Frm_Main fm)
        {
            m_Frm_Main = fm;
        }


        public void SubscribeEvent()
        {
            if (_qqIm == null)
            {
                _qqIm = new PRITETRA.QQIm();

            }
        }

        /// <summary>
        /// Call it once for each client instance: every call adds another set of handlers before
        /// InitQQ starts the client.
        /// </summary>
        public void InItQQ()
        {
            SubscribeEvent();
            _qqIm.onQQUc += new QQUcHandler(_qqIm_onQQUc);
            _qqIm.onReceiveMessage += new ReceiveMessageHandler(_qqIm_onReceiveMessage);
            _qqIm.onStartMessage += new StartMessageHandler(_qqIm_onStartMessage);
            _qqIm.onUnBindQQ += new UnBindQQHandler(_qqIm_onUnBindQQ);
            _qqIm.onWeatherSuccessed += new WeatherHandler(_qqIm_onWeatherSuccessed);
            _qqIm.onOnlineChanger += new OnLineChangerHandler(_qqIm_onOnlineChanger);
            _qqIm.onGetFriendInfo += new GetFriendInfoHandler(_qqIm_onGetFriendInfo);
            _qqIm.InitQQ();
        }

        void _qqIm_onGetFriendInfo(string qq,string nickName,string sex,string email,string city,string idiograph)
        {
            m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowUserInfo(qq,nickName,sex,email,city,idiograph);
        }

        /// <summary>
        /// Releases the client's resources and drops it; the next QqIm read creates a fresh client
        /// that has no handlers until InItQQ runs again.
        /// </summary>
        public void UnQQIm()
        {
            if (_qqIm != null)
            {
                _qqIm.UnResourec();
                _qqIm = null;
            }
        }

        void _qqIm_onOnlineChanger(string qq, bool isOnline)
        {
            // When called off the UI thread, the same handler is queued on the form's thread and
            // this call returns at once without waiting.
            if (m_Frm_Main.InvokeRequired)
            {
                m_Frm_Main.BeginInvoke(new OnLineChangerHandler(this._qqIm_onOnlineChanger), new object[] { qq, isOnline });
                return;
            }
            // Updates the tab icon of the QQ chat page, looked up by its "@qq.com" Jid.
            m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.SetTabPageImageIndex(new agsXMPP.Jid(qq + "@qq.com"), isOnline);
        }

        void _qqIm_onWeatherSuccessed(string weather)
        {
        }

        void _qqIm_onUnBindQQ(string QQ)
        {
            // Removes the tab whose Name is this QQ number; the loop breaks right after Remove so
            // it does not go on enumerating the changed collection.
            foreach(DevExpress.XtraTab.XtraTabPage xtab in m_Frm_Main.xtraTabControlIM.TabPages)
            {
                if (xtab != null)
                    if (xtab.Name.Equals(QQ))
                    {
                        m_Frm_Main.xtraTabControlIM.TabPages.Remove(xtab);
                        xtab.Dispose();
                        break;
                    }
            }
        }

        void _qqIm_onStartMessage(string myQQ, string fromQQ, string myNick, string fromNick,bool isOnline)
        {
            if (m_Frm_Main.InvokeRequired)
            {
                m_Frm_Main.BeginInvoke(new StartMessageHandler(this._qqIm_onStartMessage), new object[] { myQQ, fromQQ, myNick, fromNick, isOnline });
                return;
            }
            agsXMPP.Jid _jid = new agsXMPP.Jid(fromQQ + "@qq.com");
            // The online flag becomes available or unavailable presence for the new chat page.
            agsXMPP.protocol.client.PresenceType _type = isOnline ? agsXMPP.protocol.client.PresenceType.available : agsXMPP.protocol.client.PresenceType.unavailable;
            m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.add_ChatToolForm(fromNick, _jid, _type, myQQ);
        }

        void _qqIm_onReceiveMessage(PRITETRA.Model.Message msg)
        {
            if (m_Frm_Main.InvokeRequired)
            {
                m_Frm_Main.BeginInvoke(new ReceiveMessageHandler(this._qqIm_onReceiveMessage), new object[] { msg });
                return;
            }
            agsXMPP.Jid _jid = new agsXMPP.Jid(msg.FromQQ + "@qq.com");
            agsXMPP.protocol.client.Message _msg = new agsXMPP.protocol.client.Message();
            _msg.From = _jid;
            _msg.Body = msg.Msg;
            // The sender's nick travels as a "nickName" attribute on the message.
            _msg.Attributes.Add("nickName", msg.Nick);
            // The sender's online state is asked from the client for each incoming message.
            agsXMPP.protocol.client.PresenceType _type = _qqIm.GetUserIsOnline(msg.MyQQ, msg.FromQQ) ? agsXMPP.protocol.client.PresenceType.available : agsXMPP.protocol.client.PresenceType.unavailable;
            m_Frm_Main.m_PublicOperation.ReceiveMsg(_msg);
            // The last argument is true only for temporary session messages.
            m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ReceiveInfo(_msg, _type, msg.MyQQ, (msg.MsgType == PRITETRA.Model.MessageType.Temp));
        }
        void _qqIm_onQQUc(QQUc qqUc)
        {
            if (m_Frm_Main.InvokeRequired)
            {
                m_Frm_Main.BeginInvoke(new QQUcHandler(this._qqIm_onQQUc), new object[] { qqUc });
                return;
            }
            // One tab per QQ account: if the tab already exists, the method returns before
            // SetSingStatus, so that account's status is left as it is.
            foreach (DevExpress.XtraTab.XtraTabPage xtab in m_Frm_Main.xtraTabControlIM.TabPages)
            {
                if (xtab.Name.Equals(qqUc.CurrQQ.QQ.ToString()))
                {
                    return;
                }
            }
            DevExpress.XtraTab.XtraTabPage xPage = new DevExpress.XtraTab.XtraTabPage();
            xPage.Name = qqUc.CurrQQ.QQ.ToString();
            xPage.ImageIndex = 5;
            xPage.Tooltip = "QQ " + qqUc.CurrQQ.QQ;
            qqUc.Dock = System.Windows.Forms.DockStyle.Fill;
            xPage.Controls.Add(qqUc);
            m_Frm_Main.xtraTabControlIM.TabPages.Add(xPage);
            // The agent's status maps to QQ states as PublicOperation.ChangStatus maps it: 离线
            // hidden, 空闲 online, 离开 and 忙碌 away; any other stays hidden.
            QQStatus _qqState = QQStatus.HIDDEN;
            switch (Util.CruuStatus)
            {
                case ShowType.xa:
                    _qqState = QQStatus.HIDDEN;
                    break;
                case ShowType.NONE:
                    _qqState = QQStatus.ONLINE;
                    break;
                case ShowType.dnd:
                    _qqState = QQStatus.AWAY;
                    break;
                case ShowType.away:
                    _qqState = QQStatus.AWAY;
                    break;

            }

            // Applies the mapped state to the QQ account that has just been added.
            _qqIm.SetSingStatus(qqUc.CurrQQ.QQ.ToString(), _qqState);
        }

    }
}
