using System;
using System.Collections.Generic;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using IxdaVia;
using IxdaVia.UI;
using SydeTix;
using Model;
using Message = agsXMPP.protocol.client.Message;

namespace MineTia.Operation
{
    /// <summary>
    /// 连接管理器: once the main window is loaded it lets the connection's stanzas through
    /// (IsStartOk), asks the service who this agent is (GetMyId) and for the colleagues
    /// (GetAgentList), and hands each incoming stanza to the part of the window that waits for it.
    /// The connection's events come on its own thread: the window is reached through Invoke.
    /// </summary>
    public class AgsOperation
    {
        private Frm_Main m_Frm_Main;

        /// <summary>坐席列表已加载</summary>
        internal bool IsInitOK = false;
        /// <summary>好友列表已加载</summary>
        internal bool friendIsInitOK = false;
        /// <summary>公司的管理员 (bare Jid)</summary>
        internal List<string> lstAdminList = new List<string>();
        /// <summary>可推送给访客的表单</summary>
        internal List<XDataSheet> X_DataSheet = new List<XDataSheet>();

        public AgsOperation(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
            AgsConnection.CurrentAgsConnection.OnIq += new AgsConnection.IQEventHandler(m_xmppCon_FaqIq);
            AgsConnection.CurrentAgsConnection.OnMessage += new AgsConnection.MessageEventHandler(m_xmppCon_FaqMessage);
            AgsConnection.CurrentAgsConnection.OnPresence += new AgsConnection.PresenceEventHandler(m_xmppCon_FaqPresence);
            AgsConnection.CurrentAgsConnection.OnDisconnect += new AgsConnection.DisconnectHandler(m_xmppCon_OnClose);
        }

        /// <summary>
        /// 获取身份: the stanzas cached since the login now reach the window, and the service is
        /// asked who this agent is. False when the request could not be sent.
        /// </summary>
        internal bool GetMyID()
        {
            try
            {
                AgsConnection.CurrentAgsConnection.IsStartOk = true;
                m_Frm_Main.m_PublicOperation.GetMyID();
                return true;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]获取身份失败：" + ex.Message, "error.log");
                return false;
            }
        }

        /// <summary>刷新坐席列表</summary>
        internal void RefreshAgentList()
        {
            m_Frm_Main.m_PublicOperation.GetAgentList();
        }

        /// <summary>The agent of an employee record (as the address book stores a colleague).</summary>
        internal Agent GetMyIdentity(DataHandler.ServerWeb.ModEmployee employee)
        {
            Agent agent = new Agent();
            agent.AgentID = employee.AgentID.ToString();
            agent.CompanyID = employee.CompanyID;
            agent.NickName = employee.NickName;
            agent.RealName = employee.Name;
            agent.AgentDisplayName = employee.AgentDisplayName;
            agent.IsAgent = employee.IsAgent == 1;
            agent.IsAdmin = employee.IsAdmin == 1;
            agent.Jid = new Jid(employee.LoginName);
            return agent;
        }

        private void OnWindow(MethodInvoker work)
        {
            if (m_Frm_Main.IsDisposed) return;
            if (m_Frm_Main.InvokeRequired) m_Frm_Main.BeginInvoke(work);
            else work();
        }

        internal void m_xmppCon_FaqIq(object sender, IQ iq)
        {
            string type = iq.GetAttribute(typeof(FaqIqType).Name);
            if (type == null) return;
            OnWindow(delegate
            {
                Frm_Scrutiny fs = m_Frm_Main.m_fs;
                switch (type)
                {
                    case "GetMyId":
                        if (iq.Type != IqType.result) break;
                        m_Frm_Main.timerValdata.Enabled = false;
                        Agent me = iq.SelectSingleElement<Agent>();
                        if (me != null)
                        {
                            me.Jid = AgsConnection.CurrentAgsConnection.MyJid;
                            Util.MyUser = me;
                        }
                        lstAdminList.Clear();
                        foreach (Element admin in iq.SelectElements("Admin")) lstAdminList.Add(admin.Value);
                        m_Frm_Main.m_Fl.Visible = false;
                        m_Frm_Main.barStaticItemDeptAndUser.Caption = Util.MyUser.NickName;
                        m_Frm_Main.m_PublicOperation.ParseAgent(iq);
                        m_Frm_Main.InitDepartureTime();
                        m_Frm_Main.InitFirendsTreeView(AgsConnection.CurrentAgsConnection.RosterItems);
                        // The friends' groups the agent keeps (m_groups, saved as they change).
                        m_Frm_Main.m_RosterOperation.m_RosterManager.GetPrivateGroups();
                        m_Frm_Main.m_PublicOperation.GetAgentList();
                        m_Frm_Main.m_PublicOperation.GetXdataList();
                        // 访客邀请列表: the site's visitors are fetched now, then as the list's timer says.
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.StartGetInviteList();
                        break;
                    case "GetAgentList":
                        if (iq.Type != IqType.result) break;
                        List<AgentStatus> agents = new List<AgentStatus>();
                        // The colleagues of the agent logged in now: not himself (the tree and the tag codes list
                        // him apart), nor those of an agent logged in before in this program.
                        Util.AgentAll.Clear();
                        string myKey = Util.CheckIsWebJid(Util.MyUser.Jid.ToString());
                        foreach (AgentStatus agent in iq.SelectElements<AgentStatus>())
                        {
                            agents.Add(agent);
                            string key = Util.CheckIsWebJid(agent.AgentJid.ToString());
                            if (key != myKey) Util.AgentAll[key] = agent;
                        }
                        m_Frm_Main.InittreeViewInstant(agents);
                        m_Frm_Main.m_PublicOperation.InitDisposeRequest();
                        new System.Threading.Thread(delegate() { m_Frm_Main.m_PublicOperation.CheckIsNewTask(); }) { IsBackground = true }.Start();
                        break;
                    case "GetXdataList":
                        X_DataSheet = new List<XDataSheet>(iq.SelectElements<XDataSheet>());
                        m_Frm_Main.m_ComOperation.ComXDataControl.XDataControl.InitAll();
                        break;
                    case "AgentAssignment":
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.bind_UcManageList_GirdView(new HistoryRecord(iq.SelectSingleElement<ServiceRequest>(), "", ""));
                        break;
                    case "AgentForward":
                        // A colleague hands on his customer: the request and the chat so far.
                        if (iq.Type != IqType.set) break;
                        HistoryRecord history = DataHandler.DataAssembly.Request.GetHistoryRecoed(iq.GetAttribute("requestId"));
                        if (history != null) m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.bind_UcManageList_GirdView(history);
                        break;
                    case "AudioDvRequest":
                        // 语音视频请求: the panel asks to accept or refuse; the page is the AV server's, with the request's query.
                        // The right bar makes room for the page, as the window's restore does while a call is on.
                        if (iq.Type != IqType.get) break;
                        m_Frm_Main.splitterControlB.SplitPosition = 367;
                        m_Frm_Main.m_ComOperation.ShowCom(ComType.HistoryRecordInfo);
                        m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.StartVideo_Audio(iq.From, "", "http://" + JALLEVIO.Login.ToolBox.GetAVServer() + "/" + iq.Value, true);
                        break;
                    // The colleague's answer (a new IQ): accepted opens the requester's page at once (his query the other
                    // way round), refused or stopped ends it; his chat is told.
                    case "AcceptVideo":
                        Util.IsAvOrRemotHelp = true;
                        m_Frm_Main.splitterControlB.SplitPosition = 367;
                        m_Frm_Main.m_ComOperation.ShowCom(ComType.HistoryRecordInfo);
                        m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.StartVideo_Audio(iq.From, "", "http://" + JALLEVIO.Login.ToolBox.GetAVServer() + "/?me=" + AgsConnection.CurrentAgsConnection.UserName + "&you=" + iq.From.User, false);
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo("系统提示：对方接受了您的视频请求[" + Util.GetNowTime() + "]", iq.From + "");
                        break;
                    case "RefuseVideo":
                    case "CancelVideo":
                        Util.IsAvOrRemotHelp = false;
                        Util.DelVAFRuser(iq.From + "");
                        m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.StopVideo_Audio();
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo("系统提示：" + (type == "RefuseVideo" ? "对方拒绝了您的视频请求" : "对方停止了视频") + "[" + Util.GetNowTime() + "]", iq.From + "");
                        break;
                    // 监控 of this agent: a supervisor lists the desk's sessions, watches one (its chat so far, then each
                    // line), stops, or takes one over (the request goes to him, AgentHistory).
                    case "GetAgentSession":
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.SendSession(iq.From);
                        break;
                    case "Supervise":
                        Jid watched = iq.GetAttributeJid("SuperviseJid");
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.StartSupervise(watched, iq.From);
                        IQ ok = new IQ(IqType.result) { To = iq.From, Id = iq.Id };
                        ok.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.OKSupervise.ToString());
                        ok.Attributes.Add("userJid", watched.ToString());
                        ok.Attributes.Add("chatContent", m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.GetChatContent(watched));
                        AgsConnection.CurrentAgsConnection.Send(ok);
                        break;
                    case "CloseSupervise":
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.StopSupervise(iq.GetAttributeJid("userJid"), iq.From);
                        break;
                    case "CloseAllSupervise":
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.RemoveSupervise(iq.From);
                        break;
                    case "TakeOverSession":
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.SendHistoryToAgent(iq.GetAttributeJid("userJid"), iq.From);
                        break;
                    case "OverSession":
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.endOneChat(iq.GetAttribute("userJid"));
                        break;
                    case "AgentHistory":
                        if (iq.Type == IqType.result && iq.SelectSingleElement<ServiceRequest>() != null)
                            m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.bind_UcManageList_GirdView(new HistoryRecord(iq.SelectSingleElement<ServiceRequest>(), "", ""), true);
                        break;
                    // 监控: the answers of a watched desk reach the monitoring window.
                    case "supervise3":
                        if (fs != null) fs.SetImageBox(iq.SelectElements<UserLogonInfoEntity>(), iq.From);
                        break;
                    case "OKSupervise":
                        if (fs != null) fs.OkSupervise(iq);
                        break;
                    case "SuperviseChat":
                        if (fs != null) fs.AddCont(iq.From, iq.GetAttributeJid("userJid"), iq.GetAttribute("cont"));
                        break;
                    case "closeSession":
                        if (fs != null) fs.StopSession(iq.From, iq.GetAttributeJid("userJid"));
                        break;
                    // 文件传输: a colleague's offer reaches the history panel (the bytestreams then reach
                    // its TransferFile), his receipt of ours and a cancel from either side reach the row.
                    case "CS_TransferFile":
                        m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.StartFileTransfer(iq);
                        break;
                    case "CancelReceiveFileIQ":
                        m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.RequestHasReceiveTransferFileIQ(iq.GetAttribute("Sid"));
                        break;
                    case "CS_TransferFileCancel":
                        m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ExceptionCancelTransferFile(iq.GetTag("siId"));
                        break;
                    case "Cancel":
                        if (iq.GetAttribute("CancelType") == "Err") m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ExceptionCancelTransferFile(iq.GetTag("siId"));
                        else m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.CancelTransferFile(iq.GetTag("siId"));
                        break;
                    // 截图: a colleague's picture is received into cutPic and shown in his chat pane.
                    case "SendPic":
                        TransferPic pic = new TransferPic(iq);
                        pic.OnReceiveImageOk += (name, from) => OnWindow(delegate { m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.RestHttp(name, from); });
                        pic.ReceivePic();
                        break;
                }
            });
        }

        internal void m_xmppCon_FaqMessage(object sender, Message msg)
        {
            // 话务管理 bound a line to this agent, enabled or not: kept (IsCallEnable), the call pop-ups follow it. Kept and
            // started here, before the phone manager's own handler (an administrator's) writes the same file.
            if (msg.HasAttribute("PM_SetNormalComeCallMode") && !m_Frm_Main.IsDisposed)
            {
                JALLEVIO.Login.XmlUpdate.SetXmlString(Util.AppPath + @"\" + AgsConnection.CurrentAgsConnection.UserName + @"\PersonalConfig.Data", "IsCallEnable", null, msg.GetAttribute("PM_SetNormalComeCallMode"), false);
                if (msg.GetAttribute("PM_SetNormalComeCallMode") == "true")
                    m_Frm_Main.m_ComOperation.ComCallNormalManage.CallNormalManage.Init(AgsConnection.CurrentAgsConnection.XmppCon);
            }
            OnWindow(delegate
            {
                string type = msg.GetAttribute(typeof(FaqMessageType).Name);
                if (type == "Notify" && msg.GetAttribute("WebUserID") != null)
                    m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.UpdateInviteWebUser(msg.GetAttribute("WebUserID"), int.Parse(msg.GetAttribute("InviteState")));
                else if (type == "XDataFeedback" || type == "SatisfactionFeedback")
                {
                    // 表单结果和满意度: kept in the local store, which the data panel lists.
                    Element feedback = type == "XDataFeedback" ? (Element)msg.SelectSingleElement<XDataFeedback>() : msg.SelectSingleElement<SatisfactionFeedback>();
                    if (feedback == null) return;
                    if (feedback is XDataFeedback) ((XDataFeedback)feedback).ArchiveDatetime = DateTime.Now;
                    feedback.Remove();
                    FaqLocalDBHelper.Current.StoreObject(feedback);
                    m_Frm_Main.m_ComOperation.ComXDataControl.XDataControl.InitAll();
                }
                else if (type == "Mail" || type == "ForwardEmailToAgent")
                {
                    // 客户邮件: the mail service hands this agent a customer's mail, kept in 待处理邮件.
                    Email mail = msg.SelectSingleElement<Email>();
                    if (mail == null) return;
                    mail.Remove();
                    mail.MailBoxType = EmailBoxType.Dealling;
                    m_Frm_Main.m_ComOperation.ComEmails.Emails.SaveEmail(mail);
                    m_Frm_Main.m_ComOperation.ComEmails.Emails.ShowEmails(false);
                    m_Frm_Main.InintEmailWindow(null);
                }
                else if (msg.HasAttribute("PM_SetNormalComeCallMode"))
                    m_Frm_Main.m_ComOperation.InitCallNormalManage();
                else if (msg.SelectSingleElement("invite", true) != null || msg.SelectSingleElement("decline", true) != null)
                    m_Frm_Main.JoinRoomInvite(msg);
                else if (msg.Type == MessageType.chat && !string.IsNullOrEmpty(msg.Body))
                {
                    m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ReceiveInfo(msg, PresenceType.available, null, false);
                    m_Frm_Main.m_PublicOperation.ReceiveMsg(msg);
                }
            });
        }

        /// <summary>
        /// A colleague's presence (same platform as this agent) shows in the colleague tree, a
        /// friend's in the friend tree.
        /// </summary>
        internal void m_xmppCon_FaqPresence(object sender, Presence pres)
        {
            if (pres.From == null || pres.From.Bare == AgsConnection.CurrentAgsConnection.MyJid.Bare) return;
            if (pres.Type != PresenceType.available && pres.Type != PresenceType.unavailable) return;
            string user = pres.From.User ?? "", me = AgsConnection.CurrentAgsConnection.MyJid.User;
            bool colleague = user.IndexOf('_') > 0 && me.IndexOf('_') > 0 && user.Substring(user.IndexOf('_') + 1).ToLower() == me.Substring(me.IndexOf('_') + 1).ToLower();
            OnWindow(delegate
            {
                // The live-monitoring window, while open, lists a colleague coming online and drops one going offline.
                AgentStatus status = (AgentStatus)Util.AgentAll[Util.CheckIsWebJid(pres.From.ToString())];
                bool was = status != null && status.PresenceType == PresenceType.available;
                m_Frm_Main.m_PublicOperation.SetPresence(pres.Type, pres.Show, pres.From, m_Frm_Main.treeViewInstant, colleague ? 0 : 1);
                if (m_Frm_Main.m_fs != null && status != null && status.Role != Role.Superviser && was != (pres.Type == PresenceType.available))
                {
                    if (was) m_Frm_Main.m_fs.RemoveTreeNode(status); else { status.ShowType = pres.Show; m_Frm_Main.m_fs.AddTreeNode(status); }
                }
            });
        }

        /// <summary>The connection was lost: back to the login window, which logs in again.</summary>
        internal void m_xmppCon_OnClose(object sender)
        {
            OnWindow(delegate
            {
                if (m_Frm_Main.m_isRealClose) return;
                Util.CloseType = Close_Type.ReLogon;
                m_Frm_Main.m_isRealClose = true;
                m_Frm_Main.Close();
            });
        }

        /// <summary>A click on a reminder opens the chat with whoever it is about.</summary>
        internal void msgInfo_onClientInfo(MessageInfo msgInfo, Jid jid, RemindType remindType)
        {
            OnWindow(delegate
            {
                m_Frm_Main.m_NotifyIcon_DoubleClick(null, EventArgs.Empty);
                if (jid != null)
                {
                    AgentStatus agent = (AgentStatus)Util.AgentAll[Util.CheckIsWebJid(jid.ToString())];
                    m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.add_ChatToolForm(agent != null ? agent.NickName : jid.User, jid);
                }
            });
        }
    }
}
