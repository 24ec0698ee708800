using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace JALLEVIO.Chat
{
    public partial class UcManageList : DevExpress.XtraEditors.XtraUserControl
    {

        #region 定义变量

        List<Model.HistoryRecord> listAgemt = new List<Model.HistoryRecord>();
        private Hashtable ht_Temp = new Hashtable();
        DataTable data;
        DataTable G_dTable;
        public bool lblRemove_En = true;
        private int canResponse;
        private agsXMPP.Jid clientType;
        private bool _moveServer;
        private Hashtable ht_forwdUser = new Hashtable();
        private Frm_WebUser frm_wuInfo;
        private int canInviteCount;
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
        public Hashtable CurrentUserInfo
        {
            get { return _currentUserInfo; }
            set { _currentUserInfo = value; }
        }
        #endregion

        #region 定义事件
        public event itemchangedEventHandler itemchangedEventArgs;
        public event itemchangedEventHandler RequestUser_CountIsZero;
        public event getrecordEventHandler GetrecordEventArgs;
        public event addFriendEventHandler addFriendEventArgs;
        public event selUserInfoEventHandler selUserInfoEventArgs;
        public event moveUserEventHandler moveUserEventArgs;
        public event XieTongEventHandler XieTongEventArgs;
        public event seeUserColumnInfoEventHandler seeUserColumnInfoEventArgs;
        public event seeUserColumnInfoEventHandler responsionUserRequestEventArgs;
        public event UserColumnInfoHandler onResponseRequestArgs;
        #endregion

        #region  窗口加载事件
        /// <summary>
        /// The grids are bound and the invite list is set up before columns are hidden by index.
        /// Hiding them earlier would find no columns at those positions.
        /// </summary>
        private void UcManageList_Load(object sender, EventArgs e)
        {
            bandgrid();
            InviteInit();
            // Columns 0 and 8 to 13 hold internal values such as the served flag and the jid, and
            // stay hidden from agents.
            gv_ManageList.Columns[0].Visible = false;
            gv_ManageList.Columns[8].Visible = false;
            gv_ManageList.Columns[9].Visible = false;
            gv_ManageList.Columns[10].Visible = false;
            gv_ManageList.Columns[11].Visible = false;
            gv_ManageList.Columns[12].Visible = false;
            gv_ManageList.Columns[13].Visible = false;
            // The action labels start disabled until a request row is selected.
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

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                // Every painted column is made read-only, so cells cannot be edited in place.
                e.Column.OptionsColumn.AllowEdit = false;
                e.Column.OptionsColumn.ReadOnly = true;
                DataRow dr = gv_ManageList.GetDataRow(e.RowHandle);
                // A row whose column 0 equals "1" is drawn in the regular font.
                if (dr[0].ToString() == Convert.ToInt16(1).ToString())
                {

                    e.Appearance.Font = new System.Drawing.Font(gv_ManageList.Appearance.Row.Font, FontStyle.Regular);
                }
                // While _moveServer is set, the first cell drawn gets an italic font and its row's
                // served flag is set to "1". The flag is then cleared, so only one row is marked
                // per move.
                if (_moveServer)
                {
                    e.Appearance.Font = new System.Drawing.Font(gv_ManageList.Appearance.Row.Font, FontStyle.Italic);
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
        /// A double click answers the request the same way as the Response label.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            lbl_Response_Click(sender, e);
        }

        /// <summary>
        /// Removes a request from the list and disables all row actions, since no request remains
        /// selected afterwards.
        /// </summary>
        public void RemoveUserRequest(string jid, bool informServiceAgent, bool isArchive)
        {
            // The "Request" notify entry is cleared before the row is deleted.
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


        public void SendHistoryToAgent(agsXMPP.Jid userJid, agsXMPP.Jid agentJid)
        {
            for (int i = 0; i < gv_ManageList.RowCount; i++)
            {
                DataRow dr = gv_ManageList.GetDataRow(i);
                // Both sides go through CheckIsWebJid, so the stored jid and the passed jid
                // compare in the same normalized form. Only the first matching row is sent.
                if (IxdaVia.Util.CheckIsWebJid(dr[12].ToString()).Equals(IxdaVia.Util.CheckIsWebJid(userJid.ToString())))
                {
                    string requestId = GetRequestByJid(IxdaVia.Util.CheckIsWebJid(userJid.ToString()));
                    // The history goes to the agent as a result-type IQ carrying the AgentHistory
                    // type and the requestId attribute.
                    agsXMPP.protocol.client.IQ iqRes = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.result);
                    iqRes.GenerateId();
                    iqRes.Attributes.Add(typeof(Model.FaqIqType).Name, Model.FaqIqType.AgentHistory.ToString());
                    iqRes.To = agentJid;
                    iqRes.Attributes.Add("requestId", requestId);
                    // The stored RequestID uses the "N" format, so the hyphens are removed from
                    // requestId before the match. With no match, the IQ is still sent, just
                    // without history.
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
        /// Runs once per tick and does four jobs in order: it restarts the invite refresh timer,
        /// drops stale invited visitors, advances the chat timers in the web-chat grid, then walks
        /// the request grid. That grid walk advances the waiting or serving time, times out
        /// unanswered requests, and refreshes visitor names. Any exception ends the whole tick and
        /// is only logged, so the rows after the failing one are not updated until the next tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
            Model.Agent myUser = (Model.Agent)IxdaVia.Util.MyUser;
            if (myUser.IsAgent)
            {
                //判断webchat的邀请列表
                if (DateTime.Now.CompareTo(lastGetTime.AddSeconds(delWebUserInterval)) == 1 && tmr_Invite.Enabled == false)
                {
                    tmr_Invite.Enabled = true;
                }
                if (dicInvitedWebUserList != null && dicInvitedWebUserList.Count > 0)
                {
                    // Keys are collected first and removed after the loop, because a Dictionary
                    // cannot be changed while it is being enumerated.
                    List<string> lstRemoveUser = new List<string>();
                    foreach (KeyValuePair<string, DataHandler.WebChatInviteMan.WebUserInfo> de in dicInvitedWebUserList)
                    {
                        // Only invited visitors in state 2 expire. They are dropped when their
                        // LastRequestTime is more than delWebUserInterval seconds old, e.g. 600
                        // seconds after their last request.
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

                   // Only runs when column 7 of the first web-chat row is non-empty. Every row's
                   // column 7 is then read as a duration and advanced by one second.
                   if ((gridView1.RowCount > 0) && (Convert.ToString(gridView1.GetDataRow(0)[7]).Trim().Length > 0))
                   for (int i = 0; i < gridView1.RowCount; i++)
                   { 
                          int seconds = this.Dtime_Cnvrt_Intgr(gridView1.GetRowCellValue(i, gridView1.Columns[7]).ToString());
                          seconds = seconds + 1;
                          // Same time-text construction as the request grid: the seconds plus one
                          // are rendered through a fixed date, the text after the first 8
                          // characters is kept, and a "0" is prefixed below ten hours.
                          string ab = (seconds < 36000 ? "0" : "") + new DateTime(2008, 1, 1).ToLocalTime().AddSeconds(seconds).AddHours(-8).ToString().Substring(8).ToString().Trim();
                          gridView1.SetRowCellValue(i, gridView1.Columns[7], ab);
                    }
           
                 #endregion
            }
                 
                
                int hours = 0;
                // Rows are only walked when the first row has a value in column 12, the jid
                // column, so an empty or unbound grid is skipped.
                if ((gv_ManageList.RowCount > 0) && (gv_ManageList.GetDataRow(0)[12].ToString().Trim().Length > 0))
                for (int i = 0; i < gv_ManageList.RowCount; i++)
                {
                    // Pending window messages are processed once per row, so user actions can run
                    // in the middle of this loop.
                    Application.DoEvents();
                    // Column 0 is the served flag. "0" means still waiting: the row counts toward
                    // the unanswered total and its column 4 advances. Any other value advances the
                    // serving time in column 5 instead.
                    if (((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).GetRowCellValue(i, gv_ManageList.Columns[0]).ToString().Equals(Convert.ToInt32(0).ToString()))
                    {
                        hours++;

                        String time = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).GetRowCellValue(i,
                            ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).Columns[4]).ToString();

                        int seconds = this.Dtime_Cnvrt_Intgr(time.ToString());
                        seconds = seconds + 1;

                        int datetime = this.Dtime_Cnvrt_Intgr(((DevExpress.XtraGrid.Views.Base.ColumnView)gv_ManageList).GetDataRow(i)[4].ToString());
                        // Column 4 holds the waiting time of an unanswered request. Once it
                        // reaches the whole seconds in ts, the request is handed off. The server
                        // records the agent response and the overtime, the visitor is sent a
                        // SetAutoChat IQ, and the row is removed from the notify list, the
                        // RequestUser table and the grid.
                        if (datetime >= Convert.ToInt32(ts.TotalSeconds))
                        {
                            // RequestID is formatted with "N", which has no hyphens, so the
                            // hyphens are stripped from the stored jid column value before
                            // comparing.
                            Model.HistoryRecord hr = listAgemt.Find(item => { return item.ServiceRequestInfo.RequestID.ToString("N").Equals(((DevExpress.XtraGrid.Views.Base.ColumnView)gv_ManageList).GetDataRow(i)[12].ToString().Replace("-","")); });
                            Model.Agent ag = (Model.Agent)IxdaVia.Util.MyUser;
                            DataHandler.DataAssembly.OnlineServiceHandler.AgentResponse(ag.CompanyID.ToString(), ag.AgentID, hr.ServiceRequestInfo.RequestID.ToString("N"), 1);
                            
                            DataHandler.DataAssembly.OnlineServiceURLHandler.ResponseOvertime(hr.ServiceRequestInfo.RequestID.ToString("N"),ag.Jid.Bare);
                            agsXMPP.Jid userJid = new agsXMPP.Jid((((DevExpress.XtraGrid.Views.Base.ColumnView)gv_ManageList).GetDataRow(i)[12]).ToString());
                            agsXMPP.protocol.client.IQ iq = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.get);
                            iq.GenerateId();
                            iq.To = userJid;
                            iq.Attributes.Add(typeof(Model.FaqIqType).Name, Model.FaqIqType.SetAutoChat.ToString());
                            iq.Attributes.Add("RequestID", hr.ServiceRequestInfo.RequestID.ToString("N"));
                            IxdaVia.AgsConnection.CurrentAgsConnection.Send(iq);
                            // The "Request" entry is removed only when present, so a second
                            // removal in the same tick has nothing to do.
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
                        // The time text is built by adding the seconds to a fixed date and keeping
                        // everything after the first 8 characters of its culture-formatted string.
                        // Because of that, the cell layout follows the current culture's date
                        // format. Values under 36000 seconds (ten hours) get a leading "0" so the
                        // hour keeps two digits.
                        String tttt = (seconds < 36000 ? "0" : "") + new DateTime(2008, 1, 1).ToLocalTime().AddSeconds(seconds).AddHours(-8).ToString().Substring(8).ToString().Trim();

                        ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).SetRowCellValue(
                                 i,
                                 ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).Columns[4],
                                 tttt);


                    }
                    else
                    {
                        int datetime = this.Dtime_Cnvrt_Intgr(((DevExpress.XtraGrid.Views.Base.ColumnView)gv_ManageList).GetRowCellValue(i, ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).Columns[5]).ToString());
                        datetime++;

                        String ttttt = (datetime < 36000 ? "0" : "") + new DateTime(2008, 1, 1).ToLocalTime().AddSeconds(datetime).AddHours(-8).ToString().Substring(8).ToString().Trim();
                        ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).SetRowCellValue(
                                   i,
                                   ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gv_ManageList).Columns[5],
                                   ttttt);
                       
                    }
                     // When a row's LinkMan matches a known web user, both the grid nickname
                     // (column 2) and the chat tab title are replaced with that user's current
                     // NikeName on every tick.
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

                // hours is the count of unanswered rows, not a number of hours. It drives the list
                // title and tooltip.
                canResponse = hours;
                lblWebChatTitle.Text = "会话列表(" + canResponse.ToString() + ")  ";
                lblWebChatTitle.ToolTip = "未应答的请求有" + canResponse.ToString() + "个";
                // Subscribers receive the total and current record counts after each full tick.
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
        /// Web users currently known on this desk, keyed by visitor id.
        /// </summary>
        private Dictionary<string, DataHandler.WebChatInviteMan.WebUserInfo> dicLocalWebUserList =
            new Dictionary<string, DataHandler.WebChatInviteMan.WebUserInfo>();
        /// <summary>
        /// 表示已经被邀请聊天的访客列表
        /// </summary>
        private Dictionary<string, DataHandler.WebChatInviteMan.WebUserInfo> dicInvitedWebUserList =
            new Dictionary<string, DataHandler.WebChatInviteMan.WebUserInfo>();

        List<string> lstAddWebUser = new List<string>();
        List<string> lstDelWebUser = new List<string>();
        private string selectWebUser = string.Empty;
        List<string> lstUpdateState = new List<string>();
        /// <summary>
        /// Starting point for the invite refresh check in the timer.
        /// </summary>
        DateTime lastGetTime = DateTime.Now;
        private int inviteListInterval = 5000;
        /// <summary>
        /// Seconds used both to re-enable the invite timer and to expire invited visitors in state
        /// 2.
        /// </summary>
        private int delWebUserInterval = 600;
        private Dictionary<string, DataHandler.OnlineService.WebUser> dicWebUser = new Dictionary<string, DataHandler.OnlineService.WebUser>();

        /// <summary>
        /// Threshold in seconds for answering a request before it is handed off automatically.
        /// </summary>
        TimeSpan ts = new TimeSpan();
        /// <summary>
        /// 当前用户的信息集
        /// </summary>
        private Hashtable _currentUserInfo = new Hashtable();
        private DateTime preTime = DateTime.Now;
        private object obj = new object();
    }
}
