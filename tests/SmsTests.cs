/*
 * Drives the SMS compose control and the message list control inside one hosted form, through
 * their private fields, reflected handlers and button clicks. It then checks the recorded dialogs,
 * list rows, the local store and the gateway balance. The constructor starts the servers and opens
 * the connection, starts a timer that answers message boxes, wires the two controls to each other,
 * shows the host, and binds the account before InitAccount; Dispose tears this down. Several tests
 * rely on that wiring: a save on the compose side is forwarded to the list, and selecting a list
 * message fills the compose text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyteVia;
using CyteVia.Model;
using CyteVia.Operation;
using CyteVia.UI;
using CyteVia.UserControl;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using IxdaVia;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The SMS module (014) as the main window will host it: the compose view beside the lists, joined
    /// as ComMessageMain and ComMessageInfo join them, over the local SMS gateway stand-in.
    /// </summary>
    [Collection("AgsConnection")]
    public class SmsTests : IDisposable
    {
        /// <summary>
        /// Texts of each message box the timer answered, in order. Tests read Last() or Single(),
        /// so some clear it before an action whose dialog they check.
        /// </summary>
        private readonly List<string> m_Dialogs = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it fires only while a modal message box
        /// or DoEvents pumps messages. Its 100 ms interval bounds how long a box stays up before it
        /// is answered.
        /// </summary>
        private readonly Timer m_Timer = new Timer { Interval = 100 };
        private readonly Form m_Host = new Form { Width = 1000, Height = 700 };
        private readonly UserControl_MsgMain m_Main = new UserControl_MsgMain { Dock = DockStyle.Left, Width = 600 };
        private readonly UserControl_MsgListView m_List = new UserControl_MsgListView { Dock = DockStyle.Fill };

        /// <summary>
        /// Servers and the connection come up first, before any control below is made to talk to
        /// them.
        /// </summary>
        public SmsTests()
        {
            Servers.Start();
            AgsConnection.CurrentAgsConnection.InitConnection();
            // The timer starts before anything can open a message box, so a box raised by Bind or
            // a send is answered instead of blocking the test thread.
            m_Timer.Tick += delegate { AnswerMessageBoxes(m_Dialogs); };
            m_Timer.Start();
            // The list is handed to the compose view. Each save result and page is forwarded to
            // the list, and selecting a list message puts its Content into the compose text.
            m_Main.MsgListView = m_List;
            m_Main.OnSaveMsg += (ok, page) => m_List.OnSaveMsg(ok, page);
            m_List.OnSelectMsg += msg => m_Main.Msg = msg.Content;
            // The list is added before the left-docked compose view: Windows Forms lays out docked
            // controls from the last added, so the view takes its 600 pixels and the list fills
            // the rest.
            m_Host.Controls.Add(m_List);
            m_Host.Controls.Add(m_Main);
            m_Host.Show();
            // Binding happens before InitAccount, so the compose view starts with a bound account;
            // the returned label text is not needed here.
            Bind("123456");
            m_Main.InitAccount();
        }

        public void Dispose()
        {
            // Every other open form in the CyteVia.UI namespace that a test left behind is
            // disposed. ToList copies OpenForms first, because disposing a form changes that
            // collection.
            m_Main.FreeAndClose();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != m_Host && f.GetType().Namespace == "CyteVia.UI").ToList())
                f.Dispose();
            m_Host.Dispose();
            m_Timer.Dispose();
        }

        /// <summary>Binds the account 800/1001 with the password, as the bind window does; returns what it shows.</summary>
        private static string Bind(string password)
        {
            // PerformClick runs the bind synchronously, so the balance label already shows the
            // outcome when it is read. The using block then disposes the window.
            using (frm_BindAccount form = new frm_BindAccount())
            {
                form.Show();
                Get<TextEdit>(form, "txtUnitId").Text = "800";
                Get<TextEdit>(form, "txtAccount").Text = "1001";
                Get<TextEdit>(form, "txtPassword").Text = password;
                Get<SimpleButton>(form, "btnBind").PerformClick();
                return Get<Control>(form, "lblBalance").Text;
            }
        }

        /// <summary>
        /// Reads the balance straight from MessageOperation, independent of any window, and parses
        /// it as a whole number; a non-numeric reply throws FormatException.
        /// </summary>
        private static int Balance() { return int.Parse(new MessageOperation().GetBalance()); }

        /// <summary>
        /// The compose view decides whether this click sends now, saves a timed or cyclic message,
        /// or rejects empty input; any message box it shows lands in m_Dialogs.
        /// </summary>
        private void Compose(string numbers, string text)
        {
            Get<Control>(m_Main, "memo_Telephone").Text = numbers;
            Get<Control>(m_Main, "txt_msg").Text = text;
            Get<SimpleButton>(m_Main, "but_Send").PerformClick();
        }

        /// <summary>
        /// One string per top-level node, read from the named column; a null value becomes an empty
        /// string through Convert.ToString.
        /// </summary>
        private static List<string> Rows(TreeList tree, string field)
        {
            return tree.Nodes.Select(n => Convert.ToString(n[field])).ToList();
        }

        [Fact]
        public void BindsTheAccountAndShowsTheGatewaysBalance()
        {
            // The label must equal the prefix plus the balance read independently, so window and
            // gateway agree. A wrong password must yield text containing the failure word, and the
            // last bind restores the account for later tests.
            Assert.Equal("短信余额：" + Balance() + " 条", Bind("123456"));
            Assert.Equal("1001", new DBOperation().FindAccount().AccountInfo);
            Assert.Contains("失败", Bind("wrong"));
            Bind("123456");
        }

        [Fact]
        public void SendsNowToSeveralNumbersWhichTheSentListAndTheBalanceShow()
        {
            // The Guid makes the text unique, so rows left by earlier runs in the same tables
            // cannot match.
            string text = "现在 " + Guid.NewGuid();
            int before = Balance();
            Compose("13800000001;13800000002", text);
            Assert.Contains("发送成功", m_Dialogs.Last());
            // Two semicolon-separated numbers cost two messages: a balance of 50 must become 48.
            Assert.Equal(before - 2, Balance());
            m_List.ShowTabPage(ShowPage.SendedMsg);
            TreeList sent = Get<TreeList>(m_List, "tree_Send");
            Assert.Equal(2, Rows(sent, "发送内容").Count(c => c == text));
            Assert.Contains("13800000002", Rows(sent, "移动电话号码"));

            m_Dialogs.Clear();
            // Empty numbers, and then an empty text, must each raise exactly one message box,
            // hence the clearing and Single; neither attempt may change the balance.
            Compose("", "x");
            Assert.Contains("电话号码不能为空！", m_Dialogs.Single());
            m_Dialogs.Clear();
            Compose("13800000001;", "");
            Assert.Contains("发送信息不能为空！", m_Dialogs.Single());
            Assert.Equal(before - 2, Balance());
        }

        [Fact]
        public void SavesATimedAndACyclicMessageInTheScheduledListAndDeletesOne()
        {
            string timed = "定时 " + Guid.NewGuid(), cyclic = "每天 " + Guid.NewGuid();
            // Raising OnClick runs the check edit's click handling, where setting Checked alone
            // would not, so the next send is taken as timed.
            Raise(Get<CheckEdit>(m_Main, "ck_SendTime"), "OnClick", EventArgs.Empty);
            Get<DateEdit>(m_Main, "date_time_SendDate").DateTime = DateTime.Today.AddDays(1);
            Compose("13800000003;", timed);
            Assert.Contains("保存成功", m_Dialogs.Last());
            Raise(Get<CheckEdit>(m_Main, "ck_SendCycle"), "OnClick", EventArgs.Empty);
            Get<CheckEdit>(m_Main, "ck_days").Checked = true;
            Compose("13800000004;", cyclic);
            // Yearly on February 29, from a begin date in a year without one.
            string yearly = "每年 " + Guid.NewGuid();
            Raise(Get<CheckEdit>(m_Main, "ck_year"), "OnClick", EventArgs.Empty);
            Get<DateEdit>(m_Main, "date_term_Begindate").DateTime = new DateTime(2027, 1, 1);
            // Month and day are given as the combo texts with their suffixes; the save must still
            // succeed for a day the begin year lacks.
            Get<ComboBoxEdit>(m_Main, "cmb_monthOfYear").EditValue = "2月";
            Get<ComboBoxEdit>(m_Main, "cmb_DayOfYear").EditValue = "29日";
            Compose("13800000004;", yearly);
            Assert.Contains("保存成功", m_Dialogs.Last());

            // The tree is fetched before the page is shown, and the lookups below read that same
            // instance after ShowTabPage fills it.
            TreeList list = Get<TreeList>(m_List, "tree_Cycle");
            m_List.ShowTabPage(ShowPage.TimeMsg);
            // Single fails if a text is missing or duplicated, so each save must have made exactly
            // one row; the timed row is kept to be focused for deletion.
            var row = list.Nodes.Single(n => (string)n["发送内容"] == timed);
            Assert.Equal("定时发送", row["发送方式"]);
            Assert.Equal("发送周期", list.Nodes.Single(n => (string)n["发送内容"] == cyclic)["发送方式"]);
            Assert.Equal("发送周期", list.Nodes.Single(n => (string)n["发送内容"] == yearly)["发送方式"]);

            list.FocusedNode = row;
            // The private menu handler is invoked with null sender and arguments, as a click on
            // its item. It must delete only the focused timed row and leave the cyclic one.
            typeof(UserControl_MsgListView).GetMethod("barButtonItem1_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_List, new object[] { null, null });
            Assert.DoesNotContain(timed, Rows(list, "发送内容"));
            Assert.Contains(cyclic, Rows(list, "发送内容"));
        }

        [Fact]
        public void QuickSmsSendsTheTextToTheContact()
        {
            string text = "快捷 " + Guid.NewGuid();
            // The call below runs until the quick-send window closes, so this timer fills that
            // window once it appears, stops itself, clicks send and closes it.
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += delegate
            {
                frm_SendMsg form = Application.OpenForms.OfType<frm_SendMsg>().FirstOrDefault();
                if (form == null) return;
                answer.Stop();
                Get<Control>(form, "txt_msg").Text = text;
                Get<SimpleButton>(form, "btnSend").PerformClick();
                form.Close();
            };
            answer.Start();
            m_Main.SendSMS("13800000005", "张三");
            answer.Dispose();
            m_List.ShowTabPage(ShowPage.SendedMsg);
            TreeList sent = Get<TreeList>(m_List, "tree_Send");
            // The sent page is shown again and reread for up to 10 seconds, until the quick-sent
            // text appears.
            Assert.True(Pump(() => { m_List.ShowTabPage(ShowPage.SendedMsg); return Rows(sent, "发送内容").Contains(text); }, 10000));
        }

        [Fact]
        public void TemplatesAreAddedEditedUsedAndDeleted()
        {
            // Both template tables are emptied so the Single and Empty checks below count only
            // what this test adds.
            FaqLocalDBHelper.MessageDB.DeleteObjects<MessageClass>(c => true);
            FaqLocalDBHelper.MessageDB.DeleteObjects<OftenMessage>(c => true);
            m_List.Init(ShowPage.MessageList);
            UserControl_MsgDictionary dictionary = Get<Control>(m_List, "tab_Kind").Controls.OfType<UserControl_MsgDictionary>().Single();
            TreeView tree = Get<TreeView>(dictionary, "treeKind");
            // Invokes a private menu handler of the dictionary by name, with null sender and
            // arguments, as if its item were clicked.
            Action<string> call = name => typeof(UserControl_MsgDictionary).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dictionary, new object[] { null, null });

            tree.SelectedNode = tree.Nodes[0];
            call("popAddKind_ItemClick");
            TreeNode kind = tree.SelectedNode;
            // Typed in the label's edit box and taken (Enter).
            tree.Controls.OfType<TextBox>().Single().Text = "问候";
            // EndEdit(false) takes the text typed into the label's edit box, which must store the
            // category.
            kind.EndEdit(false);
            Assert.Equal("问候", FaqLocalDBHelper.MessageDB.RetrieveAllObject<MessageClass>().Single().ClassName);
            // A new category whose label is taken unchanged (Enter) is not kept.
            tree.SelectedNode = tree.Nodes[0];
            call("popAddKind_ItemClick");
            tree.SelectedNode.EndEdit(false);
            Assert.Equal(new[] { "问候" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            // This timer answers every add or edit window with the current value of typed.
            // Changing typed before the edit call is what makes the edit store the new text.
            Timer answer = new Timer { Interval = 200 };
            string typed = "您好";
            answer.Tick += delegate
            {
                AddNewMsg form = Application.OpenForms.OfType<AddNewMsg>().FirstOrDefault();
                if (form == null) return;
                Get<Control>(form, "txtMsg").Text = typed;
                Get<SimpleButton>(form, "btnOK").PerformClick();
            };
            answer.Start();
            tree.SelectedNode = kind;
            call("barAddMsg_ItemClick");
            Assert.Equal("您好", kind.Nodes.Cast<TreeNode>().Single().Text);
            tree.SelectedNode = kind.Nodes[0];
            typed = "您好，欢迎";
            call("barEditMsg_ItemClick");
            answer.Dispose();
            // Still one stored template after the edit, so editing replaced the content rather
            // than adding a row.
            OftenMessage stored = FaqLocalDBHelper.MessageDB.RetrieveAllObject<OftenMessage>().Single();
            Assert.Equal("您好，欢迎", stored.Content);

            tree.SelectedNode = kind.Nodes[0];
            // Double-clicking the selected template must copy its content into the compose text.
            Raise(tree, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("您好，欢迎", Get<Control>(m_Main, "txt_msg").Text);

            // The template is deleted before its category, and both tables must end up empty.
            call("barDelMsg_ItemClick");
            Assert.Empty(FaqLocalDBHelper.MessageDB.RetrieveAllObject<OftenMessage>());
            tree.SelectedNode = kind;
            call("popDelKind_ItemClick");
            Assert.Empty(FaqLocalDBHelper.MessageDB.RetrieveAllObject<MessageClass>());
        }

        [Fact]
        public void NumberGroupsAreSavedFromTheListEditedAndUsedAsRecipients()
        {
            // Groups are kept in PhoneNumber.xml in a folder named after the user, beside the
            // program; deleting the file starts the test with no groups.
            string file = Application.StartupPath + "\\" + AgsConnection.CurrentAgsConnection.UserName + "\\PhoneNumber.xml";
            if (File.Exists(file)) File.Delete(file);
            Get<Control>(m_Main, "memo_Telephone").Text = "13800000006;13800000007;";
            Get<SimpleButton>(m_Main, "sbtn_saveSendList").PerformClick();
            // The save window stays open while its fields are filled, so it is found among the
            // open forms.
            AddNumGroup save = Application.OpenForms.OfType<AddNumGroup>().Single();
            // Its fields are NumGroup_AE's, the form it is made from.
            Func<string, object> field = name => typeof(NumGroup_AE).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(save);
            ((TextEdit)field("txtName")).Text = "客户";
            ((SimpleButton)field("btnUse")).PerformClick();
            Assert.Contains("已保存", m_Dialogs.Last());

            Get<Control>(m_Main, "memo_Telephone").Text = "";
            Get<SimpleButton>(m_Main, "sbtn_importList").PerformClick();
            ShowNumGroup groups = Application.OpenForms.OfType<ShowNumGroup>().Single();
            TreeView list = Get<TreeView>(groups, "treeGroupList");
            list.SelectedNode = list.Nodes.Cast<TreeNode>().Single(n => n.Text == "客户");
            // The group's numbers are listed split on the semicolons, in entry order, without the
            // empty entry after the trailing semicolon.
            Assert.Equal(new[] { "13800000006", "13800000007" }, Get<TreeView>(groups, "TreeNumList").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Get<SimpleButton>(groups, "btnUse").PerformClick();
            // Using the group writes the numbers back joined with semicolons, the trailing one
            // included.
            Assert.Equal("13800000006;13800000007;", Get<Control>(m_Main, "memo_Telephone").Text);

            // Deleting 10 leaves 110, whose digits end with it.
            Get<Control>(m_Main, "memo_Telephone").Text = "110;10;";
            Get<SimpleButton>(m_Main, "sbtn_saveSendList").PerformClick();
            save = Application.OpenForms.OfType<AddNumGroup>().Single();
            ((TextEdit)field("txtName")).Text = "短号";
            ((SimpleButton)field("btnUse")).PerformClick();
            Get<SimpleButton>(m_Main, "sbtn_importList").PerformClick();
            groups = Application.OpenForms.OfType<ShowNumGroup>().Single();
            list = Get<TreeView>(groups, "treeGroupList");
            list.SelectedNode = list.Nodes.Cast<TreeNode>().Single(n => n.Text == "短号");
            TreeView numbers = Get<TreeView>(groups, "TreeNumList");
            numbers.SelectedNode = numbers.Nodes.Cast<TreeNode>().Single(n => n.Text == "10");
            Get<SimpleButton>(groups, "sbtnNumDel").PerformClick();
            // Reselecting the group shows its number list anew, so the check reads the list after
            // the deletion.
            list.SelectedNode = list.Nodes.Cast<TreeNode>().Single(n => n.Text == "短号");
            Assert.Equal(new[] { "110" }, numbers.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void TheTimedWorkerSendsALocalMessageWhenItIsDue()
        {
            string text = "本地定时 " + Guid.NewGuid();
            // TimeSendMessage is reached by name from the DBOperation assembly, filled through its
            // properties, and saved through the non-public SaveTimeSendMessage, due two seconds
            // from now.
            Type type = typeof(DBOperation).Assembly.GetType("CyteVia.Model.TimeSendMessage");
            object msg = Activator.CreateInstance(type);
            type.GetProperty("Content").SetValue(msg, text);
            type.GetProperty("Dest").SetValue(msg, "13800000008");
            type.GetProperty("Date_Time").SetValue(msg, DateTime.Now.AddSeconds(2));
            typeof(DBOperation).GetMethod("SaveTimeSendMessage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new DBOperation(), new[] { msg });

            // Tick is invoked directly rather than awaiting the worker's own schedule. The first
            // call comes before the message is due, and the two calls after the 2.5-second sleep
            // come after it, so a second send would show as a duplicate row.
            MethodInfo tick = typeof(TimeSendWorker).GetMethod("Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            tick.Invoke(ToolBox.TimeSendMsg, new object[] { null });
            System.Threading.Thread.Sleep(2500);
            tick.Invoke(ToolBox.TimeSendMsg, new object[] { null });
            tick.Invoke(ToolBox.TimeSendMsg, new object[] { null });
            m_List.ShowTabPage(ShowPage.SendedMsg);
            // Sent once, then turned off.
            Assert.Single(Rows(Get<TreeList>(m_List, "tree_Send"), "发送内容"), c => c == text);
        }
    }
}
