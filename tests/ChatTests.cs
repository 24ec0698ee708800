/*
 * Hosts UcDisplay in a visible form, logs the shared AgsConnection in as XmppTests.User, and works
 * the chat panes by raising their handlers through the Ui helpers. Other accounts join over bare
 * agsXMPP connections whose incoming messages and IQs are collected in m_Got, which WaitFor polls
 * while the UI is pumped. A 100 ms timer answers every message box and records its text in
 * m_Dialogs. Dispose closes the extra connections, clears IsStartOk and disposes the host, so each
 * test starts with a new display and panes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using Message = agsXMPP.protocol.client.Message;
using DataHandler;
using DevExpress.XtraEditors;
using IxdaVia;
using JALLEVIO.Chat;
using JALLEVIO.Chat.ChatFace;
using Model;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The chat desk (002) as the main window hosts it: UcDisplay with its chat panes, logged in as 1001.</summary>
    [Collection("AgsConnection")]
    public class ChatTests : IDisposable
    {
        /// <summary>
        /// Texts of the message boxes the timer answered, for asserting what the user was told.
        /// </summary>
        private readonly List<string> m_Dialogs = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so boxes are answered only while messages
        /// are pumped, as Pump and modal loops do.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly Form m_Host = new Form { Width = 700, Height = 700 };
        private readonly UcDisplay m_Display;
        /// <summary>
        /// Kept so Dispose can close every connection a test opened.
        /// </summary>
        private readonly List<XmppClientConnection> m_Others = new List<XmppClientConnection>();
        /// <summary>
        /// Filled from agsXMPP callbacks on other threads and read by the test thread, so every
        /// access locks it.
        /// </summary>
        private readonly List<Element> m_Got = new List<Element>();
        /// <summary>The colleague's bare connection (a message to the bare jid goes to whichever of his sessions the shared server picks).</summary>
        private readonly Jid m_Colleague = new Jid(XmppTests.Other + "@localhost/test");

        public ChatTests()
        {
            Servers.Start();
            // The connection is shared by all tests in the collection, so it is reinitialised
            // before each login.
            AgsConnection con = AgsConnection.CurrentAgsConnection;
            con.InitConnection();
            // The close of an earlier test's session may end the login's wait before the new session starts.
            con.Login("localhost", "127.0.0.1", 5222, XmppTests.User, XmppTests.Password, false, 10, XmppResourseType.Phone);
            // The session state is polled for up to 15 s while pumping rather than trusting
            // Login's return.
            Assert.True(Pump(() => con.ConnectionState == XmppConnectionState.SessionStarted, 15000));
            con.IsStartOk = true;
            Util.InitFont();
            // Makes Ctrl+Enter the send key, which Type relies on and the first test checks
            // against a plain Enter.
            Util.CtrlEnter = true;
            m_Timer.Tick += delegate { AnswerMessageBoxes(m_Dialogs); };
            m_Timer.Start();
            m_Display = new UcDisplay { Dock = DockStyle.Fill };
            m_Display.updateTag("1001");
            m_Host.Controls.Add(m_Display);
            // The host is shown so the panes get handles and can take focus, which the transfer
            // test asserts.
            m_Host.Show();
        }

        public void Dispose()
        {
            foreach (XmppClientConnection other in m_Others) other.Close();
            AgsConnection.CurrentAgsConnection.IsStartOk = false;
            m_Host.Dispose();
            m_Timer.Dispose();
        }

        /// <summary>A bare connection of another account; what it is sent is kept in m_Got.</summary>
        private XmppClientConnection Connect(string user, string password)
        {
            // Resource "test" matches m_Colleague's resource, so a message to that full jid
            // reaches this connection.
            XmppClientConnection other = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = user, Password = password, Resource = "test" };
            ManualResetEvent ready = new ManualResetEvent(false);
            // OnLogin fires on an agsXMPP thread; the event carries it back and the test fails if
            // login takes over 10 s.
            other.OnLogin += s => ready.Set();
            other.OnMessage += (s, m) => { lock (m_Got) m_Got.Add(m); };
            other.OnIq += (s, iq) => { lock (m_Got) m_Got.Add(iq); };
            other.Open();
            Assert.True(ready.WaitOne(10000));
            // Announces the account as available with priority 100.
            other.Send(new Presence(ShowType.NONE, "", 100));
            m_Others.Add(other);
            return other;
        }

        /// <summary>
        /// Pumps the UI for up to 10 s until m_Got holds a T that matches, returning the first such
        /// element, or null on timeout, which callers check with Assert.NotNull; older matches win
        /// unless m_Got is cleared.
        /// </summary>
        private T WaitFor<T>(Func<T, bool> match) where T : Element
        {
            T found = null;
            Pump(() => { lock (m_Got) found = m_Got.OfType<T>().FirstOrDefault(match); return found != null; }, 10000);
            return found;
        }

        private UcChatTool Pane(Jid jid)
        {
            // Panes live in the display's ucChatControlAdd1 container and are found by jid; null
            // means no pane is open for it.
            return Get<UcChatControlAdd>(m_Display, "ucChatControlAdd1").GetUcChatToolByJid(jid);
        }

        /// <summary>Types the text into the pane and sends it with Ctrl+Enter, as set.</summary>
        private static void Type(UcChatTool pane, string text)
        {
            ExRichTextBox box = Get<ExRichTextBox>(pane, "rtx_InfoDisp");
            // Setting Text raises no key events; only the Ctrl+Enter key-down is raised, which
            // sends because CtrlEnter is on.
            box.Text = text;
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Return));
        }

        [Fact]
        public void AColleaguesMessagesAreSentAndShownInOnePaneAndArchived()
        {
            XmppClientConnection other = Connect(XmppTests.Other, XmppTests.Password);
            // Opens a pane for agent "1002" bound to the colleague's full jid.
            m_Display.add_ChatToolForm("1002", m_Colleague);
            UcChatTool pane = Pane(m_Colleague);
            string text = "hello" + Guid.NewGuid().ToString("N");
            Type(pane, text);
            Message sent = WaitFor<Message>(m => m.Body == text);
            Assert.NotNull(sent);
            // The sent message must carry FaqMessageType "ChatMessage".
            Assert.Equal("ChatMessage", sent.GetAttribute("FaqMessageType"));
            // Enter alone does not send while Ctrl+Enter is set.
            ExRichTextBox box = Get<ExRichTextBox>(pane, "rtx_InfoDisp");
            box.Text = "not yet";
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
            // The text is still there, so the plain Enter was not taken as a send.
            Assert.Equal("not yet", box.Text);

            Message reply = new Message(AgsConnection.CurrentAgsConnection.MyJid, MessageType.chat, "answered");
            reply.From = m_Colleague;
            // The reply is fed straight into ReceiveInfo rather than through the server; it must
            // land in the same pane, found by its From jid, which then shows both sides.
            m_Display.ReceiveInfo(reply, PresenceType.available, null, false);
            Assert.Same(pane, Pane(reply.From));
            Assert.Contains(text, pane.DocumentText);
            Assert.Contains("answered", pane.DocumentText);

            // Read back as the history does: the first page tells the count, the last page holds the newest.
            string me = AgsConnection.CurrentAgsConnection.MyJid.Bare;
            // Polled because the archive may trail the send; the page-1 call fills pages with the
            // count, e.g. 3, and page 3 is read next.
            Assert.True(Pump(() =>
            {
                int pages = 0;
                DataAssembly.AgentToAgent.GetChatContent(me, m_Colleague.Bare, 1, ref pages);
                return DataAssembly.AgentToAgent.GetChatContent(me, m_Colleague.Bare, pages, ref pages).Contains(text);
            }, 10000));
        }

        [Fact]
        public void APickedFaceIsSentAsItsCodeAndShownAsItsPicture()
        {
            Connect(XmppTests.Other, XmppTests.Password);
            m_Display.add_ChatToolForm("1002", m_Colleague);
            UcChatTool pane = Pane(m_Colleague);
            // Clicking the face button opens Frm_Face; Single fails if none or more than one is
            // open.
            Raise(Get<SimpleButton>(pane, "btnFace"), "OnClick", EventArgs.Empty);
            Frm_Face faces = Application.OpenForms.OfType<Frm_Face>().Single();
            Control first = Get<FlowLayoutPanel>(faces, "flpFaces").Controls[0];
            Raise(first, "OnClick", EventArgs.Empty);
            // Picking the first face writes its code "/wx" into the input box, not a picture.
            Assert.Equal("/wx", Get<ExRichTextBox>(pane, "rtx_InfoDisp").Text);
            Type(pane, "/wx");
            Assert.NotNull(WaitFor<Message>(m => m.Body == "/wx"));
            // The code goes out as text but the pane renders it as Face\1.png under AppPath.
            Assert.Contains("src='" + Util.AppPath + "Face\\1.png'", pane.DocumentText);
        }

        [Fact]
        public void ACutAreaIsSentAsAPicture()
        {
            Connect(XmppTests.Other, XmppTests.Password);
            m_Display.add_ChatToolForm("1002", m_Colleague);
            UcChatTool pane = Pane(m_Colleague);
            // The button asks the server whether the colleague is online, then shows the screen to cut from.
            Raise(Get<SimpleButton>(pane, "sbtn_UCT_CutImg"), "OnClick", EventArgs.Empty);
            Frm_CutScreen cut = Application.OpenForms.OfType<Frm_CutScreen>().Single();
            // Dragging from (10,10) to (60,40) marks a 50 by 30 area; mouse-up puts the picture
            // into the box and closes the cut form.
            Raise(cut, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Raise(cut, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 40, 0));
            ExRichTextBox box = Get<ExRichTextBox>(pane, "rtx_InfoDisp");
            Assert.True(box.IsContainsImage());
            Assert.True(cut.IsDisposed);
            Raise(Get<SimpleButton>(pane, "sbtn_UCT_SendInfo"), "OnClick", EventArgs.Empty);
            // The picture message is told apart by "sender_name" in its body; its Value holds the
            // file name, which must exist under AppPath, the user name and cutPic, and appear in
            // the pane.
            Message pic = WaitFor<Message>(m => m.Body != null && m.Body.Contains("sender_name"));
            Assert.NotNull(pic);
            string file = pic.Value;
            Assert.True(System.IO.File.Exists(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\cutPic\\" + file));
            Assert.Contains(file, pane.DocumentText);
        }

        [Fact]
        public void TheTextIsSwitchedToTraditionalAndBackAndTranslated()
        {
            m_Display.add_ChatToolForm("1002", m_Colleague);
            UcChatTool pane = Pane(m_Colleague);
            ExRichTextBox box = Get<ExRichTextBox>(pane, "rtx_InfoDisp");
            SimpleButton shape = Get<SimpleButton>(pane, "sbtn_UCT_shape");
            box.Text = "你好，谢谢";
            // Each click of sbtn_UCT_shape switches the box between simplified and traditional
            // characters, so a second click restores the text.
            Raise(shape, "OnClick", EventArgs.Empty);
            Assert.Equal("你好，謝謝", box.Text);
            Raise(shape, "OnClick", EventArgs.Empty);
            Assert.Equal("你好，谢谢", box.Text);

            ComboBoxEdit translation = Get<ComboBoxEdit>(pane, "comboBoxEdit_Translation");
            // Item 0 of the translation box replaces the text with an English one, and item 2
            // brings back the original.
            translation.SelectedIndex = 0;
            Assert.Equal("hello ， thank you", box.Text);
            translation.SelectedIndex = 2;
            Assert.Equal("你好，谢谢", box.Text);
        }

        [Fact]
        public void ASupervisorGetsTheWatchedChatUntilItStops()
        {
            Connect(XmppTests.Other, XmppTests.Password);
            // A second account, "100_800", whose connection receives the supervision copies.
            Connect("100_800", "service");
            Jid boss = new Jid("100_800@localhost/test");
            m_Display.add_ChatToolForm("1002", m_Colleague);
            UcChatTool pane = Pane(m_Colleague);
            m_Display.StartSupervise(m_Colleague, boss);
            Type(pane, "watched");
            // While supervision is on, each sent message is copied to the supervisor as an IQ with
            // FaqIqType "SuperviseChat", the text in cont and the watched jid in userJid.
            IQ copy = WaitFor<IQ>(iq => iq.GetAttribute("FaqIqType") == "SuperviseChat");
            Assert.NotNull(copy);
            Assert.Contains("watched", copy.GetAttribute("cont"));
            Assert.Equal(m_Colleague.ToString(), copy.GetAttribute("userJid"));

            m_Display.StopSupervise(m_Colleague, boss);
            // Cleared so no copy sent before StopSupervise can satisfy the check below.
            lock (m_Got) m_Got.Clear();
            Type(pane, "private");
            Assert.NotNull(WaitFor<Message>(m => m.Body == "private"));
            // Checked only after the colleague has received the message.
            lock (m_Got) Assert.DoesNotContain(m_Got.OfType<IQ>(), iq => iq.GetAttribute("FaqIqType") == "SuperviseChat");
        }

        [Fact]
        public void ALeadersForcedTransferClosesThePaneAndTellsTheUser()
        {
            Connect(XmppTests.Other, XmppTests.Password);
            Jid user = new Jid(XmppTests.Other + "@localhost/test");
            m_Display.add_ChatToolForm("1002", user);
            // Typing in the last pane: the focus goes back to the emptied tabs when it closes.
            Assert.True(Get<ExRichTextBox>(Pane(user), "rtx_InfoDisp").Focus());
            // The transfer sends a "TransferAgent_Up" IQ naming 1003 as the new agent, closes the
            // pane and shows a message box, which the timer answers and records.
            m_Display.SendHistoryToAgent(user, new Jid("1003_100_800@localhost"));
            IQ told = WaitFor<IQ>(iq => iq.GetAttribute("FaqIqType") == "TransferAgent_Up");
            Assert.NotNull(told);
            Assert.Equal("1003_100_800@localhost", told.GetAttribute("TransferAgent"));
            Assert.Null(Pane(user));
            Assert.Contains(m_Dialogs, d => d.Contains("组长坐席强行转接"));
        }
    }
}
