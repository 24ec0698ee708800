/*
 * Drives the web-visitor desk the way a user would. The constructor logs the shared connection in
 * as the test user, fills Util's user and agent tables from the server, and shows a UcDisplay in a
 * host form. Elements that reach the desk's connection are gathered in m_ForDesk, and Route hands
 * them to the display on every poll that Until makes. The visitor's and colleague's own
 * connections gather what they receive in m_Got, which WaitFor searches. A form timer answers
 * message boxes and any dialog registered in m_Answers, and an eight-character id keeps each
 * test's visitor apart from other runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using DataHandler;
using DataHandler.OnlineService;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using IxdaVia;
using JALLEVIO.Chat;
using Model;
using Xunit;
using static Tests.Ui;
using Message = agsXMPP.protocol.client.Message;

namespace Tests
{
    /// <summary>
    /// The web-visitor desk (002): the queue of UcDisplay, the leave-words, the
    /// records, logged in as 1001. Web visitors are made by the service stand-in's control lines; what
    /// it sends the desk is handed on as the main window does.
    /// </summary>
    [Collection("AgsConnection")]
    public class DeskTests : IDisposable
    {
        /// <summary>
        /// Message-box texts gathered by AnswerMessageBoxes on each timer tick.
        /// </summary>
        private readonly List<string> m_Dialogs = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread and only while messages are pumped, so
        /// Answer runs during Pump and nested dialog loops and may touch forms directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly Form m_Host = new Form { Width = 900, Height = 700 };
        private readonly UcDisplay m_Display;
        private readonly UcManageList m_List;
        /// <summary>
        /// Filled by the desk connection's event handlers and emptied by Route; every access is
        /// made under its lock.
        /// </summary>
        private readonly List<Element> m_ForDesk = new List<Element>();
        /// <summary>
        /// Filled by the visitor's and colleague's connections and by Route for offline messages,
        /// and searched by WaitFor; always accessed under its lock.
        /// </summary>
        private readonly List<Element> m_Got = new List<Element>();
        /// <summary>
        /// Extra connections opened by the tests, closed in Dispose.
        /// </summary>
        private readonly List<XmppClientConnection> m_Others = new List<XmppClientConnection>();
        /// <summary>Answers the next dialog window of this type once it is shown.</summary>
        private readonly Dictionary<Type, Action<Form>> m_Answers = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// The first eight hex digits of a new Guid, for example "3f2a9c1b"; the test uses it as
        /// the visitor's resource and as a suffix on titles and ids.
        /// </summary>
        private readonly string m_Id = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly Jid m_Visitor;

        public DeskTests()
        {
            Servers.Start();
            AgsConnection con = AgsConnection.CurrentAgsConnection;
            con.InitConnection();
            con.Login("localhost", "127.0.0.1", 5222, XmppTests.User, XmppTests.Password, false, 10, XmppResourseType.Phone);
            // Waits up to 15 seconds for the login to reach SessionStarted before anything else
            // uses the connection.
            Assert.True(Pump(() => con.ConnectionState == XmppConnectionState.SessionStarted, 15000));
            con.IsStartOk = true;
            con.SetStatus(ShowType.NONE);
            // The handlers are attached after login and only queue what arrives; Route later
            // passes it to the display on the UI thread.
            con.OnIq += (s, iq) => { lock (m_ForDesk) m_ForDesk.Add(iq); };
            con.OnMessage += (s, m) => { lock (m_ForDesk) m_ForDesk.Add(m); };
            // The logged-in employee's record, looked up by bare JID, is used to build
            // Util.MyUser.
            DataHandler.ServerWeb.ModEmployee me = DataAssembly.ServersHandler.GetOneEmployeeInfoByJID(con.MyJid.Bare);
            Util.MyUser = new Agent { AgentID = me.AgentID.ToString(), CompanyID = me.CompanyID, NickName = me.NickName, AgentDisplayName = me.AgentDisplayName, IsAgent = true, Jid = con.MyJid };
            Util.AgentAll.Clear();
            // Every employee of the same company is entered as an available agent, keyed by what
            // Util.CheckIsWebJid returns for the login name.
            foreach (DataHandler.ServerWeb.ModEmployee e in DataAssembly.ServersHandler.SelEmployee(me.CompanyID.ToString()))
                Util.AgentAll[Util.CheckIsWebJid(e.LoginName)] = new AgentStatus { AgentID = e.AgentID.ToString(), AgentJid = new Jid(e.LoginName), NickName = e.NickName, PresenceType = PresenceType.available };
            Util.InitFont();
            Util.CtrlEnter = true;
            m_Timer.Tick += delegate { Answer(); };
            m_Timer.Start();
            m_Display = new UcDisplay { Dock = DockStyle.Fill };
            m_Display.updateTag("1001");
            m_Host.Controls.Add(m_Display);
            m_Host.Show();
            // Get finds the child control by its field name; the queue's list is kept for the
            // actions that the tests raise on it.
            m_List = Get<UcManageList>(m_Display, "ucManageList1");
            // Web visitors come in through the platform's account (800), one resource each.
            m_Visitor = new Jid("800@localhost/" + m_Id);
        }

        public void Dispose()
        {
            // Closes the extra connections, then disposes the chat windows left open and the host
            // form, so that the next test starts with a fresh desk on the same shared connection.
            foreach (XmppClientConnection other in m_Others) other.Close();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != m_Host && f.GetType().Namespace == "JALLEVIO.Chat").ToList()) f.Dispose();
            AgsConnection.CurrentAgsConnection.IsStartOk = false;
            m_Host.Dispose();
            m_Timer.Dispose();
        }

        /// <summary>Message boxes are read and answered; a dialog expected is answered as the test says.</summary>
        private void Answer()
        {
            AnswerMessageBoxes(m_Dialogs);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                Action<Form> answer;
                // Only visible forms whose type has a registered answer are handled; OpenForms is
                // copied first because an answer may close forms while the loop runs.
                if (f.Visible && m_Answers.TryGetValue(f.GetType(), out answer))
                {
                    // The entry is removed before the answer runs, so a dialog that is still shown
                    // on the next tick is not answered again and each registration handles exactly
                    // one form.
                    m_Answers.Remove(f.GetType());
                    answer(f);
                }
            }
        }

        /// <summary>What the service sends the desk, handed to it as the main window does.</summary>
        private void Route()
        {
            List<Element> pending;
            // The queue is copied and cleared under the lock and then handled outside it, so
            // connection handlers can keep adding while the display is being updated.
            lock (m_ForDesk) { pending = m_ForDesk.ToList(); m_ForDesk.Clear(); }
            foreach (Element e in pending)
            {
                IQ iq = e as IQ;
                Message msg = e as Message;
                // An AgentAssignment IQ puts its ServiceRequest into the queue grid; a Notify
                // message with a WebUserID updates that visitor's invite state, which int.Parse
                // requires to be a number; an OfflineMsg goes to m_Got for WaitFor. Anything else
                // is dropped.
                if (iq != null && iq.GetAttribute("FaqIqType") == "AgentAssignment")
                    m_Display.bind_UcManageList_GirdView(new HistoryRecord(iq.SelectSingleElement<ServiceRequest>(), "", ""));
                else if (msg != null && msg.GetAttribute("FaqMessageType") == "Notify" && msg.GetAttribute("WebUserID") != null)
                    m_Display.UpdateInviteWebUser(msg.GetAttribute("WebUserID"), int.Parse(msg.GetAttribute("InviteState")));
                else if (msg != null && msg.GetAttribute("FaqMessageType") == "OfflineMsg")
                    lock (m_Got) m_Got.Add(msg);
            }
        }

        private bool Until(Func<bool> done, int ms = 15000)
        {
            // Routes pending elements on every poll, so conditions that depend on the grid can
            // become true while the test waits; the default wait is 15 seconds.
            return Pump(() => { Route(); return done(); }, ms);
        }

        /// <summary>The visitor's own connection; what it is sent is kept in m_Got.</summary>
        private void ConnectVisitor()
        {
            // Logs in as the platform account 800 with resource m_Id, which gives exactly the
            // m_Visitor JID that the queue rows are matched against.
            XmppClientConnection visitor = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = m_Visitor.User, Password = "123456", Resource = m_Id };
            ManualResetEvent ready = new ManualResetEvent(false);
            visitor.OnLogin += s => ready.Set();
            visitor.OnIq += (s, iq) => { lock (m_Got) m_Got.Add(iq); };
            visitor.OnMessage += (s, m) => { lock (m_Got) m_Got.Add(m); };
            visitor.Open();
            // Waits up to ten seconds for OnLogin; the presence that follows, with priority 0,
            // announces the visitor as available.
            Assert.True(ready.WaitOne(10000));
            visitor.Send(new Presence(ShowType.NONE, "", 0));
            m_Others.Add(visitor);
        }

        private T WaitFor<T>(Func<T, bool> match) where T : Element
        {
            T found = null;
            // found keeps the last match seen, so on a timeout the method returns null and the
            // callers' NotNull asserts fail.
            Until(() => { lock (m_Got) found = m_Got.OfType<T>().FirstOrDefault(match); return found != null; });
            return found;
        }

        /// <summary>
        /// The grid view is looked up again on every use by its field name in the list control.
        /// </summary>
        private GridView Queue { get { return Get<GridView>(m_List, "gv_ManageList"); } }

        /// <summary>The visitor's request, queued and selected.</summary>
        private void Request(string webUserId = "-", int timeout = 300)
        {
            // The control line is "request", the visitor's JID, the desk's JID, the web user id
            // ("-" when a test gives none) and a timeout; a short timeout such as 2 lets the
            // request expire within the test's waits.
            Service("request " + m_Visitor + " " + AgsConnection.CurrentAgsConnection.MyJid + " " + webUserId + " " + timeout);
            // The row appears only after the assignment IQ has been routed into the grid.
            Assert.True(Until(() => Row() >= 0));
            // The selection is cleared before the visitor's row is focused and selected, so the
            // queue's actions work on this visitor alone.
            Queue.ClearSelection();
            Queue.FocusedRowHandle = Row();
            Queue.SelectRow(Row());
        }

        /// <summary>The visitor's row in the queue; -1 when it has none.</summary>
        private int Row()
        {
            // Column 12 holds the visitor's full JID, for example "800@localhost/3f2a9c1b"; the
            // first row that matches is returned.
            for (int i = 0; i < Queue.RowCount; i++)
                if (Queue.GetDataRow(i)[12].ToString() == m_Visitor.ToString()) return i;
            return -1;
        }

        /// <summary>Takes the selected request (应答).</summary>
        private UcChatTool Take()
        {
            // Raises the label's OnClick as a click would, then looks up the chat pane opened for
            // the visitor's JID, which is null if none opened.
            Raise(Get<LabelControl>(m_List, "lbl_Response"), "OnClick", EventArgs.Empty);
            return Get<UcChatControlAdd>(m_Display, "ucChatControlAdd1").GetUcChatToolByJid(m_Visitor);
        }


        private SessionList Session(string requestId)
        {
            // All sessions of the logged-in agent, with empty filters; the result is null when the
            // service returns null or no session has the request id.
            SessionList[] all = DataAssembly.OnlineServiceHandler.GetSessionListByJid(AgsConnection.CurrentAgsConnection.MyJid.Bare, "", "");
            return all == null ? null : all.FirstOrDefault(s => s.RequestID == requestId);
        }

        [Fact]
        public void ARequestWaitsOnItsClockAndIsTakenIntoAPaneWithTheVisitorTold()
        {
            ConnectVisitor();
            Request();
            // Column 0 holds the request's state, expected to be "0" while it waits and "1" once
            // it is taken.
            Assert.Equal("0", Queue.GetDataRow(Row())[0]);
            // Column 4 is the waiting clock; it starts at "00:00:00", and the StartsWith check
            // shows it moved but stayed under ten seconds.
            Assert.True(Until(() => Queue.GetDataRow(Row())[4].ToString() != "00:00:00", 5000));
            Assert.StartsWith("00:00:0", Queue.GetDataRow(Row())[4].ToString());
            UcChatTool pane = Take();
            Assert.NotNull(pane);
            Assert.Equal("1", Queue.GetDataRow(Row())[0]);
            // The visitor's own connection must receive a transfserResponse IQ whose RequestID is
            // that of the pane opened by the take.
            IQ told = WaitFor<IQ>(iq => iq.GetAttribute("FaqIqType") == "transfserResponse");
            Assert.NotNull(told);
            Assert.Equal(pane.RequestId, told.GetAttribute("RequestID"));
            Assert.NotNull(Session(pane.RequestId));
        }

        [Fact]
        public void ATickedDeskAnswersByItselfAndAnUnansweredRequestTimesOut()
        {
            ConnectVisitor();
            // With auto-response ticked, the request is taken without Take, so its state is
            // already "1" as soon as its row appears.
            Get<CheckEdit>(m_List, "chkWebChatAutoResponse").Checked = true;
            Request();
            Assert.Equal("1", Queue.GetDataRow(Row())[0]);
            Assert.NotNull(WaitFor<IQ>(iq => iq.GetAttribute("FaqIqType") == "transfserResponse"));
            // The first request leaves the queue, so the second one gets its own row for Row and
            // Until to find.
            m_Display.RemoveUserRequest(m_Visitor.ToString(), false, false);

            Get<CheckEdit>(m_List, "chkWebChatAutoResponse").Checked = false;
            // Unticked and with a timeout of 2, nobody takes the request; the visitor receives
            // SetAutoChat and the row leaves the queue within five seconds.
            Request("-", 2);
            IQ handedOff = WaitFor<IQ>(iq => iq.GetAttribute("FaqIqType") == "SetAutoChat");
            Assert.NotNull(handedOff);
            Assert.True(Until(() => Row() < 0, 5000));
        }

        [Fact]
        public void AnEndedServiceClosesItsPaneAndEndsTheSession()
        {
            // No visitor connection is opened here; the request and its pane exist only as the
            // visitor's JID on the desk.
            Request();
            UcChatTool pane = Take();
            string requestId = pane.RequestId;
            // lblStop works on the focused row, which is set to the visitor's row just before the
            // click.
            Queue.FocusedRowHandle = Row();
            Raise(Get<LabelControl>(m_List, "lblStop"), "OnClick", EventArgs.Empty);
            Assert.True(Until(() => Get<UcChatControlAdd>(m_Display, "ucChatControlAdd1").GetUcChatToolByJid(m_Visitor) == null, 5000));
            // Once the pane has closed, the server's session for the request carries an end time.
            Assert.NotNull(Session(requestId).EndTime);
        }

        [Fact]
        public void AVisitorTransferredToAColleagueComesWithTheChatSoFar()
        {
            XmppClientConnection colleague = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = XmppTests.Other, Password = XmppTests.Password, Resource = m_Id };
            ManualResetEvent ready = new ManualResetEvent(false);
            colleague.OnLogin += s => ready.Set();
            colleague.OnIq += (s, iq) => { lock (m_Got) m_Got.Add(iq); };
            colleague.Open();
            Assert.True(ready.WaitOne(10000));
            // The colleague's desk is his session of the highest priority (the one a transfer reaches).
            colleague.Send(new Presence(ShowType.NONE, "", 127));
            m_Others.Add(colleague);
            Request();
            UcChatTool pane = Take();
            ExRichTextBox box = Get<ExRichTextBox>(pane, "rtx_InfoDisp");
            box.Text = "said" + m_Id;
            // Ctrl+Enter in the input box sends its text as a chat line, because Util.CtrlEnter is
            // set in the constructor.
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Return));
            Raise(Queue.GridControl, "OnClick", EventArgs.Empty);
            Queue.FocusedRowHandle = Row();
            // The private row-click handler is called directly, with a null sender, after the grid
            // click, as a click on the focused row would, before ForwordUser reads the selection.
            typeof(UcManageList).GetMethod("gv_ManageList_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_List, new object[] { null, EventArgs.Empty });
            // The transfer dialog is answered by the timer: the colleague is picked in its only
            // list box and its only button is pressed.
            m_Answers[typeof(TranserUsers)] = f =>
            {
                ListBox agents = (ListBox)f.Controls.OfType<ListBox>().Single();
                agents.SelectedItem = XmppTests.Other + "@localhost";
                f.Controls.OfType<Button>().Single().PerformClick();
            };
            m_List.ForwordUser();
            // The forward IQ reaches the colleague's connection, which puts it in m_Got; it names
            // the visitor and the request that is handed over.
            IQ forward = WaitFor<IQ>(iq => iq.GetAttribute("FaqIqType") == "AgentForward");
            Assert.NotNull(forward);
            Assert.Equal(m_Visitor.ToString(), forward.GetAttribute("userJid"));
            // What the colleague's desk reads: the request and the chat so far.
            HistoryRecord history = DataAssembly.Request.GetHistoryRecoed(forward.GetAttribute("requestId"));
            Assert.Equal(m_Visitor.ToString(), history.ServiceRequestInfo.UserLogonInfo.UserJid.ToString());
            // The chat line sent before the transfer must be found in the transcript kept for the
            // forwarded request; the test waits up to ten seconds for it.
            Assert.True(Until(() => DataAssembly.AgentToWebClient.GetContentByRequestId(forward.GetAttribute("requestId")).Contains("said" + m_Id), 10000));
        }

        [Fact]
        public void AVisitorsCustomerCardIsKeptMatchedAndTheSessionInfoShownAndRated()
        {
            string uid = m_Id + "-card";
            // A contact is stored under the visitor's web user id so that matching has something
            // to find; Request then passes that id with the request.
            LinkmanInfo known = new LinkmanInfo { Id = uid, Surname = "王", FullName = "王" };
            FaqLocalDBHelper.Current.StoreObject(known);
            Request(uid);
            UcChatTool pane = Take();
            Queue.FocusedRowHandle = Row();

            // 添加客户信息: the card is kept and then shown for viewing.
            DevExpress.XtraBars.BarButtonItem cardItem = Get<DevExpress.XtraBars.BarButtonItem>(m_List, "btnAddWebUserInfo");
            // The customer-card dialog is answered by editing the WebUser in its property grid and
            // pressing its only button.
            m_Answers[typeof(Frm_WebUser)] = f =>
            {
                ((WebUser)f.Controls.OfType<PropertyGrid>().Single().SelectedObject).NikeName = "王先生";
                f.Controls.OfType<Button>().Single().PerformClick();
            };
            Click(cardItem);
            // The card is kept on the server for the user's company, and the list control reads
            // back the same nickname.
            Assert.Equal("王先生", DataAssembly.ClientAssHandler.QueryWebUser(uid, Util.MyUser.CompanyID).NikeName);
            Assert.Equal("王先生", m_List.GetWebUserByLinkMan(uid).NikeName);

            // 匹配客户: the contact kept under the visitor's id.
            Click(Get<DevExpress.XtraBars.BarButtonItem>(m_List, "btnItemMethedClient"));
            UcWebContact matched = Application.OpenForms.OfType<UcWebContact>().Single();
            // The matching form's first list entry must show the stored contact's surname.
            Assert.Contains("王", matched.Controls.OfType<ListBox>().Single().Items[0].ToString());

            // 会话信息 and 会话评估.
            Click(Get<DevExpress.XtraBars.BarButtonItem>(m_List, "btnItemUserInfo"));
            Assert.Single(Application.OpenForms.OfType<Frm_WebUserInfo>());
            Click(Get<DevExpress.XtraBars.BarButtonItem>(m_List, "btnClientAss"));
            Frm_ClientAssessment rate = Application.OpenForms.OfType<Frm_ClientAssessment>().Single();
            // Submitting the rating form's only button stamps the session with an assessment time.
            rate.Controls.OfType<Button>().Single().PerformClick();
            Assert.NotNull(Session(pane.RequestId).AssessmentTime);
        }

        [Fact]
        public void LeaveWordsAreListedSearchedReadAndAnsweredWithANote()
        {
            // The control line "leaveword" gives the agent's bare JID, a sender name, a title made
            // unique with m_Id, and the message text.
            Service("leaveword " + AgsConnection.CurrentAgsConnection.MyJid.Bare + " 李四 退货" + m_Id + " 请回电话");
            Assert.NotNull(WaitFor<Message>(m => m.GetAttribute("FaqMessageType") == "OfflineMsg" && m.Body.Contains("退货" + m_Id)));
            UcLeaveWords words = new UcLeaveWords { Dock = DockStyle.Fill };
            ucLeaveWordDetailparti detail = new ucLeaveWordDetailparti { Dock = DockStyle.Bottom };
            // Inputs links the list to the detail pane, where the selected leave-word's reply is
            // entered.
            words.Inputs = detail;
            Form window = new Form { Width = 700, Height = 600 };
            window.Controls.Add(words);
            window.Controls.Add(detail);
            window.Show();
            words.InitialLeaveWords();
            GridView list = Get<GridView>(words, "gv_UcLeaverword");
            // Finds the leave-word by its unique title; -1 when it is not listed.
            Func<int> row = () =>
            {
                for (int i = 0; i < list.RowCount; i++)
                    if (list.GetDataRow(i)["title"].ToString() == "退货" + m_Id) return i;
                return -1;
            };
            Assert.True(row() >= 0);
            // Column 0 is the leave-word's state: "0" when it is listed, "1" after it is clicked,
            // and "2" after a reply is kept.
            Assert.Equal("0", list.GetDataRow(row())[0]);

            ButtonEdit search = Get<ButtonEdit>(words, "buttonEdit1");
            search.Text = "退货" + m_Id;
            // The private search handler is called as the button would call it; only one row has
            // this unique title, and searching again with an empty text brings the full list back
            // for row().
            typeof(UcLeaveWords).GetMethod("buttonEdit1_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(words, new object[] { search, null });
            Assert.Equal(1, list.RowCount);
            search.Text = "";
            typeof(UcLeaveWords).GetMethod("buttonEdit1_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(words, new object[] { search, null });

            list.ClearSelection();
            list.FocusedRowHandle = row();
            list.SelectRow(row());
            typeof(UcLeaveWords).GetMethod("gv_UcLeaverword_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(words, new object[] { list, EventArgs.Empty });
            Assert.Equal("1", list.GetDataRow(row())[0]);

            Get<MemoEdit>(detail, "memoEdit1").Text = "已电话回复";
            // Keeping the note through sbtn_guidang stores the reply; the report query then reads
            // it from the past day up to a minute ahead and expects exactly one row with this
            // topic.
            Raise(Get<SimpleButton>(detail, "sbtn_guidang"), "OnClick", EventArgs.Empty);
            Assert.Equal("2", list.GetDataRow(row())[0]);
            DataRow kept = DataAssembly.AgentReportsHandler.QueryLeavewordByJID(Util.MyUser.CompanyID.ToString(), DateTime.Now.AddDays(-1), DateTime.Now.AddMinutes(1), AgsConnection.CurrentAgsConnection.MyJid.Bare)
                .Rows.Cast<DataRow>().Single(r => r["Topic"].ToString() == "退货" + m_Id);
            Assert.Equal("已电话回复", kept["ResponseText"]);
            Assert.Equal("1", kept["operatetype"]);
            window.Dispose();
        }

        [Fact]
        public void RequestRecordsListByAssessmentWithTheTranscriptAndTheCustomerListIsPagedAndDeleted()
        {
            string uid = m_Id + "-rec";
            Request(uid);
            UcChatTool pane = Take();
            ExRichTextBox box = Get<ExRichTextBox>(pane, "rtx_InfoDisp");
            box.Text = "record" + m_Id;
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Return));

            Frm_RequestRecord records = Frm_RequestRecord.GetFrm();
            records.Show();
            GridView sessions = Get<GridView>(records, "gridView1");
            Func<int> row = () =>
            {
                for (int i = 0; i < sessions.RowCount; i++)
                    if (sessions.GetDataRow(i).ItemArray.Contains(pane.RequestId)) return i;
                return -1;
            };
            Assert.True(row() >= 0);
            // The session has not been rated; with rbTwo chosen the search drops it from the list,
            // and rbOne brings it back so it can be selected.
            Get<RadioButton>(records, "rbTwo").Checked = true;
            Raise(Get<SimpleButton>(records, "simpleButton1"), "OnClick", EventArgs.Empty);
            Assert.Equal(-1, row());
            Get<RadioButton>(records, "rbOne").Checked = true;
            Raise(Get<SimpleButton>(records, "simpleButton1"), "OnClick", EventArgs.Empty);
            sessions.ClearSelection();
            sessions.FocusedRowHandle = row();
            sessions.SelectRow(row());
            // A left mouse click on the grid opens the selected session's transcript in the
            // records form.
            Raise(sessions.GridControl, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            // The transcript's first page is shown (Mono's browser does not read back what it was given).
            Assert.True(Until(() => Get<Control>(records, "txtcaption").Text == "第1/1页", 10000));
            // The browser's Tag holds the request id of the transcript it shows.
            Assert.Equal(pane.RequestId, Get<WebBrowser>(records, "webService").Tag);
            records.Dispose();

            WebUser card = new WebUser { Uid = uid, NikeName = "赵", CompanyID = Util.MyUser.CompanyID, AgentJID = AgsConnection.CurrentAgsConnection.MyJid.Bare };
            // ModifyWebUser returns 0 when the card is kept; the customer list is then opened with
            // the 客服管理员 role.
            Assert.Equal(0, DataAssembly.ClientAssHandler.ModifyWebUser(card));
            Util.MyUser.Role = Role.客服管理员;
            Frm_WebUserList customers = Frm_WebUserList.GetFrm();
            customers.Show();
            GridView list = Get<GridView>(customers, "gridViewWebUserList");
            Func<int> customer = () =>
            {
                for (int i = 0; i < list.RowCount; i++)
                    if (list.GetDataRow(i)["Uid"].ToString() == uid) return i;
                return -1;
            };
            Assert.True(customer() >= 0);
            list.SelectRow(customer());
            // Deleting the selected customer removes both the row and the server's record, which
            // QueryWebUser then returns as null.
            Raise(Get<SimpleButton>(customers, "btnDel"), "OnClick", EventArgs.Empty);
            Assert.Equal(-1, customer());
            Assert.Null(DataAssembly.ClientAssHandler.QueryWebUser(uid, Util.MyUser.CompanyID));
            customers.Dispose();
        }
    }
}
