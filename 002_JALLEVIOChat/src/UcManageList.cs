/*
 * Runs an agent's service workbench with two DevExpress grids: gv_ManageList lists visitor service
 * requests from the table built by InitData, and gridView1 lists website visitors that can be
 * invited, from dt_Invite. Requests enter through AddNewRequest or forwardRequest, which both call
 * AddRequest. AddRequest keeps one HistoryRecord per visitor in listAgemt and adds a row whose
 * column 0 holds "0" while waiting and "1" once answered, and whose column 12 holds the visitor
 * jid that most lookups key on. The timer1_Tick handler advances wait and service times on each
 * tick, times out unanswered requests and restarts visitor polling; tmr_Invite fetches the visitor
 * list on a pool thread, ShowInviteList merges it into dicLocalWebUserList and
 * dicInvitedWebUserList on the UI thread, and ShowWebList writes dt_Invite. Responding, stopping,
 * forwarding and removing all go through att_AddChatControl, which has to be assigned before any
 * of them runs, and the public events report list changes to the host.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.x.data;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;
using Microsoft.Win32.SafeHandles;
using DevExpress.XtraGrid.Views.Grid;
using Model;
using IxdaVia;
using DataHandler;
using JALLEVIO.Contact;
using System.Data.SqlClient;
using System.Net.Mail;
using SydeTix;
using JALLEVIO.Login;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using IxdaVia.UI;
using DataHandler.OnlineService;
using static DataHandler.DataAssembly;
using WebChatInviteMan = DataHandler.WebChatInviteMan;
using DevExpress.XtraGrid.Columns;

namespace JALLEVIO.Chat
{
    /// <summary>
    /// 管理工作台面板
    /// </summary>
    public partial class UcManageList : DevExpress.XtraEditors.XtraUserControl
    {

        #region 定义变量

        /// <summary>
        /// Holds the request records behind the grid rows; AddRequest drops any record whose jid
        /// matches the new one after both pass through Util.CheckIsWebJid, so there is one record
        /// per visitor, and rows find theirs by the jid in column 12.
        /// </summary>
        List<Model.HistoryRecord> listAgemt = new List<Model.HistoryRecord>();
        private Hashtable ht_Temp = new Hashtable();
        /// <summary>
        /// The table most recently built by InitData; G_dTable refers to the same table after
        /// bandgrid runs.
        /// </summary>
        DataTable data;
        /// <summary>
        /// Bound to bindSource_GV by bandgrid. AddRequest appends rows here, and when the grid
        /// becomes empty del_List_FriendEventArgs calls bandgrid, which replaces this table with a
        /// new empty one.
        /// </summary>
        DataTable G_dTable;
        /// <summary>
        /// Gates ForwordUser: it is set false after a forward dialog ends with OK, so a second
        /// forward is refused, and set back to true by InerDeclineTransfer.
        /// </summary>
        public bool lblRemove_En = true;
        /// <summary>
        /// Number of waiting rows (state "0") counted by the latest timer1_Tick and shown in
        /// lblWebChatTitle.
        /// </summary>
        private int canResponse;
        /// <summary>
        /// Jid of the request being added; AddRequest sets it just before building the row, so that
        /// img_type, which reads it, classifies that request.
        /// </summary>
        private agsXMPP.Jid clientType;
        /// <summary>
        /// Set by forwardRequest before it calls AddRequest, so that no new-request notice is
        /// raised; gridView1_CustomDrawCell clears it after it has italicised the row it was
        /// drawing and marked that row as answered.
        /// </summary>
        private bool _moveServer;
        /// <summary>
        /// Jids with a forward still pending, each stored as both key and value and mirrored in
        /// att_AddChatControl.ht_forwordUser; while a jid is here, lblRemove and the forward menu
        /// item stay disabled for its row.
        /// </summary>
        private Hashtable ht_forwdUser = new Hashtable();
        private Frm_WebUser frm_wuInfo;
        /// <summary>
        /// Number of visitors that passed ShowInviteList's filter in the last poll, counted before
        /// invited visitors are merged back in; ShowInviteNumTip shows it against the total.
        /// </summary>
        private int canInviteCount;
        /// <summary>
        /// Invite grid source built by InviteInit with WebUserID as primary key, which is what lets
        /// Rows.Find locate a visitor's row.
        /// </summary>
        private DataTable dt_Invite;

        private Hashtable ht_AddNewQeqest;

        /// <summary>
        /// 放置UcChatControlAdd的用户控件
        /// </summary>
        private UcChatControlAdd att_AddChatControl;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn2;
        private System.Windows.Forms.ImageList mglstIdPic;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl pcltop1;
        private System.Windows.Forms.Timer tmr_ServiceTime;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_ManageList;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_NickName;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_reqTime;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_waitTime;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_serverTime;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_serverMode;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_NetworkInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_ClientType;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_img;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private System.Windows.Forms.ImageList mglstRightKey_Operation;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_jid;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_ID;
        private DevExpress.XtraEditors.LabelControl lblStop;
        private DevExpress.XtraEditors.LabelControl lblRemove;
        private DevExpress.XtraBars.BarManager barManager_User;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem btnItem_Remove;
        private DevExpress.XtraBars.BarButtonItem btnItem_AddFriend;
        private DevExpress.XtraBars.PopupMenu popMenuRightKey;
        private DevExpress.XtraBars.BarButtonItem btnItem_Response;
        private DevExpress.XtraBars.BarButtonItem btnItem_Stop;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_TimeZone;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_IP;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_OS;
        private DevExpress.XtraBars.BarButtonItem btnItem_ExamineInfo;
        private DevExpress.XtraBars.BarButtonItem btnItem_XieTong;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_CurrentDateTime;
        private System.Windows.Forms.BindingSource bindSource_GV;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnItem_ForwordUser;
        public DevExpress.XtraEditors.LabelControl lbl_Response;
        private DevExpress.XtraBars.BarButtonItem btnItemUserInfo;
        private DevExpress.XtraEditors.LabelControl lblMatchedClient;
        private DevExpress.XtraBars.BarButtonItem btnItemMethedClient;
        private DevExpress.XtraBars.BarButtonItem btnItemAddLinkMan;
        private DevExpress.XtraEditors.LabelControl lblQueriesRecord;
        private DevExpress.XtraEditors.LabelControl lblContact;
        private DevExpress.XtraEditors.LabelControl lblAssessment;
        private DevExpress.XtraBars.BarButtonItem btnClientAss;
        private DevExpress.XtraBars.BarButtonItem btnClientRecord;
        private DevExpress.XtraBars.BarButtonItem btnClient;
        public DevExpress.XtraNavBar.NavBarGroup navBarGrp;
        private DevExpress.XtraEditors.SimpleButton sBtnInvite;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.LabelControl lblInviteTitle;
        private DevExpress.XtraEditors.LabelControl lblWebChatTitle;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn WebUserID;
        private DevExpress.XtraGrid.Columns.GridColumn Title;
        private DevExpress.XtraGrid.Columns.GridColumn IP;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraGrid.Columns.GridColumn URL;
        /// <summary>
        /// Disabled by tmr_Invite_Tick and re-enabled at the end of ShowWebList, so the next fetch
        /// starts only after the last one has been shown, unless timer1_Tick or StartTimer1 turns
        /// it on first.
        /// </summary>
        private System.Windows.Forms.Timer tmr_Invite;
        public DevExpress.XtraGrid.Columns.GridColumn City;
        private DevExpress.XtraGrid.Columns.GridColumn WebUserNick;
        private DevExpress.XtraBars.BarButtonItem bBtnInviteWebUser;
        private DevExpress.XtraBars.PopupMenu popInvite;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.LabelControl lblInvite;
        private DevExpress.XtraGrid.Columns.GridColumn Count;
        private DevExpress.XtraGrid.Columns.GridColumn strState;
        private DevExpress.XtraGrid.Columns.GridColumn State;
        private DevExpress.XtraGrid.Columns.GridColumn StayTime;
        private DevExpress.XtraGrid.Columns.GridColumn VisitorsID;
        private DevExpress.XtraBars.BarButtonItem bBtnDelWebUser;
        private DevExpress.XtraEditors.ComboBoxEdit cmbbInviteSelect;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkAutoResponse;
        private DevExpress.XtraEditors.LabelControl lblWebUserList;
        private DevExpress.XtraEditors.CheckEdit chkAutoMatching;
        private DevExpress.XtraGrid.Columns.GridColumn gColu_LinkMan;
        private DevExpress.XtraBars.BarButtonItem btnAddWebUserInfo;
        private DevExpress.XtraBars.BarButtonItem btnInviteAddWebUserInfo;
        private DevExpress.XtraEditors.CheckEdit chkWebChatAutoResponse;
        #endregion

        /// <summary>
        /// Only builds the designer controls; the request table and the invite table are created
        /// later in UcManageList_Load.
        /// </summary>
        public UcManageList()
        {
            InitializeComponent();

        }

        #region 定义属性

        public Hashtable Ht_AddNewQeqest
        {
            get { return ht_AddNewQeqest; }
            set { ht_AddNewQeqest = value; }
        }
        public UcChatControlAdd Att_AddChatControl
        {
            get { return att_AddChatControl; }
            set { att_AddChatControl = value; }
        }
        /// <summary>
        /// Filled by gv_ManageList_Click with the keys userJid, requestTime and requestId for the
        /// clicked row; ForwordUser reads it and does nothing when it is empty.
        /// </summary>
        public Hashtable CurrentUserInfo
        {
            get { return _currentUserInfo; }
            set { _currentUserInfo = value; }
        }
        #endregion

        #region 定义事件
        /// <summary>
        /// Raised by navBarGroup1_ItemChanged, expanded_F and expanded_T after the list group
        /// changes.
        /// </summary>
        public event itemchangedEventHandler itemchangedEventArgs;
        public event itemchangedEventHandler RequestUser_CountIsZero;
        /// <summary>
        /// Raised at the end of a timer1_Tick that runs without an exception, with the waiting
        /// count first and the answered count second.
        /// </summary>
        public event getrecordEventHandler GetrecordEventArgs;
        public event addFriendEventHandler addFriendEventArgs;
        public event selUserInfoEventHandler selUserInfoEventArgs;
        public event moveUserEventHandler moveUserEventArgs;
        public event XieTongEventHandler XieTongEventArgs;
        public event seeUserColumnInfoEventHandler seeUserColumnInfoEventArgs;
        /// <summary>
        /// Raised when a waiting request is answered, with the visitor jid and the nickname from
        /// grid column 2.
        /// </summary>
        public event seeUserColumnInfoEventHandler responsionUserRequestEventArgs;
        /// <summary>
        /// Raised right after responsionUserRequestEventArgs, with the answered row's DataRow
        /// itself.
        /// </summary>
        public event UserColumnInfoHandler onResponseRequestArgs;
        #endregion

        #region  窗口加载事件
        /// <summary>
        /// bandgrid binds an empty request table and InviteInit builds dt_Invite and loads the
        /// invite settings; columns are then hidden by their index in the view, so the designer's
        /// column order must stay as it is.
        /// </summary>
        private void UcManageList_Load(object sender, EventArgs e)
        {
            bandgrid();
            InviteInit();
            gv_ManageList.Columns[0].Visible = false;
            gv_ManageList.Columns[8].Visible = false;
            gv_ManageList.Columns[9].Visible = false;
            gv_ManageList.Columns[10].Visible = false;
            gv_ManageList.Columns[11].Visible = false;
            gv_ManageList.Columns[12].Visible = false;
            gv_ManageList.Columns[13].Visible = false;
            // The action labels start disabled; gv_ManageList_Click and AddRequest enable the ones
            // that fit the selected row's state.
            lbl_Response.Enabled = false;
            lblRemove.Enabled = false;
            lblStop.Enabled = false;
            lblMatchedClient.Enabled = false;
            lblContact.Enabled = false;
            gv_ManageList.ClearSelection();
        }
        #endregion
       

        #region 冒泡事件
        private void navBarGroup1_ItemChanged(object sender, EventArgs e)
        {
            if (this.itemchangedEventArgs != null)
            {
                this.itemchangedEventArgs();
            }
        }
        #endregion

        /// <summary>
        /// Draws gv_ManageList cells: each drawn column is made read-only, answered rows ("1" in
        /// column 0) get the regular font, and after forwardRequest has set _moveServer the row
        /// being drawn is italicised, set to "1" and the flag cleared, so one row is changed per
        /// forward.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                e.Column.OptionsColumn.AllowEdit = false;
                e.Column.OptionsColumn.ReadOnly = true;
                DataRow dr = gv_ManageList.GetDataRow(e.RowHandle);
                // Convert.ToInt16(1).ToString() is just "1", the answered state.
                if (dr[0].ToString() == Convert.ToInt16(1).ToString())
                {

                    e.Appearance.Font = new System.Drawing.Font(gv_ManageList.Appearance.Row.Font, System.Drawing.FontStyle.Regular);
                }
                if (_moveServer)
                {
                    e.Appearance.Font = new System.Drawing.Font(gv_ManageList.Appearance.Row.Font, System.Drawing.FontStyle.Italic);
                    gv_ManageList.SetRowCellValue(e.RowHandle, gv_ManageList.Columns[0], Convert.ToInt16(1).ToString());
                    _moveServer = false;
                }
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog("ManageList :: gridView1_CustomDrawCell   " + ex.Message + "  " + DateTime.Now.ToString(), "jalleVio.chat.log");
            }
        }

        /// <summary>
        /// Double-clicking a request behaves like the respond label.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            lbl_Response_Click(sender, e);
        }

        /// <summary>
        /// Clears the pending "Request" notice, removes the visitor's row and bookkeeping through
        /// del_List_FriendEventArgs, and then disables every action label because no row is
        /// selected any more.
        /// </summary>
        public void RemoveUserRequest(string jid, bool informServiceAgent, bool isArchive)
        {
            if (IxdaVia.Util.NotifyMove["Request"] != null)
            {
                IxdaVia.Util.NotifyMove.Remove("Request");
            }
            del_List_FriendEventArgs(jid, informServiceAgent, isArchive);
            lblMatchedClient.Enabled = false;
            lblRemove.Enabled = false;
            lblStop.Enabled = false;
            lbl_Response.Enabled = false;
            lblContact.Enabled = false;
        }


        /// <summary>
        /// Sends agentJid an IQ result carrying the request id and, when listAgemt has it, the
        /// visitor's ServiceRequestInfo; the grid scan only confirms the visitor still has a row,
        /// and stops at the first match.
        /// </summary>
        public void SendHistoryToAgent(agsXMPP.Jid userJid, agsXMPP.Jid agentJid)
        {
            for (int i = 0; i < gv_ManageList.RowCount; i++)
            {
                DataRow dr = gv_ManageList.GetDataRow(i);
                if (IxdaVia.Util.CheckIsWebJid(dr[12].ToString()).Equals(IxdaVia.Util.CheckIsWebJid(userJid.ToString())))
                {
                    // The id comes back in Guid "N" form, 32 hex digits without hyphens; removing
                    // hyphens before the compare in the Find below keeps the two sides in the same
                    // form.
                    string requestId = GetRequestByJid(IxdaVia.Util.CheckIsWebJid(userJid.ToString()));
                    agsXMPP.protocol.client.IQ iqRes = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.result);
                    iqRes.GenerateId();
                    iqRes.Attributes.Add(typeof(Model.FaqIqType).Name, Model.FaqIqType.AgentHistory.ToString());
                    iqRes.To = agentJid;
                    iqRes.Attributes.Add("requestId", requestId);
                    Model.HistoryRecord history = this.listAgemt.Find(item => { return item.ServiceRequestInfo.RequestID.ToString("N").Equals(requestId.Replace("-", "")); });
                    if (history != null)
                    {
                        iqRes.AddChild(history.ServiceRequestInfo);
                    }
                    IxdaVia.AgsConnection.CurrentAgsConnection.Send(iqRes);
                    break;
                }
            }
        }

        #region 定时器

        /// <summary>
        /// Timer handler for the workbench; any exception is logged and the rest of that tick is
        /// skipped.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
            Model.Agent myUser = IxdaVia.Util.MyUser;
            // Invite-list housekeeping and visitor chat times are handled only for agents; the
            // request rows further down are updated for every user.
            if (myUser.IsAgent)
            {
                //判断webchat的邀请列表
                if (DateTime.Now.CompareTo(lastGetTime.AddSeconds(delWebUserInterval)) == 1 && tmr_Invite.Enabled == false)
                {
                    // tmr_Invite stays off from the start of a fetch until ShowWebList runs, so
                    // when more than delWebUserInterval seconds (600 by default) have passed since
                    // lastGetTime, polling is restarted here for a fetch that never got there.
                    tmr_Invite.Enabled = true;
                }
                // Drops invited visitors still in state 2 (being invited) whose last request is
                // older than delWebUserInterval seconds; keys are collected first because removing
                // from a Dictionary inside its own foreach throws.
                if (dicInvitedWebUserList != null && dicInvitedWebUserList.Count > 0)
                {
                    List<string> lstRemoveUser = new List<string>();
                    foreach (KeyValuePair<string, DataHandler.WebChatInviteMan.WebUserInfo> de in dicInvitedWebUserList)
                    {
                        if (de.Value.State == 2)
                        {
                            DateTime nowTime = DateTime.Now;
                            if (nowTime.CompareTo(de.Value.LastRequestTime.AddSeconds(delWebUserInterval)) == 1)
                            {
                                lstRemoveUser.Add(de.Key);
                            }
                        }
                    }
                    if (lstRemoveUser.Count > 0)
                    {
                        foreach (string s in lstRemoveUser)
                        {
                            if (dicInvitedWebUserList.ContainsKey(s))
                                dicInvitedWebUserList.Remove(s);
                        }
                    }
                }


                 #region webChat 聊天时间用

                   // Adds one second to column 7 of each gridView1 row, but only when the first
                   // row's column 7 is not blank; for example "00:00:59" becomes 59 seconds in
                   // Dtime_Cnvrt_Intgr, then 60, then the text for one minute.
                   if ((gridView1.RowCount > 0) && (Convert.ToString(gridView1.GetDataRow(0)[7]).Trim().Length > 0))
                   for (int i = 0; i < gridView1.RowCount; i++)
                   { 
                          int seconds = this.Dtime_Cnvrt_Intgr(gridView1.GetRowCellValue(i, gridView1.Columns[7]).ToString());
                          seconds = seconds + 1;
                          // The "0" prefix is added only below 36000 seconds, ten hours; where the
                          // culture prints the hour without a leading zero, a cut text of 0:01:00
                          // thus becomes 00:01:00, while ten hours and more already have two hour
                          // digits.
                          string ab = (seconds < 36000 ? "0" : "") + new DateTime(2008, 1, 1).AddSeconds(seconds).ToString().Substring(8).ToString().Trim();
                          gridView1.SetRowCellValue(i, gridView1.Columns[7], ab);
                    }
           
                 #endregion
            }
                 
                
                // Counts waiting rows, those with "0" in column 0; despite its name it is a row
                // count, and it ends up in canResponse.
                int hours = 0;
                // The row loop runs only when the first row's jid cell is filled;
                // Application.DoEvents inside it lets the UI process messages between rows.
                if ((gv_ManageList.RowCount > 0) && (gv_ManageList.GetDataRow(0)[12].ToString().Trim().Length > 0))
                for (int i = 0; i < gv_ManageList.RowCount; i++)
                {
                    Application.DoEvents();
                    // Waiting row: column 4 holds the wait time, which is read back as seconds and
                    // written with one second added.
                    if (((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).GetRowCellValue(i, gv_ManageList.Columns[0]).ToString().Equals(Convert.ToInt32(0).ToString()))
                    {
                        hours++;

                        String time = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).GetRowCellValue(i,
                            ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).Columns[4]).ToString();

                        int seconds = this.Dtime_Cnvrt_Intgr(time.ToString());
                        seconds = seconds + 1;

                        // Timeout check: the row's current wait, before this tick's second is
                        // added, is compared with ts, the response timeout of the request added
                        // last; with a 60-second timeout a row reading "00:01:00" gives 60 ≥ 60
                        // and is timed out.
                        int datetime = this.Dtime_Cnvrt_Intgr(((DevExpress.XtraGrid.Views.Base.ColumnView)gv_ManageList).GetDataRow(i)[4].ToString());
                        if (datetime >= Convert.ToInt32(ts.TotalSeconds))
                        {
                            // The row's request is found by its visitor's jid (column 12), as
                            // GetRequestByJid finds it.
                            Model.HistoryRecord hr = listAgemt.Find(item => { return IxdaVia.Util.CheckIsWebJid(item.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(IxdaVia.Util.CheckIsWebJid(((DevExpress.XtraGrid.Views.Base.ColumnView)gv_ManageList).GetDataRow(i)[12].ToString())); });
                            Model.Agent ag = IxdaVia.Util.MyUser;
                            // Reports the timeout with code 1, where lbl_Response_Click reports an
                            // answer with 0; ResponseOvertime then records it against this agent's
                            // bare jid.
                            DataHandler.DataAssembly.OnlineServiceHandler.AgentResponse(ag.CompanyID.ToString(), ag.AgentID, hr.ServiceRequestInfo.RequestID.ToString("N"), 1);
                            
                            DataHandler.DataAssembly.OnlineServiceURLHandler.ResponseOvertime(hr.ServiceRequestInfo.RequestID.ToString("N"),ag.Jid.Bare);
                            agsXMPP.Jid userJid = new agsXMPP.Jid((((DevExpress.XtraGrid.Views.Base.ColumnView)gv_ManageList).GetDataRow(i)[12]).ToString());
                            // The visitor is sent an IQ get with FaqIqType SetAutoChat and the
                            // request id in "N" form.
                            agsXMPP.protocol.client.IQ iq = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.get);
                            iq.GenerateId();
                            iq.To = userJid;
                            iq.Attributes.Add(typeof(Model.FaqIqType).Name, Model.FaqIqType.SetAutoChat.ToString());
                            iq.Attributes.Add("RequestID", hr.ServiceRequestInfo.RequestID.ToString("N"));
                            IxdaVia.AgsConnection.CurrentAgsConnection.Send(iq);
                            // Clears the new-request notice and the visitor's Util.RequestUser
                            // entry before del_List_FriendEventArgs removes the row itself,
                            // without archiving.
                            if (IxdaVia.Util.NotifyMove["Request"] != null)
                            {
                                IxdaVia.Util.NotifyMove.Remove("Request");
                            }

                            if (IxdaVia.Util.RequestUser[IxdaVia.Util.CheckIsWebJid(userJid.ToString())] != null)
                            {
                                IxdaVia.Util.RequestUser.Remove(IxdaVia.Util.CheckIsWebJid(userJid.ToString()));
                            }
                            del_List_FriendEventArgs(((DevExpress.XtraGrid.Views.Base.ColumnView)gv_ManageList).GetDataRow(i)[12].ToString(), false, false);
                        }
                        // Writes the wait time plus one second back to column 4 in the same format
                        // as the other timers.
                        String tttt = (seconds < 36000 ? "0" : "") + new DateTime(2008, 1, 1).AddSeconds(seconds).ToString().Substring(8).ToString().Trim();

                        ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).SetRowCellValue(
                                 i,
                                 ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).Columns[4],
                                 tttt);


                    }
                    else
                    {
                        // Answered row: column 5 is the service time and is advanced the same way.
                        int datetime = this.Dtime_Cnvrt_Intgr(((DevExpress.XtraGrid.Views.Base.ColumnView)gv_ManageList).GetRowCellValue(i, ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).Columns[5]).ToString());
                        datetime++;

                        String ttttt = (datetime < 36000 ? "0" : "") + new DateTime(2008, 1, 1).AddSeconds(datetime).ToString().Substring(8).ToString().Trim();
                        ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).SetRowCellValue(
                                   i,
                                   ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).Columns[5],
                                   ttttt);
                       
                    }
                     // When auto matching has loaded a customer for this row's LinkMan id, the row
                     // nickname in column 2 and the chat tab title are set to that customer's name
                     // on each tick.
                     string linkManstr = gv_ManageList.GetRowCellValue(i, "LinkMan").ToString();
                     if (!string.IsNullOrEmpty(linkManstr))
                     {
                         if (dicWebUser.ContainsKey(linkManstr))
                         {
                             string jid = gv_ManageList.GetDataRow(i)[12].ToString();
                             gv_ManageList.SetRowCellValue(i, gv_ManageList.Columns[2], dicWebUser[linkManstr].NikeName);
                             att_AddChatControl.UpdateTabPageName(jid, dicWebUser[linkManstr].NikeName);
                         }
                     }

                }

                // The count of waiting rows goes into the title and tooltip of lblWebChatTitle.
                canResponse = hours;
                lblWebChatTitle.Text = "会话列表(" + canResponse.ToString() + ")  ";
                lblWebChatTitle.ToolTip = "未应答的请求有" + canResponse.ToString() + "个";
                if (GetrecordEventArgs != null)
                {
                    GetrecordEventArgs(GetRecordTotalNum(), GetRecordNum());
                }
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog("ManageList :: timer1_Tick   " + ex.Message + "  " + DateTime.Now.ToString(), "jalleVio.chat.log");
            }

        }
        #endregion

        /// <summary>
        /// Visitors from the latest poll, keyed by WebUserID, merged with the invited visitors;
        /// ShowInviteList builds a new dictionary and replaces this one each time.
        /// </summary>
        private Dictionary<string, DataHandler.WebChatInviteMan.WebUserInfo> dicLocalWebUserList =
            new Dictionary<string, DataHandler.WebChatInviteMan.WebUserInfo>();
        /// <summary>
        /// 表示已经被邀请聊天的访客列表
        /// </summary>
        private Dictionary<string, DataHandler.WebChatInviteMan.WebUserInfo> dicInvitedWebUserList =
            new Dictionary<string, DataHandler.WebChatInviteMan.WebUserInfo>();

        /// <summary>
        /// Filled by ShowInviteList with the visitors to add, delete and refresh, and consumed by
        /// ShowWebList right after; all three lists are cleared at the start of each poll result.
        /// </summary>
        List<string> lstAddWebUser = new List<string>();
        List<string> lstDelWebUser = new List<string>();
        /// <summary>
        /// Lower-cased id of the visitor last selected in gridView1, used to reselect that visitor
        /// after the invite view is refiltered.
        /// </summary>
        private string selectWebUser = string.Empty;
        List<string> lstUpdateState = new List<string>();
        /// <summary>
        /// Set when a fetch starts; timer1_Tick uses it to spot a fetch that never finished.
        /// </summary>
        DateTime lastGetTime = DateTime.Now;
        /// <summary>
        /// In milliseconds; InviteInit replaces it with GetInviteListInterval from
        /// InviteConfig.Data times 1000, so a setting of 10 gives 10000.
        /// </summary>
        private int inviteListInterval = 5000;
        /// <summary>
        /// In seconds; a DelWebUserInterval setting replaces it only when above 30, so 20 keeps 600
        /// while 45 is used.
        /// </summary>
        private int delWebUserInterval = 600;
        /// <summary>
        /// Customer records found by auto matching or saved through Frm_WebUser, keyed by their
        /// Uid, which is the same visitor id stored in the LinkMan column and in dt_Invite's
        /// WebUserID.
        /// </summary>
        private Dictionary<string, DataHandler.OnlineService.WebUser> dicWebUser = new Dictionary<string, DataHandler.OnlineService.WebUser>();

        /// <summary>
        /// Response timeout of the most recently added request; timer1_Tick applies it to every
        /// waiting row. It starts at zero.
        /// </summary>
        TimeSpan ts = new TimeSpan();
        /// <summary>
        /// 当前用户的信息集
        /// </summary>
        private Hashtable _currentUserInfo = new Hashtable();
        private DateTime preTime = DateTime.Now;
        /// <summary>
        /// Lock object for ShowWebList's table update.
        /// </summary>
        private object obj = new object();
        /// <summary>
        /// Enables the actions that fit the clicked row: an answered row allows stop, match and
        /// contact, plus forwarding unless a forward for its jid is pending; a waiting row allows
        /// respond, match and contact. It then rebuilds _currentUserInfo for ForwordUser and raises
        /// seeUserColumnInfoEventArgs with the jid and the LinkMan column.
        /// </summary>
        private void gv_ManageList_Click(object sender, EventArgs e)
        {
            int selectedHandle = gv_ManageList.FocusedRowHandle;
            if (gv_ManageList.SelectedRowsCount != 0)
            {
                if (gv_ManageList.GetDataRow(selectedHandle)[0].ToString().Equals(1.ToString()))
                {
                    lbl_Response.Enabled = false;
                    lblStop.Enabled = true;
                    lblMatchedClient.Enabled = true;
                    lblContact.Enabled = true;
                    if (ht_forwdUser[gv_ManageList.GetDataRow(selectedHandle)[12].ToString()] == null)
                    {
                        lblRemove.Enabled = true;
                    }
                    else
                    {
                        lblRemove.Enabled = false;
                    }
                }
            }
            if (gv_ManageList.SelectedRowsCount != 0)
            {
                if (gv_ManageList.GetDataRow(selectedHandle)[0].ToString().Equals(0.ToString()))
                {
                    lbl_Response.Enabled = true;
                    lblRemove.Enabled = false;
                    lblStop.Enabled = false;
                    lblMatchedClient.Enabled = true;
                    lblContact.Enabled = true;
                }
            }
            if (gv_ManageList.SelectedRowsCount > 0)
            {
                if (_currentUserInfo.Count > 0)
                {
                    _currentUserInfo.Clear();
                }
                // GetDataRow indexes follow InitData: 12 is the jid, 13 the date plus request
                // time, 14 the LinkMan id.
                _currentUserInfo.Add("userJid", gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                _currentUserInfo.Add("requestTime", gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[13].ToString());
                _currentUserInfo.Add("requestId", GetRequestByJid(Util.CheckIsWebJid(gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString())));
            }
            if (seeUserColumnInfoEventArgs != null && gv_ManageList.SelectedRowsCount > 0)
            {
                seeUserColumnInfoEventArgs(new agsXMPP.Jid(gv_ManageList.GetDataRow(selectedHandle)[12].ToString()), gv_ManageList.GetDataRow(selectedHandle)[14].ToString());
            }
        }
        /// <summary>
        /// The jid has to be in Util.CheckIsWebJid form already; the result is the record's
        /// RequestID in Guid "N" form, 32 hex digits with no hyphens.
        /// </summary>
        public string GetRequestByJid(string jid)
        {
            HistoryRecord hz = listAgemt.Find(recordH => Util.CheckIsWebJid(recordH.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(jid));
            return hz.ServiceRequestInfo.RequestID.ToString("N");
        }

        /// <summary>
        /// Right-click menu for the request grid; nothing happens without a selected row.
        /// </summary>
        private void gv_ManageList_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.gv_ManageList.SelectedRowsCount == 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // Forwarding is offered only for answered rows without a pending forward.
                if (this.gv_ManageList.RowCount > 0)
                {
                    if (gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[0].ToString().Equals(1.ToString()) && ht_forwdUser[gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString()] == null)
                    {
                        btnItem_ForwordUser.Enabled = true;
                    }
                    else
                    {
                        btnItem_ForwordUser.Enabled = false;
                    }
                }
                else
                {
                    btnItem_ForwordUser.Enabled = false;
                }
                if (this.gv_ManageList.RowCount > 0)
                {
                    // A waiting row gets the menu with respond enabled and stop, add-friend and
                    // XieTong disabled, and the method returns early.
                    if (gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[0].ToString().Equals(0.ToString()))
                    {
                        btnItem_Response.Enabled = true;
                        btnItem_Stop.Enabled = false;
                        btnItem_XieTong.Enabled = false;
                        btnItem_AddFriend.Enabled = false;
                        popMenuRightKey.ShowPopup(Cursor.Position);
                        return;
                    }
                }
                if (this.gv_ManageList.RowCount > 0)
                {
                    if (gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[0].ToString().Equals(1.ToString()))
                    {
                        // Add-friend and XieTong are enabled only when the client type in column 8
                        // reads "客户端".
                        if (this.gv_ManageList.RowCount > 0 && gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[8].ToString().Equals("客户端"))
                        {
                            btnItem_AddFriend.Enabled = true;
                            btnItem_XieTong.Enabled = true;
                        }
                        else
                        {
                            btnItem_AddFriend.Enabled = false;
                            btnItem_XieTong.Enabled = false;
                        }
                        btnItem_Response.Enabled = false;
                        btnItem_Stop.Enabled = true;
                        string nickName = gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], "LinkMan").ToString();
                        // Tag "1" puts btnAddWebUserInfo in view mode: a known customer, or auto
                        // matching switched off, gives "1" and anything else "0";
                        // btnAddWebUserInfo_ItemClick honours view mode only when the customer is
                        // also in dicWebUser.
                        if (dicWebUser.ContainsKey(nickName) || !chkAutoMatching.Checked)
                        {
                            btnAddWebUserInfo.Tag = "1";
                            btnAddWebUserInfo.Caption = "查看客户信息";
                        }
                        else
                        {
                            btnAddWebUserInfo.Tag = "0";
                            btnAddWebUserInfo.Caption = "添加客户信息";
                        }
                        popMenuRightKey.ShowPopup(Cursor.Position);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the focused row's record to selUserInfoEventArgs; any exception is logged.
        /// </summary>
        private void btnItem_ExamineInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (gv_ManageList.SelectedRowsCount > 0)
                {
                    // This only checks that the state column is not empty. If no record matches,
                    // hz can be null and is still passed to selUserInfoEventArgs.
                    if (!gv_ManageList.GetRowCellValue(gv_ManageList.FocusedRowHandle, gv_ManageList.Columns[0]).ToString().Equals(""))
                    {
                        agsXMPP.Jid jid = new agsXMPP.Jid(gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                        // Matches on the raw jid with Jid.Equals, unlike the Util.CheckIsWebJid
                        // comparisons used in other lookups.
                        HistoryRecord hz = listAgemt.Find(history => history.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(jid));
                        if (selUserInfoEventArgs != null)
                        {
                            selUserInfoEventArgs(hz);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog("ManageList :: gridView1_Click_1   " + ex.Message + "  " + DateTime.Now.ToString(), "jalleVio.chat.log");
            }
        }

        private void btnItem_Response_ItemClick(object sender, ItemClickEventArgs e)
        {
            lbl_Response_Click(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Answers the selected request or, if it is already answered, brings its chat forward;
        /// AddRequest's auto-response also calls it with null arguments.
        /// </summary>
        private void lbl_Response_Click(object sender, EventArgs e)
        {
            if (this.gv_ManageList.RowCount == 0 || this.gv_ManageList.SelectedRowsCount == 0)
            {
                return;
            }
            this.lbl_Response.Enabled = false;
            this.lblStop.Enabled = true;
            this.lblRemove.Enabled = true;
            Jid jid = new Jid(gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[12]).ToString());
            // An open chat window for this visitor must be closed before answering; choosing No
            // leaves without answering.
            if (att_AddChatControl.CheckChatTool(Util.CheckIsWebJid(jid.ToString())))
            {
                if (XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "应答此会话需关闭已经打开的窗体\n您确定吗?", "应答提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    att_AddChatControl.CloseOneChat(jid.ToString());
                }
                else
                {
                    return;
                }
            }
            if (this.gv_ManageList.SelectedRowsCount > 0)
            {
                if (gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[0]).ToString().Equals(0.ToString()))
                {
                    // ht_UserInfo is filled with the row's request time (column 13), wait time (4)
                    // and service time (5) for the chat window that add_ChatToolForm opens next.
                    if (att_AddChatControl.ht_UserInfo.Count > 0)
                    {
                        att_AddChatControl.ht_UserInfo.Clear();
                    }
                    att_AddChatControl.ht_UserInfo.Add("RequestTime", gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0])[13].ToString());
                    att_AddChatControl.ht_UserInfo.Add("WaitTime", gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0])[4].ToString());
                    att_AddChatControl.ht_UserInfo.Add("ServerLong", gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0])[5].ToString());
                    // The row is marked answered before the chat opens, so from the next tick the
                    // timer counts its service time instead of its wait time.
                    gv_ManageList.SetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[0], 1.ToString());
                    this.gv_ManageList.RefreshRow(gv_ManageList.GetSelectedRows()[0]);
                    att_AddChatControl.add_ChatToolForm(gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0])[2].ToString(), jid, true, PresenceType.probe, null);
                    // The visitor receives an IQ get with the agent's display name as nickname,
                    // the request id and FaqIqType transfserResponse.
                    agsXMPP.protocol.client.IQ iq112 = new agsXMPP.protocol.client.IQ();
                    iq112.GenerateId();
                    iq112.Attributes.Add("nickname", ((Model.Agent)(Util.MyUser)).AgentDisplayName);
                    iq112.Type = IqType.get;
                    iq112.To = new Jid(gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[12]).ToString());
                    HistoryRecord historyRecord1 = listAgemt.Find(recordH => recordH.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(new Jid(gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0])[12].ToString()))
                    );
                    UcChatTool chatTool = att_AddChatControl.GetUcChatToolByJid(jid);
                    if (chatTool != null)
                    {
                        // A missing record only skips setting the chat's RequestId here.
                        try
                        {
                            chatTool.RequestId = historyRecord1.ServiceRequestInfo.RequestID.ToString("N");
                        }
                        catch
                        {
                        }
                    }
                    iq112.Attributes.Add("RequestID", historyRecord1.ServiceRequestInfo.RequestID.ToString("N"));
                    iq112.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.transfserResponse.ToString());
                    AgsConnection.CurrentAgsConnection.Send(iq112);
                    if (responsionUserRequestEventArgs != null)
                    {
                        responsionUserRequestEventArgs(new Jid(gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[12]).ToString())
                        , gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[2]).ToString());
                    }
                    if (onResponseRequestArgs != null)
                    {
                        onResponseRequestArgs(gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0]));
                    }
                    if (Util.NotifyMove["Request"] != null)
                    {
                        Util.NotifyMove.Remove("Request");
                    }

                    // Stores the response with the request id in default Guid text, which has
                    // hyphens, unlike the "N" form passed in the other calls, plus the current
                    // time and the wait time.
                    DataAssembly.Request.UpdateRequest(historyRecord1.ServiceRequestInfo.RequestID.ToString(), "0", DateTime.Now.ToString(), this.gv_ManageList.GetDataRow(this.gv_ManageList.GetSelectedRows()[0])[4].ToString(), null, null);
                    Agent agent = Util.MyUser;
                    // Code 0 reports an answer; timer1_Tick sends 1 for a timeout.
                    DataAssembly.OnlineServiceHandler.AgentResponse(agent.CompanyID.ToString(), agent.AgentID.ToString(), historyRecord1.ServiceRequestInfo.RequestID.ToString("N"), 0);
                    // For a visitor that came from the invite list, the linkManID tag names its
                    // row in the invite grid, whose state text is then updated.
                    if (historyRecord1 != null && historyRecord1.ServiceRequestInfo != null && historyRecord1.ServiceRequestInfo.UserLogonInfo != null)
                    {
                        string webUserId = historyRecord1.ServiceRequestInfo.UserLogonInfo.GetTag("linkManID"); 
                        UpdateInviteWebUser(webUserId, InviteStatus.Respond);
                    }
                    return;
                }
            }
            if (this.gv_ManageList.SelectedRowsCount > 0)
            {
                // Already answered: sel_From brings up the existing chat for that jid.
                if (gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[0]).ToString().Equals(1.ToString()))
                {
                    att_AddChatControl.sel_From(gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[12]).ToString());
                }
            }
            return;
        }

        /// <summary>
        /// Ends the web service for the focused row's request with the same "1" and "2" codes
        /// del_List_FriendEventArgs uses, lets the chat control close the session and clears any
        /// pending forward marks for the jid.
        /// </summary>
        private void lblStop_Click(object sender, EventArgs e)
        {
            if (this.gv_ManageList.SelectedRowsCount > 0 && this.gv_ManageList.FocusedValue != null)
            {
                HistoryRecord historyRecord = listAgemt.Find(
                    recordH => recordH.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(new Jid(gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString())));
                DataAssembly.OnlineServiceURLHandler.EndWebService(historyRecord.ServiceRequestInfo.RequestID.ToString("N"), "1", "2");
                string userJid = gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString();
                att_AddChatControl.UcmanageLblStop(userJid);
                refuseForword(userJid);
            }
        }
        private void btnItem_Stop_ItemClick(object sender, ItemClickEventArgs e)
        {
            // InvokeOnClick raises lblStop's Click event, which runs lblStop_Click.
            InvokeOnClick(this.lblStop,EventArgs.Empty);
        }
        private void lblRemove_Click(object sender, EventArgs e)
        {
            ForwordUser();
        }
        /// <summary>
        /// 转接功能
        /// </summary>
        public void ForwordUser()
        {
            // Needs _currentUserInfo from gv_ManageList_Click and the lblRemove_En gate open; the
            // dialog is opened for the focused row's record.
            if (_currentUserInfo.Count > 0 && lblRemove_En)
            {
                // Forwarding is refused while Util.IIFVAFRuser reports a voice, video,
                // remote-assistance or file-transfer session with the visitor, as the message
                // says.
                if (Util.IIFVAFRuser(_currentUserInfo["userJid"].ToString()))
                {
                    MessageBox.Show("转接请求失败，请确认当前是否正在与此用户进行以下会话：语音视频、远程协助、文件传输！");
                    return;
                }
                agsXMPP.Jid jid = new agsXMPP.Jid(gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                HistoryRecord hz = listAgemt.Find(history => history.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(jid));
                // The dialog opens 50 pixels right of and 20 pixels below the cursor; this local
                // ts hides the field of the same name.
                TranserUsers ts = new TranserUsers(_currentUserInfo, this, Cursor.Position.X + 50, Cursor.Position.Y + 20, hz);
                ts.ShowDialog();
                // After OK the jid goes into both forward tables and the gate closes until
                // InerDeclineTransfer runs; Hashtable.Add throws if the jid is already in either
                // table.
                if (ts.DialogResult == DialogResult.OK)
                {
                    string _jid = _currentUserInfo["userJid"].ToString();
                    ht_forwdUser.Add(_jid, _jid);
                    att_AddChatControl.ht_forwordUser.Add(_jid, _jid);
                    lblRemove_En = false;
                    lblRemove.Enabled = false;
                    lblMatchedClient.Enabled = false;
                    lblContact.Enabled = false;
                }
            }
            else if (Util.AgentAll.Count == 0)
            {
                // Reached when there is no current user or the gate is closed, and the message
                // appears only if Util.AgentAll is empty.
                MessageBox_Show("当前没有座席在线 !");
            }
        }

        private void btnItem_ForwordUser_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            ForwordUser();
        }

        private void btnItem_AddFriend_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (addFriendEventArgs != null)
            {
                addFriendEventArgs(gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[12]).ToString());
            }
        }

        private void btnItem_XieTong_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (XieTongEventArgs != null)
            {
                XieTongEventArgs(new agsXMPP.Jid(gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString()), gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[2].ToString());
            }
        }

        private void lbl_Response_MouseMove(object sender, MouseEventArgs e)
        {
            lbl_Response.LineLocation = LineLocation.Bottom;
        }

        private void lbl_Response_MouseLeave(object sender, EventArgs e)
        {
            lbl_Response.LineLocation = LineLocation.None;
        }

        private void lblStop_MouseMove(object sender, MouseEventArgs e)
        {
            lblStop.LineLocation = LineLocation.Bottom;
        }
        private void lblStop_MouseLeave(object sender, EventArgs e)
        {
            lblStop.LineLocation = LineLocation.None;
        }

        private void lblRemove_MouseMove(object sender, MouseEventArgs e)
        {
            lblRemove.LineLocation = LineLocation.Bottom;
        }

        private void lblRemove_MouseLeave(object sender, EventArgs e)
        {
            lblRemove.LineLocation = LineLocation.None;
        }

        /// <summary>
        /// New request from a visitor: AddRequest inserts it into the database and raises the
        /// new-request notice.
        /// </summary>
        public void AddNewRequest(HistoryRecord historyRecord)
        {
            AddRequest(historyRecord, true);
        }

        /// <summary>
        /// Takes over a request forwarded by another agent: AddRequest adds the row without a
        /// notice, then the row is marked answered, the chat opens with the record's times, and the
        /// stored conversation for the request id is shown in it.
        /// </summary>
        public void forwardRequest(HistoryRecord historyRecord)
        {
            // Stays set until gridView1_CustomDrawCell next sees it; it also keeps AddRequest from
            // raising the notice.
            _moveServer = true;
            AddRequest(historyRecord, false);
            if (att_AddChatControl.ht_UserInfo.Count > 0)
            {
                att_AddChatControl.ht_UserInfo.Clear();
            }
            // Marks answered each row whose jid matches after Util.CheckIsWebJid, even when
            // AddRequest returned early because the row existed.
            for (int i = 0; i < gv_ManageList.DataRowCount; i++)
            {
                if (Util.CheckIsWebJid(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(Util.CheckIsWebJid(gv_ManageList.GetDataRow(i)[12].ToString())))
                {
                    gv_ManageList.SetRowCellValue(i, gv_ManageList.Columns[0], 1.ToString());
                }
            }
            att_AddChatControl.ht_UserInfo.Add("RequestTime", historyRecord.ServiceRequestInfo.RequestDatatime.GetValueOrDefault().ToLongTimeString());
            att_AddChatControl.ht_UserInfo.Add("WaitTime", historyRecord.WaitTime.ToString());
            att_AddChatControl.ht_UserInfo.Add("ServerLong", historyRecord.ServerTimeLong.ToString());
            att_AddChatControl.add_ChatToolForm(historyRecord.ServiceRequestInfo.UserLogonInfo.NickName, historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid, true, PresenceType.probe, null);

            UcChatTool chatTool = att_AddChatControl.GetUcChatToolByJid(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid);
            if (chatTool != null)
            {
                chatTool.RequestId = historyRecord.ServiceRequestInfo.RequestID.ToString("N");
            }
            string str3 = "";
            // Conversation so far, fetched by the request id in "N" form.
            str3 = DataAssembly.AgentToWebClient.GetContentByRequestId(historyRecord.ServiceRequestInfo.RequestID.ToString("N"));
            att_AddChatControl.dispForwardHistoryRecord(str3, historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString());
            // With this as the only row, stop and forward are enabled and the row is selected.
            if (gv_ManageList.DataRowCount == 1)
            {
                if (gv_ManageList.GetDataRow(0)[0].ToString().Equals(1.ToString()))
                {
                    lbl_Response.Enabled = false;
                    lblStop.Enabled = true;
                    lblRemove.Enabled = true;
                    this.gv_ManageList.SelectRow(0);
                }
            }
        }


        /// <summary>
        /// 增加请求
        /// </summary>
        private void AddRequest(Model.HistoryRecord historyRecord, bool isRequest)
        {
            #region 添加新的请求。
            // isRequest is true for new requests, which are inserted into the database, and false
            // for forwarded ones, whose stored request is updated with the current service time.
            // The shared timeout is overwritten with this request's, so the tick applies the
            // latest one to every waiting row.
            ts = historyRecord.ServiceRequestInfo.AgentResponseTimeOut;
            // A row with exactly the same jid text ends the call with nothing added, not even the
            // record.
            for (int i = 0; i < gv_ManageList.RowCount; i++)
            {
                if (historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString().Equals(gv_ManageList.GetDataRow(i)[12].ToString()))
                {
                    return;
                }
            }
            // With one entry in Util.RequestUser the chat control is told that requests exist;
            // del_List_FriendEventArgs tells it when none are left.
            if (Util.RequestUser.Count == 1)
            {
                att_AddChatControl.isNotNULLHT_RequestUser();
            }

            // The notice text is added once under the key "Request", and NotifyStart runs only
            // when that is the one notice in Util.NotifyMove.
            if (!_moveServer)
            {
                if (Util.NotifyMove["Request"] == null)
                {
                    Util.NotifyMove.Add("Request", "有新的请求,请及时处理!");
                }

                if (Util.NotifyMove.Count == 1)
                {
                    att_AddChatControl.NotifyStart();
                }
            }
            // Replaces any older record for the same visitor, compared through Util.CheckIsWebJid,
            // so listAgemt keeps one record per visitor.
            if (listAgemt.FindAll(history => Util.CheckIsWebJid(history.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(Util.CheckIsWebJid(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()))).Count > 0)
            {
                listAgemt.RemoveAll(history => Util.CheckIsWebJid(history.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(Util.CheckIsWebJid(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString())));
            }
            listAgemt.Add(historyRecord);

            if (ht_Temp.Count > 0)
            {
                ht_Temp.Clear();
            }

            clientType = historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid;

            string nodeWaitTime = string.Empty;
            // The wait and service times are used only when their text is longer than 5
            // characters, as an 8-character hh:mm:ss text is; anything shorter leaves the cell
            // empty.
            if (historyRecord.WaitTime.ToString().Length > 5)
            {
                nodeWaitTime = historyRecord.WaitTime.ToString();
            }

            string nodeServerTime = string.Empty;
            if (historyRecord.ServerTimeLong.ToString().Length > 5)
            {
                nodeServerTime = historyRecord.ServerTimeLong.ToString();
            }

            
            string webclientInfo = "";

            // A failure to parse the logon info is logged and leaves webclientInfo empty; the row
            // is still added.
            try
            {
                webclientInfo = SelectNode(historyRecord.ServiceRequestInfo.UserLogonInfo.ToString());
                
            }
            catch (Exception exp)
            {
                DateTime dtnow = DateTime.Now;
                Util.WriterLog(dtnow.ToString() + "请求字符串过长    " + exp.Message, "未处理异常.log");
            }
            string webClientID = historyRecord.ServiceRequestInfo.UserLogonInfo.GetTag("linkManID");
            
            string strNickName = historyRecord.ServiceRequestInfo.UserLogonInfo.NickName;

            // Visitors from the website carry a linkManID tag: their nickname becomes the visitor
            // prefix plus the first 4 characters of the id, so the id needs at least 4 characters,
            // and the page title and address from the invite list are appended to the details.
            if (!string.IsNullOrEmpty(webClientID))
            {
                strNickName = "访客" + webClientID.Substring(0, 4);
                if (dicLocalWebUserList.ContainsKey(webClientID))
                {
                    webclientInfo = webclientInfo
                                    + "|页面标题：" + dicLocalWebUserList[webClientID].Title
                                    + "|页面地址：" + dicLocalWebUserList[webClientID].Url;
                }
            }
            
            // Values go in InitData's column order: state "0", image type from img_type, nickname,
            // request time, wait, service time, IP, location text, client type, time zone, OS,
            // service mode, jid, today's date with the request time, and the LinkMan id. The
            // location text drops any "undefined" from the network type and then appends the
            // "|"-joined details.
            DataRow drNewRow = G_dTable.Rows.Add(new object[] {0.ToString(), img_type().ToString(),
                                           strNickName,  
                                           historyRecord.ServiceRequestInfo.RequestDatatime.GetValueOrDefault().ToLongTimeString(),
                                           nodeWaitTime,
                                           nodeServerTime,
                                           historyRecord.ServiceRequestInfo.UserLogonInfo.AccessIp,
                                           "位置：" + historyRecord.ServiceRequestInfo.UserLogonInfo.Region + (String.IsNullOrEmpty(historyRecord.ServiceRequestInfo.UserLogonInfo.NetworkType) ? "" : historyRecord.ServiceRequestInfo.UserLogonInfo.NetworkType.Replace("undefined", "")) + webclientInfo,
                                           historyRecord.ServiceRequestInfo.UserLogonInfo.ClientType.ToString(),
                                           historyRecord.ServiceRequestInfo.UserLogonInfo.TimeZone,
                                           historyRecord.ServiceRequestInfo.UserLogonInfo.OSInfo,
                                           historyRecord.ServiceRequestInfo.ServiceModeRequired.ToString(),
                                           historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid,
                                           DateTime.Now.ToShortDateString() + " " + historyRecord.ServiceRequestInfo.RequestDatatime.GetValueOrDefault().ToLongTimeString(),
                                           webClientID
                                       
            });

            if (!isRequest)
            {
                //更新数据表中的响应时间
                DataHandler.DataAssembly.Request.UpdateRequest(historyRecord.ServiceRequestInfo.RequestID.ToString("N"), "0", null, null, getServiceTimeByJid(Util.CheckIsWebJid(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString())), historyRecord.ServiceRequestInfo.ToString());
            }
            else
            {
                DataHandler.DataAssembly.Request.AddRequest(historyRecord);
               
            }

            // The first row of an empty list enables respond and is selected.
            if (gv_ManageList.DataRowCount == 1)
            {
                if (gv_ManageList.GetDataRow(0)[0].ToString().Equals(0.ToString()))
                {
                    lbl_Response.Enabled = true;
                    lblMatchedClient.Enabled = true;
                    lblContact.Enabled = true;
                    gv_ManageList.SelectRow(0);
                }
            }
            // Auto-response for invited visitors: if the visitor is in the local list with state 2
            // and chkAutoResponse is on, the new row is selected and answered at once.
            bool isClickResponse = false;
            if (!string.IsNullOrEmpty(webClientID))
            {
                if (dicLocalWebUserList.ContainsKey(webClientID)
                    && chkAutoResponse.Checked                        
                    && dicLocalWebUserList[webClientID].State == 2
                    && drNewRow != null)
                {
                    // Rows.IndexOf gives the row's place in the table; GetRowHandle turns that
                    // into the view handle to select.
                    int selectRowHandle = G_dTable.Rows.IndexOf(drNewRow);
                    int requestRow = gv_ManageList.GetRowHandle(selectRowHandle);
                    gv_ManageList.ClearSelection();
                    gv_ManageList.SelectRow(requestRow);
                    isClickResponse = true;
                    
                    lbl_Response_Click(null, null);
                }
                // With auto matching on, the customer record is fetched in the background by
                // GetWebUserInfo.
                if (chkAutoMatching.Checked)
                {
                    GetWebUserInfo(webClientID);
                }
            }
            
            // chkWebChatAutoResponse answers any new request that the invite auto-response above
            // did not already answer.
            if (!isClickResponse
                && chkWebChatAutoResponse.Checked
                && drNewRow != null)
            {
                int selectRowHandle = G_dTable.Rows.IndexOf(drNewRow);
                int requestRow = gv_ManageList.GetRowHandle(selectRowHandle);
                gv_ManageList.ClearSelection();
                gv_ManageList.SelectRow(requestRow);
                lbl_Response_Click(null, null);
            }
            // A new row for this jid clears pending forward marks and reopens forwarding.
            InerDeclineTransfer(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString());
            #endregion         
        }
        /// <summary>
        /// 获取相应的XML节点
        /// </summary>
        /// <param name="xmlStr">xmlparara节点内容</param>
        /// <returns>相应节点的内容</returns>
        private string SelectNode(string xmlStr)
        {
            // Reads the base64 xmlParam element from the logon info XML and returns the inner text
            // of each child of the decoded document's root, each preceded by "|", for example
            // "|a|b" for two children with texts a and b; it returns "" when the element or the
            // children are missing.
            XmlDocument xmlDoc = new XmlDocument();
            // With XmlResolver null, external entities and DTDs are not fetched while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlStr);
            XmlNamespaceManager xmlNsM = new XmlNamespaceManager(xmlDoc.NameTable);
            xmlNsM.AddNamespace("info", "Faq:UserLogonInfoEntity");

            XmlNode xmlnode = xmlDoc.SelectSingleNode("//info:xmlParam", xmlNsM);//选中info节点
            string nodestr = xmlnode == null ? "" : xmlnode.InnerText;
            string myxmlstr = "";

            if (!string.IsNullOrEmpty(nodestr))
            {
                // UrlDecode runs first; lowercase %2b, %3d and %2f left after it are then turned
                // into "+", "=" and "/" so that Convert.FromBase64String accepts the text.
                nodestr = HttpUtility.UrlDecode(nodestr);
                nodestr = nodestr.Replace("%2b", "+").Replace("%3d", "=").Replace("%2f", "/");
                byte[] bytes = Convert.FromBase64String(nodestr);   //将base64文本字段转换为二进制数组
                // Encoding.Default is the system's ANSI code page on .NET Framework, so the
                // decoded text depends on the machine's settings.
                myxmlstr = System.Text.Encoding.Default.GetString(bytes);//再将二进制数组转换为文本字符串
            }

            string webclientInfo = "";
            if (!string.IsNullOrEmpty(myxmlstr))
            {
                XmlDocument xmlwebDoc = new XmlDocument();
                xmlwebDoc.XmlResolver = null;
                xmlwebDoc.LoadXml(myxmlstr);

                XmlNode xmlelementnode = xmlwebDoc.DocumentElement;
                XmlNodeList nodeListnew = xmlelementnode == null ? null : xmlelementnode.ChildNodes;

                if (nodeListnew == null || nodeListnew.Count <= 0)
                {
                    return "";
                }
                foreach (XmlNode xmlnodenew in nodeListnew)
                {
                    if (xmlnodenew != null)
                    {
                        webclientInfo = webclientInfo + "|" + xmlnodenew.InnerText;
                    }
                }
            }
            return webclientInfo;
        }

        /// <summary>
        /// 获取服务中的数量
        /// </summary>
        /// <returns>处于服务中的请求数</returns>
        public int GetRecordNum()
        {
            // Counts answered rows, those with "1" in grid column 0.
            int n = 0;
            if (this.gv_ManageList.RowCount > 0)
            {
                for (int i = 0; i < this.gv_ManageList.RowCount; i++)
                {
                    if (gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[0]).ToString().Equals(1.ToString()))
                    {
                        n++;
                    }
                }
            }
            return n;
        }

        /// <summary>
        /// 获取等待的数量
        /// </summary>
        /// <returns>处于等待中的请求数</returns>
        public int GetRecordTotalNum()
        {
            // Counts waiting rows, those with "0" in grid column 0; timer1_Tick passes this count
            // first to GetrecordEventArgs.
            int n = 0;
            if (this.gv_ManageList.RowCount > 0)
            {
                for (int i = 0; i < this.gv_ManageList.RowCount; i++)
                {
                    if (gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[0]).ToString().Equals(0.ToString()))
                    {
                        n++;
                    }
                }
            }
            return n;
        }

        /// <summary>
        /// 根据客户的JID获取请求的响应时间
        /// </summary>
        /// <param name="jid">客户的JID</param>
        /// <returns>请求的响应时间</returns>
        public string getServiceTimeByJid(string jid)
        {
            // Returns the service time text of the first row whose jid matches as given or after
            // Util.CheckIsWebJid, or "00:00:00" when none does.
            for (int i = 0; i < gv_ManageList.RowCount; i++)
            {
                if (gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[12]).ToString().Equals(jid)
                    ||
                    Util.CheckIsWebJid(gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[12]).ToString()).Equals(jid))
                {
                    return gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[5]).ToString();
                }
            }
            return "00:00:00";
        }
        /// <summary>
        /// 删除队列里的
        /// </summary>
        /// <param name="jid">客户的JID</param>
        public void del_List_FriendEventArgs(string jid, bool informServiceAgent, bool isArchive)
        {
            // Removes the first row whose jid matches, ignoring case or after Util.CheckIsWebJid,
            // and closes its request: the web service is ended, an invite entry for its linkManID
            // is dropped and ArchiveConversation runs; exceptions are logged.
            string strRequestID = "";

            try
            {
                for (int i = 0; i < this.gv_ManageList.RowCount; i++)
                {
                    string strClientJid = gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[12]).ToString();
                    string webJid = Util.CheckIsWebJid(gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[12]).ToString());

                    if (strClientJid.ToLower().Equals(jid.ToLower())
                       ||
                        webJid.Equals(jid.ToLower()))
                    {
                        // Grid column 13 is read only to check that it is not empty before the
                        // request is closed.
                        strRequestID = gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[13]).ToString();

                        if (jid != null && !jid.Equals("") && strRequestID != null && !strRequestID.Equals(""))
                        {
                            // The record is found with Util.CheckIsWebJid on both sides, so a jid
                            // given in either form finds it.
                            Model.HistoryRecord requestHistoryRecord = listAgemt.Find(recordH => Util.CheckIsWebJid(recordH.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(Util.CheckIsWebJid(jid)));
                            if (requestHistoryRecord != null)
                            {
                                DataHandler.DataAssembly.OnlineServiceURLHandler.EndWebService(requestHistoryRecord.ServiceRequestInfo.RequestID.ToString("N"), "1", "2");

                                string linkmaninvid = requestHistoryRecord.ServiceRequestInfo.UserLogonInfo.GetTag("linkManID");

                                // Dropping the invited entry lets the next poll treat the visitor
                                // as uninvited.
                                if (!string.IsNullOrEmpty(linkmaninvid)
                                    && dicInvitedWebUserList.ContainsKey(linkmaninvid))
                                {
                                    dicInvitedWebUserList.Remove(linkmaninvid);
                                }

                                ArchiveConversation(requestHistoryRecord.ServiceRequestInfo.RequestID.ToString("N"), informServiceAgent, isArchive);
                            }
                        }
                        // The row is deleted even when no record was found.
                        this.gv_ManageList.DeleteRow(i);

                        // An emptied grid is rebound to a new empty table, which replaces
                        // G_dTable.
                        if (this.gv_ManageList.RowCount == 0)
                        {
                            bandgrid();
                            this.gv_ManageList.ClearSelection();
                        }

                        if (Util.RequestUser[Util.CheckIsWebJid(jid)] != null)
                        {
                            Util.RequestUser.Remove(Util.CheckIsWebJid(jid));
                        }
                        // When Util.RequestUser is empty, the chat control is told that no
                        // requests remain.
                        if (Util.RequestUser.Count == 0)
                        {
                            att_AddChatControl.isNULLHT_RequestUser();
                        }

                        break;
                    }
                }
                // Here CheckIsWebJid takes a Jid and returns a bool; the labels are disabled only
                // for such jids once the grid is empty.
                if (Util.CheckIsWebJid(new agsXMPP.Jid(jid)) && gv_ManageList.RowCount == 0)
                {
                    lblMatchedClient.Enabled = false;
                    lblRemove.Enabled = false;
                    lblStop.Enabled = false;
                    lbl_Response.Enabled = false;
                    lblContact.Enabled = false;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog("ManageList :: del_List_FriendEventArgs   " + e.Message + "  " + DateTime.Now.ToString(), "jalleVio.chat.log");
            }
        }
        /// <summary>
        /// 内部自主转接状态检测接口.
        /// </summary>
        public void InerDeclineTransfer(string jid)
        {
            // Reopens forwarding and drops the jid from both forward tables; errors are swallowed.
            try
            {
                lblRemove_En = true;
                if (ht_forwdUser[jid] != null)
                {
                    ht_forwdUser.Remove(jid);
                }
                if (att_AddChatControl.ht_forwordUser[jid] != null)
                {
                    att_AddChatControl.ht_forwordUser.Remove(jid);
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the closing state "1" for the request only when isArchive is set; other calls
        /// write "0".
        /// </summary>
        private void ArchiveConversation(string requestId, bool informServiceAgent, bool isArchive)
        {
            if (isArchive)
            {
                DataHandler.DataAssembly.Request.UpdateRequest(requestId, "1", null, null, null, null);

            }
        }

        /// <summary>
        /// 时间转换成int类型
        /// </summary>
        /// <param name="strTime">时间字符串</param>
        public int Dtime_Cnvrt_Intgr(string strTime)
        {
            // Returns seconds since midnight for an h:mm:ss text: one leading "0" is cut and the
            // rest parsed as a date, so "00:01:05" becomes "0:01:05" and 65, while "12:00:00" is
            // used as is and gives 43200; an empty text throws.
            string dt = strTime;
            if (dt.Substring(0, 1) == "0")
            { dt = dt.Substring(1); }
            DateTime dtm = Convert.ToDateTime(dt);
            return dtm.Hour * 3600 + dtm.Minute * 60 + dtm.Second;
        }

        /// <summary>
        /// 初始化GridView
        /// </summary>
        private void bandgrid()
        {
            // Creates a fresh empty table and binds it, discarding any rows.
            G_dTable = InitData();
            this.bindSource_GV.DataSource = G_dTable;
        }

        //初始化数据集
        private DataTable InitData()
        {
            // All 15 columns are strings, and their order is what positional reads such as
            // GetDataRow(i)[12] rely on; ClientID carries the waiting or answered state.
            data = new DataTable("Names");
            data.BeginInit();

            AddColumn(data, "ClientID", Type.GetType("System.String"));
            AddColumn(data, "ClientIMG", Type.GetType("System.String"));
            AddColumn(data, "ClientNickName", Type.GetType("System.String"));
            AddColumn(data, "RequestDatetime", Type.GetType("System.String"));
            AddColumn(data, "WaitTime", Type.GetType("System.String"));//排队时间
            AddColumn(data, "ServiceTime", Type.GetType("System.String"));//服务时间
            AddColumn(data, "ClientIP", Type.GetType("System.String"));
            AddColumn(data, "ClientNetworkInfo", Type.GetType("System.String"));
            AddColumn(data, "FaqClientType", Type.GetType("System.String"));
            AddColumn(data, "ClientTimeZone", Type.GetType("System.String"));
            AddColumn(data, "ClientOSInfo", Type.GetType("System.String"));
            AddColumn(data, "FaqServiceMode", Type.GetType("System.String"));
            AddColumn(data, "ClientJid", Type.GetType("System.String"));
            AddColumn(data, "CurrentDateTime", Type.GetType("System.String"));
            AddColumn(data, "LinkMan", Type.GetType("System.String"));

            data.EndInit();
            return data;
        }

        //添加表的属性列
        private void AddColumn(DataTable data, string name, Type type)
        {
            AddColumn(data, name, type, false);
        }

        //添加表的属性列
        private void AddColumn(DataTable data, string name, Type type, bool ro)
        {
            // Caption is set to the column name, and the three-argument overload passes false for
            // read-only.
            DataColumn d = new DataColumn(name, type);
            d.Caption = name;
            d.ReadOnly = ro;
            data.Columns.Add(d);
        }

        /// <summary>
        /// 提示消息框
        /// </summary>
        private void MessageBox_Show(string str)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, str, "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 获取当前选中的客户JID
        /// </summary>
        public void CurrentSelJid(string jid)
        {
            // Selects the first row whose trimmed jid equals the given text exactly, after
            // clearing the selection; with no match nothing stays selected.
            this.gv_ManageList.ClearSelection();
            for (int i = 0; i < this.gv_ManageList.RowCount; i++)
            {
                if (this.gv_ManageList.GetDataRow(i)[12].ToString().Trim().Equals(jid))
                {
                    this.gv_ManageList.SelectRow(i);
                    break;
                }
            }
        }
        /// <summary>
        /// 获取当前选中行的JID
        /// </summary>
        public string currentRowJid()
        {
            // null when no row is selected.
            if (this.gv_ManageList.SelectedRowsCount > 0)
            {
                return this.gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString();
            }
            return null;
        }

        /// <summary>
        /// 获取用户的类型（人-图片-会员）
        /// </summary>
        public int img_type()
        {
            // Classifies clientType: a '_' after the first character gives 0, for example
            // "a_b@host"; otherwise a jid with a resource that Util.CheckIsWebJid accepts gives 1,
            // and anything else gives 2.
            if (this.clientType.ToString().IndexOf('_') > 0)
            {
                return 0;
            }
            else
            {
                if ((this.clientType.Resource != null) && (Util.CheckIsWebJid(clientType)))
                {
                    return 1;
                }
                else//没有上传资源为注册用户
                {
                    return 2;
                }
            }
        }
        /// <summary>
        /// 关闭排队列表
        /// </summary>
        public void expanded_F()
        {
            this.navBarGrp.Expanded = false;
            // itemchangedEventArgs is an optional callback that runs after the list expands or collapses.
            if (itemchangedEventArgs != null)
            {
                itemchangedEventArgs();
            }
        }
        /// <summary>
        /// 展开排队列表
        /// </summary>
        public void expanded_T()
        {
            // Expands the list; it also runs when a new-visitor popup is clicked.
            this.navBarGrp.Expanded = true;
            if (itemchangedEventArgs != null)
            {
                itemchangedEventArgs();
            }
        }
        /// <summary>
        /// 拒绝转接
        /// </summary>
        public void refuseForword(string jid)
        {
            // Hashtable.Remove does nothing when the jid is absent.
            ht_forwdUser.Remove(jid);
            att_AddChatControl.ht_forwordUser.Remove(jid);
        }

        private void gv_ManageList_DataSourceChanged(object sender, EventArgs e)
        {
            // RequestUser_CountIsZero is an optional callback that runs whenever the rebound data leaves the grid
            // empty.
            if (gv_ManageList.RowCount <= 0)
            {
                if (RequestUser_CountIsZero != null)
                {
                    RequestUser_CountIsZero();
                }
            }
        }
        /// <summary>
        /// Gives callers outside the control the request grid view.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView GetGridView()
        {
            return gv_ManageList;
        }

        /// <summary>
        /// Shows the focused visitor's logon details parsed by SelectNode; parse failures are
        /// logged and the form opens with whatever text was built.
        /// </summary>
        private void btnItemUserInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (gv_ManageList.SelectedRowsCount > 0 &&
                    !(gv_ManageList.GetRowCellValue(gv_ManageList.FocusedRowHandle, this.gv_ManageList.Columns[0]))
                      .ToString()
                      .Equals(""))
                {
                    agsXMPP.Jid conversationJid = new agsXMPP.Jid(this.gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                    Model.HistoryRecord his = listAgemt.Find(history => history.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(conversationJid));
                    string webclientInfo = "";

                    try
                    {
                        webclientInfo = SelectNode(his.ServiceRequestInfo.UserLogonInfo.ToString());
                        
                    }
                    catch (Exception exp)
                    {
                        Util.WriterLog(DateTime.Now.ToString() + "请求字符串过长    " + exp.Message, "未处理异常.log");
                    }

                    Frm_WebUserInfo.GetFrm(webclientInfo).Show();
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(" 显示用户信息  " + DateTime.Now.ToString() + ex.Message + "  ");
            }
        }

        private void lblMatchedClient_Click(object sender, EventArgs e)
        {
            btnAddWebUserInfo_ItemClick(null, null);
        }

        private void btnItemMethedClient_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MatchWebLinkman();
        }

        /// <summary>
        /// Opens the add-customer form for the focused visitor, with a new Guid id when the logon
        /// info has no linkManID; a null result from GetWebLinkman shows a failure message.
        /// </summary>
        private void btnItemAddLinkMan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Model.LinkmanInfo linkman = null;
            try
            {
                linkman = GetWebLinkman();
            }
            catch (Exception exp)
            {
                Util.WriterLog(DateTime.Now.ToString() + "请求字符串过长    " + exp.Message, "未处理异常.log");
            }

            if (linkman != null)
            {
                if (string.IsNullOrEmpty(linkman.Id))
                {
                    linkman.Id = Guid.NewGuid().ToString();
                }
                JALLEVIO.Contact.frmAddLinkman linkmanFrm = new JALLEVIO.Contact.frmAddLinkman(linkman.Id, linkman.Surname);
                linkmanFrm.Show();
            }
            else
            {
                MessageBox.Show("添加客户失败！");
            }
        }
        /// <summary>
        /// Looks the visitor up in the local database by linkman id and lists the matches; a
        /// message appears when none are found.
        /// </summary>
        private void MatchWebLinkman()
        {
            Model.LinkmanInfo linkman = GetWebLinkman();
            Db4objects.Db4o.IObjectSet set = QueryWebLinkman(linkman);
            if (set == null || set.Count <= 0)
            {
                MessageBox.Show("没有匹配的客户！");
                return;
            }
            UcWebContact matchedClientList = new UcWebContact(set);
            matchedClientList.Show();
        }
        /// <summary>
        /// 按照客户信息查询客户
        /// </summary>
        private Model.LinkmanInfo GetWebLinkman()
        {
            // Builds a LinkmanInfo from the focused row's record: Id from the linkManID element in
            // namespace Faq:UserLogonInfoEntity and Surname from the nickname. Without a selected
            // row it returns an empty LinkmanInfo, and it returns null when the record or its XML
            // is missing.
            Model.LinkmanInfo linkman = new Model.LinkmanInfo();
            if (gv_ManageList.SelectedRowsCount > 0 &&
                   !(gv_ManageList.GetRowCellValue(gv_ManageList.FocusedRowHandle, this.gv_ManageList.Columns[0]))
                     .ToString()
                     .Equals(""))
            {

                agsXMPP.Jid conversationJid = new agsXMPP.Jid(this.gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                Model.HistoryRecord his = listAgemt.Find(history => history.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(conversationJid));
                if (his == null)
                {
                    return null;
                }
                string xmlstr = his.ServiceRequestInfo.UserLogonInfo.ToString();
                if (string.IsNullOrEmpty(xmlstr))
                {
                    return null;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlstr);

                XmlNamespaceManager xmlNsM = new XmlNamespaceManager(xmlDoc.NameTable);
                xmlNsM.AddNamespace("info", "Faq:UserLogonInfoEntity");

                XmlNode xmlnode = xmlDoc.SelectSingleNode("//info:linkManID", xmlNsM);
                string linkmanID = xmlnode == null ? "" : xmlnode.InnerText;
                if (!string.IsNullOrEmpty(linkmanID))//按linkmanID
                {
                    linkman.Id = linkmanID;

                }
                linkman.Surname = his.ServiceRequestInfo.UserLogonInfo.NickName;
            }
            return linkman;
        }
        /// <summary>
        /// Queries db4o on the stored field m_id equal to the given Id; an empty result is returned
        /// as null, so callers test only one case.
        /// </summary>
        private Db4objects.Db4o.IObjectSet QueryWebLinkman(Model.LinkmanInfo linkman)
        {
            if (linkman == null)
            {
                return null;
            }
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.Current.Query;
            query.Descend("m_id").Constrain(linkman.Id);
            Db4objects.Db4o.IObjectSet set = FaqLocalDBHelper.Current.RetrieveObject<Model.LinkmanInfo>(query);
            if (set.Count <= 0)
            {
                return null;
            }
            return set;
        }
        /// <summary>
        /// Opens the request-record form with an empty id and mode 0.
        /// </summary>
        private void lblQueriesRecord_Click(object sender, EventArgs e)
        {
            Frm_RequestRecord.GetFrm("", 0).Show();
        }

        private void lblContact_Click(object sender, EventArgs e)
        {
            btnAddWebUserInfo_ItemClick(null, null);
        }

        private void lblAssessment_Click(object sender, EventArgs e)
        {
            Frm_RequestRecord.GetFrm().Show();
        }

        /// <summary>
        /// Record of the focused row, or null when nothing is selected or no record matches the
        /// jid.
        /// </summary>
        private Model.HistoryRecord GetHistoryRecord()
        {
            if (gv_ManageList.SelectedRowsCount > 0 &&
                   !(gv_ManageList.GetRowCellValue(gv_ManageList.FocusedRowHandle, this.gv_ManageList.Columns[0]))
                     .ToString()
                     .Equals(""))
            {

                agsXMPP.Jid conversationJid = new agsXMPP.Jid(this.gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                Model.HistoryRecord his = listAgemt.Find(history => history.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(conversationJid));
                return his;
            }
            return null;
        }
        /// <summary>
        /// Opens the assessment form only when the focused row has a record; a missing linkman id
        /// is replaced by a new Guid.
        /// </summary>
        private void btnClientAss_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string linkmanID = GetWebLinkman()?.Id;
            string requestID = (GetHistoryRecord() == null ? "" : GetHistoryRecord().ServiceRequestInfo.RequestID.ToString("N"));

            if (!string.IsNullOrEmpty(requestID))
            {
                if (string.IsNullOrEmpty(linkmanID))
                {
                    linkmanID = System.Guid.NewGuid().ToString();
                }
                Frm_ClientAssessment.GetFrm(linkmanID, requestID).Show();
            }
        }
        /// <summary>
        /// Opens the request records for the visitor's linkman id in mode 1; that id can be null
        /// when the logon info has no linkManID.
        /// </summary>
        private void btnClient_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Model.LinkmanInfo linkman = GetWebLinkman();
            if (linkman == null)
            {
                return;
            }
            Frm_RequestRecord.GetFrm(linkman.Id, 1).Show();
        }
        /// <summary>
        /// Queues ThreadGetWebUserInfo on the thread pool; the result arrives later through
        /// UpdateViewByWebUser.
        /// </summary>
        private void GetWebUserInfo(string uid)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(ThreadGetWebUserInfo, uid);
        }
        /// <summary>
        /// This runs on a thread-pool thread, and the web user is looked up under the logged-in
        /// agent's company; the view is updated on the UI thread.
        /// </summary>
        private void ThreadGetWebUserInfo(object o)
        {
            string uid = string.Empty;
            DataHandler.OnlineService.WebUser webUser = null;
            Model.Agent LoginedUser = Util.MyUser;
            if (o != null)
            {
                uid = o.ToString();
            }
            if (!string.IsNullOrEmpty(uid))
            {
                 // Looked up only for a non-empty id; nothing is posted back when no user is
                 // found.
                 webUser = DataHandler.DataAssembly.ClientAssHandler.QueryWebUser(uid, LoginedUser.CompanyID);
            }
            if (webUser != null)
            {
                // The dictionary and the invite table bound to the grid are changed on the UI thread.
                BeginInvoke(new Action<DataHandler.OnlineService.WebUser>(UpdateViewByWebUser), webUser);
            }
        }

        /// <summary>
        /// Adds or replaces the customer in dicWebUser and copies its name into the matching invite
        /// row; the request grid picks the name up on the next tick through the LinkMan column.
        /// </summary>
        public void UpdateViewByWebUser(DataHandler.OnlineService.WebUser webUser)
        {
            if (dicWebUser.ContainsKey(webUser.Uid))
            {
                dicWebUser[webUser.Uid] = webUser;
            }
            else
            {
                dicWebUser.Add(webUser.Uid, webUser);
            }

            DataRow dr = dt_Invite.Rows.Find(webUser.Uid);
            if (dr != null)
            {
                dr["WebUserNick"] = webUser.NikeName;
            }
        }
        private void lblWebUserList_Click(object sender, EventArgs e)
        {
            Frm_WebUserList.GetFrm().Show();
        }
      
        #region 对象方法

        #region 添加、查看客户信息
        /// <summary>
        /// Opens the customer form for the selected request's LinkMan id. In view mode with a known
        /// customer it is read-only unless the agent has Role.系统管理员 or the customer's AgentJID
        /// equals this connection's bare jid, ignoring case; otherwise the add form opens. Editable
        /// forms report saves to frm_wuInfo_OnModifySucceed.
        /// </summary>
        private void btnAddWebUserInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gv_ManageList.GetSelectedRows() == null || gv_ManageList.GetSelectedRows().Length <= 0)
            {
                return;
            }
            string webUserLinkMan = gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], "LinkMan").ToString();
            
			if (!string.IsNullOrEmpty(webUserLinkMan))
			{
                if (btnAddWebUserInfo.Tag != null && btnAddWebUserInfo.Tag.ToString() == "1" && dicWebUser.ContainsKey(webUserLinkMan))
                {
                    Agent agent = Util.MyUser;
                    if (agent.Role != Role.系统管理员 && dicWebUser[webUserLinkMan].AgentJID.ToLower() != AgsConnection.CurrentAgsConnection.MyJid.Bare.ToLower())
                    {
                        frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan, dicWebUser[webUserLinkMan], false);
                    }
                    else
                    {
                        frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan, dicWebUser[webUserLinkMan], true);
                        frm_wuInfo.OnModifySucceed += new Frm_WebUser.ModifySucceed(frm_wuInfo_OnModifySucceed);
                    }
                }
                else
                {
                    frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan);
                    frm_wuInfo.OnModifySucceed += new Frm_WebUser.ModifySucceed(frm_wuInfo_OnModifySucceed);
                }
                frm_wuInfo.StartPosition = FormStartPosition.CenterScreen;
                frm_wuInfo.ShowDialog();
			}
        }

        /// <summary>
        /// Same as btnAddWebUserInfo_ItemClick, but for the selected visitor of the invite grid,
        /// keyed by WebUserID and using btnInviteAddWebUserInfo's Tag.
        /// </summary>
        private void btnInviteAddWebUserInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView1.SelectedRowsCount <= 0)
            {
                return;
            }
            string webUserLinkMan = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], "WebUserID").ToString();

            if (!string.IsNullOrEmpty(webUserLinkMan))
            {
                if (btnInviteAddWebUserInfo.Tag != null && btnInviteAddWebUserInfo.Tag.ToString() == "1" && dicWebUser.ContainsKey(webUserLinkMan))
                {
                    Agent agent = Util.MyUser;
                    if (agent.Role != Role.系统管理员 && dicWebUser[webUserLinkMan].AgentJID.ToLower() != AgsConnection.CurrentAgsConnection.MyJid.Bare.ToLower())
                    {
                        frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan, dicWebUser[webUserLinkMan], false);
                        frm_wuInfo.StartPosition = FormStartPosition.CenterScreen;
                        frm_wuInfo.ShowDialog();
                    }
                    else
                    {
                        frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan, dicWebUser[webUserLinkMan], true);
                        frm_wuInfo.StartPosition = FormStartPosition.CenterScreen;
                        frm_wuInfo.OnModifySucceed += new Frm_WebUser.ModifySucceed(frm_wuInfo_OnModifySucceed);
                        frm_wuInfo.ShowDialog();
                    }
                }
                else
                {
                    frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan);
                    frm_wuInfo.StartPosition = FormStartPosition.CenterScreen;
                    frm_wuInfo.OnModifySucceed += new Frm_WebUser.ModifySucceed(frm_wuInfo_OnModifySucceed);
                    frm_wuInfo.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same update as UpdateViewByWebUser, run after the customer form saves.
        /// </summary>
        void frm_wuInfo_OnModifySucceed(WebUser wb)
        {
            if (dicWebUser.ContainsKey(wb.Uid))
            {
                dicWebUser[wb.Uid] = wb;
            }
            else
            {
                dicWebUser.Add(wb.Uid, wb);
            }
            DataRow row = dt_Invite.Rows.Find(wb.Uid);
            if (row != null)
            {
                row["WebUserNick"] = wb.NikeName;
            }
            
        }
        #endregion

        /// <summary>
        /// Saves the setting as "true" or "false"; InviteInit unchecks the box only when it reads
        /// "false".
        /// </summary>
        private void chkAutoMatching_CheckedChanged(object sender, EventArgs e)
        {
            XmlUpdate.SetXmlString(Util.AppPath + "InviteConfig.Data", "AutoMatching", null, chkAutoMatching.Checked.ToString().ToLower());
        }

        public WebUser GetWebUserByLinkMan(string strLinkMan)
        {
            if (dicWebUser.ContainsKey(strLinkMan))
            {
                return dicWebUser[strLinkMan];
            }

            return null;
        }

        /// <summary>
        /// Exact Jid.Equals match; an empty string when there is no record or no tag.
        /// </summary>
        public string GetLinkManByJid(Jid jid)
        {
            string linkMan = string.Empty;
            HistoryRecord hRecord = listAgemt.Find(recordH =>
            {
                return recordH.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(jid);
            });
            if (hRecord != null)
            {
                linkMan = hRecord.ServiceRequestInfo.UserLogonInfo.GetTag("linkManID");
            }
            return linkMan;
        }
        #endregion
        #region 邀请


        /// <summary>
        /// Runs on a pool thread: fetches the company's visitor list and hands it to
        /// ShowInviteList, which moves itself to the UI thread.
        /// </summary>
        private void GetInviteList(object o)
        {
            WebChatInviteMan.WebUserInfo[] lstInvitePoints = DataHandler.DataAssembly.WebChatInviteHandler.ShowUserList(Util.MyUser.CompanyID.ToString());
            ShowInviteList(lstInvitePoints);
        }

        /// <summary>
        /// The timer is turned off before the fetch is queued, and lastGetTime is stamped so
        /// timer1_Tick can restart a fetch that stalls.
        /// </summary>
        private void tmr_Invite_Tick(object sender, EventArgs e)
        {
            tmr_Invite.Enabled = false;
                lastGetTime = DateTime.Now;
                ThreadPool.QueueUserWorkItem(new WaitCallback(GetInviteList));
        }

        public delegate void delegateShowInviteList(DataHandler.WebChatInviteMan.WebUserInfo[] lstInvitePoints);
        /// <summary>
        /// Merges a fetched visitor list into the local state on the UI thread. Listed visitors
        /// without an inviter and without a request row are kept: new ones go to lstAddWebUser,
        /// known ones whose state changed to 1 go to lstUpdateState, and an invited entry for them
        /// is dropped unless in state 3. Known visitors neither listed nor invited go to
        /// lstDelWebUser, invited entries are merged back with state 3 taking precedence, and the
        /// result replaces dicLocalWebUserList.
        /// </summary>
        public void ShowInviteList(DataHandler.WebChatInviteMan.WebUserInfo[] lstInvitePoints)
        {
            // Called from the pool thread; BeginInvoke posts the same call to the UI thread and
            // this one returns.
            if (InvokeRequired)
            {
                BeginInvoke(new delegateShowInviteList(ShowInviteList), new object[] { lstInvitePoints });
                return;
            }
            bool isAddWebUser = false;//是否存在欲邀请的访客

            Dictionary<string, WebChatInviteMan.WebUserInfo> dic = new Dictionary<string, WebChatInviteMan.WebUserInfo>();

            lstUpdateState.Clear();
            lstDelWebUser.Clear();
            lstAddWebUser.Clear();

            if (lstInvitePoints != null && lstInvitePoints.Length > 0)
            {
                foreach (WebChatInviteMan.WebUserInfo webUser in lstInvitePoints)
                {
                    if (string.IsNullOrEmpty(webUser.InviterJid) && !GetWebChatUser(webUser.WebUserID))
                    {
                        
                        //判断此次访客列表中有没有要邀请的访客  开始
                        if (!dicLocalWebUserList.ContainsKey(webUser.WebUserID))
                        {
                            isAddWebUser = true;
                            lstAddWebUser.Add(webUser.WebUserID);
                        }
                        else  if (dicLocalWebUserList[webUser.WebUserID].State != 1 && webUser.State == 1)
                        {
                            lstUpdateState.Add(webUser.WebUserID);
                        }
                        //判断此次访客列表中有没有要邀请的访客  结束
                        if (dicInvitedWebUserList.ContainsKey(webUser.WebUserID))
                        {
                            if (dicInvitedWebUserList[webUser.WebUserID].State != 3)
                            {
                                dicInvitedWebUserList.Remove(webUser.WebUserID);
                            }
                        }

                        dic.Add(webUser.WebUserID, webUser);
                    }

                }
            }
            // Counts only visitors that can still be invited, before the invited ones are merged
            // in.
            canInviteCount = dic.Count;
            // For example, with A new in the list, B known and now in state 1, and C known but
            // gone and never invited, A is added, B's stay time is refreshed and C's row is
            // deleted.
            foreach (KeyValuePair<string, WebChatInviteMan.WebUserInfo> kvp in dicLocalWebUserList)
            {
                
                if (!dic.ContainsKey(kvp.Key) && !dicInvitedWebUserList.ContainsKey(kvp.Key))
                {
                    lstDelWebUser.Add(kvp.Key);
                }
            }

            //将已邀请的访客加入数据  开始
            foreach (KeyValuePair<string, WebChatInviteMan.WebUserInfo> kvp in dicInvitedWebUserList)
            {
                if (!dic.ContainsKey(kvp.Key))
                {
                    dic.Add(kvp.Key, kvp.Value);
                }
                else if (kvp.Value.State == 3)
                {
                    dic[kvp.Key] = kvp.Value;
                }
            }
            //将已邀请的访客加入数据  结束

            dicLocalWebUserList = dic;
            ShowWebList();

            // The new-visitor tip is shown once per poll that has at least one new visitor.
            if (isAddWebUser)
            {
                ShowNewWebUserTip();
            }
        }

        /// <summary>
        /// Applies the lists from ShowInviteList to dt_Invite under obj, then reapplies the view
        /// filter and turns tmr_Invite back on so the next fetch can start.
        /// </summary>
        private void ShowWebList()
        {

            lock (obj)
            {
                if (lstDelWebUser != null && lstDelWebUser.Count > 0)
                {
                    foreach (string wuid in lstDelWebUser)
                    {
                        DataRow row = dt_Invite.Rows.Find(wuid);
                        if (row != null)
                        {
                            dt_Invite.Rows.Remove(row);
                        }
                    }
                }

                foreach (KeyValuePair<string, WebChatInviteMan.WebUserInfo> kvp in dicLocalWebUserList)
                {
                    if (lstAddWebUser.Contains(kvp.Key))
                    {
                        // Stay time is formatted by adding the elapsed seconds to a fixed date and
                        // cutting the first 8 characters off the default ToString() text. The
                        // result depends on the machine's culture, and the seconds wrap after a day.
                        int ln = (int)(kvp.Value.LastRequestTime - kvp.Value.AddDatetime).TotalSeconds;
                        DateTime dtHere = new DateTime(2008, 1, 1);
                        string str = dtHere.AddSeconds(ln).ToString().Substring(8).ToString().Trim();
                        // Prefixes "0" when the first ':' is the second character, so "5:03:20"
                        // becomes "05:03:20".
                        if (str.IndexOf(":") == 1)
                        {
                            str = "0" + str;
                        }
                        // Unknown customers are shown as the visitor prefix plus the first 4
                        // characters of the id; a matched customer's name replaces it.
                        string webUserNikeName = "访客" + kvp.Value.WebUserID.Substring(0, 4);
                        if (dicWebUser.ContainsKey(kvp.Value.WebUserID))
                        {
                            webUserNikeName = dicWebUser[kvp.Value.WebUserID].NikeName;
                        }
                        dt_Invite.Rows.Add(new object[] {kvp.Key
                                                        ,webUserNikeName
                                                        ,kvp.Value.Title
                                                        ,kvp.Value.Url
                                                        ,kvp.Value.IP
                                                        ,kvp.Value.City
                                                        ,kvp.Value.Count.ToString()
                                                        ,kvp.Value.State.ToString()
                                                        ,kvp.Value.VisitorsID
                                                        ,str
                                                        ,GetStringState(kvp.Value.State)        });
                        // With auto matching on, each newly added visitor's customer record is
                        // fetched in the background.
                        if (chkAutoMatching.Checked)
                        {
                                GetWebUserInfo(kvp.Key);

                        }
                    }
                    else
                    {
                        DataRow row = dt_Invite.Rows.Find(kvp.Key);
                        if (row != null)
                        {
                            row["Title"] = kvp.Value.Title;
                            row["URL"] = kvp.Value.Url;
                            row["IP"] = kvp.Value.IP;
                            row["City"] = kvp.Value.City;
                            row["Count"] = kvp.Value.Count.ToString();
                            row["State"] = kvp.Value.State.ToString();
                            row["VisitorsID"] = kvp.Value.VisitorsID;
                            // Stay time is refreshed only for visitors whose state just changed to
                            // 1, and here the "0" prefix is added in every case.
                            if (lstUpdateState.Contains(kvp.Key))
                            {
                                int ln = (int)(kvp.Value.LastRequestTime - kvp.Value.AddDatetime).TotalSeconds;
                                DateTime dtHere = new DateTime(2008, 1, 1);
                                string str = "0" + dtHere.AddSeconds(ln).ToString().Substring(8).ToString().Trim();
                                row["StayTime"] = str;
                            }
                            row["strState"] = GetStringState(kvp.Value.State);
                        }
                    }
                }
            }
            
            // Reapplied after each update so the view's filter, selection and counts follow the
            // new data.
            cmbbInviteSelect_SelectedIndexChanged(null, null);
            tmr_Invite.Enabled = true;
        }

        /// <summary>
        /// Shows a popup about new visitors only when IsShowTip in InviteConfig.Data is "true";
        /// clicking the popup expands the list.
        /// </summary>
        private void ShowNewWebUserTip()
        {
            string IsShowTip = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "IsShowTip");
            if (!string.IsNullOrEmpty(IsShowTip) && IsShowTip.Trim().ToLower().Equals("true"))
            {
                MessageInfo msgInfo = Util.DisplayInfo("网站新访客提示", "有新访客进入网站，请注意查看！", null, 5, null, RemindType.提示信息);
                msgInfo.onClientInfo += new MessageInfo.MyEventHandler(msgInfo_onClientInfo);
  
           }
        }

        void msgInfo_onClientInfo(MessageInfo msgInfo, Jid jid, RemindType remindType)
        {
            expanded_T();
        }

        private void sBtnInvite_Click(object sender, EventArgs e)
        {
            if (gridView1.RowCount == 0 || gridView1.SelectedRowsCount == 0)
            {
                return;
            }
            // Columns by the designer's order: 0 is the visitor ID, 2 the visitors ID and 9 the
            // title, as the double-click path reads them.
            string web_UserID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString();
            string web_VisitorsID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[2]).ToString();
            string title = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[9]).ToString();
            Agent agent = Util.MyUser;
            string web_CompanyID = agent.CompanyID.ToString();
            string web_AgentJid = agent.Jid.Bare.Trim();
            string web_AgentName = agent.AgentDisplayName == "" ? agent.NickName : agent.AgentDisplayName;
            // The invite dialog is modal; its result arrives through fwci_OnInviteOK, and the
            // buttons are refreshed after it closes.
            Frm_WebChatInvite fwci = new Frm_WebChatInvite(web_UserID, web_VisitorsID, web_CompanyID, web_AgentJid, web_AgentName,title);
            fwci.OnInviteOK += new Frm_WebChatInvite.InviteOK(fwci_OnInviteOK);
            fwci.StartPosition = FormStartPosition.CenterScreen;
            fwci.ShowDialog();

            SetInviteBtnEnabled();
        }

        /// <summary>
        /// Applies an invite result only when the visitor is still listed and is the selected row:
        /// "0" adds it to dicInvitedWebUserList with state 2, "-1" shows that another agent invited
        /// it and "-2" shows that it has left.
        /// </summary>
        private void fwci_OnInviteOK(string webUserID,string res)
        {
            if (string.IsNullOrEmpty(webUserID))
            {
                return;
            }
            if (dicLocalWebUserList.ContainsKey(webUserID))
            {
                if (gridView1.GetSelectedRows() != null)
                {
                    string wuid = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString();
                    if (webUserID.Equals(wuid))
                    {
                        if (res == "0")
                        {
                            if (!dicInvitedWebUserList.ContainsKey(webUserID))
                            {
                                dicInvitedWebUserList.Add(webUserID, dicLocalWebUserList[webUserID]);
                            }
                            UpdateInviteWebUser(wuid, 2);
                        }
                        else if (res == "-1")
                        {
                            gridView1.SetRowCellValue(gridView1.GetSelectedRows()[0], "strState", "已被其它座席邀请");
                        }
                        else if (res == "-2")
                        {
                            gridView1.SetRowCellValue(gridView1.GetSelectedRows()[0], "strState", "此访客已离开");
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Invite actions are disabled with no selection, or when the selected visitor is already
        /// being invited (2) or in a conversation (3).
        /// </summary>
        private void SetInviteBtnEnabled()
        {
            if (gridView1.SelectedRowsCount > 0)
            {
                string wuid = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString();
                if (dicInvitedWebUserList.ContainsKey(wuid))
                {
                    if (dicInvitedWebUserList[wuid].State == 2 || dicInvitedWebUserList[wuid].State == 3)
                    {
                        lblInvite.Enabled = false;
                        bBtnInviteWebUser.Enabled = false;
                    }
                    else
                    {
                        lblInvite.Enabled = true;
                        bBtnInviteWebUser.Enabled = true;
                    }
                }
                else
                {
                    lblInvite.Enabled = true;
                    bBtnInviteWebUser.Enabled = true;
                }
            }
            else
            {
                lblInvite.Enabled = false;
                bBtnInviteWebUser.Enabled = false;
            }
        }

        /// <summary>
        /// Invites the selected visitor directly with DoubleClickInviteWords from
        /// InviteConfig.Data, or opens the invite dialog when no such words are set; invited
        /// visitors in state 2 or 3 are skipped. Results are handled as in fwci_OnInviteOK, with a
        /// success also logged through ModifyInviteLog.
        /// </summary>
        private void gridView1_DoubleClick_1(object sender, EventArgs e)
        {
            if (gridView1.RowCount == 0 || gridView1.SelectedRowsCount == 0)
            {
                return;
            }
            string web_UserID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString();
            if (dicInvitedWebUserList.ContainsKey(web_UserID))
            {
                if (dicInvitedWebUserList[web_UserID].State == 2 || dicInvitedWebUserList[web_UserID].State == 3)
                {
                    return;
                }
            }
            string web_VisitorsID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[2]).ToString();
            Agent agent = Util.MyUser;
            string web_CompanyID = agent.CompanyID.ToString();
            string web_AgentJid = agent.Jid.Bare.Trim();
            string web_AgentName = agent.AgentDisplayName == "" ? agent.NickName : agent.AgentDisplayName;
            if (string.IsNullOrEmpty(web_UserID))
            {
                SetInviteBtnEnabled();
                return;
            }
            string words = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "DoubleClickInviteWords");
            if (string.IsNullOrEmpty(words))
            {
                sBtnInvite_Click(null, null);
                return;
            }
            string res = WebChatInviteHandler.InviteWebUser(web_UserID, web_CompanyID, web_AgentJid, web_AgentName, words);

            if (res == "0")
            {
                DataHandler.DataAssembly.OnlineServiceURLHandler.ModifyInviteLog(web_CompanyID, web_AgentJid, web_VisitorsID, "0");
                if (!dicInvitedWebUserList.ContainsKey(web_UserID))
                {
                    dicInvitedWebUserList.Add(web_UserID, dicLocalWebUserList[web_UserID]);
                }
                UpdateInviteWebUser(web_UserID, 2);
                
            }
            else if (res == "-1")
            {
                gridView1.SetRowCellValue(gridView1.GetSelectedRows()[0], "strState", "已被其它座席邀请");
            }
            else if (res == "-2")
            {
                gridView1.SetRowCellValue(gridView1.GetSelectedRows()[0], "strState", "此访客已离开");
            }
            SetInviteBtnEnabled();
        }

        /// <summary>
        /// Buttons are refreshed first, so they follow an empty selection too.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SetInviteBtnEnabled();
            if (gridView1.RowCount == 0 || gridView1.SelectedRowsCount == 0)
            {
                return;
            }
            selectWebUser = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString().ToLower();
        }

        private void bBtnInviteWebUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            sBtnInvite_Click(null, null);
        }

        /// <summary>
        /// On any click, sets btnInviteAddWebUserInfo to view or add mode by the same rule as the
        /// request grid, and shows the menu on right-click.
        /// </summary>
        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (gridView1.SelectedRowsCount == 0)
            {
                return;
            }

            string wuID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], "WebUserID").ToString();
            if (dicWebUser.ContainsKey(wuID) || !chkAutoMatching.Checked)
            {
                btnInviteAddWebUserInfo.Tag = "1";
                btnInviteAddWebUserInfo.Caption = "查看客户信息";
            }
            else
            {
                btnInviteAddWebUserInfo.Tag = "0";
                btnInviteAddWebUserInfo.Caption = "添加客户信息";
            }

            if (e.Button == MouseButtons.Right)
            {
                popInvite.ShowPopup(Cursor.Position);
            }
        }

        /// <summary>
        /// True when a request row's ClientID column equals the visitor id, ignoring case; false
        /// for an empty id or an empty grid.
        /// </summary>
        private bool GetWebChatUser(string strWebUserID)
        {
            if (string.IsNullOrEmpty(strWebUserID))
            {
                return false;
            }
            if (gv_ManageList.RowCount < 1)
            {

                return false;
            }
            for (int i = 0; i < gv_ManageList.RowCount; i++)
            {
                DataRow row = gv_ManageList.GetDataRow(i);
                if (row != null && row["ClientID"].ToString().ToLower() == strWebUserID.ToLower())
                {

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps state 0 to browsing, 1 to refused, 2 to being invited and 3 to in conversation; any
        /// other value gives an empty text, which only filter 0 of cmbbInviteSelect shows.
        /// </summary>
        private string GetStringState(int state)
        {
            string strState = string.Empty;
            switch (state)
            {
                case 0:
                    strState = "正在浏览";
                    break;
                case 1:
                    strState = "已拒绝";
                    break;
                case 2:
                    strState = "正在邀请";
                    break;
                case 3:
                    strState = "正在会话";
                    break;
            }
            return strState;
        }

        /// <summary>
        /// Selects the last gridView1 row whose id matches, ignoring case; it does nothing while
        /// selectWebUser is empty and clears selectWebUser when no row matches.
        /// </summary>
        private void SelectByWebUserID(string strWebUserID)
        {
            if (string.IsNullOrEmpty(selectWebUser))
            {
                return;
            }
            bool hasWU = false;
            int index = 0;
            if (gridView1.RowCount > 0)
            {
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    if (gridView1.GetRowCellValue(i, gridView1.Columns[0]).ToString().ToLower() == strWebUserID.ToLower())
                    {
                        hasWU = true;
                        index = i;
                    }
                }
            }
            if (hasWU)
            {
                gridView1.SelectRow(index);
            }
            else
            {
                selectWebUser = string.Empty;
            }
        }
        /// <summary>
        /// Lets the host start visitor polling.
        /// </summary>
        public void StartTimer1()
        {
            tmr_Invite.Enabled = true;
        }

        /// <summary>
        /// Rows whose State is neither "0" nor "1" get the regular font.
        /// </summary>
        private void gridView1_CustomDrawCell_1(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

            DataRow row = gridView1.GetDataRow(e.RowHandle);
            if (row != null && row["State"].ToString() != "0" && row["State"].ToString() != "1")
            {
                e.Appearance.Font = new Font(gridView1.Appearance.Row.Font, System.Drawing.FontStyle.Regular);//字体样式
            }
        }
        /// <summary>
        /// Takes an id text with "%23" for "#", split by DataAssembly.GetResultArray into exactly
        /// two parts, the visitor id and a visitors id; anything else is ignored. The invited entry
        /// is removed when its visitors id, or one of its parts if it contains "#", matches and the
        /// entry is not in state 3.
        /// </summary>
        public void DelInviteWebUserByID(string wuID)
        {
            if (string.IsNullOrEmpty(wuID))
            {
                return;
            }
            string webUserID = string.Empty;
            string VisitorsID = string.Empty;
            string[] strConfigInfo = DataAssembly.GetResultArray(wuID.Replace("%23", "#"));
            if (strConfigInfo != null && strConfigInfo.Length == 2)
            {
                webUserID = strConfigInfo[0];
                VisitorsID = strConfigInfo[1];
            }
            if (string.IsNullOrEmpty(webUserID) || string.IsNullOrEmpty(VisitorsID))
            {
                return;
            }
            if (dicInvitedWebUserList.ContainsKey(webUserID))
            {
                List<string> lstWU = new List<string>();
                if (dicInvitedWebUserList[webUserID].VisitorsID.Contains("#"))
                {
                    string[] strArr = DataAssembly.GetResultArray(dicInvitedWebUserList[webUserID].VisitorsID);
                    foreach (string strWU in strArr)
                    {
                        lstWU.Add(strWU);
                    }
                }
                else
                {
                    lstWU.Add(dicInvitedWebUserList[webUserID].VisitorsID);
                }
                if (lstWU.Contains(VisitorsID) && dicInvitedWebUserList.ContainsKey(webUserID) && dicInvitedWebUserList[webUserID].State != 3)
                {
                    dicInvitedWebUserList.Remove(webUserID);
                }
            }
        }

        /// <summary>
        /// Sets an invited visitor's state, and for state 3 also creates the invited entry from the
        /// local list when it is missing; the strState text of matching rows in gridView1's current
        /// view is updated too.
        /// </summary>
        public void UpdateInviteWebUser(string wuID, int wuState)
        {
            if (string.IsNullOrEmpty(wuID))
            {
                return;
            }
            if (dicInvitedWebUserList.ContainsKey(wuID))
            {
                dicInvitedWebUserList[wuID].State = wuState;
            }

            if (wuState == 3 && !dicInvitedWebUserList.ContainsKey(wuID) && dicLocalWebUserList.ContainsKey(wuID))
            {
                dicInvitedWebUserList.Add(wuID, dicLocalWebUserList[wuID]);
                dicInvitedWebUserList[wuID].State = 3;
            }

            for (int i = 0; i < gridView1.RowCount; i++)
            {
                if (wuID.Equals(gridView1.GetRowCellValue(i, "WebUserID").ToString()))
                {
                    gridView1.SetRowCellValue(i, "strState", GetStringState(wuState));
                }
            }
        }

        /// <summary>
        /// Builds and binds dt_Invite and loads the settings from InviteConfig.Data; the two boxes
        /// are unchecked only by the text "false", and the intervals keep their defaults when the
        /// settings are missing or not numbers.
        /// </summary>
        private void InviteInit()
        {
            dt_Invite = new DataTable("Names");

            dt_Invite.BeginInit();

            AddColumn(dt_Invite, "WebUserID", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "WebUserNick", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "Title", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "URL", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "IP", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "City", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "Count", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "State", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "VisitorsID", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "StayTime", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "strState", System.Type.GetType("System.String"));

            dt_Invite.EndInit();
            DataColumn[] keys = new DataColumn[1];
            keys[0] = dt_Invite.Columns["WebUserID"];
            dt_Invite.PrimaryKey = keys;
            gridControl2.DataSource = dt_Invite;

            string AutoInviteResponse = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "AutoInviteResponse");
            if (!string.IsNullOrEmpty(AutoInviteResponse) && AutoInviteResponse.ToLower().Equals("false"))
            {
                chkAutoResponse.CheckState = CheckState.Unchecked;
            }
            string AutoMatching = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "AutoMatching");
            if (!string.IsNullOrEmpty(AutoMatching) && AutoMatching.ToLower().Equals("false"))
            {
                chkAutoMatching.CheckState = CheckState.Unchecked;
            }

            string timerInterval = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "GetInviteListInterval");
            #region GetInviteListInterval
            if (!string.IsNullOrEmpty(timerInterval))
            {
                int time = 0;
                if (int.TryParse(timerInterval, out time))
                {
                    // The setting is in seconds, so "10" becomes 10000 ms.
                    inviteListInterval = int.Parse(timerInterval) * 1000;
                }
            }
            tmr_Invite.Interval = inviteListInterval;
            #endregion
            string strDelWebUserInterval = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "DelWebUserInterval");
            #region DelWebUserInterval
            if (!string.IsNullOrEmpty(strDelWebUserInterval))
            {
                int time = 0;
                // Values of 30 or less are ignored.
                if (int.TryParse(strDelWebUserInterval, out time) && time > 30)
                {
                    delWebUserInterval = time;
                }
            }
            #endregion

        }
        #endregion
        #region 删除选中的人员
        private void bBtnDelWebUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only the first selected row is acted on; with none selected nothing is deleted.
            // Columns are read by position: 0 is the visitor ID, 1 the agent ID, 3 the display name.
            if (gridView1.GetSelectedRows().Length == 0)
            {
                return;
            }
            string strWebUserID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], this.gridView1.Columns[0]).ToString();
            string strAgentID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], this.gridView1.Columns[1]).ToString();
            string strWebUserName = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], this.gridView1.Columns[3]).ToString();
            if (string.IsNullOrEmpty(strWebUserID))
            {
                return;
            }
            // Only an invited visitor in state InvitedState.Refuse, with a value in column 1, can
            // be deleted, and only after the user confirms.
            if (string.IsNullOrEmpty(strAgentID) || !dicInvitedWebUserList.ContainsKey(strWebUserID) || dicInvitedWebUserList[strWebUserID].State != WebChatInviteMan.InvitedState.Refuse)
            {
                return;
            }
            if (MessageBox.Show("确定要删除" + strWebUserName + "吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (dicInvitedWebUserList.ContainsKey(strWebUserID))
                {
                    dicInvitedWebUserList.Remove(strWebUserID);
                }
                gridView1.DeleteRow(gridView1.GetSelectedRows()[0]);
            }
        }
        #endregion

        #region 更改显示的网站访客
        /// <summary>
        /// Rebinds the invite grid to a new DataView filtered on the strState text: 0 shows all
        /// rows, 1 browsing or refused, 2 browsing, 3 being invited, 4 refused, 5 in conversation;
        /// any other index leaves the grid alone. It then restores the selected visitor and updates
        /// the buttons and the count.
        /// </summary>
        private void cmbbInviteSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Data.DataView dv_Inivte = null;
            switch (cmbbInviteSelect.SelectedIndex)
            {
                case 0:
                    dv_Inivte = new System.Data.DataView(dt_Invite, "", "", System.Data.DataViewRowState.CurrentRows);
                    break;
                case 1:
                    dv_Inivte = new System.Data.DataView(dt_Invite, " strState='正在浏览' OR strState='已拒绝' ", "", System.Data.DataViewRowState.CurrentRows);
                    break;
                case 2:
                    dv_Inivte = new System.Data.DataView(dt_Invite, " strState='正在浏览' ", "", System.Data.DataViewRowState.CurrentRows);
                    break;
                case 3:
                    dv_Inivte = new System.Data.DataView(dt_Invite, " strState='正在邀请' ", "", System.Data.DataViewRowState.CurrentRows);
                    break;
                case 4:
                    dv_Inivte = new System.Data.DataView(dt_Invite, " strState='已拒绝' ", "", System.Data.DataViewRowState.CurrentRows);
                    break;
                case 5:
                    dv_Inivte = new System.Data.DataView(dt_Invite, " strState='正在会话' ", "", System.Data.DataViewRowState.CurrentRows);
                    break;
            }
            if (dv_Inivte != null)
            {
                gridControl2.DataSource = dv_Inivte;
                string strSelKeyVal = selectWebUser;
                if (!string.IsNullOrEmpty(strSelKeyVal) && gridView1.SelectedRowsCount > 0)
                {
                    gridView1.ClearSelection();
                    // Rows.Find works with the lower-cased key because a DataTable compares
                    // strings without regard to case by default.
                    DataRow dr_sel = dt_Invite.Rows.Find(strSelKeyVal);
                    if (dr_sel != null)
                    {
                        // The row's position in the filtered view; -1 when the filter hides it.
                        int selRowIdx = dv_Inivte.Cast<DataRowView>().ToList().FindIndex(v => v.Row == dr_sel);
                        int selHandle = gridView1.GetRowHandle(selRowIdx);
                        gridView1.SelectRow(selHandle);
                        gridView1.FocusedRowHandle = selHandle;
                    }
                }
                SetInviteBtnEnabled();
                // dv_Inivte.Count is the number of rows the filter lets through.
                ShowInviteNumTip(dv_Inivte.Count, canInviteCount, cmbbInviteSelect.SelectedIndex);
            }
        }
        #endregion

        #region 判断该web访客是否已被处理过
        /// <summary>
        /// 判断该web访客是否已被处理过
        /// </summary>
        /// <param name="strWebUserID"></param>
        /// <returns></returns>
        public bool HasInvited(string strWebUserID)
        {
            // True only for invited visitors in state InvitedState.Refuse.
            bool isInvited = false;
            if (this.dicInvitedWebUserList.ContainsKey(strWebUserID) && this.dicInvitedWebUserList[strWebUserID].State == WebChatInviteMan.InvitedState.Refuse)
            {
                isInvited = true;
            }
            return isInvited;
        }
        #endregion

        #region 自动邀请设置
        /// <summary>
        /// Saved as "true" or "false"; InviteInit reads it back.
        /// </summary>
        private void chkAutoResponse_CheckedChanged(object sender, System.EventArgs e)
        {
            XmlUpdate.SetXmlString(Util.AppPath + @"InviteConfig.Data", "AutoInviteResponse", null, chkAutoResponse.Checked.ToString().ToLower(), false);
        }
        #endregion

        #region 显示邀请数量显示
        /// <summary>
        /// Filter 0 shows invitable against total, for example "(3/7)" with 3 invitable visitors
        /// out of 7; the other filters show the filtered row count.
        /// </summary>
        public void ShowInviteNumTip(int allNum, int canInviteNum, int selIdx)
        {
            switch (selIdx)
            {
                case 0:
                    lblInviteTitle.Text = "网站访客列表(" + canInviteNum.ToString() + "/" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + canInviteNum.ToString() + "个可以邀请的访客，总共有" + allNum.ToString() + "个访客";
                    break;
                case 1:
                    lblInviteTitle.Text = "网站访客列表(" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + allNum.ToString() + "个可邀请的访客";
                    break;
                case 2:
                    lblInviteTitle.Text = "网站访客列表(" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + allNum.ToString() + "个正在浏览的访客";
                    break;
                case 3:
                    lblInviteTitle.Text = "网站访客列表(" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + allNum.ToString() + "个正在邀请的访客";
                    break;
                case 4:
                    lblInviteTitle.Text = "网站访客列表(" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + allNum.ToString() + "个已拒绝的访客";
                    break;
                case 5:
                    lblInviteTitle.Text = "网站访客列表(" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + allNum.ToString() + "个正在会话的访客";
                    break;

                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Values match the "1" and "0" texts kept in column 0, which the code compares as
        /// literals.
        /// </summary>
        enum userState
        {
            responsion = 1,//响应状态
            unResponsion=0
        }

        #region 事件
        /// <summary>
        /// 选中某个客户事件
        /// </summary>
        /// <param name="historyEventHandler"></param>
        public delegate void selUserInfoEventHandler(HistoryRecord historyEventHandler);

        /// <summary>
        /// 成为协同事件
        /// </summary>
        /// <param name="userjid"></param>
        /// <param name="nickNames"></param>
        public delegate void XieTongEventHandler(agsXMPP.Jid userjid, string nickNames);

        /// <summary>
        /// 请求协同事件
        /// </summary>
        /// <param name="userjid"></param>
        /// <param name="nickName"></param>
        public delegate void seeUserColumnInfoEventHandler(agsXMPP.Jid userjid, string nickName);

        /// <summary>
        /// 请求查看用户列表的栏目
        /// </summary>
        /// <param name="dataRow"></param>
        public delegate void UserColumnInfoHandler(DataRow dataRow);

        /// <summary>
        /// 判断业务状态是否改变，通知主界面修改图片
        /// </summary>
        public delegate void itemchangedEventHandler();

        public delegate void addFriendEventHandler(string jid);


        /// <summary>
        /// 移动的用户jid
        /// </summary>
        /// <param name="jid"></param>
        public delegate void moveUserEventHandler(string jid);

        /// <summary>
        /// timer1_Tick passes the waiting count as Un_req_num and the answered count as req_num.
        /// </summary>
        public delegate void getrecordEventHandler(int Un_req_num, int req_num);
        #endregion
    }
}
