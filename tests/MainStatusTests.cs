/*
 * Drives the logged-in main window through its rights-gated menus, tray item, navigation hot key,
 * idle-away timer and access-point room list. Every test starts with LogIn, which waits until the
 * service has answered the start. Tests that change state kept by the service or on disk undo it
 * in a finally block, so later tests in the AgsConnection collection start the same way. Those
 * changes are a rights group and the personal config's DepartureTime.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using agsXMPP.protocol.client;
using DataHandler;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using IxdaVia;
using JALLEVIO.Group;
using JALLEVIO.Login;
using MineTia;
using SydeTix;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The main window's rights, tray, idle check and room lists, from the start as in MainTests.
    /// </summary>
    [Collection("AgsConnection")]
    public class MainStatusTests : MainWindowTests
    {
        /// <summary>Logs in as the staff given; the main window once the service has answered its start.</summary>
        private void LogIn(string staff)
        {
            // The window counts as ready only once Util.MyUser is set and the first root of
            // treeViewInstant has children; Nodes[0] is read without a check.
            OpenMainWindow(staff, () => Util.MyUser != null && Get<TreeView>(m_Main, "treeViewInstant").Nodes[0].Nodes.Count > 0);
        }

        [Fact]
        public void TheMenusAreDisabledAsTheRightsServiceAnswers()
        {
            var rights = DataAssembly.RightsManage;
            // The group name is "g" and six hex digits of a new GUID, so each run makes a group of
            // its own.
            int group = rights.AddGroup("100_800", "g" + Guid.NewGuid().ToString("N").Substring(0, 6));
            // 1001: the desk itself; 1016: mail. No group message, no rights management.
            Assert.True(rights.UpdateGroupItems(group, new[] { "1001", "1016" }));
            Assert.True(rights.ChangUserRight(XmppTests.Other + "@localhost", group));
            try
            {
                LogIn("1002");
                // The rights arrive after login, so the first item is waited on for up to 20 s;
                // the others are read at once after it.
                Assert.True(Pump(() => !Get<BarItem>(m_Main, "PopuGroupInform").Enabled, 20000));
                Assert.False(Get<BarItem>(m_Main, "barButtonItem_RightManager").Enabled);
                Assert.False(Get<BarItem>(m_Main, "popuMobile").Enabled);
                Assert.True(Get<BarItem>(m_Main, "popuSendEmail").Enabled);
            }
            finally
            {
                // Moved back to group 1 before the group is deleted, so the user is never left in
                // a removed group.
                rights.ChangUserRight(XmppTests.Other + "@localhost", 1);
                rights.DelGroup(group);
            }
        }

        [Fact]
        public void TheTrayShowsTheHiddenMainWindow()
        {
            LogIn("1001");
            m_Main.Hide();
            // (Maximised too, which takes a window manager: Xvfb has none.)
            Click(Get<BarItem>(m_Main, "popuOpenJALLEVIO"));
            // Read straight after the click with no Pump, so the tray item's handler shows the
            // window before Click returns.
            Assert.True(m_Main.Visible);
        }

        [Fact]
        public void TheServiceHotKeySwitchesTheNavigationPanes()
        {
            LogIn("1001");
            // Taken before the key press, so the assertion needs only a change, whichever pane
            // state the window opened in.
            NavPaneState before = Get<NavBarControl>(m_Main, "navBarControlNavigate").OptionsNavPane.NavPaneState;
            // Alt+N, the service key of the personal settings, pressed on the X display.
            Xdotool("key alt+n");
            Assert.True(Pump(() => Get<NavBarControl>(m_Main, "navBarControlNavigate").OptionsNavPane.NavPaneState != before, 10000));
        }

        [Fact]
        public void TheAgentGoesAwayAfterTheIdleTime()
        {
            LogIn("1001");
            // Away after one minute without input (X counts none in this run), from the next login on.
            string config = Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data";
            Assert.True(XmlUpdate.SetXmlString(config, "DepartureTime", null, "1"));
            try
            {
                LogOff();
                LogIn("1001");
                // 75 s is the one-minute idle time plus 15 s for the check to fire and the
                // presence to go out.
                Assert.True(Pump(() => AgsConnection.CurrentAgsConnection.XmppCon.Show == ShowType.away, 75000));
                Assert.Equal("离开", Get<BarEditItem>(m_Main, "barEditItemState").EditValue);
            }
            finally
            {
                // Put back to 5 whatever happened, so later logins are not sent away within their
                // run.
                XmlUpdate.SetXmlString(config, "DepartureTime", null, "5");
            }
        }

        [Fact]
        public void ARoomPickedInTheAccessPointListIsEntered()
        {
            LogIn("1001");
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8), password = "pw" + tag;
            int company = Util.MyUser.CompanyID;
            string added = DataAssembly.SNSSInfoHandler.AddGroupRoom(new DataHandler.SNSSInfoMan.SubjectRoomBase { OwnerCompanyID = company, RoomName = "hall" + tag, RoomPassword = password, RoomCount = 1, MaxRoomPeople = 10 });
            // The string AddGroupRoom returns is split on '#', and its second part is the new
            // room's ID: for "x#42", 42 is looked up.
            DataHandler.SNSSInfoMan.SubjectRoom site = DataAssembly.SNSSInfoHandler.GetAGroupRoomAllInfo(int.Parse(added.Split('#')[1]));
            string room = "1_" + site.ID + "_" + company + "@siteroom.localhost";
            Service("siteroom " + room + " " + password + " " + XmppTests.User + "@localhost");

            Click(Get<BarItem>(m_Main, "b500123"));
            // The list's private onLoginGroupRoom delegate is read by reflection and called with
            // the site, the same call the list makes for a picked room, with no grid click needed.
            Frm_SNSSList list = Application.OpenForms.OfType<Frm_SNSSList>().Single();
            ((Frm_SNSSList.LoginGroupRoomHandler)typeof(Frm_SNSSList).GetField("onLoginGroupRoom", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list))(site);
            // The room window is known by its title and by a control, found at any depth, that is
            // named after the room's address.
            Assert.True(Pump(() => Application.OpenForms.OfType<Frm_SiteIMManager>().Any(f => f.Text == "聊天室：hall" + tag && f.Controls.Find(room, true).Length > 0), 10000));
        }
    }
}
