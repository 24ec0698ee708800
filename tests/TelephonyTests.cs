/*
 * Drives the softphone window and the phone manager classes against local servers, with outside
 * calls injected as text datagrams on a control port. Softphone tests reset ToolBox's static call
 * and login flags, clear the local store, save one account and open Frm_CallMain. They then wait
 * with Pump for login and for status labels to change, because SIP events arrive asynchronously.
 * Phone-manager tests log in through XmppTests, write a personal config that turns call pop-ups on
 * and give the test user a line. They wait for the pop-up CallNormalManage creates, and work on
 * that window is posted to its own thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using AxSIPActiveXLib;
using DevExpress.XtraEditors;
using IxdaVia;
using PMServer;
using TALNOTRA;
using TALNOTRA.Model;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The softphone (TALNOTRA) against the local SIP server stand-in, and the phone manager (PMServer)
    /// against the bridge account; calls come in through the stand-in's control port (stubs/phone).
    /// </summary>
    [Collection("AgsConnection")]
    public class TelephonyTests : IDisposable
    {
        /// <summary>
        /// The current softphone window; the login test replaces it when it restarts the phone.
        /// </summary>
        private Frm_CallMain m_Phone;
        /// <summary>
        /// Created only by the login test to answer the modal settings window; Dispose stops it if
        /// present.
        /// </summary>
        private Timer m_Dialogs;

        public TelephonyTests() { Servers.Start(); }

        public void Dispose()
        {
            if (m_Dialogs != null) m_Dialogs.Dispose();
            if (m_Phone != null && !m_Phone.IsDisposed) m_Phone.Close();
            // Pump with a condition that never holds just runs the message loop for about 200 ms,
            // letting the window's closing work finish before the next test.
            Pump(() => false, 200);
        }

        /// <summary>A call from outside: "ring" to a softphone account, "comein" on a phone manager line.</summary>
        private static void Outside(string line)
        {
            // Sends one UTF-8 datagram to port 5071 on loopback. The text is a command word
            // followed by the account or line and then the caller's number; using disposes the
            // client.
            using (UdpClient udp = new UdpClient())
            {
                byte[] data = Encoding.UTF8.GetBytes(line);
                udp.Send(data, data.Length, "127.0.0.1", 5071);
            }
        }

        #region softphone
        /// <summary>
        /// Looked up on every use so it always refers to the current m_Phone after a restart.
        /// </summary>
        private UserControlCall Call { get { return Get<UserControlCall>(m_Phone, "userControlCall"); } }
        private string Text(string label) { return Get<Control>(Call, label).Text; }
        private void Click(string button) { Get<SimpleButton>(Call, button).PerformClick(); }
        /// <summary>
        /// The SIP ActiveX control inside the call view, read for mute and volume state.
        /// </summary>
        private AxSIPClientCtl Device { get { return Get<AxSIPClientCtl>(Call, "axSIPClientCtl1"); } }

        /// <summary>The softphone started afresh with this account saved, and no call records.</summary>
        private void StartPhone(string password)
        {
            // As at the program's start: no call, no record, nothing set up or logged in.
            ToolBox.IsCallIng = false;
            ToolBox.CreeCallNote = null;
            ToolBox.IsInitialized = false;
            ToolBox.IsLogin = false;
            // The store is emptied before the single config is saved; the call-note counts later
            // in these tests rely on starting from none.
            DBOperation db = new DBOperation();
            db.Del();
            // Registrar address, display name, user 1001 and the given password; the phone's own
            // SIP port is 5062.
            db.SaveConfig(new ServerConfig("127.0.0.1:5070", "坐席1001", "1001", password) { SipPort = 5062 });
            m_Phone = new Frm_CallMain();
            // Showing the window starts login with the saved config, which is why callers wait on
            // ToolBox.IsLogin.
            m_Phone.Show();
        }

        private void StartLoggedIn()
        {
            StartPhone("123456");
            Assert.True(Pump(() => ToolBox.IsLogin, 8000));
        }

        private void Dial(string number)
        {
            Get<ComboBoxEdit>(Call, "comboBoxNum").Text = number;
            Click("btnStartCall");
            // A dial counts only once the status label reaches the connected text within 5 s.
            Assert.True(Pump(() => Text("lblInfo") == "呼叫已经接通", 5000));
        }

        private void HangUp()
        {
            Click("btnEndCall");
            Assert.True(Pump(() => Text("lblInfo") == "通话结束", 5000));
        }

        [Fact]
        public void LogsInWithTheAccountSavedInTheSettings()
        {
            StartPhone("wrong");
            // A wrong password ends in the failure text and leaves IsLogin false.
            Assert.True(Pump(() => Text("lblLoginInfo").Contains("登录失败"), 8000));
            Assert.False(ToolBox.IsLogin);

            // The settings window is modal: it is filled in and saved while it is open.
            m_Dialogs = new Timer { Interval = 100 };
            // The timer keeps polling, and while Frm_Config is open it enters the right password
            // and clicks save.
            m_Dialogs.Tick += delegate
            {
                Form config = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Frm_Config);
                if (config == null) return;
                Get<TextEdit>(config, "txtPassWord").Text = "123456";
                Get<SimpleButton>(config, "btnSave").PerformClick();
            };
            m_Dialogs.Start();
            Click("btnConfig");
            // The failure message carries both status labels, so a timeout shows where login
            // stopped.
            Assert.True(Pump(() => ToolBox.IsLogin, 8000), Text("lblLoginInfo") + " / " + Text("lblInfo"));
            Assert.Equal("登录成功", Text("lblLoginInfo"));

            // Saved: the next start logs in with it.
            m_Phone.Close();
            // Lets the closed window finish before a new one opens.
            Pump(() => false, 300);
            m_Phone = new Frm_CallMain();
            m_Phone.Show();
            // The new window logs in from the saved settings without the password being entered
            // again.
            Assert.True(Pump(() => ToolBox.IsLogin, 8000));
        }

        [Fact]
        public void DialsANumberWithTheKeypadAndHangsUp()
        {
            StartLoggedIn();
            foreach (string key in new[] { "btn8", "btn0", "btn0", "btn1" })
                Click(key);
            Assert.Equal("8001", Text("comboBoxNum"));
            Click("btnStartCall");
            Assert.True(Pump(() => Text("lblInfo") == "呼叫已经接通", 5000));
            HangUp();

            // The store was emptied at start, so the dialled call is the only note.
            CallNote note = Assert.Single(new DBOperation().FindCallNote());
            Assert.Equal("8001", note.CallNum);
            Assert.Equal(CallType.Dial, note.CallType);
            // The dialled number becomes the first entry of the number box's history.
            Assert.Equal("8001", Get<ComboBoxEdit>(Call, "comboBoxNum").Properties.Items[0]);
        }

        [Fact]
        public void AnswersAnIncomingCallAndRejectsTheNext()
        {
            StartLoggedIn();
            // Rings account 1001 from an outside number.
            Outside("ring 1001 5550199");
            Assert.True(Pump(() => Text("lblInfo") == "接收到呼入......", 5000));
            Assert.Equal("5550199", Text("lblNum"));
            // With a call ringing, the start button answers it, and the status is already
            // connected right after the click, with no wait.
            Click("btnStartCall");
            Assert.Equal("呼叫已经接通", Text("lblInfo"));
            HangUp();

            Outside("ring 1001 5550188");
            Assert.True(Pump(() => Text("lblNum") == "5550188", 5000));
            // The end button rejects a ringing call: it is recorded as Receive_No, while the
            // answered one is Receive_Ok.
            Click("btnEndCall");
            Assert.Equal("通话结束", Text("lblInfo"));
            Assert.False(ToolBox.IsCallIng);

            var notes = new DBOperation().FindCallNote();
            Assert.Equal(CallType.Receive_Ok, notes.Single(n => n.CallNum == "5550199").CallType);
            Assert.Equal(CallType.Receive_No, notes.Single(n => n.CallNum == "5550188").CallType);
        }

        [Fact]
        public void KeypadTonesMakeTheNumberOutsideACallAndAreSentInOne()
        {
            StartLoggedIn();
            // btnX and btnJ enter "*" and "#"; outside a call the keys append to the number, and
            // btnCreal removes the last character, so "*#5" becomes "*#".
            foreach (string key in new[] { "btnX", "btnJ", "btn5" })
                Click(key);
            Assert.Equal("*#5", Text("comboBoxNum"));
            Click("btnCreal");
            Assert.Equal("*#", Text("comboBoxNum"));

            // What the exchange gets: each tone of a call is logged ("DTMF 1").
            string log = Path.Combine(Environment.GetEnvironmentVariable("AGENT_STUBS_RUN") ?? "/tmp/agent-stubs", "phone.log");
            // Counts the log lines that end in a tone for digit 1, so the check only needs the
            // count to grow.
            Func<int> tones = () => File.ReadAllLines(log).Count(l => l.EndsWith(" DTMF 1"));
            int before = tones();
            Dial("8002");
            Click("btn1");
            // Inside a call the key is sent as a tone, and the number box stays empty.
            Assert.Equal("", Text("comboBoxNum"));
            // The log is written by another process, so it is polled for up to 3 s.
            Assert.True(Pump(() => tones() > before, 3000));
            HangUp();
        }

        [Fact]
        public void MutesAndSetsTheVolumeInACall()
        {
            StartLoggedIn();
            // Outside a call the pictures do nothing.
            Raise(Call.picMic, "OnClick", EventArgs.Empty);
            Assert.False(Device.MicrophoneMuted);

            Dial("8003");
            // The volume bar's value goes straight to the device's speaker volume.
            Get<ZoomTrackBarControl>(Call, "zoomTrackBarVolume").Value = 80;
            Assert.Equal(80, Device.SpeakerVolume);
            Raise(Call.picMic, "OnClick", EventArgs.Empty);
            Raise(Call.picSPK, "OnClick", EventArgs.Empty);
            Assert.True(Device.MicrophoneMuted);
            Assert.True(Device.SpeakerMuted);
            // Muting the microphone also disables its volume bar, and a second click unmutes it.
            Assert.False(Get<ZoomTrackBarControl>(Call, "zoomTrackBarMic").Enabled);
            Raise(Call.picMic, "OnClick", EventArgs.Empty);
            Assert.False(Device.MicrophoneMuted);
            HangUp();
        }

        [Fact]
        public void TheCallHistoryListsDialsAndDeletes()
        {
            StartLoggedIn();
            Dial("8004");
            HangUp();
            Click("btnHistory");
            // The history window's type is matched by name.
            Form history = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "Frm_History");
            TreeView tree = Get<TreeView>(history, "treeHistory");
            Assert.Equal("8004", tree.Nodes.Cast<TreeNode>().Single().Text);

            Action<TreeNode, string> menu = (node, item) =>
            {
                // A right mouse-up just inside the node's bounds opens the context menu for that
                // node. The item with the given text is then clicked, and the menu is closed.
                Raise(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
                ContextMenuStrip popup = Get<ContextMenuStrip>(history, "popupMenu");
                popup.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
                popup.Close();
            };
            menu(tree.Nodes[0], "拨打电话");
            Assert.True(Pump(() => Text("lblInfo") == "呼叫已经接通", 5000));
            HangUp();
            // The open history window shows the redialled call as a second node.
            Assert.Equal(2, tree.Nodes.Count);

            menu(tree.Nodes[1], "删除选中记录");
            Assert.Single(tree.Nodes);
            // Deleting from the window also removes the record from the store.
            Assert.Single(new DBOperation().FindCallNote());
            history.Close();
        }
        #endregion

        #region phone manager
        private static AgsConnection LogInWithPopUps()
        {
            AgsConnection con = XmppTests.LogIn();
            string config = Path.Combine(Application.StartupPath, XmppTests.User, "PersonalConfig.Data");
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            // Written whole: the phone manager of the test before may still be writing the file.
            File.WriteAllText(config, "<PersonalConfig><IsPopCallMessage>TRUE</IsPopCallMessage></PersonalConfig>");
            return con;
        }

        /// <summary>The pop-up for a call on the agent's line, as CallNormalManage shows it.</summary>
        private static frmNormal PopUp(CallNormalManage manager, string caller)
        {
            // Waits for the connection first, so the incoming call is not sent before the manager
            // can receive it.
            Assert.True(Pump(() => manager.IsConnect, 5000));
            Outside("comein 5550101 " + caller);
            // The pop-up is created on its own thread, so it is polled for up to 10 s.
            Assert.True(Pump(() => manager.mfrmNormal != null && manager.mfrmNormal.Visible, 10000));
            return manager.mfrmNormal;
        }

        /// <summary>Works on the pop-up's own thread, as its clicks do.</summary>
        private static void OnPopUp(frmNormal pop, Action<frmNormal> work)
        {
            // BeginInvoke returns before the work runs, so callers wait for its effect with Pump.
            pop.BeginInvoke((MethodInvoker)(() => work(pop)));
        }

        private static void ClosePopUp(CallNormalManage manager, frmNormal pop)
        {
            OnPopUp(pop, p => p.Close());
            // The manager clears mfrmNormal once its pop-up has closed.
            Assert.True(Pump(() => manager.mfrmNormal == null, 5000));
        }

        private static CallNormalManage Agent()
        {
            AgsConnection con = LogInWithPopUps();
            CallManage admin = new CallManage();
            admin.Init(con.XmppCon);
            admin.AccountModify("5550101", XmppTests.User, "true");
            CallNormalManage manager = new CallNormalManage();
            manager.Init(con.XmppCon);
            return manager;
        }

        [Fact]
        public void TheManageFormListsLinesAndRecords()
        {
            AgsConnection con = XmppTests.LogIn();
            // The call comes in before the manager starts, so a record with this caller already
            // exists to be listed.
            Outside("comein 5550103 5550177");
            CallManage manager = new CallManage();
            manager.Init(con.XmppCon);
            Assert.True(manager.ShowManageForm());
            Form form = manager.frmMain;
            DataGridView lines = Get<DataGridView>(form, "dgvLines"), records = Get<DataGridView>(form, "dgvRecords");
            // Waits for three lines and for the record whose caller and called line match the
            // injected call.
            Assert.True(Pump(() => lines.Rows.Count == 3 && records.Rows.Cast<DataGridViewRow>()
                .Any(r => (string)r.Cells["Snumber"].Value == "5550177" && (string)r.Cells["Dnumber"].Value == "5550103"), 10000));
            Assert.Equal("5550101", lines.Rows[0].Cells["PhoneNumber"].Value);
            Assert.Equal("已连接到电话管理服务器：phonemanager2010_800", Get<Label>(form, "lblStatus").Text);
            form.Close();
            // Closing the form clears the manager's frmMain.
            Assert.Null(manager.frmMain);
        }

        [Fact]
        public void AnIncomingCallPopsUpWithTheCaller()
        {
            CallNormalManage manager = Agent();
            frmNormal pop = PopUp(manager, "5550123");
            Assert.Equal("来电号码：5550123", Get<Label>(pop, "lblCallNo").Text);
            Assert.Equal("状态：未接", Get<Label>(pop, "lblCallStatus").Text);
            // The title counts pop-ups as current of total: one call gives 1/1.
            Assert.Equal("电话管理 (1/1)", pop.Text);
            ClosePopUp(manager, pop);
        }

        [Fact]
        public void TheCallsDescriptionIsSaved()
        {
            CallNormalManage manager = Agent();
            frmNormal pop = PopUp(manager, "5550124");
            string description = "询价 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            OnPopUp(pop, p =>
            {
                Get<TextBox>(p, "txtDescript").Text = description;
                Get<Button>(p, "btnDescriptSave").PerformClick();
            });
            // Saving shows a message box on the pop-up's thread; it is found by type name and
            // closed on its own thread.
            Form box = null;
            Assert.True(Pump(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, 5000));
            box.BeginInvoke((MethodInvoker)box.Close);
            ClosePopUp(manager, pop);

            // Asks the server for the user's records in the argument form the manager expects;
            // RecordList fills when the reply arrives.
            manager.SendIQ("PM_GetRecordListByUserName", XmppTests.User + "|||1");
            Assert.True(Pump(() => manager.RecordList.Any(r => r.Snumber == "5550124" && r.Descript == description), 5000));
        }

        [Fact]
        public void CancellingTheReminderIsKeptAndStopsThePopUps()
        {
            CallNormalManage manager = Agent();
            frmNormal pop = PopUp(manager, "5550125");
            // Checking the box turns IsPop off for the manager and writes "false" to the personal
            // config.
            OnPopUp(pop, p => Get<CheckBox>(p, "cbIsDisCall").Checked = true);
            Assert.True(Pump(() => !manager.IsPop, 5000));
            ClosePopUp(manager, pop);
            string config = Path.Combine(Application.StartupPath, XmppTests.User, "PersonalConfig.Data");
            Assert.Equal("false", PhoneManager.Util.XmlHelper.Read(config, "/PersonalConfig/IsPopCallMessage", ""));

            Outside("comein 5550101 5550126");
            // Runs the message loop for 2 s so a pop-up would have had time to appear, then checks
            // that none did.
            Pump(() => false, 2000);
            Assert.Null(manager.mfrmNormal);
        }
        #endregion
    }
}
