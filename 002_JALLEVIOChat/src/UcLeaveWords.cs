/*
 * Shows the agent's offline messages in a grid grouped by date and sorted newest first, and keeps
 * them in step with a separate detail control. readObject and btnQuery_Leaveword_Click pull rows
 * from AgentReportsHandler.QueryLeavewordByJID and turn each into an eleven-column display row in
 * G_dTable. Alongside, dicLeaveWords keeps the matching server row by guid for the detail view.
 * addLeaveWord and addObject append single messages pushed later. Read, answered and marker states
 * live in the Empty and Marker cells; grid clicks, the context menu and events from the detail
 * control change them. Inputs must be set before Load, and a load or query must run before
 * searches or pushes, since those use G_dTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxdaVia;
using DevExpress.XtraEditors.Controls;
using Model;
using System.Xml;
using static DataHandler.DataAssembly;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using SydeTix;
using System.Runtime.Remoting.Channels;
using System.Threading;
using JALLEVIO.Contact;


namespace JALLEVIO.Chat
{
    public partial class UcLeaveWords : DevExpress.XtraEditors.XtraUserControl
    {
        #region 私有变量
        /// <summary>
        /// Maps each guid to the server row it was built from. That row carries fields the grid
        /// lacks, such as operatetype, AgentResponseTime and ResponseText. Only rows added by
        /// readObject, the date query and addLeaveWord get an entry, and the grid handlers skip
        /// detail and read handling for rows without one.
        /// </summary>
        private Dictionary<string, DataRow> dicLeaveWords = new Dictionary<string, DataRow>();
        /// <summary>
        /// Detail control that shows the selected message; MainSchedul_Load, customFilter and the
        /// search handler use it without a null check.
        /// </summary>
        private ucLeaveWordDetailparti inputs;
        /// <summary>
        /// Parallel to Cweek: GetCWeek finds a DayOfWeek name here and returns the number at the
        /// same index, so Monday maps to 1 and Sunday to 7.
        /// </summary>
        private static string[] Eweek = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
        private static int[] Cweek = { 1, 2, 3, 4, 5, 6, 7 };

        /// <summary>
        /// Holds the table most recently built by InitData, whether that is the master table or a
        /// search result copy.
        /// </summary>
        private DataTable data;
        /// <summary>
        /// Master display table bound to the grid; its guid primary key lets Rows.Find reject a
        /// message that is already listed.
        /// </summary>
        private DataTable G_dTable;
        /// <summary>
        /// Last non-empty server result from readObject; addLeaveWord uses its schema for new rows
        /// and takes a reduced path while it is null.
        /// </summary>
        private DataTable ListLeaveWords;

        private string currLeaveWord = string.Empty;
        /// <summary>
        /// True until readObject has loaded the default list, and set again by the date query, so
        /// customFilter reloads the three-day list only when the table holds something else or
        /// nothing yet.
        /// </summary>
        private bool needUpdate = true;
        /// <summary>
        /// Set once a keyword search finishes; while it is true, updLeaveWord also writes G_dTable
        /// directly, because the grid may be bound to a copied result table.
        /// </summary>
        private bool isSearch = false;
        #endregion
        #region 构造函数
        public UcLeaveWords()
        {
            // Builds the grid, columns, search panel and context menu; Inputs still has to be
            // assigned before the Load event fires.
            InitializeComponent();
        }
        #endregion
        #region 字段
        /// <summary>
        /// 文本框
        /// </summary>
        public ucLeaveWordDetailparti Inputs
        {
            // Must be set before the control loads, since MainSchedul_Load subscribes to this
            // object's events.
            get { return inputs; }
            set
            {
                inputs = value;
            }
        }
        #endregion
        #region 事件
        /// <summary>
        /// Raised after loads, queries and pushed XML messages with a message count, so the host
        /// can show how many messages there are.
        /// </summary>
        public event currentlyDataNumEventHandler currentlyDataNumEventArgs;
        #endregion
        #region 处理方法
        #region 控件事件
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainSchedul_Load(object sender, EventArgs e)
        {
            // Indices follow the column order set in the designer: 6 ID, 4 content, 7 jid, 8 guid
            // and 9 group stay available as data and filter fields but are hidden.
            gv_UcLeaverword.Columns[6].Visible = false;
            gv_UcLeaverword.Columns[4].Visible = false;
            gv_UcLeaverword.Columns[7].Visible = false;
            gv_UcLeaverword.Columns[8].Visible = false;
            gv_UcLeaverword.Columns[9].Visible = false;
            // Group rows have negative handles, so these calls expand the first two date groups.
            gv_UcLeaverword.SetRowExpanded(-1, true);
            gv_UcLeaverword.SetRowExpanded(-2, true);
            // Pre-fills the pickers with a window like the one readObject loads; on the 10th they
            // show the 7th to the 10th.
            StartTime_Leaveword.DateTime = DateTime.Today.AddDays(-3);
            FinishTime_Leaveword.DateTime = DateTime.Now.Date;
            // Subscribing here is why Inputs must be set first; a null value would throw during
            // Load.
            inputs.updLeaveordsEventArgs += inputs_updLeaveordsEventArgs;
            inputs.OnUpdateLeaveMan += inputs_OnUpdateLeaveMan;
        }

        void inputs_OnUpdateLeaveMan(string LID, string responeTxt)
        {
            // Walks row handles from 0 and matches column 8 of the data row, the guid, skipping
            // handles with no data row. A reply marks the row answered ("2") and clears its marker
            // ("0").
            for (int i = 0; i < gv_UcLeaverword.RowCount; i++)
            {
                if (gv_UcLeaverword.GetDataRow(i) != null && gv_UcLeaverword.GetDataRow(i)[8].ToString().Equals(LID))
                {
                    gv_UcLeaverword.SetRowCellValue(i, gv_UcLeaverword.Columns[0], "2");
                    gv_UcLeaverword.SetRowCellValue(i, gv_UcLeaverword.Columns[10], "0");
                }
            }
            // Keeps the stored server row in step, so a later click sees a response time and does
            // not report the message as read again. The time stored is the local clock as text.
            if (dicLeaveWords.ContainsKey(LID))
            {
                dicLeaveWords[LID]["AgentResponseTime"] = DateTime.Now.ToString();
                dicLeaveWords[LID]["ResponseText"] = responeTxt;
            }
        }

        private void inputs_updLeaveordsEventArgs(string guid)
        {
            // Marks the row answered, then flips the Marker cell of whichever row has focus; the
            // null arguments are not used by the toggle.
            updLeaveWord(guid);
            btnItem_Id_ItemClick(null, null);
        }
        #region 查看留言详细
        private void gv_UcLeaverword_Click(object sender, EventArgs e)
        {
            // Focus must be on a data row, since group rows have negative handles.
            if (gv_UcLeaverword.SelectedRowsCount > 0 && gv_UcLeaverword.FocusedRowHandle >= 0)
            {
                // Rows without a dictionary entry, such as those from addObject, get neither the
                // read update nor the detail view.
                if (dicLeaveWords.ContainsKey(gv_UcLeaverword.GetDataRow(gv_UcLeaverword.FocusedRowHandle)[8].ToString()))
                {
                    //更新数据表中的状态图片
                    if (gv_UcLeaverword.GetDataRow(gv_UcLeaverword.FocusedRowHandle)[0].Equals("0") && string.IsNullOrEmpty(dicLeaveWords[gv_UcLeaverword.GetDataRow(gv_UcLeaverword.FocusedRowHandle)[8].ToString()]["AgentResponseTime"].ToString()))
                    {
                        // Reached only for a message that is unread and has no response time. A
                        // "0" reply from ReadLeaveword is taken as success and switches both the
                        // icon cell and the stored operatetype to "1", so the next click skips the
                        // server call.
                        string result = OnlineServiceHandler.ReadLeaveword(gv_UcLeaverword.GetDataRow(gv_UcLeaverword.FocusedRowHandle)[8].ToString());
                        if (result.Equals("0"))
                        {
                            gv_UcLeaverword.SetRowCellValue(gv_UcLeaverword.FocusedRowHandle, gv_UcLeaverword.Columns[0], "1");
                            dicLeaveWords[gv_UcLeaverword.GetDataRow(gv_UcLeaverword.FocusedRowHandle)[8].ToString()]["operatetype"] = "1";
                        }
                    }
                }
                //获取当前留言信息
                if (inputs != null && gv_UcLeaverword.SelectedRowsCount > 0 && gv_UcLeaverword.FocusedRowHandle >= 0)
                {
                    // Passes the stored server row rather than the display row, so the detail view
                    // can use fields the grid does not hold.
                    if (dicLeaveWords.ContainsKey(gv_UcLeaverword.GetDataRow(gv_UcLeaverword.FocusedRowHandle)[8].ToString()))
                        inputs.ShowLeaveWord(dicLeaveWords[gv_UcLeaverword.GetDataRow(gv_UcLeaverword.FocusedRowHandle)[8].ToString()]);
                }
            }
        }

        public void QueryReadLeaveword(object o)
        {
            // Reports the given id as read on the server and ignores the reply, unlike the click
            // handler, which updates the grid only on "0".
            String result = OnlineServiceHandler.ReadLeaveword(o.ToString());
        }


        #endregion
        /// <summary>
        /// 修改已读留言的字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gv_UcLeaverword_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // A handle with no data row makes the index below throw; the empty catch ignores it.
            try
            {
                // Runs for each painted cell: read ("1") and answered ("2") rows get a regular
                // font, while unread rows keep the bold row font set in the designer.
                DataRow rows = gv_UcLeaverword.GetDataRow(e.RowHandle);
                if (rows[0].ToString() == "1" || rows[0].ToString() == "2")
                    e.Appearance.Font = new Font("Tahoma", 9, System.Drawing.FontStyle.Regular);
                //是否显示分页块
                if (gv_UcLeaverword.ScrollStyle != ScrollStyleFlags.None)
                {
                    // Re-evaluated on every cell paint, so this overrides the navigator being
                    // switched off by the filter handlers as soon as cells draw again.
                    gridControl1.UseEmbeddedNavigator = true;
                }
                else
                {
                    gridControl1.UseEmbeddedNavigator = false;
                }
            }
            catch
            {
            }
        }

        private void gv_UcLeaverword_MouseUp(object sender, MouseEventArgs e)
        {
            // Ignores clicks when focus is on a group row or on no row.
            if (gv_UcLeaverword.FocusedRowHandle < 0)
            {
                return;
            }
            // On a right click over a row with a non-empty jid, the toggle item's caption is set
            // from Marker: "0" offers to mark, any other value offers to unmark, matching what
            // btnItem_Id_ItemClick does.
            if (gv_UcLeaverword.SelectedRowsCount > 0 && e.Button == MouseButtons.Right && !gv_UcLeaverword.GetRowCellValue(gv_UcLeaverword.FocusedRowHandle, gv_UcLeaverword.Columns[7]).ToString().Equals(""))
            {
                if (gv_UcLeaverword.GetDataRow(gv_UcLeaverword.FocusedRowHandle)[10].ToString().Equals("0"))
                    btnItem_Id.Caption = "标记此留言";
                else
                    btnItem_Id.Caption = "去掉标记";
            }
        }
        #endregion
        #region 右键菜单
        private void btnItem_See_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Viewing from the menu reuses the click handler, so it also marks the message read.
            gv_UcLeaverword_Click(sender, EventArgs.Empty);
        }

        private void btnItem_Del_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void btnItem_Id_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Flips the focused row's Marker between "0" and "1", and any other value becomes "0".
            // Only the grid cell changes; the server and the stored row are untouched.
            if (gv_UcLeaverword.SelectedRowsCount > 0)
            {
                if (gv_UcLeaverword.GetDataRow(gv_UcLeaverword.FocusedRowHandle)[10].Equals("0"))
                    gv_UcLeaverword.SetRowCellValue(gv_UcLeaverword.FocusedRowHandle, gv_UcLeaverword.Columns[10], "1");
                else
                    gv_UcLeaverword.SetRowCellValue(gv_UcLeaverword.FocusedRowHandle, gv_UcLeaverword.Columns[10], "0");
            }
        }
        #endregion
        #region 查找
        private void btn_Filter_Data_CheckedChanged(object sender, EventArgs e)
        {
            // The auto filter row gives per-column filtering; unchecking the button removes those
            // filters as well.
            if (btn_Filter_Data.Checked)
            {
                gv_UcLeaverword.OptionsView.ShowAutoFilterRow = true;
            }
            else
            {
                gv_UcLeaverword.ClearColumnsFilter();
                gv_UcLeaverword.OptionsView.ShowAutoFilterRow = false;
            }
            gridControl1.UseEmbeddedNavigator = false;
        }
        private void gv_UcLeaverword_CustomFilterDisplayText(object sender, ConvertEditValueEventArgs e)
        {
            gridControl1.UseEmbeddedNavigator = false;
        }
        private void buttonEdit1_Enter(object sender, EventArgs e)
        {
            // Clears the prompt on entry, and Leave puts it back; the prompt is written into the
            // real Text, not shown as null text.
            this.buttonEdit1.Text = "";
            this.buttonEdit1.ForeColor = Color.Black;
        }

        private void buttonEdit1_Leave(object sender, EventArgs e)
        {
            buttonEdit1.Text = "请输入要查找的信息";
            this.buttonEdit1.ForeColor = Color.DarkGray;
        }

        private void buttonEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter; an empty or blank box does nothing.
            if (e.KeyValue == 13)
            {
                if (!buttonEdit1.Text.Trim().Equals(""))
                {
                    // Runs the search, then restores the prompt and moves focus to the filter
                    // button.
                    buttonEdit1_ButtonClick(null, null);
                    buttonEdit1.Text = "请输入要查找的信息";
                    this.buttonEdit1.ForeColor = Color.DarkGray;
                    btn_Filter_Data.Focus();
                }
            }
        }

        #endregion
        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Cleared during the search and set at the end, so updLeaveWord knows the grid may be
            // showing a copy.
            this.isSearch = false;
            if (buttonEdit1.Text.Trim().Length > 0)
            {
                // Builds an empty table with the master schema to receive matches. The filter is
                // the keyword placed between two resource strings and evaluated by
                // DataTable.Select on G_dTable. InitData also overwrites the data field.
                DataTable dtResult = this.InitData();
                string filter = global::SydeTix.Properties.Resources.filter_title + buttonEdit1.Text + global::SydeTix.Properties.Resources.endfilter;
                DataRow[] result = G_dTable.Select(filter);
                for (int i = 0; i < result.Length; i++)
                {
                    // ImportRow copies each match, so cell changes made while this copy is bound
                    // do not reach G_dTable.
                    dtResult.ImportRow((DataRow)result.GetValue(i));
                }
                bindingSource1.DataSource = dtResult;
                // When no rows are visible, the detail control is cleared.
                if (this.gv_UcLeaverword.DataRowCount == 0)
                {
                    inputs.clearWebB();
                }
            }
            else
            {
                // A blank box simply rebinds the master table.
                bindingSource1.DataSource = G_dTable;
            }
            this.isSearch = true;
            btn_Filter_Data.Focus();
        }

        private void panelControl2_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the search box 5 pixels in and 100 pixels narrower than the panel; at the
            // default width of 523 it becomes 423 wide.
            buttonEdit1.Left = 5;
            buttonEdit1.Width = this.panelControl2.Width - 100;
        }

        #endregion
        #region 业务处理方法
        /// <summary>
        /// 初始化留言
        /// </summary>
        public void InitialLeaveWords()
        {
            // Public entry point that loads the default three-day list.
            readObject();
        }

        /// <summary>
        /// 初始化datatable
        /// </summary>
        /// <returns></returns>
        private DataTable InitData()
        {
            // Builds eleven string columns in the order the grid and the index-based code expect:
            // 0 Empty through 10 Marker, with guid at 8.
            data = new DataTable("ColumnsTable"); //Create DataTable
            data.BeginInit(); // 初始化
            AddColumn(data, "Empty", System.Type.GetType("System.String"));
            AddColumn(data, "users", System.Type.GetType("System.String"));
            AddColumn(data, "from", System.Type.GetType("System.String"));
            AddColumn(data, "title", System.Type.GetType("System.String"));
            AddColumn(data, "content", System.Type.GetType("System.String"));
            AddColumn(data, "date", System.Type.GetType("System.String"));
            AddColumn(data, "ID", System.Type.GetType("System.String"));
            AddColumn(data, "jid", System.Type.GetType("System.String"));

            DataColumn dcGUID = new DataColumn("guid", System.Type.GetType("System.String"));
            dcGUID.Caption = "guid";
            dcGUID.ReadOnly = false;
            data.Columns.Add(dcGUID);

            // The guid key is what lets Rows.Find detect a message already in the table; Find
            // throws on a table without a primary key.
            data.PrimaryKey = new DataColumn[] { dcGUID };  //设置主键       

            AddColumn(data, "group", System.Type.GetType("System.String"));
            AddColumn(data, "Marker", System.Type.GetType("System.String"));
            data.EndInit(); // 完成初始化
            return data;
        }

        private void AddColumn(DataTable data, string name, System.Type type)
        {
            // Columns added through this overload are writable.
            AddColumn(data, name, type, false);
        }

        private void AddColumn(DataTable data, string name, System.Type type, bool ro)
        {
            DataColumn dc = new DataColumn(name, type);
            dc.Caption = name;
            dc.ReadOnly = ro;
            data.Columns.Add(dc);
        }

        public void readObject()
        {
            // A fresh table replaces the old one, so rows pushed since the last load are dropped
            // unless the server returns them.
            this.G_dTable = this.InitData();
            // Defaults reused for every row: labelid ("0") fills the hidden ID column and
            // markertype ("1") fills the group column.
            string flag = "0";
            string markertype = "1";
            string Marker = "0";
            string labelid = "0";
            string cityIp = "";
            string username = "Web用户";

            DevExpress.Utils.WaitDialogForm dlg = null;
            int count = 0;
            try
            {

                // The window is the last three days up to now, measured in clock time rather than
                // whole days.
                DateTime starttime = DateTime.Now.AddDays(-3);
                DateTime overtime = DateTime.Now;
                string sCompanyID = Util.MyUser.CompanyID.ToString();
                DataTable dtServiceLeaveWord = AgentReportsHandler.QueryLeavewordByJID(sCompanyID, starttime, overtime, AgsConnection.CurrentAgsConnection.MyJid.Bare);
                this.dicLeaveWords.Clear();

                if (dtServiceLeaveWord != null && dtServiceLeaveWord.Rows.Count > 0)
                {
                    // Kept for addLeaveWord, which copies this schema.
                    ListLeaveWords = dtServiceLeaveWord;
                    // The wait dialog is created only when rows came back, which is why the catch
                    // checks it for null.
                    dlg = new DevExpress.Utils.WaitDialogForm("正在加载数据,请稍等.....");
                    for (int i = 0; i < dtServiceLeaveWord.Rows.Count; i++)
                    {
                        // Status comes from the server row. operatetype "0" with no response time
                        // means unread ("0"), and operatetype "1" with none means read ("1"). Any
                        // response time or any other operatetype means answered ("2"). Marker is
                        // "1" for the first two cases and "0" when answered; for example,
                        // operatetype "1" with an empty AgentResponseTime gives flag "1" and
                        // Marker "1".
                        if (dtServiceLeaveWord.Rows[i]["operatetype"].ToString().Equals("0") && dtServiceLeaveWord.Rows[i]["AgentResponseTime"].ToString().Equals(""))
                        {
                            flag = "0";
                            Marker = "1";
                        }
                        else if (dtServiceLeaveWord.Rows[i]["operatetype"].ToString().Equals("1") && dtServiceLeaveWord.Rows[i]["AgentResponseTime"].ToString().Equals(""))
                        {
                            flag = "1";
                            Marker = "1";
                        }
                        else
                        {
                            flag = "2";
                            Marker = "0";
                        }
                        // Location text is the city followed by the IP in brackets, e.g. City "C"
                        // and IP "N" give "C[N]"; when both are empty it becomes "未知".
                        cityIp = dtServiceLeaveWord.Rows[i]["City"].ToString();
                        if (dtServiceLeaveWord.Rows[i]["IP"] != null && dtServiceLeaveWord.Rows[i]["IP"].ToString() != "")
                        {
                            cityIp += "[" + dtServiceLeaveWord.Rows[i]["IP"] + "]";
                        }
                        if (string.IsNullOrEmpty(cityIp))
                        {
                            cityIp = "未知";
                        }
                        // Reset for each row so a row without a name does not inherit the previous
                        // row's name.
                        username = "Web用户";
                        if (dtServiceLeaveWord.Rows[i]["Name"] != null && dtServiceLeaveWord.Rows[i]["Name"].ToString() != "")
                        {
                            username = dtServiceLeaveWord.Rows[i]["Name"].ToString();
                        }
                        // Rows with an empty ID, or an ID already in the table, are skipped; this
                        // also keeps dicLeaveWords.Add from meeting a duplicate key.
                        if (dtServiceLeaveWord.Rows[i]["ID"] != null && !dtServiceLeaveWord.Rows[i]["ID"].ToString().Equals("") && G_dTable.Rows.Find(dtServiceLeaveWord.Rows[i]["ID"].ToString()) == null)
                        {
                            // Values follow the InitData column order; the date keeps the server's
                            // text form.
                            G_dTable.Rows.Add(new object[] { 
                            flag,
                            username,                             
                            cityIp, 
                            dtServiceLeaveWord.Rows[i]["Topic"].ToString(), 
                            dtServiceLeaveWord.Rows[i]["Contents"].ToString(), 
                            dtServiceLeaveWord.Rows[i]["STime"].ToString(), 
                            labelid, 
                            dtServiceLeaveWord.Rows[i]["AssignAgentJID"],
                            dtServiceLeaveWord.Rows[i]["ID"].ToString(),
                            markertype, Marker});
                            dicLeaveWords.Add(dtServiceLeaveWord.Rows[i]["ID"].ToString(), dtServiceLeaveWord.Rows[i]);
                        }
                    }
                    // The dialog stays up at least half a second; SelectRow(1) then selects row
                    // handle 1, the second data row.
                    System.Threading.Thread.Sleep(500);
                    dlg.Close();
                    this.gv_UcLeaverword.SelectRow(1);

                    // The reported count is the server row count, which can exceed the rows listed
                    // when some were skipped.
                    count = dtServiceLeaveWord.Rows.Count;
                }
                // Binds even when there are no results, showing an empty table, and clears any
                // grid column filters.
                bindingSource1.DataSource = G_dTable;
                this.gv_UcLeaverword.ClearColumnsFilter();
            }
            catch
            {
                // Any failure during loading is swallowed; the dialog is closed and the reported
                // count stays 0.
                if (dlg != null)
                    dlg.Close();
            }
            // Marks the default list as loaded whether or not the load succeeded.
            needUpdate = false;
            if (currentlyDataNumEventArgs != null)
                currentlyDataNumEventArgs(count);
        }
        /// <summary>
        /// 客服收到离线留言消息
        /// </summary>
        /// <param name="strXML"></param>
        public DataRow addLeaveWord(string strXML)
        {
            // Parses one pushed message whose root element is ServiceRequest; any missing child
            // element becomes an empty string.
            if (string.IsNullOrEmpty(strXML))
                return null;
            DataRow newRow = null;
            // Before any non-empty load there is no server schema, so only a detached six-column
            // row is built and returned. That row is not added to the grid, no count event is
            // raised, and XML errors on this path reach the caller.
            if (ListLeaveWords == null)
            {
                newRow = new DataTable()
                {
                    Columns = { "ID", "Name", "Topic", "AssignAgentJID", "STime", "Contents" }
                }.NewRow();
                XmlDocument doc = new XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.LoadXml(strXML);
                XmlNode node = doc.SelectSingleNode("ServiceRequest");

                newRow["ID"] = node.SelectSingleNode("LID") == null ? "" : node.SelectSingleNode("LID").InnerText;
                newRow["Name"] = node.SelectSingleNode("Name") == null ? "" : node.SelectSingleNode("Name").InnerText;
                newRow["Topic"] = node.SelectSingleNode("Topic") == null ? "" : node.SelectSingleNode("Topic").InnerText;
                newRow["AssignAgentJID"] = node.SelectSingleNode("AssignAgentJID") == null ? "" : node.SelectSingleNode("AssignAgentJID").InnerText;
                newRow["STime"] = node.SelectSingleNode("STime") == null ? "" : node.SelectSingleNode("STime").InnerText;
                newRow["Contents"] = node.SelectSingleNode("Contents") == null ? "" : node.SelectSingleNode("Contents").InnerText;

                return newRow;
            }

            else
            {
                try
                {
                    // NewRow only creates a row with the server schema; the row is never added to
                    // ListLeaveWords but is stored in dicLeaveWords for the detail view. A column
                    // missing from that schema throws and, like bad XML, makes the method return
                    // null.
                    newRow = ListLeaveWords.NewRow();
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(strXML);
                    XmlNode node = doc.SelectSingleNode("ServiceRequest");
                    newRow["ID"] = node.SelectSingleNode("LID") == null ? "" : node.SelectSingleNode("LID").InnerText;
                    newRow["STime"] = node.SelectSingleNode("STime") == null ? "" : node.SelectSingleNode("STime").InnerText;
                    newRow["Name"] = node.SelectSingleNode("Name") == null ? "" : node.SelectSingleNode("Name").InnerText;
                    newRow["Topic"] = node.SelectSingleNode("Topic") == null ? "" : node.SelectSingleNode("Topic").InnerText;
                    newRow["Contents"] = node.SelectSingleNode("Contents") == null ? "" : node.SelectSingleNode("Contents").InnerText;
                    newRow["Email"] = node.SelectSingleNode("Email") == null ? "" : node.SelectSingleNode("Email").InnerText;
                    newRow["Tel"] = node.SelectSingleNode("Tel") == null ? "" : node.SelectSingleNode("Tel").InnerText;
                    newRow["IM"] = node.SelectSingleNode("IM") == null ? "" : node.SelectSingleNode("IM").InnerText;
                    newRow["AssignType"] = node.SelectSingleNode("AssignType") == null ? "" : node.SelectSingleNode("AssignType").InnerText;
                    newRow["AssignAgentJID"] = node.SelectSingleNode("AssignAgentJID") == null ? "" : node.SelectSingleNode("AssignAgentJID").InnerText;
                    newRow["AgentReceiveTime"] = node.SelectSingleNode("AgentReceiveTime") == null ? "" : node.SelectSingleNode("AgentReceiveTime").InnerText;
                    newRow["AgentResponseTime"] = node.SelectSingleNode("AgentResponseTime") == null ? "" : node.SelectSingleNode("AgentResponseTime").InnerText;
                    newRow["ResponseText"] = node.SelectSingleNode("ResponseText") == null ? "" : node.SelectSingleNode("ResponseText").InnerText;
                    newRow["operatetype"] = node.SelectSingleNode("operatetype") == null ? "" : node.SelectSingleNode("operatetype").InnerText;
                    newRow["City"] = node.SelectSingleNode("City") == null ? "" : node.SelectSingleNode("City").InnerText;
                    newRow["IP"] = node.SelectSingleNode("IP") == null ? "" : node.SelectSingleNode("IP").InnerText;

                    string flag = "0";
                    string markertype = "1";
                    string Marker = "0";
                    string labelid = "0";
                    string cityIp = "";
                    string username = "Web用户";
                    // Same status rules as readObject.
                    if (newRow["operatetype"].ToString().Equals("0") && newRow["AgentResponseTime"].ToString().Equals(""))
                    {
                        flag = "0";
                        Marker = "1";
                    }
                    else if (newRow["operatetype"].ToString().Equals("1") && newRow["AgentResponseTime"].ToString().Equals(""))
                    {
                        flag = "1";
                        Marker = "1";
                    }
                    else
                    {
                        flag = "2";
                        Marker = "0";
                    }

                    cityIp = newRow["City"].ToString();
                    if (newRow["IP"] != null && newRow["IP"].ToString() != "")
                    {
                        cityIp += "[" + newRow["IP"] + "]";
                    }
                    if (string.IsNullOrEmpty(cityIp))
                    {
                        cityIp = "未知";
                    }
                    if (newRow["Name"] != null && newRow["Name"].ToString() != "")
                    {
                        username = newRow["Name"].ToString();
                    }
                    string guid = newRow["ID"].ToString();
                    // Same duplicate check as readObject; a repeated LID still returns the parsed
                    // row but adds nothing.
                    if (newRow["ID"] != null && !newRow["ID"].ToString().Equals("") && G_dTable.Rows.Find(newRow["ID"].ToString()) == null)
                    {
                        G_dTable.Rows.Add(new object[] { 
                            flag,
                            username,                             
                            cityIp, 
                            newRow["Topic"].ToString(), 
                            newRow["Contents"].ToString(), 
                            newRow["STime"].ToString(), 
                            labelid, 
                            newRow["AssignAgentJID"],
                            guid,
                            markertype, Marker});
                        dicLeaveWords.Add(newRow["ID"].ToString(), newRow);
                    }
                    // Rebinding shows the full table and drops any keyword search result or column
                    // filter in effect.
                    bindingSource1.DataSource = G_dTable;
                    this.gv_UcLeaverword.ClearColumnsFilter();
                }
                catch (Exception)
                {

                    return null;
                }
                // Unlike readObject, the count reported here is the number of rows now in
                // G_dTable.
                if (currentlyDataNumEventArgs != null)
                    currentlyDataNumEventArgs(G_dTable.Rows.Count);
                return newRow;
            }
        }

        public void addObject(OfflineMessage lineMessage)
        {
            try
            {
                // Before the first load creates G_dTable, nothing is added apart from the log
                // line.
                if (this.G_dTable != null)
                {
                    if (lineMessage != null)
                    {
                        string s = lineMessage.ServiceRequestInfo.RequestID.ToString();
                        Guid a = lineMessage.ServiceRequestInfo.RequestID;

                        if (!a.ToString().Equals("") && G_dTable.Rows.Find(lineMessage.ServiceRequestInfo.RequestID) == null)
                        {
                            // Pushed messages start unread ("0") with marker "0" and ID "0". The
                            // group cell is "0" for OutLeaveMessage and "1" otherwise, which
                            // customFilter filters on. No dicLeaveWords entry is made, so clicking
                            // such a row neither marks it read nor shows details.
                            this.G_dTable.Rows.Add(new object[]{"0",
                                            lineMessage.ServiceRequestInfo.UserLogonInfo.NickName, 
                                            lineMessage.ServiceRequestInfo.UserLogonInfo.Region+lineMessage.ServiceRequestInfo.UserLogonInfo.NetworkType,
                                            lineMessage.ServiceRequestInfo.Subject,
                                            lineMessage.ServiceRequestInfo.RequestDetail,
                                            lineMessage.ServiceRequestInfo.RequestDatatime.ToString(),
                                            "0",
                                            lineMessage.ServiceRequestInfo.UserLogonInfo.UserJid,
                                            lineMessage.ServiceRequestInfo.RequestID,
                                            lineMessage.MsgGroupType.ToString().Equals(OfflineMsgGroupType.OutLeaveMessage.ToString())?"0":"1","0"});
                        }
                    }
                }
                // If lineMessage is null, this line throws and the empty catch swallows the
                // exception.
                Util.WriterLog("增加留言到列表，" + DateTime.Now.ToString() + " ，留言时间：" + lineMessage.ServiceRequestInfo.RequestDatatime.ToString() + "，留言内容：" + lineMessage.ServiceRequestInfo.RequestDetail, "留言.log");
            }
            catch { }
        }
        /// <summary>
        /// 根据留言类型，显示不同的数据
        /// </summary>
        /// <param name="msgType"></param>
        public void customFilter(OfflineMsgType msgType, OfflineMsgGroupType groupType)
        {

            // Resets to the full table with no filters and an empty search box before applying the
            // filters for the chosen type.
            string type = msgType.ToString();
            customFilter();
            this.buttonEdit1.Text = "";
            string gv_ID = "ID";
            string group = "group";
            // Outside messages are group "0" and all others "1", matching what addObject writes;
            // readObject gives every loaded row "1".
            if (groupType.ToString().Equals(OfflineMsgGroupType.OutLeaveMessage.ToString()))
            {
                this.gv_UcLeaverword.OptionsFilter.UseNewCustomFilterDialog = true;
                this.gv_UcLeaverword.Columns[group].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, null, "[group] =0", "外部留言");
            }
            else
            {
                this.gv_UcLeaverword.OptionsFilter.UseNewCustomFilterDialog = true;
                this.gv_UcLeaverword.Columns[group].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, null, "[group] =1", "内部留言");
            }
            // Audio and video filter the hidden ID column on 2 and 1. Text and any other type only
            // reload, and only when needUpdate is set; readObject also clears column filters,
            // including the group filter set above.
            switch (type)
            {
                case "TextMsg":
                    if (this.needUpdate)
                    {
                        this.readObject();
                    }
                    break;
                case "AudioMsg":
                    this.gv_UcLeaverword.OptionsFilter.UseNewCustomFilterDialog = true;
                    this.gv_UcLeaverword.Columns[gv_ID].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, null, "[ID] =2", "语音留言");
                    break;
                case "VideoMsg":
                    this.gv_UcLeaverword.OptionsFilter.UseNewCustomFilterDialog = true;
                    this.gv_UcLeaverword.Columns[gv_ID].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, null, "[ID] =1", "视频留言");
                    break;
                default:
                    if (this.needUpdate)
                    {
                        this.readObject();
                    }
                    break;

            }
            // DataRowCount counts only rows passing the filters, so an empty filtered view clears
            // the detail control.
            if (this.gv_UcLeaverword.DataRowCount == 0)
            {
                inputs.clearWebB();
            }
            this.gv_UcLeaverword.OptionsFilter.ShowAllTableValuesInFilterPopup = false;
        }

        public void updLeaveWord(string guid)
        {
            // Marks every grid row with this guid as answered ("2").
            for (int i = 0; i < gv_UcLeaverword.RowCount; i++)
            {
                if (gv_UcLeaverword.GetDataRow(i) != null && gv_UcLeaverword.GetDataRow(i)[8].ToString().Equals(guid))
                {
                    gv_UcLeaverword.SetRowCellValue(i, gv_UcLeaverword.Columns[0], "2");

                    // After a search, the grid may show an imported copy, so the master row is
                    // found with a resource-built filter and updated too. This expects the guid to
                    // be in G_dTable.
                    if (this.isSearch)
                    {
                        DataRow[] resultDay = null;
                        resultDay = G_dTable.Select(global::SydeTix.Properties.Resources.filter_guid + guid + "'");
                        resultDay[0][0] = "2";
                    }

                }
            }
        }

        public void customFilter()
        {
            // Restores the full master table and removes every column filter.
            bindingSource1.DataSource = G_dTable;
            this.gv_UcLeaverword.ClearColumnsFilter();
        }

        #endregion

        private void gv_UcLeaverword_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all rows; multi-select is enabled in the designer.
            if (e.Control && e.KeyCode == Keys.A)
            {
                gv_UcLeaverword.SelectAll();
            }
        }

        private void btnQuery_Leaveword_Click(object sender, EventArgs e)
        {
            // The Today option matches none of the branches below, so both ends stay at now and
            // become today once truncated.
            DateTime sTime = DateTime.Now;
            DateTime eTime = DateTime.Now; ;
            if (rbtnDateTime_Leaveword.Checked)
            {
                sTime = StartTime_Leaveword.DateTime;
                eTime = FinishTime_Leaveword.DateTime;
                // Only the date parts are compared, so equal days pass.
                if (Convert.ToDateTime(sTime.ToShortDateString()) > Convert.ToDateTime(eTime.ToShortDateString()))
                {
                    MessageBox.Show("结束时间必须大于等于开始时间", "提示");
                    return;
                }
            }

            else if (rbtnWeek_Leaveword.Checked)
            {
                // GetCWeek gives 1 for Monday up to 7 for Sunday, so the range covers Monday to
                // Sunday of the current week. On a Wednesday (3), sTime is now minus 2 days and
                // eTime is now plus 4.
                int result = GetCWeek(DateTime.Now.DayOfWeek.ToString());
                sTime = DateTime.Now.AddDays(-result + 1);
                eTime = DateTime.Now.AddDays(7 - result);
            }

            else if (rbtnMonth_Leaveword.Checked)
            {
                // Runs from the first day of this month to its last; on the 15th, sTime is 14 days
                // back and eTime is one month after sTime minus one day.
                sTime = DateTime.Now.AddDays(1 - DateTime.Now.Day);
                eTime = sTime.AddMonths(1).AddDays(-1);
            }
            // Both ends are cut to midnight and the end is moved one day later, so the whole last
            // day is included; Today thus queries from today 00:00 to tomorrow 00:00.
            sTime = Convert.ToDateTime(sTime.ToShortDateString());
            eTime = Convert.ToDateTime(eTime.AddDays(1).ToShortDateString());
            string sCompanyID = Util.MyUser.CompanyID.ToString();
            DataTable dtServiceLeaveWord = AgentReportsHandler.QueryLeavewordByJID(sCompanyID, sTime, eTime, AgsConnection.CurrentAgsConnection.MyJid.Bare);
            int temp = 0;
            // Clears the existing table instead of replacing it, so the binding and primary key
            // stay. Rows are then rebuilt with the same rules as readObject.
            this.G_dTable.Rows.Clear();
            this.dicLeaveWords.Clear();
            if (dtServiceLeaveWord != null && dtServiceLeaveWord.Rows.Count > 0)
            {
                temp = dtServiceLeaveWord.Rows.Count;
                string flag = "0", markertype = "1", Marker = "0", labelid = "0", cityIp = "", username = "Web用户";
                for (int i = 0; i < dtServiceLeaveWord.Rows.Count; i++)
                {
                    if (dtServiceLeaveWord.Rows[i]["operatetype"].ToString().Equals("0") && dtServiceLeaveWord.Rows[i]["AgentResponseTime"].ToString().Equals(""))
                    {
                        flag = "0";
                        Marker = "1";
                    }
                    else if (dtServiceLeaveWord.Rows[i]["operatetype"].ToString().Equals("1") && dtServiceLeaveWord.Rows[i]["AgentResponseTime"].ToString().Equals(""))
                    {
                        flag = "1";
                        Marker = "1";
                    }
                    else
                    {
                        flag = "2";
                        Marker = "0";
                    }
                    cityIp = dtServiceLeaveWord.Rows[i]["City"].ToString();
                    if (dtServiceLeaveWord.Rows[i]["IP"] != null && dtServiceLeaveWord.Rows[i]["IP"].ToString() != "")
                    {
                        cityIp += "[" + dtServiceLeaveWord.Rows[i]["IP"] + "]";
                    }
                    if (string.IsNullOrEmpty(cityIp))
                    {
                        cityIp = "未知";
                    }
                    username = "Web用户";
                    if (dtServiceLeaveWord.Rows[i]["Name"] != null && dtServiceLeaveWord.Rows[i]["Name"].ToString() != "")
                    {
                        username = dtServiceLeaveWord.Rows[i]["Name"].ToString();
                    }
                    if (dtServiceLeaveWord.Rows[i]["ID"] != null && !dtServiceLeaveWord.Rows[i]["ID"].ToString().Equals("") && G_dTable.Rows.Find(dtServiceLeaveWord.Rows[i]["ID"].ToString()) == null)
                    {
                        G_dTable.Rows.Add(new object[] { 
                            flag,
                            username,                             
                            cityIp, 
                            dtServiceLeaveWord.Rows[i]["Topic"].ToString(), 
                            dtServiceLeaveWord.Rows[i]["Contents"].ToString(), 
                            dtServiceLeaveWord.Rows[i]["STime"].ToString(), 
                            labelid, 
                            dtServiceLeaveWord.Rows[i]["AssignAgentJID"],
                            dtServiceLeaveWord.Rows[i]["ID"].ToString(),
                            markertype, Marker});
                        dicLeaveWords.Add(dtServiceLeaveWord.Rows[i]["ID"].ToString(), dtServiceLeaveWord.Rows[i]);
                    }
                }
                // There is no wait dialog here, but the half-second pause and the selection of row
                // handle 1 match readObject.
                System.Threading.Thread.Sleep(500);
                this.gv_UcLeaverword.SelectRow(1);
            }

            string queryNameType = "";
            if (cmb_Leaveword.SelectedItem != null)
            {
                queryNameType = cmb_Leaveword.SelectedItem.ToString().Trim();
            }
            // Escapes the keyword for a DataView LIKE pattern: wildcards and brackets are wrapped
            // in brackets and quotes are doubled. For example, "50%" becomes "50[%]", "a[b"
            // becomes "a[[]b" and "O'K" becomes "O''K".
            string queryContent = txt_Leaveword.Text.Trim().Replace("[", "[[ ").Replace("]", " ]]").Replace("*", "[*]").Replace("%", "[%]").Replace("[[ ", "[[]").Replace("]]", "[]]").Replace("'", "''");
            if (queryContent != "")
            {
                // The combo item picks the column to search: customer name, subject or content.
                // The blank item, or an empty keyword, removes the filter.
                if (queryNameType == "客户名称")
                {
                    // The filter is set on G_dTable's DefaultView, which the grid reads through
                    // the BindingSource.
                    G_dTable.DefaultView.RowFilter = " users  like '%" + queryContent + "%' ";
                    G_dTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
                }
                else if (queryNameType == "主题")
                {
                    G_dTable.DefaultView.RowFilter = " title  like '%" + queryContent + "%' ";
                    G_dTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
                }
                else if (queryNameType == "内容")
                {
                    G_dTable.DefaultView.RowFilter = " content  like '%" + queryContent + "%' ";
                    G_dTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
                }
                else
                    G_dTable.DefaultView.RowFilter = "";
            }
            else
                G_dTable.DefaultView.RowFilter = "";

            bindingSource1.DataSource = G_dTable;
            this.gv_UcLeaverword.ClearColumnsFilter();
            // Flags that the table no longer holds the default list, so the next text or default
            // customFilter call reloads it.
            needUpdate = true;
            // Reports the server row count, including rows skipped as duplicates.
            if (currentlyDataNumEventArgs != null)
                currentlyDataNumEventArgs(temp);
        }
        private int GetCWeek(string eweek)
        {
            // Compares names case-insensitively; a name that is not found returns 0.
            int cWeek = 0;
            for (int i = 0; i < Eweek.Length; i++)
            {
                if (Eweek[i].ToUpper() == eweek.ToUpper())
                {
                    cWeek = Cweek[i];
                    break;
                }
            }
            return cWeek;
        }
        #region 代理

        /// <summary>
        /// Signature of currentlyDataNumEventArgs; the count passed differs by caller, as noted
        /// where each one raises it.
        /// </summary>
        public delegate void currentlyDataNumEventHandler(int dataNum);

        #endregion
    }
}
