/*
 * Drives the mail view against local POP3 (port 2110) and SMTP (port 2525) servers. The
 * constructor clears the local mail store and both agents' server mailboxes, shows eMails beside
 * its eMailInfo read pane, and starts a timer. The timer answers message boxes and hands the next
 * other modal dialog to m_OnDialog. Helpers send through Smtp, count or empty a POP3 mailbox,
 * fetch through InceptEmails while waiting on the view's private busy flags, and click rows or
 * menu items by subject or caption. Grid rows are read through their bound DataRowView, so names
 * such as Subject, id and ExpireTime are column names of the view's table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxdaVia;
using JALLEVIO.Contact;
using JALLEVIO.EmailControl;
using Model;
using OpenPOP.POP3;
using Xunit;
using static Tests.Ui;
using Attachment = OpenPOP.MIMEParser.Attachment;

namespace Tests
{
    /// <summary>
    /// The mail view (009) as the main window hosts it: eMails with its read pane, its forms, and the
    /// local mail servers (POP3 and SMTP) behind the agents' accounts.
    /// </summary>
    [Collection("AgsConnection")]
    public class EmailTests : IDisposable
    {
        /// <summary>
        /// Both addresses log in on the local servers with the password 123456.
        /// </summary>
        private const string Agent1 = "agent1001@localhost", Agent2 = "agent1002@localhost";
        private readonly List<string> m_Dialogs = new List<string>();
        /// <summary>
        /// The operation kinds the view reports through OnEmailOperation, in the order they are
        /// raised.
        /// </summary>
        private readonly List<eMails.OperationType> m_Operations = new List<eMails.OperationType>();
        /// <summary>
        /// A Windows Forms timer, so it ticks on the UI thread during Pump and during a modal
        /// dialog's own message loop.
        /// </summary>
        private readonly Timer m_Timer = new Timer { Interval = 100 };
        private readonly Form m_Host = new Form { Width = 1000, Height = 600 };
        private readonly eMails m_Mails = new eMails { Dock = DockStyle.Left, Width = 560 };
        private readonly eMailInfo m_Info = new eMailInfo { Dock = DockStyle.Fill };
        private readonly DealEmail m_Deal = new DealEmail();
        /// <summary>What the user does in the next dialog (a modal form other than a message box).</summary>
        private Action<Form> m_OnDialog;

        public EmailTests()
        {
            Servers.Start();
            // Every stored account, mail, archive and attachment is deleted, so each test starts
            // with an empty store; RefusesAnAccountWithoutAnAddress relies on this.
            FaqLocalDBHelper.Email.DeleteObjects<EmailAccount>(a => true);
            FaqLocalDBHelper.Email.DeleteObjects<Email>(e => true);
            FaqLocalDBHelper.Email.DeleteObjects<EmailServiceArchive>(a => true);
            FaqLocalDBHelper.EmDbManager.DeleteObjects<EmailAttachment>(a => true);
            // Mail left on the servers by earlier tests is removed, so the counts in WaitForMail
            // and OnServer start from zero.
            Empty(Agent1);
            Empty(Agent2);
            // Message boxes are read and answered as the user would; another dialog gets m_OnDialog.
            m_Timer.Tick += delegate
            {
                AnswerMessageBoxes(m_Dialogs);
                // The first modal form that is not a message box, found by type name; message
                // boxes are left to AnswerMessageBoxes.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name != "MessageBoxForm");
                // The handler is copied and the field cleared before it runs, so a handler that
                // registers the next dialog's answer is not wiped out afterwards.
                Action<Form> act = m_OnDialog;
                if (dialog != null && act != null)
                {
                    m_OnDialog = null;
                    act(dialog);
                }
            };
            m_Timer.Start();
            // The read pane is linked before the mails are loaded, so clicking a row shows the
            // mail in m_Info.
            m_Mails.EmailInfo = m_Info;
            m_Mails.OnEmailOperation += (box, operation, id, start, end, memo) => m_Operations.Add(operation);
            m_Host.Controls.Add(m_Info);
            m_Host.Controls.Add(m_Mails);
            m_Host.Show();
            m_Mails.InitialEmails();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is frm_SendEmail || f is frm_emailManagerment).ToList())
                f.Dispose();
            m_Host.Dispose();
            m_Timer.Dispose();
        }

        /// <summary>A private flag of the mail view.</summary>
        private bool Flag(string name)
        {
            // Reads a private bool of the view by name; if the name does not exist, GetField
            // returns null and the call throws.
            return (bool)typeof(eMails).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_Mails);
        }

        /// <summary>An agent's account on the local servers, as the account form fills it in.</summary>
        private static EmailAccount Account(string address)
        {
            // UserName is the part before '@', for example "agent1001" from "agent1001@localhost";
            // the login uses the full address and both servers are on the local machine.
            return new EmailAccount
            {
                UserName = address.Split('@')[0], UserEmail = address, LoginUserName = address, LoginPassword = "123456",
                ReceiveServer = "127.0.0.1", SendServer = "127.0.0.1", PopPort = "2110", SmtpPort = "2525"
            };
        }

        private EmailAccount Keep(EmailAccount account)
        {
            // Saves the account through DealEmail and returns the same instance, so a test can
            // keep it and use it in one line.
            m_Deal.SaveEmailAccount(account);
            return account;
        }

        /// <summary>Sends a mail as the send form does, through Smtp.</summary>
        private static void Send(EmailAccount from, string to, string subject, string body, params string[] files)
        {
            // Fails the test unless Smtp.Send reports success; the files are sent as attachments.
            Assert.True(new Smtp { EmailAccount = from, ReceiverEmail = to, Subject = subject, Context = body, AttachList = files.ToList() }.Send());
        }

        /// <summary>The number of mails on the POP3 server for the address.</summary>
        private static int OnServer(string address, bool deleteAll = false)
        {
            POPClient client = new POPClient();
            // Connects without SSL; POP3 numbers messages from 1, so the loop deletes 1 to count,
            // and the server applies the deletions when the session ends on Disconnect.
            client.Connect("127.0.0.1", 2110, false);
            client.Authenticate(address, "123456");
            int count = client.LIST().Count;
            for (int i = 1; deleteAll && i <= count; i++) client.DeleteMessage(i);
            client.Disconnect();
            // The count is the number of messages before any deletion.
            return count;
        }

        private static void Empty(string address)
        {
            OnServer(address, true);
        }

        private static void WaitForMail(string address, int count)
        {
            // Delivery may lag behind sending, so the test polls for up to ten seconds until the
            // mailbox holds at least count mails.
            Assert.True(Pump(() => OnServer(address) >= count, 10000));
        }

        /// <summary>Fetches the mail of every account, as the receive button does, and waits until it is done.</summary>
        private void Fetch()
        {
            m_Mails.InceptEmails();
            // Fetching runs while m_IIfInIncept is set; after it clears, another 300 ms of pumping
            // lets the view's queued UI updates finish.
            Assert.True(Pump(() => !Flag("m_IIfInIncept"), 30000));
            Pump(() => false, 300);
        }

        private DataGridView Grid
        {
            // The DataGridView inside the gdControleMails control.
            get { return Get<Control>(m_Mails, "gdControleMails").Controls.OfType<DataGridView>().Single(); }
        }

        private List<DataRowView> Rows()
        {
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem).ToList();
        }

        private List<string> Subjects(EmailBoxType box)
        {
            // Switches the view to the box first, so every row read afterwards belongs to it.
            m_Mails.ShowEmails(box);
            return Rows().Select(r => r["Subject"].ToString()).ToList();
        }

        /// <summary>Clicks the mail's row (and with the right button opens the menu); returns its id.</summary>
        private string Click(string subject, MouseButtons button = MouseButtons.Left)
        {
            // Uses the first row with this subject; setting CurrentCell selects it before the
            // click is raised.
            DataGridViewRow row = Grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["Subject"].ToString() == subject);
            Grid.CurrentCell = row.Cells[0];
            if (button == MouseButtons.Left) Raise(Grid, "OnClick", EventArgs.Empty);
            else Raise(Grid, "OnMouseUp", new MouseEventArgs(button, 1, 5, 5, 0));
            return ((DataRowView)row.DataBoundItem)["id"].ToString();
        }

        private void Menu(string caption)
        {
            ContextMenuStrip menu = Get<ContextMenuStrip>(m_Mails, "popEmails");
            // Clicks the first item with that caption and then closes the menu.
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            menu.Close();
        }

        private void WaitForDelete()
        {
            // Waits on m_isDeleting in the same way that Fetch waits on its flag, then pumps 300
            // ms more.
            Assert.True(Pump(() => !Flag("m_isDeleting"), 10000));
            Pump(() => false, 300);
        }

        private static frm_SendEmail SendForm()
        {
            // Single throws unless exactly one send form is visible.
            return Application.OpenForms.OfType<frm_SendEmail>().Single(f => f.Visible);
        }

        private static void Fill(Form form, string field, string text)
        {
            Get<Control>(form, field).Text = text;
        }

        private static void Press(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        [Fact]
        public void SendsAMailWithAnAttachmentThatTheOtherAgentFetchesAndReads()
        {
            Keep(Account(Agent1));
            Keep(Account(Agent2));
            string subject = "报价 " + Guid.NewGuid().ToString("N");
            // A unique temp file with a non-ASCII name; the read pane must show the same name
            // again.
            string file = Path.Combine(Path.GetTempPath(), "报价单-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
            // The exact bytes are kept, so the decoded attachment can be compared byte for byte.
            byte[] content = System.Text.Encoding.UTF8.GetBytes("数量 10\r\n单价 99.5\r\n");
            File.WriteAllBytes(file, content);

            m_Mails.WriteEmails();
            frm_SendEmail form = SendForm();
            // The send form shows Agent1 as the sending account, because it was the first account
            // kept.
            Assert.Contains(Agent1, Get<Control>(form, "lblAccount").Text);
            Fill(form, "txtReceiver", Agent2);
            Fill(form, "txtSubject", subject);
            Fill(form, "rtbEmailBody", "您好，报价单见附件。");
            // The list the form's add-attachment button fills (the button is hidden in the form's design).
            Get<ListBoxControl>(form, "listBoxAttachments").Items.Add(file);
            Press(form, "butSend");
            // The send form disposes itself after a successful send; no message box may appear on
            // the way.
            Assert.True(Pump(() => form.IsDisposed, 20000));
            Assert.Empty(m_Dialogs);
            Assert.Contains(subject, Subjects(EmailBoxType.Sended));

            WaitForMail(Agent2, 1);
            Fetch();
            // Exactly one inbox row has this subject once the fetch is done.
            Assert.Single(Subjects(EmailBoxType.Incepted), subject);
            string id = Click(subject);
            Assert.Equal(subject, Get<Control>(m_Info, "lblSubject").Text);
            Assert.Contains(Agent1, Get<Control>(m_Info, "lblSender").Text);
            Assert.Contains("您好，报价单见附件。", Get<IxdaVia.UserControl.ExWebBrowser>(m_Info, "exWBeMailinfo").DocumentText);
            eMailAttach shown = Get<Control>(m_Info, "pnlAttachment").Controls.OfType<eMailAttach>().Single();
            Assert.Equal(Path.GetFileName(file), Get<Control>(shown, "lblFileName").Text);
            Attachment kept = m_Deal.GetAttachments(id).Cast<Attachment>().Single(a => a.ContentFileName == Path.GetFileName(file));
            Assert.Equal(content, kept.DecodedAttachment);
            // Clicked, the mail counts as read.
            Assert.Equal(EmailOperationType.Read, m_Deal.GetEmail(id).MailOperationType);
            File.Delete(file);
        }

        [Fact]
        public void AddsEditsAndDeletesAccountsInTheAccountForm()
        {
            frm_emailManagerment form = new frm_emailManagerment();
            form.Show();
            Fill(form, "txtUserName", "Agent One");
            Fill(form, "txtUserEmail", Agent1);
            Fill(form, "txtLoginPassword", "123456");
            // The advanced dialog opened by btnAdvanced is answered by the timer with the local
            // ports before the first account is saved.
            m_OnDialog = advanced =>
            {
                Fill(advanced, "txtReceivePort", "2110");
                Fill(advanced, "txtSendPort", "2525");
                Press(advanced, "btnConform");
            };
            Press(form, "btnAdvanced");
            Press(form, "btnSave");
            // btnNew starts a second account, which is saved without advanced settings.
            Press(form, "btnNew");
            Fill(form, "txtUserName", "Agent Two");
            Fill(form, "txtUserEmail", Agent2);
            Press(form, "btnSave");

            List<EmailAccount> accounts = m_Deal.GetEmailAccountList();
            Assert.Equal(new[] { Agent1, Agent2 }, accounts.Select(a => a.UserEmail).OrderBy(a => a));
            EmailAccount first = accounts.Single(a => a.UserEmail == Agent1);
            Assert.Equal("2110", first.PopPort);
            Assert.Equal("2525", first.SmtpPort);
            // The first account is the one mail is sent from; an account never set up further gets the usual ports.
            Assert.Equal(Agent1, m_Deal.GetEmailAccount().UserEmail);
            Assert.Equal("110", accounts.Single(a => a.UserEmail == Agent2).PopPort);

            DataGridView grid = Get<Control>(form, "gdAccounts").Controls.OfType<DataGridView>().Single();
            Func<string, DataGridViewCell> row = address => grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["UserEmail"].ToString() == address).Cells[0];
            // Selecting an account's row loads it into the form's fields, so the next save edits
            // it instead of adding a new one.
            grid.CurrentCell = row(Agent1);
            Assert.Equal("Agent One", Get<Control>(form, "txtUserName").Text);
            Fill(form, "txtUserName", "Agent 1001");
            Press(form, "btnSave");
            Assert.Equal("Agent 1001", m_Deal.GetEmailAccount().UserName);
            Assert.Equal(2, m_Deal.GetEmailAccountList().Count);

            grid.CurrentCell = row(Agent2);
            // btnActive makes the selected account the one that mail is sent from.
            Press(form, "btnActive");
            Assert.Equal(Agent2, m_Deal.GetEmailAccount().UserEmail);
            // Deleting the account mail is sent from leaves the other one in its place.
            grid.CurrentCell = row(Agent2);
            Press(form, "btnDelete");
            // The delete asks for confirmation in exactly one message box, which the timer answers
            // so that the deletion goes ahead.
            Assert.Contains("确定要删除选中的邮件账号吗？", Assert.Single(m_Dialogs));
            Assert.Equal(Agent1, m_Deal.GetEmailAccountList().Single().UserEmail);
            Assert.Equal(Agent1, m_Deal.GetEmailAccount().UserEmail);
        }

        [Fact]
        public void RefusesAnAccountWithoutAnAddress()
        {
            frm_emailManagerment form = new frm_emailManagerment();
            form.Show();
            Fill(form, "txtUserName", "Agent One");
            Fill(form, "txtReceiveServer", "127.0.0.1");
            Press(form, "btnSave");

            // An account with no address is refused with exactly one message and nothing is
            // stored.
            Assert.Contains("邮件地址不能为空", Assert.Single(m_Dialogs));
            Assert.Empty(m_Deal.GetEmailAccountList());
        }

        [Fact]
        public void StoresAFetchedMailOnceAndDeletesItOnTheServerOnlyWhenTheAccountFormSaysSo()
        {
            frm_emailManagerment form = new frm_emailManagerment();
            form.Show();
            Fill(form, "txtUserName", "Agent Two");
            Fill(form, "txtUserEmail", Agent2);
            Fill(form, "txtLoginPassword", "123456");
            Fill(form, "txtReceiveServer", "127.0.0.1");
            // The account's advanced settings with "是否从服务器删除接收完成的邮件" ticked or not.
            Action<bool> delete = ticked =>
            {
                m_OnDialog = advanced =>
                {
                    Fill(advanced, "txtReceivePort", "2110");
                    Get<CheckEdit>(advanced, "chkEdtIIfDelete").Checked = ticked;
                    Press(advanced, "btnConform");
                };
                Press(form, "btnAdvanced");
                Press(form, "btnSave");
            };
            delete(false);
            // The sender's account is built but not kept, so Agent1's mail is not fetched into the
            // view.
            Send(Account(Agent1), Agent2, "first", "1");
            WaitForMail(Agent2, 1);
            Fetch();
            Fetch();
            // The second fetch finds the mail it already has and brings nothing.
            Assert.Contains("没有可收取的邮件", Assert.Single(m_Dialogs));
            // With deletion off, the fetched mail is still on the server.
            Assert.Equal(1, OnServer(Agent2));

            // Both mails are now on the server, which is why WaitForMail waits for two.
            delete(true);
            Send(Account(Agent1), Agent2, "second", "2");
            WaitForMail(Agent2, 2);
            Fetch();
            // The mail fetched now is deleted; the one fetched before stays.
            Assert.Equal(1, OnServer(Agent2));
            // The inbox holds each mail once, the first from the earlier fetch and the second from
            // this one.
            Assert.Equal(new[] { "first", "second" }, Subjects(EmailBoxType.Incepted).OrderBy(s => s));
        }

        [Fact]
        public void RepliesAndForwardsWithoutTouchingTheMailAnswered()
        {
            Keep(Account(Agent1));
            Send(Account(Agent2), Agent1, "Question", "When?");
            WaitForMail(Agent1, 1);
            Fetch();

            // A right click opens the menu; the reply form is filled in with the sender as
            // receiver and the subject prefixed "回复 ".
            Click("Question", MouseButtons.Right);
            Menu("回复");
            frm_SendEmail reply = SendForm();
            Assert.Equal(Agent2, Get<Control>(reply, "txtReceiver").Text);
            Assert.Equal("回复 Question", Get<Control>(reply, "txtSubject").Text);
            Fill(reply, "rtbEmailBody", "Tomorrow.");
            Press(reply, "butSend");
            Assert.True(Pump(() => reply.IsDisposed, 20000));

            // The inbox is shown again, so the right click finds the mail's row after the reply.
            Subjects(EmailBoxType.Incepted);
            Click("Question", MouseButtons.Right);
            Menu("转发");
            frm_SendEmail forward = SendForm();
            // The forward form starts with an empty receiver and the subject prefixed "转发 ".
            Assert.Equal("", Get<Control>(forward, "txtReceiver").Text);
            Assert.Equal("转发 Question", Get<Control>(forward, "txtSubject").Text);
            Fill(forward, "txtReceiver", Agent2);
            Fill(forward, "rtbEmailBody", "See below.");
            Press(forward, "butSend");
            Assert.True(Pump(() => forward.IsDisposed, 20000));

            Assert.Empty(m_Dialogs);
            // The mail that was answered stays the only inbox mail, and both new mails are in the
            // sent box and on Agent2's server.
            Assert.Equal(new[] { "Question" }, Subjects(EmailBoxType.Incepted));
            Assert.Equal(new[] { "回复 Question", "转发 Question" }, Subjects(EmailBoxType.Sended).OrderBy(s => s));
            WaitForMail(Agent2, 2);
        }

        [Fact]
        public void MovesAMailToTheDeletedBoxAndBackThenDeletesItWithItsAttachment()
        {
            EmailAccount account = Keep(Account(Agent1));
            string file = Path.Combine(Path.GetTempPath(), "note-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "note");
            Send(account, Agent1, "Old news", "body", file);
            WaitForMail(Agent1, 1);
            Fetch();
            string id = Click("Old news");
            Assert.NotNull(m_Deal.GetAttachments(id));

            // The Delete key moves the mail to the Deleted box and does not remove it; its stored
            // box type changes to match.
            Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            WaitForDelete();
            Assert.Empty(Subjects(EmailBoxType.Incepted));
            Assert.Equal(EmailBoxType.Deleted, m_Deal.GetEmail(id).MailBoxType);

            Assert.Equal(new[] { "Old news" }, Subjects(EmailBoxType.Deleted));
            Click("Old news", MouseButtons.Right);
            // 还原 puts it back in the inbox.
            Menu("还原");
            Assert.Empty(Subjects(EmailBoxType.Deleted));
            Assert.Equal(new[] { "Old news" }, Subjects(EmailBoxType.Incepted));

            Click("Old news", MouseButtons.Right);
            // 彻底删除 asks once for confirmation and then removes the mail and its attachments, so
            // both lookups return null.
            Menu("彻底删除");
            WaitForDelete();
            Assert.Contains("确认永久删除被选中的邮件吗？", Assert.Single(m_Dialogs));
            Assert.Empty(Subjects(EmailBoxType.Incepted));
            Assert.Null(m_Deal.GetEmail(id));
            Assert.Null(m_Deal.GetAttachments(id));
            File.Delete(file);
        }

        [Fact]
        public void ArchivesAPendingMailWithItsNoteAndMarksItLateAgainstItsDeadline()
        {
            // A mail handed over for handling (the main window stores it so): due two hours after
            // it came, three hours ago.
            DateTime received = DateTime.Now.AddHours(-3);
            // Drops the fraction of a second, for example 10:15:42.638 becomes 10:15:42, so that
            // the archive's start time compares equal to it.
            received = received.AddTicks(-(received.Ticks % TimeSpan.TicksPerSecond));
            string id = Guid.NewGuid().ToString();
            m_Mails.SaveEmail(new Email
            {
                MailId = id, EmailFrom = "customer@example.com", EmailFromName = "Customer", EmailTitle = "Need help",
                EmailContext = "Please call me.", EmailReceivedTime = received, MailBoxType = EmailBoxType.Dealling, ExpireLimit = TimeSpan.FromHours(2)
            });
            Subjects(EmailBoxType.Dealling);
            DataRowView pending = Rows().Single();
            // ExpireTime shows the two-hour limit, and TimeOut is "1" because three hours have
            // passed since the mail came, beyond its two-hour deadline.
            Assert.Equal("02:00:00", pending["ExpireTime"]);
            Assert.Equal("1", pending["TimeOut"]);

            Click("Need help", MouseButtons.Right);
            // The note dialog opened by 归档 is answered with the note text and its 确定 button.
            m_OnDialog = note =>
            {
                note.Controls.OfType<MemoEdit>().Single().Text = "Called back";
                note.Controls.OfType<SimpleButton>().First(b => b.Text == "确定").PerformClick();
            };
            Menu("归档");

            Assert.Empty(Subjects(EmailBoxType.Dealling));
            // Archiving raises the dealed operation and moves the mail from the pending box to the
            // handled box.
            Assert.Contains(eMails.OperationType.dealed, m_Operations);
            EmailServiceArchive archive = m_Deal.GetArchiveEmail(id);
            Assert.Equal("Called back", archive.AgentResponse.ServiceMemo);
            Assert.Equal(received, archive.AgentResponse.ServiceStartTime);
            // The finish time is later than the deadline, which is received plus two hours; the
            // handled row keeps the limit and the late flag.
            Assert.True(archive.AgentResponse.ServiceFinishTime > received.AddHours(2));
            Assert.Equal(new[] { "Need help" }, Subjects(EmailBoxType.Dealed));
            Assert.Equal("02:00:00", Rows().Single()["ExpireTime"]);
            Assert.Equal("1", Rows().Single()["TimeOut"]);
        }

        [Fact]
        public void PicksTheRecipientsFromTheAddressBook()
        {
            FaqLocalDBHelper.Current.DeleteObjects<LinkmanInfo>(i => true);
            DealLinkman contacts = new DealLinkman();
            // A contact with Agent2 as its only address, saved so that the picker lists exactly
            // one row.
            Assert.True(contacts.SaveLinkman(contacts.PacketContact(Guid.NewGuid().ToString(), "王", "五", true, "", "", "", "", "", "王五",
                "", "", "", "", "", "", "", "", "", "", new[] { Agent2 }, ""), true));
            Keep(Account(Agent1));
            m_Mails.WriteEmails();
            frm_SendEmail form = SendForm();
            // In the picker, a double-click on the only row followed by btnCopy fills both the
            // receiver and the copy fields with the contact's address, and btnConfig confirms the
            // choice.
            m_OnDialog = picker =>
            {
                DataGridView grid = Get<Control>(picker, "gdLinkman").Controls.OfType<DataGridView>().Single();
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single().Cells[0];
                Raise(grid, "OnDoubleClick", EventArgs.Empty);
                Press(picker, "btnCopy");
                Press(picker, "btnConfig");
            };
            // bntReceiver opens the picker, which the timer answers.
            Press(form, "bntReceiver");

            Assert.Equal(Agent2, Get<Control>(form, "txtReceiver").Text);
            Assert.Equal(Agent2, Get<Control>(form, "txtCopy").Text);
            // The contacts are deleted again, so other tests do not see this one.
            FaqLocalDBHelper.Current.DeleteObjects<LinkmanInfo>(i => true);
        }
    }
}
