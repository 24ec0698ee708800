/*
 * Joins one XMPP multi-user chat room and runs its chat view: room messages, the member list, the
 * subject, the owner list and one private-chat tab per member. The constructor splits the room JID
 * into room and chat-point ids, loads room data for the password and log name, sets the non-admin
 * layout, and then Init registers message and presence grabbers for the room before sending the
 * join presence. Every network callback re-posts itself to the UI thread and then updates shared
 * state: dicUserPresence (nick to latest presence), lstRoomUser, lstAdmin and dicTab (real bare
 * JID to private tab). A 500 ms timer blinks the icons of tabs queued in lstReceiveMsgJid until
 * each is selected. Close leaves the room and drops the grabbers, and sbtnClose_Click then raises
 * OnFrmClose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.x.muc;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DataHandler;

namespace JALLEVIO.Group
{
    public partial class UcSiteIMRoom : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// MessageCallback raises this with type 1 and the room JID as name after each message it
        /// handles.
        /// </summary>
        public delegate void ReceiveMessageHandler(int type, String name);
        private ReceiveMessageHandler receiveMessageHandler;
        /// <summary>
        /// Custom accessors keep subscribers in receiveMessageHandler, which MessageCallback
        /// invokes directly after a null check.
        /// </summary>
        public event ReceiveMessageHandler OnReceiveMessage
        {
            add { this.receiveMessageHandler = (ReceiveMessageHandler)Delegate.Combine(this.receiveMessageHandler, value); }
            remove { this.receiveMessageHandler = (ReceiveMessageHandler)Delegate.Remove(this.receiveMessageHandler, value); }
        }
        /// <summary>
        /// Keyed by room nick (the resource of the presence's From) and holding that occupant's
        /// latest available presence; unavailable presences remove the entry. A member's real JID
        /// is read from its MucUser.Item.Jid, so private chat, add-friend and kick checks need an
        /// entry here.
        /// </summary>
        private Dictionary<string, agsXMPP.protocol.client.Presence> dicUserPresence = new Dictionary<string, Presence>();

        /// <summary>
        /// sbtnClose_Click raises this with the control's Name after leaving the room.
        /// </summary>
        public delegate void FrmClose(string name);

        /// <summary>
        /// Key is the member's real bare JID in lower case, value the tab page hosting its
        /// UcPersonalChat. The page Name and the chat control Name are set to the same key, and
        /// ucPChat_OnFrmClose, tsmiClose_Click and the blink queue all look pages up by it.
        /// </summary>
        private Dictionary<string, XtraTabPage> dicTab = new Dictionary<string, XtraTabPage>();

        /// <summary>
        /// Turns true on the first available presence, so the entered-room log line is written once
        /// for each control.
        /// </summary>
        private bool isLogin = false;
        private string roomJid = String.Empty;
        /// <summary>
        /// The nick the room currently knows this client by; it changes only when a 303 status
        /// confirms a rename, while txtMyNick holds the requested one.
        /// </summary>
        private string myNick = String.Empty;
        /// <summary>
        /// Set from this client's own presence when it carries owner affiliation, and cleared when
        /// that changes to none.
        /// </summary>
        private bool isAdmin = false;

        private List<Presence> lstAdminPres = new List<Presence>();

        /// <summary>
        /// Stays null when chatPointID is not a non-zero integer; Init then uses the derived
        /// password, and the log methods' catch blocks absorb the failure, so nothing is logged.
        /// </summary>
        private DataHandler.SNSSInfoMan.SubjectRoom roomData;

        /// <summary>
        /// Both ids stay empty unless GetChatPointID finds at least three underscore-separated
        /// parts in the room JID.
        /// </summary>
        private string chatPointID = String.Empty;
        private string roomID = String.Empty;
        private FrmClose frmCloseHandler;

        public event FrmClose OnFrmClose
        {
            add { this.frmCloseHandler = (FrmClose)Delegate.Combine(this.frmCloseHandler, value); }
            remove { this.frmCloseHandler = (FrmClose)Delegate.Remove(this.frmCloseHandler, value); }
        }
        /// <summary>
        /// The order matters: chatPointID must be parsed before GetRoomData can look up the room,
        /// and roomData must be loaded before Init chooses the join password.
        /// </summary>
        public UcSiteIMRoom( string _roomJid)
        {
            InitializeComponent();

            roomJid = _roomJid;

            this.GetChatPointID(roomJid);

            this.GetRoomData();

            // Starts in the non-admin layout; PresenceCallback switches to the admin one once the
            // room reports this client as owner.
            MyRoleIsNoAdmin();

            // The control's window is made on this thread before the room answers, so that its
            // answers are handed to this thread (InvokeRequired) rather than drawn from the network's.
            CreateControl();
            // Sends the join presence, so the room's answers can start arriving at once.
            Init();
        }

        private void GetChatPointID(string rJid)
        {
            ///获取chatPointID
            string[] ss = rJid.Split(new char[] { '_' });
            if (ss != null && ss.Length > 2 && !string.IsNullOrEmpty(ss[1]))
            {
                roomID = ss[0];
                chatPointID = ss[1];
            }
        }

        /// <summary>
        /// TryParse leaves id at 0 when it fails, so an empty, non-numeric or "0" chatPointID skips
        /// the lookup and roomData stays null.
        /// </summary>
        private void GetRoomData()
        {
            int id = 0;
            int.TryParse(chatPointID, out id);
            if (id != 0)
            {
                roomData = DataHandler.DataAssembly.SNSSInfoHandler.GetAGroupRoomAllInfo(id);
            }
        }
        /// <summary>
        /// The grabbers are registered before the join presence is sent, so the room's answers to
        /// it reach MessageCallback and PresenceCallback. BareJidComparer matches every resource of
        /// the room JID, so every occupant (room/nick) is routed here.
        /// </summary>
        public void Init()
        {
            IxdaVia.AgsConnection.CurrentAgsConnection.MsgGrabber.Add(new Jid(roomJid), new agsXMPP.Collections.BareJidComparer(), new MessageCB(MessageCallback), null);
            IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon.PresenceGrabber.Add(new Jid(roomJid), new agsXMPP.Collections.BareJidComparer(), new PresenceCB(PresenceCallback), null);
            Presence p = new Presence();
            Jid j = new Jid(roomJid);
            // The fallback password is the MD5 of chatPointID, the company id and a fixed suffix;
            // btnModifySubject derives the same value for the web service.
            string _pass = DataHandler.DataAssembly.GetStrMd5(chatPointID + IxdaVia.Util.MyUser.CompanyID.ToString() + "YOUR_ROOM_PASSWORD_SALT");
            // The Muc child marks this presence as a room join and carries the password, taken
            // from roomData when it has one.
            Muc muc = new Muc();
            //通过数据库修改
            if (roomData != null && !string.IsNullOrEmpty(roomData.RoomPassword))
            {
                muc.AddTag("password", roomData.RoomPassword);
            }
            else
            {
                muc.AddTag("password", _pass);
            }

            p.AddChild(muc);
            // The agent display name is used as the nick, with the connection's user name when it
            // is empty.
            string nickName = IxdaVia.Util.MyUser.AgentDisplayName;
            if (String.IsNullOrEmpty(nickName))
            {
                nickName = IxdaVia.AgsConnection.CurrentAgsConnection.UserName;
            }
            // The occupant address is room/nick, so the nick travels as the resource of the
            // presence's To.
            j.Resource = nickName;
            myNick = nickName;
            p.To = j;

            IxdaVia.AgsConnection.CurrentAgsConnection.Send(p);
            txtMyNick.Text = myNick;
            // Asks the room for its info form so the subject box is filled on entry.
            GetRoomInfo();
        }

        /// <summary>
        /// Sends unavailable presence to the room to leave it, then removes both grabbers so later
        /// stanzas from the room no longer reach this control. It does not raise OnFrmClose;
        /// sbtnClose_Click does.
        /// </summary>
        public void Close()
        {
            /////退出聊天房间
            Presence pres = new Presence();
            pres.To = new Jid(roomJid);
            pres.Type = PresenceType.unavailable;
            IxdaVia.AgsConnection.CurrentAgsConnection.Send(pres);
            IxdaVia.AgsConnection.CurrentAgsConnection.MsgGrabber.Remove(new Jid(roomJid));
            IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon.PresenceGrabber.Remove(new Jid(roomJid));
        }
        /// <summary>
        /// Callback method used by the sendMessageGrabber
        /// </summary>
        private void MessageCallback(object sender, agsXMPP.protocol.client.Message msg, object data)
        {
            //////如果不在UI线程调用输出消息方法
            UcPersonalChat ucPChat;
            // The empty catch means any exception in handling a message is discarded, and that
            // message is dropped.
            try
            {
                // The connection calls this off the UI thread; it re-posts itself with BeginInvoke
                // and returns, so the code below runs only on the UI thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MessageCB(MessageCallback), new object[] { sender, msg, data });
                    return;
                }

                if (msg.Type == MessageType.groupchat)
                {
                    // A groupchat message without a nick resource comes from the room itself and
                    // is ignored.
                    if (msg.From == null || msg.From.Resource == null || msg.From.Resource == "")
                    {
                        return;
                    }
                    // A message carrying a Subject is a subject change, not chat, and it returns
                    // before reaching the transcript. It is applied only when it has no delay
                    // element. "null" is the marker btnModifySubject sends for an empty subject,
                    // and it maps back to an empty box.
                    if (msg.Subject != null)
                    {
                        if (msg.XDelay == null)
                        {
                            if (msg.Subject == "null")
                            {
                                txtSubject.Text = "";
                            }
                            else
                            {
                                txtSubject.Text = msg.Subject;
                            }
                        }
                        return;
                    }
                    // Produces lines such as "[14:05] alice 说： hi" using the local receive time,
                    // so messages replayed from history get the current time too.
                    txtRoomMsg.AppendText("[" + DateTime.Now.ToString("HH:mm") + "] " + msg.From.Resource + " 说： " + msg.Body + "\r\n");

                    // chkWriteLog starts checked in the designer, so logging is on until the user
                    // clears it.
                    if (chkWriteLog.Checked)
                    {
                        WriterChatLog("[" + DateTime.Now.ToString("HH:mm") + "] " + msg.From.Resource + " 说： " + msg.Body);
                    }

                    // Page index 0 is the group page; when another tab is showing, the group key
                    // is queued and the timer starts blinking its icon.
                    if (xtraTabControl2.SelectedTabPageIndex != 0)
                    {
                        lstReceiveMsgJid.Add("xtpgroup");
                        timer1.Enabled = true;
                    }
                }
                else if (msg.Type == MessageType.chat)
                {
                    // Private messages arrive from room/nick. AddUcPersonalChat creates and
                    // selects a tab only when the nick has a stored presence, keyed by the
                    // member's real bare JID.
                    if (!dicUserPresence.ContainsKey(msg.From.Resource))
                    {
                        AddUcPersonalChat(msg.From.Resource);
                    }
                    else
                    {
                        if (!dicTab.ContainsKey(dicUserPresence[msg.From.Resource].MucUser.Item.Jid.Bare.ToLower()))
                        {
                            AddUcPersonalChat(msg.From.Resource);
                        }
                    }
                    // Each private tab's first control is the UcPersonalChat added by
                    // AddUcPersonalChat, and it displays the message.
                    if (dicTab.ContainsKey(dicUserPresence[msg.From.Resource].MucUser.Item.Jid.Bare.ToLower()))
                    {
                        ucPChat = (UcPersonalChat)dicTab[dicUserPresence[msg.From.Resource].MucUser.Item.Jid.Bare.ToLower()].Controls[0];
                        ucPChat.ReceiveMsg(msg);
                    }
                    // Pages are named by lower-cased real bare JID, so this compares against the
                    // selected page's Name. The key is queued only once and the timer is started.
                    if (xtraTabControl2.SelectedTabPage.Name != dicUserPresence[msg.From.Resource].MucUser.Item.Jid.Bare.ToLower())
                    {
                        if (!lstReceiveMsgJid.Contains(dicUserPresence[msg.From.Resource].MucUser.Item.Jid.Bare.ToLower()))
                        {
                            lstReceiveMsgJid.Add(dicUserPresence[msg.From.Resource].MucUser.Item.Jid.Bare.ToLower());

                            timer1.Enabled = true;
                        }
                    }
                }
                // Raised for groupchat and chat messages alike, once the branch above has run
                // without throwing.
                if (receiveMessageHandler != null)
                {
                    receiveMessageHandler(1, roomJid);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keys of tabs whose icons should blink: "xtpgroup" for the group page or a dicTab key.
        /// timer1_Tick reads it, and xtraTabControl2_SelectedPageChanged removes a key when its
        /// page is shown.
        /// </summary>
        public List<string> lstReceiveMsgJid = new List<string>();


        /// <summary>
        /// Presences from every room occupant arrive here and are re-posted to the UI thread;
        /// exceptions after that are discarded by the catch.
        /// </summary>
        private void PresenceCallback(object sender, Presence pres, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PresenceCB(PresenceCallback), new object[] { sender, pres, data });
                return;
            }

            try
            {
                // A presence from the bare room JID has no nick and is ignored.
                if (pres.From.Resource == "")
                {
                    return;
                }

                // An owner presence whose real JID equals this client's full JID
                // (case-insensitive) switches to the admin view and fetches the full owner list.
                // The owner's user part is added to lstAdmin in any case.
                if (pres.MucUser != null && pres.MucUser.Item.GetAttribute("affiliation") == "owner")
                {
                    if (pres.MucUser.Item.Jid.ToString().ToLower() == IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.ToString().ToLower())
                    {
                        isAdmin = true;
                        GetOwnerList();
                        MyRoleIsAdmin();
                    }

                    if (!lstAdmin.Items.Contains(pres.MucUser.Item.Jid.User.ToLower()))
                    {
                        lstAdmin.Items.Add(pres.MucUser.Item.Jid.User.ToLower());
                    }
                }
                // Affiliation "none" for a listed admin removes it, and if that admin is this
                // client the view returns to the non-admin layout.
                if (pres.MucUser != null && pres.MucUser.Item.GetAttribute("affiliation") == "none" && lstAdmin.Items.Contains(pres.MucUser.Item.Jid.User.ToLower()))
                {
                    lstAdmin.Items.Remove(pres.MucUser.Item.Jid.User.ToLower());

                    if (pres.MucUser.Item.Jid.ToString().ToLower() == IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.ToString().ToLower())
                    {
                        isAdmin = false;
                        MyRoleIsNoAdmin();
                    }
                }

                switch (pres.Type)
                {
                    case PresenceType.available:
                        // The nick is added only once; later presences from the same nick only
                        // refresh its dicUserPresence entry.
                        if (!lstRoomUser.Items.Contains(pres.From.Resource))
                        {
                            // This client's own nick is kept at the top of the list.
                            if (pres.From.Resource == txtMyNick.Text.Trim())
                            {
                                lstRoomUser.Items.Insert(0, pres.From.Resource);
                            }
                            else
                            {
                                lstRoomUser.Items.Add(pres.From.Resource);
                            }
                        }

                        // Keeping the latest presence keeps the MucUser role, affiliation and real
                        // JID current for the menus and private tabs.
                        if (dicUserPresence.ContainsKey(pres.From.Resource))
                        {
                            dicUserPresence[pres.From.Resource] = pres;
                        }
                        else
                        {
                            dicUserPresence.Add(pres.From.Resource, pres);
                        }

                        // With three members listed the label reads "房间成员列表(3)：".
                        lblRoomUserTitle.Text = "房间成员列表(" + lstRoomUser.Items.Count.ToString() + ")：";
                        if (!isLogin)
                        {
                            isLogin = true;
                            WriterChatLog("[" + DateTime.Now.ToString("HH:mm") + "] -------------------------进入房间---------------------------");
                        }
                        break;
                    case PresenceType.unavailable:
                        // Status 303 on the old nick's unavailable presence marks a nick change, so
                        // the new nick only becomes myNick once the room confirms it.
                        if (pres.From.Resource == myNick && pres.MucUser != null && pres.MucUser.Status != null && pres.MucUser.Status.Code.ToString() == "303")
                        {
                            MessageBox.Show("修改昵称成功！");
                            myNick = txtMyNick.Text.Trim();
                        }
                        /// 已有成员推出聊天室
                        if (lstRoomUser.Items.Contains(pres.From.Resource))
                        {
                            // Also runs for the old nick in a rename; the new nick comes back as a
                            // separate available presence.
                            lstRoomUser.Items.Remove(pres.From.Resource);

                            if (dicUserPresence.ContainsKey(pres.From.Resource))
                            {
                                // An open private tab for the departed member stays open, but its
                                // icon becomes index 3, the one ReSetTabImage uses for absent
                                // members.
                                if (dicUserPresence[pres.From.Resource].MucUser != null && dicTab.ContainsKey(dicUserPresence[pres.From.Resource].MucUser.Item.Jid.Bare.ToLower()))
                                {
                                    dicTab[dicUserPresence[pres.From.Resource].MucUser.Item.Jid.Bare.ToLower()].ImageIndex = 3;
                                }
                                dicUserPresence.Remove(pres.From.Resource);
                            }

                            lblRoomUserTitle.Text = "房间成员列表(" + lstRoomUser.Items.Count.ToString() + ")：";
                        }
                        break;
                    // A conflict error means the requested nick is taken, so txtMyNick reverts to
                    // myNick. "notauthorized" means a wrong join password, and the control leaves
                    // through sbtnClose_Click, which also raises OnFrmClose.
                    case PresenceType.error:
                        if (pres.Error.Condition.ToString().ToLower() == "conflict")
                        {
                            MessageBox.Show("修改昵称失败！");
                            txtMyNick.Text = myNick;
                        }
                        if (pres.Error.Condition.ToString().ToLower() == "notauthorized")
                        {
                            MessageBox.Show("进入房间失败，原因：密码错误！");
                            sbtnClose_Click(null, null);
                        }

                        break;

                }

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Sends an iq get to the room in the muc#owner namespace, carrying one item with
        /// affiliation owner, and OnGetOwnerList handles the reply. A DiscoItemsIq is used only as
        /// the container: the query namespace is replaced, and the item's own namespace is cleared.
        /// Nothing is sent while disconnected.
        /// </summary>
        private void GetOwnerList()
        {
            if (IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon.XmppConnectionState == XmppConnectionState.Disconnected)
            {
                return;
            }

            agsXMPP.protocol.iq.disco.DiscoItemsIq disco = new agsXMPP.protocol.iq.disco.DiscoItemsIq(IqType.get);
            disco.To = new Jid(roomJid);

            disco.Query.Namespace = "http://jabber.org/protocol/muc#owner";
            agsXMPP.protocol.iq.disco.DiscoItem discoItem = new agsXMPP.protocol.iq.disco.DiscoItem();
            discoItem.Attributes.Add("affiliation", "owner");
            discoItem.Namespace = "";
            disco.Query.AddDiscoItem(discoItem);

            IxdaVia.AgsConnection.CurrentAgsConnection.SendIQGrabber(disco, new IqCB(OnGetOwnerList), null);
        }

        /// <summary>
        /// Rebuilds lstAdmin from scratch with the user part of each item whose affiliation is
        /// owner. This client's entry is inserted at index 0, so it sorts first.
        /// </summary>
        private void OnGetOwnerList(object sender, agsXMPP.protocol.client.IQ iq, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IqCB(OnGetOwnerList), new object[] { sender, iq, data });
                return;
            }

            lstAdmin.Items.Clear();

            agsXMPP.Xml.Dom.ElementList lst = iq.Query.SelectElements("item");
            if (lst != null && lst.Count > 0)
            {
                foreach (agsXMPP.Xml.Dom.Element node in lst)
                {
                    if (node.Attribute("affiliation") == "owner")
                    {
                        Jid jid = new Jid(node.Attribute("jid"));
                        if (node.Attribute("jid").ToLower() == IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.ToString().ToLower())
                        {
                            lstAdmin.Items.Insert(0, jid.User.ToLower());
                        }
                        else
                        {
                            lstAdmin.Items.Add(jid.User.ToLower());
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Sends a disco#info get to the room; the reply's data form carries the current subject,
        /// which OnGetRoomInfo reads.
        /// </summary>
        private void GetRoomInfo()
        {
            if (IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon.XmppConnectionState == XmppConnectionState.Disconnected)
            {
                return;
            }

            agsXMPP.protocol.iq.disco.DiscoInfoIq disco = new agsXMPP.protocol.iq.disco.DiscoInfoIq(IqType.get);
            disco.To = new Jid(roomJid);

            IxdaVia.AgsConnection.CurrentAgsConnection.SendIQGrabber(disco, new IqCB(OnGetRoomInfo), null);
        }

        /// <summary>
        /// Returns without change when the reply has no x form. The muc#roominfo_subject field goes
        /// into txtSubject, and the value "null" becomes an empty box.
        /// </summary>
        private void OnGetRoomInfo(object sender, agsXMPP.protocol.client.IQ iq, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IqCB(OnGetRoomInfo), new object[] { sender, iq, data });
                return;
            }

            agsXMPP.Xml.Dom.Element xnode = iq.Query.SelectSingleElement("x");
            if (xnode == null)
            {
                return;
            }

            agsXMPP.Xml.Dom.ElementList lst = xnode.SelectElements("field");

            foreach (agsXMPP.Xml.Dom.Element node in lst)
            {
                if (node.Attribute("var") == "muc#roominfo_subject")
                {
                    if (node.GetTag("value") == "null")
                    {
                        txtSubject.Text = "";
                    }
                    else
                    {
                        txtSubject.Text = node.GetTag("value");
                    }
                }
            }
        }
        /// <summary>
        /// Blank or whitespace-only text is not sent, and the text is trimmed. The message is not
        /// added to txtRoomMsg here; only MessageCallback appends, so own messages appear when the
        /// room sends them back.
        /// </summary>
        private void btnSendRoom_Click(object sender, EventArgs e)
        {
            if (txtSendRoom.Text.Trim().Length <= 0)
            {
                return;
            }

            agsXMPP.protocol.client.Message newMsg = new agsXMPP.protocol.client.Message();
            newMsg.GenerateId();
            newMsg.Type = MessageType.groupchat;
            newMsg.To = new Jid(roomJid);
            string realMsg = txtSendRoom.Text.Trim();

            newMsg.Body = realMsg;
            // Adds a custom time attribute holding the sender's local long time string.
            newMsg.SetAttribute("time", DateTime.Now.ToLongTimeString());
            IxdaVia.AgsConnection.CurrentAgsConnection.Send(newMsg);
            txtSendRoom.Text = "";
            txtSendRoom.Focus();
        }

        /// <summary>
        /// Only nicks with a stored presence get a tab. An existing tab for the same real JID is
        /// selected instead of duplicated. A new page shows the nick as its text and uses the
        /// lower-cased real bare JID as its Name, the chat control's Name and the dicTab key.
        /// </summary>
        private void AddUcPersonalChat(string nick)
        {
            if (dicUserPresence.ContainsKey(nick))
            {
                Presence p = dicUserPresence[nick];
                if (dicTab.ContainsKey(p.MucUser.Item.Jid.Bare.ToLower()))
                {
                    xtraTabControl2.SelectedTabPage = dicTab[p.MucUser.Item.Jid.Bare.ToLower()];
                }
                else
                {
                    xtraTabControl2.TabPages.Add(nick);
                    xtraTabControl2.TabPages[xtraTabControl2.TabPages.Count - 1].Name = p.MucUser.Item.Jid.Bare.ToLower();
                    xtraTabControl2.TabPages[xtraTabControl2.TabPages.Count - 1].ImageIndex = 2;
                    // The chat control gets the room's bare JID, the member's real bare JID, the
                    // member's nick and this client's current nick.
                    UcPersonalChat ucPchat = new UcPersonalChat(p.From.Bare, p.MucUser.Item.Jid.Bare.ToLower(), nick, myNick);
                    ucPchat.Name = p.MucUser.Item.Jid.Bare.ToLower();
                    ucPchat.OnFrmClose += new UcPersonalChat.FrmClose(ucPChat_OnFrmClose);
                    xtraTabControl2.TabPages[xtraTabControl2.TabPages.Count - 1].Controls.Add(ucPchat);
                    ucPchat.Dock = DockStyle.Fill;
                    dicTab.Add(p.MucUser.Item.Jid.Bare.ToLower(), xtraTabControl2.TabPages[xtraTabControl2.TabPages.Count - 1]);
                    xtraTabControl2.SelectedTabPage = dicTab[p.MucUser.Item.Jid.Bare.ToLower()];
                }
            }
        }
        /// <summary>
        /// 聊天窗口的关闭事件
        /// </summary>
        /// <param name="uName">产生聊天的用户名</param>
        private void ucPChat_OnFrmClose(string uName)
        {
            // uName is the dicTab key, which is the chat control's Name. The group page is never
            // removed this way.
            if (dicTab.ContainsKey(uName) && uName != "xtpgroup")
            {
                xtraTabControl2.TabPages.Remove(dicTab[uName]);
                dicTab.Remove(uName);
            }
        }
        /// <summary>
        /// Shows the nick editor and admin list, enables kicking and editing the subject, and moves
        /// the subject and member list down. At the designer height of 418 this puts the subject
        /// label at 34, the subject box at 51, the member title at 203 and the list at 219.
        /// </summary>
        private void MyRoleIsAdmin()
        {

            txtMyNick.Visible = true;
            btnModifyNick.Visible = true;
            label1.Visible = true;
            lstAdmin.Visible = true;
            tsmiKick.Visible = true;

            // The height is derived from the control's height: 418 - 234 = 184, so the list spans
            // 219 to 403.
            lstRoomUser.Height = this.Height - 234;

            lblRoomUserTitle.Location = new Point(label1.Location.X, 195 + 8);
            lstRoomUser.Location = new Point(lstAdmin.Location.X, 195 + 24);
            btnModifySubject.Visible = true;

            lblSubjectTitle.Location = new Point(label1.Location.X, 9 + 25);
            txtSubject.Location = new Point(lstAdmin.Location.X, 26 + 25);

            txtSubject.ReadOnly = false;
        }

        /// <summary>
        /// Hides the admin controls, makes the subject read-only and moves everything up: subject
        /// label at 9, box at 26, member title at 77, list at 93.
        /// </summary>
        private void MyRoleIsNoAdmin()
        {
            txtMyNick.Visible = false;
            btnModifyNick.Visible = false;
            label1.Visible = false;
            lstAdmin.Visible = false;
            tsmiKick.Visible = false;

            lblRoomUserTitle.Location = new Point(label1.Location.X, 77);
            lstRoomUser.Location = new Point(lstAdmin.Location.X, 93);

            // At the designer height of 418 the member list becomes 418 - 87 = 331 tall.
            lstRoomUser.Height = this.Height - 87;

            btnModifySubject.Visible = false;

            lblSubjectTitle.Location = new Point(label1.Location.X, 9) ;
            txtSubject.Location = new Point(lstAdmin.Location.X, 26 );

            txtSubject.ReadOnly = true;


        }

        /// <summary>
        /// Asks for confirmation, then sends a muc#admin set that gives the selected nick role
        /// none, which removes it from the room. The nick travels as callback data so OnKick can
        /// name it.
        /// </summary>
        private void tsmiKick_Click(object sender, EventArgs e)
        {
            if (lstRoomUser.SelectedItem != null)
            {
                if (MessageBox.Show("确定要把" + lstRoomUser.SelectedItem.ToString() + "踢出房间吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon.XmppConnectionState == XmppConnectionState.Disconnected)
                    {
                        return;
                    }

                    agsXMPP.protocol.iq.disco.DiscoItemsIq disco = new agsXMPP.protocol.iq.disco.DiscoItemsIq(IqType.set);
                    disco.To = new Jid(roomJid);

                    disco.Query.Namespace = "http://jabber.org/protocol/muc#admin";
                    agsXMPP.protocol.iq.disco.DiscoItem discoItem = new agsXMPP.protocol.iq.disco.DiscoItem();
                    discoItem.Attributes.Add("nick", lstRoomUser.SelectedItem.ToString());
                    discoItem.Attributes.Add("role", "none");
                    discoItem.Namespace = "";
                    disco.Query.AddDiscoItem(discoItem);

                    IxdaVia.AgsConnection.CurrentAgsConnection.SendIQGrabber(disco, new IqCB(OnKick), lstRoomUser.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Success needs no handling here: the kicked member's unavailable presence removes it from
        /// the list through PresenceCallback.
        /// </summary>
        private void OnKick(object sender, agsXMPP.protocol.client.IQ iq, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IqCB(OnKick), new object[] { sender, iq, data });
                return;
            }
            // The error reply is read for the nick of the echoed item, else the nick sent. The
            // message shown assumes failure means the target is an admin.
            if (iq.Type == IqType.error)
            {
                agsXMPP.Xml.Dom.Element node = iq.Query == null ? null : iq.Query.SelectSingleElement("item");
                string nick = node == null ? (string)data : node.Attribute("nick");
                MessageBox.Show("踢人操作失败，" + nick + "可能是管理员。");
            }
        }

        /// <summary>
        /// user is a bare user part, and the JID is built on this client's own server, e.g. "bob"
        /// becomes "bob@host". The affiliation set goes to the room in the muc#owner namespace, and
        /// OnAddAdmin reloads the owner list on success.
        /// </summary>
        public void AddAdmin(string user)
        {
            if (user == string.Empty)
            {
                return;
            }

            string j = user.ToLower() + "@" + IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.Server.ToLower();

            // lstAdmin holds lower-cased user parts, so the duplicate check compares user as given
            // against those entries.
            if (lstAdmin.Items.Contains(user))
            {
                MessageBox.Show("该用户已经是管理员！");
                return;
            }

            if (IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon.XmppConnectionState == XmppConnectionState.Disconnected)
            {
                return;
            }

            agsXMPP.protocol.iq.disco.DiscoItemsIq disco = new agsXMPP.protocol.iq.disco.DiscoItemsIq(IqType.set);
            disco.To = new Jid(roomJid);

            disco.Query.Namespace = "http://jabber.org/protocol/muc#owner";
            agsXMPP.protocol.iq.disco.DiscoItem discoItem = new agsXMPP.protocol.iq.disco.DiscoItem();
            discoItem.Attributes.Add("affiliation", "owner");
            discoItem.Attributes.Add("jid", j);
            discoItem.Namespace = "";
            disco.Query.AddDiscoItem(discoItem);

            IxdaVia.AgsConnection.CurrentAgsConnection.SendIQGrabber(disco, new IqCB(OnAddAdmin), null);
        }
        private void OnAddAdmin(object sender, agsXMPP.protocol.client.IQ iq, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IqCB(OnAddAdmin), new object[] { sender, iq, data });
                return;
            }

            if (iq.Type == IqType.error)
            {
                MessageBox.Show("添加管理员失败！");
            }
            if (iq.Type == IqType.result)
            {
                GetOwnerList();
            }
        }

        /// <summary>
        /// Sends the request only when user is currently listed in lstAdmin; setting the
        /// affiliation to none removes owner rights, and OnDelAdmin reloads the list on success.
        /// </summary>
        public void DelAdmin(string user)
        {
            if (user == string.Empty)
            {
                return;
            }

            string j = user.ToLower() + "@" + IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.Server.ToLower();

            if (lstAdmin.Items.Contains(user))
            {
                if (IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon.XmppConnectionState == XmppConnectionState.Disconnected)
                {
                    return;
                }

                agsXMPP.protocol.iq.disco.DiscoItemsIq disco = new agsXMPP.protocol.iq.disco.DiscoItemsIq(IqType.set);
                disco.To = new Jid(roomJid);

                disco.Query.Namespace = "http://jabber.org/protocol/muc#owner";
                agsXMPP.protocol.iq.disco.DiscoItem discoItem = new agsXMPP.protocol.iq.disco.DiscoItem();
                discoItem.Attributes.Add("affiliation", "none");
                discoItem.Attributes.Add("jid", j);
                discoItem.Namespace = "";
                disco.Query.AddDiscoItem(discoItem);

                IxdaVia.AgsConnection.CurrentAgsConnection.SendIQGrabber(disco, new IqCB(OnDelAdmin), null);
            }
        }
        private void OnDelAdmin(object sender, agsXMPP.protocol.client.IQ iq, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IqCB(OnDelAdmin), new object[] { sender, iq, data });
                return;
            }

            if (iq.Type == IqType.error)
            {
                MessageBox.Show("删除管理员失败！");
            }
            if (iq.Type == IqType.result)
            {
                GetOwnerList();
            }
        }

        /// <summary>
        /// Double-clicking a member opens or selects the private tab, except for this client's own
        /// nick.
        /// </summary>
        private void lstRoomUser_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lstRoomUser.SelectedItem == null)
            {
                return;
            }
            if (lstRoomUser.SelectedItem.ToString() != myNick)
            {
                AddUcPersonalChat(lstRoomUser.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// A right click selects the item under the cursor before the menu uses SelectedItem.
        /// Add-friend is enabled only when the member's real bare JID contains '_', and kick is
        /// disabled for members whose user part is in lstAdmin. No menu is shown for this client's
        /// own nick.
        /// </summary>
        private void lstRoomUser_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int index = lstRoomUser.IndexFromPoint(e.Location.X, e.Location.Y);

                if ((index >= 0) && (lstRoomUser.Items[index] != null))
                {
                    lstRoomUser.SelectedIndex = index;
                    if (dicUserPresence.ContainsKey(lstRoomUser.SelectedItem.ToString()))
                    {
                        if (dicUserPresence[lstRoomUser.SelectedItem.ToString()].MucUser.Item.Jid.Bare.Contains("_"))
                        {
                            tsmiAddFriend.Enabled = true;
                        }
                        else
                        {
                            tsmiAddFriend.Enabled = false;
                        }
                        if (lstAdmin.Items.Contains(dicUserPresence[lstRoomUser.SelectedItem.ToString()].MucUser.Item.Jid.User.ToLower()))
                        {
                            tsmiKick.Enabled = false;
                        }
                        else
                        {
                            tsmiKick.Enabled = true;
                        }
                    }
                    if (lstRoomUser.SelectedItem.ToString() != myNick)
                    {
                        cmsOpUserList.Show(Cursor.Position);
                    }
                }
            }
        }

        private void tsmiPersonalChat_Click(object sender, EventArgs e)
        {
            if (lstRoomUser.SelectedItem != null)
            {
                AddUcPersonalChat(lstRoomUser.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// After confirmation, adds the member's real JID to the roster with the room nick as its
        /// name, then requests a presence subscription to it.
        /// </summary>
        private void tsmiAddFriend_Click(object sender, EventArgs e)
        {
            if (lstRoomUser.SelectedItem != null)
            {
                if (dicUserPresence.ContainsKey(lstRoomUser.SelectedItem.ToString()))
                {
                    if (MessageBox.Show("您确定要加" + dicUserPresence[lstRoomUser.SelectedItem.ToString()].MucUser.Item.Jid.Bare + "为好友吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        XmppClientConnection xmppCon = IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon;

                        xmppCon.RosterManager.AddRosterItem(dicUserPresence[lstRoomUser.SelectedItem.ToString()].MucUser.Item.Jid, lstRoomUser.SelectedItem.ToString());
                        xmppCon.PresenceManager.Subscribe(dicUserPresence[lstRoomUser.SelectedItem.ToString()].MucUser.Item.Jid);
                    }
                }
            }
        }

        /// <summary>
        /// The menu always opens on a right click, but the delete item is visible only when the
        /// click landed on an admin entry.
        /// </summary>
        private void lstAdmin_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int index = lstAdmin.IndexFromPoint(e.Location.X, e.Location.Y);

                if ((index >= 0) && (lstAdmin.Items[index] != null))
                {
                    lstAdmin.SelectedIndex = index;
                    tsmiDelAdmin.Visible = true;
                }
                else
                {
                    tsmiDelAdmin.Visible = false;
                }
                cmsOpAdminList.Show(Cursor.Position);
            }
        }

        private void tsmiModifyMyNick_Click(object sender, EventArgs e)
        {
            if (lstAdmin.SelectedItem != null)
            {
                ///修改自已昵称
                MessageBox.Show("改自已昵称");
            }
        }

        /// <summary>
        /// The dialog receives this control and is shown modally; the instance is kept in the
        /// public frm_aa field.
        /// </summary>
        private void tsmiAddAdmin_Click(object sender, EventArgs e)
        {
            frm_aa = new Frm_AddAdmin(this);
            frm_aa.StartPosition = FormStartPosition.CenterScreen;
            frm_aa.ShowDialog();
        }

        public Frm_AddAdmin frm_aa;

        private void tsmiDelAdmin_Click(object sender, EventArgs e)
        {
            if (lstAdmin.SelectedItem != null)
            {
                if (MessageBox.Show("您确定要删除管理员" + lstAdmin.SelectedItem.ToString() + "吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    DelAdmin(lstAdmin.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// The close menu is offered only when a page other than the group page (index 0) is
        /// selected.
        /// </summary>
        private void xtraTabControl2_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && xtraTabControl2.TabPages.Count > 1)
            {
                if (xtraTabControl2.SelectedTabPageIndex > 0)
                {
                    cmsCloseTab.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Only pages whose first control is a UcPersonalChat are closed, so the group page, which
        /// holds other controls, is left alone.
        /// </summary>
        private void tsmiClose_Click(object sender, EventArgs e)
        {
            XtraTabPage _page = this.xtraTabControl2.SelectedTabPage;
            if (_page != null)
            {
                UcPersonalChat ucPchat = _page.Controls[0] as UcPersonalChat;

                if (ucPchat != null)
                {
                    if (dicTab.ContainsKey(ucPchat.Name))
                    {
                        dicTab.Remove(ucPchat.Name);
                        this.xtraTabControl2.TabPages.Remove(_page);
                    }
                }
            }
        }

        /// <summary>
        /// Requests a rename by sending presence to room/newNick. The result comes back through
        /// PresenceCallback: a 303 status on the old nick for success, a conflict error for
        /// failure.
        /// </summary>
        private void btnModifyNick_Click(object sender, EventArgs e)
        {
            if (txtMyNick.Text.Trim() != string.Empty)
            {
                Presence p = new Presence();
                Jid j = new Jid(roomJid);
                j.Resource = txtMyNick.Text.Trim();
                p.To = j;

                IxdaVia.AgsConnection.CurrentAgsConnection.Send(p);
            }
        }

        /// <summary>
        /// Every 500 ms each queued page's icon flips between image 0 and 1; any other image goes
        /// to 0 first. When the queue is empty the timer stops itself and every icon is reset.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (lstReceiveMsgJid.Count > 0)
            {
                XtraTabPage _page;
                foreach (string name in lstReceiveMsgJid)
                {
                    // "xtpgroup" stands for page 0; every other key is looked up in dicTab.
                    _page = name == "xtpgroup" ? xtraTabControl2.TabPages[0] : dicTab[name];

                    if (_page.ImageIndex == 0)
                    {
                        _page.ImageIndex = 1;
                    }
                    else
                    {
                        _page.ImageIndex = 0;
                    }
                }
            }
            else
            {
                timer1.Enabled = false;
                ReSetTabImage();
            }
        }

        /// <summary>
        /// Group page gets image 17; a private page gets 2 while its text (the nick) still has a
        /// stored presence, and 3 otherwise.
        /// </summary>
        private void ReSetTabImage()
        {
            if (xtraTabControl2.TabPages.Count > 0)
            {
                for (int i = 0; i < xtraTabControl2.TabPages.Count; i++)
                {
                    if (xtraTabControl2.TabPages[i].Name == "xtpgroup")
                    {
                        xtraTabControl2.TabPages[i].ImageIndex = 17;
                    }
                    else
                    {
                        if (dicUserPresence.ContainsKey(xtraTabControl2.TabPages[i].Text))
                        {
                            xtraTabControl2.TabPages[i].ImageIndex = 2;
                        }
                        else
                        {
                            xtraTabControl2.TabPages[i].ImageIndex = 3;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Showing a page ends its blinking: its key is removed from the queue and its icon is
        /// restored by the same rules as ReSetTabImage. The timer stops itself on a later tick once
        /// the queue is empty.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            XtraTabPage _page = xtraTabControl2.SelectedTabPage;
            if (_page != null)
            {
                if (lstReceiveMsgJid.Contains(_page.Name))
                {
                    lstReceiveMsgJid.Remove(_page.Name);

                    if (_page.Name == "xtpgroup")
                    {
                        _page.ImageIndex = 17;
                    }
                    else
                    {
                        if (dicUserPresence.ContainsKey(_page.Text))
                        {
                            _page.ImageIndex = 2;
                        }
                        else
                        {
                            _page.ImageIndex = 3;
                        }
                    }
                }
            }
        }

        private void tsmiRefect_Click(object sender, EventArgs e)
        {
            GetOwnerList();
        }

        /// <summary>
        /// 设置发言的Enter键值
        /// </summary>
        private void sbtEnter_Click(object sender, EventArgs e)
        {
            // Marks the active send key before the menu opens. The item texts begin with a space,
            // so " 按Enter发送" becomes "√按Enter发送", while the other item's tick turns back into a
            // space.
            if (IxdaVia.Util.CtrlEnter)
            {
                tsmiCtrlEnter.Text = tsmiCtrlEnter.Text.Replace(" ", "√");
                tsmiEnter.Text = tsmiEnter.Text.Replace("√", " ");
            }
            else
            {
                tsmiEnter.Text = tsmiEnter.Text.Replace(" ", "√");
                tsmiCtrlEnter.Text = tsmiCtrlEnter.Text.Replace("√", " ");

            }


            cmsEnter.Show(Cursor.Position.X, Cursor.Position.Y);

        }

        /// <summary>
        /// 菜单Enter的点击事件
        /// </summary>
        private void tsmiEnter_Click(object sender, EventArgs e)
        {
            this.SetSendMsgConfig(0);
        }

        /// <summary>
        /// 菜单ctrl+Enter的点击事件
        /// </summary>
        private void tsmiCtrlEnter_Click(object sender, EventArgs e)
        {
            this.SetSendMsgConfig(1);
        }
        /// <summary>
        /// 设置发送消息键值
        /// </summary>
        /// <param name="opertionType">0 表示Enter,1 表示ctrl+enter</param>
        private void SetSendMsgConfig(int opertionType)
        {
            // 0 selects Enter and 1 selects Ctrl+Enter; other values change nothing. The choice
            // goes into the shared IxdaVia.Util.CtrlEnter flag read by txtSendRoom_KeyDown and is
            // saved as key "Enter" in the user's PersonalConfig.Data. Any failure is ignored.
            try
            {
                switch (opertionType)
                {
                    case 0:
                        IxdaVia.Util.CtrlEnter = false;
                        tsmiEnter.Text = tsmiEnter.Text.Replace(" ", "√");
                        tsmiCtrlEnter.Text = tsmiCtrlEnter.Text.Replace("√", " ");
                        JALLEVIO.Login.XmlUpdate.SetXmlString(IxdaVia.Util.AppPath + IxdaVia.AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "Enter", null, "0", false);
                        break;
                    case 1:
                        IxdaVia.Util.CtrlEnter = true;
                        tsmiCtrlEnter.Text = tsmiCtrlEnter.Text.Replace(" ", "√");
                        tsmiEnter.Text = tsmiEnter.Text.Replace("√", " ");
                        JALLEVIO.Login.XmlUpdate.SetXmlString(IxdaVia.Util.AppPath + IxdaVia.AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "Enter", null, "1", false);
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// In Ctrl+Enter mode a plain Enter reaches the text box as a newline; otherwise Ctrl+Enter
        /// does. SuppressKeyPress stops the sending key from also inserting a newline.
        /// </summary>
        private void txtSendRoom_KeyDown(object sender, KeyEventArgs e)
        {
            if (IxdaVia.Util.CtrlEnter)
            {
                if (e.Control && e.KeyCode == Keys.Enter)
                {
                    this.btnSendRoom_Click(sender, e);
                    e.SuppressKeyPress = true;
                }
            }
            else
            {
                if (!e.Control && e.KeyCode == Keys.Enter)
                {
                    this.btnSendRoom_Click(sender, e);
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Also called with null arguments by PresenceCallback on a wrong password; the Name passed
        /// to subscribers identifies this control.
        /// </summary>
        private void sbtnClose_Click(object sender, EventArgs e)
        {
            Close();
            if (frmCloseHandler != null)
            {
                frmCloseHandler(this.Name);
            }
        }

        private void btnModifySubject_Click(object sender, EventArgs e)
        {
            // Sends the subject as a groupchat message to the room. An empty subject goes out as
            // the "null" marker, which MessageCallback and OnGetRoomInfo turn back into an empty
            // box.
            agsXMPP.protocol.client.Message message = new agsXMPP.protocol.client.Message(new Jid(roomJid));
            message.Type = MessageType.groupchat;
            message.Subject = txtSubject.Text;
            if (txtSubject.Text.Trim() == "")
            {
                message.Subject = "null";
            }
            IxdaVia.AgsConnection.CurrentAgsConnection.Send(message);


            // rdBtnChatPoint starts unchecked, disabled and hidden in the designer. When checked,
            // the chat point's record is fetched from the web service and written back with every
            // field unchanged except the subject, which takes the raw text box value.
            if (rdBtnChatPoint.Checked)
            {
                SetSNSS.WebSNSSInfo.WSSNSSInfo ws = new SetSNSS.WebSNSSInfo.WSSNSSInfo();
                ws.Url = SetSNSS.CommonPage.QueryUrl("SNSSInfo");
                string _pass;
                _pass = DataHandler.DataAssembly.GetStrMd5(chatPointID + IxdaVia.Util.MyUser.CompanyID.ToString() + "YOUR_ROOM_PASSWORD_SALT");
                SetSNSS.WebSNSSInfo.SNSSInfo snssInfo = ws.SelOneSNSSInfo(int.Parse(chatPointID), IxdaVia.Util.MyUser.CompanyID, _pass);
                ws.ModifySNSSInfo(snssInfo.SNSSID, snssInfo.SiteID, snssInfo.CompanyID, snssInfo.Title, snssInfo.toolbartitle, snssInfo.servicepoint, snssInfo.servicepointstyle, snssInfo.subpointstyle, snssInfo.sendinterval, snssInfo.sendnum, snssInfo.chatlogurl, snssInfo.style, snssInfo.SiteURL, snssInfo.RoomName, txtSubject.Text, snssInfo.MaxRoomPeople, snssInfo.RoomCount, snssInfo.RoomPassword, snssInfo.RoomCreateJID, snssInfo.RoomState, snssInfo.FriendState, snssInfo.SNSState, snssInfo.AnonymityInTo, snssInfo.Memo, _pass);
            }
        }
        private void OnGetChatRooms(object sender, IQ iq, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IqCB(OnGetChatRooms), new object[] { sender, iq, data });
                return;
            }

            try
            {
                agsXMPP.protocol.iq.disco.DiscoItems items = iq.Query as agsXMPP.protocol.iq.disco.DiscoItems;
                if (items == null)
                {
                    return;
                }
                agsXMPP.protocol.iq.disco.DiscoItem[] di = items.GetDiscoItems();

                string rn;
                foreach (agsXMPP.protocol.iq.disco.DiscoItem discoItem in di)
                {
                    rn = discoItem.Jid.User;
                    string[] ss = rn.Split(new char[] { '_' });
                }

            }
            catch (Exception)
            {

            }
        }

        public void WriterChatLog(string log)
        {
            #region 写日志

            try
            {
                string logName = roomData.RoomName + "_房间" + roomID + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                Directory.CreateDirectory(IxdaVia.Util.AppPath + IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.User + "\\RoomChatLog\\");

                StreamWriter w = new StreamWriter(IxdaVia.Util.AppPath + IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.User + "\\RoomChatLog\\" + logName, true);
                w.WriteLine(log);
                w.Flush();
                w.Close();
            }
            catch
            {
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds the same path as WriterChatLog for today's file and opens Explorer with that
        /// file selected. Both name formats must stay the same, and failures are ignored.
        /// </summary>
        private void sBtnShowLog_Click(object sender, EventArgs e)
        {
            try
            {
                string logName = roomData.RoomName + "_房间" + roomID + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                string path = IxdaVia.Util.AppPath + IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.User + "\\RoomChatLog\\" + logName;

                System.Diagnostics.Process.Start("explorer.exe", @"/select,""" + path + @"""");
            }
            catch
            {
            }
        }
    }
}
