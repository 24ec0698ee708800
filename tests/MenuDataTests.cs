/*
 * Drives the logged-in main window through its web-app group and its right-hand data panel, and
 * checks what each action leaves on screen, in the APP config file or on the XMPP wire. Each test
 * starts from a freshly opened main window, and the six-character m_Id is added to every title,
 * topic and group it creates so that rows left by other runs do not match. A modal dialog is
 * handled by assigning m_OnDialog before the click that opens it. Tests that need a web visitor
 * connect a second XMPP client, whose incoming messages collect in m_Got, and Dispose closes that
 * client before the base teardown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.Base;
using agsXMPP.protocol.client;
using agsXMPP.protocol.x.data;
using agsXMPP.Xml.Dom;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using IxdaVia;
using JALLEVIO.Login;
using MineTia;
using Model;
using NorvoVik.UserInfo;
using Xunit;
using static Tests.Ui;
using Message = agsXMPP.protocol.client.Message;

namespace Tests
{
    /// <summary>
    /// The main window's web apps (the APP group and its popup menu) and its data panel (the forms
    /// pushed to a visitor, the answers that come back, the phrases and links), logged in as 1001.
    /// </summary>
    [Collection("AgsConnection")]
    public class MenuDataTests : MainWindowTests
    {
        /// <summary>
        /// First six hex digits of a fresh GUID, appended to every name a test creates so that its
        /// asserts match only this test's data.
        /// </summary>
        private readonly string m_Id = Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// Every message the visitor receives; the connection's handler adds to it, so each read
        /// and write locks the list.
        /// </summary>
        private readonly List<Element> m_Got = new List<Element>();
        /// <summary>
        /// Stays null unless ConnectVisitor ran; Dispose closes it only in that case.
        /// </summary>
        private XmppClientConnection m_Visitor;

        public MenuDataTests()
        {
            // Waits until the first group of the contact tree has children, i.e. the roster has
            // arrived, before any test touches the window.
            OpenMainWindow("1001", () => Get<TreeView>(m_Main, "treeViewInstant").Nodes[0].Nodes.Count > 0);
        }

        public override void Dispose()
        {
            if (m_Visitor != null) m_Visitor.Close();
            base.Dispose();
        }

        private NavBarGroup Apps { get { return Get<NavBarControl>(m_Main, "navBarControlNavigate").Groups["navBarGroupAPP"]; } }

        /// <summary>
        /// Null when no link has that caption, which is how a rename or a deletion is asserted.
        /// </summary>
        private NavBarItemLink App(string title) { return Apps.ItemLinks.FirstOrDefault(l => l.Item.Caption == title); }

        /// <summary>
        /// Read from disk on every access, so each assert sees what the program has written by
        /// then.
        /// </summary>
        private static string AppConfig { get { return File.ReadAllText(Util.AppPath + "APPConfig.Data"); } }

        /// <summary>The APP settings window filled in and its button clicked, opened by the bar item.</summary>
        private void AppSetting(string item, string title, string url)
        {
            // Set before the click because the bar item opens the settings window modally; the
            // handler fills the title and URL boxes and presses add inside it.
            m_OnDialog = f =>
            {
                Get<TextBox>(f, "textBox1").Text = title;
                Get<TextBox>(f, "textBox2").Text = url;
                Get<Button>(f, "sBtnAdd").PerformClick();
            };
            Click(Get<BarItem>(m_Main, item));
        }

        /// <summary>The page of the web app open in ucAPP.</summary>
        private XtraTabPage Page()
        {
            // The left panel's first control hosts tabApps, and its selected page is the one the
            // last opened app landed on.
            return Get<XtraTabControl>(Get<Control>(m_Main, "panelLeft").Controls[0], "tabApps").SelectedTabPage;
        }

        [Fact]
        public void AWebAppIsAddedAndOpensInItsPage()
        {
            Get<Button>(Apps, "Header").PerformClick();
            string title = "应用" + m_Id;
            AppSetting("barBtnAddAPP", title, "http://127.0.0.1:8087/");
            Assert.NotNull(App(title));
            // A new app appears both as a link in the navigation group and as a Title element in
            // APPConfig.Data.
            Assert.Contains("<Title>" + title + "</Title>", AppConfig);

            // Clicking the link's label opens the app, and the selected tab page then carries its
            // title.
            Raise(Get<LinkLabel>(App(title), "Label"), "OnClick", EventArgs.Empty);
            Assert.Equal(title, Page().Text);
        }

        [Fact]
        public void AWebAppIsEditedAndDeleted()
        {
            Get<Button>(Apps, "Header").PerformClick();
            string title = "应用" + m_Id, edited = "改" + m_Id;
            AppSetting("barBtnAddAPP", title, "http://127.0.0.1:8087/");
            // The app is opened before the modify and delete items are used, and its open page is
            // expected to follow the rename.
            Raise(Get<LinkLabel>(App(title), "Label"), "OnClick", EventArgs.Empty);

            AppSetting("barBtnModifyAPP", edited, "http://127.0.0.1:8087/Files.ashx");
            Assert.Null(App(title));
            // The app's URL is kept in the navigation item's Tag.
            Assert.Equal("http://127.0.0.1:8087/Files.ashx", App(edited).Item.Tag);
            Assert.Equal(edited, Get<LinkLabel>(App(edited), "Label").Text);
            Assert.Equal(edited, Page().Text);
            Assert.DoesNotContain("<Title>" + title + "</Title>", AppConfig);
            Assert.Contains("<URL>http://127.0.0.1:8087/Files.ashx</URL>", AppConfig);

            Click(Get<BarItem>(m_Main, "barBtnDelAPP"));
            Assert.Null(App(edited));
            // After deletion the edited title is gone from the whole file, not only from a Title
            // element.
            Assert.DoesNotContain(edited, AppConfig);
        }

        /// <summary>A web visitor (the platform's account 800, a resource of its own); what it is sent is kept in m_Got.</summary>
        private Jid ConnectVisitor()
        {
            // Logs in as account 800 with m_Id as the resource, so this visitor's full JID differs
            // from every other session of that account.
            m_Visitor = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = "800", Password = "123456", Resource = m_Id };
            ManualResetEvent ready = new ManualResetEvent(false);
            // Both handlers are attached before Open, so neither the login signal nor an early
            // message can be missed.
            m_Visitor.OnLogin += s => ready.Set();
            m_Visitor.OnMessage += (s, m) => { lock (m_Got) m_Got.Add(m); };
            m_Visitor.Open();
            // The test fails if the login does not complete within 10 seconds.
            Assert.True(ready.WaitOne(10000));
            // Initial presence after login; the returned JID is built from the same user, server
            // and resource as the connection.
            m_Visitor.Send(new Presence(ShowType.NONE, "", 0));
            return new Jid("800@localhost/" + m_Id);
        }

        /// <summary>
        /// The right panel's first child is the data panel in which the form tree and the result
        /// grids are looked up.
        /// </summary>
        private Control Panel { get { return Get<Control>(m_Main, "panelRight").Controls[0]; } }

        [Fact]
        public void AFormIsPushedToTheVisitorOfAChatAndPreviewed()
        {
            Jid visitor = ConnectVisitor();
            // The chat pane's form button (表单) for this visitor.
            Control desk = Get<Control>(m_Main, "panelLeft").Controls[0];
            // Invokes the chat pane's non-public handler by reflection with the visitor's full
            // JID, as the form button would; this is what fills treeDataField.
            desk.GetType().GetMethod("ucChatControlAdd1_tableaddSendEventArgs", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(desk, new object[] { visitor.ToString() });
            TreeView forms = Get<TreeView>(Panel, "treeDataField");
            // Waits up to 5000 ms for the list of forms to load.
            Assert.True(Pump(() => forms.Nodes[0].Nodes.Count > 0, 5000));
            forms.SelectedNode = forms.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "客户信息登记");

            // Double-clicking the selected form sends it to the visitor as a message with an
            // XDataSheet child.
            Raise(forms, "OnDoubleClick", EventArgs.Empty);
            Message sent = null;
            // Polls the visitor's inbox under the lock until a message with an XDataSheet arrives;
            // other messages are ignored.
            Assert.True(Pump(() => { lock (m_Got) sent = (Message)m_Got.FirstOrDefault(m => m.SelectSingleElement("XDataSheet") != null); return sent != null; }, 10000));
            Assert.Equal("客户信息登记", sent.SelectSingleElement("XDataSheet").GetTag("Title"));
            // The serialized stanza contains list-single, so the form carries a single-choice
            // field.
            Assert.Contains("list-single", sent.ToString());

            List<string> fields = null;
            // The field widgets of the preview dialog are collected in order, so labels alternate
            // with their empty inputs; the dialog is then closed.
            m_OnDialog = f => { fields = f.Controls[0].Controls.Cast<Control>().Select(c => c.Text).ToList(); f.Close(); };
            Click(Get<BarItem>(Panel, "barButtonItemView"));
            Assert.Equal(new[] { "姓名", "", "电话", "", "咨询产品" }, fields);
        }

        [Fact]
        public void TheFormsAndSatisfactionAVisitorAnswersAreListedAndOpened()
        {
            // me is the agent's own JID, and both of the visitor's answers are addressed to it.
            Jid visitor = ConnectVisitor(), me = AgsConnection.CurrentAgsConnection.MyJid;
            // The visitor fills in the form and rates the service.
            XDataSheet sheet = new XDataSheet { Title = "客户信息登记 " + m_Id };
            Data data = new Data(XDataFormType.submit);
            Field name = new Field(FieldType.Text_Single) { Var = "name", Label = "姓名" };
            name.AddValue("张三");
            data.AddField(name);
            sheet.AddChild(data);
            Message answer = new Message(me, MessageType.normal, "");
            // The FaqMessageType attribute names the kind of feedback the child element is, one
            // value per message.
            answer.Attributes.Add("FaqMessageType", "XDataFeedback");
            answer.AddChild(new XDataFeedback(visitor, me, sheet));
            m_Visitor.Send(answer);
            // The random minute offset makes SendDatetime unique, and its string form is the key
            // by which the satisfaction row is found later.
            SatisfactionFeedback rating = new SatisfactionFeedback { Satisfaction = SatisfactionType.Normal, SendDatetime = new DateTime(2020, 1, 1).AddMinutes(new Random().Next(100000)) };
            ((DirectionalElement)rating).From = visitor;
            Message rated = new Message(me, MessageType.normal, "");
            rated.Attributes.Add("FaqMessageType", "SatisfactionFeedback");
            rated.AddChild(rating);
            m_Visitor.Send(rated);

            Click(Get<BarItem>(m_Main, "barButtonItemXDataReult"));
            GridView results = Get<GridView>(Panel, "gridViewXDataFeedback");
            // Waits for a row whose first column equals the sheet title; column 2 must hold the
            // sender's user name, 800.
            Assert.True(Pump(() => Enumerable.Range(0, results.RowCount).Any(i => results.GetDataRow(i)[0].ToString() == sheet.Title), 10000));
            int at = Enumerable.Range(0, results.RowCount).First(i => results.GetDataRow(i)[0].ToString() == sheet.Title);
            Assert.Equal("800", results.GetDataRow(at)[2]);
            results.FocusedRowHandle = at;
            string value = null;
            // The detail dialog's second widget shows the answered value.
            m_OnDialog = f => { value = f.Controls[0].Controls[1].Text; f.Close(); };
            // The double-click goes to the DataGridView named Grid inside the grid control, which
            // opens the detail dialog.
            Raise(Get<DataGridView>(Get<GridControl>(Panel, "gridXDataFeedback"), "Grid"), "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("张三", value);

            Click(Get<BarItem>(m_Main, "barButtonItemSatifction"));
            GridView ratings = Get<GridView>(Panel, "gridViewSatisfaction");
            // Index of the row whose send-time column matches the rating's time string, or -1 when
            // there is none; recomputed on each call because the grid may reload between reads.
            Func<int> rateRow = () => Enumerable.Range(0, ratings.RowCount).Where(i => ratings.GetDataRow(i)[1].ToString() == rating.SendDatetime.ToString()).DefaultIfEmpty(-1).First();
            Assert.True(Pump(() => rateRow() >= 0, 10000));
            // SatisfactionType.Normal is expected as 满意, both in the grid and in the dialog's
            // checked radio button.
            Assert.Equal("满意", ratings.GetDataRow(rateRow())[2]);
            ratings.FocusedRowHandle = rateRow();
            string chosen = null;
            // rbSatisfaction is an array of radio buttons, and exactly one of them must be
            // checked.
            m_OnDialog = f => { chosen = Get<RadioButton[]>(f, "rbSatisfaction").Single(r => r.Checked).Text; f.Close(); };
            Raise(Get<DataGridView>(Get<GridControl>(Panel, "gridControlSatisfaction"), "Grid"), "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("满意", chosen);
        }

        [Fact]
        public void ThreeBulletinsPublishedShowInThePanelWithTheirButtons()
        {
            // The bulletin manager opens without blocking, so it is taken from the open forms.
            Click(Get<BarItem>(m_Main, "b50010"));
            SydeTix.Frm_Bulletin manager = Application.OpenForms.OfType<SydeTix.Frm_Bulletin>().Single();
            for (int i = 1; i <= 3; i++)
            {
                // The lambda captures the loop variable i; each add click runs it before the loop
                // moves on, so it reads the current pass's value.
                m_OnDialog = f =>
                {
                    Get<Control>(f, "txtTopic").Text = "公告" + i + " " + m_Id;
                    Get<Control>(f, "memoContent").Text = "内容" + i;
                    Get<DevExpress.XtraEditors.SimpleButton>(f, "btnPub").PerformClick();
                };
                Get<DevExpress.XtraEditors.SimpleButton>(manager, "btnAdd").PerformClick();
            }
            Control panel = Get<Control>(m_Main, "panelRight").Controls.OfType<UserInfo_HistoryRecord>().Single();
            // The newest bulletin, 公告3, is shown first, and the caption counts it as item 1.
            Assert.True(Pump(() => Get<Control>(panel, "zemoEdit1").Text == "公告3 " + m_Id, 5000));
            Assert.StartsWith("企业公告(1/", Get<NavBarGroup>(panel, "nbgCompanyBulletin").Caption);
            // The topic, the content and the four buttons show in the bar, each over the bulletins' container.
            Control bar = Get<Control>(panel, "nbgcKnowledge");
            foreach (string name in new[] { "zemoEdit1", "txtBulletin", "btnFristBulletin", "btnPreBulletin", "btnNextBulletin", "btnLastBulletin" })
            {
                Control c = Get<Control>(panel, name);
                // The centre of each control is mapped into the bar's client coordinates.
                System.Drawing.Point at = bar.PointToClient(c.PointToScreen(new System.Drawing.Point(c.Width / 2, c.Height / 2)));
                // That centre must lie inside the bar, and the visible child found there must be
                // the bulletins' container; the control name is the failure message.
                Assert.True(bar.ClientRectangle.Contains(at) && bar.GetChildAtPoint(at, GetChildAtPointSkip.Invisible) == Get<Control>(panel, "nbgccontainBulletin"), name);
            }
            // Next moves from the newest bulletin to the one published before it.
            Get<DevExpress.XtraEditors.SimpleButton>(panel, "btnNextBulletin").PerformClick();
            Assert.Equal("公告2 " + m_Id, Get<Control>(panel, "zemoEdit1").Text);
        }

        [Fact]
        public void ALinkDeletedInTheLinkEditorLeavesItsTree()
        {
            // The link group is written through the data layer, not the UI, and finally removes it
            // even when an assert fails.
            NormalWordGroup db = new NormalWordGroup();
            OftenClass links = new OftenClass("网址" + m_Id, null, OftenType.otNetworkStation);
            links.AddOftenObject(new OftenNetWorkStation("官网", "http://127.0.0.1:8087/", "", "1001"), OftenType.otNetworkStation);
            db.AddGroup(links, OftenType.otNetworkStation);
            int left = -1;
            m_OnDialog = f =>
            {
                // In the link editor, selects the group's only link, deletes it and records how
                // many nodes remain before closing.
                TreeNode group = Get<TreeView>(f, "treeGroupList").Nodes.Cast<TreeNode>().Single(n => n.Text == links.Caption);
                group.TreeView.SelectedNode = group.Nodes[0];
                Raise(Get<Control>(f, "btnDelete"), "OnClick", EventArgs.Empty);
                left = group.Nodes.Count;
                f.Close();
            };
            try
            {
                Click(Get<BarItem>(m_Main, "b40004"));
                // left stays -1 if the handler never reached the count.
                Assert.Equal(0, left);
            }
            finally
            {
                db.DeleteGroup(links.Id);
            }
        }

        [Fact]
        public void ThePhraseAndLinkMenusOpenTheirEditorsAndThePanelShowsWhatWasSaved()
        {
            NormalWordGroup db = new NormalWordGroup();
            OftenClass phrases = new OftenClass("短语" + m_Id, null, OftenType.Phrase), links = new OftenClass("网址" + m_Id, null, OftenType.NetWorkStation);
            Click(Get<BarItem>(m_Main, "barButtonItemPhrase"));
            string editor = null;
            // Each group is saved while its editor is open, and the panel is expected to show it
            // after the editor closes.
            m_OnDialog = f => { editor = f.GetType().Name; db.AddGroup(phrases, OftenType.Phrase); f.Close(); };
            Click(Get<BarItem>(m_Main, "b40003"));
            Assert.Equal("frm_NormalWords", editor);
            m_OnDialog = f => { editor = f.GetType().Name; db.AddGroup(links, OftenType.NetWorkStation); f.Close(); };
            Click(Get<BarItem>(m_Main, "b40004"));
            Assert.Equal("frm_NormalURL", editor);
            try
            {
                Assert.Contains(Get<TreeView>(Panel, "TreeOftenPhrase").Nodes.Cast<TreeNode>(), n => n.Text == phrases.Caption);
                Assert.Contains(Get<TreeView>(Panel, "TreeNetWork").Nodes.Cast<TreeNode>(), n => n.Text == links.Caption);
            }
            finally
            {
                // Both groups are removed even if an assert fails, so later runs do not see them.
                db.DeleteGroup(phrases.Id);
                db.DeleteGroup(links.Id);
            }
        }
    }
}
