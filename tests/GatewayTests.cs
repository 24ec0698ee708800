/*
 * Drives the main window's IM gateway features as user 1001 against gateways named after IMtype
 * values on localhost. The constructor starts a 100 ms timer that answers the input dialogs with
 * m_Input, then opens the main window. Bind works the 绑定 › Yahoo account window, and m_OnDialog
 * fills the bind window. Contacts puts gateway contacts in 1001's roster before binding QQ, so the
 * QQ page is built from them. Friend connects 1002 as an account bound on the QQ gateway, and
 * WaitFor reads what he receives from m_Got. Dispose unbinds every gateway, drops the gateway
 * contacts and unregisters the friend.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.iq.register;
using agsXMPP.protocol.iq.roster;
using agsXMPP.Xml.Dom;
using BRILETOR;
using BRILETOR.UI;
using BRILETOR.UserControl;
using DevExpress.Utils.Design;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using IxdaVia;
using JALLEVIO.Chat;
using Xunit;
using static Tests.Ui;
using Message = agsXMPP.protocol.client.Message;

namespace Tests
{
    /// <summary>
    /// The IM gateways (012) in the main window, logged in as 1001: accounts bound and unbound in
    /// the account window of the 绑定 › Yahoo item, each gateway's contact list a page of the IM
    /// tabs, and what its menus do.
    /// </summary>
    [Collection("AgsConnection")]
    public class GatewayTests : MainWindowTests
    {
        /// <summary>
        /// Forget unbinds 1001 from each of these. Each gateway's JID is its enum name lower-cased
        /// plus ".localhost", so IMtype.QQ gives qq.localhost.
        /// </summary>
        private static readonly IMtype[] s_Gateways = { IMtype.api, IMtype.QQ, IMtype.fetion };
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it can answer the modal dialogs that
        /// the code under test opens while the test waits.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Filled by the friend's OnMessage and OnPresence handlers and read by WaitFor, both under
        /// a lock on the list itself.
        /// </summary>
        private readonly List<Element> m_Got = new List<Element>();
        /// <summary>
        /// Stays null unless a test calls Friend, which is why Dispose checks it before
        /// unregistering.
        /// </summary>
        private XmppClientConnection m_Friend;
        /// <summary>
        /// The text the timer types into whichever input box is open, so a test sets it before it
        /// picks the menu item that opens the box.
        /// </summary>
        private string m_Input;

        private static AgsConnection Con { get { return AgsConnection.CurrentAgsConnection; } }

        public GatewayTests()
        {
            // A modal XtraForm that holds a MemoEdit is taken to be the input box. ToList takes a
            // copy because setting DialogResult closes a modal form, which changes
            // Application.OpenForms during the loop.
            m_Timer.Tick += delegate
            {
                // PubUtil.InputBox: the friend's account asked for.
                foreach (XtraForm f in Application.OpenForms.OfType<XtraForm>().Where(f => f.Modal && f.Controls.OfType<MemoEdit>().Any()).ToList())
                {
                    f.Controls.OfType<MemoEdit>().Single().Text = m_Input;
                    f.DialogResult = DialogResult.OK;
                }
                // The add-group window is closed with DialogResult.Yes rather than OK, after its
                // txtGroupName gets m_Input.
                foreach (frm_AddGroup f in Application.OpenForms.OfType<frm_AddGroup>().ToList())
                {
                    Get<TextEdit>(f, "txtGroupName").Text = m_Input;
                    f.DialogResult = DialogResult.Yes;
                }
            };
            // The timer starts before OpenMainWindow, so any of these dialogs shown during login
            // are already answered.
            m_Timer.Start();
            OpenMainWindow("1001", () => Util.MyUser != null);
        }

        public override void Dispose()
        {
            // Runs before base.Dispose, while 1001's connection is still open to send the
            // unregister requests and roster removals.
            Forget();
            if (m_Friend != null)
            {
                // The friend unregisters from qq.localhost and waits up to 10000 ms for the
                // answer, so his binding does not carry over into the next test.
                m_Friend.IqGrabber.SendIq(new RegisterIq(IqType.set, new Jid("qq.localhost")) { Query = { RemoveAccount = true } }, 10000);
                m_Friend.Close();
            }
            m_Timer.Dispose();
            base.Dispose();
        }

        /// <summary>What the test leaves: 1001's bindings and his gateway contacts.</summary>
        private static void Forget()
        {
            // The request is sent for every gateway, whether or not this test bound it.
            foreach (IMtype type in s_Gateways)
                Con.SendIQGrabber(new RegisterIq(IqType.set, new Jid(type.ToString().ToLower() + ".localhost")) { Query = { RemoveAccount = true } });
            foreach (RosterItem item in Roster().Where(i => i.Jid.Server != "localhost"))
                Con.XmppCon.RosterManager.RemoveRosterItem(item.Jid);
        }

        private static List<RosterItem> Roster()
        {
            // Each call asks the server for the roster again, so the assertions see what the
            // server stored, not a local copy.
            return Con.SendIQGrabber(new RosterIq(IqType.get)).Query.SelectElements<RosterItem>();
        }

        private static bool Registered(IMtype type)
        {
            DiscoInfoIq disco = new DiscoInfoIq(IqType.get) { To = new Jid(type.ToString().ToLower() + ".localhost") };
            // The gateway's disco info carries the jabber:iq:registered feature, and this test
            // reads it as 1001 being bound there.
            return Con.SendIQGrabber(disco).Query.SelectElements<DiscoFeature>().Any(f => f.Var == "jabber:iq:registered");
        }

        /// <summary>The gateway's contact list: its page of the main window's IM tabs, null while there is none.</summary>
        private UserControlLinkMan List(IMtype type)
        {
            // The page is found by its Name equal to the enum name, such as "QQ". SingleOrDefault
            // gives null for a page with no contact list and throws for a page with two.
            XtraTabPage page = Get<XtraTabControl>(m_Main, "xtraTabControlIM").TabPages.Cast<XtraTabPage>().FirstOrDefault(p => p.Name == type.ToString());
            return page == null ? null : page.Controls.OfType<UserControlLinkMan>().SingleOrDefault();
        }

        /// <summary>Binds the account as the user does: 绑定 › Yahoo, the account window, its bind window.</summary>
        private Frm_AccountList Bind(IMtype type, string account, bool bound = true)
        {
            // The menu item opens the account window. Single fails the test if it did not open or
            // is open twice.
            Click(Get<BarItem>(m_Main, "barButtonYahoo"));
            Frm_AccountList accounts = Application.OpenForms.OfType<Frm_AccountList>().Single();
            // Set before butAdd is raised, so the handler is in place when the bind window opens.
            // It picks the network by its description, such as "QQ", and always uses the password
            // "123".
            m_OnDialog = reg =>
            {
                ImageComboBoxEdit kind = Get<ImageComboBoxEdit>(reg, "cmbIMtype");
                kind.SelectedItem = kind.Properties.Items.Cast<ImageComboBoxItem>().Single(i => i.Description == type.ToString());
                Get<TextEdit>(reg, "txtAccount").Text = account;
                Get<TextEdit>(reg, "txtPassWord").Text = "123";
                Raise(Get<SimpleButton>(reg, "butReg"), "OnClick", EventArgs.Empty);
            };
            Raise(Get<SimpleButton>(accounts, "butAdd"), "OnClick", EventArgs.Empty);
            // Tests that expect a refusal pass false, and then nothing waits for the gateway's
            // page.
            if (bound) Assert.True(Pump(() => List(type) != null, 10000));
            return accounts;
        }

        /// <summary>1001's QQ contacts: 甲 in the group 同学, 乙 in none; then his QQ account bound.</summary>
        private UserControlLinkMan Contacts()
        {
            Con.XmppCon.RosterManager.AddRosterItem(new Jid("jia\\40x.com@qq.localhost"), "甲", "同学");
            Con.XmppCon.RosterManager.AddRosterItem(new Jid("yi@qq.localhost"), "乙");
            // A contact of the api gateway, which 1001 never binds. The restart test checks that
            // the contact alone brings up no api page.
            Con.XmppCon.RosterManager.AddRosterItem(new Jid("bing@api.localhost"), "丙");
            // The roster items go in first, so the QQ page shows them as soon as the binding
            // creates it.
            Bind(IMtype.QQ, "u1001");
            return List(IMtype.QQ);
        }

        private static DXTreeView Tree(UserControlLinkMan list)
        {
            return Get<DXTreeView>(list, "treeGroup");
        }

        private static TreeNode Node(UserControlLinkMan list, string text)
        {
            // Groups and their contacts are flattened into one sequence. Single needs the text to
            // be unique across both, so a group and a contact cannot share a name.
            return Tree(list).Nodes.Cast<TreeNode>().SelectMany(g => new[] { g }.Concat(g.Nodes.Cast<TreeNode>())).Single(n => n.Text == text);
        }

        /// <summary>Right-clicks the node and picks the menu's item (an item of a sub menu after ">").</summary>
        private static void Menu(UserControlLinkMan list, TreeNode node, string item)
        {
            DXTreeView tree = Tree(list);
            // Expanding gives the contact nodes real bounds, which the click point below is taken
            // from.
            tree.ExpandAll();
            // The right click lands 2 pixels inside the node's bounds, so the tree's own handler
            // finds the node under the point and shows its menu.
            Raise(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
            // A node at level 0 is a group and gets popGroup. Any deeper node is a contact and
            // gets popFriend.
            ContextMenuStrip menu = Get<ContextMenuStrip>(list, node.Level == 0 ? "popGroup" : "popFriend");
            // "移到组>同学" splits into the item 移到组 and its sub-item 同学. Only one level of sub menu is
            // read.
            string[] path = item.Split('>');
            ToolStripMenuItem picked = menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == path[0]);
            if (path.Length > 1) picked = picked.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == path[1]);
            picked.PerformClick();
            // Closed after the click, so no menu is left open for the next call.
            menu.Close();
        }

        private static RosterItem Item(string jid)
        {
            // Matches on the bare JID and gives null for a contact not in the roster, which the ?.
            // in the add-friend test relies on.
            return Roster().SingleOrDefault(i => i.Jid.Bare == jid);
        }

        /// <summary>1002, bound on the QQ gateway as the account; what he is sent is kept in m_Got.</summary>
        private void Friend(string account)
        {
            // Logs in as XmppTests.Other, the colleague 1002, on its own connection. This
            // connection is separate from the shared one that 1001 uses.
            m_Friend = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = XmppTests.Other, Password = XmppTests.Password, Resource = "test" };
            ManualResetEvent ready = new ManualResetEvent(false);
            m_Friend.OnLogin += s => ready.Set();
            m_Friend.OnMessage += (s, m) => { lock (m_Got) m_Got.Add(m); };
            m_Friend.OnPresence += (s, p) => { lock (m_Got) m_Got.Add(p); };
            m_Friend.Open();
            // The test fails if the login does not complete within 10000 ms.
            Assert.True(ready.WaitOne(10000));
            // The initial presence, at priority 100, makes the server route presences and messages
            // to this resource.
            m_Friend.Send(new Presence(ShowType.NONE, "", 100));
            // An approval of 1001's gateway account left by an earlier run would answer his request unasked.
            m_Friend.RosterManager.RemoveRosterItem(new Jid("u1001@qq.localhost"));
            RegisterIq reg = new RegisterIq(IqType.set, new Jid("qq.localhost"));
            reg.Query.Username = account;
            reg.Query.Password = "456";
            // The friend's binding must succeed. The password 456 differs from the 123 that Bind
            // uses, which the refusal test relies on when 1001 binds the same account.
            Assert.Equal(IqType.result, m_Friend.IqGrabber.SendIq(reg, 10000).Type);
        }

        private T WaitFor<T>(Func<T, bool> match) where T : Element
        {
            T found = null;
            // Gives null on timeout instead of failing, so every caller asserts on the result
            // itself.
            Pump(() => { lock (m_Got) found = m_Got.OfType<T>().FirstOrDefault(match); return found != null; }, 10000);
            return found;
        }

        [Fact]
        public void BindsAnAccountOnTheGateway()
        {
            // The account window lists the binding as the network name, a space and the account.
            Frm_AccountList accounts = Bind(IMtype.fetion, "u1001");
            Assert.True(Registered(IMtype.fetion));
            Assert.Equal(new object[] { "fetion u1001" }, Get<ListBoxControl>(accounts, "lstAccount").Items.Cast<object>().ToArray());
        }

        [Fact]
        public void RefusesANetworkAccountWithAnotherPassword()
        {
            Friend("yi");
            // The friend already holds "yi" on QQ with another password, so the gateway refuses
            // 1001, and only a failure message box appears.
            Bind(IMtype.QQ, "yi", false);
            Assert.True(Pump(() => m_Dialogs.Any(d => d.Contains("绑定QQ帐号失败")), 10000));
            Assert.Null(List(IMtype.QQ));
            Assert.False(Registered(IMtype.QQ));
        }

        [Fact]
        public void UnbindsTheSelectedAccount()
        {
            Frm_AccountList accounts = Bind(IMtype.fetion, "u1001");
            ListBoxControl list = Get<ListBoxControl>(accounts, "lstAccount");
            // Selecting the first entry is what butRemove acts on. The fetion page then goes, the
            // list empties and the gateway no longer reports the registration.
            list.SelectedIndex = 0;
            Raise(Get<SimpleButton>(accounts, "butRemove"), "OnClick", EventArgs.Empty);
            Assert.True(Pump(() => List(IMtype.fetion) == null, 10000));
            Assert.Empty(list.Items);
            Assert.False(Registered(IMtype.fetion));
        }

        [Fact]
        public void ListsTheGatewaysContactsInTheirGroupsAgainAtTheNextStart()
        {
            Contacts();
            // After logging off, OpenMainWindow waits for the QQ page itself, since the page is
            // rebuilt from the stored roster and binding at login.
            LogOff();
            OpenMainWindow("1001", () => List(IMtype.QQ) != null);
            // 乙 has no group, so he is shown under 默认组. The ordinal sort makes the expected order
            // fixed, whatever order the tree uses.
            Assert.Equal(new[] { "同学:甲", "默认组:乙" }, Tree(List(IMtype.QQ)).Nodes.Cast<TreeNode>()
                .SelectMany(g => g.Nodes.Cast<TreeNode>().Select(n => g.Text + ":" + n.Text)).OrderBy(s => s, StringComparer.Ordinal).ToArray());
            Assert.Null(List(IMtype.api));
        }

        [Fact]
        public void RenamesAContact()
        {
            UserControlLinkMan list = Contacts();
            TreeNode jia = Node(list, "甲");
            // The rename menu only turns on label editing. Rename then edits the node the way a
            // user would.
            Menu(list, jia, "修改昵称");
            Assert.True(Tree(list).LabelEdit);
            Rename(Tree(list), jia, "老甲");
            // Only the roster name changes. The next assertion checks that the group 同学 is kept.
            Assert.True(Pump(() => Item("jia\\40x.com@qq.localhost").Name == "老甲", 5000));
            Assert.Equal(new[] { "同学" }, Item("jia\\40x.com@qq.localhost").GetGroups());
        }

        [Fact]
        public void AddsAGroupAndDeletesItOnlyWhileItIsEmpty()
        {
            UserControlLinkMan list = Contacts();
            // m_Input is set before the menu, so the timer types 同事 into the add-group window when
            // it opens.
            m_Input = "同事";
            Menu(list, Node(list, "同学"), "新建组");
            Assert.Equal(0, Node(list, "同事").Level);
            // 同学 still holds 甲, so deleting it is refused with a message box, and the next
            // deletion of the empty 同事 succeeds.
            Menu(list, Node(list, "同学"), "删除组");
            Assert.Contains(m_Dialogs, d => d.Contains("不能删除带有联系人的组"));
            Menu(list, Node(list, "同事"), "删除组");
            Assert.Equal(new[] { "默认组", "同学" }, Tree(list).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            // The deleted group must also be gone from ToolBox.GroupList, not only from the tree.
            Assert.DoesNotContain(ToolBox.GroupList, g => g.GroupName == "同事");
        }

        [Fact]
        public void MovesAContactToAnotherGroup()
        {
            UserControlLinkMan list = Contacts();
            // The path form picks the sub-item 同学 under 移到组. The node moves at once, and the
            // roster follows on the server.
            Menu(list, Node(list, "乙"), "移到组>同学");
            Assert.Equal("同学", Node(list, "乙").Parent.Text);
            Assert.True(Pump(() => Item("yi@qq.localhost").GetGroups().SequenceEqual(new[] { "同学" }), 5000));
        }

        [Fact]
        public void AddsAFriendWhoIsAskedOnHisNetworkAndShownOnceHeAgrees()
        {
            Friend("bing@x.com");
            UserControlLinkMan list = Contacts();
            m_Input = "bing@x.com";
            Menu(list, Node(list, "同学"), "添加好友");
            Assert.Equal("同学", Node(list, "bing@x.com").Parent.Text);
            Assert.True(Pump(() => Item("bing\\40x.com@qq.localhost")?.GetGroups().SequenceEqual(new[] { "同学" }) == true, 5000));
            // The gateway asks the friend, who is bound on it, from 1001's account there.
            Assert.NotNull(WaitFor<Presence>(p => p.Type == PresenceType.subscribe && p.From.Bare == "u1001@qq.localhost"));
            // Once he agrees, he is shown online.
            Assert.NotEqual(PresenceType.available, Node(list, "bing@x.com").Tag);
            // The approval goes to 1001's gateway address, the same address the request came from.
            m_Friend.Send(new Presence { Type = PresenceType.subscribed, To = new Jid("u1001@qq.localhost") });
            // The node's Tag holds the contact's presence type and turns available only after the
            // approval.
            Assert.True(Pump(() => PresenceType.available.Equals(Node(list, "bing@x.com").Tag), 10000));
        }

        [Fact]
        public void ChatsWithAContactWhichTheGatewayCarries()
        {
            Friend("yi");
            UserControlLinkMan list = Contacts();
            // With CtrlEnter set, Ctrl+Return is the key that sends the typed text.
            Util.CtrlEnter = true;
            // A double-click on the contact opens a chat pane on the agent's desk.
            Tree(list).ExpandAll();
            Tree(list).SelectedNode = Node(list, "乙");
            Raise(Tree(list), "OnDoubleClick", EventArgs.Empty);
            UcChatTool pane = Pane(new Jid("yi@qq.localhost"));
            // The IM tab control is expected to be on its first page after the chat pane opens.
            Assert.Equal(0, Get<XtraTabControl>(m_Main, "xtraTabControlIM").SelectedTabPageIndex);
            ExRichTextBox box = Get<ExRichTextBox>(pane, "rtx_InfoDisp");
            box.Text = "你好";
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Return));
            Message got = WaitFor<Message>(m => m.Body == "你好");
            Assert.NotNull(got);
            Assert.Equal("u1001@qq.localhost", got.From.Bare);

            // His answer comes through the gateway into the pane.
            m_Friend.Send(new Message(got.From, MessageType.chat, "好的"));
            Assert.True(Pump(() => pane.DocumentText.Contains("好的"), 10000));
        }
    }
}
