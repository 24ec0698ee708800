/*
 * Hosts the UserInfo_HistoryRecord panel in a plain form while the shared AgsConnection is logged
 * in as XmppTests.User. The tests drive the panel's details view, group sending, bulletins, chat
 * history, knowledge base, common phrases and URLs, leader report and advanced query. The
 * constructor starts the servers, logs in, sets IsStartOk, and fills Util.MyUser and Util.AgentAll
 * with the agents the panel looks up; Dispose closes the windows and undoes those settings. A
 * WinForms timer answers every 100 ms whatever modal dialog is up: message boxes into m_Dialogs,
 * save dialogs to m_SaveAs, print dialogs with OK, and input boxes with m_Input. Colleague opens a
 * second connection as XmppTests.Other and collects what it receives in m_Got.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using Message = agsXMPP.protocol.client.Message;
using DataHandler;
using DevExpress.XtraEditors;
using IxdaVia;
using Model;
using NorvoVik.UserInfo;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The customer and history panel (013) and its windows, logged in as 1001; the colleague 1002 on a connection of its own.</summary>
    [Collection("AgsConnection")]
    public class PanelTests : IDisposable
    {
        /// <summary>
        /// Filled by AnswerMessageBoxes on each tick. Tests search it for a message's phrase.
        /// </summary>
        private readonly List<string> m_Dialogs = new List<string>();
        /// <summary>
        /// A Forms timer ticks on the UI thread, and the loop of a modal dialog dispatches those
        /// ticks too. That lets the handler answer dialogs while a test's click is blocked on them.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly Form m_Host = new Form { Width = 400, Height = 700 };
        private readonly UserInfo_HistoryRecord m_Panel = new UserInfo_HistoryRecord { Dock = DockStyle.Fill };
        /// <summary>
        /// Set by Colleague. Dispose closes it only when a test opened it.
        /// </summary>
        private XmppClientConnection m_Other;
        /// <summary>
        /// Text for the next input box. Every matching box the timer finds gets it, so a test sets
        /// it before the action that asks for a name.
        /// </summary>
        private string m_Input;
        /// <summary>Where the next save dialog saves.</summary>
        private string m_SaveAs;
        /// <summary>
        /// True from the moment a save is queued until SaveAs returns. This keeps later ticks from
        /// cancelling the dialog that is being filled in.
        /// </summary>
        private bool m_Saving;
        /// <summary>
        /// Stanzas the colleague's connection receives. Its handlers write the list and test waits
        /// read it, so every access locks it.
        /// </summary>
        private readonly List<Element> m_Got = new List<Element>();
        /// <summary>
        /// Eight hex characters unique to this test instance. They go into saved texts and names so
        /// searches find this run's records and not earlier ones.
        /// </summary>
        private readonly string m_Tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        public PanelTests()
        {
            Servers.Start();
            AgsConnection con = AgsConnection.CurrentAgsConnection;
            con.InitConnection();
            con.Login("localhost", "127.0.0.1", 5222, XmppTests.User, XmppTests.Password, false, 10, XmppResourseType.Phone);
            // Fails the test unless the session starts within 15 seconds.
            Assert.True(Pump(() => con.ConnectionState == XmppConnectionState.SessionStarted, 15000));
            // As the main window does once started: stanzas reach the windows.
            con.IsStartOk = true;
            // The panel and the windows it opens read the current user from Util.MyUser. Company
            // 800 is the one whose bulletins and requests the tests write.
            Util.MyUser = new Agent { CompanyID = 800, NickName = "1001", Jid = con.MyJid };
            // Registers the colleague so the panel can show 1002 and its department. Dispose
            // removes the entry.
            Util.AgentAll[XmppTests.Other + "@localhost"] = new AgentStatus { AgentJid = new Jid(XmppTests.Other + "@localhost"), NickName = "1002", DeptName = "客服部" };
            m_Timer.Tick += delegate
            {
                AnswerMessageBoxes(m_Dialogs);
                // A file dialog saves where asked (not in the tick: the timer does not tick again until its handler returns).
                Form save = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && All(f).OfType<Button>().Any(b => b.Text == "Save"));
                // m_SaveAs is read once and then cleared, so a later save dialog is cancelled
                // unless a test sets a new path.
                string path = m_SaveAs;
                if (save != null && path != null)
                {
                    m_SaveAs = null;
                    m_Saving = true;
                    // The path is captured in a local, so the queued call keeps its value after
                    // m_SaveAs is set to null.
                    save.BeginInvoke(new Action(() =>
                    {
                        SaveAs(save, path);
                        m_Saving = false;
                    }));
                }
                else if (save != null && !m_Saving)
                    save.DialogResult = DialogResult.Cancel;
                // The print dialog: the default printer (the printer's stand-in).
                Form print = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Text == "Print");
                // The OK click is queued with BeginInvoke, like the save, instead of being run
                // inside the tick.
                if (print != null)
                    print.BeginInvoke(new Action(All(print).OfType<Button>().Single(b => b.Text == "OK").PerformClick));
                // PubUtil.InputBox: the name asked for.
                foreach (XtraForm f in Application.OpenForms.OfType<XtraForm>().Where(f => f.Modal && f.Controls.OfType<MemoEdit>().Any() && f.Controls.OfType<SimpleButton>().Any(b => b.Text == "确定")).ToList())
                {
                    // Each matching box gets m_Input and is closed with OK.
                    f.Controls.OfType<MemoEdit>().Single().Text = m_Input;
                    f.DialogResult = DialogResult.OK;
                }
            };
            // Started before the panel is shown, so dialogs raised while it loads are answered
            // too.
            m_Timer.Start();
            m_Host.Controls.Add(m_Panel);
            m_Host.Show();
            // A condition that is never true makes this a fixed wait of about 200 ms, giving the
            // shown panel time to load.
            Pump(() => false, 200);
        }

        public void Dispose()
        {
            // Closes every window the program opened, skipping forms of the Tests namespace and
            // MessageBoxForm. The list is copied first because closing a form changes
            // Application.OpenForms during enumeration.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != null && f.GetType().Namespace != "Tests" && f.GetType().Name != "MessageBoxForm").ToList()) f.Close();
            m_Host.Close();
            Pump(() => false, 200);
            if (m_Other != null) m_Other.Close();
            // Undoes the constructor's changes to shared state, because the other tests of the
            // collection use the same connection and Util.
            AgsConnection.CurrentAgsConnection.IsStartOk = false;
            Util.AgentAll.Remove(XmppTests.Other + "@localhost");
            m_Timer.Dispose();
        }

        private XmppClientConnection Colleague()
        {
            // A second login as the colleague, to receive what the panel sends to 1002.
            m_Other = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = XmppTests.Other, Password = XmppTests.Password, Resource = "test" };
            ManualResetEvent ready = new ManualResetEvent(false);
            m_Other.OnLogin += s => ready.Set();
            m_Other.OnMessage += (s, m) => { lock (m_Got) m_Got.Add(m); };
            m_Other.OnIq += (s, iq) => { lock (m_Got) m_Got.Add(iq); };
            m_Other.Open();
            Assert.True(ready.WaitOne(10000));
            // Initial presence with priority 100 makes this resource available, so messages
            // addressed to the bare JID reach it.
            m_Other.Send(new Presence(ShowType.NONE, "", 100));
            return m_Other;
        }

        private string Text(string name) { return Get<Control>(m_Panel, name).Text; }

        [Fact]
        public void ShowsTheDetailsOfTheSelectedAgentAndQQFriend()
        {
            // The Agent overload fills the labels from the agent's properties. Sex true shows as
            // 男, and the extension BusinessTelSub shows in lblSubTelVal.
            m_Panel.ShowUserInfo(new Agent { NickName = "小李", RealName = "李四", Email = "li@localhost", Sex = true, Department = new DeptEntity { DeptName = "客服部" }, BusinessTel = "5550101", BusinessTelSub = "801" });
            Pump(() => false, 100);
            Assert.Equal("小李", Text("lblFNickName"));
            Assert.Equal("李四", Text("lblFRealName"));
            Assert.Equal("男", Text("lblFsex"));
            Assert.Equal("客服部", Text("lblDepartmentVal"));
            Assert.Equal("801", Text("lblSubTelVal"));
            // The string overload, for a QQ friend, puts the number into the nickname label and
            // the name into the real-name label.
            m_Panel.ShowUserInfo("10001", "QQ友", "女", "qq@localhost", "上海", "你好");
            Pump(() => false, 100);
            Assert.Equal("10001", Text("lblFNickName"));
            Assert.Equal("QQ友", Text("lblFRealName"));
            Assert.Equal("qq@localhost", Text("lblUemail"));
        }

        [Fact]
        public void AGroupMessageGoesToEachCheckedAgentOfTheGroup()
        {
            Colleague();
            TreeNode group = new TreeNode("客服部");
            group.Nodes.Add(new TreeNode("1002") { Tag = new Jid(XmppTests.Other + "@localhost") });
            // The first call opens the group-send window. The second call, made while that window
            // is open, must give the already-open message and leave a single Frm_multiInfo.
            m_Panel.MultiSendMsg(SydeTix.Frm_multiInfo.MultipleType.AgentGroup, group);
            SydeTix.Frm_multiInfo form = Application.OpenForms.OfType<SydeTix.Frm_multiInfo>().Single();
            m_Panel.MultiSendMsg(SydeTix.Frm_multiInfo.MultipleType.AgentGroup, group);
            Assert.True(Pump(() => m_Dialogs.Any(d => d.Contains("您已经打开了一个群发窗口")), 3000));
            Get<TextBox>(form, "txtMsg").Text = "开会 " + m_Tag;
            Get<Button>(form, "btnSend").PerformClick();
            // The send counts only once the colleague's connection receives the tagged body. The
            // form must be disposed after sending.
            Assert.True(Pump(() => { lock (m_Got) return m_Got.OfType<Message>().Any(m => m.Body == "开会 " + m_Tag); }, 10000));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void TheCompanysBulletinsArePagedFirstPreviousNextLast()
        {
            string cid = "800";
            for (int i = 1; i <= 3; i++)
                Assert.Equal("0", DataAssembly.EPBulletinHandler.AddBulletin(cid, "公告" + i + " " + m_Tag, "内容" + i, 1, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1), "1001"));
            m_Panel.SetBulletin();
            Pump(() => false, 100);
            int total = 0;
            // The expected count comes from the same handler, with a page size of 100, because
            // earlier runs may have left bulletins of company 800.
            int count = DataAssembly.EPBulletinHandler.GetPublicBulletin(cid, 1, 100, ref total).Length;
            Assert.Equal("企业公告(1/" + count + ")", Get<DevExpress.XtraNavBar.NavBarGroup>(m_Panel, "nbgCompanyBulletin").Caption);
            Get<SimpleButton>(m_Panel, "btnLastBulletin").PerformClick();
            string last = Text("zemoEdit1");
            Get<SimpleButton>(m_Panel, "btnPreBulletin").PerformClick();
            // Previous from the last page goes to count - 1. For example, with 5 bulletins the
            // caption reads 企业公告(4/5).
            Assert.Equal("企业公告(" + (count - 1) + "/" + count + ")", Get<DevExpress.XtraNavBar.NavBarGroup>(m_Panel, "nbgCompanyBulletin").Caption);
            Get<SimpleButton>(m_Panel, "btnNextBulletin").PerformClick();
            // Next from there must bring back the last bulletin's text.
            Assert.Equal(last, Text("zemoEdit1"));
            Get<SimpleButton>(m_Panel, "btnFristBulletin").PerformClick();
            Assert.Equal("企业公告(1/" + count + ")", Get<DevExpress.XtraNavBar.NavBarGroup>(m_Panel, "nbgCompanyBulletin").Caption);
            // Starting from the first bulletin, Next is pressed count times and each text shown is
            // collected. This run's tag must appear among them.
            Assert.Contains(m_Tag, string.Join("|", Enumerable.Range(0, count).Select(i => { Get<SimpleButton>(m_Panel, "btnNextBulletin").PerformClick(); return Text("zemoEdit1"); })));
        }
    
        [Fact]
        public void AColleaguesChatHistoryIsFoundByKeywordAndPaged()
        {
            string me = XmppTests.User + "@localhost", other = XmppTests.Other + "@localhost", text = "发票 " + m_Tag;
            // A chat from the colleague to this agent, tagged so the keyword search matches this
            // run's message only.
            DataAssembly.AgentToAgent.SaveChatContent(new ChatContent(DateTime.Now, text, new Jid(other + "/test"), new Jid(me + "/Phone")));
            m_Panel.GetRosters();
            ImageComboBoxEdit person = Get<ImageComboBoxEdit>(m_Panel, "cmbPerson");
            // Picks the item whose value is the colleague's bare JID. First throws if GetRosters
            // did not list it.
            person.SelectedIndex = Enumerable.Range(0, person.Properties.Items.Count).First(i => person.Properties.Items[i].Value.ToString() == other);
            Get<TextEdit>(m_Panel, "txtKey").Text = m_Tag;
            IxdaVia.UserControl.ExWebBrowser history = Get<IxdaVia.UserControl.ExWebBrowser>(m_Panel, "wbbHistory");
            // The search is clicked again whenever the page shows no 正在查找中 text. Each attempt
            // waits up to a second for a finished page that holds the tag, for at most 10 seconds
            // in all. On failure, the message shows the page text and the chosen person.
            Assert.True(Pump(() =>
            {
                if (!history.DocumentText.Contains("正在查找中")) Raise(Get<SimpleButton>(m_Panel, "bntSearch"), "OnClick", EventArgs.Empty);
                return Pump(() => !history.DocumentText.Contains("正在查找中") && history.DocumentText.Contains(m_Tag), 1000);
            }, 10000), history.DocumentText + "|" + person.Text);
            Assert.Equal("1", Text("lblPageCount"));
            // The page combo shows the page the search landed on.
            Assert.Equal("1", Text("cmbPages"));
            // On page 1, First must be refused with the already-first-page message.
            Raise(Get<SimpleButton>(m_Panel, "bntFirst"), "OnClick", EventArgs.Empty);
            Assert.True(Pump(() => m_Dialogs.Any(d => d.Contains("已经是第一页了")), 3000));
        }

        [Fact]
        public void TheKnowledgeBaseOpensForAManagerOnly()
        {
            // The user's PersonalConfig.Data lives in a folder named after the login under the
            // program folder. The file is created if missing, and AltitudeClassURL is set to
            // about:blank.
            string dir = Path.Combine(Util.AppPath, AgsConnection.CurrentAgsConnection.UserName);
            Directory.CreateDirectory(dir);
            string config = Path.Combine(dir, "PersonalConfig.Data");
            if (!File.Exists(config)) File.WriteAllText(config, "<PersonalConfig />");
            JALLEVIO.Login.XmlUpdate.SetXmlString(config, "AltitudeClassURL", null, "about:blank", false);
            IxdaVia.UserControl.ExWebBrowser kbs = Get<IxdaVia.UserControl.ExWebBrowser>(m_Panel, "wbKnowlege");
            // As a Manager, OpenKbs must not show the no-permission text.
            Util.MyUser.Role = Role.Manager;
            m_Panel.OpenKbs(true);
            Assert.DoesNotContain("没有使用知识库权限", kbs.DocumentText ?? "");
            string me = AgsConnection.CurrentAgsConnection.MyJid.Bare;
            // An empty right list for this user leaves a CommonAgent without the knowledge-base
            // right. The finally removes the entry so other tests see the real rights.
            DataAssembly._dicUserGroup[me] = new DataHandler.RightManage.UserGroup { RightItems = new DataHandler.RightManage.RightItem[0] };
            try
            {
                Util.MyUser.Role = Role.CommonAgent;
                m_Panel.OpenKbs(true);
                Assert.Contains("没有使用知识库权限", kbs.DocumentText);
            }
            finally { DataAssembly._dicUserGroup.Remove(me); }
        }
    

        /// <summary>
        /// Raises OnClick on the named SimpleButton of a form, the way these tests press its
        /// buttons.
        /// </summary>
        private static void Click(object form, string button) { Raise(Get<SimpleButton>(form, button), "OnClick", EventArgs.Empty); }

        [Fact]
        public void CommonPhrasesStartFromThePresetsAndAreAddedEditedAndDeleted()
        {
            NormalWordGroup db = new NormalWordGroup();
            // Every text-phrase group is deleted first, so the presets check below sees a store
            // holding only what the guide saves.
            foreach (OftenClass c in db.GetNormalWordsList(OftenType.TextWord)) db.DeleteGroup(c.Id);
            frm_NormalWords form = m_Panel.NormalWordsGuid();
            form.Show();
            Pump(() => false, 100);
            Click(form, "btnNext");
            DevExpress.Utils.Design.DXTreeView presets = Get<DevExpress.Utils.Design.DXTreeView>(form, "treeGroup");
            Assert.Equal(new[] { "问候语", "结束语" }, presets.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Unchecking the second preset leaves only 问候语, which must then be the only group
            // saved.
            presets.Nodes[1].Checked = false;
            Click(form, "btnNext");
            Assert.Equal("问候语", db.GetNormalWordsList(OftenType.TextWord).Single().Caption);

            m_Input = "售后 " + m_Tag;
            // The group name is asked for in an input box, which the timer fills with m_Input.
            Click(form, "btnAddGroup");
            DevExpress.Utils.Design.DXTreeView tree = Get<DevExpress.Utils.Design.DXTreeView>(form, "treeGroupList");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == m_Input);
            Click(form, "btnAddNormalWords");
            Get<TextEdit>(form, "txtTitle").Text = "退货";
            Get<MemoEdit>(form, "memoBody").Text = "七天内可退货";
            Click(form, "btnSave");
            // Reads the single phrase of the tagged group from the store, or null once it is
            // deleted. Single on the group fails if the group is missing or duplicated.
            Func<OftenPhrase> saved = () => (OftenPhrase)db.GetNormalWordsList(OftenType.TextWord).Single(c => c.Caption == m_Input).OftenObjectList.Cast<object>().SingleOrDefault();
            Assert.Equal("七天内可退货", saved().Body);

            // Selecting the phrase node before Save edits that phrase instead of adding one. A
            // second phrase would make saved() throw.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == m_Input).Nodes[0];
            Get<MemoEdit>(form, "memoBody").Text = "十五天内可退货";
            Click(form, "btnSave");
            Assert.Equal("十五天内可退货", saved().Body);
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == m_Input).Nodes[0];
            Click(form, "btnDelete");
            Assert.Null(saved());
            // The group is deleted by selecting its own node, after its phrase is gone.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == m_Input);
            Click(form, "btnDelete");
            Assert.DoesNotContain(db.GetNormalWordsList(OftenType.TextWord), c => c.Caption == m_Input);
        }
    
        [Fact]
        public void CommonUrlsAreGroupedAddedEditedAndDeleted()
        {
            NormalWordGroup db = new NormalWordGroup();
            frm_NormalURL form = m_Panel.NormalURL();
            form.Show();
            Pump(() => false, 100);
            m_Input = "网站 " + m_Tag;
            Click(form, "btnAddGroup");
            DevExpress.Utils.Design.DXTreeView tree = Get<DevExpress.Utils.Design.DXTreeView>(form, "treeGroupList");
            Func<TreeNode> group = () => tree.Nodes.Cast<TreeNode>().Single(n => n.Text == m_Input);
            tree.SelectedNode = group();
            Click(form, "btnAddNormalWords");
            Get<TextEdit>(form, "txtTitle").Text = "官网";
            // A bare host name is refused with a message box. The full http URL entered next is
            // what gets saved.
            Get<TextEdit>(form, "txturl").Text = "localhost";
            Click(form, "btnSave");
            Assert.True(Pump(() => m_Dialogs.Count > 0, 3000));
            Get<TextEdit>(form, "txturl").Text = "http://127.0.0.1:8087/";
            Click(form, "btnSave");
            // The URL group's single entry from the store, or null once it is deleted, read the
            // same way as the phrases.
            Func<OftenNetWorkStation> saved = () => (OftenNetWorkStation)db.GetNormalWordsList(OftenType.TheURL).Single(c => c.Caption == m_Input).OftenObjectList.Cast<object>().SingleOrDefault();
            Assert.Equal("http://127.0.0.1:8087/", saved().NetWorkAddress);
            // Selecting the saved entry's node makes the next Save change its title rather than
            // add an entry.
            tree.SelectedNode = group().Nodes[0];
            Get<TextEdit>(form, "txtTitle").Text = "首页";
            Click(form, "btnSave");
            Assert.Equal("首页", saved().Title);
            tree.SelectedNode = group().Nodes[0];
            Click(form, "btnDelete");
            Assert.Null(saved());
            tree.SelectedNode = group();
            Click(form, "btnDelete");
            Assert.DoesNotContain(db.GetNormalWordsList(OftenType.TheURL), c => c.Caption == m_Input);
        }
    
        [Fact]
        public void ALeaderReportIsMadeForTheChosenAgentsFromTheServiceSavedAndPrinted()
        {
            // A visitor JID unique to this run. The Service commands open a request from it to the
            // colleague and post a line in it, so 1002 has served a request for the report below.
            string visitor = "r" + m_Tag + "@visitor.localhost";
            Service("open " + visitor + " " + XmppTests.Other + "@localhost");
            Service("say " + visitor + " 你好");
            Util.MyUser.Department = new DeptEntity { DeptName = "客服部" };
            TreeNode agents = new TreeNode("座席");
            agents.Nodes.Add("客服部");
            m_Panel.ShowLeaderReport(agents);
            WindowsApplication.frm_LeaderReport form = Application.OpenForms.OfType<WindowsApplication.frm_LeaderReport>().Single();
            DevExpress.XtraTreeList.TreeList list = Get<DevExpress.XtraTreeList.TreeList>(form, "m_Agents");
            // The colleague's row is the node whose first column reads 1002.
            DevExpress.XtraTreeList.Nodes.TreeListNode colleague = list.Nodes.Single(n => (string)n[0] == "1002");
            NorvoVik.ucAgentReport report = Get<NorvoVik.ucAgentReport>(form, "m_Report");
            Get<SimpleButton>(report, "btnReport").PerformClick();
            // A report with no agent chosen must first ask for at least one.
            Assert.True(Pump(() => m_Dialogs.Any(d => d.Contains("请最少选择一个座席")), 3000));
            list.Items.Cast<ListViewItem>().Single(i => i.Tag == colleague).Selected = true;
            Get<SimpleButton>(report, "btnReport").PerformClick();
            // The report may land in any of the three browsers. shown gives the first text that
            // mentions 1002, or an empty string.
            Func<string> shown = () => new[] { "webBrowserReport", "webBrowser1", "webBrowser2" }.Select(b => Get<IxdaVia.UserControl.ExWebBrowser>(report, b).DocumentText ?? "").FirstOrDefault(t => t.Contains("1002")) ?? "";
            Assert.True(Pump(() => shown() != "", 10000));
            // The row must show 1002, its state 在线 or 离线, and then two numbers that each start
            // with a nonzero digit.
            Assert.Matches("<td>1002</td><td>(在线|离线)</td><td>[1-9]\\d*</td><td>[1-9]", shown());
            string saved = Path.Combine(Path.GetTempPath(), "report" + m_Tag + ".html");
            m_SaveAs = saved;
            // The save handler is non-public and is invoked by reflection. Its save dialog is
            // answered with m_SaveAs.
            WithSaveDialog(() => typeof(NorvoVik.ucAgentReport).GetMethod("barbtnSave_ItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(report, new object[] { null, null }));
            Assert.Contains("<td>1002</td>", File.ReadAllText(saved));
            File.Delete(saved);
            // Printed on the default printer: a job more in the printer's log.
            string printed = Path.Combine(Environment.GetEnvironmentVariable("AGENT_STUBS_RUN") ?? "/tmp/agent-stubs", "printer", "log", "page_log");
            // Counts the lines of the printer's page log, or zero when the file is missing, so one
            // more line means one more job.
            Func<int> jobs = () => File.Exists(printed) ? File.ReadAllLines(printed).Length : 0;
            int before = jobs();
            typeof(NorvoVik.ucAgentReport).GetMethod("barbtnPrint_ItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(report, new object[] { null, null });
            Assert.True(Pump(() => jobs() > before, 10000));
            // Closes the visitor's request opened at the start.
            Service("close " + visitor);
        }
    
        [Fact]
        public void TheAdvancedQueryFindsAColleaguesChatsByKeyword()
        {
            string me = XmppTests.User + "@localhost", other = XmppTests.Other + "@localhost";
            DataAssembly.AgentToAgent.SaveChatContent(new ChatContent(DateTime.Now, "合同 " + m_Tag, new Jid(other + "/test"), new Jid(me + "/Phone")));
            Raise(Get<SimpleButton>(m_Panel, "btnSuperSearch"), "OnClick", EventArgs.Empty);
            NorvoVik.AdvancedQuery.frm_AdvancedQuery query = Application.OpenForms.OfType<NorvoVik.AdvancedQuery.frm_AdvancedQuery>().Single();
            DevExpress.Utils.Design.DXTreeView agents = Get<DevExpress.Utils.Design.DXTreeView>(query, "treeAgent");
            Get<TextEdit>(query, "txtKey").Text = m_Tag;
            // The colleague's node is looked for one level down, among the children of the top
            // nodes, by its bare JID name.
            agents.SelectedNode = agents.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Name == other);
            Raise(agents, "OnClick", EventArgs.Empty);
            Assert.Contains("合同 " + m_Tag, Get<IxdaVia.UserControl.ExWebBrowser>(query, "webAgent").DocumentText);
            // A keyword that appears nowhere must give the no-matching-records text.
            Get<TextEdit>(query, "txtKey").Text = "没有这样的话" + m_Tag;
            Raise(agents, "OnClick", EventArgs.Empty);
            Assert.Contains("没有符合条件的记录", Get<IxdaVia.UserControl.ExWebBrowser>(query, "webAgent").DocumentText);
            query.Close();
        }
    
        [Fact]
        public void TheAdvancedQueryPagesQQIMAndWebVisitorChatsAndExportsThePage()
        {
            string me = XmppTests.User + "@localhost", qq = "q" + m_Tag, msn = "bob" + m_Tag + "@msn.localhost";
            // The archive service object is taken from DataAssembly's non-public static Service
            // field, so QQ, IM and web records can be stored directly.
            DataHandler.DCService.IMData archive = (DataHandler.DCService.IMData)typeof(DataAssembly).GetField("Service", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            // Eleven QQ messages make two pages: page 1 shows 报价1 but not 报价11, page 2 shows 报价11,
            // and a further Next is refused as the last page.
            for (int i = 1; i <= 11; i++)
                archive.SaveMsgA2Q(new DataHandler.DCService.IMAgent2QQ { BindJID = me, BindQQ = qq, OtherOneQQ = "c" + m_Tag, Content = "<p>报价" + i + "</p>", Sender = "1001" }, "YOUR_WEBSERVICE_TOKEN");
            archive.SaveMsgA2M(new DataHandler.DCService.IMAgent2MYG { BindJID = me, OtherOneIM = msn, IMType = 1, Content = "<p>发票" + m_Tag + "</p>", Sender = "1001" }, "YOUR_SERVICE_KEY");
            Raise(Get<SimpleButton>(m_Panel, "btnSuperSearch"), "OnClick", EventArgs.Empty);
            NorvoVik.AdvancedQuery.frm_AdvancedQuery query = Application.OpenForms.OfType<NorvoVik.AdvancedQuery.frm_AdvancedQuery>().Single();
            Get<CheckEdit>(query, "chkQQ").Checked = true;
            Get<DevExpress.XtraTab.XtraTabControl>(query, "xtraTabControl1").SelectedTabPage = Get<DevExpress.XtraTab.XtraTabPage>(query, "QQpage");
            DevExpress.Utils.Design.DXTreeView qqTree = Get<DevExpress.Utils.Design.DXTreeView>(query, "treeQQ");
            // The QQ tree is walked from the bound QQ node, then its first child, then the other
            // party's node, named c plus the tag.
            qqTree.SelectedNode = qqTree.Nodes[qq].Nodes[0].Nodes["c" + m_Tag];
            Raise(qqTree, "OnClick", EventArgs.Empty);
            IxdaVia.UserControl.ExWebBrowser web = Get<IxdaVia.UserControl.ExWebBrowser>(query, "webQQ");
            // Matching 报价1 followed by < uses the closing tag, so 报价10 and 报价11 do not count.
            Assert.Contains("报价1<", web.DocumentText);
            Assert.DoesNotContain("报价11", web.DocumentText);
            Assert.Equal("第1/2页", Get<Control>(query, "txtcaption").Text);
            Get<SimpleButton>(query, "butNext").PerformClick();
            Assert.Contains("报价11", web.DocumentText);
            Get<SimpleButton>(query, "butNext").PerformClick();
            Assert.True(Pump(() => m_Dialogs.Any(d => d.Contains("已经是最后一页了")), 3000));
            string saved = Path.Combine(Path.GetTempPath(), "query" + m_Tag + ".html");
            m_SaveAs = saved;
            WithSaveDialog(Get<SimpleButton>(query, "butSaveToFile").PerformClick);
            Assert.Contains("报价11", File.ReadAllText(saved));
            File.Delete(saved);
            Get<CheckEdit>(query, "chkIM").Checked = true;
            Get<DevExpress.XtraTab.XtraTabControl>(query, "xtraTabControl1").SelectedTabPage = Get<DevExpress.XtraTab.XtraTabPage>(query, "ImPage");
            DevExpress.Utils.Design.DXTreeView imTree = Get<DevExpress.Utils.Design.DXTreeView>(query, "treeIM");
            imTree.SelectedNode = imTree.Nodes["MSN"].Nodes[msn];
            Raise(imTree, "OnClick", EventArgs.Empty);
            Assert.Contains("发票" + m_Tag, Get<IxdaVia.UserControl.ExWebBrowser>(query, "webIM").DocumentText);
            // A web visitor's request this agent took, and what was said in it.
            string request = "r" + m_Tag;
            // The agent itself is registered in Util.AgentAll before it takes the request.
            Util.AgentAll[me] = new AgentStatus { AgentJid = new Jid(me), AgentID = "1001", NickName = "1001" };
            // Records that agent 1001 of company 800 took the request. A line said in that request
            // is then saved.
            DataAssembly.OnlineServiceHandler.AgentResponse("800", "1001", request, 0);
            archive.SaveMsgA2W(new DataHandler.DCService.IMAgent2WebClient { RequestID = request, Content = "<p>退货" + m_Tag + "</p>" }, "YOUR_SERVICE_KEY");
            Get<CheckEdit>(query, "chkSerivce").Checked = true;
            Get<DevExpress.XtraTab.XtraTabControl>(query, "xtraTabControl1").SelectedTabPage = Get<DevExpress.XtraTab.XtraTabPage>(query, "ServicePage");
            DevExpress.XtraGrid.Views.Grid.GridView requests = Get<DevExpress.XtraGrid.Views.Grid.GridView>(query, "gridView1");
            // Single fails if the tagged request is missing from the grid or listed twice.
            int row = Enumerable.Range(0, requests.RowCount).Single(i => requests.GetDataRow(i)["RequestID"].ToString() == request);
            requests.FocusedRowHandle = row;
            // A left click on the grid's inner DataGridView must load the focused request's
            // conversation into webService.
            Raise(Get<DataGridView>(Get<Control>(query, "gridControl1"), "Grid"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Contains("退货" + m_Tag, Get<IxdaVia.UserControl.ExWebBrowser>(query, "webService").DocumentText);
            query.Close();
        }
    }
}
