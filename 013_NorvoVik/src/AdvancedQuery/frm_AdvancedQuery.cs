/*
 * Drives a history query window that browses stored chat and service-request records by friend,
 * with paging and HTML export. Checking a scope box shows its tab and loads that tab's friend tree
 * or request grid. Clicking a friend node or grid row runs page 1 of the query and writes the
 * returned HTML into that tab's browser, whose Tag keeps the queried ID for later paging and
 * export. Each tab page keeps its own paging state as strings: Tooltip holds the current page and
 * Tag the page count, which the shared combo and caption mirror. Admins get a side tree of agents
 * whose selection replaces their own jid in every query, through GetMyJid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxdaVia;
using DataHandler;
using System.Data;
using System.Collections;
using DataHandler.DCService;
using DataHandler.OnlineService;

namespace NorvoVik.AdvancedQuery
{
    public partial class frm_AdvancedQuery : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Tab whose browser the paging buttons and export act on; for the Skype tab the inner
        /// sub-tab is resolved separately each time.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage m_CurrTabPage = null;
        /// <summary>
        /// Set once in the constructor; decides whether the agent side tree is shown and whether
        /// its selection overrides the querying jid.
        /// </summary>
        private bool m_IsAdmin = false;
        /// <summary>
        /// Single open window handed out by GetInstance and cleared when the form closes, so the
        /// next call builds a new one.
        /// </summary>
        private static frm_AdvancedQuery m_Instance = null;
        /// <summary>
        /// Private so windows come only through GetInstance. The admin flag is stored before Init
        /// runs because Init reads it to show the side panel and load the agent tree.
        /// </summary>
        private frm_AdvancedQuery(bool isAdmin)
        {
            InitializeComponent();
            // Subscribing here closes this window when the main form raises its close event.
            Util.OnMainFormClose += new Util.MainFormClose(Util_OnMainFormClose);
            m_IsAdmin = isAdmin;
            Init();
        }

        private void Util_OnMainFormClose()
        {
            this.Close();
        }

        /// <summary>
        /// Returns the live window, creating it on first use. The isAdmin argument matters only at
        /// creation; later calls with a different flag get the existing window unchanged.
        /// </summary>
        public static frm_AdvancedQuery GetInstance(bool isAdmin)
        {
            if (m_Instance == null)
            {
                m_Instance = new frm_AdvancedQuery(isAdmin);
            }
            m_Instance.Activate();
            return m_Instance;
        }

        private void frm_AdvancedQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releasing the reference lets GetInstance build a fresh window after this one closes,
            // instead of returning a disposed form.
            m_Instance = null;
        }

        /// <summary>
        /// Shared by all five scope boxes: each box's Tag holds a DataType member name, parsed here
        /// to pick the tab. Any failure in the parse or in the friend-list load that follows is
        /// swallowed, leaving the tab state as far as it got.
        /// </summary>
        private void chkAgent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SelectQueryCheckBox((DataType)Enum.Parse(typeof(DataType), ((Control)sender).Tag.ToString()), ((DevExpress.XtraEditors.CheckEdit)sender).Checked);
            }
            catch (Exception)
            { }
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables the date pickers first, then seeds them. Turning the range on
            // sets both to now; turning it off blanks their text so every query passes empty begin
            // and end strings.
            SelectDateCheckBox();
            if (chkDate.Checked)
                dateEnd.DateTime = dateBegin.DateTime = DateTime.Now;
            else
                dateEnd.Text = dateBegin.Text = string.Empty;
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Tracks the new tab, then rebuilds the page combo from that tab's stored page count,
            // which is the "0" set by ShowTabPage or the count stored by a first-page query.
            m_CurrTabPage = e.Page;
            FillPages(int.Parse(((Control)e.Page).Tag.ToString()));
            // The Skype tab's paging lives on its selected inner sub-tab, so that page's numbers
            // are shown instead of the outer one's.
            if (m_CurrTabPage == SkypePage)
                ShowPageIndex(subSkypeTabControl.SelectedTabPage);
            else
                ShowPageIndex(m_CurrTabPage);
        }

        /// <summary>
        /// The five paging buttons only name a move; FindPageIndex works out the page number and
        /// reruns the query for the current tab.
        /// </summary>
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

        private void dateEnd_EditValueChanged(object sender, EventArgs e)
        {
            // Both date handlers apply the same clamp, so whichever picker changes, the end never
            // stays before the begin: moving begin past end drags end forward to match, and
            // picking an end earlier than begin snaps it back.
            if (dateEnd.DateTime < dateBegin.DateTime)
            {
                dateEnd.DateTime = dateBegin.DateTime;
            }
        }

        private void dateBegin_EditValueChanged(object sender, EventArgs e)
        {
            if (dateEnd.DateTime < dateBegin.DateTime)
            {
                dateEnd.DateTime = dateBegin.DateTime;
            }
        }

        private void treeAgent_Click(object sender, EventArgs e)
        {
            // Only level-1 nodes are agents; level 0 holds department headers from
            // ShowAgentFriendList. The node Name is stored on the browser Tag so paging and export
            // reuse the same peer.
            if(treeAgent.SelectedNode!=null&&treeAgent.SelectedNode.Level==1)
            {
                // The combo and caption are cleared before the query; the first-page call refills
                // them from the returned count.
                cmbPageIndex.Properties.Items.Clear();
                txtcaption.Text = "";
                webAgent.Tag = treeAgent.SelectedNode.Name;
                AgentFindRecord(treeAgent.SelectedNode.Name, 1, webAgent);
            }
        }

        private void treeQQ_Click(object sender, EventArgs e)
        {
            // QQ friends and groups sit at level 2, below a bound-QQ root and its friend or group
            // folder; QQFindRecord uses the folder's position to choose friend chat or group
            // messages.
            if(treeQQ.SelectedNode!=null&&treeQQ.SelectedNode.Level==2)
            {
                cmbPageIndex.Properties.Items.Clear();
                txtcaption.Text = "";
                webQQ.Tag = treeQQ.SelectedNode.Name;
                QQFindRecord(treeQQ.SelectedNode.Name, 1, webQQ);
            }
        }

        private void treeMainList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only level-1 nodes are agents under department headers. Picking one changes what
            // GetMyJid returns, so the open tab's friend list is reloaded for that agent and its
            // old results are blanked; the agent tab has no branch here.
            if (treeMainList.SelectedNode != null && treeMainList.SelectedNode.Level == 1)
            {
                cmbPageIndex.Properties.Items.Clear();
                txtcaption.Text = "";
                //清空查询结果
                if (m_CurrTabPage == QQpage)
                {
                    // Passing true goes through ShowTabPage, which resets paging and reloads the
                    // QQ tree for the newly chosen agent.
                    SelectQueryCheckBox(DataType.AgentToQQ, true);
                    webQQ.DocumentText = string.Empty;
                }
                if (m_CurrTabPage == SkypePage)
                {
                    SelectQueryCheckBox(DataType.AgentToSkype, true);
                    webSkype.DocumentText = string.Empty;
                    webSkypeCall.DocumentText = string.Empty;
                }
                if (m_CurrTabPage == ImPage)
                {
                    SelectQueryCheckBox(DataType.AgentToIm, true);
                    webIM.DocumentText = string.Empty;
                }
                if (m_CurrTabPage == ServicePage)
                {
                    SelectQueryCheckBox(DataType.AgentToWebClient, true);
                    webService.DocumentText = string.Empty;
                }
            }
        }

        private void treeSkype_Click(object sender, EventArgs e)
        {
            // Skype friends sit at level 1 under their bound Skype account. Both browsers take the
            // same peer so either sub-tab can page or export it, and the query goes to whichever
            // sub-tab is open.
            if (treeSkype.SelectedNode != null && treeSkype.SelectedNode.Level == 1)
            {
                cmbPageIndex.Properties.Items.Clear();
                txtcaption.Text = "";
                webSkype.Tag = treeSkype.SelectedNode.Name;
                webSkypeCall.Tag = treeSkype.SelectedNode.Name;
                SkypeFindRecord(treeSkype.SelectedNode.Name, 1, subSkypeTabControl.SelectedTabPage == SubpageCallList ? webSkypeCall : webSkype, subSkypeTabControl.SelectedTabPage);
            }
        }

        private void subSkypeTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Text and voice sub-tabs keep separate paging state, so switching only redisplays
            // that sub-tab's numbers without querying.
            ShowPageIndex(subSkypeTabControl.SelectedTabPage);
        }

        private void treeIM_Click(object sender, EventArgs e)
        {
            // IM friends are level-1 nodes under an IM-type header built by ShowIMFriendList.
            if(treeIM.SelectedNode!=null && treeIM.SelectedNode.Level==1)
            {
                cmbPageIndex.Properties.Items.Clear();
                txtcaption.Text = "";
                webIM.Tag = treeIM.SelectedNode.Name;
                IMFindRecord(treeIM.SelectedNode.Name, 1, webIM);
            }
        }

        private void gridControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks on a real row count; a negative focused handle means no data row is
            // focused.
            if (e.Button== MouseButtons.Left && gridView1.RowCount > 0 && gridView1.FocusedRowHandle >= 0)
            {
                cmbPageIndex.Properties.Items.Clear();
                txtcaption.Text = "";
                // Column 0 is RequestID, as built by ShowServiceRequestList; concatenating with an
                // empty string turns a null cell into an empty ID rather than throwing.
                webService.Tag = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns[0]) + "";
                //记录请求
                ServiceFindRecord(webService, 1, webService.Tag.ToString());
            }
        }

        /// <summary>
        /// Exports whichever browser belongs to the open tab; on the Skype tab the open sub-tab
        /// picks the text or voice browser.
        /// </summary>
        private void butSaveToFile_Click(object sender, EventArgs e)
        {
            //导出当前页面
            if (m_CurrTabPage == AgentPage)
                SaveToFile(webAgent, m_CurrTabPage);
            if (m_CurrTabPage == QQpage)
                SaveToFile(webQQ, m_CurrTabPage);
            if (m_CurrTabPage == SkypePage)
                SaveToFile(subSkypeTabControl.SelectedTabPage == SubpageSkypeList ? webSkype : webSkypeCall, subSkypeTabControl.SelectedTabPage);
            if (m_CurrTabPage == ImPage)
                SaveToFile(webIM, m_CurrTabPage);
            if (m_CurrTabPage == ServicePage)
                SaveToFile(webService, m_CurrTabPage);
        }

        #region 方法

        private void Init()
        {
            // The agent side tree is only for admins; non-admins always query under their own jid.
            panelSide.Visible = m_IsAdmin;
            // Matches the pickers to the unchecked date box so the form starts with no date limit.
            SelectDateCheckBox();
            //管理员，加载好友列表
            if(m_IsAdmin)
            {
                ShowAgentFriendList(treeMainList);
            }
            //显示内部记录
            SelectQueryCheckBox(DataType.AgentToAgent, true);
            // Set by hand here because paging and export read m_CurrTabPage before the user has
            // switched tabs.
            m_CurrTabPage = AgentPage;
        }
        /// <summary>
        /// 控制时间checkbox
        /// </summary>
        private void SelectDateCheckBox()
        {
            //时间范围款
            dateBegin.Enabled = dateEnd.Enabled = chkDate.Checked;
        }
        /// <summary>
        /// 控制TABCOntrol
        /// </summary>
        private void SelectQueryCheckBox(DataType type, bool chk)
        {
            // Each branch pairs one DataType with one tab page. Unchecking clears the browser Tag
            // holding the last queried peer and hides the tab; checking shows it and reloads its
            // list.
            switch (type)
            {
                case DataType.AgentToAgent://坐席之间的聊天
                    {
                        if (!chk)
                        {
                            webAgent.Tag = string.Empty;//用于标记，查询的jid
                            HideTabPage(AgentPage, type);
                        }
                        else
                            ShowTabPage(AgentPage, type);
                        break;
                    }
                case DataType.AgentToWebClient://web服务请求记录
                    {
                        if (!chk)
                        {
                            webService.Tag = string.Empty;
                            HideTabPage(ServicePage, type);
                        }
                        else
                            ShowTabPage(ServicePage, type);
                        break;
                    }
                case DataType.AgentToIm://IM聊天记录
                    {
                        if (!chk)
                        {
                            webIM.Tag = string.Empty;//用于标记，查询的jid
                            HideTabPage(ImPage, type);
                        }
                        else
                            ShowTabPage(ImPage, type);
                        break;
                    }
                case DataType.AgentToSkype:
                    {
                        if (!chk)
                        {
                            // The Skype branch also resets both inner sub-tabs' page counts along
                            // with the text browser's peer.
                            webSkype.Tag = SubpageSkypeList.Tag = SubpageCallList.Tag = string.Empty;//用于标记，查询的jid
                            HideTabPage(SkypePage, type);
                        }
                        else
                            ShowTabPage(SkypePage, type);
                        break;
                    }
                case DataType.AgentToQQ:
                    {
                        if (!chk)
                        {
                            webQQ.Tag = string.Empty;//用于标记，查询的jid
                            HideTabPage(QQpage, type);
                        }
                        else
                            ShowTabPage(QQpage, type);
                        break;
                    }
            }
        }
        /// <summary>
        /// 显示tabpage
        /// </summary>
        private void ShowTabPage(DevExpress.XtraTab.XtraTabPage p, DataType type)
        {
            // Showing a tab resets its paging to page 1 of 0 and, whatever the tab, also resets
            // both Skype sub-tabs, then loads its friend tree or request grid fresh.
            p.PageVisible = true;
            p.Tooltip = "1";
            p.Tag = "0";
            SubpageCallList.Tooltip = "1";
            SubpageCallList.Tag = "0";
            SubpageSkypeList.Tooltip = "1";
            SubpageSkypeList.Tag = "0";
            GetFriendList(type);
        }
        /// <summary>
        /// 隐藏tabpage
        /// </summary>
        private void HideTabPage(DevExpress.XtraTab.XtraTabPage p, DataType type)
        {
            // Hiding resets paging the same way, so a later show starts clean.
            p.Tag = "0";
            p.Tooltip = "1";
            p.PageVisible = false;
        }
        /// <summary>
        /// 获取好友列表
        /// </summary>
        private void GetFriendList(DataType type)
        {
            // Dispatches each DataType to its loader; the agent tree here is the tab's own tree,
            // not the admin side tree.
            switch (type)
            {
                case DataType.AgentToAgent:
                    ShowAgentFriendList(treeAgent);
                    break;
                case DataType.AgentToIm:
                    ShowIMFriendList(treeIM);
                    break;
                case DataType.AgentToQQ:
                    ShowQQFriendList(treeQQ);
                    break;
                case DataType.AgentToSkype:
                    ShowSkypeFriendList(treeSkype);
                    break;
                case DataType.AgentToWebClient:
                    ShowServiceRequestList(gridControl1);
                    break;
            }
        }
        /// <summary>
        /// 显示web服务记录
        /// </summary>
        private void ShowServiceRequestList(DevExpress.XtraGrid.GridControl view)
        {
            DataTable dt = new DataTable();
            // Date text gets a time suffix so the range covers whole days: a begin of D becomes D
            // followed by 00:00:01 and an end of D becomes D followed by 23:59:59. Empty text
            // stays empty and is sent as an empty bound.
            string begin = dateBegin.Text == string.Empty ? string.Empty : dateBegin.Text + " 00:00:01";
            string end = dateEnd.Text == string.Empty ? string.Empty : dateEnd.Text + " 23:59:59";
            // Requests are fetched for GetMyJid(1), so an admin sees the selected agent's
            // sessions.
            SessionList[] lsList = DataAssembly.OnlineServiceHandler.GetSessionListByJid(GetMyJid(1), begin, end);

            // RequestID must stay the first column: the grid click handler reads column 0 as the
            // request to show.
            dt.Columns.Add("RequestID").Caption = "请求ID";
            dt.Columns.Add("WebClientID").Caption = "客户ID";
            dt.Columns.Add("BeginTime").Caption = "开始时间";
            dt.Columns.Add("EndTime").Caption = "结束时间";

            // A null result leaves the table with columns but no rows, so the grid still shows its
            // headers.
            if (lsList != null)
                foreach (SessionList item in lsList)
                {
                    DataRow dr = dt.Rows.Add();
                    dr["RequestID"] = item.RequestID;
                    dr["WebClientID"] = item.WebClientID;
                    // Null times become empty cells rather than text.
                    dr["BeginTime"] = item.BeginTime == null ? string.Empty : item.BeginTime.ToString();
                    dr["EndTime"] = item.EndTime == null ? string.Empty : item.EndTime.ToString();
                }
           gridControl1.DataSource = dt;
        }
        /// <summary>
        /// 显示IM好友列表
        /// </summary>
        private void ShowIMFriendList(DevExpress.Utils.Design.DXTreeView view)
        {
            //加载treeview记录
            view.Nodes.Clear();
            //填充好友
            IMAgent2MYG[] imList = DataAssembly.AgentToIm.GetIMFriendList(GetMyJid(1));

            if (imList != null)
                //加载父节点
                foreach (IMAgent2MYG im in imList)
                {
                    TreeNode imNode = new TreeNode();
                    TreeNode parentNode = new TreeNode();
                    //IM好友
                    imNode.Text = im.Sender;
                    //查找用的ID
                    imNode.Name = im.OtherOneIM;
                    imNode.ImageIndex = 2;
                    imNode.SelectedImageIndex = 2;
                    // The stored type is one-based and IMTypes is read as zero-based: an IMType of
                    // 1 parses as the enum value 0. Enum.Parse on a numeric string also accepts
                    // values with no named member, which then appear as that number.
                    IMTypes imType = (IMTypes)Enum.Parse(typeof(IMTypes), (im.IMType - 1).ToString());
                    // Friends are grouped under one header per IM type, keyed by the type name,
                    // creating the header the first time that type appears.
                    if (view.Nodes.ContainsKey(imType.ToString()))
                        view.Nodes[imType.ToString()].Nodes.Add(imNode);
                    else
                    {
                        parentNode.Text = imType.ToString();
                        parentNode.Name = imType.ToString();
                        parentNode.ImageIndex = 1;
                        parentNode.SelectedImageIndex = 1;
                        parentNode.Nodes.Add(imNode);
                        view.Nodes.Add(parentNode);
                    }

                }
        }
        /// <summary>
        /// 显示QQ好友列表
        /// </summary>
        private void ShowQQFriendList(DevExpress.Utils.Design.DXTreeView view)
        {
            //加载treeview记录
            view.Nodes.Clear();
            //填充好友
            IMAgent2QQ[] qqList = DataAssembly.AgentToQQ.GetQQFriendList(GetMyJid(1));

            if (qqList != null)
                //加载父节点
                foreach (IMAgent2QQ qq in qqList)
                {
                    TreeNode qqNode = new TreeNode();
                    TreeNode parentNode = new TreeNode();
                    TreeNode subQQ=new TreeNode();
                    TreeNode subQQGroup=new TreeNode();
                    //qq好友
                    qqNode.Text = qq.Sender;
                    //查找用的ID
                    qqNode.Name = qq.OtherOneQQ;
                    qqNode.ImageIndex = 2;
                    qqNode.SelectedImageIndex = 2;
                    // Each bound QQ gets one root with two fixed children: index 0 for friends and
                    // index 1 for groups. Later friends of the same bound QQ go straight into
                    // child 0.
                    if (view.Nodes.ContainsKey(qq.BindQQ))
                        view.Nodes[qq.BindQQ].Nodes[0].Nodes.Add(qqNode);
                    else
                    {
                        parentNode.Text = qq.BindQQ;
                        parentNode.Name = qq.BindQQ;
                        parentNode.ImageIndex = 1;
                        parentNode.SelectedImageIndex = 1;
                        subQQ.Text = "QQ好友";
                        subQQ.Name = "QQFriend";
                        subQQ.Nodes.Add(qqNode);
                        parentNode.Nodes.Add(subQQ);
                        subQQGroup.Text = "QQ群";
                        subQQGroup.Name = "QQGroup";
                        // The group list is fetched once per bound QQ, when its root is first
                        // created.
                        List<string> ls = DataAssembly.AgentToQQ.QueryGroupListByQQ(qq.BindQQ);
                        if (ls != null && ls.Count > 0)
                            foreach (string item in ls)
                            {
                                TreeNode group = new TreeNode();
                                group.Text = item;
                                group.Name = item;
                                subQQGroup.Nodes.Add(group);
                            }
                        parentNode.Nodes.Add(subQQGroup);
                        view.Nodes.Add(parentNode);
                    }
                }
        }
        /// <summary>
        /// 显示内部好友列表
        /// </summary>
        private void ShowAgentFriendList(DevExpress.Utils.Design.DXTreeView view)
        {
            // Agents come from the shared Util.AgentAll table, grouped by department name; a
            // Hashtable gives no fixed order, so node order can vary between loads.
            Hashtable h = Util.AgentAll;
            //加载treeview记录
            view.Nodes.Clear();
            //加载父节点
            foreach (Model.AgentStatus am in h.Values)
            {
                TreeNode amNode = new TreeNode();
                TreeNode parentNode = new TreeNode();

                amNode.Text = am.NickName;
                //查找用的ID
                amNode.Name = Util.CheckIsWebJid(am.AgentJid.ToString());
                amNode.Tag = am.AgentJid;
                amNode.ImageIndex = 2;
                amNode.SelectedImageIndex = 2;
                if (view.Nodes.ContainsKey(am.DeptName))
                    view.Nodes[am.DeptName].Nodes.Add(amNode);
                else
                {
                    parentNode.Text = am.DeptName;
                    parentNode.Name = am.DeptName;
                    // Department headers use image 0 on the admin side tree and image 1 on the
                    // agent tab's tree.
                    parentNode.ImageIndex = view == treeMainList ? 0 : 1;
                    parentNode.SelectedImageIndex = parentNode.ImageIndex;
                    parentNode.Nodes.Add(amNode);
                    view.Nodes.Add(parentNode);
                }

            }
        }
        /// <summary>
        /// 显示Skype好友列表
        /// </summary>
        private void ShowSkypeFriendList(DevExpress.Utils.Design.DXTreeView view)
        {
            //加载treeview记录
            view.Nodes.Clear();
            //填充好友
            IMAgent2Skype[] imList = DataAssembly.AgentToSkype.GetSkypeFriendList(GetMyJid(1));

            if (imList != null)
                //加载父节点
                foreach (IMAgent2Skype im in imList)
                {
                    TreeNode imNode = new TreeNode();
                    TreeNode parentNode = new TreeNode();

                    imNode.Text = im.OtherOneSkype;
                    //查找用的ID
                    imNode.Name = im.OtherOneSkype;
                    imNode.ImageIndex = 2;
                    imNode.SelectedImageIndex = 2;
                    // Friends are grouped under their bound Skype account, and a friend already
                    // listed under that account is skipped, so repeated rows from the service add
                    // only one node.
                    if (view.Nodes.ContainsKey(im.BindSkype))
                    {
                        if (!view.Nodes[im.BindSkype].Nodes.ContainsKey(im.OtherOneSkype))
                            view.Nodes[im.BindSkype].Nodes.Add(imNode);
                    }
                    else
                    {
                        parentNode.Text = im.BindSkype;
                        parentNode.Name = im.BindSkype;
                        parentNode.ImageIndex = 1;
                        parentNode.SelectedImageIndex = parentNode.ImageIndex;
                        parentNode.Nodes.Add(imNode);
                        view.Nodes.Add(parentNode);
                    }
                }
        }

        private void FindPageIndex(PageMoveType type)
        {
            // Jump takes the number typed or picked in the combo; a non-numeric entry does nothing.
            int pageIndex = 1;
            //取出当前TabPage
            DevExpress.XtraTab.XtraTabPage p = m_CurrTabPage == SkypePage ? subSkypeTabControl.SelectedTabPage : m_CurrTabPage;
            // A jumped page number is not compared with the page count; it goes to the query as
            // typed.
            if (type == PageMoveType.Jump)
            {
                if (!int.TryParse(cmbPageIndex.Text, out pageIndex)) return;
            }
            else
            {
                // Non-jump moves are refused at the ends by CheckMovePage, then computed from the
                // current page in the tab's Tooltip and the page count in its Tag. Example:
                // Tooltip 3 and Tag 5 give Next 4, Previous 2, First 1, Last 5.
                if (!CheckMovePage(p, type)) return;
                pageIndex = int.Parse(p.Tooltip);
                if (type == PageMoveType.First) pageIndex = 1;
                if (type == PageMoveType.Last) pageIndex = int.Parse(p.Tag.ToString());
                if (type == PageMoveType.Prevoius) pageIndex--;
                if (type == PageMoveType.Next) pageIndex++;
            }
            // Each branch reruns the tab's query with the peer kept on its browser Tag. Exceptions
            // are swallowed, so on a tab where no peer has been chosen yet, and the Tag may still
            // be null, the move does nothing.
            try
            {
                if (m_CurrTabPage == AgentPage)
                    AgentFindRecord(webAgent.Tag.ToString(), pageIndex, webAgent);
                if (m_CurrTabPage == QQpage)
                    QQFindRecord(webQQ.Tag.ToString(), pageIndex, webQQ);
                if (m_CurrTabPage == SkypePage)
                {
                    if (p == SubpageCallList)
                        SkypeFindRecord(webSkypeCall.Tag.ToString(), pageIndex, webSkypeCall, p);
                    else
                        SkypeFindRecord(webSkype.Tag.ToString(), pageIndex, webSkype, p);
                }
                if (m_CurrTabPage == ImPage)
                    IMFindRecord(webIM.Tag.ToString(), pageIndex, webIM);
                // The service tab pages only while a grid row is focused.
                if (m_CurrTabPage == ServicePage && gridView1.FocusedRowHandle >= 0)
                    ServiceFindRecord(webService, pageIndex, webService.Tag.ToString());
            }
            catch (Exception)
            { }
        }

        private void ServiceFindRecord(IxdaVia.UserControl.ExWebBrowser web, int pageIndex, string RequestID)
        {
            string content;
            int totalCount = 0;

            string begin = dateBegin.Text == string.Empty ? string.Empty : dateBegin.Text + " 00:00:01";
            string end = dateEnd.Text == string.Empty ? string.Empty : dateEnd.Text + " 23:59:59";

            content = DataAssembly.AgentToWebClient.GetChatContent(RequestID, begin, end, pageIndex, ref totalCount);
            // Only the first page stores the returned count on the tab and rebuilds the combo;
            // later pages keep what page 1 stored.
            if (pageIndex == 1)
            {
                m_CurrTabPage.Tag = totalCount;
                FillPages(totalCount);
            }
            // The current page number is saved only when content came back; an empty result shows
            // the no-records note and keeps the old page number.
            if (!content.Equals(string.Empty))
            {
                m_CurrTabPage.Tooltip = pageIndex.ToString();//保存到tooltip属性
                ShowPageIndex(m_CurrTabPage);
                web.DocumentText = content;
            }
            else
                web.DocumentText = "<font color=blue face=宋体 size=2>没有符合条件的记录!</font>";
        }

        private void IMFindRecord(string fromIM, int pageIndex, IxdaVia.UserControl.ExWebBrowser web)
        {
            int totalCount = 0;
            string content;
            string jid = GetMyJid(1);
            string begin = dateBegin.Text == string.Empty ? string.Empty : dateBegin.Text + " 00:00:01";
            string end = dateEnd.Text == string.Empty ? string.Empty : dateEnd.Text + " 23:59:59";
            // The IM type is worked out from the peer ID itself rather than from the tree header.
            IMTypes type = DataAssembly.FindImType(fromIM);

            // Unlike the service query, the IM, agent, QQ and Skype queries also pass the keyword
            // box as a filter.
            content = DataAssembly.AgentToIm.GetChatContent(jid, type, fromIM, begin, end, txtKey.Text, pageIndex, ref totalCount);
            if (pageIndex == 1)
            {
                m_CurrTabPage.Tag = totalCount;
                FillPages(totalCount);
            }
            if (!content.Equals(string.Empty))
            {
                m_CurrTabPage.Tooltip = pageIndex.ToString();//保存到tooltip属性
                ShowPageIndex(m_CurrTabPage);
                web.DocumentText = content;
            }
            else
                web.DocumentText = "<font color=blue face=宋体 size=2>没有符合条件的记录!</font>";
        }

        private void AgentFindRecord(string fromJid, int pageIndex, IxdaVia.UserControl.ExWebBrowser web)
        {
            int totalCount = 0;
            string content;
            // Agent chat is looked up between GetMyJid(1) and the chosen peer, with the same
            // whole-day date bounds.
            string jid = GetMyJid(1);
            string begin = dateBegin.Text == string.Empty ? string.Empty : dateBegin.Text + " 00:00:01";
            string end = dateEnd.Text == string.Empty ? string.Empty : dateEnd.Text + " 23:59:59";

            content = DataAssembly.AgentToAgent.GetChatContent(jid, fromJid, begin, end, txtKey.Text, pageIndex, ref totalCount);
            if (pageIndex == 1)
            {
                m_CurrTabPage.Tag = totalCount;
                FillPages(totalCount);
            }
            if (!content.Equals(string.Empty))
            {
                m_CurrTabPage.Tooltip = pageIndex.ToString();//保存到tooltip属性
                ShowPageIndex(m_CurrTabPage);
                web.DocumentText = content;
            }
            else
                web.DocumentText = "<font color=blue face=宋体 size=2>没有符合条件的记录!</font>";
        }

        private void QQFindRecord(string fromQQ, int pageIndex, IxdaVia.UserControl.ExWebBrowser web)
        {
            int totalCount = 0;
            // Starts as the no-records note; it is replaced only when a friend or group query
            // runs.
            string content = "<font color=blue face=宋体 size=2>没有符合条件的记录!</font>";
            string jid = GetMyJid(1);
            string begin = dateBegin.Text == string.Empty ? string.Empty : dateBegin.Text + " 00:00:01";
            string end = dateEnd.Text == string.Empty ? string.Empty : dateEnd.Text + " 23:59:59";
            // The peer comes from the argument, but the bound QQ and the folder come from the
            // tree's current selection: the root name two levels up and the folder index one level
            // up.
            if (!CheckSelectedBindJid(treeQQ.SelectedNode))
                return;
            string bindJid = treeQQ.SelectedNode.Parent.Parent.Name;
            // Folder index 0 is the friend list and 1 the group list, as ShowQQFriendList builds
            // them.
            if (treeQQ.SelectedNode.Parent.Index == 0)
            {
                content = DataAssembly.AgentToQQ.GetChatContent(bindJid, fromQQ, jid, begin, end, txtKey.Text, pageIndex, ref totalCount);
            }
            if (treeQQ.SelectedNode.Parent.Index == 1)
            {
                content = DataAssembly.AgentToQQ.QueryGroupMsg(bindJid, fromQQ, begin, end, txtKey.Text, pageIndex, ref totalCount);
            }
            if (pageIndex == 1)
            {
                m_CurrTabPage.Tag = totalCount;
                FillPages(totalCount);
            }
            if (!content.Equals(string.Empty))
            {
                m_CurrTabPage.Tooltip = pageIndex.ToString();//保存到tooltip属性
                ShowPageIndex(m_CurrTabPage);
                web.DocumentText = content;
            }
            else
                web.DocumentText = "<font color=blue face=宋体 size=2>没有符合条件的记录!</font>";
        }

        private void SkypeFindRecord(string fromSkype, int pageIndex, IxdaVia.UserControl.ExWebBrowser web, DevExpress.XtraTab.XtraTabPage p)
        {
            int totalCount = 0;
            string content;
            string jid = GetMyJid(1);
            if (!CheckSelectedBindJid(treeSkype.SelectedNode))
                return;
            // The bound Skype account is the selected node's parent header.
            string bindJid = treeSkype.SelectedNode.Parent.Name;
            string begin = dateBegin.Text == string.Empty ? string.Empty : dateBegin.Text + " 00:00:01";
            string end = dateEnd.Text == string.Empty ? string.Empty : dateEnd.Text + " 23:59:59";
            if (p == SubpageSkypeList)
                content = DataAssembly.AgentToSkype.GetMsgContent(jid, bindJid, fromSkype, begin, end, txtKey.Text, pageIndex, ref totalCount);
            else
                content = DataAssembly.AgentToSkype.GetCallContent(jid, bindJid, fromSkype, begin, end, txtKey.Text, pageIndex, ref totalCount);
            // Unlike the other queries, Skype stores page state on the given sub-tab, and stores
            // the count only when the first page returned content; an empty first page leaves the
            // sub-tab's old count.
            if (!content.Equals(string.Empty))
            {
                if (pageIndex == 1)
                {
                    p.Tag = totalCount.ToString();
                    FillPages(totalCount);
                }
                p.Tooltip = pageIndex.ToString();//保存到tooltip属性
                ShowPageIndex(p);
                web.DocumentText = content;
            }
            else
                web.DocumentText = "<font color=blue face=宋体 size=2>没有符合条件的记录!</font>";
        }
        /// <summary>
        /// 保存到文件
        /// </summary>
        private void SaveToFile(IxdaVia.UserControl.ExWebBrowser web, DevExpress.XtraTab.XtraTabPage p)
        {
            // Exports the HTML currently in the browser, including the no-records note if that is
            // what is showing.
            string content = web.DocumentText;
            if (string.IsNullOrEmpty(content))
            {
                MessageBox.Show("聊天记录为空！");
                return;
            }
            try
            {
                SaveFileDialog path = new SaveFileDialog();
                string jid = GetMyJid(1);
                // The suggested name joins the part of GetMyJid(1) before its first underscore, a
                // fixed word and the peer kept on the browser Tag. A jid with no underscore makes
                // Substring throw, and the outer catch shows the exception message.
                string fileName = jid.Substring(0, jid.IndexOf("_")) + "对话" + web.Tag.ToString() + ".html";
                path.FileName = fileName;
                path.Title = "导出聊天记录";
                path.DefaultExt = "html";
                path.Filter = "网页文件 (*.html)|*.html";
                if (path.ShowDialog() == DialogResult.OK)
                {
                    string saveFileName = path.FileName;
                    try
                    {
                        // Overwrites any existing file; a write error shows a fixed failure
                        // message instead of the exception text.
                        System.IO.StreamWriter sw = new System.IO.StreamWriter(saveFileName, false);
                        sw.Write(content);
                        sw.Flush();
                        sw.Close();
                    }
                    catch
                    {
                        MessageBox.Show("导出失败");
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// 检查上一页，下一页
        /// </summary>
        /// <returns>false：检查失败，true：检查成功</returns>
        private bool CheckMovePage(DevExpress.XtraTab.XtraTabPage p, PageMoveType type)
        {
            bool b = true;
            // Bounds are read from the combo text, not the Tooltip: page 1 blocks Previous, and
            // text equal to the tab's page count blocks Next. Example: Tag 5 and combo text 5
            // refuse Next with a warning.
            if (type == PageMoveType.Prevoius && cmbPageIndex.Text == "1")
            {
                MessageBox.Show("已经是第一页了", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                b = false;
            }
            if (type == PageMoveType.Next && cmbPageIndex.Text == p.Tag.ToString())
            {
                MessageBox.Show("已经是最后一页了", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                b = false;
            }
            return b;
        }
        /// <summary>
        /// 获取当前坐席Jid
        /// </summary>
        private string GetMyJid(int Level)
        {
            string jid;
            // An admin's side-tree selection at the given level replaces the logged-in agent;
            // otherwise the current connection's jid goes through Util.CheckIsWebJid. Every caller
            // passes 1, the agent level.
            if (m_IsAdmin && treeMainList.SelectedNode != null && treeMainList.SelectedNode.Level == Level)
                jid = treeMainList.SelectedNode.Name;
            else
                jid = Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString());
            return jid;
        }
        /// <summary>
        /// 填充页面
        /// </summary>
        private void FillPages(int p)
        {
            // Lists pages 1 to p; a p of 0 or less leaves the combo empty.
            cmbPageIndex.Properties.Items.Clear();
            for (int i = 1; i <= p; i++)
            {
                cmbPageIndex.Properties.Items.Add(i);
            }
        }
        /// <summary>
        /// 显示当前页面
        /// </summary>
        private void ShowPageIndex(DevExpress.XtraTab.XtraTabPage p)
        {
            // Accepts the outer Skype tab and shows its open sub-tab instead. Missing values fall
            // back to page 1 and count 0; with Tooltip 2 and Tag 7 the caption reads 第2/7页 and the
            // combo shows 2.
            DevExpress.XtraTab.XtraTabPage ptemp = p == SkypePage ? subSkypeTabControl.SelectedTabPage : p;
            if (ptemp.Tooltip.Equals(string.Empty))
                ptemp.Tooltip = "1";
            if (ptemp.Tag == null)
                ptemp.Tag = "0";
            txtcaption.Text = "第" + ptemp.Tooltip.ToString() + "/" + ptemp.Tag.ToString() + "页";
            cmbPageIndex.Text = ptemp.Tooltip.ToString();
        }
        /// <summary>
        /// 检查树型节点是否选中
        /// </summary>
        private bool CheckSelectedBindJid(TreeNode node)
        {
            // Warns and refuses when no tree node is selected; the QQ and Skype queries return
            // early on false.
            if (node == null)
            {
                MessageBox.Show("请指定要查询的好友", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        #endregion
    }
}
