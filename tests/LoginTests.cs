/*
 * Drives the login window through its own controls against servers started in the constructor,
 * keeping SystemConfig.Data and ProxyConfig.Data as they were. The constructor saves both files
 * and deletes the user's personal folder, and Dispose writes the files back, so server and proxy
 * changes made in one test do not reach the next. Start builds a fresh Frm_Login, records
 * onLoginOk in m_LoggedIn, and starts a timer that reads and closes message boxes into m_Dialogs.
 * Close disposes that timer and the form and resets the shared AgsConnection, so Start can be
 * called again within a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using agsXMPP.Xml.Dom;
using IxdaVia;
using JALLEVIO.Login;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The login window as the program's start creates it, driven through its own controls.</summary>
    [Collection("AgsConnection")]
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// Ends in "/" so config file names can be appended directly.
        /// </summary>
        private readonly string m_Dir = Application.StartupPath + "/";
        private readonly Dictionary<string, string> m_Saved = new Dictionary<string, string>();
        private readonly List<string> m_Dialogs = new List<string>();
        private Frm_Login m_Form;
        private Timer m_Timer;
        private bool m_LoggedIn;

        public LoginTests()
        {
            Servers.Start();
            foreach (string f in new[] { "SystemConfig.Data", "ProxyConfig.Data" })
                m_Saved[f] = File.ReadAllText(m_Dir + f);
            string personal = m_Dir + XmppTests.User;
            // With no personal folder there is no saved user, so the auto-login test's second
            // Start logs in only because the first one saved it.
            if (Directory.Exists(personal)) Directory.Delete(personal, true);
        }

        public void Dispose()
        {
            Close();
            foreach (KeyValuePair<string, string> f in m_Saved) File.WriteAllText(m_Dir + f.Key, f.Value);
        }

        private void Start()
        {
            Close();
            m_LoggedIn = false;
            m_Dialogs.Clear();
            m_Form = new Frm_Login(new NotifyIcon(), null);
            m_Form.onLoginOk += () => m_LoggedIn = true;
            // Message boxes are read and closed as the user would.
            Timer t = m_Timer = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // A box's text is taken from its private string fields joined with "|", so
                    // assertions use Contains rather than equality.
                    m_Dialogs.Add(string.Join("|", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
                    f.Close();
                }
            };
            t.Start();
            m_Form.Show();
            // Pumping on a condition that never holds lets the window load and run for half a
            // second before it is filled in.
            Pump(() => false, 500);
        }

        private void Close()
        {
            // The message boxes of later tests are theirs to read.
            if (m_Timer != null) m_Timer.Dispose();
            m_Timer = null;
            if (m_Form == null) return;
            Release(m_Form);
            m_Form = null;
            // Resets the connection shared by all tests so the next login starts afresh.
            AgsConnection.CurrentAgsConnection.InitConnection();
        }

        private void Fill(string company, string staff, string password)
        {
            Get<Control>(m_Form, "txtCJID").Text = company;
            Get<Control>(m_Form, "txtUJID").Text = staff;
            Get<Control>(m_Form, "txtPassWord").Text = password;
        }

        private void ClickLogin() { Get<Button>(m_Form, "btnLogin").PerformClick(); }

        [Fact]
        public void LogsInAndShowsTheFormsErrors()
        {
            Start();
            Fill("100_800", "", "123456");
            ClickLogin();
            Assert.True(Pump(() => m_Dialogs.Count > 0, 5000));
            // An empty staff account is refused before any login is tried.
            Assert.Contains("请输入员工帐号", m_Dialogs[0]);

            m_Dialogs.Clear();
            Fill("100_800", "1001", "wrong");
            ClickLogin();
            Assert.True(Pump(() => m_Dialogs.Count > 0, 20000));
            // A wrong password is refused with a message box, and onLoginOk never fires.
            Assert.Contains("请确定帐号密码是否正确", m_Dialogs[0]);
            Assert.False(m_LoggedIn);

            Fill("100_800", "1001", "123456");
            ClickLogin();
            Assert.True(Pump(() => m_LoggedIn, 20000));
            Assert.Equal("1001", Util.MyUser.AgentID);
            // The jid user is the staff number and the company joined by "_": "1001" and "100_800"
            // give "1001_100_800".
            Assert.Equal("1001_100_800", AgsConnection.CurrentAgsConnection.MyJid.User);
        }

        [Fact]
        public void LogsInByItselfWithTheSavedUser()
        {
            Start();
            Fill("100_800", "1001", "123456");
            // With auto-login checked, the second Start logs in with no input and shows the saved
            // company.
            Get<CheckBox>(m_Form, "cbxAutoLogin").Checked = true;
            ClickLogin();
            Assert.True(Pump(() => m_LoggedIn, 20000));

            Start();
            Assert.True(Pump(() => m_LoggedIn, 20000));
            Assert.Equal("100_800", Get<Control>(m_Form, "txtCJID").Text);
        }

        [Fact]
        public void FallsBackToTheNextConnectServer()
        {
            Document doc = new Document();
            doc.LoadFile(m_Dir + "SystemConfig.Data");
            doc.RootElement.SetTag("connectServer1", "127.0.0.2");
            doc.RootElement.SetTag("connectServer2", "127.0.0.1");
            doc.Save(m_Dir + "SystemConfig.Data");

            Start();
            Fill("100_800", "1001", "123456");
            ClickLogin();
            Assert.True(Pump(() => m_LoggedIn, 20000));
            Assert.Empty(m_Dialogs);
        }

        [Fact]
        public void ProxySettingsAreSavedAndReadBackAtTheNextStart()
        {
            Start();
            int height = m_Form.Height;
            Get<Button>(m_Form, "btnOption").PerformClick();
            // btnOption grows the window to show the proxy settings.
            Assert.True(m_Form.Height > height);

            UCAgencySet proxy = Get<UCAgencySet>(m_Form, "ucAgencySet");
            // These values must be read back unchanged after the login and a new Start.
            Get<ComboBox>(proxy, "cmbProxy").SelectedIndex = 2;
            Get<Control>(proxy, "txtProxyServer").Text = "127.0.0.1";
            Get<Control>(proxy, "txtProxyPort").Text = "3128";
            Fill("100_800", "1001", "123456");
            ClickLogin();
            Assert.True(Pump(() => m_LoggedIn, 20000));

            Start();
            proxy = Get<UCAgencySet>(m_Form, "ucAgencySet");
            Assert.Equal(2, Get<ComboBox>(proxy, "cmbProxy").SelectedIndex);
            Assert.Equal("127.0.0.1", Get<Control>(proxy, "txtProxyServer").Text);
            Assert.Equal("3128", Get<Control>(proxy, "txtProxyPort").Text);
        }

        [Fact]
        public void TheWindowShowsItsButtonsAndProxyFieldsWhole()
        {
            Start();
            Whole(Get<Control>(m_Form, "btnOption"), Get<Control>(m_Form, "btnLogin"));
            Get<Button>(m_Form, "btnOption").PerformClick();
            UCAgencySet proxy = Get<UCAgencySet>(m_Form, "ucAgencySet");
            Whole(Get<Control>(proxy, "labProxyUserName"), Get<Control>(proxy, "txtProxyUserName"), Get<Control>(proxy, "labProxyDomain"), Get<Control>(proxy, "txtProxyDomain"));
        }

        [Fact]
        public void AProxyWithoutAnAddressIsRefusedAndTheUserCorrectsItAndLogsIn()
        {
            Start();
            Get<Button>(m_Form, "btnOption").PerformClick();
            UCAgencySet proxy = Get<UCAgencySet>(m_Form, "ucAgencySet");
            // Proxy type 1 with an empty server is refused. The login button and the proxy panel
            // must stay usable so the user can enter the address and log in.
            Get<ComboBox>(proxy, "cmbProxy").SelectedIndex = 1;
            Get<Control>(proxy, "txtProxyServer").Text = "";
            Get<Control>(proxy, "txtProxyPort").Text = "1080";
            Fill("100_800", "1001", "123456");
            ClickLogin();
            Assert.True(Pump(() => m_Dialogs.Count > 0, 5000));
            Assert.Contains("代理地址不可为空", m_Dialogs[0]);

            Assert.True(Get<Button>(m_Form, "btnLogin").Visible);
            Assert.True(proxy.Enabled);
            Get<Control>(proxy, "txtProxyServer").Text = "127.0.0.1";
            ClickLogin();
            Assert.True(Pump(() => m_LoggedIn, 20000));
        }

        [Fact]
        public void TheRegisterLinkOpensTheAddressInEPData()
        {
            Start();
            string log = m_Dir + "Log/error.log";
            // The log is deleted first so the assertion reads only what this click writes.
            if (File.Exists(log)) File.Delete(log);
            // The handler is private, so it is invoked by reflection with a null sender and null
            // arguments.
            m_Form.GetType().GetMethod("lnkLblRegCompany_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(m_Form, new object[] { null, null });
            // Without a desktop to open it in, the address is handed on and the refusal logged.
            Assert.Contains("网址：http://127.0.0.1:8087/CompanyReg.html", File.ReadAllText(log));
        }

        [Fact]
        public void TheTrayMenusExitEndsTheProgram()
        {
            // As in the program's Main: the login window runs the message loop until it ends.
            Frm_Login form = null;
            // Runs the window on its own thread so the test can wait for Application.Run to
            // return.
            System.Threading.Thread program = new System.Threading.Thread(() =>
            {
                form = new Frm_Login(new NotifyIcon(), null);
                form.Shown += delegate
                {
                    ContextMenuStrip menu = Get<ContextMenuStrip>(form, "contextMenuNotify");
                    menu.Items.Cast<ToolStripItem>().First(i => i.Text.Contains("退出系统")).PerformClick();
                };
                Application.Run(form);
            });
            // Windows Forms needs an STA thread for its message loop.
            program.SetApartmentState(System.Threading.ApartmentState.STA);
            program.Start();
            // Join returns true only if the message loop ended within 20 seconds, that is, if the
            // exit item ended the program.
            Assert.True(program.Join(20000));
            // Handed to m_Form so Dispose's Close releases it.
            m_Form = form;
        }
    }
}
