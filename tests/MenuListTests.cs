/*
 * Opens lists and tools from the logged-in main window's menus and checks each against the screen,
 * the DataAssembly data layer or the program's error log. The constructor also waits for
 * Util.MyUser, because several tests read the company id from it. Open clicks a bar item and
 * returns the single open form of the expected type. Tool presses a list window's tool-strip
 * button and, through m_OnDialog, hands any modal editor to a callback that is always followed by
 * closing it. Row finds a list-view row by the text of any of its sub-items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataHandler;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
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
    /// The main window's menus that open the lists of service points, access points and chat rooms,
    /// the agent reports, the update check, the account, the knowledge base and the web addresses,
    /// from the start as in MainTests.
    /// </summary>
    [Collection("AgsConnection")]
    public class MenuListTests : MainWindowTests
    {
        public MenuListTests()
        {
            OpenMainWindow("1001", () => Util.MyUser != null && Get<TreeView>(m_Main, "treeViewInstant").Nodes[0].Nodes.Count > 0);
        }

        /// <summary>The window a menu item opened.</summary>
        private T Open<T>(string item) where T : Form
        {
            Click(Get<BarItem>(m_Main, item));
            // Single throws if the item opened no window of type T, or more than one.
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>Clicks a list window's tool button; a modal editor it opens is handled by edit, then closed.</summary>
        private void Tool(Form list, string text, Action<Form> edit = null)
        {
            // Null when no editor is expected, so a handler left from an earlier call cannot catch
            // a later dialog; the finally closes the editor even when edit throws, so the modal
            // call returns.
            m_OnDialog = edit == null ? null : new Action<Form>(d => { try { edit(d); } finally { d.Close(); } });
            // The list's only ToolStrip, with the button matched by its caption.
            list.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        private static ListViewItem Row(Form list, string text)
        {
            // Null when no sub-item matches, which is how a rename or a removal is asserted.
            return list.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == text));
        }

        [Fact]
        public void AServicePointIsAddedEditedAndDeletedFromItsList()
        {
            string name = "点" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Frm_ServicePointList list = Open<Frm_ServicePointList>("b500121");
            Tool(list, "新建", d =>
            {
                Get<TextBox>(d, "txtProjectName").Text = "官网";
                Get<TextBox>(d, "txtPointName").Text = name;
                Get<RadioButton>(d, "rdBtnPointType_URL").Checked = true;
                Get<Button>(d, "btnSave").PerformClick();
            });
            // The save confirmation must be among the messages shown so far.
            Assert.Contains("添加成功！", string.Join("\n", m_Dialogs));
            Row(list, name).Selected = true;
            string shown = null;
            Tool(list, "修改", d =>
            {
                shown = Get<TextBox>(d, "txtPointName").Text;
                Get<TextBox>(d, "txtPointName").Text = name + "x";
                Get<Button>(d, "btnSave").PerformClick();
            });
            // The edit dialog opened with the selected point's current name.
            Assert.Equal(name, shown);
            Assert.Null(Row(list, name));
            Row(list, name + "x").Selected = true;
            Tool(list, "删除");
            Assert.Null(Row(list, name + "x"));
            // The deletion also reaches the data layer: the company's points no longer include the
            // edited name.
            Assert.DoesNotContain(DataAssembly.ServicePoint.QueryServicePoint(Util.MyUser.CompanyID), p => p.PointName == name + "x");
        }

        [Fact]
        public void AnAccessPointIsAddedWithItsEditorFromTheMenu()
        {
            string name = "接入" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A site is registered for the company through the data layer before the editor opens.
            DataAssembly.SNSSInfoHandler.AddSiteInfo(Util.MyUser.CompanyID, "http://127.0.0.1/site", "官网");
            Frm_SNSSList list = Open<Frm_SNSSList>("b500123");
            Tool(list, "新建", d =>
            {
                Get<TextBox>(d, "txtPointName").Text = name;
                Get<Button>(d, "btnOK").PerformClick();
            });
            Assert.NotNull(Row(list, name));
            // The point's chat-log address (not shown in the editor) outlives an edit saved with OK.
            DataHandler.SNSSInfoMan.SNSSInfo point = (DataHandler.SNSSInfoMan.SNSSInfo)Row(list, name).Tag;
            point.ChatlogURL = "http://127.0.0.1/chatlog";
            // The direct update is expected to return "0".
            Assert.Equal("0", DataAssembly.SNSSInfoHandler.ModifySNSSInfo(point));
            Row(list, name).Selected = true;
            // Saving with OK and no changes must keep the chat-log address that the editor does
            // not show.
            Tool(list, "修改", d => Get<Button>(d, "btnOK").PerformClick());
            Assert.Equal("http://127.0.0.1/chatlog", DataAssembly.SNSSInfoHandler.QueryAPointAllInfo(point.Snssid).ChatlogURL);
        }

        [Fact]
        public void AChatRoomIsAddedEditedAndEnteredFromTheDiscussionList()
        {
            string name = "讨论" + Guid.NewGuid().ToString("N").Substring(0, 8), password = "pw" + name;
            Frm_ChatRoomsInf list = Open<Frm_ChatRoomsInf>("b500124");
            Tool(list, "新建", d =>
            {
                Get<TextBox>(d, "txtRoomName").Text = name;
                Get<TextBox>(d, "txtRoomPassword").Text = password;
                Get<Button>(d, "btnOK").PerformClick();
            });
            Row(list, name).Selected = true;
            string shown = null;
            Tool(list, "修改", d =>
            {
                shown = Get<TextBox>(d, "txtRoomName").Text;
                // A maximum of 9 people is expected to show in the row's second column.
                Get<NumericUpDown>(d, "numMaxRoomPeople").Value = 9;
                Get<Button>(d, "btnOK").PerformClick();
            });
            Assert.Equal(name, shown);
            ListViewItem row = Row(list, name);
            Assert.Equal("9", row.SubItems[1].Text);

            // Room JID made of 1_, the room's ID and the company id on the siteroom domain; the
            // room window must contain a control named after it.
            string room = "1_" + ((DataHandler.SNSSInfoMan.SubjectRoom)row.Tag).ID + "_" + Util.MyUser.CompanyID + "@siteroom.localhost";
            Service("siteroom " + room + " " + password + " " + XmppTests.User + "@localhost");
            row.Selected = true;
            Tool(list, "进入");
            // Waits up to 10 s for a room window titled with the room name that contains that
            // control.
            Assert.True(Pump(() => Application.OpenForms.OfType<Frm_SiteIMManager>().Any(f => f.Text == "聊天室：" + name && f.Controls.Find(room, true).Length > 0), 10000));
        }

        [Fact]
        public void TheAgentReportListsTheLeaveWordsOfTheDay()
        {
            string topic = "报表" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A leave word addressed to the agent's own bare JID, with the random topic by which
            // its report row is matched.
            Service("leaveword " + AgsConnection.CurrentAgsConnection.MyJid.Bare + " 王五 " + topic + " 请回电话");
            MineTia.AgentReports.AgentReports report = Open<MineTia.AgentReports.AgentReports>("b500064");
            DataGridView grid = Get<DataGridView>(report, "gridReport");
            Assert.True(Pump(() => grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["Topic"].Value as string == topic), 10000));
        }

        [Fact]
        public void TheTagCodeListOffersTheCompanysSkillsAndEachAgentOnce()
        {
            Frm_TagCodeList list = Open<Frm_TagCodeList>("b500031");
            Assert.Equal(new[] { "售前咨询" }, Get<TreeView>(list, "treeViewSkill").Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Sorted before comparing, so only the set matters, and each agent must appear exactly
            // once.
            Assert.Equal(new[] { "坐席1001", "坐席1002" }, Get<TreeView>(list, "treeViewAgent").Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
        }

        [Fact]
        public void TheUpdateCheckTellsOfTheNewerVersion()
        {
            Click(Get<BarItem>(m_Main, "b60005"));
            // One message must name both the new version and its download address.
            Assert.Contains(m_Dialogs, d => d.Contains("发现新版本 1.0.1.0") && d.Contains("http://127.0.0.1:8087/Agent-1.0.1.0.zip"));
        }

        [Fact]
        public void TheAccountScreenShowsTheUnpaidAccount()
        {
            frm_Account account = Open<frm_Account>("barButtonItem12");
            Assert.Equal("余额：0.00 元", Get<LabelControl>(account, "lblBalance").Text);
        }

        [Fact]
        public void TheKnowledgeBaseOpensWithTheAgents()
        {
            Frm_KnowledgeManagement kb = Open<Frm_KnowledgeManagement>("b50007");
            Assert.NotNull(Get<TreeView>(kb, "treeAgent").Nodes["客服部"]);
        }

        [Fact]
        public void TheCompanysKnowledgeBaseAColleaguesMobileAndTheLeaderReportComeFromTheService()
        {
            // Company 800 has the knowledge base on: the panel shows its upper part (bulletins, knowledge base).
            object com = Get<object>(m_Main, "m_ComOperation");
            // ComHistoryRecordInfo is non-public, so it is read by reflection.
            object info = com.GetType().GetProperty("ComHistoryRecordInfo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(com);
            object panel = info.GetType().GetProperty("UserInfo_HistoryRecord").GetValue(info);
            Assert.True(Pump(() => Get<BarItem>(m_Main, "b400026").Enabled, 10000));
            // Both split panels visible means the upper part of the panel is shown.
            Assert.Equal(DevExpress.XtraEditors.SplitPanelVisibility.Both, Get<SplitContainerControl>(panel, "splitContainerCtrl").PanelVisibility);
            // 发送短信 on the colleague writes to the mobile of his SMS account.
            TreeView tree = Get<TreeView>(m_Main, "treeViewInstant");
            TreeNode colleague = tree.Nodes[0].Nodes.Find(XmppTests.Other + "@localhost", true).Single();
            // A right-button mouse-up just inside the colleague's node raises the contact's popup
            // menu.
            Raise(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, colleague.Bounds.X + 2, colleague.Bounds.Y + 2, 0));
            BarItem sms = Get<BarItem>(m_Main, "popuMobile");
            Assert.True(sms.Enabled);
            string title = null;
            m_OnDialog = f => { title = f.Text; f.Close(); };
            Click(sms);
            // The SMS window's title names the mobile number and the colleague's display name.
            Assert.Equal("发送给--13800001002(坐席1002)", title);
            // The leader report lists the agents of the leader's department, its button inside the window.
            Click(Get<BarItem>(m_Main, "b50001"));
            WindowsApplication.frm_LeaderReport report = Application.OpenForms.OfType<WindowsApplication.frm_LeaderReport>().Single();
            Assert.Contains(Get<DevExpress.XtraTreeList.TreeList>(report, "m_Agents").Nodes, n => (string)n[0] == "1002");
            Control button = report.Controls.Find("btnReport", true).Single();
            // The button's screen rectangle, mapped back into the report, must lie fully within
            // its client area.
            Assert.True(report.ClientRectangle.Contains(report.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))));
        }

        [Fact]
        public void TheWebManageAndHelpAddressesAreOpened()
        {
            // Mono 6.8 opens no address with Process.Start (its shell execute finds xdg-open and
            // still fails): the program logs the address it tried, which is what is checked here.
            string log = Path.Combine(Util.AppPath, "Log", "error.log");
            // Each pair is a bar item and the page name its address must end with.
            foreach (string[] item in new[] { new[] { "b50008", "WebManage" }, new[] { "b60006", "UCDeskService" }, new[] { "barButtonItemHelp", "UCDeskService" } })
            {
                // Log lines are counted before the click so that only the lines it added are
                // checked.
                int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
                Click(Get<BarItem>(m_Main, item[0]));
                // Single requires the click to have written exactly one new line.
                Assert.Contains("网址：http://127.0.0.1:8087/" + item[1] + ".html。", File.ReadAllLines(log).Skip(before).Single());
            }
        }
    }
}
