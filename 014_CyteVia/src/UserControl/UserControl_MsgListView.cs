/*
 * Shows short-message lists in three tabs: messages already sent, scheduled messages waiting to be
 * sent, and a tab hosting a UserControl_MsgDictionary of common messages. Rows are fetched through
 * a shared MessageOperation and written into DevExpress tree lists, keyed by the same column field
 * names the designer assigns. Double-clicking a row reads those cells back and raises OnUpDateMsg.
 * A pick in the dictionary tab is forwarded as OnSelectMsg. A right-click menu on the scheduled
 * list enables, stops or deletes the selected schedule, then clears and reloads that list so it
 * matches the store.
 */
namespace CyteVia.UserControl
{
    using CyteVia.Model;
    using CyteVia.Operation;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class UserControl_MsgListView : XtraUserControl
    {
        /// <summary>
        /// Backing delegate for OnUpDateMsg. The event has explicit add/remove accessors, so the
        /// double-click handlers must invoke this field directly rather than the event.
        /// </summary>
        private UpDateMsgHander _OnUpDateMsg;
        private IContainer components;
        private TreeListColumn item_msg;
        private TreeListColumn item_phone;
        private TreeListColumn item_time;
        private TreeList tree_Send;
        private XtraTabControl page_Manager;
        private XtraTabPage tab_Send;
        private XtraTabPage tab_Time;
        private TreeList tree_Cycle;
        private TreeListColumn treeListColumn9;
        private TreeListColumn treeListColumn10;
        private TreeListColumn treeListColumn11;
        private TreeListColumn treeListColumn12;
        private TreeListColumn treeListColumn13;
        private TreeListColumn treeListColumn14;
        private TreeListColumn treeListColumn15;
        private TreeListColumn treeListColumn8;
        private TreeListColumn treeListColumn4;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem1;
        private PopupMenu popupMenu1;
        private ImageList imageList1;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn itemlist1;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private TextEdit txtPhone;
        private LabelControl lblPhone;
        private SimpleButton btnSubmit;
        private PanelControl panelControl2;
        private PanelControl panelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private XtraTabPage tab_Kind;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private DateEdit dtenddate;
        private DateEdit dtbegindate;
        /// <summary>
        /// Shared data access used by the list loaders and the Delete*Msg helpers. The delete and
        /// state-change menu handlers create their own MessageOperation instead.
        /// </summary>
        private MessageOperation m_MsgOperation = new MessageOperation();
        public event SelectMsgHander OnSelectMsg;

        public event UpDateMsgHander OnUpDateMsg
        {
            add
            {
                this._OnUpDateMsg += value;
            }
            remove
            {
                this._OnUpDateMsg -= value;
            }
        }

        public event HandledEventHandler OnCloseUserControl;
        
        public UserControl_MsgListView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Refreshes one tab after a save made elsewhere; nothing happens when isOK is false. The
        /// list tabs are cleared before reloading, because the loaders append rows and would
        /// otherwise duplicate them. The dictionary tab is refreshed by replacing its hosted
        /// control and re-wiring OnSelectMsg.
        /// </summary>
        public void OnSaveMsg(bool isOK, ShowPage Value)
        {
            if (isOK)
            {
                if (Value == ShowPage.TimeSend)
                {
                    this.tree_Cycle.Nodes.Clear();
                    this.ShowTimeSendMsg();
                }
                else if (Value == ShowPage.TabSend)
                {
                    this.tree_Send.Nodes.Clear();
                    this.ShowSend();
                }
                else if (Value == ShowPage.TabKind)
                {
                    UserControl_MsgDictionary dictionary = new UserControl_MsgDictionary();
                    dictionary.Dock = DockStyle.Fill;
                    dictionary.OnSelectMsg += new UserControl_MsgDictionary.SelectMsgHander(this.userControl_MsgDictionary_OnSelectMsg);
                    this.tab_Kind.Controls.Clear();
                    this.tab_Kind.Controls.Add(dictionary);
                }
            }
        }

        /// <summary>
        /// Selects the tab, then runs SubmitState, then Init. Init clears and reloads the chosen
        /// list, so any lazy load done by SubmitState is replaced. Init also resets both date
        /// pickers to now, so the sent-message query that follows covers the current day.
        /// </summary>
        public void ShowTabPage(ShowPage Value)
        {
            if (Value == ShowPage.TimeSend)
            {
                this.page_Manager.SelectedTabPage = this.tab_Time;
            }
            if (Value == ShowPage.TabSend)
            {
                this.page_Manager.SelectedTabPage = this.tab_Send;
            }
            if (Value == ShowPage.TabKind)
            {
                this.page_Manager.SelectedTabPage = this.tab_Kind;
            }
            this.SubmitState();
            this.Init(Value);
        }

        /// <summary>
        /// Deletes the first selected scheduled row after a Yes confirmation. It acts only while
        /// the scheduled tab is selected and the row has a non-empty id. On success it clears and
        /// reloads that list; a failed delete leaves the list as it was. The Delete-key handlers
        /// call this with null event args, which it never reads.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ((MessageBox.Show("你确定删除这条消息吗？", "八佰通", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) && ((this.page_Manager.SelectedTabPage == this.tab_Time) && ((this.tree_Cycle.Selection != null) && ((this.tree_Cycle.Selection.Count > 0) && ((this.tree_Cycle.Selection[0]["id"] != null) && !(this.tree_Cycle.Selection[0]["id"].ToString() == ""))))))
            {
                MessageOperation operation = new MessageOperation();
                if (operation.DelTimeSendMsg(this.tree_Cycle.Selection[0]["id"].ToString().Trim()))
                {
                    MessageBox.Show("删除成功");
                    this.tree_Cycle.Nodes.Clear();
                    this.ShowTimeSendMsg();
                }
                else
                {
                    MessageBox.Show("删除失败");
                }
            }
        }

        /// <summary>
        /// Context-menu Enable item: asks UpSMSScheduleState to move the selected schedule into the
        /// normal state.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.UpSMSScheduleState(true);
        }

        /// <summary>
        /// Context-menu Stop item: asks UpSMSScheduleState to move the selected schedule into the
        /// stopped state.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.UpSMSScheduleState(false);
        }

        /// <summary>
        /// Sets the selected schedule's enabled state by resending all of its fields through
        /// UpdateSendMsg, with state code 0 for enabled and 1 for stopped. isOK is the wanted
        /// state. flag is the current state, read from the status cell that SetTimeSendMsg writes.
        /// If they match, the method only shows a message and stops.
        /// </summary>
        public void UpSMSScheduleState(bool isOK)
        {
            string str = this.tree_Cycle.Selection[0]["状态"].ToString().Trim();
            bool flag = true;
            // Besides flag, str becomes the verb shown in the result message. A currently normal
            // row can only be stopped, and any other status can only be started.
            if (str == "正常")
            {
                str = "停止";
                flag = true;
            }
            else
            {
                str = "启动";
                flag = false;
            }
            if (flag == isOK)
            {
                MessageBox.Show("已经是" + (isOK ? "正常" : "停用") + "状态无需修改");
            }
            else if (((this.tree_Cycle.Selection != null) && ((this.tree_Cycle.Selection.Count > 0) && ((this.tree_Cycle.Selection[0]["id"] != null) && !(this.tree_Cycle.Selection[0]["id"].ToString() == "")))))
            {
                string strScheduleID = this.tree_Cycle.Selection[0]["id"].ToString().Trim();
                string dest = this.tree_Cycle.Selection[0]["移动电话号码"].ToString().Trim();
                string content = this.tree_Cycle.Selection[0]["发送内容"].ToString().Trim();
                string sendTime = this.tree_Cycle.Selection[0]["发送时间"].ToString().Trim();
                string sendCycle = "0";
                string beginDate = "";
                string endDate = "";
                // Rebuilds the numeric cycle code from the display text written by SetTimeSendMsg,
                // matching on its prefix. For example, a cycle cell built from code 2 starts with
                // the monthly prefix, so it maps back to "2". One-off rows keep "0" and empty
                // begin and end dates.
                if (this.tree_Cycle.Selection[0]["发送方式"].ToString().Trim() == "发送周期")
                {
                    if (this.tree_Cycle.Selection[0]["发送周期"].ToString().Contains("每年"))
                    {
                        sendCycle = "1";
                    }
                    else if (this.tree_Cycle.Selection[0]["发送周期"].ToString().Contains("每月"))
                    {
                        sendCycle = "2";
                    }
                    else if (this.tree_Cycle.Selection[0]["发送周期"].ToString().Contains("每周"))
                    {
                        sendCycle = "3";
                    }
                    else if (this.tree_Cycle.Selection[0]["发送周期"].ToString().Contains("每天"))
                    {
                        sendCycle = "4";
                    }
                    beginDate = this.tree_Cycle.Selection[0]["开始时间"].ToString();
                    endDate = this.tree_Cycle.Selection[0]["结束时间"].ToString();
                }
                MessageOperation operation = new MessageOperation();
                // sendTime is the cell text written from Date_Time.ToString(), so
                // Convert.ToDateTime parses it back using the current culture.
                string str7 = operation.UpdateSendMsg(strScheduleID, dest, content, Convert.ToDateTime(sendTime), sendCycle, isOK ? 0 : 1, beginDate, endDate);
                // A reply of "0" means success. Any other reply is shown to the user after the
                // failure text.
                if (str7.Trim() == "0")
                {
                    MessageBox.Show(str + "成功");
                    this.tree_Cycle.Nodes.Clear();
                    this.ShowTimeSendMsg();
                }
                else
                {
                    MessageBox.Show(str + "失败" + str7);
                }
            }
        }

        private void tree_Cycle_MouseUp(object sender, MouseEventArgs e)
        {
            // Opens the enable/stop/delete menu only on a right-click that leaves at least one row
            // selected, so the menu handlers can read Selection[0].
            if (((e.Button == MouseButtons.Right) && (this.tree_Cycle.Selection != null)) && (this.tree_Cycle.Selection.Count > 0))
            {
                this.popupMenu1.ShowPopup(Cursor.Position);
            }
        }

        private void tree_Send_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void tree_Send_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.barButtonItem1_ItemClick(sender, null);
            }
        }

        private void tree_Cycle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.barButtonItem1_ItemClick(sender, null);
            }
        }

        /// <summary>
        /// Resets both date pickers to the current time. It then clears and reloads the list for
        /// the given page, and rebuilds the dictionary tab on every call, whichever page was
        /// passed.
        /// </summary>
        public void Init(ShowPage Value)
        {
            this.dtbegindate.DateTime = this.dtenddate.DateTime = DateTime.Now;
            if (Value == ShowPage.TimeSend)
            {
                this.tree_Cycle.Nodes.Clear();
                this.ShowTimeSendMsg();
            }
            else if (Value == ShowPage.TabSend)
            {
                this.tree_Send.Nodes.Clear();
                this.ShowSend();
            }
            UserControl_MsgDictionary dictionary = new UserControl_MsgDictionary();
            dictionary.Dock = DockStyle.Fill;
            dictionary.OnSelectMsg += new UserControl_MsgDictionary.SelectMsgHander(this.userControl_MsgDictionary_OnSelectMsg);
            this.tab_Kind.Controls.Clear();
            this.tab_Kind.Controls.Add(dictionary);
        }

        /// <summary>
        /// Forwards a message chosen in the hosted dictionary control to this control's OnSelectMsg
        /// subscribers.
        /// </summary>
        private void userControl_MsgDictionary_OnSelectMsg(OftenMessage Msg)
        {
            this.OnSelectMsg(Msg);
        }

        /// <summary>
        /// Appends one tree node per scheduled message in the order returned. A null result adds
        /// nothing. The caller must clear the tree first, or rows are duplicated.
        /// </summary>
        private void ShowTimeSendMsg()
        {
            List<TimeSendMessage> timeSendMessage = this.m_MsgOperation.GetTimeSendMessage();
            if (timeSendMessage != null)
            {
                for (int i = 0; i <= (timeSendMessage.Count - 1); i++)
                {
                    this.SetTimeSendMsg(timeSendMessage[i]);
                }
            }
        }

        /// <summary>
        /// Appends a node for one scheduled message and fills every cell through FocusedNode, which
        /// points at the new node. SendCycle codes 0 to 4 become a send mode plus readable cycle
        /// text. For example, code 3 with a Date_Time falling on a Friday yields the weekly prefix
        /// plus the Friday name from GetWeek. An unknown code leaves both cells empty.
        /// UpSMSScheduleState and the double-click handler parse this text back into a code.
        /// </summary>
        internal void SetTimeSendMsg(TimeSendMessage Msg)
        {
            this.tree_Cycle.FocusedNode = this.tree_Cycle.AppendNode(null, null);
            this.tree_Cycle.FocusedNode["发送内容"] = Msg.Content;
            if (Msg.SendCycle.Trim() == "0")
            {
                this.tree_Cycle.FocusedNode["发送方式"] = "定时发送";
                this.tree_Cycle.FocusedNode["发送周期"] = "一次";
            }
            else if (Msg.SendCycle.Trim() == "1")
            {
                this.tree_Cycle.FocusedNode["发送方式"] = "发送周期";
                this.tree_Cycle.FocusedNode["发送周期"] = "每年" + Msg.Date_Time.Month.ToString() + "月" + Msg.Date_Time.Day.ToString() + "日" + Msg.Date_Time.TimeOfDay.ToString();
            }
            else if (Msg.SendCycle.Trim() == "2")
            {
                this.tree_Cycle.FocusedNode["发送方式"] = "发送周期";
                this.tree_Cycle.FocusedNode["发送周期"] = "每月" + Msg.Date_Time.Day.ToString() + "日";
            }
            else if (Msg.SendCycle.Trim() == "3")
            {
                this.tree_Cycle.FocusedNode["发送方式"] = "发送周期";
                this.tree_Cycle.FocusedNode["发送周期"] = "每周" + this.GetWeek(Msg.Date_Time);
            }
            else if (Msg.SendCycle.Trim() == "4")
            {
                this.tree_Cycle.FocusedNode["发送方式"] = "发送周期";
                this.tree_Cycle.FocusedNode["发送周期"] = "每天" + Msg.Date_Time.TimeOfDay.ToString();
            }
            else
            {
                this.tree_Cycle.FocusedNode["发送方式"] = "";
                this.tree_Cycle.FocusedNode["发送周期"] = "";
            }
            this.tree_Cycle.FocusedNode["发送时间"] = Msg.Date_Time.ToString();
            this.tree_Cycle.FocusedNode["id"] = Msg.Id;
            this.tree_Cycle.FocusedNode["移动电话号码"] = Msg.Dest;
            this.tree_Cycle.FocusedNode["状态"] = Msg.IsAvailability ? "正常" : "停用";
            // Removes a "0:00:00" time part from the begin and end dates, so a date whose time is
            // midnight shows only the date. The update paths read these cells back as text.
            this.tree_Cycle.FocusedNode["开始时间"] = Msg.BeginDate.ToString().Replace("0:00:00", "");
            this.tree_Cycle.FocusedNode["结束时间"] = Msg.EndDate.ToString().Replace("0:00:00", "");
        }

        /// <summary>
        /// Maps the day of week to its Chinese weekday name, matching the lowercased enum name.
        /// DayOfWeek.ToString gives the English member name regardless of culture.
        /// </summary>
        private string GetWeek(DateTime dt)
        {
            string str = "";
            switch (dt.DayOfWeek.ToString().ToLower())
            {
                case "monday":
                    str = "星期一";
                    break;

                case "tuesday":
                    str = "星期二";
                    break;

                case "wednesday":
                    str = "星期三";
                    break;

                case "thursday":
                    str = "星期四";
                    break;

                case "friday":
                    str = "星期五";
                    break;

                case "saturday":
                    str = "星期六";
                    break;

                case "sunday":
                    str = "星期日";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Queries sent messages for the phone text box and the inclusive date range from the two
        /// pickers, then binds the result as a DataTable view. Both pickers are cut to midnight by
        /// formatting and reparsing. The end bound is the end day plus one day minus one minute: an
        /// end picker at 15:30 on day D gives D 00:00, then D 23:59. When nothing is returned, the
        /// data source stays null and the tree is empty.
        /// </summary>
        private void ShowSend()
        {
            this.tree_Send.DataSource = null;
            string telNumber = this.txtPhone.Text.Trim();
            DateTime time = Convert.ToDateTime(this.dtbegindate.DateTime.ToString("yyyy-MM-dd 00:00:00"));
            DateTime time2 = Convert.ToDateTime(this.dtenddate.DateTime.ToString("yyyy-MM-dd 00:00:00"));
            DateTime time3 = time2.AddDays(1.0).AddMinutes(-1.0);
            List<SendMassage> sendMsg = this.m_MsgOperation.GetSendMsg(telNumber, time, time3);
            if ((sendMsg != null) && (sendMsg.Count > 0))
            {
                DataTable table = new DataTable();
                table.Columns.Add("发送内容");
                table.Columns.Add("发送时间");
                table.Columns.Add("发送状态");
                table.Columns.Add("id");
                table.Columns.Add("移动电话号码");
                for (int i = 0; i <= (sendMsg.Count - 1); i++)
                {
                    // Lets the UI process pending messages while rows are built, so a long result
                    // does not freeze the window.
                    Application.DoEvents();
                    DataRow row = table.Rows.Add(new object[0]);
                    SendMassage massage = sendMsg[i];
                    row["发送内容"] = massage.Content;
                    row["发送时间"] = massage.Date_Time;
                    row["发送状态"] = massage.IsSended ? "成功" : "失败";
                    row["id"] = massage.Id;
                    // Only the first recipient number is shown in the bound table. A message with
                    // no numbers leaves the cell empty.
                    if (massage.TelNumber.Count > 0)
                    {
                        row["移动电话号码"] = massage.TelNumber[0];
                    }
                    this.tree_Send.DataSource = table.DefaultView;
                }
            }
        }

        /// <summary>
        /// Appends one sent message as an unbound node. Calls from a non-UI thread are re-posted
        /// with BeginInvoke, through SendMessageHnadler, to the control's thread, because the tree
        /// must only be touched there. The phone cell lists every recipient, each followed by a
        /// newline.
        /// </summary>
        internal void SetSendMsg(SendMassage Msg)
        {
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new SendMessageHnadler(this.SetSendMsg), new object[] { Msg });
            }
            else
            {
                Application.DoEvents();
                this.tree_Send.FocusedNode = this.tree_Send.AppendNode(null, null);
                this.tree_Send.FocusedNode["发送内容"] = Msg.Content;
                this.tree_Send.FocusedNode["发送时间"] = Msg.Date_Time;
                this.tree_Send.FocusedNode["发送状态"] = Msg.IsSended ? "成功" : "失败";
                this.tree_Send.FocusedNode["id"] = Msg.Id;
                this.tree_Send.FocusedNode["移动电话号码"] = this.GetTelPhone(Msg.TelNumber);
            }
        }

        /// <summary>
        /// Concatenates the numbers, each followed by "\n", so two numbers give "a\nb\n". An empty
        /// list gives an empty string.
        /// </summary>
        private string GetTelPhone(List<string> lst)
        {
            string str = string.Empty;
            foreach (string str2 in lst)
            {
                str = str + str2 + "\n";
            }
            return str;
        }

        /// <summary>
        /// Same weekday mapping as the DateTime overload, keyed by the enum value. The dictionary
        /// is rebuilt on each call.
        /// </summary>
        private string GetWeek(DayOfWeek wk)
        {
            return new Dictionary<DayOfWeek, string>
            {
                { 
                    DayOfWeek.Monday,
                    "星期一"
                },
                { 
                    DayOfWeek.Tuesday,
                    "星期二"
                },
                { 
                    DayOfWeek.Wednesday,
                    "星期三"
                },
                { 
                    DayOfWeek.Thursday,
                    "星期四"
                },
                { 
                    DayOfWeek.Friday,
                    "星期五"
                },
                { 
                    DayOfWeek.Saturday,
                    "星期六"
                },
                { 
                    DayOfWeek.Sunday,
                    "星期日"
                }
            }[wk];
        }

        /// <summary>
        /// Delete helpers pass the id to the shared MessageOperation and return its success flag.
        /// </summary>
        private bool DeleteSendMsg(string MsgId)
        {
            return this.m_MsgOperation.DelSendMsg(MsgId);
        }

        private bool DeleteCycleMsg(string MsgId)
        {
            return this.m_MsgOperation.DelCycleMsg(MsgId);
        }

        private bool DeleteTimeSendMsg(string MsgId)
        {
            return this.m_MsgOperation.DelTimeSendMsg(MsgId);
        }

        /// <summary>
        /// Re-runs the sent-message query with the current phone and date filters.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            this.ShowSend();
        }

        /// <summary>
        /// Keeps the query controls and the lazy load in step whenever the user switches tabs.
        /// </summary>
        private void page_Manager_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            this.SubmitState();
        }

        /// <summary>
        /// Shows the phone filter and query button only on the sent tab and hides them on the
        /// scheduled tab. Each of those tabs loads its list only when its tree has no nodes, so
        /// switching back and forth does not re-query. The dictionary tab changes nothing here.
        /// </summary>
        public void SubmitState()
        {
            if (this.page_Manager.SelectedTabPage == this.tab_Send)
            {
                this.lblPhone.Visible = true;
                this.txtPhone.Visible = true;
                this.btnSubmit.Visible = true;
                if (this.tree_Send.Nodes.Count == 0)
                {
                    this.ShowSend();
                }
            }
            else if (this.page_Manager.SelectedTabPage == this.tab_Time)
            {
                this.lblPhone.Visible = false;
                this.txtPhone.Visible = false;
                this.btnSubmit.Visible = false;
                if (this.tree_Cycle.Nodes.Count == 0)
                {
                    this.ShowTimeSendMsg();
                }
            }
        }

        /// <summary>
        /// Raises OnUpDateMsg with the selected schedule's fields so a subscriber can edit it.
        /// Status maps to 0 for normal and 1 otherwise. The cycle code is rebuilt from the display
        /// text as in UpSMSScheduleState. Unlike that method, the begin and end dates are always
        /// passed, whatever the send mode.
        /// </summary>
        private void tree_Cycle_DoubleClick(object sender, EventArgs e)
        {
            if (((this.tree_Cycle.Selection != null) && ((this.tree_Cycle.Selection.Count > 0) && ((this.tree_Cycle.Selection[0]["id"] != null) && !(this.tree_Cycle.Selection[0]["id"].ToString() == "")))))
            {
                string strScheduleID = this.tree_Cycle.Selection[0]["id"].ToString().Trim();
                string Dest = this.tree_Cycle.Selection[0]["移动电话号码"].ToString().Trim();
                string Content = this.tree_Cycle.Selection[0]["发送内容"].ToString().Trim();
                string SendTime = this.tree_Cycle.Selection[0]["发送时间"].ToString().Trim();
                string State = this.tree_Cycle.Selection[0]["状态"].ToString().Trim();
                string beginDate = this.tree_Cycle.Selection[0]["开始时间"].ToString().Trim();
                string endDate = this.tree_Cycle.Selection[0]["结束时间"].ToString().Trim();
                int num = 0;
                if (State == "正常")
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                string SendCycle = "0";
                if (this.tree_Cycle.Selection[0]["发送方式"].ToString().Trim() == "发送周期")
                {
                    if (this.tree_Cycle.Selection[0]["发送周期"].ToString().Contains("每年"))
                    {
                        SendCycle = "1";
                    }
                    else if (this.tree_Cycle.Selection[0]["发送周期"].ToString().Contains("每月"))
                    {
                        SendCycle = "2";
                    }
                    else if (this.tree_Cycle.Selection[0]["发送周期"].ToString().Contains("每周"))
                    {
                        SendCycle = "3";
                    }
                    else if (this.tree_Cycle.Selection[0]["发送周期"].ToString().Contains("每天"))
                    {
                        SendCycle = "4";
                    }
                }
                this._OnUpDateMsg(strScheduleID, Dest, Content, SendTime, SendCycle, num, beginDate, endDate);
            }
        }

        /// <summary>
        /// Raises OnUpDateMsg for a sent message, so it can be reused as a new message. Schedule id
        /// "0" and cycle "-1" mark it as having no schedule, with state 0 and empty dates. Rows
        /// without a phone number are ignored.
        /// </summary>
        private void tree_Send_DoubleClick(object sender, EventArgs e)
        {
            if ((this.tree_Send.Selection != null) && ((this.tree_Send.Selection.Count > 0) && ((this.tree_Send.Selection[0]["移动电话号码"] != null) && !(this.tree_Send.Selection[0]["移动电话号码"].ToString() == ""))))
            {
                string strScheduleID = "0";
                string Dest = this.tree_Send.Selection[0]["移动电话号码"].ToString().Trim();
                string Content = this.tree_Send.Selection[0]["发送内容"].ToString().Trim();
                string SendTime = this.tree_Send.Selection[0]["发送时间"].ToString().Trim();
                string SendCycle = "-1";
                this._OnUpDateMsg(strScheduleID, Dest, Content, SendTime, SendCycle, 0, "", "");
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the bar manager, image list and popup menu,
        /// before the base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. tree_Send has no root, allows no editing, and has its id column
        /// hidden. tree_Cycle allows multi-select, but the handlers use only Selection[0]. The
        /// column FieldName values are the cell keys that the row code reads and writes. The popup
        /// menu holds the enable, stop and delete items in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl_MsgListView));
            this.item_msg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.item_phone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.item_time = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tree_Send = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.lblPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.page_Manager = new DevExpress.XtraTab.XtraTabControl();
            this.tab_Send = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tab_Time = new DevExpress.XtraTab.XtraTabPage();
            this.tree_Cycle = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.itemlist1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.tab_Kind = new DevExpress.XtraTab.XtraTabPage();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dtbegindate = new DevExpress.XtraEditors.DateEdit();
            this.dtenddate = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tree_Send)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.page_Manager)).BeginInit();
            this.page_Manager.SuspendLayout();
            this.tab_Send.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.tab_Time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tree_Cycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbegindate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbegindate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtenddate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtenddate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // item_msg
            // 
            this.item_msg.Caption = "发送内容";
            this.item_msg.FieldName = "发送内容";
            this.item_msg.Name = "item_msg";
            this.item_msg.Visible = true;
            this.item_msg.VisibleIndex = 2;
            this.item_msg.Width = 251;
            // 
            // item_phone
            // 
            this.item_phone.Caption = "电话号码";
            this.item_phone.FieldName = "移动电话号码";
            this.item_phone.Name = "item_phone";
            this.item_phone.Visible = true;
            this.item_phone.VisibleIndex = 1;
            this.item_phone.Width = 107;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.AcceptsReturn = false;
            this.repositoryItemMemoEdit1.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ReadOnly = true;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // item_time
            // 
            this.item_time.Caption = "发送时间";
            this.item_time.FieldName = "发送时间";
            this.item_time.Name = "item_time";
            this.item_time.Visible = true;
            this.item_time.VisibleIndex = 0;
            this.item_time.Width = 128;
            // 
            // tree_Send
            // 
            this.tree_Send.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.item_phone,
            this.item_msg,
            this.item_time,
            this.treeListColumn4,
            this.treeListColumn1});
            this.tree_Send.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree_Send.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tree_Send.Location = new System.Drawing.Point(2, 2);
            this.tree_Send.Name = "tree_Send";
            this.tree_Send.OptionsBehavior.AutoFocusNewNode = true;
            this.tree_Send.OptionsBehavior.AutoMoveRowFocus = true;
            this.tree_Send.OptionsBehavior.DragNodes = true;
            this.tree_Send.OptionsBehavior.Editable = false;
            this.tree_Send.OptionsPrint.PrintAllNodes = true;
            this.tree_Send.OptionsPrint.PrintFilledTreeIndent = true;
            this.tree_Send.OptionsPrint.PrintTree = false;
            this.tree_Send.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tree_Send.OptionsView.AutoCalcPreviewLineCount = true;
            this.tree_Send.OptionsView.AutoWidth = false;
            this.tree_Send.OptionsView.EnableAppearanceEvenRow = true;
            this.tree_Send.OptionsView.EnableAppearanceOddRow = true;
            this.tree_Send.OptionsView.ShowButtons = false;
            this.tree_Send.OptionsView.ShowFocusedFrame = false;
            this.tree_Send.OptionsView.ShowRoot = false;
            this.tree_Send.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemMemoEdit1});
            this.tree_Send.RowHeight = 20;
            this.tree_Send.Size = new System.Drawing.Size(305, 346);
            this.tree_Send.TabIndex = 13;
            this.tree_Send.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tree_Send_MouseUp);
            this.tree_Send.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tree_Send_KeyDown);
            this.tree_Send.DoubleClick += new System.EventHandler(this.tree_Send_DoubleClick);
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "发送状态";
            this.treeListColumn4.FieldName = "发送状态";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            this.treeListColumn4.Width = 87;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "id";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(202, 49);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(58, 23);
            this.btnSubmit.TabIndex = 14;
            this.btnSubmit.Text = "查询(&Q)";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(14, 5);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(60, 14);
            this.lblPhone.TabIndex = 12;
            this.lblPhone.Text = "手机号码：";
            // 
            // txtPhone
            // 
            this.txtPhone.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPhone.Location = new System.Drawing.Point(77, 2);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(119, 21);
            this.txtPhone.TabIndex = 3;
            // 
            // page_Manager
            // 
            this.page_Manager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page_Manager.Location = new System.Drawing.Point(0, 0);
            this.page_Manager.Name = "page_Manager";
            this.page_Manager.SelectedTabPage = this.tab_Send;
            this.page_Manager.Size = new System.Drawing.Size(318, 460);
            this.page_Manager.TabIndex = 15;
            this.page_Manager.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tab_Time,
            this.tab_Send,
            this.tab_Kind});
            this.page_Manager.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.page_Manager_SelectedPageChanged);
            // 
            // tab_Send
            // 
            this.tab_Send.Controls.Add(this.panelControl3);
            this.tab_Send.Controls.Add(this.panelControl2);
            this.tab_Send.Name = "tab_Send";
            this.tab_Send.Size = new System.Drawing.Size(309, 428);
            this.tab_Send.Text = "已发短信";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.tree_Send);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 78);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(309, 350);
            this.panelControl3.TabIndex = 22;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.dtenddate);
            this.panelControl2.Controls.Add(this.dtbegindate);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.btnSubmit);
            this.panelControl2.Controls.Add(this.lblPhone);
            this.panelControl2.Controls.Add(this.txtPhone);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(309, 78);
            this.panelControl2.TabIndex = 21;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(14, 53);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 16;
            this.labelControl2.Text = "结束日期：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "开始日期：";
            // 
            // tab_Time
            // 
            this.tab_Time.Controls.Add(this.tree_Cycle);
            this.tab_Time.Name = "tab_Time";
            this.tab_Time.Size = new System.Drawing.Size(309, 428);
            this.tab_Time.Text = "定时待发短信";
            // 
            // tree_Cycle
            // 
            this.tree_Cycle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn9,
            this.treeListColumn10,
            this.treeListColumn11,
            this.treeListColumn12,
            this.treeListColumn13,
            this.treeListColumn14,
            this.treeListColumn15,
            this.itemlist1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn5,
            this.treeListColumn6});
            this.tree_Cycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree_Cycle.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tree_Cycle.Location = new System.Drawing.Point(0, 0);
            this.tree_Cycle.Name = "tree_Cycle";
            this.tree_Cycle.OptionsBehavior.Editable = false;
            this.tree_Cycle.OptionsBehavior.ExpandNodeOnDrag = false;
            this.tree_Cycle.OptionsBehavior.ImmediateEditor = false;
            this.tree_Cycle.OptionsBehavior.MoveOnEdit = false;
            this.tree_Cycle.OptionsPrint.PrintTree = false;
            this.tree_Cycle.OptionsSelection.InvertSelection = true;
            this.tree_Cycle.OptionsSelection.MultiSelect = true;
            this.tree_Cycle.OptionsView.AutoWidth = false;
            this.tree_Cycle.OptionsView.EnableAppearanceEvenRow = true;
            this.tree_Cycle.OptionsView.EnableAppearanceOddRow = true;
            this.tree_Cycle.OptionsView.ShowFocusedFrame = false;
            this.tree_Cycle.OptionsView.ShowRoot = false;
            this.tree_Cycle.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox2,
            this.repositoryItemMemoEdit2});
            this.tree_Cycle.RowHeight = 20;
            this.tree_Cycle.Size = new System.Drawing.Size(309, 428);
            this.tree_Cycle.TabIndex = 14;
            this.tree_Cycle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tree_Cycle_MouseUp);
            this.tree_Cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tree_Cycle_KeyDown);
            this.tree_Cycle.DoubleClick += new System.EventHandler(this.tree_Cycle_DoubleClick);
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.Caption = "电话号码";
            this.treeListColumn9.FieldName = "移动电话号码";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 1;
            this.treeListColumn9.Width = 107;
            // 
            // treeListColumn10
            // 
            this.treeListColumn10.Caption = "发送内容";
            this.treeListColumn10.FieldName = "发送内容";
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn10.Visible = true;
            this.treeListColumn10.VisibleIndex = 0;
            this.treeListColumn10.Width = 163;
            // 
            // treeListColumn11
            // 
            this.treeListColumn11.Caption = "发送方式";
            this.treeListColumn11.FieldName = "发送方式";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn11.Visible = true;
            this.treeListColumn11.VisibleIndex = 2;
            // 
            // treeListColumn12
            // 
            this.treeListColumn12.Caption = "发送周期";
            this.treeListColumn12.FieldName = "发送周期";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.Visible = true;
            this.treeListColumn12.VisibleIndex = 4;
            this.treeListColumn12.Width = 127;
            // 
            // treeListColumn13
            // 
            this.treeListColumn13.Caption = "开始日期";
            this.treeListColumn13.FieldName = "开始日期";
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn13.Width = 99;
            // 
            // treeListColumn14
            // 
            this.treeListColumn14.Caption = "发送时间";
            this.treeListColumn14.FieldName = "发送时间";
            this.treeListColumn14.Name = "treeListColumn14";
            this.treeListColumn14.Visible = true;
            this.treeListColumn14.VisibleIndex = 3;
            this.treeListColumn14.Width = 129;
            // 
            // treeListColumn15
            // 
            this.treeListColumn15.Caption = "结束日期";
            this.treeListColumn15.FieldName = "结束日期";
            this.treeListColumn15.Name = "treeListColumn15";
            this.treeListColumn15.Width = 114;
            // 
            // itemlist1
            // 
            this.itemlist1.Caption = "最后发送时间";
            this.itemlist1.FieldName = "最后发送时间";
            this.itemlist1.Name = "itemlist1";
            this.itemlist1.Width = 123;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "treeListColumn2";
            this.treeListColumn2.FieldName = "id";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "状态";
            this.treeListColumn3.FieldName = "状态";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 5;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "开始时间";
            this.treeListColumn5.FieldName = "开始时间";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 6;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "结束时间";
            this.treeListColumn6.FieldName = "结束时间";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 7;
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // tab_Kind
            // 
            this.tab_Kind.Name = "tab_Kind";
            this.tab_Kind.Size = new System.Drawing.Size(309, 428);
            this.tab_Kind.Text = "常用短信";
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.Caption = "添加人";
            this.treeListColumn8.FieldName = "添加人";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 2;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4});
            this.barManager1.MaxItemId = 4;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "0011.ICO");
            this.imageList1.Images.SetKeyName(1, "0037.ICO");
            this.imageList1.Images.SetKeyName(2, "0012.ICO");
            this.imageList1.Images.SetKeyName(3, "0025.ICO");
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "删除";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageIndex = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "启用";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.ImageIndex = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "停止";
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.ImageIndex = 1;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // dtbegindate
            // 
            this.dtbegindate.EditValue = new System.DateTime(2008, 12, 1, 0, 0, 0, 0);
            this.dtbegindate.Location = new System.Drawing.Point(77, 26);
            this.dtbegindate.Name = "dtbegindate";
            this.dtbegindate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtbegindate.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.dtbegindate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtbegindate.Size = new System.Drawing.Size(119, 21);
            this.dtbegindate.TabIndex = 45;
            // 
            // dtenddate
            // 
            this.dtenddate.EditValue = new System.DateTime(2008, 12, 1, 0, 0, 0, 0);
            this.dtenddate.Location = new System.Drawing.Point(77, 50);
            this.dtenddate.Name = "dtenddate";
            this.dtenddate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtenddate.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.dtenddate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtenddate.Size = new System.Drawing.Size(119, 21);
            this.dtenddate.TabIndex = 46;
            // 
            // UserControl_MsgListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.page_Manager);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UserControl_MsgListView";
            this.Size = new System.Drawing.Size(318, 460);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tree_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.page_Manager)).EndInit();
            this.page_Manager.ResumeLayout(false);
            this.tab_Send.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.tab_Time.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tree_Cycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbegindate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbegindate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtenddate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtenddate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private delegate void CvcleMessageHnadler(CvcleMessage Msg);

        public delegate void SelectMsgHander(OftenMessage Msg);

        /// <summary>
        /// Signature used to marshal SetSendMsg onto the UI thread.
        /// </summary>
        private delegate void SendMessageHnadler(SendMassage Msg);

        private delegate void TimeSendMessageHnadler(TimeSendMessage Msg);

        /// <summary>
        /// Payload of OnUpDateMsg. SendCycle is "0" to "4" for schedules or "-1" for a sent
        /// message. State is 0 for normal and 1 for stopped. The dates are display text as shown in
        /// the grid.
        /// </summary>
        public delegate void UpDateMsgHander(string strScheduleID, string Dest, string Content, string SendTime, string SendCycle, int State, string BeginDate, string EndDate);
    }
}
