using System;
using System.Collections;
using System.Linq;
using System.Threading;
using agsXMPP;
using agsXMPP.protocol.client;
using IxdaVia;
using Model;
using Xunit;

namespace Tests
{
    [Collection("AgsConnection")]
    public class XmppTests
    {
        public const string User = "1001_100_800", Other = "1002_100_800", Password = "123456";

        /// <summary>
        /// xunit builds a new instance for every test, so Servers.Start runs before each one.
        /// </summary>
        public XmppTests() { Servers.Start(); }

        /// <summary>The program's connection, logged in as the first test account.</summary>
        public static AgsConnection LogIn()
        {
            AgsConnection con = AgsConnection.CurrentAgsConnection;
            con.InitConnection();
            Assert.True(con.Login("localhost", "127.0.0.1", 5222, User, Password, false, 10, XmppResourseType.Phone));
            return con;
        }

        private static bool WaitFor(Func<bool> done)
        {
            // Polls up to 100 times, 100 ms apart, which is about ten seconds, then checks once
            // more. It returns false if the condition never held.
            for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(100);
            return done();
        }

        [Fact]
        public void LogsInAndRefusesAWrongPassword()
        {
            AgsConnection con = AgsConnection.CurrentAgsConnection;
            con.InitConnection();
            bool loggedIn = false, refused = false;
            // The handlers are kept in locals so the finally block can remove them; otherwise they
            // would stay on the singleton and fire in later tests.
            AgsConnection.LoginOk ok = s => loggedIn = true;
            AgsConnection.UserPassWordErrorHandler error = (s, e) => refused = true;
            con.OnLoginOk += ok;
            con.OnUserPassWordError += error;
            try
            {
                Assert.False(con.Login("localhost", "127.0.0.1", 5222, User, "wrong", false, 10, XmppResourseType.Phone));
                // This is checked right after Login returns, so the test expects the error event
                // to have fired before Login returned false.
                Assert.True(refused);
                Assert.False(loggedIn);

                // The connection is initialised again before the second attempt, as LogIn does
                // before every login.
                con.InitConnection();
                Assert.True(con.Login("localhost", "127.0.0.1", 5222, User, Password, false, 10, XmppResourseType.Phone));
                Assert.True(loggedIn);
                Assert.Equal("100_800", con.ServiceJid.User);
                Assert.Equal("ServiceAdmin", con.ServiceJid.Resource);
                Assert.Equal("800@localhost", con.PlatJid.ToString());
            }
            finally
            {
                con.OnLoginOk -= ok;
                con.OnUserPassWordError -= error;
            }
        }

        [Fact]
        public void AMessageFromAnotherAccountArrivesTyped()
        {
            AgsConnection con = LogIn();
            // Clearing the cache makes index 0 the message this test sends.
            con.MsgCache.Clear();

            XmppClientConnection other = new XmppClientConnection { Server = "localhost", ConnectServer = "127.0.0.1", Username = Other, Password = Password };
            ManualResetEvent ready = new ManualResetEvent(false);
            // The handler is attached before Open so the login signal cannot be missed.
            other.OnLogin += s => ready.Set();
            other.Open();
            Assert.True(ready.WaitOne(10000));

            Message msg = new Message(con.MyJid, MessageType.chat, "hello");
            // The custom child element is checked on arrival through SelectSingleElement, which
            // shows it comes back as a typed ServiceRequest.
            msg.AddChild(new ServiceRequest(Guid.NewGuid()) { Subject = "退货" });
            other.Send(msg);

            Assert.True(WaitFor(() => con.MsgCache.Count > 0));
            Message got = con.MsgCache[0];
            Assert.Equal(Other, got.From.User);
            Assert.Equal("hello", got.Body);
            Assert.Equal("退货", got.SelectSingleElement<ServiceRequest>().Subject);
            other.Close();
        }

        [Fact]
        public void PrivateGroupsAreSavedAndReadBack()
        {
            LogIn();
            Faq800RosterManager manager = new Faq800RosterManager();
            Hashtable groups = new Hashtable { { "1", "我的好友" }, { "2", "客户" } };
            Assert.True(manager.SynchSavePrivateGroups(groups));

            Hashtable read = null;
            // The groups arrive through this event, so the handler is attached before the request.
            manager.FaqGetPrivateGroupsSuccess += (s, h) => read = h;
            manager.GetPrivateGroups();
            Assert.True(WaitFor(() => read != null));
            Assert.Equal("我的好友", read["1"]);
            Assert.Equal("客户", read["2"]);
        }

        [Fact]
        public void LocalStoreFindsObjectsAlsoAfterReopening()
        {
            LogIn();
            FaqLocalDBHelper db = FaqLocalDBHelper.AccountManager;
            // A unique nickname keeps objects left by earlier runs from matching.
            string nick = "store" + Guid.NewGuid().ToString("N");
            Agent agent = new Agent { NickName = nick, Jid = new Jid("3_100_800@localhost") };
            db.StoreObject(agent);

            // The second round runs after Reset, so the agent must still be found once the store
            // is reopened.
            for (int round = 0; round < 2; round++)
            {
                Assert.Single(db.RetrieveObject<Agent>(a => a.NickName == nick));
                Db4objects.Db4o.Query.IQuery query = db.Query;
                // Constrains the private field _jid with Like against the user part of the stored
                // Jid.
                query.Descend("_jid").Constrain("3_100_800").Like();
                Assert.Contains(db.RetrieveObject<Agent>(query).Cast<Agent>(), a => a.NickName == nick);
                db.Reset();
            }
            db.DeleteObjects<Agent>(a => a.NickName == nick);
            Assert.Empty(db.RetrieveObject<Agent>(a => a.NickName == nick));
        }
    }
}
