/*
 * Drives the agent client's main window as staff 1001 through its own-settings, password and help
 * menu items and the colleague tree's items, and checks each screen against the server and the UI.
 * Every test first logs in through LogIn. Open then registers what to do on the screen a bar item
 * opens and clicks that item. Results come from the screen's controls, from the message-box texts
 * gathered in m_Dialogs, or through reflection from non-public members of the main window. The
 * password test reaches the XMPP server over a separate agsXMPP connection, and tests that change
 * server state undo it in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The main window's menus of the agent's own settings and help, and the colleague
    /// tree's view-info and add-friend items: staff 1001 logs in and opens each screen.
    /// </summary>
    [Collection("AgsConnection")]
    public class MenuUserTests : MainWindowTests
    {
        /// <summary>
        /// Bare JID of staff XmppTests.Other on the local domain. The tree node's name, the info
        /// screen's JID label and the server roster item are all compared against its Bare form.
        /// </summary>
        private readonly Jid m_Colleague = new Jid(XmppTests.Other + "@localhost");

        /// <summary>
        /// Fetched by name on each access. The tests treat Nodes[1] as the friends' node, whose
        /// children are the friend groups.
        /// </summary>
        private TreeView Tree { get { return Get<TreeView>(m_Main, "treeViewInstant"); } }

        /// <summary>Logs in; the main window once its colleagues and friends' groups are listed.</summary>
        private void LogIn()
        {
            // The wait needs both the colleague's node and at least one friend group.
            // AColleagueIsAddedAsAFriendInAGroup selects Tree.Nodes[1].Nodes[0] and would throw on
            // an empty list.
            OpenMainWindow("1001", () => Colleague() != null && Tree.Nodes[1].Nodes.Count > 0);
        }

        /// <summary>Clicks a menu item with what the user does in the screen it opens.</summary>
        private void Open(string item, Action<Form> work)
        {
            // The work is stored before the click so it is in place when the opened screen
            // appears. The null check after the click fails the test if that work was left set.
            m_OnDialog = work;
            Click(Get<BarItem>(m_Main, item));
            Assert.Null(m_OnDialog);
        }

        [Fact]
        public void PersonalSettingsAreSavedAndReadBackAndTheDeskTakesTheNick()
        {
            LogIn();
            // A fresh six-hex-character suffix on each run keeps the nick different from any value
            // saved earlier, so the readback proves this save and not an old one.
            string nick = "昵称" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Open("b400011", f => { Get<Control>(f, "txtNickName").Text = nick; Get<Control>(f, "txtQQ").Text = "123456789"; Get<Button>(f, "btnSave").PerformClick(); });
            Assert.Contains(m_Dialogs, d => d.Contains("资料保存成功"));
            // The desk's chat control is reached through non-public members by reflection:
            // m_ComOperation, then ComDisplayInstant, then UcDisPlayInstant. That control's
            // ucChatControlAdd1 must carry the new nick in _tag right after the save.
            object com = Get<object>(m_Main, "m_ComOperation");
            object display = com.GetType().GetProperty("ComDisplayInstant", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(com);
            object desk = display.GetType().GetProperty("UcDisPlayInstant").GetValue(display);
            Assert.Equal(nick, Get<string>(Get<object>(desk, "ucChatControlAdd1"), "_tag"));

            // The second opening copies the fields into shown and closes without saving, so the
            // values come from what the first save stored.
            string[] shown = null;
            Open("b400011", f => { shown = new[] { Get<Control>(f, "txtNickName").Text, Get<Control>(f, "txtQQ").Text }; f.Close(); });
            Assert.Equal(new[] { nick, "123456789" }, shown);
        }

        /// <summary>Changes the password in the password screen; true when the screen says so.</summary>
        private bool ChangePassword(string oldPwd, string newPwd)
        {
            // Cleared first so the success check below sees only this change's message boxes, not
            // those of an earlier call.
            m_Dialogs.Clear();
            Open("b400012", f =>
            {
                Get<Control>(f, "txtOldPassword").Text = oldPwd;
                // New and confirm get the same value, so a refusal can only come from the
                // old-password check or the server.
                Get<Control>(f, "txtNewPassword").Text = Get<Control>(f, "txtConfirmPassword").Text = newPwd;
                Get<Button>(f, "btnSave").PerformClick();
                f.Close();
            });
            return m_Dialogs.Any(d => d.Contains("密码修改成功"));
        }

        /// <summary>Whether staff 1001 logs in to the XMPP server with the password.</summary>
        private static bool LogsInWith(string password)
        {
            // A connection separate from the client's, with its own resource, so trying a password
            // does not touch the logged-in session.
            XmppClientConnection con = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = XmppTests.User, Password = password, Resource = "MenuUserTests" };
            ManualResetEvent done = new ManualResetEvent(false);
            bool ok = false;
            // Either handler sets done. If neither fires within 10 seconds, WaitOne times out and
            // ok stays false, which reads as a failed login.
            con.OnLogin += s => { ok = true; done.Set(); };
            con.OnAuthError += (s, e) => done.Set();
            con.Open();
            done.WaitOne(10000);
            con.Close();
            return ok;
        }

        [Fact]
        public void ThePasswordIsChangedOnlyWithTheRightOldOne()
        {
            LogIn();
            // A wrong old password must be refused with its message. Logging in right after checks
            // that the stored password still works.
            Assert.False(ChangePassword("wrong", "654321"));
            Assert.Contains(m_Dialogs, d => d.Contains("原密码错误"));
            Assert.True(LogsInWith(XmppTests.Password));
            try
            {
                Assert.True(ChangePassword(XmppTests.Password, "654321"));
                Assert.True(LogsInWith("654321"));
                Assert.False(LogsInWith(XmppTests.Password));
            }
            finally
            {
                // Runs even when an assertion fails, so the next tests and runs can log in with
                // XmppTests.Password again. The final assertion checks that this restore worked.
                ChangePassword("654321", XmppTests.Password);
            }
            Assert.True(LogsInWith(XmppTests.Password));
        }

        [Fact]
        public void AColleaguesInformationIsShownReadOnly()
        {
            LogIn();
            // The view-info item acts on the selected tree node, so the colleague is selected
            // before the screen is opened.
            Tree.SelectedNode = Colleague();
            string jid = null, nick = null;
            bool readOnly = false, canSave = true;
            Open("PopuViewUserInfo", f =>
            {
                jid = Get<Control>(f, "labelJidUser").Text;
                nick = Get<Control>(f, "txtNickName").Text;
                readOnly = Get<TextBox>(f, "txtNickName").ReadOnly;
                canSave = Get<Control>(f, "btnSave").Visible;
                f.Close();
            });
            // The values are read inside the work and checked here, after Open has returned and
            // the screen is closed.
            Assert.Equal(m_Colleague.Bare, jid);
            Assert.Equal("坐席1002", nick);
            Assert.True(readOnly);
            Assert.False(canSave);
        }

        [Fact]
        public void AColleagueIsAddedAsAFriendInAGroup()
        {
            LogIn();
            // The first friend group is selected so the add-friend screen puts the colleague into
            // it. Its Name is what both the new node's parent and the roster group must equal.
            Tree.SelectedNode = Tree.Nodes[1].Nodes[0];
            string group = Tree.Nodes[1].Nodes[0].Name;
            try
            {
                Open("popupGAddFriend", f =>
                {
                    ComboBox agents = Get<ComboBox>(f, "cmbAgent");
                    // The agent is picked by the "(1002)" text of its entry. If no entry matches,
                    // FindIndex gives -1, which leaves nothing selected.
                    agents.SelectedIndex = agents.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("(1002)"));
                    Get<Button>(f, "btnOk").PerformClick();
                });
                // Find searches the whole friends subtree with the bare JID as key. Single
                // therefore fails both when the colleague is missing and when it was added twice.
                TreeNode[] friend = Tree.Nodes[1].Nodes.Find(m_Colleague.Bare, true);
                Assert.Single(friend);
                Assert.Equal(group, friend[0].Parent.Name);
                Assert.Equal("坐席1002", friend[0].Text);
                // The roster is asked of the server, not read from the tree, so the group is
                // checked where it is stored.
                IQ roster = AgsConnection.CurrentAgsConnection.SendIQGrabber(new RosterIq(IqType.get));
                RosterItem item = roster.Query.SelectElements<RosterItem>().Single(i => i.Jid.Bare == m_Colleague.Bare);
                Assert.Equal(new[] { group }, item.GetGroups());
            }
            finally
            {
                // Removes the colleague from the roster even when an assertion fails, so the next
                // run starts without the friend.
                AgsConnection.CurrentAgsConnection.XmppCon.RosterManager.RemoveRosterItem(m_Colleague);
            }
        }

        [Fact]
        public void AboutShowsTheProgramAndItsVersion()
        {
            LogIn();
            string text = null;
            // The text is copied out before the work closes the screen, and checked after Open
            // returns.
            Open("b60003", f => { text = f.Controls["labelInfo"].Text; f.Close(); });
            Assert.Contains("Agent", text);
            Assert.Contains("版本 1.0.0.0", text);
        }

        [Fact]
        public void TheAgreementShowsTheTextShippedBesideTheProgram()
        {
            LogIn();
            string text = null;
            Open("b60004", f => { text = f.Controls["memoAgreement"].Text; f.Close(); });
            // The memo must hold the file's exact text. The emptiness check then stops an empty
            // file and an empty memo from passing together.
            Assert.Equal(File.ReadAllText(Path.Combine(Util.AppPath, "Agreement.txt")), text);
            Assert.False(string.IsNullOrEmpty(text));
        }
    }
}
