/*
 * Checks the Model element types. Values set on an Agent or a ServiceRequest must survive being
 * written as XML and parsed again. Agent's accessors must follow fixed rules for missing, repeated
 * and malformed values. ReadBack serialises an element and parses it with agsXMPP's Document,
 * which yields the Model type only when the element types are registered; the constructor
 * therefore runs InitConnection first. Agent values pass through Move: FieldToElement before
 * writing, ElementToField after reading.
 */
using System;
using agsXMPP;
using agsXMPP.Xml.Dom;
using Model;
using Xunit;

namespace Tests
{
    [Collection("AgsConnection")]
    public class ModelTests
    {
        // The program registers the Model's element types where it sets up its connection.
        public ModelTests() { IxdaVia.AgsConnection.CurrentAgsConnection.InitConnection(); }

        /// <summary>
        /// Writes the element to text, parses it, and asserts that the root is exactly T. A root of
        /// any other type fails the IsType check.
        /// </summary>
        private static T ReadBack<T>(Element e) where T : Element
        {
            Document doc = new Document();
            doc.LoadXml(e.ToString());
            return Assert.IsType<T>(doc.RootElement);
        }

        [Fact]
        public void AgentWrittenAsXmlIsReadBackWithItsValues()
        {
            Agent agent = new Agent();
            agent.CompanyID = 42;
            // The nick holds characters XML must escape, so the round trip checks the escaping as
            // well.
            agent.NickName = "小王 <&>";
            agent.IsAdmin = true;
            agent.Role = Role.LeaderAgent;
            agent.ServiceJid = new Jid("1_42@127.0.0.1/ServiceAdmin");
            agent.AgentPhoto = new byte[] { 1, 2, 3 };
            agent.Department = new DeptEntity { DeptName = "售后", DepartID = 7 };
            agent.Duty = new Duty { DutyName = "组长" };
            agent.Jid = new Jid("3_42@127.0.0.1");
            // Copies the field values into the element before it is written. After parsing,
            // ElementToField copies them back.
            agent.Move(MoveType.FieldToElement);

            Agent back = ReadBack<Agent>(agent);
            back.Move(MoveType.ElementToField);

            Assert.Equal(42, back.CompanyID);
            Assert.Equal("小王 <&>", back.NickName);
            Assert.True(back.IsAdmin);
            Assert.Equal(Role.LeaderAgent, back.Role);
            Assert.Equal("1_42", back.ServiceJid.User);
            Assert.Equal("ServiceAdmin", back.ServiceJid.Resource);
            Assert.Equal(new byte[] { 1, 2, 3 }, back.AgentPhoto);
            Assert.Equal("售后", back.Department.DeptName);
            Assert.Equal(7, back.Department.DepartID);
            Assert.Equal("组长", back.Duty.DutyName);
            Assert.Equal("3_42@127.0.0.1", back.Jid.ToString());
            // The Jid is still read back above, though the element has no Jid tag.
            Assert.False(back.HasTag("Jid"));
        }

        [Fact]
        public void AgentRulesForMissingValues()
        {
            Agent agent = new Agent();
            Assert.Null(agent.AgentPhoto);
            // An empty AgentPhoto tag reads as null, the same as having no tag at all.
            agent.SetTag("AgentPhoto", "");
            Assert.Null(agent.AgentPhoto);
            Assert.Equal(Role.Unsigned, agent.Role);
            Assert.Null(agent.Duty);

            // A department set twice is kept once.
            agent.Department = new DeptEntity { DeptName = "A" };
            agent.Department = new DeptEntity { DeptName = "B" };
            // Setting Department a second time replaces the child element instead of adding
            // another.
            Assert.Single(agent.SelectElements<DeptEntity>());
            Assert.Equal("B", agent.Department.DeptName);
        }

        [Fact]
        public void AgentsCompareByNickName()
        {
            Agent a = new Agent { NickName = "a" };
            Agent b = new Agent { NickName = "b" };
            Assert.True(a.CompareTo(b) < 0);
            Assert.Equal(0, a.CompareTo(new Agent { NickName = "a" }));
            // CompareTo on an agent that has no NickName throws NullReferenceException, and the
            // test pins that behaviour.
            Assert.Throws<NullReferenceException>(() => new Agent().CompareTo(a));
        }

        [Fact]
        public void ServiceRequestKeepsItsIdAndReadsAMalformedOneAsEmpty()
        {
            Guid id = Guid.NewGuid();
            ServiceRequest request = new ServiceRequest(id) { Subject = "退货", Priority = 3 };
            ServiceRequest back = ReadBack<ServiceRequest>(request);
            Assert.Equal(id, back.RequestID);
            Assert.Equal("退货", back.Subject);
            Assert.Equal(3, back.Priority);

            // An unparsable RequestID reads as Guid.Empty rather than throwing.
            back.SetTag("RequestID", "not a guid");
            Assert.Equal(Guid.Empty, back.RequestID);
        }
    }
}
