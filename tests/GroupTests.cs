/*
 * Drives the client's group-chat windows against the local servers: the constructor logs in as
 * 1001 and starts a timer that answers dialogs, and each test opens the colleague (and a visitor)
 * on connections of their own with Connect. Everything those connections receive is recorded in
 * m_Got with the receiving connection, and WaitFor scans that record while the UI keeps running.
 * m_Tag makes the room names and message texts of one test instance unique, so elements left on
 * the server by earlier runs don't match. Dispose closes the group windows and the extra
 * connections and removes the colleague from the agent table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.x.muc;
using agsXMPP.Xml.Dom;
using Message = agsXMPP.protocol.client.Message;
using DataHandler;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using IxdaVia;
using JALLEVIO.Group;
using Model;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>Group chat (003): conference and cooperation rooms, invitations, the sites' chat rooms; logged in as 1001,
    /// the colleague 1002 (and a visitor) on connections of their own.</summary>
    [Collection("AgsConnection")]
    public class GroupTests : IDisposable
    {
        /// <summary>
        /// The MUC domain; a conference room's JID is the name, "_conference_", the service name,
        /// "@", then this domain.
        /// </summary>
        private const string Conference = "conference.localhost";
        /// <summary>
        /// Filled by AnswerMessageBoxes with the boxes it answered; the site-room test looks in it
        /// for the nick-change confirmation.
        /// </summary>
        private readonly List<string> m_Dialogs = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, so dialogs
        /// get answered while a test waits in Pump.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Every connection made by Connect, closed in Dispose.
        /// </summary>
        private readonly List<XmppClientConnection> m_Others = new List<XmppClientConnection>();
        /// <summary>What the other connections are sent, with the connection.</summary>
        private readonly List<KeyValuePair<XmppClientConnection, Element>> m_Got = new List<KeyValuePair<XmppClientConnection, Element>>();
        /// <summary>
        /// Eight hex characters of a new GUID, e.g. "3f2a9c01", which gives a room name such as
        /// "t3f2a9c01" and texts such as "hello 3f2a9c01".
        /// </summary>
        private readonly string m_Tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// The user name the timer types into any open Frm_AddAdmin; it is null until the site-room
        /// test sets it just before opening that dialog.
        /// </summary>
        private string m_AdminToAdd;

        public GroupTests()
        {
            Servers.Start();
            AgsConnection con = AgsConnection.CurrentAgsConnection;
            con.InitConnection();
            con.Login("localhost", "127.0.0.1", 5222, XmppTests.User, XmppTests.Password, false, 10, XmppResourseType.Phone);
            // Construction fails unless the session starts within 15 seconds.
            Assert.True(Pump(() => con.ConnectionState == XmppConnectionState.SessionStarted, 15000));
            // The site-room test reads Util.MyUser.CompanyID, so there must be a user object even
            // when none was set before.
            if (Util.MyUser == null) Util.MyUser = new Agent();
            // The first test sends by raising Return on txtSend and relies on that key sending.
            Util.CtrlEnter = false;
            // Registers the colleague under nick 1002 in the client's agent table; Dispose removes
            // the entry again, so each test starts from the same table.
            Util.AgentAll[XmppTests.Other + "@localhost"] = new AgentStatus { AgentJid = new Jid(XmppTests.Other + "@localhost"), NickName = "1002", DeptName = "客服部" };
            // The message boxes are answered OK, the add-admin dialog with the colleague's name.
            m_Timer.Tick += delegate
            {
                AnswerMessageBoxes(m_Dialogs);
                // The list is copied first because pressing OK can close the form, which changes
                // Application.OpenForms during the loop.
                foreach (Frm_AddAdmin f in Application.OpenForms.OfType<Frm_AddAdmin>().ToList())
                {
                    Get<TextEdit>(f, "txtUser").Text = m_AdminToAdd;
                    Raise(Get<SimpleButton>(f, "btnOK"), "OnClick", EventArgs.Empty);
                }
            };
            m_Timer.Start();
        }

        public void Dispose()
        {
            // Closes every window from the group namespace; the copy keeps the loop from running
            // over a collection that changes as forms close.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "JALLEVIO.Group").ToList()) f.Close();
            // The condition is never true, so this only keeps the message loop running for 300 ms
            // and lets the closing windows finish their work.
            Pump(() => false, 300);
            foreach (XmppClientConnection other in m_Others) other.Close();
            Util.AgentAll.Remove(XmppTests.Other + "@localhost");
            m_Timer.Dispose();
        }

        /// <summary>
        /// Logs a second user in on its own connection, waits up to 10 seconds for the login, and
        /// records everything that connection receives.
        /// </summary>
        private XmppClientConnection Connect(string user, string server)
        {
            XmppClientConnection other = new XmppClientConnection { Server = server, ConnectServer = "127.0.0.1", Username = user, Password = XmppTests.Password, Resource = "test" };
            ManualResetEvent ready = new ManualResetEvent(false);
            other.OnLogin += s => ready.Set();
            // The handlers run on the connection's own thread while WaitFor reads on the UI
            // thread, hence the lock on m_Got.
            other.OnMessage += (s, m) => { lock (m_Got) m_Got.Add(new KeyValuePair<XmppClientConnection, Element>(other, m)); };
            other.OnPresence += (s, p) => { lock (m_Got) m_Got.Add(new KeyValuePair<XmppClientConnection, Element>(other, p)); };
            other.Open();
            Assert.True(ready.WaitOne(10000));
            // Announces the connection as available with priority 100, so the server delivers
            // invitations and chat to this resource.
            other.Send(new Presence(ShowType.NONE, "", 100));
            m_Others.Add(other);
            return other;
        }

        /// <summary>
        /// Waits up to 10 seconds for the first recorded element of type T sent to that connection
        /// that matches, and fails the test if none arrives. Records are only removed by an
        /// explicit Clear, so an older matching element satisfies the wait as well.
        /// </summary>
        private T WaitFor<T>(XmppClientConnection to, Func<T, bool> match) where T : Element
        {
            T found = null;
            Pump(() => { lock (m_Got) found = m_Got.Where(g => g.Key == to).Select(g => g.Value).OfType<T>().FirstOrDefault(match); return found != null; }, 10000);
            Assert.NotNull(found);
            return found;
        }

        /// <summary>
        /// Waits up to 10 seconds for an open form of type T that matches, then fails the test if
        /// there is none.
        /// </summary>
        private static T Open<T>(Func<T, bool> match) where T : Form
        {
            T found = null;
            Pump(() => (found = Application.OpenForms.OfType<T>().FirstOrDefault(match)) != null, 10000);
            Assert.NotNull(found);
            return found;
        }

        /// <summary>The connection enters the room under the nick (with the password, if any).</summary>
        private static void Enter(XmppClientConnection con, string room, string nick, string password = null)
        {
            // A MUC join is a presence to room/nick carrying an x element in the MUC namespace;
            // the password, when given, goes inside that element.
            Presence p = new Presence { To = new Jid(room + "/" + nick) };
            Muc muc = new Muc();
            if (password != null) muc.AddTag("password", password);
            p.AddChild(muc);
            con.Send(p);
        }

        private static bool Invited(Message m, string room, string what)
        {
            // True when the message comes from the room's bare JID and holds, at any depth, an
            // element with the given name, such as "invite".
            return m.From != null && m.From.Bare == room && m.SelectSingleElement(what, true) != null;
        }

        [Fact]
        public void AConferenceRoomIsCreatedListedJoinedAndChattedInAndAColleagueInvited()
        {
            XmppClientConnection colleague = Connect(XmppTests.Other, "localhost");
            string name = "t" + m_Tag, room = name + "_conference_" + JALLEVIO.Login.ToolBox.GetService() + "@" + Conference;
            Frm_Conference conference = new Frm_Conference();
            conference.Show();
            Get<TextEdit>(conference, "txtGroupId").Text = name;
            Raise(Get<SimpleButton>(conference, "btnNewChat"), "OnClick", EventArgs.Empty);
            Frm_Chat chat = Open<Frm_Chat>(f => f.Text == name + " 会议室");
            // Starting the chat closes the create window, so the later listing uses a new
            // Frm_Conference.
            Assert.True(conference.IsDisposed);
            // Once in, the room is opened (configured) before anything else is sent to it.
            Assert.True(Pump(() => Get<ListBoxControl>(chat, "lstUsers").Items.Count == 1, 10000));

            // The colleague is invited from the room window.
            Raise(Get<SimpleButton>(chat, "btnInvite"), "OnClick", EventArgs.Empty);
            Frm_SendInvite invite = Open<Frm_SendInvite>(f => true);
            // The invite tree has groups at the top and agents under them; Single fails if 1002 is
            // missing or appears twice.
            TreeNode node = Get<TreeView>(invite, "tlsUser").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == "1002");
            node.Checked = true;
            Raise(Get<SimpleButton>(invite, "butSend"), "OnClick", EventArgs.Empty);
            Message got = WaitFor<Message>(colleague, m => Invited(m, room, "invite"));
            // The invite's from is 1001's full JID, so only its start is compared.
            Assert.StartsWith(XmppTests.User + "@localhost", got.SelectSingleElement("invite", true).GetAttribute("from"));

            // The colleague comes in; what each says reaches the other.
            Enter(colleague, room, "1002");
            ListBoxControl users = Get<ListBoxControl>(chat, "lstUsers");
            Assert.True(Pump(() => users.Items.Contains("1002"), 10000));
            Get<TextBox>(chat, "txtSend").Text = "hello " + m_Tag;
            Raise(Get<TextBox>(chat, "txtSend"), "OnKeyDown", new KeyEventArgs(Keys.Return));
            WaitFor<Message>(colleague, m => m.Type == MessageType.groupchat && m.Body == "hello " + m_Tag);
            colleague.Send(new Message(new Jid(room), MessageType.groupchat, "welcome " + m_Tag));
            // The room window shows each line as the nick, " 说： ", then the text.
            Assert.True(Pump(() => Get<TextBox>(chat, "txtMsg").Text.Contains("1002 说： welcome " + m_Tag), 10000));

            // Left, the room is listed and joined again from the list.
            string nick = Get<string>(chat, "myNick");
            chat.Close();
            // The colleague seeing 1001's nick go unavailable shows that the leave reached the
            // server before the room is listed again.
            WaitFor<Presence>(colleague, p => p.From.ToString() == room + "/" + nick && p.Type == PresenceType.unavailable);
            Frm_Conference list = new Frm_Conference();
            list.Show();
            ListBoxControl rooms = Get<ListBoxControl>(list, "lvGroups");
            Assert.True(Pump(() => rooms.Items.Contains(name), 10000), "listed");
            Assert.True(Pump(() => Get<SimpleButton>(list, "btnJoinChat").Enabled, 10000), "join right");
            rooms.SelectedItem = name;
            // A double click on the selected room joins it, which opens a new Frm_Chat with the
            // same title.
            Raise(rooms, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            chat = Open<Frm_Chat>(f => f.Text == name + " 会议室");
            Assert.True(Pump(() => Get<ListBoxControl>(chat, "lstUsers").Items.Contains("1002"), 10000));
        }

        [Fact]
        public void ACooperationBringsTheVisitorAndTheTickedColleaguesIntoOneRoom()
        {
            XmppClientConnection colleague = Connect(XmppTests.Other, "localhost");
            // The visitor logs in on the visitor domain, as the customer that the cooperation is
            // opened for.
            XmppClientConnection visitor = Connect("guest", "visitor.localhost");
            string name = "c" + m_Tag, room = name + "_cooperate_" + JALLEVIO.Login.ToolBox.GetService() + "@" + Conference;
            Frm_Cooperate cooperate = new Frm_Cooperate("guest@visitor.localhost/test");
            cooperate.Show();
            TreeList agents = Get<TreeList>(cooperate, "tlsUser");
            ListViewItem row = agents.Items.Cast<ListViewItem>().Single(i => i.Text.Trim() == "1002");
            row.Checked = true;
            // Ticking the list row has to reach the tree's tlcSelect value within 2 seconds before
            // the cooperation is created.
            Assert.True(Pump(() => agents.Nodes[0].Nodes[0].GetValue("tlcSelect") is true, 2000));
            Get<MemoEdit>(cooperate, "meExplain").Text = "a customer needs us";
            Get<TextEdit>(cooperate, "txtCooperateName").Text = name;
            Raise(Get<SimpleButton>(cooperate, "butNews"), "OnClick", EventArgs.Empty);
            Frm_Chat chat = Open<Frm_Chat>(f => f.Text == name + " 协同");

            // The visitor's invitation reason is the client's own text, whereas the colleague's
            // carries the explanation typed in meExplain.
            Message toVisitor = WaitFor<Message>(visitor, m => Invited(m, room, "invite"));
            Assert.Contains("多位专家", toVisitor.SelectSingleElement("reason", true).Value);
            Message toColleague = WaitFor<Message>(colleague, m => Invited(m, room, "invite"));
            Assert.Equal("a customer needs us", toColleague.SelectSingleElement("reason", true).Value);
            // Once the room has 1001 in, it is open (configured) to the others.
            ListBoxControl users = Get<ListBoxControl>(chat, "lstUsers");
            // The others enter only after 1001 is in the room, because the room is configured only
            // once he is in.
            Assert.True(Pump(() => users.Items.Contains(XmppTests.User), 10000));
            Enter(visitor, room, "guest");
            Enter(colleague, room, "1002");
            Assert.True(Pump(() => users.Items.Contains("guest") && users.Items.Contains("1002"), 10000));
        }

        [Fact]
        public void ASiteRoomIsEnteredWithItsPasswordAndRunByItsOwner()
        {
            XmppClientConnection colleague = Connect(XmppTests.Other, "localhost");
            int company = Util.MyUser.CompanyID;
            string password = "pw" + m_Tag;
            string added = DataAssembly.SNSSInfoHandler.AddGroupRoom(new DataHandler.SNSSInfoMan.SubjectRoomBase { OwnerCompanyID = company, RoomName = "hall" + m_Tag, RoomPassword = password, RoomCount = 1, MaxRoomPeople = 10 });
            // AddGroupRoom's result is split at '#', and the part after the first '#' is read as
            // the new room's id.
            DataHandler.SNSSInfoMan.SubjectRoom site = DataAssembly.SNSSInfoHandler.GetAGroupRoomAllInfo(int.Parse(added.Split('#')[1]));
            string room = "1_" + site.ID + "_" + company + "@siteroom.localhost";
            Service("siteroom " + room + " " + password + " " + XmppTests.User + "@localhost");

            Frm_SiteIMManager manager = new Frm_SiteIMManager(site);
            manager.Show();
            UcSiteIMRoom uc = null;
            // The room's control is looked up by its room JID as control name in every open site
            // manager.
            Assert.True(Pump(() => (uc = Application.OpenForms.OfType<Frm_SiteIMManager>().SelectMany(f => f.Controls.Find(room, true)).OfType<UcSiteIMRoom>().FirstOrDefault()) != null, 10000));
            ListBox members = Get<ListBox>(uc, "lstRoomUser"), admins = Get<ListBox>(uc, "lstAdmin");
            string nick = Get<string>(uc, "myNick");
            Assert.True(Pump(() => members.Items.Contains(nick) && admins.Items.Contains(XmppTests.User), 10000));

            // A wrong password keeps the colleague out; the right one lets him in.
            Enter(colleague, room, "1002", "wrong");
            Presence refused = WaitFor<Presence>(colleague, p => p.From.Bare == room && p.Type == PresenceType.error);
            // A wrong password has to come back as an error presence with the not-authorized
            // condition.
            Assert.Equal(ErrorCondition.NotAuthorized, refused.Error.Condition);
            Enter(colleague, room, "1002", password);
            Assert.True(Pump(() => members.Items.Contains("1002"), 10000));

            // Chat, kept in the room's log.
            Get<TextBox>(uc, "txtSendRoom").Text = "hello " + m_Tag;
            Raise(Get<SimpleButton>(uc, "btnSendRoom"), "OnClick", EventArgs.Empty);
            WaitFor<Message>(colleague, m => m.Type == MessageType.groupchat && m.Body == "hello " + m_Tag);
            colleague.Send(new Message(new Jid(room), MessageType.groupchat, "welcome " + m_Tag));
            Assert.True(Pump(() => Get<TextBox>(uc, "txtRoomMsg").Text.Contains("1002 说： welcome " + m_Tag), 10000));
            // Backslashes in AppPath are turned into slashes; the log sits in 1001's RoomChatLog
            // folder, named after the room name, "_房间1_" and today's date as yyyyMMdd.
            string log = Path.Combine(Util.AppPath.Replace('\\', '/'), XmppTests.User, "RoomChatLog", site.RoomName + "_房间1_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            Assert.True(Pump(() => File.Exists(log) && File.ReadAllText(log).Contains("1002 说： welcome " + m_Tag), 10000));

            // A private chat, both ways.
            colleague.Send(new Message(new Jid(room + "/" + nick), MessageType.chat, "psst " + m_Tag));
            UcPersonalChat personal = null;
            // A private message from an occupant opens a UcPersonalChat named after the
            // colleague's bare JID, not after his room JID.
            Assert.True(Pump(() => (personal = uc.Controls.Find(XmppTests.Other + "@localhost", true).OfType<UcPersonalChat>().FirstOrDefault()) != null
                && Get<TextBox>(personal, "txtMsg").Text.Contains("psst " + m_Tag), 10000));
            Get<TextBox>(personal, "txtSend").Text = "yes " + m_Tag;
            Raise(Get<SimpleButton>(personal, "btnSendMsg"), "OnClick", EventArgs.Empty);
            // The reply has to reach the colleague from 1001's occupant JID, so its resource is
            // 1001's nick.
            WaitFor<Message>(colleague, m => m.Type == MessageType.chat && m.Body == "yes " + m_Tag && m.From.Resource == nick);

            // The subject, then the nick.
            Get<TextBox>(uc, "txtSubject").Text = "topic " + m_Tag;
            Raise(Get<SimpleButton>(uc, "btnModifySubject"), "OnClick", EventArgs.Empty);
            WaitFor<Message>(colleague, m => m.Subject == "topic " + m_Tag);
            Get<TextBox>(uc, "txtMyNick").Text = "n" + m_Tag;
            Raise(Get<SimpleButton>(uc, "btnModifyNick"), "OnClick", EventArgs.Empty);
            // A nick change passes only when the new nick is listed and the old one has gone.
            Assert.True(Pump(() => members.Items.Contains("n" + m_Tag) && !members.Items.Contains(nick), 10000));
            Assert.True(Pump(() => m_Dialogs.Any(d => d.Contains("修改昵称成功！")), 5000));

            // Kicked out.
            members.SelectedItem = "1002";
            // The kick acts on the member selected in the list.
            Get<ToolStripMenuItem>(uc, "tsmiKick").PerformClick();
            WaitFor<Presence>(colleague, p => p.From.ToString() == room + "/1002" && p.Type == PresenceType.unavailable);
            Assert.True(Pump(() => !members.Items.Contains("1002"), 10000));

            // The colleague made an admin, then no more (while he is out, the owner list alone changes the list).
            m_AdminToAdd = XmppTests.Other;
            // The timer answers the dialog this opens with m_AdminToAdd.
            Get<ToolStripMenuItem>(uc, "tsmiAddAdmin").PerformClick();
            Assert.True(Pump(() => admins.Items.Contains(XmppTests.Other), 10000));
            admins.SelectedItem = XmppTests.Other;
            Get<ToolStripMenuItem>(uc, "tsmiDelAdmin").PerformClick();
            Assert.True(Pump(() => !admins.Items.Contains(XmppTests.Other), 10000));

            // He comes back; then 1001 leaves the room.
            lock (m_Got) m_Got.Clear();
            Enter(colleague, room, "1002", password);
            Assert.True(Pump(() => members.Items.Contains("1002"), 10000));
            Raise(Get<SimpleButton>(uc, "sbtnClose"), "OnClick", EventArgs.Empty);
            WaitFor<Presence>(colleague, p => p.From.ToString() == room + "/n" + m_Tag && p.Type == PresenceType.unavailable);
            // Closing the room removes its tab, so the manager has no tab pages left.
            Assert.Empty(Get<DevExpress.XtraTab.XtraTabControl>(manager, "xtraTabControl1").TabPages.Cast<object>());
        }
    }
}
