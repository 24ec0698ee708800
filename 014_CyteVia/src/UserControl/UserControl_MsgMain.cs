/*
 * Drives an SMS composer: a contact list whose checked rows add and remove numbers in a
 * semicolon-separated recipient box, a message and signature capped at 300 characters together,
 * and three send modes (immediate, timed, or recurring by day, week, month or year). The send
 * button's caption decides what a click does. The send caption sends at once, the save caption
 * stores a new schedule through MessageOperation.SendMsg, and the modify caption updates the
 * schedule loaded by ShowTabPage through UpdateSendMsg. The radio click handlers and ShowTabPage
 * set that caption. Contact searches and the all-contacts request go out as events for the host to
 * answer, and the host then fills the list through SetContant. InitAccount starts the timed-send
 * worker that FreeAndClose stops, and SetSMS sends on the thread pool through the m_sendTels and
 * m_msg fields it shares with ThreadSend.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;


using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;

using Db4objects.Db4o;

using Model;
using System.IO;
using CyteVia.Model;
using CyteVia.Operation;
using CyteVia.UI;
using System.Text.RegularExpressions;
using IxdaVia;

#endregion

namespace CyteVia.UserControl
{
    public partial class UserControl_MsgMain : XtraUserControl
    {
        public UserControl_MsgMain()
        {
            InitializeComponent();
            // Init must run after InitializeComponent, because it writes today's date into editors
            // that only exist after that call, replacing the designer's fixed initial dates.
            Init();

        }
        #region 委托内容

        /// <summary>
        /// Raised with true after a send, save or update. The page is TabSend after an immediate
        /// send and TabCycle after a save or update. For an immediate send it is raised whatever
        /// SendSMS reported.
        /// </summary>
        public delegate void SaveMsgHander(bool isOK,ShowPage value); //发消息检测保存
        public event SaveMsgHander OnSaveMsg;

        /// <summary>
        /// Raised by bar_Find_ItemClick with a LinkmanInfo probe in which only the field chosen in
        /// the search combo carries the keyword.
        /// </summary>
        public delegate void QeryContactHandler(LinkmanInfo Contact); //查询联系人
        public event QeryContactHandler OnFindContact;

        /// <summary>
        /// Raised by the all-contacts toolbar button; the host is expected to answer by calling
        /// SetContant.
        /// </summary>
        public delegate void AllContactHandler();//获取所有联系人
        public event AllContactHandler OnAllContact;

        private delegate void SendTelMsgHandler(string tels, string msg);

        #endregion

        #region 参数
        private UserControl_MsgListView _MsgListView;
        public UserControl_MsgListView MsgListView
        {
            get { return _MsgListView; }
            set { _MsgListView = value; }
        }
        /// <summary>
        /// Write-only: lets a caller preload the message box. Setting it raises
        /// txt_msg_TextChanged, so the character counter updates as well.
        /// </summary>
        public string Msg
        {
            set { this.txt_msg.Text = value; }
        }
        /// <summary>
        /// Schedule state received by ShowTabPage and passed through unchanged to UpdateSendMsg.
        /// </summary>
        int State;
        /// <summary>
        /// Cycle radio (day, week, month or year) clicked most recently, so HideRadio can restore
        /// its ValueUnchecked when another one is chosen.
        /// </summary>
        CheckEdit m_OldRadio;
        /// <summary>
        /// Same role as m_OldRadio for the three send-mode radios, used by SendTypeRadio.
        /// </summary>
        CheckEdit m_OldSendRadio;
        /// <summary>
        /// Recipients and text of the latest send. ThreadSend reads them on a pool thread when it
        /// runs, not when it is queued.
        /// </summary>
        string m_sendTels;
        string m_msg;
        /// <summary>
        /// Identifies the schedule loaded by ShowTabPage; the modify branch of but_Send_Click
        /// passes it to UpdateSendMsg.
        /// </summary>
        private string ScheduleID;
        /// <summary>
        /// Used by InitAccount; the send, save, update and balance paths each create their own
        /// MessageOperation.
        /// </summary>
        MessageOperation m_MsgOperation = new MessageOperation();
        #endregion

        #region 消息绑定函数和属性
        /// <summary>
        /// Loads a stored schedule into the editor. SendCycle "0" is timed, "-1" is immediate, and
        /// anything else is recurring, with "1" yearly, "2" monthly, "3" weekly and "4" daily.
        /// Timed and recurring schedules switch the button to the modify caption, so the next click
        /// updates ScheduleID instead of creating a new entry.
        /// </summary>
        public void ShowTabPage(string strScheduleID, string Dest, string Content, string SendTime, string SendCycle, int intState, string BeginDate, string EndDate)
        {
            State = intState;
            this.ScheduleID = strScheduleID;
           
            // Timed schedule: only the single-date panel is shown. Convert.ToDateTime throws
            // FormatException if SendTime does not parse.
            if (SendCycle.Trim() == "0")//定时发送
            {
                SendTypeRadio(ck_SendTime);
                this.panel_setTerm.Visible = false;
                this.panel_Settime.Visible = true;
                this.but_Send.Text="修改短信(&S)";
                ck_SendTime.Checked = true;
                ck_SendTime.CheckState = CheckState.Checked;
                // The assignment expression yields the parsed value itself, so both editors get
                // the same DateTime; the date editor shows its date and the time editor its time
                // of day.
                this.date_time_SendDate.DateTime = this.date_time_SendTime.Time = Convert.ToDateTime(SendTime);
                this.memo_Telephone.Text = Dest;
                this.txt_msg.Text = Content;
                return;
            }

            // Immediate entry: both scheduling panels are hidden and the caption is set to send,
            // so clicking sends the loaded text again as a new message.
            if (SendCycle.Trim() == "-1")//立即发送
            {
                SendTypeRadio(ck_SendNow);

                this.panel_setTerm.Visible = false;
                this.panel_Settime.Visible = false;
                this.but_Send.Text = "发送短信(&S)";
                ck_SendNow.Checked = true;
                ck_SendNow.CheckState = CheckState.Checked;
                this.memo_Telephone.Text = Dest;
                this.txt_msg.Text = Content;

                return;
            }

            //发送周期循环
            SendTypeRadio(ck_SendCycle);
            this.panel_setTerm.Visible = true;
            this.panel_Settime.Visible = false;
            this.but_Send.Text = "修改短信(&S)";
            ck_SendCycle.Checked = true;
            ck_SendCycle.CheckState = CheckState.Checked;
            // For a recurring schedule SendTime holds the run date, and the combos below take
            // their month, day or weekday from it.
            DateTime dt = Convert.ToDateTime(SendTime);
            this.date_term_BeginTime.Time = dt;
            DateTime BDate;
            // TryParse leaves the editor unchanged on unparsable text, so it keeps today's date
            // from Init or the date from the previous load.
            if (DateTime.TryParse(BeginDate,out BDate))
            {
                this.date_term_Begindate.DateTime =BDate ;
            }
            DateTime EDate;
            if (DateTime.TryParse(EndDate, out EDate))
            {
                this.date_term_EndDate.DateTime = EDate;
            }
            this.memo_Telephone.Text = Dest;
            this.txt_msg.Text = Content;
            // These four are set directly instead of through HideRadio, so m_OldRadio keeps
            // pointing at whichever cycle radio was last clicked.
            ck_year.Checked = false;
            ck_Month.Checked = false;
            ck_week.Checked = false;
            ck_days.Checked = false;
            //1-每年
            if (SendCycle.Trim() == "1")
            {
                ck_year.Checked = true;
                // Selecting the month raises cmb_monthOfYear_SelectedValueChanged, which refills
                // cmb_DayOfYear for that month. The day index must therefore be set afterwards, or
                // the refill would clear it. For example, day 15 of month 3 selects indexes 2 and
                // 14.
                cmb_monthOfYear.SelectedIndex = dt.Month - 1;
                cmb_DayOfYear.SelectedIndex = dt.Day - 1;
                return;
            }
            //2-每月
            if (SendCycle.Trim() == "2")
            {
                ck_Month.Checked = true;
                // The monthly combo always holds 31 entries, so index Day-1 is always valid.
                cmb_month.SelectedIndex = dt.Day - 1;
                return;
            }
            //3-每周
            if (SendCycle.Trim() == "3")
            {
                ck_week.Checked = true;

                // GetWeek returns 0 for Sunday through 6 for Saturday, while the combo lists
                // Monday first. Adding 6 modulo 7 maps Monday 1 to 0 and Sunday 0 to 6.
                cmb_weekDay.SelectedIndex = (GetWeek(dt) + 6) % 7;
                return;
            }
            // Daily cycle needs no combo. Any SendCycle code not handled above leaves cycle mode
            // shown with no cycle radio checked.
            if (SendCycle.Trim() == "4")
            {
                ck_days.Checked = true;
                return;
            }
        }
        /// <summary>
        /// The account is initialised before the timed-send worker starts; FreeAndClose stops that
        /// worker.
        /// </summary>
        public void InitAccount()
        {
            m_MsgOperation.InitAccount();

            ToolBox.TimeSendMsg.Start();    //启动定时发送短信消息线程
        }
        /// <summary>
        /// Rebuilds the contact list from a db4o result. A null set leaves the current list
        /// untouched. Each item is cast to LinkmanInfo, so any other type throws
        /// InvalidCastException.
        /// </summary>
        public void SetContant(IObjectSet values)
        {
            if (values != null)
            {
                this.treeList_Contact.Nodes.Clear();

                // Column names match the FieldName of each tree column, which is how the binding
                // places values in the right columns.
                DataTable table = new DataTable();
                table.Columns.Add("姓名");
                table.Columns.Add("性别");
                table.Columns.Add("公司名称");
                table.Columns.Add("移动电话");
                table.Columns.Add("国家");
                table.Columns.Add("城市");
                table.Columns.Add("邮箱");
                table.Columns.Add("联系地址");
                table.Columns.Add("生日");
                table.Columns.Add("IM帐号");

                // Binding happens before the rows are filled. Rows added to the table afterwards
                // appear through its DefaultView.
                this.treeList_Contact.DataSource = table.DefaultView;
                foreach (LinkmanInfo info in values)
                {
                    // Pumps the message loop once per contact so the window keeps repainting
                    // during a long load; other UI events can run in between rows.
                    Application.DoEvents();
                    //添加节点
                    DataRow r = table.Rows.Add();
                    // Surname and Name are joined only when both are non-null; otherwise Surname
                    // alone is used, even when only Name is set.
                    if (info.Surname != null && info.Name != null)
                    {
                        r["姓名"] = info.Surname + info.Name;
                    }
                    else
                        r["姓名"] = info.Surname;
                    r["性别"] = (info.Sex) ? "男" : "女";
                    r["公司名称"] = info.Unit;
                    r["移动电话"] = info.MobilePhone;
                    r["国家"] = info.Country;
                    r["城市"] = info.City;
                    r["联系地址"] = info.Site;
                    r["生日"] = info.Birthday;
                    r["IM帐号"] = info.ImAccount;
                    // Email values are joined with ";" and the trailing separator is cut, so two
                    // entries a and b give "a;b". Their order follows Hashtable enumeration.
                    if (info.Emails != null)
                    {
                        string temp = string.Empty;
                        foreach (DictionaryEntry email in info.Emails)
                        {
                            temp += email.Value + ";";
                        }
                        if (temp.Length > 0)
                            r["邮箱"] = temp.Substring(0, temp.Length - 1);
                    }
                }
            }
        }
        /// <summary>
        /// Counterpart of InitAccount: stops the ToolBox.TimeSendMsg worker.
        /// </summary>
        public void FreeAndClose()
        {
            ToolBox.TimeSendMsg.End();
        }
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="Tel">接收人手机号</param>
        /// <param name="UserName">接收人姓名</param>
        public void SendSMS(string Tel, string UserName)
        {
            // Opens the quick-send form and hands it this control together with the number and the
            // name.
            frm_SendMsg Sendfrm = new frm_SendMsg();
            Sendfrm.ShowSMS(Tel, UserName, this);

        }
        /// <summary>
        /// Quick send: does nothing unless both number and message are non-empty. Unlike the send
        /// button, it checks neither account nor balance, adds no signature and does not run
        /// FilterTelphone.
        /// </summary>
        internal void SetSMS(string Tel, string Msg)
        {
            if (Tel != null && Tel != string.Empty && Msg != null && Msg != string.Empty)
            {
                m_sendTels = Tel;
                m_msg = Msg;

                // Showing the numbers in the memo also updates the recipient count through
                // memo_Telephone_TextChanged.
                this.memo_Telephone.Text = m_sendTels;


                //发送短信
                this.startThreadSendSMS();
            }
        }
        #endregion

        #region 事件处理函数
        /// <summary>
        /// Builds a probe contact and raises OnFindContact. Name, MobilePhone, Birthday and City
        /// start as empty strings, and the selected field receives the keyword. With an empty
        /// keyword the probe is still raised with all four fields empty.
        /// </summary>
        void bar_Find_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.bar_FindFiled.EditValue != null &&
                this.bar_FindFiled.EditValue.ToString().Length > 0)
            {
                if (OnFindContact != null)
                {
                    //Search Contact By Fast
                    LinkmanInfo info = new LinkmanInfo();
                    info.Name = "";
                    info.MobilePhone = "";
                    info.Birthday = "";
                    info.City = "";
                    // ToLower has no effect on the Chinese field captions; matching depends on the
                    // exact combo text.
                    switch (this.bar_FindFiled.EditValue.ToString().Trim().ToLower())
                    {
                        case "姓名":
                            if (this.bar_FindKey.EditValue != null &&
                                this.bar_FindKey.EditValue.ToString().Length > 0)
                            {
                                info.Name = this.bar_FindKey.EditValue.ToString();
                            }
                            break;
                        case "移动电话":
                            if (this.bar_FindKey.EditValue != null &&
                                this.bar_FindKey.EditValue.ToString().Length > 0)
                            {
                                info.MobilePhone = this.bar_FindKey.EditValue.ToString();
                            }
                            break;
                        case "城市":
                            if (this.bar_FindKey.EditValue != null &&
                                this.bar_FindKey.EditValue.ToString().Length > 0)
                            {
                                info.City = this.bar_FindKey.EditValue.ToString();
                            }
                            break;
                        case "邮箱":
                            if (this.bar_FindKey.EditValue != null &&
                                this.bar_FindKey.EditValue.ToString().Length > 0)
                            {
                                // An email search wraps the keyword in a one-entry Hashtable under
                                // key "Email1", the same Emails shape that SetContant reads.
                                Hashtable hashtable = new Hashtable();
                                hashtable.Add("Email1", this.bar_FindKey.EditValue.ToString());
                                info.Emails = hashtable;
                            }
                            break;
                        case "生日":
                            if (this.bar_birthday.EditValue != null &&
                                this.bar_birthday.EditValue.ToString().Length > 0)
                            {
                                // Cuts the first five and the last eight characters of the date
                                // text. For text in the form four-digit year, dash, "MM-dd", space
                                // and a seven-character "H:mm:ss" time, this leaves "MM-dd". Other
                                // culture formats give other slices.
                                string s = this.bar_birthday.EditValue.ToString().Substring(5);
                                info.Birthday = s.Substring(0, s.Length - 8);
                            }
                            break;
                        case "部门":
                            if (this.bar_FindKey.EditValue != null &&
                                this.bar_FindKey.EditValue.ToString().Length > 0)
                            {
                                info.DepartMent = this.bar_FindKey.EditValue.ToString();
                            }
                            break;
                    }
                    OnFindContact(info);
                }
            }
            else
            {
                // Only an empty search field is rejected here; an empty keyword is not.
                MessageBox.Show("查询条件或关键字不能为空！", "八佰通", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Inverts every top-level node's check and syncs the recipient box through CheckNode.
        /// </summary>
        void bar_UnSelect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CheckNode(false);
        }
        /// <summary>
        /// Checks every top-level node and adds each one's number to the recipient box.
        /// </summary>
        void bar_AllSelect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CheckNode(true);
        }
        void cmb_FindField_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bar_FindKey.Caption = "";
        }
        /// <summary>
        /// Validates in order: bound account, readable balance, combined length of message and
        /// signature, then a non-empty number list. After that the button caption chooses between
        /// sending now, saving a new schedule and updating the loaded one. Each failed check shows
        /// a message and stops.
        /// </summary>
        void but_Send_Click(object sender, EventArgs e)
        {
            
        //填写的发送信息是否合法检测

            DBOperation bll=new DBOperation();
            Account account=bll.FindAccount();
            if(account==null)
            {
                 MessageBox.Show("未绑定账号，无法发送信息！");
                return;
            }

            MessageOperation Op = new MessageOperation();
            // GetBalance's result is converted to int, and a negative value is treated as a failed
            // balance query.
            int intBalance = Convert.ToInt32(Op.GetBalance());
            if (intBalance < 0)
            {
                MessageBox.Show("查询短信帐户余额失败,请检查短信帐户是否正确");
                return;



            }
            

            string strMsg = txt_msg.Text.Trim();//信息内容
            if (txtSignature.Text.Trim() != "")
            {
                // The signature is appended with no separator for the 300-character check. SendSMS
                // joins it with two spaces.
                strMsg+= txtSignature.Text.Trim();
            }
            if (strMsg.Length > 300)
            {
                MessageBox.Show("短信字数过多");
                return;
            }
            string strTels = memo_Telephone.Text.Trim();//电话号码列表

            if (strTels == "")
            {
                MessageBox.Show("电话号码不能为空！", "八佰通", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;

            }
            else
            {
                // A trailing ";" is appended to any non-empty list, so the separator and
                // trailing-";" checks in the send branch pass for every list that reaches them.
                if (strTels.Substring(strTels.Length - 1, 1) != ";")
                {
                    strTels += ";";
                }
            }
            UserControl_MsgListView listview = new UserControl_MsgListView();

            // Only the message box counts here; a signature with an empty message is still
            // rejected.
            if (txt_msg.Text.Trim() != "")
            {
                if (strTels != "")
                {
                    if (this.but_Send.Text == "发送短信(&S)")
                    {
                        if (!strTels.Contains(";"))
                        {
                            MessageBox.Show("号码列表格式不正确，请用 ; 隔开！");
                            return;
                        }
                        else
                        {
                            if (strTels.Substring(strTels.Length - 1) != ";")
                            {
                                MessageBox.Show("号码列表格式不正确，请在号码列表末尾添加 ;！");
                                return;
                            }
                            else
                            {
                                // Each number costs one unit of balance. The trailing ";" is
                                // dropped before splitting, so "a;b;" counts 2. An empty segment
                                // from ";;" counts as well.
                                if (strTels.Substring(0, strTels.Length - 1).Split(';').Length > intBalance)
                                {
                                    MessageBox.Show("发送失败，没有可用短信,请充值！   ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                                
                                     
                        }
                        //发送短信       
                        SendSMS();

                        this.OnSaveMsg(true, ShowPage.TabSend);
                        return;

                    }

                    if (this.but_Send.Text == "保存短信(&S)")
                    {

                        //对短信信息进行过滤
                        m_sendTels = FilterTelphone(this.memo_Telephone.Text);
                        m_msg = strMsg;
                        // Send type 2 is the default for a recurring schedule and 1 for a timed
                        // one. The cycle codes match those decoded in ShowTabPage.
                        int intSendType = 2;
                        string strSendCycle = "";
                        string strBeginDate = "";
                        string strEndDate = "";
                        DateTime dt1 = DateTime.Now;
                        if (ck_SendTime.Checked)
                        {
                            intSendType = 1;
                            strSendCycle = "0";
                            // Date and time editors are combined through text: the short date, a
                            // space and the time of day, then parsed back under the same culture.
                            dt1 = Convert.ToDateTime(date_time_SendDate.DateTime.ToShortDateString() + " " + date_time_SendTime.Time.TimeOfDay.ToString());
                        }
                        else
                        {
                            // A recurring schedule starts at the begin date plus the begin time of
                            // day. The branches below move that start to the first matching
                            // occurrence.
                            dt1 = Convert.ToDateTime(date_term_Begindate.DateTime.ToShortDateString() + " " + date_term_BeginTime.Time.TimeOfDay.ToString());
                            if (ck_days.Checked)
                            {
                                strSendCycle = "4";
                            }
                            else if (ck_week.Checked)
                            {
                                strSendCycle = "3";
                                int intDays = 0;
                                DayOfWeek week = GetWeek();
                                // Target weekday minus the start's weekday, both counted from
                                // Sunday as 0, wrapped into 0..6. A Thursday start (4) with Monday
                                // chosen (1) gives -3, which becomes 4 days. The same weekday
                                // gives 0, so the start itself is kept.
                                intDays = week.GetHashCode() - GetWeek(dt1);
                                //Sunday = 0 ;Monday = 1 ;Tuesday = 2 ;Wednesday = 3 ;Thursday = 4 ;Friday = 5 ;Saturday=6
                                if (intDays < 0)
                                {
                                    intDays = intDays + 7;
                                }
                                dt1 = dt1.AddDays(intDays);

                            }
                            else if (ck_Month.Checked)
                            {
                                strSendCycle = "2";
                                int days = 0;
                                // Chosen day of month minus the start's day. A start on the 10th
                                // with "20日" chosen gives 10 and moves the start forward within
                                // the month.
                                days = Convert.ToInt32(this.cmb_month.Text.Replace("日", "").Trim()) - dt1.Day;
                                if (days < 0)
                                {
                                    // When the chosen day is already past, the date is rebuilt in
                                    // the start month on the chosen day and moved one month on. A
                                    // start on the 20th with "5日" chosen gives the 5th of the
                                    // following month.
                                    dt1 = Convert.ToDateTime(date_term_Begindate.DateTime.ToString("yyyy-MM-") + this.cmb_month.Text.Replace("日", "").Trim() + " " + date_term_BeginTime.Time.TimeOfDay.ToString());
                                    dt1 = dt1.AddMonths(1);
                                }
                                else
                                {
                                    dt1 = dt1.AddDays(days);
                                }
                            }
                            else if (ck_year.Checked)
                            {
                                strSendCycle = "1";
                                dt1 = GetYearlyDate();
                            }

                            // Begin and end dates are sent only for recurring schedules; a timed
                            // schedule sends empty strings.
                            strBeginDate = date_term_Begindate.DateTime.ToShortDateString();
                            strEndDate = date_term_EndDate.DateTime.ToShortDateString();

                        }
                        MessageOperation Mpp = new MessageOperation();
                        // A result of "0" means success. On success the code falls through to the
                        // clear-after-send block; on failure it returns first.
                        string result = Mpp.SendMsg(intSendType, m_sendTels, m_msg, dt1, strSendCycle, strBeginDate, strEndDate);
                        if (result.Trim() == "0")
                        {
                            MessageBox.Show("保存成功");

                            this.OnSaveMsg(true, ShowPage.TabCycle);

                        }
                        else
                        {
                            MessageBox.Show("保存失败");
                            return;
                        }

                    }
                    // Repeats the save branch's date computation but calls UpdateSendMsg with
                    // ScheduleID and State. The save check sits above this one, so resetting the
                    // caption to save here does not trigger a second save within the same click.
                    if (this.but_Send.Text == "修改短信(&S)")
                    {
                        //对短信信息进行过滤
                        m_sendTels = FilterTelphone(this.memo_Telephone.Text);
                        m_msg = strMsg;
                        string strSendCycle = "";
                        string strBeginDate = "";
                        string strEndDate = "";
                        DateTime dt1 = DateTime.Now;
                        if (ck_SendTime.Checked)
                        {
                            strSendCycle = "0";
                            dt1 = Convert.ToDateTime(date_time_SendDate.DateTime.ToShortDateString() + " " + date_time_SendTime.Time.TimeOfDay.ToString());
                        }
                        else
                        {
                            dt1 = Convert.ToDateTime(date_term_Begindate.DateTime.ToShortDateString() + " " + date_term_BeginTime.Time.TimeOfDay.ToString());
                            if (ck_days.Checked)
                            {
                                strSendCycle = "4";
                            }
                            else if (ck_week.Checked)
                            {
                                strSendCycle = "3";
                                int intDays = 0;
                                DayOfWeek week = GetWeek();
                                intDays = week.GetHashCode() - GetWeek(dt1);
                                if (intDays < 0)
                                {
                                    intDays = intDays + 7;
                                }
                                //Sunday = 0 ;Monday = 1 ;Tuesday = 2 ;Wednesday = 3 ;Thursday = 4 ;Friday = 5 ;Saturday=6
                                dt1 = dt1.AddDays(intDays);

                            }
                            else if (ck_Month.Checked)
                            {
                                strSendCycle = "2";
                                int days = 0;
                                days = Convert.ToInt32(this.cmb_month.Text.Replace("日", "").Trim()) - dt1.Day;
                                if (days < 0)
                                {
                                    dt1 = Convert.ToDateTime(date_term_Begindate.DateTime.ToString("yyyy-MM-") + this.cmb_month.Text.Replace("日", "").Trim() + " " + date_term_BeginTime.Time.TimeOfDay.ToString());
                                    dt1 = dt1.AddMonths(1);
                                }
                                else
                                {
                                    dt1 = dt1.AddDays(days);
                                }
                            }
                            else if (ck_year.Checked)
                            {
                                strSendCycle = "1";
                                dt1 = GetYearlyDate();
                            }

                            strBeginDate = date_term_Begindate.DateTime.ToShortDateString();
                            strEndDate = date_term_EndDate.DateTime.ToShortDateString();

                        }
                        MessageOperation Mpp = new MessageOperation();
                        string result = Mpp.UpdateSendMsg( this.ScheduleID,m_sendTels, m_msg, dt1, strSendCycle,State, strBeginDate, strEndDate);
                        if (result.Trim() == "0")
                        {
                            MessageBox.Show("修改成功");

                            //修改成功后保存按钮恢复
                            this.but_Send.Text = "保存短信(&S)";
                            this.OnSaveMsg(true, ShowPage.TabCycle);
                        }
                        else
                        {
                            // The failure message shows the raw result text from UpdateSendMsg.
                            MessageBox.Show("修改失败"+result);
                            return;
                        }

       

                        
                    }
                    // Reached after a successful save or update. Message, numbers and signature
                    // are cleared only when the option is checked.
                    if (ck_ClearMsg.Checked)
                    {
                        txt_msg.Text = string.Empty;
                        memo_Telephone.Text = string.Empty;
                        txtSignature.Text = "";
                    }
                    
                }
                else
                {
                    MessageBox.Show("电话号码不能为空！", "八佰通", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                MessageBox.Show("发送信息不能为空！", "八佰通", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// The yearly cycle's date in the begin date's year, with the month and day of the combos and
        /// the start time. A day past the end of that month (29 February in a year without it) is
        /// taken as the month's last day.
        /// </summary>
        private DateTime GetYearlyDate()
        {
            string month = this.cmb_monthOfYear.Text.Replace("月", "").Trim();
            // Math.Min keeps the day within the month of the begin date's year; for example, day
            // 31 in month 4 becomes 30. The date text is then built from parts and parsed, using
            // the begin time of day.
            int day = Math.Min(Convert.ToInt32(this.cmb_DayOfYear.Text.Replace("日", "").Trim()), DateTime.DaysInMonth(date_term_Begindate.DateTime.Year, Convert.ToInt32(month)));
            return Convert.ToDateTime(date_term_Begindate.DateTime.ToString("yyyy") + "-" + month + "-" + day + " " + date_term_BeginTime.Time.TimeOfDay.ToString());
        }
        /// <summary>
        /// Maps the date's weekday name to 0 for Sunday through 6 for Saturday, the same numbering
        /// DayOfWeek uses.
        /// </summary>
        private int GetWeek(DateTime dt)
        {
            int Day = 0;
            string week = dt.DayOfWeek.ToString();
            switch (week.ToLower())
            { 
                case "monday":
                    Day = 1;
                    break;
                case "tuesday":
                    Day = 2;
                    break;
                case "wednesday":
                    Day = 3;
                    break;
                case "thursday":
                    Day = 4;
                    break;
                case "friday":
                    Day = 5;
                    break;
                case "saturday":
                    Day = 6;
                    break;
                case "sunday":
                    Day = 0;
                    break;
            
            }


            return Day;
        }

        /// <summary>
        /// Accepts any number that starts with "0". Any other number must match an 11-digit mobile
        /// pattern: one of the listed three-character prefixes followed by exactly eight digits. An
        /// empty string throws in Substring.
        /// </summary>
        private bool CheckNum(string num)
        {
            if (num.Substring(0, 1) == "0")
            {
                return true;//放开限制
            }
            string regEex = "^(13[0-9]|15[0-9]|18[0|5|6|7|8|9])\\d{8}$";
            if (Regex.IsMatch(num, regEex))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// The four cycle radios share HideRadio to act as one exclusive group.
        /// </summary>
        void ck_days_Click(object sender, EventArgs e)
        {
            HideRadio(sender as CheckEdit);
        }
        void ck_week_Click(object sender, EventArgs e)
        {
            HideRadio(sender as CheckEdit);
        }
        void ck_Month_Click(object sender, EventArgs e)
        {
            HideRadio(sender as CheckEdit);
        }
        void ck_year_Click(object sender, EventArgs e)
        {
            HideRadio(sender as CheckEdit);
        }
        /// <summary>
        /// Choosing immediate send hides both scheduling panels and always restores the send
        /// caption, so even a loaded schedule becomes a fresh immediate send.
        /// </summary>
        void ck_SendNow_Click(object sender, EventArgs e)
        {
            SendTypeRadio(sender as CheckEdit);
            this.panel_setTerm.Visible = false;
            this.panel_Settime.Visible = false;
            this.but_Send.Text = "发送短信(&S)";
        }
        /// <summary>
        /// Shows the single-date panel. The modify caption is kept while editing a loaded schedule;
        /// otherwise the caption becomes save.
        /// </summary>
        void ck_SendTime_Click(object sender, EventArgs e)
        {
            SendTypeRadio(sender as CheckEdit);
            this.panel_setTerm.Visible = false;
            this.panel_Settime.Visible = true;
            if (this.but_Send.Text != "修改短信(&S)")
            {
                this.but_Send.Text = "保存短信(&S)";
            }
           
        }
        /// <summary>
        /// Same as timed mode but shows the recurrence panel. The modify caption survives switching
        /// between timed and recurring.
        /// </summary>
        void ck_SendCycle_Click(object sender, EventArgs e)
        {
            SendTypeRadio(sender as CheckEdit);
            this.panel_setTerm.Visible = true;
            this.panel_Settime.Visible = false;
            if (this.but_Send.Text != "修改短信(&S)")
            {
                this.but_Send.Text = "保存短信(&S)";
            }
            
        }
        void cmb_monthOfYear_SelectedValueChanged(object sender, EventArgs e)
        {
            // Combo indexes 0..11 become months 1..12 for the day list. An index of -1 passes 0
            // and leaves the day list empty.
            InitDaysOfMonth(this.cmb_monthOfYear.SelectedIndex + 1);
        }
        void memo_Telephone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is turned into ";" unless the text already ends with ";". In that case Enter
            // stays a control character and the check below swallows it. Enter in an empty box is
            // swallowed too.
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                string txtPhone = this.memo_Telephone.Text;
                if (txtPhone.Length > 0 && txtPhone.Substring(txtPhone.Length - 1) != ";")
                {
                    e.KeyChar = ';';
                }
            }
            // Only digits, backspace and ";" reach the box by typing; text pasted in is not
            // filtered here.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != '\b' && e.KeyChar != ';')
                {
                    e.Handled = true;
                }
            }
        }
        void treeList_Contact_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {

            if (e.Node != null)
            {
                // e.State is the check state the node is about to take. Checking adds the node's
                // "number;" to the memo and unchecking removes it.
                SetNodeCheck(e.State == CheckState.Checked, e.Node["移动电话"].ToString() + ";");
            }
        }
        void bar_FindFiled_EditValueChanged(object sender, EventArgs e)
        {
            // Shows the date editor for a birthday search and the keyword box for every other
            // field, and clears the keyword so it does not carry over to the new field.
            bar_FindKey.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            bar_birthday.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            if (this.bar_FindFiled.EditValue.ToString() == "生日")
            {
                bar_birthday.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                bar_FindKey.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            this.bar_FindKey.EditValue = "";
        }
        void but_AllContact_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (OnAllContact != null)
            {
                OnAllContact();
            }
        }

        /// <summary>
        /// Clamps a negative day count to 0. Convert.ToInt16 throws for text that does not fit a
        /// 16-bit integer.
        /// </summary>
        void sp_days_EditValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt16(this.sp_days.EditValue.ToString()) < 0)
            {
                this.sp_days.EditValue = 0;
            }
        }
        /// <summary>
        /// Spin-button clicks run the same clamp, passing null event arguments.
        /// </summary>
        void sp_days_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.sp_days_EditValueChanged(sender, null);
        }
        //验证开始日期小于结束日期
        void date_term_Begindate_EditValueChanged(object sender, EventArgs e)
        {
            BeginOrEndDate(this.date_term_Begindate.DateTime.Date, this.date_term_EndDate.DateTime);
        }

        void date_term_EndDate_EditValueChanged(object sender, EventArgs e)
        {
            BeginOrEndDate(this.date_term_Begindate.DateTime.Date, this.date_term_EndDate.DateTime);
        }
        #endregion

        #region 初始化和编辑控件函数
        /// <summary>
        /// Keeps the range ordered: a begin date later than the end date is pulled back to the end
        /// date. The end date itself is never changed.
        /// </summary>
        private void BeginOrEndDate(DateTime Bdate, DateTime Enddate)
        {
            if (Bdate > Enddate)
            {
                this.date_term_Begindate.DateTime = Enddate;
            }
        }

        /// <summary>
        /// Returns false for a non-matching value and also for an invalid pattern, because the
        /// constructor's exception is caught.
        /// </summary>
        private bool IsRegEx(string regExValue, string itemValue)
        {
            try
            {
                Regex MyRegex = new Regex(regExValue);

                if (MyRegex.IsMatch(itemValue))
                {
                    return true;

                }
                else
                {
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
        }

        private void Init()
        {
            this.date_term_Begindate.DateTime = DateTime.Now.Date;
            this.date_term_EndDate.DateTime = DateTime.Now.Date;
            this.date_time_SendDate.DateTime = DateTime.Now.Date;
            // 80 is the collapsed height with the rules notice hidden.
            // ck_Description_CheckedChanged switches between 80 and 165.
            this.panel1.Height = 80;
            // The notice text is built here, indented with ideographic spaces, and stays hidden
            // until ck_Description is checked.
            this.label1.Text = "\n 严格禁止以下五类违规短信：\n"
                  + " \u3000\u30001、假冒银行或银联名义进行诈骗或者敲诈勒索公私财物的信息；\n"
                  + " \u3000\u30002、散布淫秽、色情、赌博、暴力、凶杀、恐怖内容或者教唆犯罪、传授犯罪方法的信息；\n"
                  + " \u3000\u30003、非法销售枪支、弹药、爆炸物、走私车、毒品、迷药、淫秽物品、假钞假发票或者明知是犯罪所得赃物的信息；\n"
                  + " \u3000\u30004、发布假中奖、假婚介、假招聘，或者引诱、介绍他人卖淫嫖娼的信息；\n"
                  + " \u3000\u30005、多次发送干扰他人正常生活的，以及含有其他违反宪法、法律、行政法规禁止性规定内容的信息。";

        }

        /// <summary>
        /// Appends one unbound node per contact and writes each column by caption. Unlike
        /// SetContant it uses Name alone for the name. Any exception is written to "短信息.log"
        /// instead of being rethrown.
        /// </summary>
        private void ShowLinkMan(LinkmanInfo info)
        {

            try
            {
                this.treeList_Contact.FocusedNode = this.treeList_Contact.AppendNode(null, null);
                this.treeList_Contact.FocusedNode.SetValue(this.treeList_Contact.Columns["姓名"], info.Name);
                this.treeList_Contact.FocusedNode.SetValue(this.treeList_Contact.Columns["性别"], (info.Sex) ? "男" : "女");
                this.treeList_Contact.FocusedNode.SetValue(this.treeList_Contact.Columns["公司名称"], info.Unit);
                this.treeList_Contact.FocusedNode.SetValue(this.treeList_Contact.Columns["联系地址"], info.Site);
                this.treeList_Contact.FocusedNode.SetValue(this.treeList_Contact.Columns["移动电话"], info.MobilePhone);
                this.treeList_Contact.FocusedNode.SetValue(this.treeList_Contact.Columns["国家"], info.Country);
                this.treeList_Contact.FocusedNode.SetValue(this.treeList_Contact.Columns["城市"], info.City);
                this.treeList_Contact.FocusedNode.SetValue(this.treeList_Contact.Columns["生日"], info.Birthday);
                this.treeList_Contact.FocusedNode.SetValue(this.treeList_Contact.Columns["IM帐号"], info.ImAccount);

                string email = "";
                if (info.Emails != null)
                {
                    foreach (DictionaryEntry EmailAddress in info.Emails)
                    {
                        email += EmailAddress.Value + ";";
                    }
                    if (email.Length > 0)
                        this.treeList_Contact.FocusedNode.SetValue(this.treeList_Contact.Columns["邮箱"], email.Substring(0, email.Length - 1));
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(ex.Message, "短信息.log");
            }
        }
        /// <summary>
        /// 隐藏DateEdit中日期设置
        /// </summary>
        /// <param name="obj">当前CheckEdit对象</param>
        private void HideRadio(CheckEdit obj)
        {
            ck_week.CheckState = CheckState.Unchecked;
            ck_days.CheckState = CheckState.Unchecked;
            ck_year.CheckState = CheckState.Unchecked;
            ck_Month.CheckState = CheckState.Unchecked;

            //切换前一选项
            if (this.m_OldRadio != null)
            {
                if (!obj.Equals(this.m_OldRadio))
                {
                    this.m_OldRadio.Properties.ValueUnchecked = false;
                    this.m_OldRadio.CheckState = CheckState.Unchecked;
                }
            }
            obj.Properties.ValueUnchecked = true;
            this.m_OldRadio = obj;
        }
        /// <summary>
        /// Same exclusive-group logic as HideRadio, applied to the immediate, timed and recurring
        /// send-mode radios and tracked in m_OldSendRadio.
        /// </summary>
        private void SendTypeRadio(CheckEdit obj)
        {
            ck_SendNow.CheckState = CheckState.Unchecked;
            ck_SendTime.CheckState = CheckState.Unchecked;
            ck_SendCycle.CheckState = CheckState.Unchecked;
            //切换前一选项
            if (this.m_OldSendRadio != null)
            {
                if (!obj.Equals(this.m_OldSendRadio))
                {
                    this.m_OldSendRadio.Properties.ValueUnchecked = false;
                    this.m_OldSendRadio.CheckState = CheckState.Unchecked;
                }
            }
            obj.Properties.ValueUnchecked = true;
            this.m_OldSendRadio = obj;
        }
        /// <summary>
        /// 消息检测收件人验证处理
        /// </summary>
        /// <param name="value"></param>
        private void CheckNode(bool value)
        {
            foreach (TreeListNode node in this.treeList_Contact.Nodes)
            {
                if (value)
                {
                    node.Checked = value;
                }
                else
                {
                    node.Checked = !node.Checked;
                }
                //设置电话号码
                SetNodeCheck(node.Checked, node["移动电话"].ToString() + ";");
            }
        }
        /// <summary>
        /// Adds "tel" (already ending in ";") only if that text is not already in the memo. When
        /// the memo already ends with ";" it is appended directly, and when it contains ";"
        /// elsewhere a ";" is put in front. Removal deletes every occurrence of that substring.
        /// </summary>
        private void SetNodeCheck(bool value, string tel)
        {
            if (value)
            {
                if (this.memo_Telephone.Text.IndexOf(tel) == -1)
                {
                    int index = this.memo_Telephone.Text.LastIndexOf(";");
                    if (index != -1)
                    {
                        if (this.memo_Telephone.Text.Length > 0)
                        {
                            if (index == this.memo_Telephone.Text.Length - 1)
                            {
                                this.memo_Telephone.Text += tel;
                            }
                            else
                                this.memo_Telephone.Text += ";" + tel;
                        }
                    }
                    else
                    {
                        // With no ";" in the memo, text longer than three characters gets a ";"
                        // separator before the new number; shorter text is joined without one.
                        this.memo_Telephone.Text += this.memo_Telephone.Text.Length > 3 ? ";" + tel : tel;
                    }
                }
            }
            else
            {
                this.memo_Telephone.Text = this.memo_Telephone.Text.Replace(tel, "");
            }
        }

        /// <summary>
        /// Normalises a number list: trims it, turns CRLF into ";", drops spaces and collapses runs
        /// of ";". For example, "1;\r\n2 ;;3" becomes "1;2;3". A lone LF is left as it is.
        /// </summary>
        private string FilterTelphone(string str)
        {
            string txt = str.Trim().Replace("\r\n", ";").Replace(" ", string.Empty);
            while (txt.IndexOf(";;") != -1)
            {
                txt = txt.Replace(";;", ";");
            }
            return txt;
        }

        /// <summary>
        /// 全部短信接收号码
        /// </summary>
        /// <returns></returns>
        private List<string> GetAllTelphones()
        {
            List<string> results = new List<string>();
            results.AddRange(GetTelphones(this.memo_Telephone.Text));
            return results;
        }

        /// <summary>
        /// A plain split on ";": a trailing ";" yields an empty last element, which is kept.
        /// </summary>
        private List<string> GetTelphones(string str)
        {
            List<string> list = new List<string>();
            list.AddRange(str.Split(';'));
            return list;
        }
        /// <summary>
        /// 即时发送短信
        /// </summary>
        private void SendSMS()
        {

            string strMsg = this.txt_msg.Text.Trim();
             
            if(txtSignature.Text.Trim()!="")
            {
                // The signature is joined to the message with two spaces.
                strMsg = strMsg + "  " + txtSignature.Text.Trim();
                
            }
            this.m_sendTels = FilterTelphone(this.memo_Telephone.Text);
            this.m_msg = strMsg;
            MessageOperation Mpp = new MessageOperation();
            // Send type 0 and cycle "0" with the current time mark an immediate send. The call
            // runs synchronously on the UI thread.
            string result = Mpp.SendMsg(0, m_sendTels, m_msg,System.DateTime.Now, "0","" ,"");
            if (result.Trim() == "0")
            {
                MessageBox.Show("发送成功");
                if (ck_ClearMsg.Checked)
                {
                    txt_msg.Text = string.Empty;
                    memo_Telephone.Text = string.Empty;
                    txtSignature.Text = "";
                }
            }
            else
            {
                MessageBox.Show("发送失败");
            }
        }
        /// <summary>
        /// 启动发送线程
        /// </summary>
        ///
        private void startThreadSendSMS()
        {
            //定义线程
            ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadSend));
        }

        private void ThreadSend(object o)
        {
            // Runs on a pool thread, touches no controls and reads m_sendTels and m_msg at run
            // time. The result is appended with a timestamp to "SMSLog.txt".
            string result = new MessageOperation().SendMsg(0, m_sendTels, m_msg, System.DateTime.Now, "0", "", "");
            Util.WriterLog("[" + DateTime.Now.ToString() + "]快捷发送短信 " + m_sendTels + " 结果:" + result, "SMSLog.txt");
        }
        /// <summary>
        /// Maps the weekday combo text to DayOfWeek. Any text outside the seven captions falls back
        /// to Monday.
        /// </summary>
        private DayOfWeek GetWeek()
        {
            string  CmbWeek  = this.cmb_weekDay.Text.Trim ();
            switch (CmbWeek) {
                case "星期一":
                    return DayOfWeek.Monday;
                case"星期二":
                    return DayOfWeek.Tuesday;
                case"星期三":
                    return DayOfWeek.Wednesday;
                case"星期四":
                    return DayOfWeek.Thursday;
                case"星期五":
                    return DayOfWeek.Friday;
                case"星期六":
                    return DayOfWeek.Saturday;
                case"星期日":
                    return DayOfWeek.Sunday;
            
            }
            return DayOfWeek.Monday;
        }

        /// <summary>
        /// Returns the first checked cycle in the order day, month, week, year. When none is
        /// checked it defaults to Day.
        /// </summary>
        private CvcleType GetCvcleType()
        {
            if (ck_days.CheckState == CheckState.Checked)
            {
                return CvcleType.Day;
            }
            else if (ck_Month.CheckState == CheckState.Checked)
            {
                return CvcleType.Month;
            }
            else if (ck_week.CheckState == CheckState.Checked)
            {
                return CvcleType.Week;;
            }
            else if (ck_year.CheckState == CheckState.Checked)
            {
                return CvcleType.Year;
            }

            return CvcleType.Day;
        }

        /// <summary>
        /// Refills the yearly day combo: 29 days for February so the 29th can be chosen in any
        /// year, and 31 or 30 for the other months. A month outside 1..12 leaves the combo empty.
        /// </summary>
        private void InitDaysOfMonth(int month)
        {
            //清空月日列表框
            this.cmb_DayOfYear.Properties.Items.Clear();
            int j = 0;
            if (month == 2)
                j = 29;
            if (month == 1 || month == 3 || month == 5 || month == 7 || month == 8 || month == 10 || month == 12)
                j = 31;
            if (month == 4 || month == 6 || month == 9 || month == 11)
                j = 30;
            for (int i = 1; i <= j; i++)
            {
                this.cmb_DayOfYear.Properties.Items.Add(i.ToString() + "日");
            }

        }

        private bool SaveSendRecord(List<string> Tels, string Msgstr, bool isSended)  //发送通知
        {
            return false;
        }
        #endregion
        #region 编辑控件事件
        /// <summary>
        /// Pins the three list buttons to the group's right edge, 10 px for save and 3 px gaps to
        /// the left for import and clear. Send and clear-message sit 20 px in. At width 780: save
        /// 735, import 697, clear 659, send 662.
        /// </summary>
        private void groupBox3_Resize(object sender, EventArgs e)
        {
           
            this.sbtn_saveSendList.Left = this.groupBox3.Width - sbtn_saveSendList.Width - 10;
            this.sbtn_importList.Left = this.sbtn_saveSendList.Left -  this.sbtn_importList.Width - 3;
            this.sbtn_ClearPhone.Left = sbtn_importList.Left -this.sbtn_ClearPhone.Width -3;
            this.but_Send.Left = this.groupBox3.Width - but_Send.Width - 20;
            this.sbtn_ClearMsg.Left = this.groupBox3.Width - sbtn_ClearMsg.Width - 20;


        }
        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void sbtn_importList_Click(object sender, EventArgs e)
        {
            // Saved lists live in PhoneNumber.xml under a folder named after the connected user,
            // below the application's startup path. The picker opens only if that file exists.
            string dbpath = Application.StartupPath + "\\" + AgsConnection.CurrentAgsConnection.UserName + "\\PhoneNumber.xml";
            if (File.Exists(dbpath))
            {
                ShowNumGroup g = new ShowNumGroup(this);
                g.Show();
            }
            else { MessageBox.Show("未保存号码列表"); }
        }

        /// <summary>
        /// Requires a non-empty list that contains ";" and ends with ";". Unlike the send button it
        /// does not append the trailing separator, and the raw text goes to AddNumGroup.
        /// </summary>
        private void sbtn_saveSendList_Click(object sender, EventArgs e)
        {
            string str = this.memo_Telephone.Text.Trim();
            if (string.IsNullOrEmpty(str))
            {
                MessageBox.Show("号码列表为空！");
            }
            else
            {
                if (!str.Contains(";"))
                {
                    MessageBox.Show("号码列表格式不正确，请用 ； 隔开！");
                    return;
                }
                else
                {
                    if (str.Substring(str.Length - 1) != ";")
                    {
                        MessageBox.Show("号码列表格式不正确，请在号码列表末尾添加 ；！");
                        return;
                    }
                    else
                    {
                        AddNumGroup fr = new AddNumGroup(str);
                        fr.Show();
                    }
                }
            }
        }
        #endregion

        private void sbtn_ClearPhone_Click(object sender, EventArgs e)
        {
            this.memo_Telephone.Text = "";
        }

        private void sbtn_ClearMsg_Click(object sender, EventArgs e)
        {
            // Clears only the message; the signature stays, so the counter still includes it.
            this.txt_msg.Text = "";
        }

        private void ck_Description_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the rules notice by growing the bottom panel to 165, and hides it again at the
            // 80 that Init sets.
            if (this.ck_Description.Checked)
            {
                label1.Visible = true;
                this.panel1.Height = 165;
            }
            else
            {

                label1.Visible = false;
                this.panel1.Height = 80;
            
            }
        }

        /// <summary>
        /// Counts recipients by padding a missing trailing ";" and counting the separators. "1;2"
        /// becomes "1;2;", which splits into 3 parts, so 2 is shown. Empty entries such as those in
        /// "1;;" are counted too.
        /// </summary>
        private void memo_Telephone_TextChanged(object sender, EventArgs e)
        {
            string  str = this.memo_Telephone.Text.Trim();
            if (str == "")
            {
                this.lblPhoneCount.Text = "0";
            }
            else
            {
                if (str.Substring(str.Length - 1, 1) != ";")
                {
                    str = str + ";";
                }
                this.lblPhoneCount.Text = (str.Split(';').Length - 1).ToString();
            }
        }

        /// <summary>
        /// Also wired to the signature box, so the counter always shows message plus signature,
        /// trimmed.
        /// </summary>
        private void txt_msg_TextChanged(object sender, EventArgs e)
        {
            int CharCount = 0;
            CharCount = (this.txt_msg.Text.Trim() + this.txtSignature.Text.Trim()).Trim().Length;
            this.labelControl7.Text = "最多可输入300个字，当前已输入" + CharCount + "个字，系统会按标准自动拆分短信内容发送．小灵通 56字/条; 移动 66字/条;联通,电信含签名70字/条．";
        }

        private void txt_msg_KeyDown(object sender, KeyEventArgs e)
        {
        
        }

        /// <summary>
        /// Shared by the message and signature boxes. The count is taken before the pressed key
        /// applies. At exactly 300, every key except backspace (8) is blocked. Above 300, after a
        /// paste for example, the box that raised the event is cut back.
        /// </summary>
        private void txt_msg_KeyPress(object sender, KeyPressEventArgs e)
        {
            int CharCount = 0;
            CharCount = (this.txt_msg.Text.Trim() + this.txtSignature.Text.Trim()).Trim().Length;
            if (((300 - CharCount) == 0) && (e.KeyChar != 8))
            { e.Handled = true; }

            if ((300 - CharCount) < 0)
            {

                // The exact runtime type name separates the signature TextEdit from the message
                // MemoEdit. MemoEdit derives from TextEdit, but GetType names the concrete class.
                if (sender.GetType().ToString().ToLower().Trim() == "devexpress.xtraeditors.textedit")
                {
                    if (this.txtSignature.Text.Trim().Length + (300 - CharCount) <= 0)
                    {
                        this.txtSignature.Text = "";
                    }
                    else
                    {
                        // Cuts the signature by the overflow. A 295-character message plus a
                        // 10-character signature is 5 over, so the signature keeps 5 characters.
                        this.txtSignature.Text = this.txtSignature.Text.Remove(this.txtSignature.Text.Trim().Length + (300 - CharCount)).Trim();
                    }
                    this.txtSignature.SelectionStart = this.txtSignature.Text.Length;
                }
                else
                {
                    if (this.txt_msg.Text.Trim().Length + (300 - CharCount) <= 0)
                    {
                        this.txt_msg.Text = "";
                    }
                    else
                    {
                        // Cuts one character more than the overflow. A 305-character message with
                        // no signature keeps 299, leaving room for the key being typed.
                        txt_msg.Text = this.txt_msg.Text.Trim().Remove(this.txt_msg.Text.Trim().Length + (300 - CharCount) -1).Trim();
                    }
                    this.txt_msg.SelectionStart = this.txt_msg.Text.Length;
                }
            }


        }

    }
}
