/*
 * Glue logic for the main window of an XMPP-based agent client. It detaches connection and roster
 * handlers at logout and resets the local object databases before login. It builds the GetMyId,
 * GetAgentList and GetXdataList IQ requests, places agents in the instant-messaging tree and moves
 * them as their presence changes. It also raises new-message and online notices, and syncs tray
 * icon, toolbar and status bars with the chosen status and menu. Every method reaches the form
 * through m_Frm_Main and the shared AgsConnection.CurrentAgsConnection, Util and ToolBox state.
 * ReceiveMsg reads m_cullMenuType, which SetTool sets, and ToolBox.CruuOther, which InitOtherItem
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;

using IxdaVia;
using agsXMPP;
using agsXMPP.protocol;
using agsXMPP.protocol.client;
using System.Runtime.InteropServices;
using SydeTix;
using IxdaVia.UI;
using DevExpress.XtraNavBar;
using DevExpress.LookAndFeel;
using Model;
using Db4objects.Db4o;
using Db4objects.Db4o.Query;
using DevExpress.XtraBars;
using DataHandler;
using agsXMPP.Xml.Dom;


namespace MineTia.Operation
{
    /// <summary>
    /// Holds no state of its own besides the form; every UI change goes through the Frm_Main passed
    /// in, so one instance is tied to one main window.
    /// </summary>
    public class PublicOperation
    {
        /// <summary>
        /// Back-reference used by nearly every method to reach trees, timers, bar items and the
        /// other operation objects hanging off the form.
        /// </summary>
        internal Frm_Main m_Frm_Main;
        #region Api
        /// <summary>
        /// 指定窗口闪烁
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="bInvert"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool FlashWindow(IntPtr handle, bool bInvert);
        /// <summary>
        /// 测试窗口可视性
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);
        /// <summary>
        /// 获取桌面的窗口和设备的关联句柄
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);
        ///<summary>
        ///释放窗口和设备的关联句柄
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="hDC"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);
        /// <summary>
        /// 获取某个窗口矩阵
        /// </summary>
        /// <param name="hDC"></param>
        /// <param name="lpRect"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern int GetClipBox(IntPtr hDC, ref System.Drawing.Rectangle lpRect);
        #endregion
        /// <summary>
        /// The form must already have m_AgsOperation, m_RosterOperation and m_ComOperation set
        /// before methods that reach through them, such as UnReg or ChangStatus, are called.
        /// </summary>
        public PublicOperation(Frm_Main frm_Main)
        {
            // Stored only; nothing is subscribed here, so constructing the object has no side
            // effects on the connection.
            this.m_Frm_Main = frm_Main;
        }
        
        /// <summary>
        /// 窗口注销
        /// </summary>
        internal void UnReg()
        {
            // Removal with a freshly built delegate works because delegates compare equal by
            // target and method. Each line must match a subscription made with the same handler,
            // or that handler keeps firing after the window logs off.
            AgsConnection.CurrentAgsConnection.OnIq -= new AgsConnection.IQEventHandler(m_Frm_Main.m_AgsOperation.m_xmppCon_FaqIq);
            AgsConnection.CurrentAgsConnection.OnMessage -= new AgsConnection.MessageEventHandler(m_Frm_Main.m_AgsOperation.m_xmppCon_FaqMessage);
            AgsConnection.CurrentAgsConnection.OnPresence -= new AgsConnection.PresenceEventHandler(m_Frm_Main.m_AgsOperation.m_xmppCon_FaqPresence);
            AgsConnection.CurrentAgsConnection.OnDisconnect -= new AgsConnection.DisconnectHandler(m_Frm_Main.m_AgsOperation.m_xmppCon_OnClose);
            // The seven roster-manager events are detached from the same m_RosterManager instance,
            // so this must run before that manager is replaced.
            m_Frm_Main.m_RosterOperation.m_RosterManager.FaqSavePrivateGroupsSuccess -= new Faq800RosterManager.FaqEventHandler(m_Frm_Main.m_RosterOperation.m_agent_FaqSavePrivateGroupsSuccess);
            m_Frm_Main.m_RosterOperation.m_RosterManager.FaqSavePrivateGroupsFailed -= new Faq800RosterManager.FaqEventHandler(m_Frm_Main.m_RosterOperation.m_agent_FaqSavePrivateGroupsFailed);
            m_Frm_Main.m_RosterOperation.m_RosterManager.FaqGetPrivateGroupsSuccess -= new Faq800RosterManager.FaqHashtableEventHandler(m_Frm_Main.m_RosterOperation.m_agent_FaqGetPrivateGroupsSuccess);
            m_Frm_Main.m_RosterOperation.m_RosterManager.FaqGetPrivateGroupsFailed -= new Faq800RosterManager.FaqEventHandler(m_Frm_Main.m_RosterOperation.m_agent_FaqGetPrivateGroupsFailed);
            m_Frm_Main.m_RosterOperation.m_RosterManager.FaqPrivateGroupIsNull -= new Faq800RosterManager.FaqEventHandler(m_Frm_Main.m_RosterOperation.m_agent_FaqPrivateGroupIsNull);
            m_Frm_Main.m_RosterOperation.m_RosterManager.FaqGetRosterItemsFailed -= new Faq800RosterManager.FaqEventHandler(m_Frm_Main.m_RosterOperation.m_agent_FaqGetRosterItemsFailed);
            m_Frm_Main.m_RosterOperation.m_RosterManager.FaqGetRosterItemsSuccess -= new Faq800RosterManager.FaqHashtableEventHandler(m_Frm_Main.m_RosterOperation.m_agent_FaqGetRosterItemsSuccess);
        }
        internal void RestInitDB()
        {
            //登陆前初始化本地数据库
            FaqLocalDBHelper.Current.InitDB();
            // For each store InitDB runs before Reset, and the seven stores are handled one after
            // another in a fixed order. Called before login, so the queries in InitSound and
            // InitOtherItem see the freshly prepared Current store.
            FaqLocalDBHelper.Current.Reset();
            FaqLocalDBHelper.EmDbManager.InitDB();
            FaqLocalDBHelper.EmDbManager.Reset();
            FaqLocalDBHelper.OMDbManager.InitDB();
            FaqLocalDBHelper.OMDbManager.Reset();
            FaqLocalDBHelper.AccountManager.InitDB();
            FaqLocalDBHelper.AccountManager.Reset();
            FaqLocalDBHelper.MessageDB.InitDB();
            FaqLocalDBHelper.MessageDB.Reset();
            FaqLocalDBHelper.Email.InitDB();
            FaqLocalDBHelper.Email.Reset();
            FaqLocalDBHelper.ImDB.InitDB();
            FaqLocalDBHelper.ImDB.Reset();         
        }
        /// <summary>
        /// 接收到消息时
        /// </summary>
        /// <param name="msg"></param>
        internal void ReceiveMsg(agsXMPP.protocol.client.Message msg)
        {
            // The sound plays for every message. The popup, flashing timers and notice texts below
            // are only set up when the user is not already looking at the chat view.
            ToolBox.Play(SoundType.Msg);
            // The window counts as out of sight when minimized or when WindowPall finds no visible
            // clip area, and the chat view counts as hidden when another menu is active. Either
            // condition is enough to enter.
            if (m_Frm_Main.WindowState == FormWindowState.Minimized || this.WindowPall(m_Frm_Main.Handle) || m_Frm_Main.m_cullMenuType != menuType.即时通讯)
            {
                // Each notice key is added only if absent, so repeated messages never duplicate
                // the "Window" or "Instant" text.
                if (m_Frm_Main.WindowState == FormWindowState.Minimized || WindowPall(m_Frm_Main.Handle))
                    if (Util.NotifyMove["Window"] == null)
                        Util.NotifyMove.Add("Window", "有新的消息--请打开程序查看");
                if (m_Frm_Main.m_cullMenuType != menuType.即时通讯)
                    if (Util.NotifyMove["Instant"] == null )
                        Util.NotifyMove.Add("Instant", "有新的消息--请转到即时通讯查看");
                // With both conditions true the collection holds two entries, with one it holds
                // one; either count starts the notify timer.
                if (Util.NotifyMove.Count == 1 || Util.NotifyMove.Count == 2)
                    m_Frm_Main.timerNotify.Enabled = true;                             
                m_Frm_Main.timerChangeColor.Enabled = true;
                string secnBody=string.Empty;
                
                // A body equal to this fixed marker string is shown as 收到图片; any other body is
                // stripped of HTML by Util.ConvertHtmlToText before display.
                if (msg.Body.Equals("!@#$%^&**&^%img_marker@mail.example$#@!!@#$%^&*("))
                    secnBody="收到图片";
                else
                     secnBody=Util.ConvertHtmlToText(msg.Body);

                // The popup depends on the user's IsNewInfoCue setting, so ToolBox.CruuOther must
                // already be loaded by InitOtherItem.
                if (ToolBox.CruuOther.IsNewInfoCue )
                {
                    //闪图片设置    
                    string userNickName = msg.GetAttribute("nickName") != null ? msg.GetAttribute("nickName").ToString() : Util.CheckReplaceJid(msg.From.User);
                    // The sender name comes from the message's nickName attribute when present,
                    // otherwise from Util.CheckReplaceJid applied to the sender's user part.
                    MessageInfo msgInfo = Util.DisplayInfo("收到新的消息", userNickName + "说：\n" + secnBody, null, 3, msg.From, RemindType.Chat);                 
                    // Wires the popup's click back to the connection handler so clicking it can
                    // open the conversation for msg.From.
                    msgInfo.onClientInfo += new IxdaVia.UI.MessageInfo.MyEventHandler(m_Frm_Main.m_AgsOperation.msgInfo_onClientInfo);
                }
            }
        }

        internal void InitSound()
        {
            // Looks up the stored SoundList whose m_Name field equals 声音设置 in the Current local
            // store; only the first match is used.
            IQuery queryS = FaqLocalDBHelper.Current.Query;
            queryS.Descend("m_Name").Constrain("声音设置");
            IObjectSet result = FaqLocalDBHelper.Current.RetrieveObject<SoundList>(queryS);
            if (result.Count <= 0)
            {
                // With no stored record the defaults come from ToolBox.InitSound.
                ToolBox.InitSound();
            }
            else
            {
                SoundList sl = result[0] as SoundList;
                ToolBox.cruuSoundList = sl;
                // A first result that is not a SoundList casts to null; cruuSoundList has already
                // been assigned that null, and the defaults are loaded in this case as well.
                if (sl == null)
                {
                    ToolBox.InitSound();
                }
            }
        }

        internal void InitOtherItem()
        {
            // Here the query field is Name, not m_Name as for sounds; the record with Name 其它设置 is
            // looked up.
            IQuery queryO = FaqLocalDBHelper.Current.Query;
            queryO.Descend("Name").Constrain("其它设置");
            IObjectSet result = FaqLocalDBHelper.Current.RetrieveObject<OtherSetItem>(queryO);
            if (result.Count <= 0)
            {
                // On first run a default OtherSetItem is created and stored, so later runs find
                // it. ToolBox.CruuOther is thus set on this branch, which ReceiveMsg and
                // SetPresence read.
                OtherSetItem otherNew = new OtherSetItem();
                FaqLocalDBHelper.Current.StoreObject<OtherSetItem>(otherNew);
                ToolBox.CruuOther = otherNew;
            }
            else
            {
                // When several records match, only the first is used; a non-OtherSetItem object
                // would leave CruuOther null.
                OtherSetItem cruuOther = result[0] as OtherSetItem;
                ToolBox.CruuOther = cruuOther;
            }
        }
        /// <summary>
        /// 初始化皮肤
        /// </summary>
        internal void InitSkin()
        {
            // Reads the Skin value from the per-user file at AppPath\UserName\PersonalConfig.Data.
            string skinName = JALLEVIO.Login.XmlUpdate.GetXmlString(Util.AppPath + "\\" + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "Skin", null, false);
            // An empty value or the literal "Office 2007 Blue" leaves the current look-and-feel
            // untouched; any other name is passed to the DevExpress default look-and-feel.
            if (!string.IsNullOrEmpty(skinName) && skinName != "Office 2007 Blue")
            {
                UserLookAndFeel.Default.SetSkinStyle(skinName);
            }         
        }

        internal void setskin()
        { 
        
        }
        /// <summary>
        /// 启动KBS管理界面
        /// </summary>
        internal void StartManagerKBS()
        {
            // The two credential reads pass true as the last argument, while the URL read passes
            // false; all three come from the same per-user config file.
            string KBSUserName =  JALLEVIO.Login.XmlUpdate.GetXmlString(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "KBSUserName", null, true);
            string KBSPassWord = JALLEVIO.Login.XmlUpdate.GetXmlString(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "KBSPassWord", null, true);
            string url = JALLEVIO.Login.XmlUpdate.GetXmlString(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "CommonConfigURL", null, false);
            // The login query is appended only when both user name and password are non-null and
            // non-empty; otherwise the bare configured URL is opened.
            if (KBSUserName != null && !KBSUserName.Equals("") && KBSPassWord != null && !KBSPassWord.Equals(""))
            {
                // UrlEncode protects the query string, for example a user name "a b" becomes "a+b"
                // and "&" becomes "%26".
                url = url + "?action=login&faqusername=" + HttpUtility.UrlEncode(KBSUserName) + "&faqpassword=" + HttpUtility.UrlEncode(KBSPassWord);
            }
            System.Diagnostics.Process.Start("iexplore.exe", url);
        }
        /// <summary>
        /// 获取我的标识   IQ
        /// </summary>
        internal void GetMyID()
        {
            // The request type is carried as a custom attribute whose name is the FaqIqType enum's
            // type name and whose value is the enum member name, here GetMyId.
            IQ iq = new IQ(IqType.get);
            // GenerateId gives the IQ a fresh id so the reply can be matched to this request.
            iq.GenerateId();
            iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.GetMyId.ToString());
            // Sends the own JID after Util.CheckIsWebJid normalizes it, the same normalization
            // used for tree node keys.
            iq.Attributes.Add("myJid", Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()));
            iq.To = AgsConnection.CurrentAgsConnection.ServiceJid;
            AgsConnection.CurrentAgsConnection.Send(iq);
            // The validation timer is started right after sending, on the calling thread.
            m_Frm_Main.timerValdata.Enabled = true;
        }
        /// <summary>
        /// 获取坐席信息列表   IQ
        /// </summary>
        internal void GetAgentList()
        {
            // Same request pattern as GetMyID with GetAgentList as the type value and no extra
            // attributes.
            IQ iq = new IQ(IqType.get);
            iq.GenerateId();
            iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.GetAgentList.ToString());
            iq.To = AgsConnection.CurrentAgsConnection.ServiceJid;
            AgsConnection.CurrentAgsConnection.Send(iq);
        }
        /// <summary>
        /// 获取XData信息列表   IQ
        /// </summary>
        internal void GetXdataList()
        { 
            // Same request pattern with GetXdataList as the type value.
            IQ iq = new IQ(IqType.get);
            iq.GenerateId();
            iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.GetXdataList.ToString());
            iq.To = AgsConnection.CurrentAgsConnection.ServiceJid;
            AgsConnection.CurrentAgsConnection.Send(iq);
        }
        /// <summary>
        /// 获取节点图标索引
        /// </summary>
        /// <param name="NodeText">节点文本</param>
        internal int GetImageIndex(string NodeText)
        {
            // The seven fixed top-level contact labels get image 1 and every other text gets 2, so
            // "我的好友" gives 1 and a user-made group name gives 2. NodeText must not be null.
            if (NodeText.Equals("所有联系人") || NodeText.Equals("邮件通讯录") || NodeText.Equals("我的好友") || NodeText.Equals("IM通讯录")
                || NodeText.Equals("电话通讯录") || NodeText.Equals("我的同事") || NodeText.Equals("我的客户"))
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }
        /// <summary>
        /// 在坐席状态中增加新的新组和坐席
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="pres"></param>
        /// <param name="groupID"></param>
        /// <param name="nickName"></param>
        internal void AddNewRosterToTreeView(TreeView treeView, Presence pres, string groupID, string nickName)
        {
            // Adds a newly present contact to root node 1 of the tree, creating the group node
            // when needed.
            string currId;
            // Duplicate guard: if any group under root 1 already holds a node keyed by the
            // normalized JID, nothing is added.
            foreach (TreeNode node in treeView.Nodes[1].Nodes)
            {
                if (node.Nodes.ContainsKey(Util.CheckIsWebJid(pres.From.ToString())))
                    return;
            }
            // An existing group is used first, even when its name is 默认组.
            if (treeView.Nodes[1].Nodes.ContainsKey(groupID))
            {
                currId = groupID;
            }
            else if (string.IsNullOrEmpty(groupID) || groupID == "默认组")
            {
                // A null or empty group id falls back to 默认组, which must already exist under root
                // 1 because the later indexer lookup returns null for a missing key.
                currId = "默认组";
            }
            else
            {
                // Unknown group names get a new node whose Name and Text are both the group id, so
                // later ContainsKey lookups by id find it.
                TreeNode node = new TreeNode();
                node.ImageIndex = (int)DISPALYCOLOR.部门;
                node.SelectedImageIndex = (int)DISPALYCOLOR.部门;
                node.Text = groupID;
                node.Name = groupID;
                treeView.Nodes[1].Nodes.Add(node);
                currId = groupID;
            }
            TreeNode tn = new TreeNode();
            // The node key is the normalized JID, matching the lookups in SetPresence and the
            // duplicate check above.
            tn.Name = Util.CheckIsWebJid(pres.From.ToString());
            tn.Text = nickName;
            tn.Tag = pres.From;
            // 图标变化(在线、离线、忙碌....)
            GetRosterImageIndex(tn, pres.Type, pres.Show);
            // BeginUpdate/EndUpdate keeps the tree from repainting during the insert; ExpandAll
            // then opens every group.
            treeView.BeginUpdate();
            treeView.Nodes[1].Nodes[currId].Nodes.Add(tn);
            treeView.EndUpdate();
            treeView.ExpandAll();
        }

        /// <summary>
        /// 设置坐席状态图片
        /// </summary>
        /// <param name="node"></param>
        /// <param name="presType"></param>
        /// <param name="showType"></param>
        public static void GetRosterImageIndex(TreeNode node, PresenceType presType, ShowType showType)
        {
            // Util.GetRosterImageIndex maps the presence and show values to a code, and this
            // switch turns codes 13 to 15 into colored icons 30 to 32.
            int index = Util.GetRosterImageIndex(presType, showType);

            // Icon 33 is the fallback, kept for code 16 and any unmatched code, both of which also
            // get DarkGray text.
            int ImageIndex = 33;
            switch (index)
            {
                case 13:
                    node.ForeColor = System.Drawing.Color.RoyalBlue;
                    ImageIndex = 30;
                    break;
                case 14:
                    node.ForeColor = System.Drawing.Color.Goldenrod;
                    ImageIndex = 31;
                    break;
                case 15:
                    node.ForeColor = System.Drawing.Color.Red;
                    ImageIndex = 32;
                    break;
                case 16:
                    node.ForeColor = System.Drawing.Color.DarkGray;
                    break;
                default:
                    node.ForeColor = System.Drawing.Color.DarkGray;
                    break;
            }
            node.ImageIndex = ImageIndex;
            node.SelectedImageIndex = ImageIndex;
        }



        /// <summary>
        /// 修改坐席状态
        /// </summary>
        /// <param name="showType"></param>
        /// <param name="jid"></param>
        /// <param name="treeView"></param>
        /// <param name="leve">我的组是0，在线是1</param>
        internal void SetPresence(PresenceType presType, ShowType showType, Jid jid, TreeView treeView, int leve)
        {
            try
            {
                // The shared AgentAll entry gets the new presence type before any check, so it is
                // updated even for error presences that never reach the tree.
                if (Util.AgentAll[Util.CheckIsWebJid(jid.ToString())] != null)
                    ((AgentStatus)Util.AgentAll[Util.CheckIsWebJid(jid.ToString())]).PresenceType = presType;

                // Error presences change nothing in the tree.
                if (presType == PresenceType.error)
                    return;
                // leve selects the root: 0 is the own group and 1 the online list, per the
                // parameter doc. Only the first group containing the JID is updated, because of
                // the break below.
                for (int i = 0; i < treeView.Nodes[leve].Nodes.Count; i++)
                {
                    if (treeView.Nodes[leve].Nodes[i].Nodes.ContainsKey(Util.CheckIsWebJid(jid.ToString())))
                    {
                        TreeNode node = treeView.Nodes[leve].Nodes[i].Nodes[Util.CheckIsWebJid(jid.ToString())];
                        // The old icon is saved to detect whether this update moves the node
                        // across the 16 or 33 boundary.
                        int index = node.ImageIndex;
                        if (leve == 0)
                        {
                            // 我的客服: his node keeps the resource he is on, which a file or picture is sent to.
                            Util.GetRosterImageIndex(node, presType, showType);
                            node.Tag = jid;
                            if (index != node.ImageIndex)
                            {
                                // Only a change into or out of icon 16 moves the node. It is
                                // removed and re-inserted before the first sibling showing 16, so
                                // icon-16 nodes stay together at the bottom of the group.
                                if (index == 16 || node.ImageIndex == 16)
                                {
                                    treeView.Nodes[leve].Nodes[i].Nodes.Remove(node);
                                    treeView.Nodes[leve].Nodes[i].Nodes.Insert(GetLastOnlineByIndex(treeView.Nodes[leve].Nodes[i]), node);
                                }
                            }
                        }
                        if (leve == 1)
                        {
                            // At level 1 the icon comes from the static method above, where 33 is
                            // the fallback icon, so 33 is the value checked for repositioning.
                            GetRosterImageIndex(node, presType, showType);
                            node.Tag = jid;
                            if (index != node.ImageIndex)
                            {
                                if (index == 33 || node.ImageIndex == 33)
                                {
                                    treeView.Nodes[leve].Nodes[i].Nodes.Remove(node);
                                    treeView.Nodes[leve].Nodes[i].Nodes.Insert(GetLastOnlineByIndex(treeView.Nodes[leve].Nodes[i]), node);
                                }
                            }
                        }
                        //上线通知操作，当之前为长连接UnAvailable且Presence为空时并且表示上线操作，则弹出上线消息
                        if(leve==0 && AgsConnection.CurrentAgsConnection.AgentPresence.ContainsKey(Util.CheckIsWebJid(jid.ToString())) 
                            && AgsConnection.CurrentAgsConnection.AgentPresence[Util.CheckIsWebJid(jid.ToString())].Type ==PresenceType.unavailable 
                            && (int)presType ==-1)
                        {
                            System.Drawing.Image userPhoto = null;
                            string nodeText = string.Empty;
                            // The contact photo is optional; without an account or photo bytes the
                            // popup is shown with a null image.
                            RegisterAccount account = m_Frm_Main.m_RosterOperation.m_RosterManager.SearchUserInfo<RegisterAccount>(jid);
                            if (account != null && account.UserPhoto != null)
                                userPhoto = Util.ConvertBytesToImage(account.UserPhoto);
                            nodeText = node.Text;
                            ToolBox.Play(SoundType.Logout);
                            // The popup depends on IsNewLoginCue, while the sound above plays
                            // either way.
                            if (ToolBox.CruuOther.IsNewLoginCue)
                            {
                                //闪图片设置  
                                MessageInfo nlMsgInfo = Util.DisplayInfo("上线通知", "你的好友：\n\n" + nodeText + " \n\n刚刚上线了", userPhoto, 5, jid, RemindType.Clinet);                                   
                                nlMsgInfo.onClientInfo += new IxdaVia.UI.MessageInfo.MyEventHandler(m_Frm_Main.m_AgsOperation.msgInfo_onClientInfo);
                            }                                                        
                        }
                        // Stops after the first matching group so a JID is updated once per call.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the tree update is written to 未处理异常.log and not rethrown, so a
                // bad node or missing cache entry does not break presence handling.
                Util.WriterLog(ex.ToString(),"未处理异常.log");
            }
        }
        /// <summary>
        /// 寻找最后一个在线节点
        /// </summary>
        /// <param name="treeNode"></param>
        /// <returns></returns>
        private int GetLastOnlineByIndex(TreeNode treeNode)
        {
            // Returns the position of the first child whose ImageIndex is 16, or Nodes.Count when
            // none has it. For children with icons [30, 16, 16] the result is 1; for [30, 31] it
            // is 2, so Insert appends at the end.
            int Index = 0;
            for (; Index < treeNode.Nodes.Count; Index++)
            {
                TreeNode node = treeNode.Nodes[Index];
                if (node.ImageIndex==16)
                {
                    break;
                }
            }
            return Index;
        }
        /// <summary>
        /// 对坐席操作进行操作
        /// </summary>
        /// <param name="agent"></param>
        internal void SetAgentInfo(AgentStatus agent)
        {
            // Finds the agent's node under root 0 by normalized JID; only the first group
            // containing it is considered.
            TreeNode newNode = null;
            foreach (TreeNode node in m_Frm_Main.treeViewInstant.Nodes[0].Nodes)
            {
                if (node.Nodes.ContainsKey(Util.CheckIsWebJid(agent.AgentJid.ToString())))
                {
                    newNode = node.Nodes[Util.CheckIsWebJid(agent.AgentJid.ToString())];
                    break;
                }
            }
            if (newNode != null)
            {
                TreeNode deptNode = newNode.Parent;
                // A department change is handled by deleting the node and letting
                // InittreeViewInstant place it again; a same-department update only refreshes the
                // display name.
                if (!deptNode.Text.Equals(agent.DeptName))
                {
                    newNode.Remove();
                    // A department node left with no children is removed so empty groups do not
                    // stay in the tree.
                    if (deptNode.Nodes.Count <= 0)
                    {
                        deptNode.Remove();
                    }
                    m_Frm_Main.InittreeViewInstant(agent);
                }
                else
                    newNode.Text = agent.NickName;
            }
            else
            {
                // Agents not yet in the tree are added through the same InittreeViewInstant path.
                m_Frm_Main.InittreeViewInstant(agent);
            }
        }
        /// <summary>
        /// 对于修改的坐席，在树形模式中删除并重载
        /// </summary>
        internal void DelTreeNode(AgentStatus agent)
        {
            // Same lookup as SetAgentInfo: first group under root 0 holding the normalized JID.
            TreeNode newNode = null;
            foreach (TreeNode node in m_Frm_Main.treeViewInstant.Nodes[0].Nodes)
            {
                if (node.Nodes.ContainsKey(Util.CheckIsWebJid(agent.AgentJid.ToString())))
                {
                    newNode = node.Nodes[Util.CheckIsWebJid(agent.AgentJid.ToString())];
                    break;
                }
            }
            if (newNode != null)
            {
                TreeNode deptNode = newNode.Parent;
                newNode.Remove();
                // Empty department nodes are removed together with the last agent.
                if (deptNode.Nodes.Count <= 0)
                {
                    deptNode.Remove();
                }
            }
            // The local Agent records are deleted whether or not a tree node was found, matching
            // on the normalized JID of both sides.
            FaqLocalDBHelper.AccountManager.DeleteObjects<Agent>(delegate(Agent agentTemp) { return Util.CheckIsWebJid(agentTemp.Jid.ToString()).Equals(Util.CheckIsWebJid(agent.AgentJid.ToString())); });
        }
        /// <summary>
        /// 处理custPresenceCache中的状态状态信息
        /// </summary>
        internal void ShowNewPresence()
        {
            // Replays every cached agent presence into the tree, choosing root 0 or 1 per entry.
            int idxCp, idxMy;
            foreach (string item in AgsConnection.CurrentAgsConnection.AgentPresence.Keys)
            {
                idxCp = item.IndexOf("_");
                // Both the cache key and the own bare JID are split at their first underscore.
                idxMy = AgsConnection.CurrentAgsConnection.MyJid.Bare.IndexOf("_");
                //处理缓存中的坐席状态
                if (idxCp > 0 && idxMy > 0 && item.Substring(idxCp + 1).ToLower() == AgsConnection.CurrentAgsConnection.MyJid.Bare.Substring(idxMy + 1).ToLower())
                {
                    SetPresence(AgsConnection.CurrentAgsConnection.AgentPresence[item].Type, AgsConnection.CurrentAgsConnection.AgentPresence[item].Show, AgsConnection.CurrentAgsConnection.AgentPresence[item].From, m_Frm_Main.treeViewInstant, 0);
                }
                else
                {
                    SetPresence(AgsConnection.CurrentAgsConnection.AgentPresence[item].Type, AgsConnection.CurrentAgsConnection.AgentPresence[item].Show, AgsConnection.CurrentAgsConnection.AgentPresence[item].From, m_Frm_Main.treeViewInstant, 1);
                }
            }
        }
        //修改界面状态
        internal void SetStatusbar(DevExpress.XtraBars.BarStaticItem barItem, string caption, string hint, int imgIndex)
        {
            // Sets image, caption and tooltip of one DevExpress bar item in one call.
            barItem.ImageIndex = imgIndex;
            barItem.Caption = caption;
            barItem.Hint = hint;
        }

        //同步修改部门
        internal void UpdateTreetDepartment(string oldD, string newD)
        {
            // Only department nodes directly under root 0 are searched, and only the first node
            // whose text equals oldD is renamed.
            TreeNode nodeUse = m_Frm_Main.treeViewInstant.Nodes[0];
            foreach (TreeNode node in nodeUse.Nodes)
            {
                if (node != null && node.Text.Equals(oldD))
                {
                    node.Text = newD;
                    break;
                }
            }

        }
        internal void UpdateAgentListDepartment(string oldD, string newD)
        {
            // Unlike the tree rename, every cached agent whose DeptName equals oldD is updated,
            // skipping null entries and null names.
            foreach (AgentStatus item in Util.AgentAll.Values)
            {
                if (item != null && item.DeptName != null && item.DeptName.Equals(oldD))
                {
                    item.DeptName = newD;
                }
            }
        }
        /// <summary>
        /// 解析取得的坐席列表
        /// </summary>
        /// <param name="iq"></param>
        internal void ParseAgent(IQ iq)
        {
            // The faqlibstatus attribute is optional; when absent the knowledge base features are
            // turned off.
            bool  strFaqlibstatus=false;
            if (iq.HasAttribute("faqlibstatus"))
             {
                  strFaqlibstatus = iq.GetAttributeBool("faqlibstatus");
             }
            UseFaq(strFaqlibstatus);//是否启用KBS
            //是否随登陆启动KBS
            if ("1".Equals(JALLEVIO.Login.XmlUpdate.GetXmlString(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "IsAutoLoginKBS", null, false)))
            {
                StartManagerKBS();
            }            
            Agent currUser = Util.MyUser;
            // Non-Creater users get their group map cleared and rights reapplied through
            // SetRights; Creater users get the admin items instead. With no current user neither
            // branch runs.
            if (currUser != null && currUser.Role != Role.Creater)
            {                
                DataAssembly._dicUserGroup.Clear();
                m_Frm_Main.SetRights();
            }
           //是管理员 添加项
            if (currUser != null && currUser.Role == Role.Creater)
            {
                m_Frm_Main.m_ComOperation.InitCallManage();//初始化话务管理
                m_Frm_Main.b5000901.Visibility=DevExpress.XtraBars.BarItemVisibility.Always;
                m_Frm_Main.b50010.Enabled=true;
                m_Frm_Main.b500123.Enabled=true;
                m_Frm_Main.b500121.Enabled=true;
                m_Frm_Main.b500122.Enabled=true;
            }
            //是否是班组长 及ToolBar
            IsLeaderAgent(true);
        }
        internal void IsLeaderAgent(bool b)
        { 
            // One flag drives the b5000 button and the visibility of both leader popups together.
            m_Frm_Main.b5000.Enabled=b;      
            m_Frm_Main.popuSupervise.Visibility = b == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            m_Frm_Main.PopuGroupInform.Visibility = b == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }
        /// <summary>
        /// 设置托盘的图表片和状态信息
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="showType"></param>
        internal void SetNotifyIcon(string Text, ShowType showType, bool IsDIY)
        {
            // Each ShowType case sets its own tray icon; a value outside these five leaves the
            // current icon as it is.
            switch (showType)
            {
                case ShowType.NONE:
                    m_Frm_Main.m_NotifyIcon.Icon = MineTia.Resource.online;
                    break;
                case ShowType.away:
                    m_Frm_Main.m_NotifyIcon.Icon = MineTia.Resource.away;
                    break;
                case ShowType.chat:
                    m_Frm_Main.m_NotifyIcon.Icon = MineTia.Resource.chat;
                    break;
                case ShowType.dnd:
                    m_Frm_Main.m_NotifyIcon.Icon = MineTia.Resource.busy;
                    break;
                case ShowType.xa:
                    m_Frm_Main.m_NotifyIcon.Icon = MineTia.Resource.xa;
                    break;
            }
            {
                // IsDIY shows the caller's text as given. Otherwise a fixed label, the status text
                // in brackets and, on the next line, the department and user caption are combined.
                if (IsDIY)
                {
                    m_Frm_Main.m_NotifyIcon.Text = Text;
                }
                else
                {
                    string username = AgsConnection.CurrentAgsConnection.UserName;
                    
                    string strtmp = "calrivel UCDesk" + " [" + Text + "]" + "\n" + m_Frm_Main.barStaticItemDeptAndUser.Caption;
                    // NotifyIcon.Text throws ArgumentException above 63 characters, so a
                    // 70-character string is cut to its first 63.
                    if (strtmp.Length > 63)
                    {
                        strtmp = strtmp.Substring(0, 63);
                    }

                    m_Frm_Main.m_NotifyIcon.Text = strtmp;
                }
            }
        }
        /// <summary>
        /// 修改坐席状态
        /// </summary>
        /// <param name="showType"></param>
        internal void ChangStatus(ShowType showType)
        {
            // The status is stored in Util.CruuStatus and sent over the XMPP connection before the
            // linked clients are updated.
            Util.CruuStatus = showType;
            AgsConnection.CurrentAgsConnection.SetStatus(showType);
            // The caption comes from the status edit item's EditValue, which must be non-null at
            // this point.
            m_Frm_Main.barStaticItemState.Caption = "状态：" + m_Frm_Main.barEditItemState.EditValue.ToString();
            switch (showType)
            {
                // The same status is mirrored to ComSkype and ComQQ. dnd maps the QQ side to AWAY,
                // xa gives Offline and HIDDEN, and chat changes neither client.
                case ShowType.NONE:
                    m_Frm_Main.m_ComOperation.ComSkype.SkypeIm.SetStatus(LannoZo.model.SkypeStatusType.Online);
                    m_Frm_Main.m_ComOperation.ComQQ.QqIm.SetStatus(LumaQQ.NET.QQStatus.ONLINE);
                    break;
                case ShowType.away:
                    m_Frm_Main.m_ComOperation.ComSkype.SkypeIm.SetStatus(LannoZo.model.SkypeStatusType.Away);
                    m_Frm_Main.m_ComOperation.ComQQ.QqIm.SetStatus(LumaQQ.NET.QQStatus.AWAY);
                    break;
                case ShowType.chat:
                    break;
                case ShowType.dnd:
                    m_Frm_Main.m_ComOperation.ComSkype.SkypeIm.SetStatus(LannoZo.model.SkypeStatusType.DND);
                    m_Frm_Main.m_ComOperation.ComQQ.QqIm.SetStatus(LumaQQ.NET.QQStatus.AWAY);
                    break;
                case ShowType.xa:
                    m_Frm_Main.m_ComOperation.ComSkype.SkypeIm.SetStatus(LannoZo.model.SkypeStatusType.Offline);
                    m_Frm_Main.m_ComOperation.ComQQ.QqIm.SetStatus(LumaQQ.NET.QQStatus.HIDDEN);
                    break;
            }
        }

        internal void LinkMenSendMail()
        {
            // Opens the mail composer with the contact's addresses only when that address list is
            // set.
            if (m_Frm_Main.m_ComOperation.ComLinkmen.Linkmen.LinkManEmails != null)
            {              
                m_Frm_Main.m_ComOperation.ComEmails.Emails.WriteEmails(m_Frm_Main.m_ComOperation.ComLinkmen.Linkmen.LinkManEmails);               
            }
        }

        /// <summary>
        /// 联系单中与客户创建即时通讯
        /// </summary>
        internal void LinkMenInstant()
        {
            if (m_Frm_Main.m_ComOperation.ComLinkmen.Linkmen.Jid != null)
            { 
                // Expands the instant-messaging group on the navigation bar when another menu is
                // active, then opens a chat form for the contact under its tree nickname.
                if (m_Frm_Main.m_cullMenuType!= menuType.即时通讯)
                { 
                    m_Frm_Main.navBarGroupInstant.Expanded = true;
                }
                string strNickName = GetNickNameByJid(m_Frm_Main.m_ComOperation.ComLinkmen.Linkmen.Jid);
                m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.add_ChatToolForm(strNickName, m_Frm_Main.m_ComOperation.ComLinkmen.Linkmen.Jid);
            }
        }

        /// <summary>
        /// 取昵称
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        internal string GetNickNameByJid(Jid jid)
        {
            // The tree is searched only when the JID's user part contains the own login name;
            // otherwise the user part is returned directly.
            bool isSearch = jid.User.Contains(AgsConnection.CurrentAgsConnection.UserName);
            foreach (TreeNode nodeRoot in m_Frm_Main.treeViewInstant.Nodes)
            {
                if (!isSearch)
                {
                    continue;
                }
                // Only the first root node is inspected, because the loop breaks after it; within
                // it the first group holding the normalized JID supplies the text.
                foreach (TreeNode nodeParent in nodeRoot.Nodes)
                {
                    if (nodeParent.Nodes[Util.CheckIsWebJid(jid.ToString())] != null)
                    {
                        return nodeParent.Nodes[Util.CheckIsWebJid(jid.ToString())].Text;
                    }
                }
                if (isSearch)
                {
                    break;
                }
            }
            // Fallback when no node matches, for example a contact not present in that root.
            return jid.User;
        }
        /// <summary>
        /// 初始化检查是否有短消息信息
        /// </summary>
        internal void CheckIsNewTask()
        { 
            // Works on an array snapshot so handling a message cannot change the collection being
            // iterated.
            agsXMPP.protocol.client.Message[] arrMessage = AgsConnection.CurrentAgsConnection.MsgCache.ToArray();
            if (arrMessage != null && arrMessage.Length > 0)
            {
                foreach (agsXMPP.protocol.client.Message msg in arrMessage)
                {
                    // Each cached message goes through the normal message handler with a null
                    // sender, one second apart, blocking the calling thread for one second per
                    // message.
                    m_Frm_Main.m_AgsOperation.m_xmppCon_FaqMessage(null, msg);
                    System.Threading.Thread.Sleep(1000);
                }
                // The cache is cleared only after all snapshot entries are replayed.
                AgsConnection.CurrentAgsConnection.MsgCache.Clear();
            }
        }


       
        

        /// <summary>
        /// 检查是否有未处理的服务
        /// </summary>
        internal void InitDisposeRequest()
        {
            // Fetches the requests selected by GetServiceRequestsByNoAcr and marks each with "1"
            // through UpdateRequest.
            List<ServiceRequest> list = DataAssembly.Request.GetServiceRequestsByNoAcr();      
            Agent currAgent = Util.MyUser as Agent;
            foreach (ServiceRequest request in list)
            {
                // Processing stops entirely at the first null entry, so later requests in the list
                // are left unchanged.
                if (request == null)
                    return;

                // The GUID "N" format gives 32 hex digits without hyphens; the same string is
                // passed to StopService.
                DataAssembly.Request.UpdateRequest(request.RequestID.ToString("N"), "1", null, null, null, null);
                StopService(request.RequestID.ToString("N"));
            }
        }

        private void StopService(string requestID)
        {
        }
        internal DateTime GetConversationOverTime(HistoryRecord historyRrd, DateTime tempDt)
        {
            // Sorts the chat lines by time with Comparistion and returns the last one's ChatTime
            // as the conversation end time.
            if (historyRrd.ChatContent != null && historyRrd.ChatContent.Count > 0)
            {
                historyRrd.ChatContent.Sort(Comparistion);
                // A null last entry or an empty or null list returns tempDt; a last entry with a
                // null ChatTime throws, since .Value is read.
                if (historyRrd.ChatContent[historyRrd.ChatContent.Count - 1] != null)
                    return historyRrd.ChatContent[historyRrd.ChatContent.Count - 1].ChatTime.Value;
                else
                    return tempDt;
            }
            else
                return tempDt;
        }

        /// <summary>
        /// 取比较值
        /// </summary>
        /// <param name="chatCtentP"></param>
        /// <param name="chatCtentN"></param>
        /// <returns></returns>
        internal static int Comparistion(ChatContent chatCtentP, ChatContent chatCtentN)
        {
            // Earlier times return -1 and everything else, including equal times, returns 1. When
            // either item is null the result is -1, so for example comparing null with an item
            // orders null first.
            if (chatCtentP != null && chatCtentN != null)
            {
                if (chatCtentP.ChatTime < chatCtentN.ChatTime)
                    return -1;
                else
                    return 1;
            }
            return -1;
        }

        /// <summary>
        /// 设置页面是否启用KBS
        /// </summary>
        /// <param name="b"></param>
        internal void UseFaq(bool b)
        {
            // The same flag drives the form property, the shared-knowledge button b400026 and the
            // history panel's knowledge-base entry.
            m_Frm_Main.IsUserFaq = b;//是否启用KBS
            m_Frm_Main.b400026.Enabled = b;//共享业务知识
            m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.OpenKbs(b);//KBS开打咨询
        }
        /// <summary>
        /// 设置ToolBar状态并做初始化
        /// </summary>
        /// <param name="type"></param>
        internal void SetTool(menuType type)
        {
            // Every toolbar link is passed to SetMenu with the menu type's name before the
            // per-menu setup runs.
            for (int i = 0; i < m_Frm_Main.MainToolBar.LinksPersistInfo.Count; i++)
            {
                LinkPersistInfo barLink = m_Frm_Main.MainToolBar.LinksPersistInfo[i];
                m_Frm_Main.SetMenu(barLink, type.ToString());
            }
            switch (type)
            {
                case menuType.即时通讯:
                    m_Frm_Main.treeViewInstant.ExpandAll();
                    // Errors from loading the local bulletin or refreshing the list height are
                    // swallowed, so switching to the chat view still completes.
                    try
                    {
                        m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.InitBulletin();//加载本地公告信息
                        //刷新坐席列表高度
                        m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.SetCurrHeight();
                    }
                    catch
                    { }
                    break;
                case menuType.通讯簿:
                    m_Frm_Main.treeViewNote.ExpandAll();
                    break;
                case menuType.邮件:
                    m_Frm_Main.treeViewMail.ExpandAll();
                    break;
                case menuType.任务中心:
                    break;
                case menuType.会议:
                    break;
                case menuType.QQ:
                    break;
                case menuType.SKYPE:
                    break;
                default:
                    break;
            }
            // Recorded last; ReceiveMsg and LinkMenInstant compare against this value to decide
            // whether the chat view is showing.
            m_Frm_Main.m_cullMenuType = type;
        }
        /// <summary>
        /// 设置下方状态栏
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="C"></param>
        internal void SetStatus(string A,string B,string C)
        {
            // Each argument fills one of the three status bar captions, A to C in order.
            m_Frm_Main.barStaticItemA.Caption = A;
            m_Frm_Main.barStaticItemB.Caption = B;
            m_Frm_Main.barStaticItemC.Caption = C;
        }
        /// <summary>
        /// 测试windows界面状态
        /// </summary>
        /// <param name="AHandle"></param>
        /// <returns></returns>
        public bool WindowPall(IntPtr AHandle)
        {
            // A hidden window returns false at once, before any device context is taken.
            if (!IsWindowVisible(AHandle))//程序未显然
                return false;
            //取可视窗口矩阵
            System.IntPtr i = GetWindowDC(AHandle);//取窗口和设备关联句柄
            try
            {
                System.Drawing.Rectangle cRect = new System.Drawing.Rectangle();
                //取矩阵
                GetClipBox(i, ref cRect);
                // Rectangle's fields are laid out as X, Y, Width, Height, so GetClipBox writes
                // left, top, right and bottom into them. Width minus Left is therefore the clip
                // box width. True means both width and height are zero or less, meaning no part of
                // the window is visible.
                return ((cRect.Width - cRect.Left <= 0) && (cRect.Height - cRect.Top <= 0));
            }
            finally
            {
                // The device context from GetWindowDC is released in finally, so it is freed even
                // if GetClipBox throws.
                ReleaseDC(AHandle, i);//释放关联句柄
            }
        }
    }
}
