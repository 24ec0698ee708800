/*
 * Checks the archive calls behind DataAssembly against the locally started servers. An
 * agent-to-agent chat is saved and found again on its last page, and a service request is written
 * and read back. Login checks and rights are answered for a known account and not for an unknown
 * one. Each instance starts the servers and then sets up the shared connection before any archive
 * call.
 */
using System;
using System.Threading;
using agsXMPP;
using DataHandler;
using DataHandler.Handler;
using Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so this class, DeskTests and
    /// EmailTests take turns on the one shared connection.
    /// </summary>
    [Collection("AgsConnection")]
    public class DataHandlerTests
    {
        public DataHandlerTests()
        {
            Servers.Start();
            // The program sets its connection up (and with it the element types) before it uses the archive.
            IxdaVia.AgsConnection.CurrentAgsConnection.InitConnection();
        }

        [Fact]
        public void AnAgentToAgentChatIsSavedAndQueriedBack()
        {
            string me = "1001_100_800@localhost", other = "1002_100_800@localhost";
            // A new Guid makes the text unique, so a match can only come from this save and not
            // from chats kept by earlier runs.
            string text = "<p>" + Guid.NewGuid() + "</p>";
            DataAssembly.AgentToAgent.SaveChatContent(new ChatContent(DateTime.Now, text, new Jid(other), new Jid(me + "/Phone")));

            string found = "";
            // The save may reach the archive later, so the test polls up to 50 times at 100 ms,
            // about five seconds, and stops as soon as the text is found.
            for (int i = 0; i < 50 && !found.Contains(text); i++)
            {
                Thread.Sleep(100);
                int pages = 0;
                // This first call only fills pages through the ref argument; the second call then
                // reads that last page, where the newest line is expected.
                DataAssembly.AgentToAgent.GetChatContent(other, me, 1, ref pages);
                found = DataAssembly.AgentToAgent.GetChatContent(other, me, pages, ref pages);
            }
            Assert.Contains(text, found);
            int none = 0;
            // The keyword overload returns an empty string when no line matches.
            Assert.Equal("", DataAssembly.AgentToAgent.GetChatContent(other, me, "no such words", 1, ref none));
        }

        [Fact]
        public void CheckLoginKnowsTheAccounts()
        {
            Assert.Equal("0#1001", DataAssembly.ServerUrlHandler.CheckLogin("1001_100_800@localhost"));
            Assert.Equal("-1", DataAssembly.ServerUrlHandler.CheckLogin("9999_100_800@localhost"));
        }

        [Fact]
        public void AServiceRequestIsUpdatedAndReadBack()
        {
            Guid id = Guid.NewGuid();
            ServiceRequest request = new ServiceRequest(id) { Subject = "退货", AgentJid = new Jid("1001_100_800@localhost") };
            DataAssembly.Request.UpdateRequest(id.ToString(), "0", DateTime.Now.ToString(), "5", "60", request.ToString());

            ServiceRequest back = DataAssembly.Request.GetServiceRequest(id.ToString());
            Assert.Equal(id, back.RequestID);
            Assert.Equal("退货", back.Subject);
            Assert.Equal("60", DataAssembly.Request.GetHistoryRecoed(id.ToString()).ServerTimeLong);
            Assert.Null(DataAssembly.Request.GetServiceRequest(""));
        }

        [Fact]
        public void RightsAreLookedUpForAKnownAccountOnly()
        {
            RightsOperation rights = new RightsOperation();
            rights.GetRight("1001_100_800@localhost/Phone");
            Assert.True(rights.HaveUseUCDesk());
            rights.GetRight("9999_100_800@localhost");
            Assert.False(rights.HaveUseUCDesk());
        }
    }
}
