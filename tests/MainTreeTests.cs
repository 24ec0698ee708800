/*
 * Checks the main window's colleague and friend tree, its menus and the chat desk by driving the
 * controls through reflection helpers and watching the XMPP server from the side. The constructor
 * logs `m_Me` in as the same user on a second resource, which edits and reads the server roster,
 * and `Dispose` removes what it added. `LogIn` must run before any test touches `Tree` or
 * `m_Main`. `ConnectColleague` opens a session as the other user and collects what that session
 * receives into a shared list that `WaitFor` searches. `m_OnDialog` is set before the click that
 * opens a dialog. `Service` commands stage visitors and requests on the server side.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using DevExpress.XtraBars;
using IxdaVia;
using JALLEVIO.Login;
using MineTia;
using Model;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The colleague tree's jobs in the main window (005), started as the program joins it to the
    /// login window: staff 1001 logs in and works through the tree's menus.
    /// </summary>
    [Collection("AgsConnection")]
    public class MainTreeTests : MainWindowTests
    {
        /// <summary>Staff 1001 on another resource: puts a friend in the roster, reads it back.</summary>
        private readonly XmppClientConnection m_Me = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = XmppTests.User, Password = XmppTests.Password, Resource = "MainTreeTests" };
        /// <summary>
        /// The other user's JID serves both as the friend added to the roster and as the colleague
        /// in the tree, the agent table and the monitoring list.
        /// </summary>
        private readonly Jid m_Friend = new Jid(XmppTests.Other + "@localhost");
        /// <summary>A friend who is no colleague.</summary>
        private readonly Jid m_Guest = new Jid("guest@localhost");

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with its own roster
        /// connection already logged in.
        /// </summary>
        public MainTreeTests()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            // The handler is attached before `Open` so that a login which completes quickly still
            // sets the event.
            m_Me.OnLogin += s => ready.Set();
            m_Me.Open();
            // `WaitOne` returns false after 10000 ms without a login, which fails the test inside
            // the constructor.
            Assert.True(ready.WaitOne(10000));
        }

        /// <summary>Logs in with the login window (staff 1002 a friend first, if asked).</summary>
        private void LogIn(bool withFriend = false)
        {
            if (withFriend)
            {
                // The friend is added before the main window logs in. The server roster is then
                // polled until it lists him, so the program's first roster read already includes
                // him.
                m_Me.RosterManager.AddRosterItem(m_Friend, "好友1002");
                Assert.True(Pump(() => FriendGroups() != null, 10000));
            }
            // The window counts as ready once the colleague branch, node 1, has children and, when
            // a friend was requested, the friend's node is shown as well.
            OpenMainWindow("1001", () => Tree.Nodes[1].Nodes.Count > 0 && (!withFriend || Friend() != null));
        }

        public override void Dispose()
        {
            // Both roster items are removed whether or not the test added them. The result of the
            // following `Pump` is ignored, so a slow removal does not fail teardown.
            m_Me.RosterManager.RemoveRosterItem(m_Guest);
            m_Me.RosterManager.RemoveRosterItem(m_Friend);
            Pump(() => FriendGroups() == null, 10000);
            // The side connection closes before the base class tears down the windows.
            m_Me.Close();
            base.Dispose();
        }

        /// <summary>The groups the server keeps for the friend 1002 in 1001's roster; null if not a friend.</summary>
        private string[] FriendGroups()
        {
            IQ answer = null;
            // Sends a roster get. The callback stores the reply, and the next line waits up to
            // 5000 ms for it.
            m_Me.IqGrabber.SendIq(new RosterIq(IqType.get), (s, iq, d) => answer = iq, null);
            Pump(() => answer != null, 5000);
            // Matching is on the bare JID, so whichever resource the server reports for the friend
            // still matches.
            RosterItem item = answer.Query.SelectElements<RosterItem>().FirstOrDefault(i => i.Jid.Bare == m_Friend.Bare);
            // Returns null when the friend is absent and his groups, possibly none, when he is
            // present. `Dispose` and the tests poll on exactly that difference.
            return item == null ? null : item.GetGroups();
        }

        private TreeNode Friend()
        {
            // `Find` with `searchAllChildren` true matches node keys (`Name`) at any depth under
            // the colleague branch. This relies on friend nodes being keyed by the bare JID.
            TreeNode[] found = Tree.Nodes[1].Nodes.Find(m_Friend.Bare, true);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>
        /// The tree is looked up on every use instead of being cached, so it always reflects the
        /// window currently open, including after `LogOff` and a new `LogIn`.
        /// </summary>
        private TreeView Tree { get { return Get<TreeView>(m_Main, "treeViewInstant"); } }

        /// <summary>A new friends' group made with the menu's dialog.</summary>
        private TreeNode AddGroup()
        {
            // Six hex characters of a new GUID keep group names distinct across tests and runs.
            string name = "组" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The menu adds the new group under the selected node, so the colleague branch is
            // selected first.
            Tree.SelectedNode = Tree.Nodes[1];
            // The handler is stored before the click because the dialog appears during the click.
            // It fills in the name and confirms.
            m_OnDialog = f => { Get<Control>(f, "txtGroupName").Text = name; Get<Button>(f, "butOk").PerformClick(); };
            Click(Get<BarItem>(m_Main, "PopuAddGroup"));
            // The indexer looks the child up by key, so it returns null if no group with that name
            // was created.
            return Tree.Nodes[1].Nodes[name];
        }

        [Fact]
        public void AFriendsGroupIsAddedAndDeleted()
        {
            LogIn();
            TreeNode group = AddGroup();
            Assert.NotNull(group);
            // Renaming to its own name checks that the text stays equal to the key once the edit
            // finishes.
            Rename(Tree, group, group.Name);
            Assert.Equal(group.Name, group.Text);

            Tree.SelectedNode = group;
            // Deleting acts on the selected node. The lookup by key is then expected to return
            // null.
            Click(Get<BarItem>(m_Main, "PopuDelGroup"));
            Assert.Null(Tree.Nodes[1].Nodes[group.Name]);
        }

        [Fact]
        public void AFriendsGroupAddedWithTheMenuIsThereAtTheNextLogin()
        {
            LogIn();
            TreeNode group = AddGroup();
            // The edit the dialog opens ends leaving the name it gave.
            group.EndEdit(false);
            // Logging off and on again rebuilds the tree from what was stored, which is what shows
            // that the menu's group was saved.
            LogOff();
            LogIn();
            Assert.True(Pump(() => Tree.Nodes[1].Nodes[group.Name] != null, 10000));
            Assert.Equal(group.Text, Tree.Nodes[1].Nodes[group.Name].Text);
        }

        [Fact]
        public void OneDefaultGroupHoldsTheFriendsWithoutAGroupAtEveryLogin()
        {
            // 1001 keeps no friends' groups yet, as a new user.
            agsXMPP.protocol.iq.@private.PrivateIq none = new agsXMPP.protocol.iq.@private.PrivateIq(IqType.set);
            // An empty `PrivateGroup` element in this namespace is written to private storage,
            // replacing any groups saved for the user by earlier runs.
            none.Query.AddChild(new agsXMPP.Xml.Dom.Element("PrivateGroup", null, "PrivateGroup:" + XmppTests.User));
            IQ answer = null;
            m_Me.IqGrabber.SendIq(none, (s, iq, d) => answer = iq, null);
            // The wait accepts only a `result` reply, so an error reply to the private-storage
            // write fails here.
            Assert.True(Pump(() => answer != null && answer.Type == IqType.result, 5000));
            LogIn(true);
            // The first pass is the login that finds no groups and saves the default one. The
            // second pass, after logging off and on, checks that reading the saved default does
            // not add a second one.
            for (int login = 0; login < 2; login++)
            {
                if (login > 0) { LogOff(); LogIn(); }
                // Once the groups the agent keeps are read (the first login saves the default group).
                Assert.True(Pump(() => Get<Hashtable>(m_Main, "m_groups") != null, 10000));
                // Collects the colleague branch's children whose text is the default group's
                // label. `Assert.Single` then requires exactly one.
                TreeNode[] defaults = Tree.Nodes[1].Nodes.Cast<TreeNode>().Where(n => n.Text == "默认组").ToArray();
                Assert.Single(defaults);
                // The friend, added with no group, must sit under that single default group.
                Assert.Same(defaults[0], Friend().Parent);
            }
        }

        [Fact]
        public void AFriendsGroupIsRenamed()
        {
            LogIn();
            TreeNode group = AddGroup();
            Tree.SelectedNode = group;
            // The rename menu starts an edit on the selected group, and `Rename` supplies the new
            // text.
            Click(Get<BarItem>(m_Main, "PopuModifGroupName"));
            Rename(Tree, group, "新名" + group.Text);
            Assert.Equal("新名" + group.Name, group.Text);
            // `m_groups` maps a group's key to its shown name, so after the rename the entry for
            // the unchanged key holds the new text.
            Assert.Equal(group.Text, Get<Hashtable>(m_Main, "m_groups")[group.Name]);
        }
    
        [Fact]
        public void AFriendIsMovedToAnotherGroupByDragAndDrop()
        {
            // The guest is added before logging in so that he also appears in the tree as a
            // friend. He is used later to check a drop on a department.
            m_Me.RosterManager.AddRosterItem(m_Guest, "访客好友");
            LogIn(true);
            TreeNode group = AddGroup();
            TreeNode friend = Friend();
            // The drag enters the tree on the friend it starts from and is dropped on the group.
            Func<TreeNode, DragEventArgs> over = n =>
            {
                // A point 2 px inside the node's bounds is converted to screen coordinates, since
                // `DragEventArgs` carries screen positions.
                System.Drawing.Point at = Tree.PointToScreen(new System.Drawing.Point(n.Bounds.X + 2, n.Bounds.Y + 2));
                // Checks that the point maps back to the intended node, so the handler under test
                // resolves the same target.
                Assert.Same(n, Tree.GetNodeAt(Tree.PointToClient(at)));
                // Every event carries the dragged friend node, allows `Move`, and starts with no
                // effect chosen.
                return new DragEventArgs(new DataObject(friend), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.None);
            };
            // The events follow the order Windows Forms raises them in: enter, over the source,
            // over the target, then the drop.
            Raise(Tree, "OnDragEnter", over(friend));
            Raise(Tree, "OnDragOver", over(friend));
            Raise(Tree, "OnDragOver", over(group));
            Raise(Tree, "OnDragDrop", over(group));
            Assert.Same(group, friend.Parent);
            // The server must end up with exactly one group for the friend, the new group's text.
            // A missing roster item counts as no groups, so polling continues instead of throwing.
            Assert.True(Pump(() => (FriendGroups() ?? new string[0]).SequenceEqual(new[] { group.Text }), 5000));

            // Dropped on a department of the colleagues, he gets a colleague's menu, without mail or SMS (he has no agent status).
            friend = Tree.Nodes[1].Nodes.Find(m_Guest.Bare, true).Single();
            Assert.True(Pump(() => Colleague() != null, 10000));
            Raise(Tree, "OnDragEnter", over(friend));
            // Dropping on the colleague's parent node puts the guest inside a department.
            Raise(Tree, "OnDragDrop", over(Colleague().Parent));
            Assert.Same(Colleague().Parent, friend.Parent);
            // A right-button mouse-up on the node brings up the menu logic for it. The two items
            // are then checked as disabled.
            Raise(Tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, friend.Bounds.X + 2, friend.Bounds.Y + 2, 0));
            Assert.False(Get<BarItem>(m_Main, "popuSendEmail").Enabled);
            Assert.False(Get<BarItem>(m_Main, "popuMobile").Enabled);
        }

        [Fact]
        public void AFriendIsDeleted()
        {
            LogIn(true);
            Tree.SelectedNode = Friend();
            Click(Get<BarItem>(m_Main, "PopuDelFread"));
            Assert.Contains(m_Dialogs, d => d.Contains("确定要删除好友[好友1002]吗？"));
            Assert.Null(Friend());
            // The deletion must also reach the server roster. `FriendGroups` returning null means
            // the item is gone.
            Assert.True(Pump(() => FriendGroups() == null, 5000));
        }
    

        /// <summary>Staff 1002 on a desk of his own (the session of the highest priority); what he gets is kept in got.</summary>
        private XmppClientConnectionScope ConnectColleague(List<agsXMPP.Xml.Dom.Element> got)
        {
            // A random resource suffix makes each call a separate session, alongside `m_Me`'s
            // fixed resource.
            XmppClientConnection colleague = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = XmppTests.Other, Password = XmppTests.Password, Resource = "MainTreeTests" + Guid.NewGuid().ToString("N").Substring(0, 6) };
            ManualResetEvent ready = new ManualResetEvent(false);
            colleague.OnLogin += s => ready.Set();
            // The handlers run on the connection's thread while the test thread reads the same
            // list, so every add locks it.
            colleague.OnIq += (s, iq) => { lock (got) got.Add(iq); };
            colleague.OnMessage += (s, m) => { lock (got) got.Add(m); };
            colleague.Open();
            Assert.True(ready.WaitOne(10000));
            // The initial presence carries priority 127.
            colleague.Send(new Presence(ShowType.NONE, "", 127));
            return new XmppClientConnectionScope(colleague);
        }

        private sealed class XmppClientConnectionScope : IDisposable
        {
            /// <summary>
            /// Exposed both as a public field and as `Con`, which return the same connection.
            /// </summary>
            public readonly XmppClientConnection m_Con;
            public XmppClientConnectionScope(XmppClientConnection con) { m_Con = con; }
            public XmppClientConnection Con { get { return m_Con; } }
            /// <summary>
            /// Disposing only closes the connection. The colleague's session ends with it, which
            /// the monitoring test relies on.
            /// </summary>
            public void Dispose() { m_Con.Close(); }

            /// <summary>His presence again, after the login: his node is sent to the desk of his latest presence (another may be on).</summary>
            public void Latest(Func<TreeNode> node)
            {
                m_Con.Send(new Presence(ShowType.NONE, "", 127));
                // Resends presence, then waits until the node's `Tag` is this connection's full
                // JID, resource included. Anything the program sends to that node then reaches
                // this session and not another one.
                Assert.True(Pump(() => node() != null && m_Con.MyJID.Equals(node().Tag as Jid, new agsXMPP.Collections.FullJidComparer()), 10000));
            }
        }

        /// <summary>The chat desk the main window holds.</summary>
        private JALLEVIO.Chat.UcDisplay Desk()
        {
            // Walks a private field, then a non-public property, then a public property by
            // reflection, to reach the desk control inside the main window.
            object com = Get<object>(m_Main, "m_ComOperation");
            object display = com.GetType().GetProperty("ComDisplayInstant", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(com);
            return (JALLEVIO.Chat.UcDisplay)display.GetType().GetProperty("UcDisPlayInstant").GetValue(display);
        }

        [Fact]
        public void AVisitorOnTheSiteIsListedSoonAfterLoginInvitedFilteredAndDeletedOnceRefused()
        {
            // A random id keeps this visitor apart from visitors left by other runs.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8) + "0000";
            // The visitor is announced before login, so the list must pick up visitors who were
            // already browsing.
            Service("browse " + id + " 产品页 http://example.invalid/p");
            LogIn();
            JALLEVIO.Chat.UcManageList list = Get<JALLEVIO.Chat.UcManageList>(Desk(), "ucManageList1");
            DevExpress.XtraGrid.Views.Grid.GridView visitors = Get<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView1");
            // Finds the visitor's row by `WebUserID` on each call, because rows move as the list
            // is refreshed. Returns -1 when the visitor is not shown.
            Func<int> row = () => Enumerable.Range(0, visitors.RowCount).Where(i => visitors.GetDataRow(i)["WebUserID"].ToString() == id).DefaultIfEmpty(-1).First();
            Assert.True(Pump(() => row() >= 0, 15000));
            Assert.Equal("正在浏览", visitors.GetDataRow(row())["strState"]);
            // All the visitors shown (the list starts with those who may be invited).
            DevExpress.XtraEditors.ComboBoxEdit filter = Get<DevExpress.XtraEditors.ComboBoxEdit>(list, "cmbbInviteSelect");
            filter.SelectedIndex = 0;
            // Invited just after the list is fetched again (a fetch under way would bring back the visitor as it was).
            System.Windows.Forms.Timer poll = Get<System.Windows.Forms.Timer>(list, "tmr_Invite");
            // Waiting for the poll timer to go off and then back on places the invite right after
            // a refresh has finished, as the comment above explains.
            Assert.True(Pump(() => !poll.Enabled, 10000) && Pump(() => poll.Enabled, 10000));
            visitors.ClearSelection();
            visitors.SelectRow(row());
            // The confirmation dialog is expected to hold exactly one button. `Single` throws
            // otherwise.
            m_OnDialog = f => f.Controls.OfType<Button>().Single().PerformClick();
            Raise(Get<Control>(list, "sBtnInvite"), "OnClick", EventArgs.Empty);
            // The state shown changes to the invited label at once, without waiting for the next
            // refresh.
            Assert.Equal("正在邀请", visitors.GetDataRow(row())["strState"]);

            // Filter entry 2 hides the invited visitor and entry 3 shows him. Entry 0 is restored
            // before the refusal so he stays visible.
            filter.SelectedIndex = 2;
            Assert.Equal(-1, row());
            filter.SelectedIndex = 3;
            Assert.True(row() >= 0);

            filter.SelectedIndex = 0;
            // The refusal comes from the service. The row must then show the refused state within
            // 10000 ms.
            Service("refuse " + id);
            Assert.True(Pump(() => row() >= 0 && visitors.GetDataRow(row())["strState"].ToString() == "已拒绝", 10000));
            visitors.ClearSelection();
            // With no row selected the delete does nothing.
            Click(Get<BarItem>(list, "bBtnDelWebUser"));
            // The row survives the delete with nothing selected. Only the selected row is removed
            // next, and a confirmation is shown.
            Assert.True(row() >= 0);
            visitors.SelectRow(row());
            Click(Get<BarItem>(list, "bBtnDelWebUser"));
            Assert.Equal(-1, row());
            Assert.Contains(m_Dialogs, d => d.Contains("确定要删除"));
        }

        [Fact]
        public void AColleaguesAudioVideoRequestIsAcceptedOrRefusedInThePanel()
        {
            List<agsXMPP.Xml.Dom.Element> got = new List<agsXMPP.Xml.Dom.Element>();
            using (XmppClientConnectionScope colleague = ConnectColleague(got))
            {
                LogIn();
                // Refuses first, then accepts. A new request is sent in each round.
                foreach (string answer in new[] { "RefuseVideo", "AcceptVideo" })
                {
                    // As the colleague's client asks (ComDisplayInstant: the page's query names both).
                    IQ request = new IQ(IqType.get) { To = AgsConnection.CurrentAgsConnection.MyJid, Value = "?me=" + XmppTests.User + "&you=" + XmppTests.Other };
                    request.GenerateId();
                    // The custom `FaqIqType` attribute is what selects the program's handling of
                    // the IQ.
                    request.Attributes.Add("FaqIqType", "AudioDvRequest");
                    colleague.Con.Send(request);
                    Control panel = null;
                    // The assignment inside the condition keeps the found panel for the checks
                    // that follow. It passes only once the answer buttons are visible.
                    Assert.True(Pump(() => (panel = Get<Control>(m_Main, "panelRight").Controls.OfType<NorvoVik.UserInfo.UserInfo_HistoryRecord>().FirstOrDefault()) != null && Get<Control>(panel, "pnlVAbutton").Visible, 10000));
                    Assert.Equal("1002请求和您语音视频，您是否接受？", Get<Control>(panel, "lblRequest").Text);
                    // Below the video page, in a pane that holds them (they can be clicked).
                    Whole(Get<Control>(panel, "lblRequest"), Get<Control>(panel, "btnAccept"), Get<Control>(panel, "btnRefuse"));
                    Get<Button>(panel, answer == "AcceptVideo" ? "btnAccept" : "btnRefuse").PerformClick();
                    // The colleague's session must receive an IQ whose `FaqIqType` equals the
                    // clicked answer.
                    WaitFor<IQ>(got, iq => iq.GetAttribute("FaqIqType") == answer, 10000);
                }
            }
        }

        [Fact]
        public void AnAudioVideoRequestToAColleagueLearnsHisAnswer()
        {
            List<agsXMPP.Xml.Dom.Element> got = new List<agsXMPP.Xml.Dom.Element>();
            using (XmppClientConnectionScope colleague = ConnectColleague(got))
            {
                LogIn();
                // Pins the colleague's node to this session, so the chat opened by the
                // double-click talks to it.
                colleague.Latest(Colleague);
                Tree.SelectedNode = Colleague();
                Raise(Tree, "OnDoubleClick", EventArgs.Empty);
                // The chat pane for the colleague's full JID is fetched once and reused in both
                // rounds.
                JALLEVIO.Chat.UcChatTool pane = Pane(colleague.Con.MyJID);
                foreach (string answer in new[] { "AcceptVideo", "RefuseVideo" })
                {
                    // 操作 › 音视频 asks him; his program answers with a new IQ (ComHistoryRecordInfo), which the chat waits for.
                    int asked;
                    // Counting earlier requests under the lock lets the wait below detect exactly
                    // one new request. The predicate recounts the whole list and ignores its
                    // argument.
                    lock (got) asked = got.OfType<IQ>().Count(iq => iq.GetAttribute("FaqIqType") == "AudioDvRequest");
                    Click(Get<BarItem>(m_Main, "b30006"));
                    WaitFor<IQ>(got, iq => got.OfType<IQ>().Count(x => x.GetAttribute("FaqIqType") == "AudioDvRequest") == asked + 1);
                    Assert.Contains("请稍候……", pane.DocumentText);
                    // The answer arrives as a separate `result` IQ carrying the choice in
                    // `FaqIqType`.
                    IQ reply = new IQ(IqType.result) { To = AgsConnection.CurrentAgsConnection.MyJid };
                    reply.GenerateId();
                    reply.Attributes.Add("FaqIqType", answer);
                    colleague.Con.Send(reply);
                    // A refusal only has to show its notice in the pane. The accept checks below
                    // are skipped for it.
                    if (answer == "RefuseVideo")
                    {
                        Assert.True(Pump(() => pane.DocumentText.Contains("对方拒绝了您的视频请求"), 10000));
                        continue;
                    }
                    // Accepted: the A/V page opens at once, without 接受/拒绝; he stops it later.
                    Control panel = null;
                    Assert.True(Pump(() => pane.DocumentText.Contains("对方接受了您的视频请求") && (panel = Get<Control>(m_Main, "panelRight").Controls.OfType<NorvoVik.UserInfo.UserInfo_HistoryRecord>().FirstOrDefault()) != null && Get<Control>(panel, "pnlVAtime").Visible, 10000));
                    Assert.False(Get<Control>(panel, "pnlVAbutton").Visible);
                    // The colleague then ends the accepted call with a `set` IQ, which must hide
                    // the time panel and add a stop notice.
                    IQ stop = new IQ(IqType.set) { To = AgsConnection.CurrentAgsConnection.MyJid };
                    stop.GenerateId();
                    stop.Attributes.Add("FaqIqType", "CancelVideo");
                    colleague.Con.Send(stop);
                    Assert.True(Pump(() => pane.DocumentText.Contains("对方停止了视频") && !Get<Control>(panel, "pnlVAtime").Visible, 10000));
                }
            }
        }

        [Fact]
        public void AColleaguesRoomInvitationIsShownAndAcceptedOrDeclined()
        {
            List<agsXMPP.Xml.Dom.Element> got = new List<agsXMPP.Xml.Dom.Element>();
            using (XmppClientConnectionScope colleague = ConnectColleague(got))
            {
                LogIn();
                foreach (bool accept in new[] { true, false })
                {
                    // The prefix shows which round made the room, and the random part keeps it
                    // new. The room JID embeds `ToolBox.GetService()`, and the program titles its
                    // room window with the name plus a fixed suffix.
                    string name = (accept ? "a" : "d") + Guid.NewGuid().ToString("N").Substring(0, 6), room = name + "_conference_" + ToolBox.GetService() + "@conference.localhost";
                    // 1002 opens the room (an instant room) and invites 1001, as the server delivers it: inside <x>.
                    Presence enter = new Presence { To = new Jid(room + "/1002") };
                    // Presence carrying the MUC element to a room that does not exist yet asks the
                    // server to create it, with "1002" as the nickname.
                    enter.AddChild(new agsXMPP.protocol.x.muc.Muc());
                    colleague.Con.Send(enter);
                    IQ config = new IQ(IqType.set) { To = new Jid(room) };
                    agsXMPP.Xml.Dom.Element query = new agsXMPP.Xml.Dom.Element("query", null, "http://jabber.org/protocol/muc#owner");
                    // Submitting an empty data form to the owner namespace accepts the default
                    // settings, which unlocks a new room in multi-user chat.
                    query.AddChild(new agsXMPP.protocol.x.data.Data(agsXMPP.protocol.x.data.XDataFormType.submit));
                    config.AddChild(query);
                    // This `SendIq` overload waits up to 10000 ms for the reply. Anything other
                    // than `result` fails the test.
                    Assert.Equal(IqType.result, colleague.Con.IqGrabber.SendIq(config, 10000).Type);
                    // The invitation dialog gets a reason typed in and then the button for this
                    // round. Only a decline carries that reason back.
                    m_OnDialog = f =>
                    {
                        Get<Control>(f, "txtWhysText").Text = "busy now";
                        Raise(Get<Control>(f, accept ? "btnAccept" : "btnRefuse"), "OnClick", EventArgs.Empty);
                    };
                    new agsXMPP.protocol.x.muc.MucManager(colleague.Con).Invite(new Jid(XmppTests.User + "@localhost"), new Jid(room), "please come");
                    // On accept, the room window opens and lists the colleague's nickname. On
                    // decline, the colleague must receive a decline from the room whose reason is
                    // the text typed in the dialog.
                    if (accept)
                    {
                        JALLEVIO.Group.Frm_Chat chat = null;
                        Assert.True(Pump(() => (chat = Application.OpenForms.OfType<JALLEVIO.Group.Frm_Chat>().FirstOrDefault(f => f.Text == name + " 会议室")) != null, 10000));
                        Assert.True(Pump(() => Get<ListBox>(chat, "lstUsers").Items.Contains("1002"), 10000));
                    }
                    else
                        Assert.Equal("busy now", WaitFor<agsXMPP.protocol.client.Message>(got, m => m.From.Bare == room && m.SelectSingleElement("decline", true) != null, 10000).SelectSingleElement("reason", true).Value);
                }
            }
        }

        /// <summary>A visitor's request reaches the main window's desk; the agent picks it in the queue.</summary>
        private JALLEVIO.Chat.UcManageList PickRequest(string visitor)
        {
            // The service places a request for this visitor on the logged-in program's own JID.
            Service("request " + visitor + " " + AgsConnection.CurrentAgsConnection.MyJid + " - 300");
            JALLEVIO.Chat.UcManageList list = Get<JALLEVIO.Chat.UcManageList>(Desk(), "ucManageList1");
            DevExpress.XtraGrid.Views.Grid.GridView queue = Get<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gv_ManageList");
            // Column 12 of the queue holds the visitor's JID, which is how the request is found.
            Func<int> row = () => Enumerable.Range(0, queue.RowCount).Where(i => queue.GetDataRow(i)[12].ToString() == visitor).DefaultIfEmpty(-1).First();
            Assert.True(Pump(() => row() >= 0, 15000));
            queue.FocusedRowHandle = row();
            // Focuses the row and then calls the private click handler by reflection with a null
            // sender, to pick the request the way a click on the queue would.
            typeof(JALLEVIO.Chat.UcManageList).GetMethod("gv_ManageList_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, EventArgs.Empty });
            return list;
        }

        [Fact]
        public void TheCurrentCustomerIsForwardedToAColleague()
        {
            List<agsXMPP.Xml.Dom.Element> got = new List<agsXMPP.Xml.Dom.Element>();
            using (XmppClientConnectionScope colleague = ConnectColleague(got))
            {
                LogIn();
                colleague.Latest(Colleague);
                string visitor = "800@localhost/" + Guid.NewGuid().ToString("N").Substring(0, 8);
                PickRequest(visitor);

                Tree.SelectedNode = Colleague();
                Click(Get<BarItem>(m_Main, "PopuForwardUser"));
                // Forwarding sends the colleague an `AgentForward` IQ that names the visitor and
                // carries a non-empty request id.
                IQ forward = WaitFor<IQ>(got, iq => iq.GetAttribute("FaqIqType") == "AgentForward", 10000);
                Assert.Equal(visitor, forward.GetAttribute("userJid"));
                Assert.False(string.IsNullOrEmpty(forward.GetAttribute("requestId")));
            }
        }
    
        [Fact]
        public void TheQueueKeepsItsFocusedRequestWhenItsHeaderIsClicked()
        {
            LogIn();
            Service("request 800@localhost/" + Guid.NewGuid().ToString("N").Substring(0, 8) + " " + AgsConnection.CurrentAgsConnection.MyJid + " - 300");
            JALLEVIO.Chat.UcManageList list = Get<JALLEVIO.Chat.UcManageList>(Desk(), "ucManageList1");
            DevExpress.XtraGrid.Views.Grid.GridView queue = Get<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gv_ManageList");
            // Exactly one row is expected, so the queue must hold only this request.
            Assert.True(Pump(() => queue.RowCount == 1, 15000));
            // The only request comes selected; the header is clicked as Windows Forms does (down, up, click).
            DataGridView grid = Get<DataGridView>(queue.GridControl, "Grid");
            MouseEventArgs header = new MouseEventArgs(MouseButtons.Left, 1, 40, 5, 0);
            Raise(grid, "OnMouseDown", header);
            Raise(grid, "OnMouseUp", header);
            Raise(grid, "OnClick", EventArgs.Empty);
            // The header click must keep row 0 focused and keep the response label enabled.
            Assert.Equal(0, queue.FocusedRowHandle);
            Assert.True(Get<DevExpress.XtraEditors.LabelControl>(list, "lbl_Response").Enabled);
        }

        [Fact]
        public void AnUnansweredRequestWaitsOnTheDesksClockAndTimesOut()
        {
            LogIn();
            string visitor = "800@localhost/" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Service("request " + visitor + " " + AgsConnection.CurrentAgsConnection.MyJid + " - 3");
            JALLEVIO.Chat.UcManageList list = Get<JALLEVIO.Chat.UcManageList>(Desk(), "ucManageList1");
            DevExpress.XtraGrid.Views.Grid.GridView queue = Get<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gv_ManageList");
            Func<int> row = () => Enumerable.Range(0, queue.RowCount).Where(i => queue.GetDataRow(i)[12].ToString() == visitor).DefaultIfEmpty(-1).First();
            Assert.True(Pump(() => row() >= 0, 15000));
            // The wait is counted on the request's clock (column 4) until the request times out and leaves the queue.
            string waited = null;
            // While the request is still queued, each poll records its column-4 value. Polling
            // stops once the row has gone, so `waited` holds the last value seen.
            Assert.True(Pump(() => { int r = row(); if (r >= 0) waited = queue.GetDataRow(r)[4].ToString(); return r < 0; }, 15000));
            // The last reading must be between one and nine seconds in `hh:mm:ss` form, so the
            // clock counted up before the request left the queue.
            Assert.Matches("^00:00:0[1-9]$", waited);
        }

        [Fact]
        public void AColleaguesSessionsAreSupervised()
        {
            // Staff 1002's desk (run by the service) has a visitor before 1001 logs in.
            string visitor = "s" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@visitor.localhost";
            // The session is opened on the colleague's `/Desk` resource through the service,
            // before this login.
            Service("open " + visitor + " " + m_Friend.Bare + "/Desk");
            LogIn();
            // (The colleague list comes after the friends'; the presence kept may be an earlier test's.)
            Assert.True(Pump(() => Colleague() != null && ((AgentStatus)Util.AgentAll[m_Friend.Bare]).PresenceType == PresenceType.available, 10000));
            Tree.SelectedNode = Colleague();
            Click(Get<BarItem>(m_Main, "popuSupervise"));
            // `Single` requires that supervising opened exactly one monitoring window.
            SydeTix.Frm_Scrutiny window = Application.OpenForms.OfType<SydeTix.Frm_Scrutiny>().Single();
            // The window and the service's session are closed even when the check fails, so
            // neither one remains open.
            try
            {
                TreeView agents = Get<TreeView>(window, "treeAgentList");
                Assert.True(Pump(() => agents.Nodes.Find(visitor, true).Length == 1, 10000));
            }
            finally
            {
                window.Close();
                Service("close " + visitor);
            }
        }

        [Fact]
        public void ASupervisorListsWatchesAndTakesOverTheSessionsOfTheAgentsProgram()
        {
            List<agsXMPP.Xml.Dom.Element> got = new List<agsXMPP.Xml.Dom.Element>();
            using (XmppClientConnectionScope supervisor = ConnectColleague(got))
            {
                // 1001 answers a visitor's request in his desk.
                LogIn();
                string visitor = "800@localhost/" + Guid.NewGuid().ToString("N").Substring(0, 8);
                // Responding to the picked request starts the session that the supervisor then
                // asks about.
                Raise(Get<DevExpress.XtraEditors.LabelControl>(PickRequest(visitor), "lbl_Response"), "OnClick", EventArgs.Empty);

                // 1002's monitoring window asks 1001's program (the Jid the agent list gives), as Frm_Scrutiny does.
                Jid agent = AgsConnection.CurrentAgsConnection.MyJid;
                Func<string, IQ> ask = (type) =>
                {
                    // `GetAgentSession` and `Supervise` are sent as `get`, and the takeover as
                    // `set`. Only `Supervise` names the visitor in `SuperviseJid`. The other types
                    // use `userJid`.
                    IQ iq = new IQ(type == "GetAgentSession" || type == "Supervise" ? IqType.get : IqType.set) { To = agent };
                    iq.GenerateId();
                    iq.Attributes.Add("FaqIqType", type);
                    iq.Attributes.Add(type == "Supervise" ? "SuperviseJid" : "userJid", visitor);
                    supervisor.m_Con.Send(iq);
                    return iq;
                };
                // Waits for the program's reply in the supervisor's list by its `FaqIqType`,
                // whatever its IQ type.
                Func<string, IQ> answer = type => WaitFor<IQ>(got, iq => iq.GetAttribute("FaqIqType") == type, 10000);
                ask("GetAgentSession");
                // The session list comes back typed `supervise3` and must contain the visitor
                // among its `UserLogonInfoEntity` children.
                Assert.Contains(answer("supervise3").SelectElements<UserLogonInfoEntity>(), u => u.UserJid.ToString() == visitor);
                ask("Supervise");
                Assert.Equal(visitor, answer("OKSupervise").GetAttribute("userJid"));
                ask("TakeOverSession");
                // The takeover is answered with the session's history, which must include a
                // `ServiceRequest`. The program also shows a notice about the forced transfer.
                Assert.NotNull(answer("AgentHistory").SelectSingleElement<ServiceRequest>());
                Assert.True(Pump(() => m_Dialogs.Any(d => d.Contains("组长坐席强行转接")), 5000));
            }
        }

        [Fact]
        public void TheLiveMonitoringListsAColleagueLoggingInAndDropsHimLoggingOut()
        {
            LogIn();
            Assert.True(Pump(() => Colleague() != null, 10000));
            // This menu item opens the monitoring window, and exactly one such window is expected.
            Click(Get<BarItem>(m_Main, "b50002"));
            SydeTix.Frm_Scrutiny window = Application.OpenForms.OfType<SydeTix.Frm_Scrutiny>().Single();
            TreeView agents = Get<TreeView>(window, "treeAgentList");
            try
            {
                // 1002 logs in, out and in again (the service's desk of 1002 may be on already).
                using (ConnectColleague(new List<agsXMPP.Xml.Dom.Element>()))
                    Assert.True(Pump(() => agents.Nodes.Find(m_Friend.Bare, true).Length == 1, 10000));
                Assert.True(Pump(() => agents.Nodes.Find(m_Friend.Bare, true).Length == 0, 10000));
                using (ConnectColleague(new List<agsXMPP.Xml.Dom.Element>()))
                {
                    Assert.True(Pump(() => agents.Nodes.Find(m_Friend.Bare, true).Length == 1, 10000));
                    // Shown as he is (online, free).
                    Assert.Equal(13, agents.Nodes.Find(m_Friend.Bare, true)[0].ImageIndex);
                }
            }
            finally
            {
                window.Close();
            }
        }

        [Fact]
        public void TheRequestRecordsListTheAgentsOwnSessions()
        {
            LogIn();
            string visitor = "800@localhost/" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Raise(Get<DevExpress.XtraEditors.LabelControl>(PickRequest(visitor), "lbl_Response"), "OnClick", EventArgs.Empty);
            string request = Pane(new Jid(visitor)).RequestId;
            Click(Get<BarItem>(m_Main, "b500062"));
            DevExpress.XtraGrid.Views.Grid.GridView sessions = Get<DevExpress.XtraGrid.Views.Grid.GridView>(Application.OpenForms.OfType<JALLEVIO.Chat.Frm_RequestRecord>().Single(), "gridView1");
            // Some row of the records must contain the request id of the session just answered.
            Assert.Contains(Enumerable.Range(0, sessions.RowCount), i => sessions.GetDataRow(i).ItemArray.Contains(request));
            // The assessment view asked for while they are open is its own, with its filters.
            Click(Get<BarItem>(m_Main, "b500061"));
            // The form opened last is the assessment view. Its own filter, `rbOne`, must be
            // visible.
            Assert.True(Get<RadioButton>(Application.OpenForms.OfType<JALLEVIO.Chat.Frm_RequestRecord>().Last(), "rbOne").Visible);
        }

        [Fact]
        public void AColleagueIsAddedToTheContacts()
        {
            LogIn();
            // Clears stored contacts for the colleague's user first, so the check at the end sees
            // only the one added here.
            FaqLocalDBHelper.Current.DeleteObjects<LinkmanInfo>(i => i.Jid != null && i.Jid.User == m_Friend.User);
            // The contacts' view shows their groups with their counts (the add updates them).
            Get<Button>(Get<DevExpress.XtraNavBar.NavBarControl>(m_Main, "navBarControlNavigate").Groups["navBarGroupLinkMan"], "Header").PerformClick();
            Assert.True(Pump(() => Get<TreeView>(m_Main, "treeViewLinkMen").Nodes[0].Nodes.Count > 0, 10000));
            Tree.SelectedNode = Colleague();
            Click(Get<BarItem>(m_Main, "barButtonItemAddToLinkMen"));
            Assert.Contains(m_Dialogs, d => d.Contains("添加到联系人成功"));
            // Exactly one contact for the colleague's user must exist after the add.
            Assert.Single(FaqLocalDBHelper.Current.RetrieveAllObject<LinkmanInfo>(), i => i.Jid != null && i.Jid.User == m_Friend.User);
        }
    
        [Fact]
        public void AConferenceIsStarted()
        {
            LogIn();
            string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Click(Get<BarItem>(m_Main, "barButtonItemConference"));
            JALLEVIO.Group.Frm_Conference conference = Application.OpenForms.OfType<JALLEVIO.Group.Frm_Conference>().Single();
            Get<Control>(conference, "txtGroupId").Text = name;
            Raise(Get<Control>(conference, "btnNewChat"), "OnClick", EventArgs.Empty);
            JALLEVIO.Group.Frm_Chat chat = null;
            Assert.True(Pump(() => (chat = Application.OpenForms.OfType<JALLEVIO.Group.Frm_Chat>().FirstOrDefault(f => f.Text == name + " 会议室")) != null, 10000));
            // The new room's member list must hold just one entry, the creator.
            Assert.True(Pump(() => Get<ListBox>(chat, "lstUsers").Items.Count == 1, 10000));
        }
    
        [Fact]
        public void AGroupMessageGoesToTheColleaguesOfADepartment()
        {
            List<agsXMPP.Xml.Dom.Element> got = new List<agsXMPP.Xml.Dom.Element>();
            using (XmppClientConnectionScope colleague = ConnectColleague(got))
            {
                LogIn();
                colleague.Latest(Colleague);
                string text = "开会 " + Guid.NewGuid().ToString("N").Substring(0, 6);
                // Selecting the colleague's department sends the message to its members, and the
                // colleague's session must receive the same body.
                Tree.SelectedNode = Colleague().Parent;
                Click(Get<BarItem>(m_Main, "PopuGroupInform"));
                SydeTix.Frm_multiInfo form = Application.OpenForms.OfType<SydeTix.Frm_multiInfo>().Single();
                Get<TextBox>(form, "txtMsg").Text = text;
                Get<Button>(form, "btnSend").PerformClick();
                WaitFor<agsXMPP.protocol.client.Message>(got, m => m.Body == text, 10000);
            }
        }
    
        [Fact]
        public void TheRefreshListsTheColleaguesAgain()
        {
            LogIn();
            // Removing the node only changes the tree. The refresh must bring the colleague back
            // under his department.
            Colleague().Remove();
            Click(Get<BarItem>(m_Main, "popupGRefresh"));
            Assert.True(Pump(() => Colleague() != null, 10000));
            Assert.Equal("客服部", Colleague().Parent.Text);
        }
    }
}
