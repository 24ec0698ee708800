/*
 * Lists chat sessions for a date range in a grid and, when a row is clicked, shows that session's
 * chat transcript page by page in an embedded browser. The form runs in one of two modes. The
 * record view is built with a user id and state; it hides the filter radios and the assessment
 * button. The assessment view is built with no arguments; it keeps those controls and hides the
 * client button. ShowServiceRequestList builds a DataTable through SetDataTable, fetches sessions
 * from DataHandler and fills the table through one of two BindDataSource overloads. The first
 * three grid columns are hidden, but the click handlers read them back by index. ServiceFindRecord
 * sets pageCount, and the paging buttons rely on it together with the page number shown in
 * cmbPageIndex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALLEVIO.Chat
{
    public partial class Frm_RequestRecord : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The pair of empty userid and -1 marks the assessment view. ShowServiceRequestList and
        /// GetFrm() both test this pair to tell the two modes apart.
        /// </summary>
        private int state=-1;
        private string userid = "";
        /// <summary>
        /// Read once when the form is constructed, and passed only to GetSessionListByWebID in the
        /// record view.
        /// </summary>
        private int companyID = IxdaVia.Util.MyUser.CompanyID;
        /// <summary>
        /// Record-view constructor. The designer docks the grid at the bottom, below the radio row.
        /// Docking it Fill here lets it take the space of the hidden radios.
        /// </summary>
        public Frm_RequestRecord(string userId ,int s)
        {
            InitializeComponent();
            userid = userId;
            btnAssessment.Visible = false;
            rbOne.Visible = false;
            rbTwo.Visible = false;
            rbThree.Visible = false;
            state = s;
            gridControl1.Dock = DockStyle.Fill;
           
        }

        /// <summary>
        /// Assessment-view constructor. rbOne is checked in the designer, so the first load in this
        /// mode lists sessions that have no AssessmentTime.
        /// </summary>
        public Frm_RequestRecord()
        {
            InitializeComponent();
            this.Text = "会话评估";
            btnClient.Visible = false;
        }

        /// <summary>
        /// One shared instance per process. GetFrm reuses it until it is disposed; the assessment
        /// view's GetFrm also replaces a record view.
        /// </summary>
        private static Frm_RequestRecord frm;
        /// <summary>
        /// When a live instance exists, CheckIsUpdate reloads it only if the user or state differs;
        /// otherwise the window keeps its current dates and rows. Callers still have to Show the
        /// returned form.
        /// </summary>
        public static Frm_RequestRecord GetFrm(string userId, int s)
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new Frm_RequestRecord(userId, s);
            }
            else
            {
                frm.CheckIsUpdate(userId, s);
            }
            frm.Activate();
            return frm;
        }

        public static Frm_RequestRecord GetFrm()
        {
            // Reuses the shared instance only when it is a live assessment view. A record view
            // fails the userid/state test and is replaced by a new form.
            if (frm == null || frm.IsDisposed || frm.userid != "" || frm.state != -1)
            {
                frm = new Frm_RequestRecord();
            }
            frm.Activate();
            return frm;
        }

        /// <summary>
        /// Switching user or state resets both dates to today and requeries without tips, so an
        /// empty day simply shows an empty grid. The date radios are left as they were.
        /// </summary>
        public void CheckIsUpdate(string c_userId, int c_s)
        {
            if (c_userId != userid || c_s != state)
            {
                userid = c_userId;
                btnAssessment.Visible = false;
                rbOne.Visible = false;
                rbTwo.Visible = false;
                rbThree.Visible = false;
                state = c_s;
                gridControl1.Dock = DockStyle.Fill;
                dateBegin.Text = DateTime.Today.ToShortDateString();
                dateEnd.Text = DateTime.Today.ToShortDateString();
                ShowServiceRequestList(this.gridControl1, false);
            }
        }

        /// <summary>
        /// Loads today's sessions without a message box, so an empty result raises no popup on
        /// open.
        /// </summary>
        private void Frm_RequestRecord_Load(object sender, EventArgs e)
        {
            dateBegin.Text = DateTime.Today.ToShortDateString();
            dateEnd.Text = DateTime.Today.ToShortDateString();
            ShowServiceRequestList(this.gridControl1,false);
        }

        private void ShowServiceRequestList(DevExpress.XtraGrid.GridControl view,bool isShowTips)
        {
            DataTable tb = new DataTable();
            // Pads the editor dates so the range covers whole days: a day d becomes "d 00:00:01"
            // to "d 23:59:59". An empty editor sends an empty string instead.
            string sbeginTime = dateBegin.Text == string.Empty ? string.Empty:dateBegin.Text+" 00:00:01";
            string sentTime = dateEnd.Text == string.Empty ? string.Empty:dateEnd.Text+" 23:59:59";
            // Assessment view. Every radio fetches all sessions for the signed-in account's bare
            // JID, then filters on the client by whether AssessmentTime is set.
            if (string.IsNullOrEmpty(userid) && state == -1)
            {
                // false means only the six base columns are created. The overload calls below must
                // therefore not write assessment fields.
                SetDataTable(tb,false);
                if (rbThree.Checked)
                {
                    // All records are passed with isNotAssess false, so overload No.2 skips none
                    // of them.
                    DataHandler.OnlineService.SessionList[] lstAll = DataHandler.DataAssembly.OnlineServiceHandler.GetSessionListByJid(IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.Bare.ToString(), sbeginTime, sentTime);
                    this.Text = "会话评估 (所有记录 " + (lstAll == null ? "0" : lstAll.Length.ToString()) + " 条)";
                    BindDataSource(lstAll, tb,false,false,isShowTips);
                }
                else if (rbOne.Checked)
                {
                    // Unassessed records: only sessions with a null AssessmentTime are kept. They
                    // are bound through overload No.1, which also fills AgentID.
                    DataHandler.OnlineService.SessionList[] lstAll = DataHandler.DataAssembly.OnlineServiceHandler.GetSessionListByJid(IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.Bare.ToString(), sbeginTime, sentTime);
                    List<DataHandler.OnlineService.SessionList> lstTemp = new List<DataHandler.OnlineService.SessionList>();
                    if (lstAll != null && lstAll.Length > 0)
                    {
                        foreach (DataHandler.OnlineService.SessionList s in lstAll)
                        {
                            if (s.AssessmentTime == null)
                            {
                                lstTemp.Add(s);
                            }
                        }
                        BindDataSource(tb, lstTemp.ToArray(), isShowTips);
                    }
                    else
                    {
                        BindDataSource(tb, null, isShowTips);
                    }
                    // Example: 10 sessions fetched and 4 of them unassessed gives a count of 4. A
                    // null fetch gives "0".
                    this.Text = "会话评估 (未评估记录 " + (lstAll == null ? "0" : lstTemp.Count.ToString()) + " 条)";
                }
                else
                {
                    // Assessed records: sessions with an AssessmentTime are kept. Passing
                    // isNotAssess true makes overload No.2 apply the same test a second time.
                    DataHandler.OnlineService.SessionList[] lstAll = DataHandler.DataAssembly.OnlineServiceHandler.GetSessionListByJid(IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.Bare.ToString(), sbeginTime, sentTime);
                    List<DataHandler.OnlineService.SessionList> lstTemp = new List<DataHandler.OnlineService.SessionList>();
                    string count = "0";
                    if (lstAll != null && lstAll.Length > 0)
                    {
                        foreach (DataHandler.OnlineService.SessionList s in lstAll)
                        {
                            if (s.AssessmentTime != null)
                            {
                                lstTemp.Add(s);
                            }
                        }
                        count = lstTemp.Count.ToString();
                        BindDataSource(lstTemp.ToArray(), tb,false,true, isShowTips);
                    }
                    else
                    {
                        BindDataSource(null, tb,false,true, isShowTips);
                    }
                    this.Text = "会话评估 (已评估记录 " + count + " 条)";
                }
            }
            else
            {
                // Record view: the table also gets the four assessment columns, and isShowAssField
                // true fills them.
                SetDataTable(tb, true);
                DataHandler.OnlineService.SessionList[] lst = null;
                // An empty userid with state 0 lists the signed-in account's own sessions. Every
                // other combination queries by web client id and the company id.
                if (string.IsNullOrEmpty(userid) && state == 0)
                    lst = DataHandler.DataAssembly.OnlineServiceHandler.GetSessionListByJid(IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.Bare.ToString(), sbeginTime, sentTime);
                else
                    lst = DataHandler.DataAssembly.OnlineServiceHandler.GetSessionListByWebID(userid, companyID, sbeginTime, sentTime);
                BindDataSource(lst, tb, true,false,isShowTips);
            }
        }

        /// <summary>
        /// 不显示评估数据的源
        /// No.1
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="clst"></param>
        private void BindDataSource(DataTable tb,DataHandler.OnlineService.SessionList[] clst,bool isShowTips)
        {
            // Fills the six base columns, including AgentID. The nickname dictionary lives for one
            // call only, so GetOneEmployeeInfo runs once per distinct agent. When that lookup
            // returns null, the AgentJID cell stays empty and the next row for that agent tries
            // the lookup again. When the list is empty and isShowTips is false, nothing here
            // touches the grid.
            if (clst != null && clst.Length > 0)
            {
                Dictionary<string, string> dictEmployee = new Dictionary<string, string>();

                foreach (DataHandler.OnlineService.SessionList s in clst)
                {
                    // Rows.Add() with no arguments creates a row with default values, appends it
                    // and returns it, so the cells are set in place.
                    DataRow dr = tb.Rows.Add();
                    dr["RequestID"] = s.RequestID;
                    dr["WebClientID"] = s.WebClientID;
                    dr["AgentID"] = s.AgentID;
                    if (dictEmployee.ContainsKey(s.AgentID))
                    {
                        dr["AgentJID"] = dictEmployee[s.AgentID];
                    }
                    else
                    {
                        var mod = DataHandler.DataAssembly.ServersHandler.GetOneEmployeeInfo(s.AgentID);
                        if (mod != null)
                        {
                            dr["AgentJID"] = mod.NickName;
                            if (!dictEmployee.ContainsKey(s.AgentID))
                            {
                                dictEmployee.Add(s.AgentID, mod.NickName);
                            }
                        }
                    }
                    // Formats a nullable DateTime in the current culture. A missing time becomes
                    // an empty string.
                    dr["BeginTime"] = s.BeginTime.HasValue ? s.BeginTime.ToString() : "";
                    dr["EndTime"] = s.EndTime.HasValue ? s.EndTime.ToString() : "";
                }
                // Indices 0 to 2 are RequestID, WebClientID and AgentID, in the order SetDataTable
                // adds them. The row-click, assessment and client handlers read Columns[0] and
                // Columns[1] by these positions.
                gridControl1.DataSource = tb;
                gridView1.Columns[0].Visible = false;
                gridView1.Columns[1].Visible = false;
                gridView1.Columns[2].Visible = false;
            }
            else
            {
                if (isShowTips)
                {
                    gridControl1.DataSource = null;
                    MessageBox.Show(" 暂无未评估记录！");
                }
            }
        }

        /// <summary>
        /// Column order matters: other methods hide and read columns 0 to 2 by position. New
        /// columns belong after EndTime.
        /// </summary>
        private void SetDataTable(DataTable tb,bool isShowAssField)
        {
            DataColumn tbColumn = tb.Columns.Add();
            tbColumn.Caption = "请求ID";
            tbColumn.ColumnName = "RequestID";
            tbColumn = tb.Columns.Add();
            tbColumn.Caption = "客户ID";
            tbColumn.ColumnName = "WebClientID";
            tbColumn = tb.Columns.Add();
            tbColumn.Caption = "座席ID";
            tbColumn.ColumnName = "AgentID";
            tbColumn = tb.Columns.Add();
            tbColumn.Caption = "服务座席";
            tbColumn.ColumnName = "AgentJID";
            tbColumn = tb.Columns.Add();
            tbColumn.Caption = "开始时间";
            tbColumn.ColumnName = "BeginTime";
            tbColumn = tb.Columns.Add();
            tbColumn.Caption = "结束时间";
            tbColumn.ColumnName = "EndTime";
            if (isShowAssField)
            {
                tbColumn = tb.Columns.Add();
                tbColumn.Caption = "评估主题";
                tbColumn.ColumnName = "Subject";
                tbColumn = tb.Columns.Add();
                tbColumn.Caption = "评估类型";
                tbColumn.ColumnName = "Typet";
                tbColumn = tb.Columns.Add();
                tbColumn.Caption = "评估时间";
                tbColumn.ColumnName = "AssessmentTime";
                tbColumn = tb.Columns.Add();
                tbColumn.Caption = "备注";
                tbColumn.ColumnName = "Memo";
            }
        }

        /// <summary>
        /// 显示评估结果
        /// No.2
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="tb"></param>
        /// <param name="isShowTips"></param>
        private void BindDataSource(DataHandler.OnlineService.SessionList[] lst, DataTable tb,bool isShowAssField, bool isNotAssess, bool isShowTips)
        {
            // Unlike overload No.1, this one leaves AgentID empty. Setting isShowAssField requires
            // the table to have been built with isShowAssField true, because the DataRow indexer
            // throws for an unknown column name. isNotAssess drops rows whose AssessmentTime is
            // null.
            if (lst != null && lst.Length > 0)
            {
                Dictionary<string, string> dictEmployee = new Dictionary<string, string>();
                foreach (DataHandler.OnlineService.SessionList s in lst)
                {
                    if (isNotAssess)
                    {
                        if (s.AssessmentTime == null) continue;
                    }

                    DataRow dr = tb.Rows.Add();
                    dr["RequestID"] = s.RequestID;
                    dr["WebClientID"] = s.WebClientID;
                    if (dictEmployee.ContainsKey(s.AgentID))
                    {
                        dr["AgentJID"] = dictEmployee[s.AgentID];
                    }
                    else
                    {
                        var mod = DataHandler.DataAssembly.ServersHandler.GetOneEmployeeInfo(s.AgentID);
                        if (mod != null)
                        {
                            dr["AgentJID"] = mod.NickName;
                            if (!dictEmployee.ContainsKey(s.AgentID))
                            {
                                dictEmployee.Add(s.AgentID, mod.NickName);
                            }
                        }
                    }
                    dr["BeginTime"] = s.BeginTime.HasValue ? s.BeginTime.ToString() : "";
                    dr["EndTime"] = s.EndTime.HasValue ? s.EndTime.ToString() : "";

                    if (isShowAssField)
                    {
                        dr["Subject"] = s.Subject;
                        // Typet values 0 to 3 map to four text labels. Any other value leaves the
                        // cell unset.
                        switch (s.Typet)
                        {
                            case 0: dr["Typet"] = "待定"; break;
                            case 1: dr["Typet"] = "有价值"; break;
                            case 2: dr["Typet"] = "很有价值"; break;
                            case 3: dr["Typet"] = "无价值"; break;
                        }
                        dr["AssessmentTime"] = s.AssessmentTime;
                        dr["Memo"] = s.Memo;
                    }
                }
                gridControl1.DataSource = tb;
                gridView1.Columns[0].Visible = false;
                gridView1.Columns[1].Visible = false;
                gridView1.Columns[2].Visible = false;
            }
            else
            {
                // Both paths clear the grid. Only the tips path also shows a message box.
                if (isShowTips)
                {
                    gridControl1.DataSource = null;
                    MessageBox.Show(" 暂无记录！");
                }
                else
                {
                    gridControl1.DataSource = null;
                }
            }
        }

        /// <summary>
        /// A left click on the focused row loads page 1 of that session. Its RequestID (column 0)
        /// is stored in webService.Tag, so the paging buttons can refetch later without going back
        /// to the grid.
        /// </summary>
        private void gridControl1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.gridView1.RowCount > 0 && this.gridView1.FocusedRowHandle >= 0)
                {
                    this.cmbPageIndex.Properties.Items.Clear();
                    this.txtcaption.Text = "";
                    this.webService.Tag = this.gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, this.gridView1.Columns[0]).ToString();
                    ServiceFindRecord(this.webService, 1, this.webService.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// GetChatContent returns the HTML of one page and writes the total page count into
        /// pageCount through ref. Page 1 rebuilds the page list; for example, pageCount 3 gives
        /// items 1, 2 and 3. On empty HTML the caption and the combo text are not updated.
        /// </summary>
        private void ServiceFindRecord(WebBrowser web, int pageIndex, string RequestID)
        {
            string sbeginTime = dateBegin.Text == string.Empty ? string.Empty : dateBegin.Text + " 00:00:01";
            string sendTime = dateEnd.Text == string.Empty ? string.Empty : dateEnd.Text + " 23:59:59";
            string htmlText = DataHandler.DataAssembly.AgentToWebClient.GetChatContent(RequestID,
                sbeginTime, sendTime, pageIndex, ref pageCount);
            if (pageIndex == 1)
            {
                FillPages(pageCount);
            }
            if (!htmlText.Equals(string.Empty))
            {
                ShowPageIndex(pageIndex, pageCount);
                web.DocumentText = htmlText;
            }
            else
            {
                web.DocumentText = "<font color=blue face=宋体 size=2>没有符合条件的记录!</font>";
            }
        }

        private void FillPages(int p)
        {
            cmbPageIndex.Properties.Items.Clear();
            for (int i = 1; i <= p; i++)
            {
                this.cmbPageIndex.Properties.Items.Add(i);
            }
        }

        /// <summary>
        /// For example, page 2 of 5 gives the caption 第2/5页 and sets the combo text to "2". That
        /// combo text is where FindPageIndex starts the next step.
        /// </summary>
        private void ShowPageIndex(int pageIndex,int countPage)
        {
            this.txtcaption.Text = "第" + pageIndex + "/" + countPage + "页";
            this.cmbPageIndex.Text = pageIndex.ToString();
        }

        private void butFirst_Click(object sender, EventArgs e)
        {
            FindPageIndex(PageMoveType.First);
        }

        private void butPrevoius_Click(object sender, EventArgs e)
        {
            FindPageIndex(PageMoveType.Prevoius);
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            FindPageIndex(PageMoveType.Next);
        }


        private void butLast_Click(object sender, EventArgs e)
        {
            FindPageIndex(PageMoveType.Last);
        }

        private void butJumpPage_Click(object sender, EventArgs e)
        {
            FindPageIndex(PageMoveType.Jump);
        }

        /// <summary>
        /// Paging actions. Prevoius keeps the spelling used by the button handler.
        /// </summary>
        private enum PageMoveType
        {
            First, Prevoius, Next, Last, Jump
        }

        /// <summary>
        /// Written only by GetChatContent through the ref argument. It stays 0 until the first
        /// transcript loads.
        /// </summary>
        private int pageCount;

        /// <summary>
        /// The target page comes from the combo text. Example with text "3" and pageCount 5: Next
        /// gives 4, Prevoius gives 2, Last gives 5 and First gives 1. Jump uses the typed number as
        /// is, with no range check here. Text that does not parse returns without fetching.
        /// </summary>
        private void FindPageIndex(PageMoveType type)
        {
            int pageIndex = 1;
            if (type == PageMoveType.Jump)
            {
                if (!int.TryParse(this.cmbPageIndex.Text, out pageIndex))
                {
                    return;
                }
            }
            else
            {
                if (!CheckMovePage(type))
                {
                    return;
                }
                if (!int.TryParse(this.cmbPageIndex.Text, out pageIndex))
                {
                    return;
                }
                if (type == PageMoveType.First)
                {
                    pageIndex = 1;
                }
                if (type == PageMoveType.Last)
                {
                    pageIndex = pageCount;
                }
                if (type == PageMoveType.Prevoius)
                {
                    pageIndex -= 1;
                }
                if (type == PageMoveType.Next)
                {
                    pageIndex += 1;
                }
            }
            try
            {
                // Refetches only while the grid has a focused row. Any exception from the fetch or
                // from reading Tag is discarded, so the browser keeps the current page.
                if (this.gridView1.FocusedRowHandle >= 0)
                {

                    ServiceFindRecord(this.webService, pageIndex, this.webService.Tag.ToString());
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Compares strings. Prevoius is refused when the text is "1", and Next is refused when the
        /// text equals pageCount. First, Last and Jump always pass.
        /// </summary>
        private bool CheckMovePage(PageMoveType type)
        {
            if (type == PageMoveType.Prevoius && this.cmbPageIndex.Text == "1")
            {
                MessageBox.Show("已经是第一页了", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                if (type == PageMoveType.Next && this.cmbPageIndex.Text == this.pageCount.ToString())
                {
                    MessageBox.Show("已经是最后一页了", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Requeries with tips enabled, then clears the transcript, caption and page list, because
        /// the previously clicked row may no longer be listed.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            ShowServiceRequestList(this.gridControl1, true);
            if (!this.webService.IsDisposed)
            {
                 this.webService.DocumentText = "";
            }
            this.txtcaption.Text = "";
            this.cmbPageIndex.Properties.Items.Clear();
        }

        /// <summary>
        /// Needs exactly one selected row. It passes the column 1 value as templateId and the
        /// column 0 value (RequestID) to Frm_ClientAssessment.GetFrm.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (this.gridView1.SelectedRowsCount == 1 && this.gridView1.RowCount > 0)
            {
                string templateId = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[1]).ToString();
                string requestId = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString();
                Frm_ClientAssessment.GetFrm(templateId, requestId).Show();
            }
            else
            {
                MessageBox.Show("请选择一条记录！");
            }
        }

        /// <summary>
        /// CheckedChanged fires both on the radio that gains the check and on the one that loses
        /// it. The Checked test makes each switch run the query only once.
        /// </summary>
        private void rbOne_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOne.Checked)
                simpleButton1_Click(null, null);
        }

        private void rbTwo_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTwo.Checked)
                simpleButton1_Click(null, null);
        }

        private void rbThree_CheckedChanged(object sender, EventArgs e)
        {
            if (rbThree.Checked)
                simpleButton1_Click(null, null);
        }

        /// <summary>
        /// Needs exactly one selected row, and passes the column 1 value to Frm_WebUser.GetFrm.
        /// </summary>
        private void btnClient_Click(object sender, EventArgs e)
        {
            if (this.gridView1.SelectedRowsCount == 1 && this.gridView1.RowCount > 0)
            {
                string templateId = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[1]).ToString();
                
                Frm_WebUser.GetFrm(templateId).Show();
            }
            else
            {
                MessageBox.Show("请选择一条记录！");
            }
        }

        /// <summary>
        /// The date radios only set the editors. The list is not requeried until the query button
        /// is pressed.
        /// </summary>
        private void rdbDay_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDay.Checked)
            {
                dateBegin.Text = DateTime.Today.ToShortDateString();
                dateEnd.Text = DateTime.Today.ToShortDateString();
            }
        }

        private void rdbWeek_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbWeek.Checked)
            {
                DateTime dt = DateTime.Now;
                // The "d" format gives the weekday as a number from 0 to 6. On a Wednesday (3)
                // this adds -2 days to reach Monday, and lt is the Sunday six days later. The time
                // part is dropped by ToShortDateString.
                DateTime ft = dt.AddDays(1 - Convert.ToInt32(dt.DayOfWeek.ToString("d") ));
                DateTime lt = ft.AddDays(6);
                dateBegin.Text = ft.ToShortDateString();
                dateEnd.Text = lt.ToShortDateString();
            }
        }

        private void rdbMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbMonth.Checked)
            {
                DateTime dt = DateTime.Now;
                DateTime ft = new DateTime(dt.Year, dt.Month, 1);
                // Goes from the first day of the month, adds one month and subtracts one day. For
                // February in a non-leap year, that gives the 1st through the 28th.
                DateTime lt = ft.AddMonths(1).AddDays(-1);
                dateBegin.Text = ft.ToShortDateString();
                dateEnd.Text = lt.ToShortDateString();
            }
        }



    }
}
