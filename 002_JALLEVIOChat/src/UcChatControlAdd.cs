/*
 * Manages the chat desk as a tab control with one UcChatTool pane per contact. Each pane sits
 * alone on its tab, and both the pane and the tab carry the contact's jid as Name. Every lookup
 * compares the CheckIsWebJid forms of jids, so different spellings of the same contact share one
 * tab. Pane events are re-raised as this control's own events. The methods for closing differ in
 * whether the conversation is archived first and whether the request is dropped from the list.
 * Every close goes through CloseOneChat, which raises User_TabPageCountIsZero when the last tab is
 * gone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using IxdaVia;
using Model;

namespace JALLEVIO.Chat
{
    /// <summary>
    /// The chat desk's tabs: one chat pane (UcChatTool) a contact, keyed by the CheckIsWebJid form
    /// of its jid (the pane's Name holds the jid itself). The panes' events are handed on.
    /// </summary>
    public class UcChatControlAdd : XtraUserControl
    {
        public delegate void TransmitHandler(UserLogonInfoEntity user);
        public delegate void GetFriendInfoHandler(string myQQ, string fromQQ);
        public delegate void SendQQMsgHandler(string myQQ, string fromQQ, string msg, bool isTemp);
        public delegate void seeUserPageInfoEventHandler(Jid userjid, string nickName);
        public delegate void del_List_FriendEventHandler(string jid);
        public delegate void close_FromEventHandler(string ucChatTool);
        public delegate void FileTransferEventHandler(string jid, string filePath);
        public delegate void AudioDVEventHandler(string jid);
        public delegate void tableaddSendEventHandler(string userJid);
        public delegate void currentSelUserJidEventHandler(string jid);
        public delegate void historyOnClickEventHandler(object sender, string jid, string nick);
        public delegate void ht_RequestUserisNotNullEventHandler();
        public delegate void ht_RequestUserisNullEventHandler();
        public delegate void NotifyStartMoveEventHandler();
        public delegate void PhraseAndNetWorkEventHandler(OftenType oftenType);
        public delegate void CloseSessionHandler(Jid userJid);

        public event TransmitHandler onTransmitEvent;
        public event GetFriendInfoHandler onFriendInfo;
        public event SendQQMsgHandler onSendQQMsg;
        public event seeUserPageInfoEventHandler RemoveUserPageEventArgs;
        public event seeUserPageInfoEventHandler seeUserPageInfoEventArgs;
        public event del_List_FriendEventHandler del_List_FriendEventArgs;
        public event close_FromEventHandler close_FromEventArgs;
        public event FileTransferEventHandler FileTransferEventArgs;
        public event AudioDVEventHandler AudioDVEventArgs;
        public event tableaddSendEventHandler tableaddSendEventArgs;
        public event currentSelUserJidEventHandler currentSelUserJidEventArgs;
        public event historyOnClickEventHandler historySeeEventArgs;
        public event ht_RequestUserisNotNullEventHandler ht_RequestUserisNotNullEventArgs;
        public event ht_RequestUserisNullEventHandler ht_RequestUserisNullEventArgs;
        public event ht_RequestUserisNullEventHandler User_TabPageCountIsZero;
        public event NotifyStartMoveEventHandler NotifyStartMoveEventArgs;
        public event PhraseAndNetWorkEventHandler PhraseAndNetWorkEventArgs;
        public event CloseSessionHandler onCloseSessionEvent;

        /// <summary>The waiting and serving times of the request whose pane opens next (set by the list).</summary>
        public Hashtable ht_UserInfo = new Hashtable();
        /// <summary>The users being transferred to another agent.</summary>
        public Hashtable ht_forwordUser = new Hashtable();

        private UcManageList _ucManageList;
        public UcManageList Uc_ManageList
        {
            get { return _ucManageList; }
            set { _ucManageList = value; }
        }

        private readonly XtraTabControl tabChat = new XtraTabControl();
        /// <summary>
        /// The agent's nick, given to each new pane as its Tag; updateTag changes it.
        /// </summary>
        private string _tag = string.Empty;

        public UcChatControlAdd()
        {
            tabChat.Dock = DockStyle.Fill;
            tabChat.SelectedIndexChanged += new EventHandler(tabChat_SelectedIndexChanged);
            Controls.Add(tabChat);
        }

        #region panes
        /// <summary>
        /// This key is the only thing used to match jids, so every lookup is by the CheckIsWebJid
        /// form.
        /// </summary>
        private static string Key(string jid)
        {
            return Util.CheckIsWebJid(jid);
        }

        /// <summary>
        /// A linear search that returns the first tab whose Name has the same key, or null when
        /// none does.
        /// </summary>
        private XtraTabPage GetPage(string jid)
        {
            foreach (XtraTabPage page in tabChat.TabPages)
            {
                if (Key(page.Name) == Key(jid))
                {
                    return page;
                }
            }
            return null;
        }

        private static UcChatTool ToolOf(TabPage page)
        {
            // Returns null for a missing tab, an empty tab, or a tab whose first control is not a
            // UcChatTool.
            return page == null || page.Controls.Count == 0 ? null : page.Controls[0] as UcChatTool;
        }

        /// <summary>
        /// Yields the panes lazily in tab order, skipping tabs that hold none.
        /// </summary>
        private IEnumerable<UcChatTool> Tools()
        {
            foreach (XtraTabPage page in tabChat.TabPages)
            {
                UcChatTool tool = ToolOf(page);
                if (tool != null)
                {
                    yield return tool;
                }
            }
        }

        private UcChatTool SelectedTool()
        {
            return ToolOf(tabChat.SelectedTab);
        }

        public UcChatTool GetUcChatToolByJid(Jid jid)
        {
            // A null jid gives null instead of failing on ToString.
            return (object)jid == null ? null : ToolOf(GetPage(jid.ToString()));
        }

        public bool CheckChatTool(string jid)
        {
            return GetPage(jid) != null;
        }

        /// <summary>
        /// Opens (or selects) the pane of a contact. A pane opened for a request takes the request's
        /// times from ht_UserInfo.
        /// </summary>
        public void add_ChatToolForm(string nickName, Jid jid, bool isRequestUser, PresenceType status, string myqq)
        {
            // An existing tab for the same key is only selected; the nick, status and request flag
            // passed in are then ignored.
            XtraTabPage page = GetPage(jid.ToString());
            if (page == null)
            {
                UcChatTool tool = new UcChatTool(jid, nickName, myqq, this);
                tool.Name = jid.ToString();
                // The pane takes the agent's nick as it stands now; later changes reach it through
                // updateTag.
                tool.Tag = _tag;
                tool.Dock = DockStyle.Fill;
                tool.IsRequestUser = isRequestUser;
                // Anything but unavailable counts as online.
                tool.IsonLine = status != PresenceType.unavailable;
                if (isRequestUser)
                {
                    // The clone is shallow: the pane gets its own table, but the values are shared
                    // with ht_UserInfo.
                    tool.Ht_UserInfo = (Hashtable)ht_UserInfo.Clone();
                }
                tool.onSendQQMsg += delegate(string myQQ, string fromQQ, string msg, bool isTemp) { if (onSendQQMsg != null) onSendQQMsg(myQQ, fromQQ, msg, isTemp); };
                tool.historySeeEventArgs += delegate(object sender, string j, string nick) { if (historySeeEventArgs != null) historySeeEventArgs(sender, j, nick); };
                // Close is not just forwarded: it runs tool_close_FromEventArgs, which archives,
                // drops and closes before re-raising.
                tool.close_FromEventArgs += new UcChatTool.close_FromEventHandler(tool_close_FromEventArgs);
                tool.FileTransferEventArgs += delegate(string j, string filePath) { if (FileTransferEventArgs != null) FileTransferEventArgs(j, filePath); };
                tool.AudioDVEventArgs += delegate(string j) { if (AudioDVEventArgs != null) AudioDVEventArgs(j); };
                tool.tableaddSendEventArgs += delegate(string j) { if (tableaddSendEventArgs != null) tableaddSendEventArgs(j); };
                tool.PhraseAndNetWorkEventArgs += delegate(OftenType t) { if (PhraseAndNetWorkEventArgs != null) PhraseAndNetWorkEventArgs(t); };
                tool.onCloseSessionEvent += delegate(Jid j) { if (onCloseSessionEvent != null) onCloseSessionEvent(j); };
                tool.onTransmitEvent += delegate(UserLogonInfoEntity user) { if (onTransmitEvent != null) onTransmitEvent(user); };
                page = new XtraTabPage();
                // The tab and the pane share the jid as Name; CloseOneChat later rebuilds the jid
                // from the pane's Name.
                page.Name = jid.ToString();
                page.Text = nickName;
                page.Controls.Add(tool);
                tabChat.TabPages.Add(page);
                // Raised only for a new tab; selecting an existing one does not raise it.
                if (seeUserPageInfoEventArgs != null)
                {
                    seeUserPageInfoEventArgs(jid, nickName);
                }
            }
            // The tab is selected in both cases, which raises currentSelUserJidEventArgs through
            // the index change.
            tabChat.SelectedTab = page;
        }

        private void tool_close_FromEventArgs(string ucChatTool, EventArgs e)
        {
            UcChatTool tool = ToolOf(GetPage(ucChatTool));
            // Only a request pane is archived and removed from the list; chats with colleagues or
            // friends just close.
            if (tool != null && tool.IsRequestUser)
            {
                tool.Archive();
                if (del_List_FriendEventArgs != null)
                {
                    del_List_FriendEventArgs(ucChatTool);
                }
            }
            // Closing comes after archiving, while the pane is still alive, and before
            // close_FromEventArgs, so subscribers see the tab already gone.
            CloseOneChat(ucChatTool);
            if (close_FromEventArgs != null)
            {
                close_FromEventArgs(ucChatTool);
            }
        }

        /// <summary>Closes the pane of a contact (nothing is archived).</summary>
        public void CloseOneChat(string jid)
        {
            XtraTabPage page = GetPage(jid);
            if (page == null)
            {
                return;
            }
            UcChatTool tool = ToolOf(page);
            tabChat.TabPages.Remove(page);
            if (RemoveUserPageEventArgs != null && tool != null)
            {
                // Raised only when the tab held a pane; it carries the jid rebuilt from the pane's
                // Name and the tab's text.
                RemoveUserPageEventArgs(new Jid(tool.Name), page.Text);
            }
            page.Dispose();
            // Raised after each close that leaves no tabs, including every clearAll.
            if (tabChat.TabPages.Count == 0 && User_TabPageCountIsZero != null)
            {
                User_TabPageCountIsZero();
            }
        }

        /// <summary>
        /// Closes without archiving; this is the same as CloseOneChat.
        /// </summary>
        public void remove_ChatToolForm(string jid)
        {
            CloseOneChat(jid);
        }

        /// <summary>The list stops serving a request: its conversation is archived and its pane closed.</summary>
        public void UcmanageLblStop(string userJid)
        {
            UcChatTool tool = ToolOf(GetPage(userJid));
            if (tool != null)
            {
                tool.Archive();
            }
            CloseOneChat(userJid);
        }

        /// <summary>The chat ends (the other side left): the conversation is archived and the pane can no longer send; removePane closes it too.</summary>
        public void endOneChat(string jid, bool removePane)
        {
            UcChatTool tool = ToolOf(GetPage(jid));
            if (tool == null)
            {
                return;
            }
            tool.Archive();
            // With removePane false, the tab stays open to read but cannot send.
            tool.SetChatStatus(false);
            if (removePane)
            {
                CloseOneChat(jid);
            }
        }

        public void clearAll()
        {
            // Always closes tab 0: GetPage matches the first tab with that key, which is tab 0
            // itself, so every pass removes one tab and the loop ends.
            while (tabChat.TabPages.Count > 0)
            {
                CloseOneChat(tabChat.TabPages[0].Name);
            }
        }

        public void Main_Menu_Close()
        {
            UcChatTool tool = SelectedTool();
            if (tool != null)
            {
                // The menu close takes the same path as the pane's own close button, so a request
                // pane is archived and dropped too.
                tool_close_FromEventArgs(tool.Name, EventArgs.Empty);
            }
        }

        public void sel_From(string jid)
        {
            XtraTabPage page = GetPage(jid);
            if (page != null)
            {
                tabChat.SelectedTab = page;
            }
        }

        private void tabChat_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcChatTool tool = SelectedTool();
            // Reports the pane's full jid as stored in its Name; tabs without a pane are not
            // reported.
            if (tool != null && currentSelUserJidEventArgs != null)
            {
                currentSelUserJidEventArgs(tool.Name);
            }
        }

        public void UpdateTabPageName(string jid, string name)
        {
            XtraTabPage page = GetPage(jid);
            if (page != null)
            {
                page.Text = name;
            }
        }

        public Jid currentSelectJid()
        {
            UcChatTool tool = SelectedTool();
            // Returns null when nothing is selected or the selected tab has no pane.
            return tool == null ? null : new Jid(tool.Name);
        }

        public string currentSelectNickName()
        {
            return tabChat.SelectedTab == null ? null : tabChat.SelectedTab.Text;
        }

        /// <summary>The name the panes send as nickName (the agent's nick).</summary>
        public void updateTag(string tagString)
        {
            // Stored for panes opened later as well as pushed to every open pane.
            _tag = tagString;
            foreach (UcChatTool tool in Tools())
            {
                tool.updateTag(tagString);
            }
        }
        #endregion

        #region messages
        /// <summary>A chat message: shown in its contact's pane, opened for it if need be.</summary>
        public void ReceiveInfo(agsXMPP.protocol.client.Message msg, PresenceType status, string myqq, bool isTemp)
        {
            // Looked up by the sender's full jid; the key makes it match a pane opened under the
            // bare jid.
            UcChatTool tool = GetUcChatToolByJid(msg.From);
            if (tool == null)
            {
                // The tab text is the message's nickName attribute, or the user part of the
                // sender's jid when that is empty.
                string nick = msg.GetAttribute("nickName");
                // The tab in front is remembered so that an incoming message does not take the
                // focus away from it.
                XtraTabPage selected = tabChat.SelectedTabPage;
                // A pane opened by an incoming message is never a request pane; it uses the bare
                // jid.
                add_ChatToolForm(string.IsNullOrEmpty(nick) ? msg.From.User : nick, new Jid(msg.From.Bare), false, status, myqq);
                tool = GetUcChatToolByJid(msg.From);
                // If no tab was open, nothing was selected, and the new tab stays in front.
                if (selected != null)
                {
                    tabChat.SelectedTabPage = selected;
                }
            }
            if (isTemp)
            {
                tool.SetToTemp();
            }
            tool.ReceiveInfo(msg);
        }

        public void RestHttp(string fileName, string jid)
        {
            UcChatTool tool = ToolOf(GetPage(jid));
            if (tool != null)
            {
                tool.RestHttp(fileName);
            }
        }

        public void ShowSuggestiveInfo(string suggestiveInfo, string jid)
        {
            UcChatTool tool = ToolOf(GetPage(jid));
            if (tool != null)
            {
                tool.ShowSuggestiveInfo(suggestiveInfo, jid);
            }
        }

        public void ChatContentAdd(string content, Jid jid)
        {
            UcChatTool tool = GetUcChatToolByJid(jid);
            if (tool != null)
            {
                tool.ChatContentAdd(content);
            }
        }

        public void dispForwardHistoryRecord(string content, string jid)
        {
            UcChatTool tool = ToolOf(GetPage(jid));
            if (tool != null)
            {
                tool.dispForwardHistoryRecord(content);
            }
        }

        public void execJieTu()
        {
            if (SelectedTool() != null) SelectedTool().execJieTu();
        }

        public void FileTransfer()
        {
            if (SelectedTool() != null) SelectedTool().FileTransfer();
        }

        public void AudioDV()
        {
            if (SelectedTool() != null) SelectedTool().AudioDV();
        }

        public void historySee()
        {
            if (SelectedTool() != null) SelectedTool().historySee();
        }
        #endregion

        #region presence
        public int GetTabPageImageIndex(Jid jid, bool isonLine)
        {
            // The result depends only on isonLine: 0 when online, 1 when offline.
            return isonLine ? 0 : 1;
        }

        public void SetTabPageImage(Jid jid, int image)
        {
            XtraTabPage page = GetPage(jid.ToString());
            if (page != null)
            {
                page.ImageIndex = image;
            }
        }

        public void SetUserOnLine(Jid jid, bool isonLine)
        {
            UcChatTool tool = GetUcChatToolByJid(jid);
            if (tool != null)
            {
                tool.IsonLine = isonLine;
            }
        }

        public void PresenceImage(Jid userjid, PresenceType pType)
        {
            // Anything but unavailable counts as online; the tab icon and the pane's flag are
            // updated together.
            bool online = pType != PresenceType.unavailable;
            SetTabPageImage(userjid, GetTabPageImageIndex(userjid, online));
            SetUserOnLine(userjid, online);
        }

        /// <summary>Whether a pane is open with a customer who is still online.</summary>
        public bool CheckIsOnLineUser()
        {
            foreach (UcChatTool tool in Tools())
            {
                if (tool.IsRequestUser && tool.IsonLine)
                {
                    return true;
                }
            }
            return false;
        }

        public void SetCurrHeight()
        {
            // Lays the control out again at its current size.
            PerformLayout();
        }
        #endregion

        #region requests and supervision
        public void NotifyStart()
        {
            if (NotifyStartMoveEventArgs != null) NotifyStartMoveEventArgs();
        }

        public void isNULLHT_RequestUser()
        {
            if (ht_RequestUserisNullEventArgs != null) ht_RequestUserisNullEventArgs();
        }

        public void isNotNULLHT_RequestUser()
        {
            if (ht_RequestUserisNotNullEventArgs != null) ht_RequestUserisNotNullEventArgs();
        }

        /// <summary>A supervisor (agentJid) watches the chat with userJid: its messages are copied to it (SuperviseChat).</summary>
        public void StartSupervise(Jid userJid, Jid agentJid)
        {
            UcChatTool tool = GetUcChatToolByJid(userJid);
            if (tool != null)
            {
                // The jid is set before the flag is raised.
                tool.SuperviseJid = agentJid;
                tool.IsSuperviseIng = true;
            }
        }

        public void StopSupervise(Jid userJid)
        {
            UcChatTool tool = GetUcChatToolByJid(userJid);
            if (tool != null)
            {
                tool.IsSuperviseIng = false;
                // The flag is cleared before the supervisor's jid is removed.
                tool.SuperviseJid = null;
            }
        }

        public bool CheckIsSupervise(Jid userJid)
        {
            UcChatTool tool = GetUcChatToolByJid(userJid);
            // A jid with no open pane counts as not supervised.
            return tool != null && tool.IsSuperviseIng;
        }

        /// <summary>The chats with colleagues and friends (not requests), for the supervisor toJid, whose own chat is left out.</summary>
        public List<UserLogonInfoEntity> GetAgentLiset(Jid toJid)
        {
            List<UserLogonInfoEntity> list = new List<UserLogonInfoEntity>();
            foreach (UcChatTool tool in Tools())
            {
                // Request panes and the supervisor's own pane are skipped, both matched by key.
                if (tool.IsRequestUser || Key(tool.Name) == Key(toJid.ToString()))
                {
                    continue;
                }
                UserLogonInfoEntity user = new UserLogonInfoEntity();
                user.UserJid = new Jid(tool.Name);
                // The pane's parent is its tab page, so this is the nick shown on the tab.
                user.NickName = tool.Parent.Text;
                // A user part containing "_" is labelled 同事 and any other is labelled 好友;
                // NetworkType and AccessIp both hold that label.
                user.NetworkType = user.AccessIp = user.UserJid.User.Contains("_") ? "同事" : "好友";
                // Holds "True" or "False", depending on whether that chat is already supervised.
                user.Value = tool.IsSuperviseIng.ToString();
                list.Add(user);
            }
            return list;
        }
        #endregion
    }
}
