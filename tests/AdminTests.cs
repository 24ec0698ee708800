/*
 * Drives the administration data handlers directly against the servers started for the shared
 * AgsConnection collection. Each test creates a service point, web IM point with rooms, invite
 * point or rights group under Company, changes it, then reads it back through the same handler's
 * query to see the change. Nothing is cleaned up between runs, so names carry a random Guid
 * fragment to stay distinct. Handlers report success differently: a positive id, the string "0",
 * true, or a '#'-separated answer with the new id second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataHandler;
using DataHandler.SNSSInfoMan;
using Xunit;

namespace Tests
{
    /// <summary>The company's administration jobs, through the handlers the windows call.</summary>
    [Collection("AgsConnection")]
    public class AdminTests
    {
        /// <summary>
        /// Every record created here is filed under this company id, and the list queries below are
        /// filtered by it, so rows from earlier runs of the same tests can appear too.
        /// </summary>
        const int Company = 800;

        /// <summary>
        /// xUnit builds a new instance for every test, so the servers are started before each one.
        /// </summary>
        public AdminTests()
        {
            Servers.Start();
        }

        [Fact]
        public void AServicePointIsAddedEditedAndListed()
        {
            // An eight-hex-digit random suffix keeps the name apart from points left by earlier
            // runs.
            string name = "sp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var prm = new List<DataHandler.ServicePointManage.ServicePointParam> { new DataHandler.ServicePointManage.ServicePointParam { ParamName = "uid", ParamDescription = "用户" } };
            // A positive id means the point was stored; the same one-entry parameter list goes to
            // the modify call too.
            int id = DataAssembly.ServicePoint.AddServicePointURL(Company, "proj", name, "", "http://127.0.0.1/ws", "", 0, "", 0, false, false, 2, prm);
            Assert.True(id > 0);
            // Name and URL both change, so the list query can only match if the modify took
            // effect.
            Assert.Equal(0, DataAssembly.ServicePoint.ModifyServicePointURL(id, "proj", name + "x", "", "http://127.0.0.1/ws?p=" + id, "", 0, "", 0, false, false, 2, prm));
            Assert.Contains(DataAssembly.ServicePoint.QueryServicePoint(Company), p => p.PointID == id && p.PointName == name + "x");
            // Single also proves the modify kept exactly one parameter rather than adding a
            // second.
            Assert.Equal("uid", DataAssembly.ServicePoint.QueryPointParam(id).Single().ParamName);
        }

        [Fact]
        public void AWebImPointGetsRoomsInOrderAndLosesOne()
        {
            // The answer is a delimited string; GetResultArray splits it and index 1 holds the new
            // point's id.
            string added = DataAssembly.SNSSInfoHandler.AddSNSSInfo(new SNSSInfoBase { Companyid = Company, PointName = "im" + Guid.NewGuid() });
            int point = int.Parse(DataAssembly.GetResultArray(added)[1]);
            int[] rooms = new int[2];
            for (int i = 0; i < 2; i++)
            {
                string room = DataAssembly.SNSSInfoHandler.AddGroupRoom(new SubjectRoomBase { OwnerCompanyID = Company, RoomName = "room" + i });
                rooms[i] = int.Parse(DataAssembly.GetResultArray(room)[1]);
                // Room i gets order i at the point, so room0 (order 0) starts ahead of room1
                // (order 1).
                Assert.Equal("0", DataAssembly.SNSSInfoHandler.AddGroupRoomToAPoint(rooms[i], point, i, 1));
            }
            // Moving room0 to order 5 puts it behind room1's order 1, so the point now lists room1
            // then room0.
            Assert.Equal("0", DataAssembly.SNSSInfoHandler.ModiGroupRoomOrder(rooms[0], point, 5, 1));
            Assert.Equal(new[] { rooms[1], rooms[0] }, DataAssembly.SNSSInfoHandler.GetPointAllRoomInf(point).Select(r => r.ID));
            // Only the link to the point is removed: the company's room list still holds room1.
            Assert.Equal("0", DataAssembly.SNSSInfoHandler.DelGroupRoomFromAPoint(rooms[1], point));
            Assert.Equal("room0", DataAssembly.SNSSInfoHandler.GetPointAllRoomInf(point).Single().RoomName);
            Assert.Contains(DataAssembly.SNSSInfoHandler.GetEPAllGroupRooms(Company), r => r.ID == rooms[1]);
        }

        [Fact]
        public void TheOlderWebImScreenSavesAPointWithItsAdmins()
        {
            var ws = new SetSNSS.WebSNSSInfo.WSSNSSInfo();
            string jid = "1001_100_800@localhost";
            // The last argument signs the call with a hash of Company, the admin jid and
            // CommonPage.key concatenated in that order.
            string res = ws.AddSNSSInfo(Company, 1, "title", "", 0, 0, 0, 1, 100, "", 0, "http://site", "room", "topic", 10, 1, "", jid, 1, 0, 0, 1, "",
                SetSNSS.CommonPage.GetStrMd5(Company + jid + SetSNSS.CommonPage.key));
            // The answer is '#'-separated with the new point id second.
            int id = int.Parse(res.Split('#')[1]);
            // Calls on an existing point are signed with id, then Company, then the key; for id 57
            // the hashed text starts "57800".
            string hash = SetSNSS.CommonPage.GetStrMd5(id.ToString() + Company + SetSNSS.CommonPage.key);
            Assert.Equal("0", ws.ModifyRoomAdmin(id, Company, new[] { jid }, hash));
            Assert.Equal("room", ws.SelOneSNSSInfo(id, Company, hash).RoomName);
            Assert.Equal(jid, ws.SelRoomAdmin(id, Company, hash).Single().AdminJID);
        }

        [Fact]
        public void AnInvitePointIsAddedEditedAndDeleted()
        {
            var svc = DataAssembly.OnlineServiceHandler;
            // The answer is '#'-separated; the new invite point id is its second field.
            string res = svc.CreateInvitePoints(Company, "proj", "invite", "", 1, 5, "您好", "", 0, 0, "", 0);
            int id = int.Parse(res.Split('#')[1]);
            Assert.Equal("0", svc.ModifyInvitePoints(id, Company, "proj", "invite", "", 1, 9, "再见", "", 0, 0, "", 0));
            Assert.Equal("再见", svc.SelInvitePoints(Company).Single(p => p.InvitePointID == id).Words);
            Assert.Equal("0", svc.DelInvitePoints(id, Company));
            // The list may come back null once the company has no invite points, so null is
            // replaced by an empty array before the check.
            Assert.DoesNotContain(svc.SelInvitePoints(Company) ?? new DataHandler.OnlineService.InvitePoints[0], p => p.InvitePointID == id);
        }

        [Fact]
        public void ARightsGroupIsCreatedGivenRightsAndDeleted()
        {
            var rights = DataAssembly.RightsManage;
            // The group is added for account "100_800"; its id must exceed 1 because group 1 is
            // where the user is moved back at the end.
            int group = rights.AddGroup("100_800", "g" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Assert.True(group > 1);
            Assert.True(rights.UpdateGroupItems(group, new[] { "1009" }));
            Assert.Equal("1009", rights.QueryGroupRight(group).Single().RightItemId);
            // While 1002 belongs to the group, DelGroup returns false; it succeeds only after the
            // user is moved to group 1.
            Assert.True(rights.ChangUserRight("1002_100_800@localhost", group));
            Assert.Equal(1, rights.QueryUsersByGroupId(group));
            Assert.False(rights.DelGroup(group));
            Assert.True(rights.ChangUserRight("1002_100_800@localhost", 1));
            Assert.True(rights.DelGroup(group));
        }
    }
}
