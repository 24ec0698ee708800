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
        private Frm_Main LogIn()
        {
            LogInAs(m_Login, "1001");
            Assert.True(Pump(() => (m_Main = Application.OpenForms.OfType<Frm_Main>().FirstOrDefault()) != null && Colleague() != null, 40000));
            return m_Main;
        }

        /// <summary>Staff 1002's node in the colleague tree (我的同事 / 客服部).</summary>
        private TreeNode Colleague()
        {
            TreeNode[] found = Get<TreeView>(m_Main, "treeViewInstant").Nodes[0].Nodes.Find(XmppTests.Other + "@localhost", true);
            return found.Length > 0 ? found[0] : null;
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

        /// <summary>The label edit of a tree node ends with the text typed (taken unless the handler cancels it).</summary>
        private static void Rename(TreeView tree, TreeNode node, string label)
        {
            NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(node, label);
            typeof(TreeView).GetMethod("OnAfterLabelEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { e });
            if (!e.CancelEdit) node.Text = label;
        }

        [Fact]
        public void TheContactGroupsAreAddedAndDeleted()
        {
            LogIn();
            Get<Button>(Get<NavBarControl>(m_Main, "navBarControlNavigate").Groups["navBarGroupLinkMan"], "Header").PerformClick();
            TreeView tree = Get<TreeView>(m_Main, "treeViewLinkMen");
            Assert.True(Pump(() => tree.Nodes[0].Nodes.Count > 0, 10000));
            string name = "组" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Click(Get<BarItem>(m_Main, "PopuAddLinkMen"));
            Rename(tree, tree.SelectedNode, name);
            // The tree shows each group with its count of contacts.
            Func<string, TreeNode> group = caption => tree.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == caption + "[0]");
            Assert.True(Pump(() => group(name) != null, 5000));
            Assert.Contains(new JALLEVIO.Contact.DealLinkManGroup().GetGroups(), g => g.Caption == name && g.ID == (string)group(name).Tag);

            tree.SelectedNode = group(name);
            Click(Get<BarItem>(m_Main, "PopuDelLinkMen"));
            Assert.DoesNotContain(new JALLEVIO.Contact.DealLinkManGroup().GetGroups(), g => g.Caption == name);
            Assert.Null(group(name));
        }

        [Fact]
        public void AFriendsGroupIsAddedAndDeleted()
        {
            LogIn();
            TreeView tree = Get<TreeView>(m_Main, "treeViewInstant");
            string name = "组" + Guid.NewGuid().ToString("N").Substring(0, 6);
            tree.SelectedNode = tree.Nodes[1];
            m_OnDialog = f => { Get<Control>(f, "txtGroupName").Text = name; Get<Button>(f, "butOk").PerformClick(); };
            Click(Get<BarItem>(m_Main, "PopuAddGroup"));
            TreeNode group = tree.Nodes[1].Nodes[name];
            Assert.NotNull(group);
            Rename(tree, group, name);
            Assert.Equal(name, group.Text);

            tree.SelectedNode = group;
            Click(Get<BarItem>(m_Main, "PopuDelGroup"));
            Assert.Null(tree.Nodes[1].Nodes[name]);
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
        public void LogoffGoesBackToTheLoginWindowAndExitEndsTheProgram()
        {
            LogIn();
            Click(Get<BarItem>(m_Main, "popuLogon"));
            Assert.True(Pump(() => m_Login.Visible, 10000));
            Assert.False(m_Main.Visible);

            // Logged in again; the exit item ends the program (its handler, Application.Exit, is
            // replaced here: the tests go on).
            m_Main = null;
            LogIn();
            bool exited = false;
            typeof(Frm_Main).GetField("exitApp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(m_Main, (MethodInvoker)(() => exited = true));
            Click(Get<BarItem>(m_Main, "popuExit"));
            Assert.True(Pump(() => exited, 10000));
        }
    }
}
