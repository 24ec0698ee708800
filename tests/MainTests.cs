using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using IxdaVia;
using JALLEVIO.Login;
using MineTia;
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
        private readonly List<XmppClientConnection> m_Others = new List<XmppClientConnection>();

        public override void Dispose()
        {
            foreach (XmppClientConnection other in m_Others) other.Close();
            base.Dispose();
        }

        /// <summary>Logs in with the login window; the main window once its colleagues are listed.</summary>
        private void LogIn()
        {
            OpenMainWindow("1001", () => Colleague() != null);
        }

        private XmppClientConnection Connect(string user)
        {
            XmppClientConnection other = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = user, Password = XmppTests.Password, Resource = Guid.NewGuid().ToString("N").Substring(0, 8) };
            ManualResetEvent ready = new ManualResetEvent(false);
            other.OnLogin += s => ready.Set();
            other.Open();
            Assert.True(ready.WaitOne(10000));
            other.Send(new Presence(ShowType.NONE, "", 100));
            m_Others.Add(other);
            return other;
        }

        [Fact]
        public void AfterLoginTheMainWindowListsTheColleaguesAndShowsTheirPresence()
        {
            LogIn();
            Assert.False(m_Login.Visible);
            Assert.Equal("坐席1002", Colleague().Text);
            Assert.Equal("客服部", Colleague().Parent.Text);
            Connect(XmppTests.Other);
            Assert.True(Pump(() => Colleague().ImageIndex == 13, 10000));
        }

        [Fact]
        public void EachViewOpensWithItsPart()
        {
            LogIn();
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
                Pump(() => false, 300);
                Assert.Equal(view.Value, Get<Control>(m_Main, "panelLeft").Controls[0].GetType().Name);
                Assert.True(group.Expanded);
            }
        }

        private TreeView ContactTree { get { return Get<TreeView>(m_Main, "treeViewLinkMen"); } }

        /// <summary>A contact group's node by its name (the tree shows each group with its count of contacts).</summary>
        private TreeNode ContactGroup(string name)
        {
            return ContactTree.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == name + "[0]");
        }

        /// <summary>A new contact group made with the contact view's menu; its name.</summary>
        private string AddContactGroup()
        {
            Get<Button>(Get<NavBarControl>(m_Main, "navBarControlNavigate").Groups["navBarGroupLinkMan"], "Header").PerformClick();
            TreeView tree = ContactTree;
            Assert.True(Pump(() => tree.Nodes[0].Nodes.Count > 0, 10000));
            string name = "组" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Click(Get<BarItem>(m_Main, "PopuAddLinkMen"));
            Rename(tree, tree.SelectedNode, name);
            Assert.True(Pump(() => ContactGroup(name) != null, 5000));
            return name;
        }

        [Fact]
        public void TheContactGroupsAreAddedAndDeleted()
        {
            LogIn();
            string name = AddContactGroup();
            Assert.Contains(new JALLEVIO.Contact.DealLinkManGroup().GetGroups(), g => g.Caption == name && g.ID == (string)ContactGroup(name).Tag);

            ContactTree.SelectedNode = ContactGroup(name);
            Click(Get<BarItem>(m_Main, "PopuDelLinkMen"));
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
            Assert.Equal(name, tree.SelectedNode.Text);
            // Typed in the label's edit box and taken (Enter).
            tree.Controls.OfType<TextBox>().Single().Text = "新" + name;
            tree.SelectedNode.EndEdit(false);
            Assert.True(Pump(() => ContactGroup("新" + name) != null, 5000));
            string id = (string)ContactGroup("新" + name).Tag;
            Assert.Contains(new JALLEVIO.Contact.DealLinkManGroup().GetGroups(), g => g.Caption == "新" + name && g.ID == id);
            new JALLEVIO.Contact.DealLinkManGroup().DeleteGroup(id);
        }

        [Fact]
        public void TheSmsAccountIsBoundFromTheSmsViewWhichShowsIt()
        {
            LogIn();
            Get<Button>(Get<NavBarControl>(m_Main, "navBarControlNavigate").Groups["navBarGroupMessage"], "Header").PerformClick();
            // As before any account was bound (an earlier test may have bound one).
            foreach (string label in new[] { "lblSMSCID", "lblSMSUser", "lblSMSLeave" }) Get<Control>(m_Main, label).Text = "";
            Get<Button>(m_Main, "btnSetSMSBind").PerformClick();
            CyteVia.UI.frm_BindAccount bind = Application.OpenForms.OfType<CyteVia.UI.frm_BindAccount>().Single();
            Get<Control>(bind, "txtUnitId").Text = "800";
            Get<Control>(bind, "txtAccount").Text = "1001";
            Get<Control>(bind, "txtPassword").Text = "123456";
            Get<DevExpress.XtraEditors.SimpleButton>(bind, "btnBind").PerformClick();
            bind.Close();
            Assert.Equal("800", Get<Control>(m_Main, "lblSMSCID").Text);
            Assert.Equal("1001", Get<Control>(m_Main, "lblSMSUser").Text);
            Assert.Equal(new CyteVia.Operation.MessageOperation().GetBalance(), Get<Control>(m_Main, "lblSMSLeave").Text);
        }

        [Fact]
        public void TheStatusBoxAndTheTraySetThePresence()
        {
            LogIn();
            Get<BarEditItem>(m_Main, "barEditItemState").EditValue = "忙碌";
            Assert.True(Pump(() => AgsConnection.CurrentAgsConnection.XmppCon.Show == ShowType.dnd, 5000));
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
            Assert.True(Pump(() => lines.Rows.Count == 3, 10000));
            lines.CurrentCell = lines.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["PhoneNumber"].Value == "5550101").Cells["PhoneNumber"];
            Get<TextBox>(manage, "txtUserName").Text = XmppTests.User;
            foreach (bool enable in new[] { false, true })
            {
                Get<CheckBox>(manage, "cbIsEnable").Checked = enable;
                Get<Button>(manage, "btnBind").PerformClick();
                Pump(() => false, 500);
            }
            manage.Close();
            object com = Get<object>(m_Main, "m_ComOperation");
            object normal = com.GetType().GetProperty("ComCallNormalManage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(com);
            PMServer.CallNormalManage calls = (PMServer.CallNormalManage)normal.GetType().GetProperty("CallNormalManage").GetValue(normal);
            // The call reminder starts: it greets the phone manager.
            Assert.True(Pump(() => calls.IsConnect, 15000));
            using (System.Net.Sockets.UdpClient udp = new System.Net.Sockets.UdpClient())
                udp.Send(System.Text.Encoding.UTF8.GetBytes("comein 5550101 5550123"), 22, "127.0.0.1", 5071);
            Assert.True(Pump(() => calls.mfrmNormal != null && calls.mfrmNormal.Visible, 10000));
            Assert.Equal("来电号码：5550123", Get<Label>(calls.mfrmNormal, "lblCallNo").Text);
            calls.mfrmNormal.BeginInvoke((MethodInvoker)calls.mfrmNormal.Close);
            Assert.True(Pump(() => calls.mfrmNormal == null, 5000));
        }

        [Fact]
        public void LogoffGoesBackToTheLoginWindowAndExitEndsTheProgram()
        {
            LogIn();
            Click(Get<BarItem>(m_Main, "popuLogon"));
            Assert.True(Pump(() => m_Login.Visible, 10000));
            Assert.False(m_Main.Visible);

            // Logged in again; the exit item ends the program (its handler, Application.Exit, is
            // replaced here: the tests go on).
            LogIn();
            bool exited = false;
            typeof(Frm_Main).GetField("exitApp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(m_Main, (MethodInvoker)(() => exited = true));
            Click(Get<BarItem>(m_Main, "popuExit"));
            Assert.True(Pump(() => exited, 10000));
        }
    }
}
