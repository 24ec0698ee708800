/*
 * Drives the main window's IM bindings through its own menus and controls, with a timer playing
 * the user's part in the modal windows those menus open. A test queues ready-condition and action
 * pairs in m_Steps and then clicks a menu item. The 100 ms tick runs the head step once its
 * condition holds, and m_Deadline limits how long a modal window may stay open. Other QQ numbers
 * logged in through QQClient write what they receive into m_Got, which tests poll with Pump.
 * Dispose logs those clients out and empties the bind, Skype config, message and call tables, so
 * every test starts with nothing bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using agsXMPP;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using IxdaVia;
using JALLEVIO.Chat;
using LannoZo;
using LannoZo.model;
using LumaQQ.NET;
using LumaQQ.NET.Events;
using LumaQQ.NET.Packets;
using LumaQQ.NET.Packets.In;
using PRITETRA.Model;
using PRITETRA.UI;
using PRITETRA.UserControl;
using SKYPE4COMLib;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The QQ (015) and Skype (016) plug-ins in the main window, logged in as 1001, on the
    /// stand-ins of their networks: bound through the 绑定 menu, their pages in the IM tabs.
    /// </summary>
    [Collection("AgsConnection")]
    public class ImTests : MainWindowTests
    {
        /// <summary>
        /// Runs on the UI thread from construction to Dispose, so steps queued at any point are
        /// picked up as soon as their window appears.
        /// </summary>
        private readonly Timer m_Timer = new Timer { Interval = 100 };
        /// <summary>What the user does in the modal windows: each step once its window is ready.</summary>
        private readonly Queue<KeyValuePair<Func<bool>, Action>> m_Steps = new Queue<KeyValuePair<Func<bool>, Action>>();
        /// <summary>
        /// MaxValue means no limit. Only BindList sets a limit, of 20 seconds, and only while its
        /// menu click is running.
        /// </summary>
        private DateTime m_Deadline = DateTime.MaxValue;
        /// <summary>Other numbers logged in on the QQ stand-in's network, and what they got: "status qq" and "im qq text" lines.</summary>
        private readonly List<QQClient> m_Others = new List<QQClient>();
        /// <summary>
        /// Filled from the QQ clients' event handlers, so every read and write takes its lock.
        /// </summary>
        private readonly List<string> m_Got = new List<string>();

        public ImTests()
        {
            // Only the head step is tried, so steps run strictly in queue order. The deadline is
            // checked only on ticks where no step is ready.
            m_Timer.Tick += delegate
            {
                // A step is done from the message loop, not in the tick: a window it opens runs its own loop.
                if (m_Steps.Count > 0 && m_Steps.Peek().Key())
                    Application.OpenForms[0].BeginInvoke(m_Steps.Dequeue().Value);
                else if (DateTime.Now > m_Deadline)
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm").ToList()) f.Close();
            };
            m_Timer.Start();
            // Waits until the program has a current user, so every test begins logged in as 1001.
            OpenMainWindow("1001", () => IxdaVia.Util.MyUser != null);
        }

        public override void Dispose()
        {
            // Logs out every number that Other logged in, so a later test does not find them
            // online.
            foreach (QQClient other in m_Others) other.Logout();
            m_Timer.Dispose();
            base.Dispose();
            // The local tables and ToolBox.Binds are emptied so no binding survives into the next
            // test's start.
            FaqLocalDBHelper.ImDB.DeleteObjects<BindInfo>(b => true);
            FaqLocalDBHelper.ImDB.DeleteObjects<SkypeConfig>(c => true);
            FaqLocalDBHelper.ImDB.DeleteObjects<SkypeMsg>(m => true);
            FaqLocalDBHelper.ImDB.DeleteObjects<DataHandler.SkypeCall>(c => true);
            ToolBox.Binds.Clear();
        }

        /// <summary>
        /// Acts as a restart: bindings still stored in the local tables are expected to come back
        /// after it.
        /// </summary>
        private void Relogin()
        {
            LogOff();
            OpenMainWindow("1001", () => IxdaVia.Util.MyUser != null);
        }

        /// <summary>The page of the IM tabs named so, null while there is none.</summary>
        private Control Page(string name)
        {
            // Pages are matched by Name, which these tests expect to be the bound number or
            // "Skype". SingleOrDefault throws if a page holds more than one control.
            XtraTabPage page = Get<XtraTabControl>(m_Main, "xtraTabControlIM").TabPages.Cast<XtraTabPage>().FirstOrDefault(p => p.Name == name);
            return page == null ? null : page.Controls.Cast<Control>().SingleOrDefault();
        }

        /// <summary>The friends a QQ page lists, once the user looks at it.</summary>
        private string[] Friends(Control qqPage)
        {
            Get<XtraTabControl>(m_Main, "xtraTabControlIM").SelectedTab = (TabPage)qqPage.Parent;
            // Entries are "number status" strings such as "20016 在线".
            return Get<ListBox>(qqPage, "lstFriend").Items.Cast<string>().ToArray();
        }

        /// <summary>Another number logs in on the QQ network.</summary>
        private QQClient Other(int qq)
        {
            // Every other number logs in with "pw". A status change is logged as "<status>
            // <number>", for example "ONLINE 20012". A message is logged as "im <sender> <text>".
            QQClient other = new QQClient(new QQUser(qq, "pw"));
            other.FriendChangeStatus += (s, e) => { lock (m_Got) m_Got.Add(e.InPacket.Status + " " + e.InPacket.QQ); };
            other.ReceiveNormalIM += (s, e) => { lock (m_Got) m_Got.Add("im " + e.InPacket.Sender + " " + e.InPacket.Message); };
            other.Login();
            // Fails if the login takes over 5 seconds. Only a client that logged in is added to
            // m_Others for Dispose.
            Assert.True(Pump(() => other.IsLoggedIn, 5000));
            m_Others.Add(other);
            return other;
        }

        private bool Got(string line)
        {
            // Waits up to 10 seconds for an exact line, so sender and text must both match in
            // full.
            return Pump(() => { lock (m_Got) return m_Got.Contains(line); }, 10000);
        }

        private static T Open<T>() where T : Form
        {
            // Only visible forms count, so a window still being built or already hidden is not yet
            // ready for a step.
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        private static ListBox Entries(Frm_BindList list)
        {
            return Get<ImageListBoxControl>(list, "imageListQQ");
        }

        private static string[] Shown(Frm_BindList list)
        {
            // Entries are compared by their text. An account logged in elsewhere is shown with a
            // suffix, as in "20005[已在别处登录]".
            return Entries(list).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private static void Press(Form form, string button)
        {
            Get<SimpleButton>(form, button).PerformClick();
        }

        /// <summary>The bind list as 绑定 › QQ opens it, the steps done in it, and closed once it shows the entries.</summary>
        private void BindList(string[] shows, params KeyValuePair<Func<bool>, Action>[] steps)
        {
            // The caller's steps go first, and the closing step goes last.
            foreach (var s in steps) m_Steps.Enqueue(s);
            string[] last = null;
            // Each time its condition is checked, the closing step stores the listed entries in
            // last. If the deadline closes the window instead, the assertion below shows what was
            // listed at the end.
            m_Steps.Enqueue(When(() => Open<Frm_BindList>() != null && (last = Shown(Open<Frm_BindList>())).SequenceEqual(shows), () => Open<Frm_BindList>().Close()));
            // The limit applies only to this click, during which the modal list is open and the
            // queued steps run. It is lifted afterwards so that later modal windows are left
            // alone.
            m_Deadline = DateTime.Now.AddSeconds(20);
            Click(Get<BarItem>(m_Main, "barButtonQQ"));
            m_Deadline = DateTime.MaxValue;
            Assert.Equal(shows, last);
            // An empty queue shows every step ran. A step whose window never became ready would
            // remain in it.
            Assert.Empty(m_Steps);
        }

        private static KeyValuePair<Func<bool>, Action> When(Func<bool> ready, Action act)
        {
            return new KeyValuePair<Func<bool>, Action>(ready, act);
        }

        private static KeyValuePair<Func<bool>, Action> Add()
        {
            return When(() => Open<Frm_BindList>() != null, () => Press(Open<Frm_BindList>(), "btnAdd"));
        }

        /// <summary>Fills the bind window (a new binding, or the change of one) and confirms it.</summary>
        private static KeyValuePair<Func<bool>, Action> InBind(string qq, string pwd)
        {
            return When(() => Open<Frm_Bind>() != null, delegate
            {
                Frm_Bind bind = Open<Frm_Bind>();
                Get<TextEdit>(bind, "txtQQ").Text = qq;
                Get<TextEdit>(bind, "txtPwd").Text = pwd;
                Raise(Get<SimpleButton>(bind, "btnOk"), "OnClick", EventArgs.Empty);
            });
        }

        private static KeyValuePair<Func<bool>, Action> Select(string entry, string button)
        {
            // Waits until the entry is listed. It then selects the entry by its index among the
            // shown texts, so the pressed button acts on it.
            return When(() => Open<Frm_BindList>() != null && Shown(Open<Frm_BindList>()).Contains(entry), delegate
            {
                Entries(Open<Frm_BindList>()).SelectedIndex = Array.IndexOf(Shown(Open<Frm_BindList>()), entry);
                Press(Open<Frm_BindList>(), button);
            });
        }

        /// <summary>Binds the number with the bind list; its page shows.</summary>
        private Control Bind(string qq)
        {
            // The list must end up showing only this number, and its page must appear within 10
            // seconds.
            BindList(new[] { qq }, Add(), InBind(qq, "pw"));
            Assert.True(Pump(() => Page(qq) != null, 10000));
            return Page(qq);
        }

        private static string[] Stored()
        {
            // The "qq/pwd" pairs are sorted so assertions do not depend on storage order, for
            // example "20001/secret".
            return FaqLocalDBHelper.ImDB.RetrieveAllObject<BindInfo>().Select(b => b.Qq + "/" + b.Pwd).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void BindsAQQAccountFromTheMenuAndShowsItsPage()
        {
            BindList(new[] { "20001" }, Add(), InBind("20001", "secret"));
            Assert.Equal(new[] { "20001/secret" }, Stored());
            Assert.True(Pump(() => Page("20001") != null, 10000));
            Assert.Equal(20001, ((QQUc)Page("20001")).CurrQQ.QQ);
            Assert.True(((QQUc)Page("20001")).Client.IsLoggedIn);
        }

        [Fact]
        public void ModifiesABindingThatLogsInTheNewAccount()
        {
            Bind("20002");
            // Modifying asks for confirmation first. That question is checked in m_Dialogs, and
            // the old page must give way to the new number's page.
            BindList(new[] { "20003" }, Select("20002", "btnModify"), InBind("20003", "b"));
            Assert.Contains(m_Dialogs, d => d.Contains("你确定要修改20002的绑定吗"));
            Assert.True(Pump(() => Page("20002") == null && Page("20003") != null, 10000));
            Assert.Equal(new[] { "20003/b" }, Stored());
        }

        [Fact]
        public void DeletesABinding()
        {
            Bind("20004");
            BindList(new string[0], Select("20004", "btnDel"));
            Assert.True(Pump(() => Page("20004") == null, 10000));
            Assert.Empty(Stored());
        }

        [Fact]
        public void LogsInAnAccountFromTheListOnceItIsNoLongerLoggedInElsewhere()
        {
            // A client already holds 20005, so the binding is stored but listed with the elsewhere
            // suffix. After that client logs out, btnLogin on the entry logs it in and the suffix
            // is gone.
            QQClient elsewhere = Other(20005);
            BindList(new[] { "20005[已在别处登录]" }, Add(), InBind("20005", "a"));
            elsewhere.Logout();
            BindList(new[] { "20005" }, Select("20005[已在别处登录]", "btnLogin"));
            Assert.True(Pump(() => Page("20005") != null, 10000));
        }

        [Fact]
        public void ABoundNumberLogsInAtTheNextStartAndListsItsFriends()
        {
            Bind("20006");
            Relogin();
            // The friend logs in after the restart, so 20006's page sees it go to "在线" and, after
            // its logout, "离线".
            Other(20016);
            Assert.True(Pump(() => Page("20006") != null && Friends(Page("20006")).SequenceEqual(new[] { "20016 在线" }), 10000));
            m_Others.Single().Logout();
            Assert.True(Pump(() => Friends(Page("20006")).SequenceEqual(new[] { "20016 离线" }), 10000));
            // Bound once: binding it again is refused.
            BindList(new[] { "20006" }, Add(), InBind("20006", "pw"), When(() => m_Dialogs.Any(d => d.Contains("QQ:20006已经绑定")), () => Open<Frm_Bind>().Close()));
            Assert.Equal(new[] { "20006/pw" }, Stored());
        }

        [Fact]
        public void ChatsWithAQQFriendFromThePage()
        {
            Control page = Bind("20007");
            QQClient other = Other(20008);
            Assert.True(Pump(() => Friends(page).Contains("20008 在线"), 10000));
            ListBox friends = Get<ListBox>(page, "lstFriend");
            friends.SelectedItem = "20008 在线";
            Raise(friends, "OnDoubleClick", EventArgs.Empty);
            Jid friend = new Jid("20008@qq.com");
            Assert.NotNull(Pane(friend));
            // With CtrlEnter set, Ctrl+Return in the box sends its text, which the other number
            // receives as "im 20007 你好".
            IxdaVia.Util.CtrlEnter = true;
            ExRichTextBox box = Get<ExRichTextBox>(Pane(friend), "rtx_InfoDisp");
            box.Text = "你好";
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Return));
            Assert.True(Got("im 20007 你好"));
            other.SendIM(20007, "请讲", false);
            // A reply from the other number must show in the same pane.
            Assert.True(Pump(() => Pane(friend).DocumentText.Contains("请讲"), 10000));
        }

        [Fact]
        public void TheAgentsStatusIsSeenByTheQQFriends()
        {
            Bind("20012");
            Other(20013);
            // Setting "离开" must reach the friend as AWAY, and "空闲" as ONLINE.
            Get<BarEditItem>(m_Main, "barEditItemState").EditValue = "离开";
            Assert.True(Got("AWAY 20012"));
            Get<BarEditItem>(m_Main, "barEditItemState").EditValue = "空闲";
            Assert.True(Got("ONLINE 20012"));
        }

        [Fact]
        public void QQAndSkypeBoundWhileFreeShowTheAgentOnline()
        {
            // Precondition: the agent starts in the "空闲" state.
            Assert.Equal("空闲", IxdaVia.Util.GetState(IxdaVia.Util.CruuStatus));
            Other(20014);
            Bind("20015");
            // What the other number sees of it: online at its login, then the status its page sets.
            Assert.True(Pump(() => { lock (m_Got) return m_Got.Count(l => l.EndsWith(" 20015")) == 2; }, 10000));
            // Of exactly two lines about 20015, the later must be ONLINE.
            lock (m_Got) Assert.Equal("ONLINE 20015", m_Got.Last(l => l.EndsWith(" 20015")));
            BindSkype();
            Assert.Equal(TUserStatus.cusOnline, Skype().CurrentUserStatus);
        }

        private Skype Skype()
        {
            // Reached by field names through the main window's COM operation object.
            return Get<Skype>(Get<MineTia.Operation.ComOperation>(m_Main, "m_ComOperation").ComSkype.SkypeIm, "m_skype");
        }

        /// <summary>Skype bound (or unbound) with 绑定 › Skype, its question answered yes.</summary>
        private void BindSkype()
        {
            Click(Get<BarItem>(m_Main, "barButtonSkype"));
            // A dialog mentioning Skype must have appeared during the click.
            Assert.Contains(m_Dialogs, d => d.Contains("Skype"));
        }

        [Fact]
        public void BindsSkypeForTheNextStartsAndUnbindsIt()
        {
            BindSkype();
            Assert.NotNull(Page("Skype"));
            Relogin();
            Assert.True(Pump(() => Page("Skype") != null, 5000));
            // A second click unbinds. The config row stays, with IsBindJallevio false.
            BindSkype();
            Assert.Null(Page("Skype"));
            Assert.False(FaqLocalDBHelper.ImDB.RetrieveAllObject<SkypeConfig>().Single().IsBindJallevio);
        }

        [Fact]
        public void TheAgentsStatusSetsSkypes()
        {
            BindSkype();
            Get<BarEditItem>(m_Main, "barEditItemState").EditValue = "忙碌";
            // "忙碌" maps to do-not-disturb and "离开" to away, each within 5 seconds.
            Assert.True(Pump(() => Skype().CurrentUserStatus == TUserStatus.cusDoNotDisturb, 5000));
            Get<BarEditItem>(m_Main, "barEditItemState").EditValue = "离开";
            Assert.True(Pump(() => Skype().CurrentUserStatus == TUserStatus.cusAway, 5000));
        }

        [Fact]
        public void RecordsSkypeChatsAndCallsAndShowsThemAgainAtTheNextStart()
        {
            BindSkype();
            // These static calls raise two chats, one call that is rung and then hung up, and a
            // second chat, all recorded while bound.
            SKYPE4COMLib.Skype.Chat("alice", "hello");
            SKYPE4COMLib.Skype.Ring("alice");
            SKYPE4COMLib.Skype.HangUp("alice");
            SKYPE4COMLib.Skype.Chat("bob", "hi");
            Relogin();
            Assert.True(Pump(() => Page("Skype") != null, 5000));
            ListBox contacts = Get<ListBox>(Page("Skype"), "lstContact");
            // One contact per chat partner, in order. Selecting the first lists its chat line and
            // then its call line, which carries the duration in seconds and "Finished".
            Assert.Equal(new[] { "alice", "bob" }, contacts.Items.Cast<string>());
            contacts.SelectedIndex = 0;
            string[] records = Get<ListBox>(Page("Skype"), "lstRecord").Items.Cast<string>().ToArray();
            Assert.Equal(2, records.Length);
            Assert.EndsWith(" alice: hello", records[0]);
            Assert.Matches(" 通话 alice \\d+秒 Finished$", records[1]);
        }
    }
}
