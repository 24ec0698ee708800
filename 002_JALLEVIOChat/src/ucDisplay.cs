/*
 * A composite control: a request list docked along the top and a tabbed chat area filling the
 * rest, which this control links together and shields from outside code. On Load it gives each
 * child a reference to the other, collapses the list to a 30-pixel strip and subscribes to the
 * children's events. Most of those events are re-raised through this control's own events, so a
 * hosting form subscribes here only. The public methods mostly hand calls straight to one child.
 * It also keeps a dictionary of supervising agents: SendSession fills it and RemoveSupervise
 * empties it, and agsXMPP IQ stanzas tagged with a FaqIqType value go to its entries when
 * supervision starts or stops, a request is answered, a session closes or a transfer happens.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using agsXMPP;
using agsXMPP.protocol.client;
using Model;
using IxdaVia;
using JALLEVIO.Chat.ChatFace;
using DataHandler.OnlineService;
namespace JALLEVIO.Chat
{
    /// <summary>
    /// The top part is the list (ucManageList1) and the rest is the chat tabs (ucChatControlAdd1);
    /// both are created in InitializeComponent and only linked to each other in the Load handler.
    /// </summary>
    public class UcDisplay : DevExpress.XtraEditors.XtraUserControl
    {
        #region variable
        /// <summary>
        /// Designer container; Dispose frees it only when it was created, that is when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UcChatControlAdd ucChatControlAdd1;
        private UcManageList ucManageList1;

        /// <summary>
        /// Supervisors to notify, keyed by Util.CheckIsWebJid of the Jid's string form, with the
        /// original Jid as the value; the broadcast methods send to the Values, and SendSession
        /// uses the indexer so that a repeated registration replaces the old entry.
        /// </summary>
        private Dictionary<string, Jid> _superviseList = new Dictionary<string, Jid>();
        #endregion

        public UcDisplay()
        {
            InitializeComponent();

            // The FaceOperation instance is not kept; only what InitFace does is used, after the
            // child controls already exist.
            new FaceOperation().InitFace();


        }
        /// <summary>
        /// Write-only flag; when it is true, CheckIsOnLineUser reports false without asking the
        /// chat area.
        /// </summary>
        private bool _isClose = false;
        public bool IsClse
        {
            set
            {
                _isClose = value;
            }
        }
        /// <summary>
        /// 上级坐席列表
        /// </summary>
        public Dictionary<string, Jid> SuperviseList1
        {
            get { return _superviseList; }
            // An assigned dictionary replaces the one SendSession fills. SendSession and
            // RemoveSupervise look keys up in the CheckIsWebJid form, so a dictionary keyed
            // another way won't match them.
            set { _superviseList = value; }
        }
     
        public Hashtable CurrentUserInfo
        {
            // Read straight from the list control at each access; nothing is cached here.
            get { return ucManageList1.CurrentUserInfo; }
        }

        #region ---------Manage Data Customer--------------
        /// <summary>
        /// Each event below uses an explicit add/remove over a private delegate field. That field
        /// is null while there are no subscribers, which is why every forwarding method tests it
        /// before invoking.
        /// </summary>
        private seeUserColumnInfoEventHandler _responsionUserRequest;
        public event seeUserColumnInfoEventHandler responsionUserRequestEventArgs
        {
            add { _responsionUserRequest += value; }
            remove { _responsionUserRequest -= value; }
        }
        private GetFriendInfoHandler _friendInfo;
        public event GetFriendInfoHandler onFriendInfo
        {
            add { _friendInfo += value; }
            remove { _friendInfo -= value; }
        }
        private SendQQMsgHandler _sendQQMsg;
        public event SendQQMsgHandler onSendQQMsg
        {
            add { _sendQQMsg += value; }
            remove { _sendQQMsg -= value; }
        }
        /// <summary>
        /// Carries two counts from the list: unserved requests first, then served ones.
        /// </summary>
        private GetrecordEventHandler _getrecord;
        /// <summary>
        /// 显示请求个数5／1－表示未服务＋表示已服务
        /// </summary>
        public event GetrecordEventHandler GetrecordEventArgs
        {
            add { _getrecord += value; }
            remove { _getrecord -= value; }
        }

        private addFriendEventHandler _addFriend;
        public event addFriendEventHandler addFriendEventArgs
        {
            add { _addFriend += value; }
            remove { _addFriend -= value; }
        }

        private FileTransferEventHandler _fileTransfer;
        public event FileTransferEventHandler FileTransferEventArgs
        {
            add { _fileTransfer += value; }
            remove { _fileTransfer -= value; }
        }
        private AudioDVEventHandler _audioDV;
        public event AudioDVEventHandler AudioDVEventArgs
        {
            add { _audioDV += value; }
            remove { _audioDV -= value; }
        }
        private selUserInfoEventHandler _selUserInfo;
        public event selUserInfoEventHandler selUserInfoEventArgs
        {
            add { _selUserInfo += value; }
            remove { _selUserInfo -= value; }
        }
        private historyOnClickEventHandler _historySee;
        public event historyOnClickEventHandler historySeeEventArgs
        {
            add { _historySee += value; }
            remove { _historySee -= value; }
        }
        private moveUserEventHandler _moveUser;
        public event moveUserEventHandler moveUserEventArgs
        {
            add { _moveUser += value; }
            remove { _moveUser -= value; }
        }
        private tableaddSendEventHandler _tableaddSend;
        public event tableaddSendEventHandler tableaddSendEventArgs
        {
            add { _tableaddSend += value; }
            remove { _tableaddSend -= value; }
        }

        private XieTongEventHandler _xieTong;
        public event XieTongEventHandler XieTongEventArgs
        {
            add { _xieTong += value; }
            remove { _xieTong -= value; }
        }

        private seeUserColumnInfoEventHandler _seeUserColumnInfo;
        public event seeUserColumnInfoEventHandler seeUserColumnInfoEventArgs
        {
            add { _seeUserColumnInfo += value; }
            remove { _seeUserColumnInfo -= value; }
        }

        private seeUserPageInfoEventHandler _seeUserPageInfo;
        public event seeUserPageInfoEventHandler seeUserPageInfoEventArgs
        {
            add { _seeUserPageInfo += value; }
            remove { _seeUserPageInfo -= value; }
        }

        private ht_RequestUserisNullEventHandler _requestUserIsNull;
        public event ht_RequestUserisNullEventHandler ht_RequestUserisNullEventArgs
        {
            add { _requestUserIsNull += value; }
            remove { _requestUserIsNull -= value; }
        }
        /// <summary>
        /// Raised from two sources: the list's RequestUser_CountIsZero and the chat area's
        /// User_TabPageCountIsZero both end in ucChatControlAdd1_User_TabPageCountIsZero.
        /// </summary>
        private ht_RequestUserisNullEventHandler _userTabPageCountIsZero;
        public event ht_RequestUserisNullEventHandler UserTabPageCountIsZero
        {
            add { _userTabPageCountIsZero += value; }
            remove { _userTabPageCountIsZero -= value; }
        }


        private ht_RequestUserisNotNullEventHandler _requestUserIsNotNull;
        public event ht_RequestUserisNotNullEventHandler ht_RequestUserisNotNullEventArgs
        {
            add { _requestUserIsNotNull += value; }
            remove { _requestUserIsNotNull -= value; }
        }


        private NotifyStartMoveEventHandler _notifyStartMove;
        public event NotifyStartMoveEventHandler NotifyStartMoveEventArgs
        {
            add { _notifyStartMove += value; }
            remove { _notifyStartMove -= value; }
        }
        /// <summary>
        /// Its field is raised only by the handler for the chat area's RemoveUserPageEventArgs,
        /// which the designer code subscribes, unlike most handlers here, which are subscribed in
        /// Load.
        /// </summary>
        private seeUserPageInfoEventHandler _removeUserPage;
        public event seeUserPageInfoEventHandler RemoveUserPageEventArgs
        {
            add { _removeUserPage += value; }
            remove { _removeUserPage -= value; }
        }
        private PhraseAndNetWorkEventHandler _phraseAndNetWork;
        public event PhraseAndNetWorkEventHandler PhraseAndNetWorkEventArgs
        {
            add { _phraseAndNetWork += value; }
            remove { _phraseAndNetWork -= value; }
        }
        #region 控件设置
        /// <summary>
        /// The list's full height as laid out by the designer; it is captured once in Load so that
        /// expanding the navigation group can restore it after it has been collapsed to 30.
        /// </summary>
        private int m_navBarHeight = 0;
        /// <summary>
        /// The order of steps matters: the children are cross-linked first, then the designer
        /// height is read before it is overwritten with 30, and only then are the child events
        /// subscribed.
        /// </summary>
        private void XtraUserControl1_Load(object sender, EventArgs e)
        {
            // The designer sets both cross references to null, so until Load runs neither child
            // can reach the other.
            ucManageList1.Att_AddChatControl = ucChatControlAdd1;
            this.ucChatControlAdd1.Uc_ManageList = this.ucManageList1;

            this.ucChatControlAdd1.Dock = DockStyle.Fill;
            // This must come before the height is set to 30; otherwise 30 would be saved and
            // expanding the group would never restore the list.
            this.m_navBarHeight = this.ucManageList1.Height;
            this.ucManageList1.navBarGrp.Expanded = false;
            this.ucManageList1.Height = 30;
            this.ucChatControlAdd1.Dock = DockStyle.Fill;

            // From here on, child events are bound to wrapper methods rather than passed on as
            // they are. Each child declares its own nested delegate types, which are different
            // types from this class's delegates of the same name.
            this.ucManageList1.itemchangedEventArgs += new UcManageList.itemchangedEventHandler(ucManageList1_itemchangedEventArgs);
            // A zero request count in the list goes to the same outer event as a zero tab count in
            // the chat area.
            this.ucManageList1.RequestUser_CountIsZero += new UcManageList.itemchangedEventHandler(ucManageList1_RequestUser_CountIsZero);
            this.ucManageList1.GetrecordEventArgs += new UcManageList.getrecordEventHandler(ucManageList1_GetrecordEventArgs);
            this.ucManageList1.addFriendEventArgs += new UcManageList.addFriendEventHandler(ucManageList1_addFriendEventArgs);

            this.ucManageList1.selUserInfoEventArgs += new UcManageList.selUserInfoEventHandler(ucManageList1_selUserInfoEventArgs);
            this.ucManageList1.moveUserEventArgs += new UcManageList.moveUserEventHandler(ucManageList1_moveUserEventArgs);
            this.ucManageList1.XieTongEventArgs += new UcManageList.XieTongEventHandler(ucManageList1_XieTongEventArgs);
            this.ucManageList1.seeUserColumnInfoEventArgs += new UcManageList.seeUserColumnInfoEventHandler(ucManageList1_seeUserColumnInfoEventArgs);

            this.ucChatControlAdd1.del_List_FriendEventArgs += new UcChatControlAdd.del_List_FriendEventHandler(ucChatControlAdd1_del_List_FriendEventArgs);
            this.ucChatControlAdd1.close_FromEventArgs += new UcChatControlAdd.close_FromEventHandler(ucChatControlAdd1_close_FromEventArgs);
            this.ucChatControlAdd1.FileTransferEventArgs += new UcChatControlAdd.FileTransferEventHandler(ucChatControlAdd1_FileTransferEventArgs);
            this.ucChatControlAdd1.AudioDVEventArgs += new UcChatControlAdd.AudioDVEventHandler(ucChatControlAdd1_AudioDVEventArgs);
            this.ucChatControlAdd1.tableaddSendEventArgs += new UcChatControlAdd.tableaddSendEventHandler(ucChatControlAdd1_tableaddSendEventArgs);
            // The jid of the chat tab that becomes selected is passed to the list, so the list's
            // selection can follow the tabs.
            this.ucChatControlAdd1.currentSelUserJidEventArgs += new UcChatControlAdd.currentSelUserJidEventHandler(ucChatControlAdd1_currentSelUserJidEventArgs);
            this.ucChatControlAdd1.historySeeEventArgs += new UcChatControlAdd.historyOnClickEventHandler(ucChatControlAdd1_historySeeEventArgs);
            this.ucChatControlAdd1.seeUserPageInfoEventArgs += new UcChatControlAdd.seeUserPageInfoEventHandler(ucChatControlAdd1_seeUserPageInfoEventArgs);
            this.ucChatControlAdd1.ht_RequestUserisNotNullEventArgs += new UcChatControlAdd.ht_RequestUserisNotNullEventHandler(ucChatControlAdd1_ht_RequestUserisNotNullEventArgs);
            this.ucChatControlAdd1.User_TabPageCountIsZero += new UcChatControlAdd.ht_RequestUserisNullEventHandler(ucChatControlAdd1_User_TabPageCountIsZero);
            this.ucChatControlAdd1.ht_RequestUserisNullEventArgs += new UcChatControlAdd.ht_RequestUserisNullEventHandler(ucChatControlAdd1_ht_RequestUserisNullEventArgs);
            this.ucChatControlAdd1.NotifyStartMoveEventArgs += new UcChatControlAdd.NotifyStartMoveEventHandler(ucChatControlAdd1_NotifyStartMoveEventArgs);
            this.ucChatControlAdd1.PhraseAndNetWorkEventArgs += new UcChatControlAdd.PhraseAndNetWorkEventHandler(ucChatControlAdd1_PhraseAndNetWorkEventArgs);


            // A closed session is not re-raised to outside code; the handler instead sends a
            // closeSession IQ to every registered supervisor.
            this.ucChatControlAdd1.onCloseSessionEvent += new UcChatControlAdd.CloseSessionHandler(ucChatControlAdd1_onCloseSessionEvent);
            
        }

        /// <summary>
        /// Shares the chat area's handler, so both children raise the one UserTabPageCountIsZero
        /// event.
        /// </summary>
        void ucManageList1_RequestUser_CountIsZero()
        {
            this.ucChatControlAdd1_User_TabPageCountIsZero();
        }

        void ucChatControlAdd1_User_TabPageCountIsZero()
        {
            if (_userTabPageCountIsZero != null)
            {
                _userTabPageCountIsZero();
            }
        }

        void ucChatControlAdd1_PhraseAndNetWorkEventArgs(OftenType oftenType)
        {
            if (_phraseAndNetWork != null)
            {
                _phraseAndNetWork(oftenType);
            }
        }

        void ucChatControlAdd1_NotifyStartMoveEventArgs()
        {
            if (_notifyStartMove != null)
            {
                _notifyStartMove();
            }
        }

        void ucChatControlAdd1_ht_RequestUserisNullEventArgs()
        {
            if (_requestUserIsNull != null)
            {
                _requestUserIsNull();
            }
        }

        void ucChatControlAdd1_ht_RequestUserisNotNullEventArgs()
        {
            if (_requestUserIsNotNull != null)
            {
                _requestUserIsNotNull();
            }
        }

        void ucManageList1_selUserInfoEventArgs(HistoryRecord historyEventHandler)
        {
            if (this._selUserInfo != null)
            {
                _selUserInfo(historyEventHandler);
            }
        }

        void ucManageList1_seeUserColumnInfoEventArgs(Jid userjid, string nickname)
        {
            if (_seeUserColumnInfo != null)
            {
                _seeUserColumnInfo(userjid, nickname);
            }
        }

        void ucManageList1_XieTongEventArgs(Jid userjid, string nickNames)
        {
            if (_xieTong != null)
            {
                _xieTong(userjid, nickNames);
            }
        }

        void ucManageList1_moveUserEventArgs(string jid)
        {
            if (_moveUser != null)
            {
                _moveUser(jid);
            }
        }

        void ucManageList1_addFriendEventArgs(string jid)
        {
            if (_addFriend != null)
            {
                _addFriend(jid);
            }
        }

        /// <summary>
        /// Only this event goes from the chat area into the list; the other chat events go out to
        /// subscribers of this control.
        /// </summary>
        void ucChatControlAdd1_currentSelUserJidEventArgs(string jid)
        {
            ucManageList1.CurrentSelJid(jid);
        }

        void ucChatControlAdd1_seeUserPageInfoEventArgs(Jid userjid, string nickname)
        {
            if (_seeUserPageInfo != null)
            {
                _seeUserPageInfo(userjid, nickname);
            }
        }

        void ucChatControlAdd1_tableaddSendEventArgs(string userJid)
        {
            if (_tableaddSend != null)
            {
                _tableaddSend(userJid);
            }
        }





        void ucChatControlAdd1_historySeeEventArgs(object sender, string jid, string nick)
        {
            if (_historySee != null)
            {
                _historySee(sender, jid, nick);
            }
        }

        void ucChatControlAdd1_AudioDVEventArgs(string jid)
        {
            if (_audioDV != null)
            {
                _audioDV(jid);
            }
        }

        void ucChatControlAdd1_FileTransferEventArgs(string jid, string filePath)
        {

            if (_fileTransfer != null)
            {
                _fileTransfer(jid, filePath);
            }
        }

        void ucChatControlAdd1_close_FromEventArgs(string ucChatTool)
        {
        }

        /// <summary>
        /// Removing a friend in the chat area removes that jid from the list, with both flags of
        /// the list method passed as false.
        /// </summary>
        void ucChatControlAdd1_del_List_FriendEventArgs(string jid)
        {
            ucManageList1.del_List_FriendEventArgs(jid, false, false);
        }
        public void DeclineTransfer(string jid)
        {
            ucManageList1.InerDeclineTransfer(jid);
        }
        /// <summary>
        /// 根据用户的jid获得他的 session
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        public string GetRequestIdByJid(string jid)
        {
            // Looks the request id up in the list control; this control stores no jid-to-request
            // mapping of its own.
            return ucManageList1.GetRequestByJid(jid);
        }
        /// <summary>
        /// 开始监视
        /// </summary>
        /// <param name="Userjid"></param>
        /// <param name="AgentJid"></param>
        public void StartSupervise(Jid Userjid, Jid AgentJid)
        {
            // The chat area is updated before any notice goes out. One IQ object is reused for all
            // recipients, and only its To changes in each loop pass.
            ucChatControlAdd1.StartSupervise(Userjid, AgentJid);
            IQ iq = new IQ(IqType.set);
            iq.GenerateId();
            iq.Attributes.Add("userJid", Userjid.ToString());
            iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.supervise1.ToString());
            foreach (Jid item in _superviseList.Values)
            {

                // Skips the supervisor who is the agent named in the call. Both sides are compared
                // after Util.CheckIsWebJid: with supervisors A and B and AgentJid equal to B, only
                // A receives the IQ.
                if (!Util.CheckIsWebJid(item.ToString()).Equals(Util.CheckIsWebJid(AgentJid.ToString())))
                {
                    iq.To = item;
                    AgsConnection.CurrentAgsConnection.Send(iq);
                }
            }

        }
        /// <summary>
        /// 停止监视
        /// </summary>
        /// <param name="userJid"></param>
        /// <param name="fromJid"></param>
        public void StopSupervise(Jid userJid, Jid fromJid)
        {
            // Mirrors StartSupervise with supervise2 in place of supervise1, and fromJid decides
            // which supervisor is skipped.
            ucChatControlAdd1.StopSupervise(userJid);
            IQ iq = new IQ(IqType.set);
            iq.Attributes.Add("userJid", userJid.ToString());
            iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.supervise2.ToString());
            foreach (Jid item in _superviseList.Values)
            {
                if (!Util.CheckIsWebJid(item.ToString()).Equals(Util.CheckIsWebJid(fromJid.ToString())))
                {

                    iq.To = item;
                    AgsConnection.CurrentAgsConnection.Send(iq);
                }
            }
        }
        /// <summary>
        /// ucManageList尺寸大小变换事件
        /// </summary>
        private void ucManageList1_itemchangedEventArgs()
        {
            // Collapsed gives a 30-pixel strip; expanded restores the height saved in Load, for
            // example 293 with the designer size. Dock is set to Fill again in both branches so
            // that the chat area takes up the space that is left.
            if (!this.ucManageList1.navBarGrp.Expanded)
            {
                this.ucManageList1.Height = 30;
                this.ucChatControlAdd1.Dock = DockStyle.Fill;
            }
            else
            {
                this.ucManageList1.Height = this.m_navBarHeight;
                this.ucChatControlAdd1.Dock = DockStyle.Fill;


            }

        }
        /// <summary>
        /// 显示请求个数5／1－表示未服务＋表示已服务
        /// </summary>
        /// <param name="Un_req_num"></param>
        /// <param name="req_num"></param>
        private void ucManageList1_GetrecordEventArgs(int Un_req_num, int req_num)
        {
            if (_getrecord != null)
            {
                _getrecord(Un_req_num, req_num);
            }
        }
        #endregion
        #endregion

        #region
        public void ReceiveInfo(agsXMPP.protocol.client.Message msg, PresenceType status, string myqq, bool isTemp)
        {
            ucChatControlAdd1.ReceiveInfo(msg, status, myqq, isTemp);
        }
        /// <summary>
        /// 装载图片
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="jid"></param>
        public void RestHttp(string fileName, string jid)
        {
            ucChatControlAdd1.RestHttp(fileName, jid);
        }
        /// <summary>
        /// 显示建议信息
        /// </summary>
        /// <param name="suggestiveInfo"></param>
        /// <param name="jid"></param>
        public void ShowSuggestiveInfo(string suggestiveInfo, string jid)
        {
            ucChatControlAdd1.ShowSuggestiveInfo(suggestiveInfo, jid); //子控件赋值
        }
        /// <summary>
        /// 当选取好友聊天内容框中去输入文件
        /// </summary>
        public void ChatContentAdd(string content)
        {
            // When no chat tab is selected the content is dropped; otherwise it goes into the
            // selected tab.
            if (currentSelectJid() != null)
            {
                ucChatControlAdd1.ChatContentAdd(content, currentSelectJid());
            }
        }

        /// <summary>
        /// 添加ChatToolForm
        /// </summary>
        /// <param name="nickName"></param>
        /// <param name="form"></param>
        public void add_ChatToolForm(string nickName, Jid form)
        {
            // This overload passes PresenceType.probe and a null myqq, which the four-argument
            // overload lets the caller choose.
            ucChatControlAdd1.add_ChatToolForm(nickName, form, false, PresenceType.probe, null);
        }

        public void add_ChatToolForm(string nickName, Jid form, PresenceType status, string myqq)
        {
            ucChatControlAdd1.add_ChatToolForm(nickName, form, false, status, myqq);
        }
        //web端
        public void SetTabPageImageIndex(Jid jid, bool isonLine)
        {
            // The chat area first works out the tab image index from the online flag, then applies
            // it, and then records the online state itself.
            int image = ucChatControlAdd1.GetTabPageImageIndex(jid, isonLine);
            ucChatControlAdd1.SetTabPageImage(jid, image);
            //添加在线用户的在线状态
            ucChatControlAdd1.SetUserOnLine(jid, isonLine);
        }

        //选中TABPAGE
        public void ActivatPag(Jid jid)
        {
            // Takes a Jid but selects the tab by the Jid's string form, just as sel_From does.
            ucChatControlAdd1.sel_From(jid.ToString());
        }

        //选中TABPAGE
        public void sel_From(string jid)
        {
            ucChatControlAdd1.sel_From(jid);
        }
        /// <summary>
        /// 与消息中心客户端交换信息 显示右侧客户端列表／失败或删除后调用显示
        /// </summary>
        /// <param name="history"></param>
        public void bind_UcManageList_GirdView(HistoryRecord history)
        {
            // Exceptions are caught and ignored, so a history whose ServiceRequestInfo or
            // UserLogonInfo is null also ends quietly with no row added.
            try
            {
                if (history == null)
                {
                    return;
                }
                if (history.ServiceRequestInfo.UserLogonInfo.UserJid == null)
                {
                    return;
                }
                // Called only after both null checks pass; the list then adds the request as a new
                // row.
                ucManageList1.AddNewRequest(history);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 转接时更新坐席转接对象的客户端左侧列表和中间客户端页面的列表，如果当前客户端只显示一个客户端，则不需要更新列表
        /// 该方法参照bind_UcManageList_GirdView
        /// </summary>
        public void bind_UcManageList_GirdView(HistoryRecord history,bool moveServer)
        {
            try
            {
                // The || short-circuits, so the nested UserJid is read only when history is not
                // null; a failure further down is swallowed, as in the overload above.
                if (history == null || history.ServiceRequestInfo.UserLogonInfo.UserJid == null)
                {
                    return;
                }
                
                // Unlike the one-argument overload, this hands the request to the list as a
                // forwarded request and not as a new one.
                ucManageList1.forwardRequest(history);
            }
            catch
            {

            }
        }
        /// <summary>
        /// 向坐席组长发送客户聊天记录 表示转接失败
        /// </summary>
        /// <param name="userJid"></param>
        /// <param name="agentJid"></param>
        public void SendHistoryToAgent(Jid userJid, Jid agentJid)
        {
            // The steps run in order: the list sends the history, the chat tab is closed,
            // supervisors receive closeSession, the user receives TransferAgent_Up naming the
            // agent, and last a modal box blocks the UI thread until it is dismissed.
            ucManageList1.SendHistoryToAgent(userJid, agentJid);
            ucChatControlAdd1.remove_ChatToolForm(userJid.ToString());
            // Called directly so that supervisors learn of the closed session even though no close
            // event came from the chat area.
            ucChatControlAdd1_onCloseSessionEvent(userJid);
            IQ iq = new IQ(IqType.set);
            iq.GenerateId();
            iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.TransferAgent_Up.ToString());
            // The agent's Jid travels as a plain attribute of the IQ, not as a child element.
            iq.Attributes.Add("TransferAgent", agentJid.ToString());
            iq.To = userJid;
            AgsConnection.CurrentAgsConnection.Send(iq);
            MessageBox.Show("组长坐席强行转接了您与\n" + userJid.User + "\n的会话");
        }
        /// <summary>
        /// 移除聊天窗口
        /// </summary>
        /// <param name="jid"></param>
        public void remove_ChatToolForm(string jid)
        {
            ucChatControlAdd1.remove_ChatToolForm(jid);
        }
        /// <summary>
        ///  更新标签
        /// </summary>
        /// <param name="tagString"></param>
        public void updateTag(string tagString)
        {
            ucChatControlAdd1.updateTag(tagString);
        }
        /// <summary>
        /// 得到个人名片用户JID
        /// </summary>
        /// <returns></returns>
        public Jid currentSelectJid()
        {
            return ucChatControlAdd1.currentSelectJid();
        }

        public string currentSelectNickName()
        {
            return ucChatControlAdd1.currentSelectNickName();
        }

        public void expanded_F()
        {
            ucManageList1.expanded_F();
        }

        public void expanded_T()
        {
            ucManageList1.expanded_T();
        }
        /// <summary>
        /// 当前客户端列表鼠标指针所指行用户JID
        /// </summary>
        /// <returns></returns>
        public string currentRowJid()
        {
            return ucManageList1.currentRowJid();
        }

        public void execJieTu()
        {
            ucChatControlAdd1.execJieTu();
        }

        /// <summary>
        /// 特殊通道客户显示用户邀请
        /// </summary>
        public void StartGetInviteList()
        {
            ucManageList1.StartTimer1();
        }
        /// <summary>
        /// 更新图标
        /// </summary>
        /// <param name="userjid"></param>
        /// <param name="pType"></param>
        public void PresenceImage(Jid userjid, PresenceType pType)
        {
            ucChatControlAdd1.PresenceImage(userjid, pType);
        }
        /// <summary>
        /// 结束对话
        /// </summary>
        /// <param name="jid"></param>
        public void endOneChat(string jid)
        {
            ucChatControlAdd1.endOneChat(jid, false);
        }
        /// <summary>
        /// 通知客户端q其对应的坐席账号已被删
        /// </summary>
        /// <param name="jid"></param>
        public void NotifyUser(Jid jid)
        {
            // A single IQ set of type deluser goes only to the given jid; supervisors are not
            // told.
            IQ iq = new IQ(IqType.set);
            iq.GenerateId();
            iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.deluser.ToString());
            iq.To = jid;
            AgsConnection.CurrentAgsConnection.Send(iq);
        }
        /// <summary>
        /// 用户退出登录
        /// </summary>
        /// <param name="jid">用户ID</param>
        /// <param name="informServiceAgent">是否通知后台</param>
        public void RemoveUserRequest(string jid, Boolean informServiceAgent, Boolean isArchive)
        {
            ucManageList1.RemoveUserRequest(jid, informServiceAgent, isArchive);
        }
        /// <summary>
        /// 方便切换人工接入
        /// </summary>
        public void Lbl_Response()
        {
            // Raises the label's Click handlers as if the user had clicked it, so this path
            // behaves the same as a mouse click.
            this.InvokeOnClick(ucManageList1.lbl_Response, EventArgs.Empty);
        }

        public void Main_Menu_Close()
        {
            ucChatControlAdd1.Main_Menu_Close();
        }
        /// <summary>
        /// 转接
        /// </summary>
        public void ForwordUser()
        {
            ucManageList1.ForwordUser();
        }
        /// <summary>
        ///文件传送
        /// </summary>
        public void FileTransfer()
        {
            ucChatControlAdd1.FileTransfer();
        }
        public void AudioDV()
        {
            ucChatControlAdd1.AudioDV();
        }
        /// <summary>
        /// 历史记录查看
        /// </summary>
        public void HistorySee()
        {
            ucChatControlAdd1.historySee();
        }

        private void UcDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+A runs execJieTu; the handler acts only on key events delivered to this control.
            if (e.Alt && e.KeyCode == Keys.A)
            {
                execJieTu();
            }
        }

        public void refuseForword(string jid)
        {
            ucManageList1.refuseForword(jid);
        }
        /// <summary>
        /// 清空用户Table--当没有用户连接时
        /// </summary>
        public void clearAll()
        {
            ucChatControlAdd1.clearAll();
        }

        void ucChatControlAdd1_RemoveUserPageEventArgs(Jid userjid, string nickName)
        {
            if (_removeUserPage != null)
            {
                _removeUserPage(userjid, nickName);
            }
        }

        void ucManageList1_responsionUserRequestEventArgs(Jid userjid, string nickName)
        {
            if (_responsionUserRequest != null)
            {

                _responsionUserRequest(userjid, nickName);

            }
        }

        /// <summary>
        /// 判断当前客户端对话框中是否有在线用户
        /// </summary>
        /// <returns></returns>
        public Boolean CheckIsOnLineUser()
        {
            // Once closing has been flagged, this returns false even if the chat area still has
            // online users.
            if (_isClose)
            {
                return false;
            }
            return ucChatControlAdd1.CheckIsOnLineUser();
        }

        public void SendSession(Jid toJid)
        {
            // This is sent as an IQ result, not a set, to the one supervisor who asked. It lists
            // this agent's active users and then the chat area's agent list for that supervisor.
            IQ _iq = new IQ(IqType.result);
            _iq.GenerateId();
            _iq.To = toJid;
            _iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.supervise3.ToString());
            DevExpress.XtraGrid.Views.Grid.GridView gv = ucManageList1.GetGridView();
            if (gv != null)
            {
                for (int i = 0; i < gv.RowCount; i++)
                {
                    DataRow row = gv.GetDataRow(i);
                    // Only rows whose first column reads "1" are reported. Columns 2, 7, 12 and 6
                    // give the nickname, network type, jid and access IP, the same mapping as in
                    // ucManageList1_onResponseRequestArgs.
                    if (row[0].ToString().Equals("1"))
                    {
                        UserLogonInfoEntity user = new UserLogonInfoEntity();
                        user.NickName = row[2].ToString();
                        user.NetworkType = row[7].ToString();
                        user.UserJid = new Jid(row[12].ToString());
                        user.AccessIp = row[6].ToString();
                        // Value holds, as text, whatever CheckIsSupervise returns for that user,
                        // so the supervisor can see which users are already being watched.
                        user.Value = ucChatControlAdd1.CheckIsSupervise(user.UserJid).ToString();
                        _iq.AddChild(user);
                    }
                }
            }
            // The chat area builds this list for the requesting supervisor, and its entries are
            // added after the grid users.
            List<UserLogonInfoEntity> list = ucChatControlAdd1.GetAgentLiset(toJid);
            foreach (var item in list)
            {
                _iq.AddChild(item);
            }
            AgsConnection.CurrentAgsConnection.Send(_iq);
            // The supervisor is registered only after the reply is sent; the indexer replaces an
            // existing key where Add would throw.
            _superviseList[Util.CheckIsWebJid(toJid.ToString())] = toJid;
        }

        /// <summary>The chat so far with the user (a supervisor starting to watch it is sent it).</summary>
        public string GetChatContent(Jid userJid)
        {
            UcChatTool tool = ucChatControlAdd1.GetUcChatToolByJid(userJid);
            // Returns an empty string when there is no chat tab for that user, so callers never
            // get null from here.
            return tool == null ? "" : tool.DocumentText;
        }

        public void RemoveSupervise(Jid jid)
        {
            // The key is normalized with Util.CheckIsWebJid, as in SendSession, so the entry is
            // found even when the Jid passed in is not the same instance as the stored one.
            if (_superviseList.ContainsKey(Util.CheckIsWebJid(jid.ToString())))
                _superviseList.Remove(Util.CheckIsWebJid(jid.ToString()));
        }

        /// <summary>
        /// 当用户接入坐席时发送IQ通知监视客户端
        /// </summary>
        /// <param name="dataRow"></param>
        private void ucManageList1_onResponseRequestArgs(DataRow dataRow)
        {
            // Handler that the designer code subscribes to the list's onResponseRequestArgs, so it
            // is active before Load. Each supervisor receives one responseSession IQ describing
            // the row.
            IQ _iq = new IQ(IqType.set);
            _iq.GenerateId();
            _iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.responseSession.ToString());
            UserLogonInfoEntity user = new UserLogonInfoEntity();
            user.NickName = dataRow[2].ToString();
            user.NetworkType = dataRow[7].ToString();
            user.UserJid = new Jid(dataRow[12].ToString());
            user.AccessIp = dataRow[6].ToString();
            user.Value = ucChatControlAdd1.CheckIsSupervise(user.UserJid).ToString();
            _iq.AddChild(user);
            // No supervisor is skipped here, and each send is followed by a line in IQ.Log that
            // holds the current time, the target and the whole IQ.
            foreach (var item in _superviseList.Values)
            {
                _iq.To = item;
                AgsConnection.CurrentAgsConnection.Send(_iq);
                Util.WriterLog(DateTime.Now.ToString() + "  IQ To: " + _iq.To.ToString() + "  IQ:" + _iq.ToString(), "IQ.Log");
            }

        }

        void ucChatControlAdd1_onCloseSessionEvent(Jid userJid)
        {
            // Sent to every registered supervisor with no exclusion; SendHistoryToAgent also calls
            // this directly.
            IQ _iq = new IQ(IqType.set);
            _iq.GenerateId();
            _iq.Attributes.Add("userJid", userJid.ToString());
            _iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.closeSession.ToString());
            foreach (var item in _superviseList.Values)
            {
                _iq.To = item;
                AgsConnection.CurrentAgsConnection.Send(_iq);
            }
        }
        /// <summary>
        /// 转接时发送
        /// </summary>
        /// <param name="user"></param>
        void ucChatControlAdd1_onTransmitEvent(UserLogonInfoEntity user)
        {
            // Looks up the transferred user's Jid in the CheckIsWebJid form among all agents. When
            // the lookup yields no AgentStatus, ag is null and the IQ is still sent.
            AgentStatus ag = Util.AgentAll[Util.CheckIsWebJid(user.UserJid.ToString())] as AgentStatus;
            // Nothing is sent when the transferred party is an inspect agent.
            if (ag != null && ag.Role == Role.InspectAgent)
            {
                return;
            }
            IQ _iq = new IQ(IqType.set);
            _iq.GenerateId();
            _iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.responseSession.ToString());
            // The user entity from the chat area is attached as it is; unlike
            // ucManageList1_onResponseRequestArgs, no grid row is read.
            _iq.AddChild(user);
            foreach (Jid item in _superviseList.Values)
            {
                _iq.To = item;
                AgsConnection.CurrentAgsConnection.Send(_iq);
            }

        }



        /// <summary>
        /// 发送qq信息
        /// </summary>
        /// <param name="myQQ"></param>
        /// <param name="fromQQ"></param>
        /// <param name="msg"></param>
        void ucChatControlAdd1_onSendQQMsg(string myQQ, string fromQQ, string msg, bool isTemp)
        {
            // Subscribed in the designer code; it passes the two numbers, the text and the
            // temporary flag to outside subscribers unchanged.
            if (_sendQQMsg != null)
            {
                _sendQQMsg(myQQ, fromQQ, msg, isTemp);
            }
        }
        /// <summary>
        /// 获取网友资料
        /// </summary>
        /// <param name="myQQ"></param>
        /// <param name="fromQQ"></param>
        void ucChatControlAdd1_onFriendInfo(string myQQ, string fromQQ)
        {
            if (_friendInfo != null)
            {
                _friendInfo(myQQ, fromQQ);
            }
        }

        public void SetCurrHeight()
        {
            ucChatControlAdd1.SetCurrHeight();
        }
        #region webuser

        public void DelInviteWebUserByID(string wuID)
        {
            ucManageList1.DelInviteWebUserByID(wuID);
        }

        public void UpdateInviteWebUser(string wuID, int wuState)
        {
            ucManageList1.UpdateInviteWebUser(wuID, wuState);
        }
        /// <summary>
        ///   发起特邀会话里面是否有特定的用户
        /// </summary>
        /// <param name="strWebUserID"></param>
        /// <returns></returns>
        public bool HasInvited(string strWebUserID)
        {
            return ucManageList1.HasInvited(strWebUserID);
        }
        /// <summary>
        /// 发起特邀会话里面获取特定的用户
        /// </summary>
        /// <param name="strLinkMan"></param>
        /// <returns></returns>
        public WebUser GetWebUserByLinkMan(string strLinkMan)
        {
            return ucManageList1.GetWebUserByLinkMan(strLinkMan);
        }

        #endregion

        #endregion

        #region XtraUserControl1 material created

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and the container
        /// exists; the base class then disposes the child controls in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcDisplay));
            this.ucChatControlAdd1 = new JALLEVIO.Chat.UcChatControlAdd();
            this.ucManageList1 = new JALLEVIO.Chat.UcManageList();
            this.SuspendLayout();
            // 
            // ucChatControlAdd1
            // 
            this.ucChatControlAdd1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucChatControlAdd1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChatControlAdd1.Location = new System.Drawing.Point(0, 293);
            this.ucChatControlAdd1.Name = "ucChatControlAdd1";
            this.ucChatControlAdd1.Size = new System.Drawing.Size(481, 357);
            this.ucChatControlAdd1.TabIndex = 1;
            this.ucChatControlAdd1.Uc_ManageList = null;
            this.ucChatControlAdd1.onTransmitEvent += new JALLEVIO.Chat.UcChatControlAdd.TransmitHandler(ucChatControlAdd1_onTransmitEvent);
            this.ucChatControlAdd1.onFriendInfo += new JALLEVIO.Chat.UcChatControlAdd.GetFriendInfoHandler(ucChatControlAdd1_onFriendInfo);
            this.ucChatControlAdd1.onSendQQMsg += new JALLEVIO.Chat.UcChatControlAdd.SendQQMsgHandler(ucChatControlAdd1_onSendQQMsg);
            this.ucChatControlAdd1.RemoveUserPageEventArgs += new JALLEVIO.Chat.UcChatControlAdd.seeUserPageInfoEventHandler(this.ucChatControlAdd1_RemoveUserPageEventArgs);
            // 
            // ucManageList1
            // 
            this.ucManageList1.Att_AddChatControl = null;
            this.ucManageList1.CurrentUserInfo = ((System.Collections.Hashtable)(resources.GetObject("ucManageList1.CurrentUserInfo")));
            this.ucManageList1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucManageList1.Ht_AddNewQeqest = null;
            this.ucManageList1.Location = new System.Drawing.Point(0, 0);
            this.ucManageList1.LookAndFeel.SkinName = "Lilian";
            this.ucManageList1.Name = "ucManageList1";
            this.ucManageList1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucManageList1.Size = new System.Drawing.Size(481, 293);
            this.ucManageList1.TabIndex = 0;
            this.ucManageList1.onResponseRequestArgs += new JALLEVIO.Chat.UcManageList.UserColumnInfoHandler(this.ucManageList1_onResponseRequestArgs);
            this.ucManageList1.responsionUserRequestEventArgs += new JALLEVIO.Chat.UcManageList.seeUserColumnInfoEventHandler(this.ucManageList1_responsionUserRequestEventArgs);
            // 
            // UcDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucChatControlAdd1);
            this.Controls.Add(this.ucManageList1);
            this.Name = "UcDisplay";
            this.Size = new System.Drawing.Size(481, 650);
            this.Load += new System.EventHandler(this.XtraUserControl1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UcDisplay_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        /// <summary>
        /// 用户请求队列
        /// </summary>
        public delegate void seeUserColumnInfoEventHandler(Jid userjid, string nickName);//响应用户请求
        /// <summary>
        /// Delegate types nested in this class and used for its public events; outside subscribers
        /// must build handlers of these types, not of the children's types with the same names.
        /// </summary>
        public delegate void addFriendEventHandler(string jid);
        public delegate void GetFriendInfoHandler(string myQQ, string fromQQ);
        public delegate void SendQQMsgHandler(string myQQ, string fromQQ, string msg, bool isTemp);
        /// <summary>
        /// Argument order matches the list's getrecordEventHandler: unserved count first, served
        /// count second.
        /// </summary>
        public delegate void GetrecordEventHandler(int Un_req_num, int req_num);
        public delegate void FileTransferEventHandler(string jid, string filePath);
        public delegate void AudioDVEventHandler(string jid);
        public delegate void selUserInfoEventHandler(HistoryRecord historyEventHandler);
        public delegate void historyOnClickEventHandler(object sender, string jid, string nick);
        public delegate void moveUserEventHandler(string jid);
        public delegate void tableaddSendEventHandler(string userJid);
        //子控件事件
        public delegate void XieTongEventHandler(Jid userjid, string nickNames);//响应用户请求
        public delegate void seeUserPageInfoEventHandler(Jid userjid, string nickName);
        /// <summary>
        /// One delegate type serves both the request-is-null event and the tab-count-is-zero event,
        /// so a single parameterless handler can subscribe to both.
        /// </summary>
        public delegate void ht_RequestUserisNullEventHandler();
        public delegate void ht_RequestUserisNotNullEventHandler();
        public delegate void NotifyStartMoveEventHandler();
        /// <summary>
        /// OftenType is passed through unchanged from the chat area to outside subscribers.
        /// </summary>
        public delegate void PhraseAndNetWorkEventHandler(OftenType oftenType);
    }  
}
