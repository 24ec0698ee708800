/*
 * Drives the program's main window end to end after a real login and checks what a user of it
 * would see. LogIn goes through the base class's OpenMainWindow and waits for the colleague list
 * to fill. Connect then brings in a second XMPP user whose connection sends messages, presence,
 * file offers and SOCKS5 bytestreams to the logged-in agent. Every such connection is kept in
 * m_Others and closed in Dispose. Each test follows the same order: log in, open a view or dialog,
 * act on it through events, reflection or xdotool, then wait with Pump for the window, the file
 * system or the service to show the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.extensions.bytestreams;
using agsXMPP.protocol.extensions.featureneg;
using agsXMPP.protocol.extensions.si;
using agsXMPP.protocol.x.data;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraScheduler;
using IxdaVia;
using JALLEVIO.Login;
using JALLEVIO.Chat;
using MineTia;
using NorvoVik.UserInfo;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The main window (005) as the program's start joins it to the login window: staff 1001 logs
    /// in, the main window opens and is driven through its own trees, menus and tray items.
    /// </summary>
    [Collection("AgsConnection")]
    public class MainTests : MainWindowTests
    {
        /// <summary>
        /// Every connection opened by Connect is collected here so Dispose can close it, whether or
        /// not the test passed.
        /// </summary>
        private readonly List<XmppClientConnection> m_Others = new List<XmppClientConnection>();

        public override void Dispose()
        {
            // The colleague connections are closed before the base cleanup runs.
            foreach (XmppClientConnection other in m_Others) other.Close();
            base.Dispose();
        }

        /// <summary>Logs in with the login window; the main window once its colleagues are listed.</summary>
        private void LogIn()
        {
            // OpenMainWindow returns only once Colleague() finds a node, so tests can use
            // Colleague() straight after logging in.
            OpenMainWindow("1001", () => Colleague() != null);
        }

        private XmppClientConnection Connect(string user)
        {
            // Server is the XMPP domain and ConnectServer the socket address. The random
            // 8-character resource gives each connection a distinct full JID, which the
            // FullJidComparer checks later depend on.
            XmppClientConnection other = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = user, Password = XmppTests.Password, Resource = Guid.NewGuid().ToString("N").Substring(0, 8) };
            // The event is set from OnLogin; if no login arrives, WaitOne returns false after
            // 10000 ms and the assert fails the test.
            ManualResetEvent ready = new ManualResetEvent(false);
            other.OnLogin += s => ready.Set();
            other.Open();
            Assert.True(ready.WaitOne(10000));
            // Available presence with no show value, an empty status and priority 100; without it
            // the agent's tree has no presence of his to show.
            other.Send(new Presence(ShowType.NONE, "", 100));
            m_Others.Add(other);
            return other;
        }

        [Fact]
        public void AfterLoginTheMainWindowListsTheColleaguesAndShowsTheirPresence()
        {
            LogIn();
            Assert.False(m_Login.Visible);
            // The first colleague node is agent 1002, and its parent node is the department.
            Assert.Equal("坐席1002", Colleague().Text);
            Assert.Equal("客服部", Colleague().Parent.Text);
            Connect(XmppTests.Other);
            // The node's image index changes only after Connect has sent his presence, so the test
            // waits up to 10 s.
            Assert.True(Pump(() => Colleague().ImageIndex == 13, 10000));
        }

        [Fact]
        public void AMessagesSoundAndTheSoundSettingsTryOutPlayWithoutAFault()
        {
            LogIn();
            // The log's current line count is taken so the later check reads only lines written
            // during this test; a missing log counts as 0 lines.
            string log = Path.Combine(Util.AppPath, "Log", "warning.log");
            int logged = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            // A colleague's message, 启用声音 ticked as at the start: its sound (ToolBox.Play) logs a fault to play.
            XmppClientConnection colleague = Connect(XmppTests.Other);
            string text = "hello" + Guid.NewGuid().ToString("N");
            // The chat is addressed to the logged-in agent's JID, as his client would address it.
            colleague.Send(new agsXMPP.protocol.client.Message(AgsConnection.CurrentAgsConnection.MyJid, MessageType.chat, text));
            // The random suffix makes the text unique, so the wait cannot be satisfied by an
            // earlier run's message.
            Assert.True(Pump(() => Pane(colleague.MyJID) != null && Pane(colleague.MyJID).DocumentText.Contains(text), 10000));
            Assert.DoesNotContain((File.Exists(log) ? File.ReadAllLines(log) : new string[0]).Skip(logged), l => l.Contains("播放失败"));
            // 设置 › 首选项 › 常规, its 声音设置 page: 试听 of 系统消息.
            Exception fault = null;
            // The hook runs on the dialog that the menu click opens. After the click the test
            // takes a null m_OnDialog as the sign that the hook was used.
            m_OnDialog = f =>
            {
                Get<DevExpress.XtraTab.XtraTabControl>(f, "xtraTabControlSystemConfig").SelectedTabPage = Get<DevExpress.XtraTab.XtraTabPage>(f, "xtraTabPageSound");
                // Record.Exception catches anything the 试听 click throws inside the dialog
                // callback, so the assert at the end can report it instead of it escaping from the
                // dialog.
                fault = Record.Exception(() => Raise(Get<Control>(f, "pictureSystem"), "OnClick", EventArgs.Empty));
                // Closing the dialog lets Click return.
                f.Close();
            };
            Click(Get<BarItem>(m_Main, "b400021"));
            Assert.Null(m_OnDialog);
            Assert.Null(fault);
        }

        [Fact]
        public void TheDataPanelShowsAColleaguesDetailsAndTheHistorySearchWhole()
        {
            LogIn();
            // His chat opened from his node shows his details in 其他信息, under the collapsed 知识库 and 企业公告.
            TreeView tree = Get<TreeView>(m_Main, "treeViewInstant");
            // The double-click handler is reached through the protected OnDoubleClick. The node is
            // selected first so there is a target when the handler runs.
            tree.SelectedNode = Colleague();
            Raise(tree, "OnDoubleClick", EventArgs.Empty);
            // Single also asserts that exactly one data panel was added to the right panel.
            UserInfo_HistoryRecord panel = Get<Control>(m_Main, "panelRight").Controls.OfType<UserInfo_HistoryRecord>().Single();
            // The details arrive after the pane opens, so the test waits for the department label
            // to be filled.
            Assert.True(Pump(() => Get<Control>(panel, "lblDepartmentVal").Text == "客服部", 10000));
            Whole(new[] { "lblDepartmentCpt", "lblDepartmentVal", "lblDutyCpt", "lblskillcpt", "lblComment" }.Select(n => Get<Control>(panel, n)).ToArray());
            // Tab index 1 holds the history search. Pump(() => false, 200) never meets its
            // condition, so it acts as a fixed 200 ms wait that lets the page lay out.
            Get<DevExpress.XtraTab.XtraTabControl>(panel, "tcUserInfo").SelectedTabPageIndex = 1;
            Pump(() => false, 200);
            Whole(new[] { "cmbPerson", "txtKey", "bntSearch", "btnSuperSearch", "bntFirst", "bntLast" }.Select(n => Get<Control>(panel, n)).ToArray());
        }

        /// <summary>The colleague's program offers 1001 a file as TransferFile.SendSiIq (FaqIqType file) or TransferPic.SendPic (picture) does.</summary>
        private static SIIq Offer(XmppClientConnection colleague, string type, string sid, string name, long size)
        {
            // A set IQ to the agent. The custom FaqIqType attribute tells the agent's program
            // whether this is a file ("CS_TransferFile") or a picture ("SendPic").
            SIIq offer = new SIIq { Type = IqType.set, To = AgsConnection.CurrentAgsConnection.MyJid };
            // The generated Id is what the agent's result is matched on in WaitFor(iq.Id ==
            // offer.Id).
            offer.GenerateId();
            offer.Attributes.Add("FaqIqType", type);
            // The stream id ties the offer to the later bytestream and to TransmitFileInfoUI.Sid.
            offer.SI.Id = sid;
            offer.SI.File = new agsXMPP.protocol.extensions.filetransfer.File(name, size);
            // A list-single field with a single option, the bytestreams method: the only stream
            // method the offer lets the agent pick.
            Field method = new Field(FieldType.List_Single) { Var = "stream-method" };
            method.AddOption().SetValue("http://jabber.org/protocol/bytestreams");
            Data form = new Data(XDataFormType.form);
            form.AddField(method);
            offer.SI.FeatureNeg = new FeatureNeg { Data = form };
            colleague.Send(offer);
            return offer;
        }

        /// <summary>The colleague's program names its stream host (its own address, or the proxy); the host 1001 used.</summary>
        private static void SendStreamHost(XmppClientConnection colleague, List<agsXMPP.Xml.Dom.Element> got, string sid, Jid jid, string host, int port)
        {
            // The bytestream query is addressed to the agent with the same sid as the offer, so
            // the agent can join the two.
            ByteStreamIq hosts = new ByteStreamIq(IqType.set, AgsConnection.CurrentAgsConnection.MyJid);
            hosts.GenerateId();
            hosts.Query.Sid = sid;
            hosts.Attributes.Add("ip", Util.GetRemoteIp());
            hosts.Query.AddStreamHost(jid, host, port);
            colleague.Send(hosts);
            // Waiting for the result means the agent has taken the host before the test expects it
            // to connect.
            WaitFor<IQ>(got, iq => iq.Id == hosts.Id && iq.Type == IqType.result);
        }

        [Fact]
        public void AFileAColleagueSendsIsAcceptedIntoTheReceiveFolder()
        {
            LogIn();
            XmppClientConnection colleague = Connect(XmppTests.Other);
            List<agsXMPP.Xml.Dom.Element> got = Received(colleague);
            // sid is a hyphenated Guid, and the file name uses its first 8 characters, e.g. "报价" +
            // 8 hex characters + ".txt", unique for each run.
            string sid = Guid.NewGuid().ToString(), name = "报价" + sid.Substring(0, 8) + ".txt";
            // Each line is 46 UTF-8 bytes ("报价单" is 9 bytes, the Guid 36, the newline 1), so 2000
            // lines give 92000 bytes. That is the size stated in the offer.
            byte[] bytes = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("报价单" + sid + "\n", 2000)));
            SIIq offer = Offer(colleague, "CS_TransferFile", sid, name, bytes.Length);
            // The row with 接收/另存为/拒绝 in the panel; 接收 keeps it in his folder.
            TransmitFileInfoUI row = null;
            // row is assigned inside the predicate, so it still holds the found row after the wait
            // ends.
            Assert.True(Pump(() => (row = All(m_Main).OfType<TransmitFileInfoUI>().FirstOrDefault(r => r.Sid == sid)) != null, 10000));
            // 拒绝 is still visible, which shows the row is waiting for a decision before 接收 is
            // clicked.
            Assert.True(Get<LinkLabel>(row, "lnkRefuse").Visible);
            Raise(Get<LinkLabel>(row, "lnkAccept"), "OnClick", EventArgs.Empty);
            // 接收 makes the agent answer the offer with a result of the same Id.
            WaitFor<IQ>(got, iq => iq.Id == offer.Id && iq.Type == IqType.result);
            // The colleague's program is the stream host on its own address.
            System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // Under XEP-0065 the SOCKS5 address both sides must agree on is derived from SID,
            // initiator and target, so these must match the offer.
            agsXMPP.net.JEP65Socket host = new agsXMPP.net.JEP65Socket { Initiator = colleague.MyJID, Target = AgsConnection.CurrentAgsConnection.MyJid, SID = sid };
            host.Listen(port);
            SendStreamHost(colleague, got, sid, colleague.MyJID, "127.0.0.1", port);
            // The agent connects to the host after it takes the stream host, so the test waits up
            // to 3 s for the connection.
            Assert.True(Pump(() => host.Connected, 3000));
            host.Socket.Send(bytes);
            // The agent saves received files in a ReceiveFile folder under the program path and
            // its user name.
            string saved = Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\ReceiveFile\\" + name;
            // The test waits for the full length (92000 bytes here) so the comparison below does
            // not read a partly written file.
            Assert.True(Pump(() => File.Exists(saved) && new FileInfo(saved).Length == bytes.Length, 10000));
            host.Disconnect();
            Assert.Equal(bytes, File.ReadAllBytes(saved));
            // The saved file is removed so the next run starts without it.
            File.Delete(saved);
        }

        [Fact]
        public void AFileSentToAColleagueIsRefusedOrCancelledAndTheProgramGoesOn()
        {
            LogIn();
            XmppClientConnection colleague = Connect(XmppTests.Other);
            List<agsXMPP.Xml.Dom.Element> got = Received(colleague);
            // His node, once he is on, opens the chat with him there; a file is dragged into its box.
            Assert.True(Pump(() => colleague.MyJID.Equals(Colleague().Tag as Jid, new agsXMPP.Collections.FullJidComparer()), 10000));
            TreeView tree = Get<TreeView>(m_Main, "treeViewInstant");
            tree.SelectedNode = Colleague();
            Raise(tree, "OnDoubleClick", EventArgs.Empty);
            // Single asserts that double-clicking opened exactly one chat pane.
            UcChatTool pane = All(m_Main).OfType<UcChatTool>().Single();
            string file = Path.Combine(Path.GetTempPath(), "quote" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
            File.WriteAllText(file, "报价单");
            int offers = 0;
            Func<string> offered = () =>
            {
                // A FileDrop data object holding the one temp file's path, with no key state,
                // position 0,0 and Move as the allowed and chosen effect, as a drag from the file
                // manager would deliver.
                Raise(Get<Control>(pane, "rtx_InfoDisp"), "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                offers++;
                // The counter makes each call wait for its own offer: the first call waits until
                // one CS_TransferFile IQ has arrived, the second until two have.
                WaitFor<IQ>(got, iq => got.OfType<IQ>().Count(x => x.GetAttribute("FaqIqType") == "CS_TransferFile") == offers);
                IQ offer;
                // got is locked while it is read, and Last picks this round's offer.
                lock (got) offer = got.OfType<IQ>().Last(x => x.GetAttribute("FaqIqType") == "CS_TransferFile");
                // His program tells it has the offer (UserInfo_HistoryRecord.StartFileTransfer(IQ)).
                IQ has = new IQ(IqType.set) { To = offer.From };
                has.GenerateId();
                has.Attributes.Add("FaqIqType", "CancelReceiveFileIQ");
                has.Attributes.Add("CancelType", "HasReceiveTransferFileIQ");
                has.Attributes.Add("Sid", ((SI)offer.SelectSingleElement(typeof(SI))).Id);
                colleague.Send(has);
                // The offer's Id is returned so a refusal can answer that same IQ.
                return offer.Id;
            };
            string first = offered();
            // He takes longer than the 10 s the offer waits for his program, then refuses (TransferFile.RefuseFile).
            Pump(() => false, 11000);
            // An error IQ with the offer's Id and Forbidden is the refusal.
            IQ refuse = new IQ(IqType.error) { To = AgsConnection.CurrentAgsConnection.MyJid, Id = first };
            refuse.Error = new Error(ErrorCondition.Forbidden) { Code = ErrorCode.Forbidden };
            colleague.Send(refuse);
            Assert.True(Pump(() => pane.DocumentText.Contains("拒绝接收文件“" + Path.GetFileName(file)), 10000));
            // The pane reports the refusal and no failure.
            Assert.DoesNotContain("失败", pane.DocumentText);
            // Offered again and cancelled with the row's 取消, clicked as the mouse does: he is told, the program goes on.
            offered();
            // Single also asserts that only the second offer's row is present, so the refused
            // offer's row is gone.
            TransmitFileInfoUI row = All(m_Main).OfType<TransmitFileInfoUI>().Single();
            LinkLabel cancel = Get<LinkLabel>(row, "lnkCancel");
            // WM_LBUTTONDOWN (0x201, wParam 1 for the left button) and then WM_LBUTTONUP (0x202,
            // wParam 0) go into the protected WndProc through reflection. lParam packs y into the
            // high word and x into the low word: 4 << 16 | 4 = 262148, the point (4, 4).
            foreach (int message in new[] { 0x201, 0x202 })
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cancel, new object[] { System.Windows.Forms.Message.Create(cancel.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)(4 << 16 | 4)) });
            // WaitFor returns the cancel IQ, and its siId must name the cancelled row's sid.
            Assert.Equal(row.Sid, WaitFor<IQ>(got, iq => iq.GetAttribute("FaqIqType") == "Cancel").GetTag("siId"));
            // The cancelled row is disposed, and the main window is still shown afterwards.
            Assert.True(Pump(() => row.IsDisposed, 3000));
            Assert.True(m_Main.Visible);
            File.Delete(file);
        }

        [Fact]
        public void AScreenshotFromAColleagueIsShownInHisChat()
        {
            LogIn();
            XmppClientConnection colleague = Connect(XmppTests.Other);
            List<agsXMPP.Xml.Dom.Element> got = Received(colleague);
            // The name is a 14-digit timestamp plus the sid's first 4 characters and ".jpg",
            // unique for each run.
            string sid = Guid.NewGuid().ToString(), name = DateTime.Now.ToString("yyyyMMddHHmmss") + sid.Substring(0, 4) + ".jpg";
            MemoryStream jpg = new MemoryStream();
            // A blank 40×20 bitmap encoded as JPEG supplies the picture's bytes.
            new System.Drawing.Bitmap(40, 20).Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] bytes = jpg.ToArray();
            // His pane's 发送 with a cut area: the picture's message, then the picture (UcChatTool.sbtn_UCT_SendInfo_Click).
            agsXMPP.protocol.client.Message message = new agsXMPP.protocol.client.Message(AgsConnection.CurrentAgsConnection.MyJid, MessageType.chat, "!@#$%^&**&^%sender_name@mail.example$#@!!@#$%^&*(");
            // The picture's file name becomes the message's value, and FaqMessageType marks it as
            // a chat message.
            message.Value = name;
            message.Attributes.Add("FaqMessageType", "ChatMessage");
            colleague.Send(message);
            // The picture message is sent before the offer, in the same order his pane sends them.
            SIIq offer = Offer(colleague, "SendPic", sid, name, bytes.Length);
            WaitFor<IQ>(got, iq => iq.Id == offer.Id && iq.Type == IqType.result);
            // His address is out of reach: he is joined through the proxy, which he activates (TransferPic.SendStreamHostsResult).
            SendStreamHost(colleague, got, sid, new Jid("proxy.localhost"), "proxy.localhost", 7777);
            // The sender also connects to the proxy with the same SID, initiator and target, with
            // a 5000 ms connect timeout.
            agsXMPP.net.JEP65Socket sender = new agsXMPP.net.JEP65Socket { Address = "proxy.localhost", Port = 7777, Initiator = colleague.MyJID, Target = AgsConnection.CurrentAgsConnection.MyJid, SID = sid, ConnectTimeout = 5000 };
            sender.SyncConnect();
            Assert.True(sender.Connected);
            // An activate request to the proxy naming the agent as target. Until its result
            // arrives, the proxy does not relay bytes between the two sockets.
            ByteStreamIq activate = new ByteStreamIq(IqType.set, new Jid("proxy.localhost"));
            activate.GenerateId();
            activate.Query.Sid = sid;
            activate.Query.Activate = new Activate(AgsConnection.CurrentAgsConnection.MyJid);
            colleague.Send(activate);
            WaitFor<IQ>(got, iq => iq.Id == activate.Id && iq.Type == IqType.result);
            sender.Socket.Send(bytes);
            sender.Disconnect();
            // Pictures are saved in a cutPic folder under the program path and the user name.
            string saved = Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\cutPic\\" + name;
            UcChatTool pane = null;
            // The pane shows the picture as an img tag pointing at the saved path, and the bytes
            // on disk must equal the ones sent.
            Assert.True(Pump(() => (pane = All(m_Main).OfType<UcChatTool>().FirstOrDefault()) != null && pane.DocumentText.Contains("<img src='" + saved + "'>"), 10000));
            Assert.Equal(bytes, File.ReadAllBytes(saved));
        }

        [Fact]
        public void EachViewOpensWithItsPart()
        {
            LogIn();
            // Each navigation group's name maps to the type name of the control its view puts
            // first in panelLeft.
            var views = new Dictionary<string, string>
            {
                { "navBarGroupNote", "UcLeaveWords" }, { "navBarGroupMail", "eMails" }, { "navBarGroupLinkMan", "Linkmen" },
                { "navBarGroupTask", "Schedule" }, { "navBarGroupMessage", "UserControl_MsgMain" }, { "navBarGroupFAX", "UcFax" },
                { "navBarGroupAPP", "ucAPP" }, { "navBarGroupInstant", "UcDisplay" },
            };
            foreach (KeyValuePair<string, string> view in views)
            {
                NavBarGroup group = Get<NavBarControl>(m_Main, "navBarControlNavigate").Groups[view.Key];
                Get<Button>(group, "Header").PerformClick();
                // A fixed 300 ms wait lets the view be swapped in before it is checked.
                Pump(() => false, 300);
                Assert.Equal(view.Value, Get<Control>(m_Main, "panelLeft").Controls[0].GetType().Name);
                Assert.True(group.Expanded);
            }
        }

        /// <summary>Opens a view with its group's header in the navigation bar; the part it shows.</summary>
        private Control OpenView(string group)
        {
            // Only the header is clicked and the current first control is returned. Callers that
            // need the view's data wait for it themselves.
            Get<Button>(Get<NavBarControl>(m_Main, "navBarControlNavigate").Groups[group], "Header").PerformClick();
            return Get<Control>(m_Main, "panelLeft").Controls[0];
        }

        [Fact]
        public void TheTaskViewsItemsSwitchTheCalendar()
        {
            LogIn();
            // The calendar belongs to the task view, so the task view is opened first.
            SchedulerControl calendar = Get<SchedulerControl>(OpenView("navBarGroupTask"), "schedulerControlAppointment");
            var views = new Dictionary<string, SchedulerViewType>
            {
                { "barWorkWeek", SchedulerViewType.WorkWeek }, { "barTimeLine", SchedulerViewType.Timeline }, { "barDay", SchedulerViewType.Day },
            };
            foreach (KeyValuePair<string, SchedulerViewType> view in views)
            {
                // Each bar item must switch the same calendar to its view type.
                Click(Get<BarItem>(m_Main, view.Key));
                Assert.Equal(view.Value, calendar.ActiveViewType);
            }
        }

        [Fact]
        public void TheCallItemsStayHiddenInEachViewForAnAgentWithoutLineCalls()
        {
            // 1002 is no administrator (话务管理 is the administrator's) and has line calls off (来电提醒).
            OpenMainWindow("1002", () => Get<TreeView>(m_Main, "treeViewInstant").Nodes[0].Nodes.Count > 0);
            // The null entry gives a last check after the third view opens. The items are checked
            // four times: before any view is opened and after each of the three views.
            foreach (string group in new[] { "navBarGroupMail", "navBarGroupTask", "navBarGroupInstant", null })
            {
                // b5000901 is the 话务管理 item.
                Assert.Equal(BarItemVisibility.Never, Get<BarItem>(m_Main, "b5000901").Visibility);
                Assert.Equal(BarItemVisibility.Never, Get<BarItem>(m_Main, "b5000902").Visibility);
                if (group != null) OpenView(group);
            }
        }

        [Fact]
        public void ACustomersMailFromTheServiceComesIntoThePendingBoxAndItsArchiveReachesTheService()
        {
            LogIn();
            string subject = "待处理" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Control mails = OpenView("navBarGroupMail");
            TreeView tree = Get<TreeView>(m_Main, "treeViewMail");
            DataGridView grid = Get<Control>(mails, "gdControleMails").Controls.OfType<DataGridView>().Single();
            // Finds the grid row whose bound Subject equals this run's subject, or null.
            Func<DataGridViewRow> row = () => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((System.Data.DataRowView)r.DataBoundItem)["Subject"].ToString() == subject);
            // Selecting another node first makes the next assignment a real change, so the tree's
            // selection handling runs for 待处理邮件.
            tree.SelectedNode = tree.Nodes["NodeSendBox"];
            tree.SelectedNode = tree.Nodes["NodeClient"].Nodes["NodeMailDealingBox"];
            // The service's mail service hands 1001 a customer's mail while he looks at 待处理邮件.
            Service("mail " + AgsConnection.CurrentAgsConnection.MyJid.Bare + " customer@example.com " + subject + " 请回电话");
            Assert.True(Pump(() => row() != null, 10000));
            // The id is read before archiving, because the service's archive lines are matched on
            // it.
            string id = ((System.Data.DataRowView)row().DataBoundItem)["id"].ToString();

            grid.CurrentCell = row().Cells[0];
            // The right-button mouse-up on the current row is what opens the grid's menu.
            Raise(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            // The note dialog that 归档 opens gets its text and is confirmed through this hook.
            m_OnDialog = note =>
            {
                note.Controls.OfType<DevExpress.XtraEditors.MemoEdit>().Single().Text = "已回电";
                note.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.Text == "确定").PerformClick();
            };
            ContextMenuStrip menu = Get<ContextMenuStrip>(mails, "popEmails");
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "归档").PerformClick();
            menu.Close();
            // Archiving removes the row from the pending box, and the row appears in the handled
            // box.
            Assert.Null(row());
            tree.SelectedNode = tree.Nodes["NodeClient"].Nodes["NodeMailDealedBox"];
            Assert.NotNull(row());
            // The archive reached the service, which keeps it.
            string kept = Path.Combine(Environment.GetEnvironmentVariable("AGENT_STUBS_RUN") ?? "/tmp/agent-stubs", "service", "mail-archive");
            // The matching line starts with the mail's id followed by '#' and ends with '#' and
            // the note, e.g. "42#…#已回电".
            Assert.True(Pump(() => File.Exists(kept) && File.ReadAllLines(kept).Any(l => l.StartsWith(id + "#") && l.EndsWith("#已回电")), 10000));
        }

        private TreeView ContactTree { get { return Get<TreeView>(m_Main, "treeViewLinkMen"); } }

        /// <summary>A contact group's node by its name (the tree shows each group with its count of contacts).</summary>
        private TreeNode ContactGroup(string name)
        {
            // The node text is the name followed by its contact count in brackets, so only a group
            // with 0 contacts matches, e.g. "组1a2b3c[0]".
            return ContactTree.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == name + "[0]");
        }

        /// <summary>A new contact group made with the contact view's menu; its name.</summary>
        private string AddContactGroup()
        {
            // Opens the contact view and waits until its tree has groups, so the new group is
            // added to a loaded tree.
            Get<Button>(Get<NavBarControl>(m_Main, "navBarControlNavigate").Groups["navBarGroupLinkMan"], "Header").PerformClick();
            TreeView tree = ContactTree;
            Assert.True(Pump(() => tree.Nodes[0].Nodes.Count > 0, 10000));
            // The group name is "组" plus 6 hex characters, unique for each run.
            string name = "组" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Click(Get<BarItem>(m_Main, "PopuAddLinkMen"));
            // Typed in the label's edit box and taken (Enter).
            tree.Controls.OfType<TextBox>().Single().Text = name;
            tree.SelectedNode.EndEdit(false);
            Assert.True(Pump(() => ContactGroup(name) != null, 5000));
            return name;
        }

        [Fact]
        public void TheContactGroupsAreAddedAndDeleted()
        {
            LogIn();
            string name = AddContactGroup();
            // The data layer's group list must hold the new name under the ID stored in the node's
            // Tag.
            Assert.Contains(new JALLEVIO.Contact.DealLinkManGroup().GetGroups(), g => g.Caption == name && g.ID == (string)ContactGroup(name).Tag);
            // A new group whose label is taken unchanged (Enter) is not kept.
            string[] captions = ContactTree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
            Click(Get<BarItem>(m_Main, "PopuAddLinkMen"));
            ContactTree.SelectedNode.EndEdit(false);
            Pump(() => false, 500);
            Assert.Equal(captions, ContactTree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            ContactTree.SelectedNode = ContactGroup(name);
            Click(Get<BarItem>(m_Main, "PopuDelLinkMen"));
            // Deleting removes the group both from the data layer and from the tree.
            Assert.DoesNotContain(new JALLEVIO.Contact.DealLinkManGroup().GetGroups(), g => g.Caption == name);
            Assert.Null(ContactGroup(name));
        }

        [Fact]
        public void AContactGroupIsRenamed()
        {
            LogIn();
            string name = AddContactGroup();
            TreeView tree = ContactTree;
            tree.SelectedNode = ContactGroup(name);
            Click(Get<BarItem>(m_Main, "PopuModifLinkMen"));
            // While being edited, the label shows the bare name without the "[0]" count.
            Assert.Equal(name, tree.SelectedNode.Text);
            // Typed in the label's edit box and taken (Enter).
            tree.Controls.OfType<TextBox>().Single().Text = "新" + name;
            tree.SelectedNode.EndEdit(false);
            Assert.True(Pump(() => ContactGroup("新" + name) != null, 5000));
            string id = (string)ContactGroup("新" + name).Tag;
            Assert.Contains(new JALLEVIO.Contact.DealLinkManGroup().GetGroups(), g => g.Caption == "新" + name && g.ID == id);
            // The renamed group is deleted through the data layer, so it does not stay behind
            // after the run.
            new JALLEVIO.Contact.DealLinkManGroup().DeleteGroup(id);
        }

        [Fact]
        public void AContactSavedWithSaveAndNewKeepsItsEmail()
        {
            LogIn();
            Get<Button>(Get<NavBarControl>(m_Main, "navBarControlNavigate").Groups["navBarGroupLinkMan"], "Header").PerformClick();
            // Waits for the contact tree to load before the new-contact item is used.
            Assert.True(Pump(() => ContactTree.Nodes[0].Nodes.Count > 0, 10000));
            string name = "赵" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Click(Get<BarItem>(m_Main, "barButtonItemNewLinkMan"));
            // Single(f => f.Visible) asserts exactly one visible contact form.
            JALLEVIO.Contact.frmAddLinkman form = Application.OpenForms.OfType<JALLEVIO.Contact.frmAddLinkman>().Single(f => f.Visible);
            Get<Control>(form, "txtSurname").Text = name;
            Get<Control>(form, "txtemail").Text = "zhao@example.com";
            // Item texts carry padding, so they are trimmed before matching 保存并新建.
            Get<Bar>(form, "bar1").Items.Cast<ToolStripItem>().First(i => i.Text.Trim() == "保存并新建").PerformClick();
            form.Close();
            // The contact opened again from the list.
            DataGridView list = Get<Control>(Get<Control>(m_Main, "panelLeft").Controls[0], "gdLinkman").Controls.OfType<DataGridView>().Single();
            // The contact is found by its bound FullName, which is the surname typed above.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().Single(r => ((System.Data.DataRowView)r.DataBoundItem)["FullName"].ToString() == name).Cells[0];
            // A left-button mouse-up on the row comes before the double click, in the same order a
            // user's click would.
            Raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Raise(list, "OnDoubleClick", EventArgs.Empty);
            form = Application.OpenForms.OfType<JALLEVIO.Contact.frmAddLinkman>().Single(f => f.Visible);
            Assert.Equal("zhao@example.com", Get<Control>(form, "txtemail").Text);
            form.Close();
        }

        [Fact]
        public void ALeaveWordsTextIsShownInItsDetailPane()
        {
            LogIn();
            string id = Guid.NewGuid().ToString("N").Substring(0, 6);
            // The id is added to both the title and the content, so this run's leave-word is told
            // apart from earlier ones.
            Service("leaveword " + AgsConnection.CurrentAgsConnection.MyJid.Bare + " 李四 退货" + id + " 请回电话" + id);
            Get<Button>(Get<NavBarControl>(m_Main, "navBarControlNavigate").Groups["navBarGroupNote"], "Header").PerformClick();
            DevExpress.XtraGrid.Views.Grid.GridView words = Get<DevExpress.XtraGrid.Views.Grid.GridView>(Get<Control>(m_Main, "panelLeft").Controls[0], "gv_UcLeaverword");
            // The row index is found by title in the grid view, or -1 if it is not there yet.
            Func<int> row = () => Enumerable.Range(0, words.RowCount).Where(i => words.GetDataRow(i)["title"].ToString() == "退货" + id).DefaultIfEmpty(-1).First();
            Assert.True(Pump(() => row() >= 0, 15000));
            DataGridView grid = Get<DataGridView>(words.GridControl, "Grid");
            grid.CurrentCell = grid.Rows[row()].Cells[0];
            Raise(grid, "OnClick", EventArgs.Empty);
            Control detail = Get<Control>(m_Main, "panelRight").Controls[0];
            // Non-breaking spaces are replaced with plain spaces so the spaced-out "内   容 :" label
            // can be compared as text.
            Assert.Contains("内   容 :   请回电话" + id, Get<TextBox>(Get<IxdaVia.UserControl.ExWebBrowser>(detail, "webBrowser1"), "m_Text").Text.Replace('\u00a0', ' '));
        }

        /// <summary>The SMS account 800/1001 bound with the SMS view's bind window.</summary>
        private void BindSms()
        {
            // Opens the bind window, fills unit 800, account 1001 and its password, binds, and
            // closes the window.
            Get<Button>(m_Main, "btnSetSMSBind").PerformClick();
            CyteVia.UI.frm_BindAccount bind = Application.OpenForms.OfType<CyteVia.UI.frm_BindAccount>().Single();
            Get<Control>(bind, "txtUnitId").Text = "800";
            Get<Control>(bind, "txtAccount").Text = "1001";
            Get<Control>(bind, "txtPassword").Text = "123456";
            Get<DevExpress.XtraEditors.SimpleButton>(bind, "btnBind").PerformClick();
            bind.Close();
        }

        [Fact]
        public void TheSmsAccountIsBoundFromTheSmsViewWhichShowsIt()
        {
            LogIn();
            Get<Button>(Get<NavBarControl>(m_Main, "navBarControlNavigate").Groups["navBarGroupMessage"], "Header").PerformClick();
            // As before any account was bound (an earlier test may have bound one).
            foreach (string label in new[] { "lblSMSCID", "lblSMSUser", "lblSMSLeave" }) Get<Control>(m_Main, label).Text = "";
            BindSms();
            Assert.Equal("800", Get<Control>(m_Main, "lblSMSCID").Text);
            Assert.Equal("1001", Get<Control>(m_Main, "lblSMSUser").Text);
            // The balance label must match what MessageOperation reports for the bound account.
            Assert.Equal(new CyteVia.Operation.MessageOperation().GetBalance(), Get<Control>(m_Main, "lblSMSLeave").Text);
        }

        [Fact]
        public void ATimeTypedInTheTimedSmsIsWhatTheServiceKeeps()
        {
            LogIn();
            Control sms = OpenView("navBarGroupMessage");
            BindSms();
            string text = "定时 " + Guid.NewGuid();
            Get<Control>(sms, "memo_Telephone").Text = "13800000009;";
            Get<Control>(sms, "txt_msg").Text = text;
            // Clicking ck_SendTime turns on timed sending, which the date and time fields below
            // depend on.
            Raise(Get<Control>(sms, "ck_SendTime"), "OnClick", EventArgs.Empty);
            // The send date is tomorrow.
            Get<DevExpress.XtraEditors.DateEdit>(sms, "date_time_SendDate").DateTime = DateTime.Today.AddDays(1);
            // On the X display: a click on the hour, then 23, the right arrow, 30.
            Control time = Get<Control>(sms, "date_time_SendTime");
            // 6 px from the time box's left edge and halfway down is where its hour part is.
            System.Drawing.Point hour = time.PointToScreen(new System.Drawing.Point(6, time.Height / 2));
            // Each xdotool command comes after a 300 ms pause: a move and left click on the hour,
            // typing 23, the right arrow to reach minutes, then typing 30.
            foreach (string keys in new[] { "mousemove " + hour.X + " " + hour.Y + " click 1", "type 23", "key Right", "type 30" })
            {
                Pump(() => false, 300);
                Xdotool(keys);
            }
            // The result of this wait is not asserted; the stored schedule below is what is
            // checked.
            Pump(() => time.Text == "23:30:00", 3000);
            Get<DevExpress.XtraEditors.SimpleButton>(sms, "but_Send").PerformClick();
            Assert.Contains("保存成功", m_Dialogs.Last());
            // The stored send time must be tomorrow plus 23 h 30 min, the same time typed into the
            // box.
            Assert.Equal(DateTime.Today.AddDays(1).AddHours(23).AddMinutes(30), DataHandler.DataAssembly.SendSSMSHandler.GetSMSSchedule("800", "1001", "123456").Single(s => s.Content == text).SendTime);
        }

        [Fact]
        public void AClickOnAColleaguesCheckBoxInTheConferenceInvitationTicksIt()
        {
            LogIn();
            Connect(XmppTests.Other);
            Click(Get<BarItem>(m_Main, "barButtonItemConference"));
            JALLEVIO.Group.Frm_Conference conference = Application.OpenForms.OfType<JALLEVIO.Group.Frm_Conference>().Single();
            // The group id is "t" plus 8 hex characters, unique for each run.
            Get<Control>(conference, "txtGroupId").Text = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Raise(Get<Control>(conference, "btnNewChat"), "OnClick", EventArgs.Empty);
            JALLEVIO.Group.Frm_Chat chat = null;
            Assert.True(Pump(() => (chat = Application.OpenForms.OfType<JALLEVIO.Group.Frm_Chat>().FirstOrDefault()) != null, 10000));
            Raise(Get<Control>(chat, "btnInvite"), "OnClick", EventArgs.Empty);
            TreeView tree = Get<TreeView>(Application.OpenForms.OfType<JALLEVIO.Group.Frm_SendInvite>().Single(), "tlsUser");
            // Colleague nodes are the second level of the invite tree; the one ending in 1002 is
            // chosen.
            TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text.EndsWith("1002"));
            // On the X display: a click on the node's check box, left of its text.
            Pump(() => false, 300);
            // 8 px left of the node's bounds and halfway down is where the node's check box is
            // drawn.
            System.Drawing.Point box = tree.PointToScreen(new System.Drawing.Point(node.Bounds.Left - 8, node.Bounds.Top + node.Bounds.Height / 2));
            Xdotool("mousemove " + box.X + " " + box.Y + " click 1");
            Pump(() => false, 500);
            Assert.True(node.Checked);
        }

        [Fact]
        public void TheStatusBoxAndTheTraySetThePresence()
        {
            LogIn();
            Get<BarEditItem>(m_Main, "barEditItemState").EditValue = "忙碌";
            // Choosing 忙碌 must change the connection's show value to dnd.
            Assert.True(Pump(() => AgsConnection.CurrentAgsConnection.XmppCon.Show == ShowType.dnd, 5000));
            // The tray's 离开 item must set away and also update the status box.
            Click(Get<BarItem>(m_Main, "popuLeave"));
            Assert.True(Pump(() => AgsConnection.CurrentAgsConnection.XmppCon.Show == ShowType.away, 5000));
            Assert.Equal("离开", Get<BarEditItem>(m_Main, "barEditItemState").EditValue);
        }

        [Fact]
        public void ACallOnTheAgentsEnabledLinePopsUp()
        {
            // 1001 as a new user (no call reminder yet).
            string config = System.IO.Path.Combine(Application.StartupPath, XmppTests.User, "PersonalConfig.Data");
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(config));
            System.IO.File.WriteAllText(config, "<PersonalConfig><IsPopCallMessage>TRUE</IsPopCallMessage></PersonalConfig>");
            LogIn();
            // 话务管理: the administrator disables the line, then enables it again (启用).
            Click(Get<BarItem>(m_Main, "b5000901"));
            PMServer.frmManageMain manage = Application.OpenForms.OfType<PMServer.frmManageMain>().Single();
            DataGridView lines = Get<DataGridView>(manage, "dgvLines");
            // The management window lists three lines once loaded.
            Assert.True(Pump(() => lines.Rows.Count == 3, 10000));
            lines.CurrentCell = lines.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["PhoneNumber"].Value == "5550101").Cells["PhoneNumber"];
            Get<TextBox>(manage, "txtUserName").Text = XmppTests.User;
            // The line is bound twice, first disabled and then enabled, with 500 ms after each
            // bind.
            foreach (bool enable in new[] { false, true })
            {
                Get<CheckBox>(manage, "cbIsEnable").Checked = enable;
                Get<Button>(manage, "btnBind").PerformClick();
                Pump(() => false, 500);
            }
            manage.Close();
            // The call manager is reached through a private field and a non-public property,
            // because the window exposes neither.
            object com = Get<object>(m_Main, "m_ComOperation");
            object normal = com.GetType().GetProperty("ComCallNormalManage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(com);
            PMServer.CallNormalManage calls = (PMServer.CallNormalManage)normal.GetType().GetProperty("CallNormalManage").GetValue(normal);
            // The call reminder starts: it greets the phone manager.
            Assert.True(Pump(() => calls.IsConnect, 15000));
            using (System.Net.Sockets.UdpClient udp = new System.Net.Sockets.UdpClient())
                udp.Send(System.Text.Encoding.UTF8.GetBytes("comein 5550101 5550123"), 22, "127.0.0.1", 5071);
            Assert.True(Pump(() => calls.mfrmNormal != null && calls.mfrmNormal.Visible, 10000));
            Assert.Equal("来电号码：5550123", Get<Label>(calls.mfrmNormal, "lblCallNo").Text);
            // Close is run on the form's own thread through BeginInvoke, and then the manager
            // clears mfrmNormal.
            calls.mfrmNormal.BeginInvoke((MethodInvoker)calls.mfrmNormal.Close);
            Assert.True(Pump(() => calls.mfrmNormal == null, 5000));
        }

        [Fact]
        public void LogoffEndsTheSessionAndGoesBackToTheLoginWindowAndExitEndsTheProgram()
        {
            LogIn();
            // The colleague sees the agent's desk go offline.
            string desk = AgsConnection.CurrentAgsConnection.MyJid.ToString();
            bool offline = false;
            XmppClientConnection colleague = Connect(XmppTests.Other);
            // |= keeps the flag true once the unavailable presence has arrived.
            colleague.OnPresence += (s, p) => offline |= p.From.ToString() == desk && p.Type == PresenceType.unavailable;
            // Once his node holds this connection's address, the server holds it as available (an earlier one may still be ending).
            Assert.True(Pump(() => colleague.MyJID.Equals(Colleague().Tag as Jid, new agsXMPP.Collections.FullJidComparer()), 10000));
            LogOff();
            Assert.False(m_Main.Visible);
            Assert.True(Pump(() => offline, 10000));

            // Logged in again; the exit item ends the program (its handler, Application.Exit, is
            // replaced here: the tests go on).
            LogIn();
            bool exited = false;
            // The private exitApp delegate is replaced, so the exit item only sets the flag and
            // the test process keeps running.
            typeof(Frm_Main).GetField("exitApp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(m_Main, (MethodInvoker)(() => exited = true));
            Click(Get<BarItem>(m_Main, "popuExit"));
            Assert.True(Pump(() => exited, 10000));
        }
    }
}
