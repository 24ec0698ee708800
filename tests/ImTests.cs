using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxdaVia;
using LannoZo;
using LannoZo.model;
using LumaQQ.NET;
using PRITETRA;
using PRITETRA.Model;
using PRITETRA.UI;
using PRITETRA.UserControl;
using SKYPE4COMLib;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The QQ (015) and Skype (016) plug-ins as the main window drives them, on the stand-ins of their networks.</summary>
    [Collection("AgsConnection")]
    public class ImTests : IDisposable
    {
        private readonly List<string> m_Dialogs = new List<string>();
        private readonly Timer m_Timer = new Timer { Interval = 100 };
        /// <summary>What the user does in the modal windows: each step once its window is ready.</summary>
        private readonly Queue<KeyValuePair<Func<bool>, Action>> m_Steps = new Queue<KeyValuePair<Func<bool>, Action>>();
        private DateTime m_Deadline = DateTime.MaxValue;
        private readonly QQIm m_QQ = new QQIm();
        private readonly SkypeIm m_Skype = new SkypeIm();
        /// <summary>The plug-ins' events, as "event args..." lines.</summary>
        private readonly List<string> m_Events = new List<string>();
        private readonly List<QQUc> m_QQUcs = new List<QQUc>();
        private readonly List<PRITETRA.Model.Message> m_Got = new List<PRITETRA.Model.Message>();

        public ImTests()
        {
            FaqLocalDBHelper.ImDB.DeleteObjects<BindInfo>(b => true);
            FaqLocalDBHelper.ImDB.DeleteObjects<SkypeConfig>(c => true);
            FaqLocalDBHelper.ImDB.DeleteObjects<SkypeMsg>(m => true);
            FaqLocalDBHelper.ImDB.DeleteObjects<DataHandler.SkypeCall>(c => true);
            ToolBox.Binds.Clear();
            m_Timer.Tick += delegate
            {
                AnswerMessageBoxes(m_Dialogs);
                // A step is done from the message loop, not in the tick: a window it opens runs its own loop.
                if (m_Steps.Count > 0 && m_Steps.Peek().Key())
                    Application.OpenForms[0].BeginInvoke(m_Steps.Dequeue().Value);
                else if (DateTime.Now > m_Deadline)
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
            };
            m_Timer.Start();
            m_QQ.onQQUc += uc => { lock (m_Events) { m_QQUcs.Add(uc); m_Events.Add("QQUc " + uc.CurrQQ.QQ); } };
            m_QQ.onUnBindQQ += qq => Log("UnBind " + qq);
            m_QQ.onStartMessage += (my, from, myNick, fromNick, online) => Log("Start " + my + " " + from + " " + online);
            m_QQ.onOnlineChanger += (qq, online) => Log("Online " + qq + " " + online);
            m_QQ.onReceiveMessage += msg => { lock (m_Events) m_Got.Add(msg); };
            m_Skype.onSkypeCon += c => Log("SkypeCon");
            m_Skype.onSkypeClose += () => Log("SkypeClose");
        }

        public void Dispose()
        {
            m_QQ.UnResourec();
            m_Skype.UnSkype();
            m_Timer.Dispose();
        }

        private void Log(string line)
        {
            lock (m_Events) m_Events.Add(line);
        }

        private bool Seen(string line)
        {
            return Pump(() => { lock (m_Events) return m_Events.Contains(line); }, 10000);
        }

        private void Step(Func<bool> ready, Action act)
        {
            m_Steps.Enqueue(new KeyValuePair<Func<bool>, Action>(ready, act));
        }

        private static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        private static ListBox Entries(Frm_BindList list)
        {
            return Get<ImageListBoxControl>(list, "imageListQQ");
        }

        private static string[] Shown(Frm_BindList list)
        {
            return Entries(list).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private static void Click(Form form, string button)
        {
            Get<SimpleButton>(form, button).PerformClick();
        }

        /// <summary>Fills the bind window (a new binding, or the change of one) and confirms it.</summary>
        private static void Fill(Frm_Bind bind, string qq, string pwd)
        {
            Get<TextEdit>(bind, "txtQQ").Text = qq;
            Get<TextEdit>(bind, "txtPwd").Text = pwd;
            Raise(Get<SimpleButton>(bind, "btnOk"), "OnClick", EventArgs.Empty);
        }

        /// <summary>The bind list as the QQ menu opens it, the steps done in it, and closed once it shows the entries.</summary>
        private void BindList(string[] shows, params KeyValuePair<Func<bool>, Action>[] steps)
        {
            foreach (var s in steps) m_Steps.Enqueue(s);
            string[] last = null;
            Step(() => Open<Frm_BindList>() != null && (last = Shown(Open<Frm_BindList>())).SequenceEqual(shows), () => Open<Frm_BindList>().Close());
            m_Deadline = DateTime.Now.AddSeconds(20);
            m_QQ.ShowBindForm();
            m_Deadline = DateTime.MaxValue;
            Assert.Equal(shows, last);
            Assert.Empty(m_Steps);
        }

        private static KeyValuePair<Func<bool>, Action> When(Func<bool> ready, Action act)
        {
            return new KeyValuePair<Func<bool>, Action>(ready, act);
        }

        private static KeyValuePair<Func<bool>, Action> Add(string qq)
        {
            return When(() => Open<Frm_BindList>() != null, () => Click(Open<Frm_BindList>(), "btnAdd"));
        }

        private static KeyValuePair<Func<bool>, Action> InBind(string qq, string pwd)
        {
            return When(() => Open<Frm_Bind>() != null, () => Fill(Open<Frm_Bind>(), qq, pwd));
        }

        private static KeyValuePair<Func<bool>, Action> Select(string entry, string button)
        {
            return When(() => Open<Frm_BindList>() != null && Shown(Open<Frm_BindList>()).Contains(entry), delegate
            {
                Entries(Open<Frm_BindList>()).SelectedIndex = Array.IndexOf(Shown(Open<Frm_BindList>()), entry);
                Click(Open<Frm_BindList>(), button);
            });
        }

        private static string[] Stored()
        {
            return FaqLocalDBHelper.ImDB.RetrieveAllObject<BindInfo>().Select(b => b.Qq + "/" + b.Pwd).OrderBy(s => s).ToArray();
        }

        /// <summary>Accounts bound as the bind window keeps them, logged in as at the program's start.</summary>
        private void Start(params string[] qqs)
        {
            foreach (string qq in qqs) Fill(new Frm_Bind(), qq, "pw" + qq);
            m_QQ.InitQQ();
            foreach (string qq in qqs) Assert.True(Seen("QQUc " + qq));
        }

        [Fact]
        public void BindsAQQAccountFromTheListAndLogsItIn()
        {
            BindList(new[] { "20001" }, Add("20001"), InBind("20001", "secret"));
            Assert.Equal(new[] { "20001/secret" }, Stored());
            Assert.True(Seen("QQUc 20001"));
            Assert.Equal(20001, m_QQUcs.Single().CurrQQ.QQ);
            Assert.Equal(QQStatus.ONLINE, m_QQUcs.Single().CurrQQ.Status);
        }

        [Fact]
        public void ModifiesABindingThatLogsInTheNewAccount()
        {
            BindList(new[] { "20002" }, Add("20002"), InBind("20002", "a"));
            BindList(new[] { "20003" }, Select("20002", "btnModify"), InBind("20003", "b"));
            Assert.Contains(m_Dialogs, d => d.Contains("你确定要修改20002的绑定吗"));
            Assert.True(Seen("UnBind 20002"));
            Assert.True(Seen("QQUc 20003"));
            Assert.Equal(new[] { "20003/b" }, Stored());
        }

        [Fact]
        public void DeletesABinding()
        {
            BindList(new[] { "20004" }, Add("20004"), InBind("20004", "a"));
            BindList(new string[0], Select("20004", "btnDel"));
            Assert.True(Seen("UnBind 20004"));
            Assert.Empty(Stored());
            Assert.Empty(ToolBox.Binds);
        }

        [Fact]
        public void LogsInAnAccountFromTheListOnceItIsNoLongerLoggedInElsewhere()
        {
            QQClient elsewhere = new QQClient(new QQUser(20005, "a"));
            elsewhere.Login();
            Assert.True(Pump(() => elsewhere.IsLoggedIn, 5000));
            BindList(new[] { "20005[已在别处登录]" }, Add("20005"), InBind("20005", "a"));
            elsewhere.Logout();
            BindList(new[] { "20005" }, Select("20005[已在别处登录]", "btnLogin"));
            Assert.True(Seen("QQUc 20005"));
        }

        [Fact]
        public void SendsAndReceivesAQQMessage()
        {
            Start("20007", "20008");
            Assert.True(Pump(() => m_QQ.GetUserIsOnline("20008", "20007"), 5000));
            m_QQ.SendMsg(new PRITETRA.Model.Message { MyQQ = "20007", FromQQ = "20008", Msg = "你好", MsgType = MessageType.Stranger });
            Assert.True(Pump(() => { lock (m_Events) return m_Got.Count == 1; }, 5000));
            Assert.True(Seen("Start 20008 20007 True"));
            PRITETRA.Model.Message got = m_Got.Single();
            Assert.Equal(new[] { "20008", "20007", "20007", "你好", "Normal" }, new[] { got.MyQQ, got.FromQQ, got.Nick, got.Msg, got.MsgType.ToString() });
        }

        [Fact]
        public void StatusChangesAreSeenByTheFriends()
        {
            Start("20012", "20013");
            Assert.True(Pump(() => m_QQ.GetUserIsOnline("20013", "20012"), 5000));
            m_QQ.SetSingStatus("20012", QQStatus.HIDDEN);
            Assert.True(Seen("Online 20012 False"));
            Assert.False(m_QQ.GetUserIsOnline("20013", "20012"));
            Assert.Equal(QQStatus.HIDDEN, m_QQUcs.Single(u => u.CurrQQ.QQ == 20012).CurrQQ.Status);
            m_QQ.SetStatus(QQStatus.AWAY);
            Assert.True(Pump(() => m_QQ.GetUserIsOnline("20013", "20012"), 5000));
            Assert.True(m_QQUcs.All(u => u.CurrQQ.Status == QQStatus.AWAY));
        }

        [Fact]
        public void SendsAFriendAuthAndAJoinClusterRequest()
        {
            Start("20010");
            QQClient client = m_QQUcs.Single().Client;
            Frm_Validate friend = new Frm_Validate(client, "20011", 0);
            friend.Show();
            Get<MemoEdit>(friend, "txtInfo").Text = "我是客服";
            Click(friend, "btnOk");
            Assert.True(Pump(() => friend.IsDisposed || !friend.Visible, 5000));
            Frm_Validate cluster = new Frm_Validate(client, "300", 1);
            cluster.Show();
            Assert.Equal("加入QQ群", cluster.Text);
            Click(cluster, "btnOk");
            Assert.True(Pump(() => cluster.IsDisposed || !cluster.Visible, 5000));
            Assert.Empty(m_Dialogs);
        }

        /// <summary>Skype bound through the menu's question; the binding is kept for the next start.</summary>
        private SkypeMainControl BindSkype()
        {
            SkypeMainControl panel = null;
            m_Skype.onSkypeCon += c => panel = c;
            m_Skype.InitSkype();
            Assert.Null(panel);
            m_Skype.ShowBindOp();
            Assert.NotNull(panel);
            return panel;
        }

        [Fact]
        public void BindsAndUnbindsSkype()
        {
            BindSkype();
            Assert.Contains(m_Dialogs, d => d.Contains("你确定要绑定Skype吗"));
            SkypeIm next = new SkypeIm();
            bool shown = false;
            next.onSkypeCon += c => shown = true;
            next.InitSkype();
            Assert.True(shown);
            next.UnSkype();
            m_Skype.ShowBindOp();
            Assert.True(Seen("SkypeClose"));
            Assert.False(FaqLocalDBHelper.ImDB.RetrieveAllObject<SkypeConfig>().Single().IsBindJallevio);
        }

        [Fact]
        public void SetsTheSkypeStatus()
        {
            BindSkype();
            Skype skype = Get<Skype>(m_Skype, "m_skype");
            m_Skype.SetStatus(SkypeStatusType.Busy);
            Assert.Equal(TUserStatus.cusDoNotDisturb, skype.CurrentUserStatus);
            m_Skype.SetStatus(SkypeStatusType.Away);
            Assert.Equal(TUserStatus.cusAway, skype.CurrentUserStatus);
            m_Skype.SetStatus(SkypeStatusType.Offline);
            Assert.Equal(TUserStatus.cusOffline, skype.CurrentUserStatus);
        }

        [Fact]
        public void RecordsSkypeChatsAndCallsAndShowsThem()
        {
            SkypeMainControl panel = BindSkype();
            Skype.Chat("alice", "hello");
            Skype.Ring("alice");
            Skype.HangUp("alice");
            Skype.Chat("bob", "hi");
            ListBox contacts = Get<ListBox>(panel, "lstContact");
            Assert.Equal(new[] { "alice", "bob" }, contacts.Items.Cast<string>());
            contacts.SelectedIndex = 0;
            string[] records = Get<ListBox>(panel, "lstRecord").Items.Cast<string>().ToArray();
            Assert.Equal(2, records.Length);
            Assert.EndsWith(" alice: hello", records[0]);
            Assert.Matches(" 通话 alice \\d+秒 Finished$", records[1]);
            // Read back at the next start.
            m_Skype.UnSkype();
            SkypeIm next = new SkypeIm();
            SkypeMainControl again = null;
            next.onSkypeCon += c => again = c;
            next.InitSkype();
            Assert.Equal(new[] { "alice", "bob" }, Get<ListBox>(again, "lstContact").Items.Cast<string>());
            next.UnSkype();
        }
    }
}
