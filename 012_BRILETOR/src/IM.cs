/*
 * Exposes the instant-messaging features to the rest of the program through one IMOperation, which
 * InitIm creates and UnInit drops. Most public calls forward to that operation with an IM type
 * worked out from the jid by ToolBox.FindImType. While no operation exists, GetPresence reports
 * unavailable and SetStatus queues the presence on the current connection instead of sending it.
 * Two events pass contact-control updates to subscribers. InitIm must run before OpenAccount, and
 * UnInit resets the shared ToolBox lists and the queued presences.
 */
using System;
using System.Collections.Generic;

namespace BRILETOR
{
    public class IM
    {
        #region 事件对外公开
        public delegate void RestImControlHandler(UserControl.UserControlLinkMan userControl);
        /// <summary>
        /// Has no subscribers until one attaches, so every raise site below checks it for null
        /// first.
        /// </summary>
        public event RestImControlHandler onRestImControlEvent;

        public delegate void RemoveUserControlLinkManHandler(IxdaVia.IMtype imType);
        public event RemoveUserControlLinkManHandler onRemoveUserControlLinkManEvent;
        #endregion 事件对外公开

        /// <summary>
        /// Null before InitIm and again after UnInit; the methods that check it fall back to
        /// defaults while it is null.
        /// </summary>
        BRILETOR.Operation.IMOperation m_IMOperation;

        public IM()
        {
        }

        #region 内部方法方法
        /// <summary>
        /// 添加联系人
        /// </summary>
        /// <param name="LinkMans"></param>
        internal void StartLinkManListEvent(Dictionary<IxdaVia.IMtype, BRILETOR.UserControl.UserControlLinkMan> LinkMans)
        {
            // Raises the event once for each value and ignores the keys, so an empty dictionary
            // raises nothing.
            foreach (BRILETOR.UserControl.UserControlLinkMan linkMan in LinkMans.Values)
            {
                StartLinkManListEvent(linkMan);
            }
        }

        internal void StartLinkManListEvent(BRILETOR.UserControl.UserControlLinkMan LinkMan)
        {
            if (onRestImControlEvent != null)
            {
                onRestImControlEvent(LinkMan);
            }
        }

        internal void RemoveUsercontrol(IxdaVia.IMtype ImType)
        {
            if (onRemoveUserControlLinkManEvent != null)
            {
                onRemoveUserControlLinkManEvent(ImType);
            }
        }
        #endregion 内部方法方法

        #region 公开的方法
        public void InitIm()
        {
            // Each call builds a new operation and replaces any earlier one, passing this instance
            // to it.
            m_IMOperation = new BRILETOR.Operation.IMOperation(this);
            //发现服务
            m_IMOperation.FandService();


            //必须要延时一下，否则很有可能会出现报错
            System.Threading.Thread.Sleep(2500);

            // The roster is requested only after the discovery call and the 2.5 second pause;
            // Thread.Sleep blocks the calling thread for that whole time.
            m_IMOperation.GetRoster();
        }

        public void OpenAccount()
        {
            // Needs InitIm first, because m_IMOperation is used here without a null check.
            m_IMOperation.OpenAccount();
        }


        public agsXMPP.protocol.client.PresenceType GetPresence(agsXMPP.Jid jid)
        {
            if (m_IMOperation != null)
                return m_IMOperation.GetPresenceType(jid, ToolBox.FindImType(jid));
            else
                return agsXMPP.protocol.client.PresenceType.unavailable;
        }

        public void SetStatus(agsXMPP.protocol.client.Presence pres)
        {
            if (m_IMOperation != null)
                m_IMOperation.SetStatus(pres);
            else
            {
                // With no operation, the presence is kept in the connection's IMPresence list
                // rather than sent; UnInit clears that list.
                IxdaVia.AgsConnection.CurrentAgsConnection.IMPresence.Add(pres);
            }
        }

        public void UnInit()
        {
            ToolBox.GroupList.Clear();
            ToolBox.IMService.Clear();

            IxdaVia.AgsConnection.CurrentAgsConnection.IMPresence.Clear();

            // The account form is closed only when both the operation and its account object
            // exist.
            if (m_IMOperation != null && m_IMOperation.m_Account != null)
            {
                m_IMOperation.m_Account.CloseForm();
            }

            IxdaVia.AgsConnection.CurrentAgsConnection.CloseRosterItemSubscribe();
            // After this, GetPresence returns unavailable again and SetStatus goes back to
            // queuing.
            m_IMOperation = null;
        }

        /// <summary>
        /// 注册是否出错
        /// </summary>
        /// <param name="Msg"></param>
        public void RegisterError(agsXMPP.protocol.client.Message Msg)
        {
            // Only error-type messages are examined; all other messages are ignored.
            if (Msg.Type == agsXMPP.protocol.client.MessageType.error)
            {
                string errMsg = Msg.Body ?? string.Empty;
                // NULL means the sender matched no known IM type, and then nothing is done.
                IxdaVia.IMtype curIM = ToolBox.FindImType(Msg.From);

                if (curIM != IxdaVia.IMtype.NULL)
                {
                    // The match ignores case and surrounding spaces and finds the phrase anywhere,
                    // so a body reading "  Please Re-Register now" matches.
                    if (errMsg.Trim().ToLower().Contains("please re-register"))
                    {
                        if (BRILETOR.ToolBox.IMService[curIM.ToString()].State != BRILETOR.Model.IMSericeState.UserOrPassError)
                        {
                            System.Windows.Forms.MessageBox.Show("绑定的" + curIM.ToString() + "帐号或密码出错，请重新输入！", "绑定帐号通知", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                            if (m_IMOperation.m_Account != null)
                            {
                                m_IMOperation.m_Account.UnRegisterAccount(BRILETOR.ToolBox.FindImType(Msg.From));

                                m_IMOperation.SetOnlineValue(curIM, Model.IMSericeState.UserOrPassError);
                                // Returning skips the sign-in-elsewhere check below; when
                                // m_Account is null, control falls through to that check instead.
                                return;
                            }
                        }
                    }

                    if (errMsg.Trim().ToLower().Contains("because your account signed in at another location"))
                    {
                        // This check runs for any error from a known IM type unless the branch
                        // above has already returned.
                        m_IMOperation.CheckConnectionStats(curIM);
                    }
                }
            }
        }

        /// <summary>
        /// 获取Vcard信息
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        public Model.VcardInfo GetVcard(agsXMPP.Jid jid)
        {
            // Stays null when the jid's IM type is unknown or InitIm has not run.
            Model.VcardInfo vcardInfo = null;
            IxdaVia.IMtype im_Type = ToolBox.FindImType(jid);

            if (im_Type != IxdaVia.IMtype.NULL)
            {
                if (m_IMOperation != null)
                    vcardInfo = m_IMOperation.GetVcard(jid, im_Type);
            }

            return vcardInfo;
        }

        /// <summary>
        /// 根据jid获得昵称
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        public string GetNickByJid(agsXMPP.Jid jid)
        {
            // Starts from the jid's user part after CheckReplaceJid; the operation's nickname
            // replaces it only for a known IM type once InitIm has run.
            string nick = ToolBox.CheckReplaceJid(jid.User);
            IxdaVia.IMtype im_Type = ToolBox.FindImType(jid);

            if (im_Type != IxdaVia.IMtype.NULL)
            {
                if (m_IMOperation != null)
                    nick = m_IMOperation.GetNickByJid(jid, im_Type);
            }

            return nick;
        }
        #endregion 公开的方法
    }
}
