/*
 * Connects the chat display control (UcDisplay) to the rest of the main form. The control is
 * created on first access and its events are subscribed at that point. Each handler routes the
 * event to another component reached through m_Frm_Main.m_ComOperation: the user info and history
 * panel, the data control panel, the QQ client, or the presence manager. A few handlers build XMPP
 * stanzas themselves and send them on the current connection, such as the auto-reply message and
 * the audio/video request. The selected user (m_userJid, m_nickName) and the queue counters live
 * on the main form and are shared with other components.
 */
using JALLEVIO.Chat;
using MineTia.UserControl;
using IxdaVia;
using System;
using static SydeTix.ToolBox;
using agsXMPP.protocol.client;
using Model;
using agsXMPP.Xml.Dom;
using JALLEVIO.Group;
using System.Threading;
using MineTia;

namespace MineTia.com
{
    /// <summary>
    /// Holds no state besides the display control and the main form that owns it, so every handler
    /// works through m_Frm_Main.
    /// </summary>
    public  class ComDisplayInstant
    {
        /// <summary>
        /// Null until SubscribeEvent first runs; read it through UcDisPlayInstant so it is never
        /// used unset.
        /// </summary>
        UcDisplay _ucDisPlayInstant;
        Frm_Main m_Frm_Main;
        internal ComDisplayInstant(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        /// <summary>
        /// Every read calls SubscribeEvent, so the first access, from any caller, creates and wires
        /// the control, and later reads return the same instance.
        /// </summary>
        public UcDisplay UcDisPlayInstant
        {
            get
            {
                SubscribeEvent();
                return _ucDisPlayInstant;
            }
        }

        public void SubscribeEvent()
        {
            // The null check makes the wiring happen once; repeated calls from the property never
            // attach handlers a second time.
            if (_ucDisPlayInstant == null)
            {
                _ucDisPlayInstant = new UcDisplay();
                _ucDisPlayInstant.Dock = System.Windows.Forms.DockStyle.Fill;
                _ucDisPlayInstant.addFriendEventArgs += new UcDisplay.addFriendEventHandler(_ucDisPlayInstant_addFriendEventArgs);
                _ucDisPlayInstant.AudioDVEventArgs += new UcDisplay.AudioDVEventHandler(_ucDisPlayInstant_AudioDVEventArgs);
                _ucDisPlayInstant.FileTransferEventArgs += new UcDisplay.FileTransferEventHandler(_ucDisPlayInstant_FileTransferEventArgs);
                _ucDisPlayInstant.GetrecordEventArgs += new UcDisplay.GetrecordEventHandler(_ucDisPlayInstant_GetrecordEventArgs);
                _ucDisPlayInstant.historySeeEventArgs += new UcDisplay.historyOnClickEventHandler(_ucDisPlayInstant_historySeeEventArgs);
                _ucDisPlayInstant.ht_RequestUserisNotNullEventArgs += new UcDisplay.ht_RequestUserisNotNullEventHandler(_ucDisPlayInstant_ht_RequestUserisNotNullEventArgs);
                _ucDisPlayInstant.ht_RequestUserisNullEventArgs += new UcDisplay.ht_RequestUserisNullEventHandler(_ucDisPlayInstant_ht_RequestUserisNullEventArgs);
                _ucDisPlayInstant.NotifyStartMoveEventArgs += new UcDisplay.NotifyStartMoveEventHandler(_ucDisPlayInstant_NotifyStartMoveEventArgs);
                _ucDisPlayInstant.PhraseAndNetWorkEventArgs += new UcDisplay.PhraseAndNetWorkEventHandler(_ucDisPlayInstant_PhraseAndNetWorkEventArgs);
                _ucDisPlayInstant.RemoveUserPageEventArgs += new UcDisplay.seeUserPageInfoEventHandler(_ucDisPlayInstant_RemoveUserPageEventArgs);
                _ucDisPlayInstant.responsionUserRequestEventArgs += new UcDisplay.seeUserColumnInfoEventHandler(_ucDisPlayInstant_responsionUserRequestEventArgs);
                _ucDisPlayInstant.seeUserColumnInfoEventArgs += new UcDisplay.seeUserColumnInfoEventHandler(_ucDisPlayInstant_seeUserColumnInfoEventArgs);
                _ucDisPlayInstant.seeUserPageInfoEventArgs += new UcDisplay.seeUserPageInfoEventHandler(_ucDisPlayInstant_seeUserPageInfoEventArgs);
                _ucDisPlayInstant.tableaddSendEventArgs += new UcDisplay.tableaddSendEventHandler(_ucDisPlayInstant_tableaddSendEventArgs);
                // Reuses the no-argument delegate type of ht_RequestUserisNull, because both
                // events carry no data.
                _ucDisPlayInstant.UserTabPageCountIsZero += new UcDisplay.ht_RequestUserisNullEventHandler(_ucDisPlayInstant_UserTabPageCountIsZero);
                _ucDisPlayInstant.XieTongEventArgs += new UcDisplay.XieTongEventHandler(_ucDisPlayInstant_XieTongEventArgs);
                _ucDisPlayInstant.onSendQQMsg += new UcDisplay.SendQQMsgHandler(_ucDisPlayInstant_onSendQQMsg);
                _ucDisPlayInstant.onFriendInfo += new UcDisplay.GetFriendInfoHandler(_ucDisPlayInstant_onFriendInfo);

            }
        }

        /// <summary>
        /// Only issues the request; the answer comes back through ComQQ's onGetFriendInfo handler,
        /// which fills the user info panel. Reading QqIm creates the QQ client if it does not exist
        /// yet.
        /// </summary>
        void _ucDisPlayInstant_onFriendInfo(string myQQ, string fromQQ)
        {
            m_Frm_Main.m_ComOperation.ComQQ.QqIm.GetFriendInfo(myQQ, fromQQ);
        }

        /// <summary>
        /// Builds a QQ message and sends it through the QQ client; isTemp chooses a temporary
        /// session message, otherwise the message is sent as one to a stranger.
        /// </summary>
        void _ucDisPlayInstant_onSendQQMsg(string myQQ, string fromQQ, string msg,bool isTemp)
        {
            PRITETRA.Model.Message _msg = new PRITETRA.Model.Message();
            _msg.MyQQ = myQQ;
            _msg.FromQQ = fromQQ;
            _msg.Msg = msg;
            _msg.MsgType = isTemp?PRITETRA.Model.MessageType.Temp:PRITETRA.Model.MessageType.Stranger;
            m_Frm_Main.m_ComOperation.ComQQ.QqIm.SendMsg(_msg);
        }

        /// <summary>
        /// ShowDialog is modal, so this handler does not return until the cooperation window is
        /// closed.
        /// </summary>
        internal void _ucDisPlayInstant_XieTongEventArgs(agsXMPP.Jid userjid, string nickNames)
        {
            Frm_Cooperate frmCooperate = new Frm_Cooperate(userjid.ToString());
            frmCooperate.ShowDialog();

          
        }

        internal void _ucDisPlayInstant_UserTabPageCountIsZero()
        {
            m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowUserInfo();
        }

        /// <summary>
        /// ToJid has to be set before DisPlayWindow so that the data list opens for this user;
        /// afterwards the main form switches to the data control panel.
        /// </summary>
        internal void _ucDisPlayInstant_tableaddSendEventArgs(string userJid)
        {
            m_Frm_Main.m_ComOperation.ComXDataControl.XDataControl.ToJid = new agsXMPP.Jid(userJid);
            m_Frm_Main.m_ComOperation.ComXDataControl.XDataControl.DisPlayWindow(DisPlayType.Ds_XDataList);
            m_Frm_Main.m_ComOperation.ShowCom(Operation.ComType.Datacontrol);
        }

        /// <summary>
        /// The order matters: the column-info handler stores userjid and nickName on the main form,
        /// and ShowHistory then reads those stored values. With a null userjid nothing is stored,
        /// so the history of the previously selected user is shown.
        /// </summary>
        internal void _ucDisPlayInstant_seeUserPageInfoEventArgs(agsXMPP.Jid userjid, string nickName)
        {
            m_Frm_Main.m_ComOperation.ShowCom(Operation.ComType.HistoryRecordInfo);
            m_Frm_Main.m_ComOperation.ComDisplayInstant._ucDisPlayInstant_seeUserColumnInfoEventArgs(userjid, nickName);
            m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowHistory(m_Frm_Main.m_userJid, m_Frm_Main.m_nickName,false);
        }

        /// <summary>
        /// Records the selected user on the main form and fills the user info panel; a null userjid
        /// leaves everything unchanged.
        /// </summary>
        internal void _ucDisPlayInstant_seeUserColumnInfoEventArgs(agsXMPP.Jid userjid, string nickName)
        {
            if (userjid != null)
            {
                m_Frm_Main.m_userJid = userjid;
                m_Frm_Main.m_nickName = nickName;
                // Web visitors are looked up by nick name in the display control; if no web user
                // is found, the panel shows only the generic label.
                if (userjid.Resource != null && Util.CheckIsWebJid(userjid))
                {
                    DataHandler.OnlineService.WebUser _webUser = m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.GetWebUserByLinkMan(nickName);
                    if (_webUser != null)
                    {
                        m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowUserInfo(_webUser);
                    }
                    else
                    {
                        m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowUserInfo("Web用户");
                    }
                }
                else
                {
                    // Other contacts are loaded by DispalyInfo on a thread-pool thread with a null
                    // state argument, so this handler returns before that information arrives.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(m_Frm_Main.m_RosterOperation.DispalyInfo ));
                }
                m_Frm_Main.m_ComOperation.ShowCom(Operation.ComType.HistoryRecordInfo);
            }
        }

        internal void _ucDisPlayInstant_responsionUserRequestEventArgs(agsXMPP.Jid userjid, string nickName)
        {
            // Only sends when auto-send is on and the content is neither null nor empty.
            if (CruuOther.IsUseAutoSend && CruuOther.AutoSendContent!=null&& !CruuOther.AutoSendContent.Equals(""))
            {
                agsXMPP.protocol.client.Message message = new agsXMPP.protocol.client.Message();
                message.GenerateId();
                message.Type = MessageType.chat;
                // Tags the message with an attribute named after the FaqMessageType enum, whose
                // value marks it as sent by the agent.
                message.Attributes.Add(typeof(FaqMessageType).Name,FaqMessageType.AgentSendMessage.ToString());
                message.To = userjid;
                // The body is HTML: the configured text wrapped in a red font tag.
                message.Body = "<font color=red face=宋体 size=2>" + CruuOther.AutoSendContent + "</font>";
                AgsConnection.CurrentAgsConnection.Send(message);
               
               
            }
        }

        /// <summary>
        /// Closing a user's page is passed to the history panel as a time-out for that Jid.
        /// </summary>
        internal void _ucDisPlayInstant_RemoveUserPageEventArgs(agsXMPP.Jid userjid, string nickName)
        {
            m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.SystemTimeOut(userjid);
        }

        /// <summary>
        /// Often opens the phrase list and NetWorkStation opens the network station list; any other
        /// value only switches to the data control panel and keeps the view it already had.
        /// </summary>
        internal void _ucDisPlayInstant_PhraseAndNetWorkEventArgs(Model.OftenType oftenType)
        {
          
            if (oftenType == Model.OftenType.Often)
            {
                m_Frm_Main.m_ComOperation.ComXDataControl.XDataControl.DisPlayWindow(DisPlayType.Ds_OftenPhrase);
            }
            else if (oftenType == Model.OftenType.NetWorkStation)
            {
                m_Frm_Main.m_ComOperation.ComXDataControl.XDataControl.DisPlayWindow(DisPlayType.Ds_OftenNetWorkStation);
            }
            m_Frm_Main.m_ComOperation.ShowCom(Operation.ComType.Datacontrol);
            // Expands the navigation pane if it is collapsed, so the panel just opened can be
            // seen.
            if (m_Frm_Main.navBarControlInfos.OptionsNavPane.NavPaneState == DevExpress.XtraNavBar.NavPaneState.Collapsed)
            {
                m_Frm_Main.navBarControlInfos.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Expanded;

            }

        }

        internal void _ucDisPlayInstant_NotifyStartMoveEventArgs()
        {
            // Starts the main form's notification timer.
            m_Frm_Main .timerNotify.Enabled = true;
        }

        internal void _ucDisPlayInstant_ht_RequestUserisNullEventArgs()
        {

            // Stops the main form's user-check timer when there are no requesting users.
            m_Frm_Main.timerCheckUser.Enabled = false;
        }

        internal void _ucDisPlayInstant_ht_RequestUserisNotNullEventArgs()
        {

        }

        internal void _ucDisPlayInstant_historySeeEventArgs(object sender, string jid, string nick)
        {
            // A null jid together with the nick "all" means the full history; any other pair shows
            // the history of that single Jid.
            if (jid == null && nick.Equals("all"))
            {
                m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowHistory();
            }
            else
            {
                m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowHistory(new agsXMPP.Jid(jid), nick, true);
            }
        }

        /// <summary>
        /// Stores the waiting and active counts on the main form; the status bar is refreshed only
        /// while the Exec menu is active. For example 3 and 2 give "等待应答：3人" and "正在通话：2人".
        /// </summary>
        internal void _ucDisPlayInstant_GetrecordEventArgs(int Un_req_num,int req_num)
        {
            m_Frm_Main.m_reqestNum = Un_req_num;
            m_Frm_Main.m_SessionNum =req_num ;
            if (m_Frm_Main.m_cullMenuType == SydeTix.menuType.Exec)
            {
                m_Frm_Main.m_PublicOperation.SetStatus("等待应答：" + m_Frm_Main.m_reqestNum + "人", "正在通话：" + m_Frm_Main.m_SessionNum + "人", "");
            }
        }

        internal void _ucDisPlayInstant_FileTransferEventArgs(string jid, string filePath)//File
        {
            agsXMPP.Jid _jid = new agsXMPP.Jid(jid);
            // Checks that the peer is online before sending; otherwise a notice is written into
            // that peer's chat page.
            if (Util.GetUserStatus(Util.CheckIsWebJid(_jid.ToString())))
            {
                string userName = string.Empty;
                // Jids whose user part contains "_" are named from the AgentAll table when it
                // holds an entry.
                if (_jid.User.Contains("_"))
                {
                    if (Util.AgentAll[Util.CheckIsWebJid(_jid.ToString())] != null)
                    {
                        AgentStatus agentStatus = (AgentStatus)Util.AgentAll[Util.CheckIsWebJid(_jid.ToString())];
                        userName = agentStatus.NickName;
                    }
                    // An empty nick name falls back to the text before the first "_", so "abc_42"
                    // gives "abc".
                    userName = userName.Equals("") ? _jid.User.Substring(0, _jid.User.IndexOf("_")) : userName;

                }
                else
                {
                    userName = _jid.User;
                }
               
                m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.StartFileTransfer(_jid, userName, filePath);
                // The Jid is registered through AddVAFRuser once the transfer has been started.
                Util.AddVAFRuser(_jid.ToString());
            }
            else
            {
                UcDisPlayInstant.ShowSuggestiveInfo("系统提示：对方不在线,您不能传送文件[" + Util.GetNowTime() + "]", jid);
            }
        }

        /// <summary>
        /// Sends an audio/video request as an IQ stanza to an online peer; an offline peer or an
        /// audio/video or remote-help session already under way only writes a notice into the chat
        /// page.
        /// </summary>
        internal void _ucDisPlayInstant_AudioDVEventArgs(string jid)//AudioDV
        {
            if (Util.GetUserStatus(Util.CheckIsWebJid(jid)))
            {
                if (Util.IsAvOrRemotHelp)
                {
                    UcDisPlayInstant.ShowSuggestiveInfo("系统提示：您正在视频中,不能重复发起视频请求[" + Util.GetNowTime() + "]", jid.ToString());
                    return;
                }
                IQ iq = new IQ();
                iq.GenerateId();
                iq.To = new agsXMPP.Jid(jid);
                iq.Type = IqType.get;

                // The request type is carried in an attribute named after the FaqIqType enum.
                iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.AudioDvRequest.ToString());
              

                // me carries the peer's user part and you carries our own user name, so "abc@host"
                // sent by "agent1" gives "?me=abc&you=agent1".
                iq.Value="?me=" + new agsXMPP.Jid(jid).User+"&you="+AgsConnection.CurrentAgsConnection.UserName + "";
                AgsConnection.CurrentAgsConnection.Send(iq);
                UcDisPlayInstant.ShowSuggestiveInfo("系统提示：您发送视频请求给" + new agsXMPP.Jid(jid).User + ",请稍候……[" + Util.GetNowTime() + "]", jid.ToString());
                Util.AddVAFRuser(jid.ToString());

            }
            else
            {
                UcDisPlayInstant.ShowSuggestiveInfo("系统提示：对方不在线,您不能发送视频请求[" + Util.GetNowTime() + "]", jid);
            }
        }

        /// <summary>
        /// Sends a subscription request with a fixed invitation text into the default group (默认组).
        /// </summary>
        internal void _ucDisPlayInstant_addFriendEventArgs(string jid)//AddFriend
        {
            // Uses the Yun resource type.
            m_Frm_Main.m_PresenceManager.Subcribe(new agsXMPP.Jid(jid), "为了更好的给您提供服务,请加我为好友!", XmppResourseType.Yun, "默认组");
        }
    }
}
