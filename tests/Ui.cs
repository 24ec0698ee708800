using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Driving the program's windows as a user does: their controls, their events, their message boxes.</summary>
    internal static class Ui
    {
        /// <summary>A field of a form or control (its controls are private fields).</summary>
        public static T Get<T>(object owner, string name) where T : class
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>A control's controls, all levels down.</summary>
        public static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        /// <summary>Raises a control's event as Windows Forms does (OnClick, OnKeyDown, ...).</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>Each control lies inside every control that holds it, up to the window (none is cut off).</summary>
        public static void Whole(params Control[] controls)
        {
            foreach (Control c in controls)
                for (Control holder = c.Parent; holder != null; holder = holder.Parent)
                    Assert.True(holder.ClientRectangle.Contains(holder.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))), c.Name + " cut off by " + holder.Name);
        }

        /// <summary>Real input on the X display (xdotool's arguments), where raising a control's events would skip what X does.</summary>
        public static void Xdotool(string args)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit(10000);
        }

        /// <summary>A login window lets go of the one connection, as the program's end does.</summary>
        public static void Release(JALLEVIO.Login.Frm_Login login)
        {
            IxdaVia.AgsConnection con = IxdaVia.AgsConnection.CurrentAgsConnection;
            con.OnLoginOk -= login._faqCon_OnLogin;
            con.OnUserPassWordError -= login._faqCon_OnAuthError;
            con.OnNetWorkError -= login._faqCon_OnSocketError;
            login.Dispose();
        }

        /// <summary>The program's start (MineTia.Program.Start) with this login window and tray icon.</summary>
        public static void StartProgram(JALLEVIO.Login.Frm_Login login, NotifyIcon tray)
        {
            typeof(MineTia.Frm_Main).Assembly.GetType("MineTia.Program").GetMethod("Start", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { login, tray });
        }

        /// <summary>Staff of company 100_800 logs in with the login window (password 123456).</summary>
        public static void LogInAs(JALLEVIO.Login.Frm_Login login, string staff)
        {
            login.Show();
            Get<Control>(login, "txtCJID").Text = "100_800";
            Get<Control>(login, "txtUJID").Text = staff;
            Get<Control>(login, "txtPassWord").Text = "123456";
            Get<Button>(login, "btnLogin").PerformClick();
        }

        /// <summary>Closes the main window for good and every window but the login window, which lets go of the connection.</summary>
        public static void EndProgram(MineTia.Frm_Main main, JALLEVIO.Login.Frm_Login login)
        {
            if (main != null && !main.IsDisposed)
            {
                IxdaVia.Util.CloseType = IxdaVia.Close_Type.None;
                typeof(MineTia.Frm_Main).GetField("m_isRealClose", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, true);
                main.Close();
                main.Dispose();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != login).ToList()) f.Dispose();
            Release(login);
            IxdaVia.AgsConnection.CurrentAgsConnection.IsStartOk = false;
        }

        /// <summary>Clicks a bar or menu item as the bar does.</summary>
        public static void Click(DevExpress.XtraBars.BarItem item)
        {
            typeof(DevExpress.XtraBars.BarItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null });
        }

        /// <summary>Lets the windows work until done() holds or the time is up; returns done().</summary>
        public static bool Pump(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>Reads the open message boxes into dialogs and answers them: Yes to a question, OK otherwise.</summary>
        public static void AnswerMessageBoxes(List<string> dialogs)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                dialogs.Add(string.Join("|", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
                f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text == "Yes") ? DialogResult.Yes : DialogResult.OK;
            }
        }

        /// <summary>
        /// Does what opens a save dialog, with the dialog opening in a folder without pictures:
        /// Mono's dialog makes thumbnails of its pictures on a thread that deadlocks with a click on
        /// Save made meanwhile. It opens in the folder last used (kept in ~/.mono/mwf_config), else
        /// in the working directory; a folder last used that is gone since makes it refuse to save.
        /// </summary>
        public static void WithSaveDialog(Action open)
        {
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SettingsTests")).FullName;
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue")
                .Invoke(null, new object[] { "FileDialog", "LastFolder", Environment.CurrentDirectory });
            try { open(); }
            finally { Environment.CurrentDirectory = cwd; }
        }

        /// <summary>Saves to the path in Mono's save dialog; a save it refuses closes it, so that the test fails.</summary>
        public static void SaveAs(Form dialog, string path)
        {
            List<Control> all = new List<Control>();
            Action<Control> walk = null;
            walk = c => { foreach (Control x in c.Controls) { all.Add(x); walk(x); } };
            walk(dialog);
            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            if (dialog.DialogResult == DialogResult.None) dialog.DialogResult = DialogResult.Cancel;
        }

        /// <summary>The label edit of a tree node ends with the text typed (taken unless the handler cancels it).</summary>
        public static void Rename(TreeView tree, TreeNode node, string label)
        {
            NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(node, label);
            typeof(TreeView).GetMethod("OnAfterLabelEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { e });
            if (!e.CancelEdit) node.Text = label;
        }

        /// <summary>A line to the service stand-in's control port, answered once done.</summary>
        public static void Service(string line)
        {
            using (UdpClient udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = 15000;
                byte[] data = Encoding.UTF8.GetBytes(line);
                udp.Send(data, data.Length, "127.0.0.1", 5072);
                IPEndPoint from = null;
                Assert.Equal("ok", Encoding.UTF8.GetString(udp.Receive(ref from)));
            }
        }
    }

    /// <summary>
    /// A test class of the main window (005): the program started as it joins the login window,
    /// whose message boxes are answered (their texts kept in m_Dialogs) and whose next other modal
    /// window is handed to m_OnDialog; at the end the program is closed.
    /// </summary>
    public abstract class MainWindowTests : IDisposable
    {
        protected readonly List<string> m_Dialogs = new List<string>();
        protected readonly NotifyIcon m_Tray = new NotifyIcon();
        protected readonly JALLEVIO.Login.Frm_Login m_Login;
        protected MineTia.Frm_Main m_Main;
        /// <summary>What the user does in the next modal window other than a message box.</summary>
        protected Action<Form> m_OnDialog;
        private readonly Timer m_Timer = new Timer { Interval = 100 };

        /// <summary>What the connection is sent, IQs and messages, kept as they come.</summary>
        protected static List<agsXMPP.Xml.Dom.Element> Received(agsXMPP.XmppClientConnection con)
        {
            List<agsXMPP.Xml.Dom.Element> got = new List<agsXMPP.Xml.Dom.Element>();
            con.OnIq += (s, iq) => { lock (got) got.Add(iq); };
            con.OnMessage += (s, m) => { lock (got) got.Add(m); };
            return got;
        }

        /// <summary>The first of what was kept that matches, once it has come (within ms).</summary>
        protected static T WaitFor<T>(List<agsXMPP.Xml.Dom.Element> got, Func<T, bool> match, int ms = 15000) where T : agsXMPP.Xml.Dom.Element
        {
            T found = null;
            Assert.True(Ui.Pump(() => { lock (got) found = got.OfType<T>().FirstOrDefault(match); return found != null; }, ms));
            return found;
        }

        protected MainWindowTests()
        {
            Servers.Start();
            m_Timer.Tick += delegate
            {
                Ui.AnswerMessageBoxes(m_Dialogs);
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name != "MessageBoxForm");
                Action<Form> act = m_OnDialog;
                if (dialog != null && act != null)
                {
                    m_OnDialog = null;
                    dialog.BeginInvoke(act, dialog);
                }
            };
            m_Timer.Start();
            m_Login = new JALLEVIO.Login.Frm_Login(m_Tray, null);
            Ui.StartProgram(m_Login, m_Tray);
        }

        /// <summary>Logs in as the staff given with the login window; the main window it shows, once ready says so.</summary>
        protected void OpenMainWindow(string staff, Func<bool> ready)
        {
            m_Main = null;
            Ui.LogInAs(m_Login, staff);
            Assert.True(Ui.Pump(() => (m_Main = Application.OpenForms.OfType<MineTia.Frm_Main>().FirstOrDefault(f => f.Visible)) != null && ready(), 40000));
        }

        /// <summary>Logs off with the main window's menu: the login window comes back.</summary>
        protected void LogOff()
        {
            Ui.Click(Ui.Get<DevExpress.XtraBars.BarItem>(m_Main, "popuLogon"));
            Assert.True(Ui.Pump(() => m_Login.Visible, 10000));
        }

        /// <summary>Staff 1002's node in the colleague tree (我的同事 / 客服部); null while he is not listed.</summary>
        protected TreeNode Colleague()
        {
            return Ui.Get<TreeView>(m_Main, "treeViewInstant").Nodes[0].Nodes.Find(XmppTests.Other + "@localhost", true).FirstOrDefault();
        }

        /// <summary>The chat pane with jid on the agent's desk (UcDisplay, at the start in panelLeft); null while none is open.</summary>
        protected JALLEVIO.Chat.UcChatTool Pane(agsXMPP.Jid jid)
        {
            JALLEVIO.Chat.UcDisplay desk = (JALLEVIO.Chat.UcDisplay)Ui.Get<Control>(m_Main, "panelLeft").Controls[0];
            return Ui.Get<JALLEVIO.Chat.UcChatControlAdd>(desk, "ucChatControlAdd1").GetUcChatToolByJid(jid);
        }

        public virtual void Dispose()
        {
            Ui.EndProgram(m_Main, m_Login);
            m_Timer.Dispose();
        }
    }
}
