<%@ WebService Language="C#" Class="WSSNSSInfo" %>
// Stand-in for the product's web-IM access point service (EP.Data SNSSInfo): a company's sites, its
// access points, its chat rooms and the rooms each point offers in order. Rooms shared by other
// companies are offered for import (ShareType 1: to the platform's customers, 2: to other sites).
// An add answers "0#<id>", a change "0", a bad signature "-99".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Xml.Serialization;

[XmlInclude(typeof(SNSSInfo))]
public class SNSSInfoBase
{
    public string PointName; public int Companyid; public string WebImDisplayName; public string ChatRoomDisplayName; public string ChatlogURL;
    public int SiteID; public string SiteURL; public DateTime Createtime; public int ChatRoomstate; public int WebIMState;
    public int DefaultActiveModule; public int DefaultShowType; public string MemberStr;
}
public class SNSSInfo : SNSSInfoBase { public int Snssid; public string JsCode; }
public class SiteInfo { public int SiteID; public string SiteName; public string SiteURL; }
public class SiteRecord { public int CompanyID; public SiteInfo Site; }
public class SiteRoomRole { public int ID; public int GroupRoomID; public string AdminJID; }
[XmlInclude(typeof(SubjectRoom))]
public class SubjectRoomBase
{
    public int OwnerCompanyID; public string RoomName; public string RoomPassword; public string RoomAddress; public int ShareType;
    public int MaxRoomPeople; public int RoomCount; public int RefType; public int RefID; public int RefCompanyID;
}
[XmlInclude(typeof(SubjectRoomInfReturn))]
public class SubjectRoom : SubjectRoomBase { public int ID; }
public class SubjectRoomInfReturn : SubjectRoom { public int SortNum; }
public class PointRoom { public int PointID; public int RoomID; public int SortNum; public int State; }
public class InfInPara { public object ClassA; public string Hash; }
public class InfOutPara { public int Result; public object ClassA; }
public class InfOutListPara { public int Result; public object[] List; }

[WebService(Namespace = "http://tempuri.org/")]
[XmlInclude(typeof(SNSSInfoBase))]
[XmlInclude(typeof(SubjectRoomBase))]
[XmlInclude(typeof(SiteRoomRole))]
public class WSSNSSInfo : WebService
{
    const string Key = "YOUR_SERVICE_KEY";
    const string Bad = "-99";

    static bool Signed(string text, string hash) { return Store.Md5(text + Key) == hash; }
    static InfOutListPara ListOf(IEnumerable<object> items) { return new InfOutListPara { Result = 0, List = items.ToArray() }; }
    static InfOutListPara Refused { get { return new InfOutListPara { Result = -99 }; } }
    static int Next(IEnumerable<int> ids) { return ids.DefaultIfEmpty(0).Max() + 1; }

    static SubjectRoom Copy(SubjectRoomBase from, SubjectRoom to)
    {
        to.OwnerCompanyID = from.OwnerCompanyID; to.RoomName = from.RoomName; to.RoomPassword = from.RoomPassword; to.RoomAddress = from.RoomAddress;
        to.ShareType = from.ShareType; to.MaxRoomPeople = from.MaxRoomPeople; to.RoomCount = from.RoomCount;
        to.RefType = from.RefType; to.RefID = from.RefID; to.RefCompanyID = from.RefCompanyID;
        return to;
    }

    // Access points.
    [WebMethod]
    public InfOutListPara GetEPAllSitePoint(int CompanyID, string Hash)
    {
        if (!Signed(CompanyID.ToString(), Hash)) return Refused;
        return ListOf(Store.Load<SNSSInfo>("SNSSPoints").Where(p => p.Companyid == CompanyID));
    }

    [WebMethod]
    public InfOutPara QueryAPointAllInfo(int SNSSID, string Hash)
    {
        if (!Signed(SNSSID.ToString(), Hash)) return new InfOutPara { Result = -99 };
        SNSSInfo point = Store.Load<SNSSInfo>("SNSSPoints").FirstOrDefault(p => p.Snssid == SNSSID);
        return new InfOutPara { Result = point == null ? -1 : 0, ClassA = point };
    }

    [WebMethod]
    public string AddSNSSInfo(SNSSInfoBase Info, string Hash)
    {
        if (Info == null || !Signed(Info.Companyid.ToString(), Hash)) return Bad;
        List<SNSSInfo> points = Store.Load<SNSSInfo>("SNSSPoints");
        SNSSInfo point = new SNSSInfo { Snssid = Next(points.Select(p => p.Snssid)) };
        foreach (var f in typeof(SNSSInfoBase).GetFields()) f.SetValue(point, f.GetValue(Info));
        point.Createtime = DateTime.Now;
        points.Add(point);
        Store.Save("SNSSPoints", points);
        return "0#" + point.Snssid;
    }

    [WebMethod]
    public string ModifySNSSInfo(SNSSInfo Info, string Hash)
    {
        if (Info == null || !Signed(Info.Snssid.ToString(), Hash)) return Bad;
        List<SNSSInfo> points = Store.Load<SNSSInfo>("SNSSPoints");
        int i = points.FindIndex(p => p.Snssid == Info.Snssid);
        if (i < 0) return "-1";
        points[i] = Info;
        Store.Save("SNSSPoints", points);
        return "0";
    }

    [WebMethod]
    public string DelSNSSInfo(int SNSSID, int CompanyID, string Hash)
    {
        if (!Signed(SNSSID.ToString() + CompanyID, Hash)) return Bad;
        List<SNSSInfo> points = Store.Load<SNSSInfo>("SNSSPoints");
        if (points.RemoveAll(p => p.Snssid == SNSSID && p.Companyid == CompanyID) == 0) return "-1";
        Store.Save("SNSSPoints", points);
        List<PointRoom> links = Store.Load<PointRoom>("SNSSPointRooms");
        links.RemoveAll(l => l.PointID == SNSSID);
        Store.Save("SNSSPointRooms", links);
        return "0";
    }

    // Sites.
    [WebMethod]
    public SiteInfo[] SelAllSiteInfo(int CompanyID, string Hash)
    {
        if (!Signed(CompanyID.ToString(), Hash)) return null;
        return Store.Load<SiteRecord>("SNSSSites").Where(s => s.CompanyID == CompanyID).Select(s => s.Site).ToArray();
    }

    [WebMethod]
    public string AddSiteInfo(int CompanyID, string SiteURL, string SiteName, string Hash)
    {
        if (!Signed(CompanyID.ToString(), Hash)) return Bad;
        List<SiteRecord> sites = Store.Load<SiteRecord>("SNSSSites");
        SiteInfo site = new SiteInfo { SiteID = Next(sites.Select(s => s.Site.SiteID)), SiteName = SiteName, SiteURL = SiteURL };
        sites.Add(new SiteRecord { CompanyID = CompanyID, Site = site });
        Store.Save("SNSSSites", sites);
        return "0#" + site.SiteID;
    }

    // Chat rooms.
    static List<SubjectRoom> Rooms() { return Store.Load<SubjectRoom>("SNSSRooms"); }

    [WebMethod]
    public InfOutListPara GetPointAllRoomInf(int SNSSID, string Hash)
    {
        if (!Signed(SNSSID.ToString(), Hash)) return Refused;
        List<SubjectRoom> rooms = Rooms();
        return ListOf(Store.Load<PointRoom>("SNSSPointRooms").Where(l => l.PointID == SNSSID).OrderBy(l => l.SortNum)
            .Select(l => new { l, r = rooms.FirstOrDefault(r => r.ID == l.RoomID) }).Where(x => x.r != null)
            .Select(x => { var s = (SubjectRoomInfReturn)Copy(x.r, new SubjectRoomInfReturn()); s.ID = x.r.ID; s.SortNum = x.l.SortNum; return (object)s; }));
    }

    [WebMethod]
    public InfOutListPara GetEpAllGroupRooms(int CompanyID, string Hash)
    {
        if (!Signed(CompanyID.ToString(), Hash)) return Refused;
        return ListOf(Rooms().Where(r => r.OwnerCompanyID == CompanyID && r.RefType == 0));
    }

    [WebMethod]
    public InfOutPara GetAGroupRoomAllInfo(int GroupRoomID, string Hash)
    {
        if (!Signed(GroupRoomID.ToString(), Hash)) return new InfOutPara { Result = -99 };
        SubjectRoom room = Rooms().FirstOrDefault(r => r.ID == GroupRoomID);
        return new InfOutPara { Result = room == null ? -1 : 0, ClassA = room };
    }

    [WebMethod]
    public string AddGroupRoom(InfInPara InPara)
    {
        SubjectRoomBase room = InPara == null ? null : InPara.ClassA as SubjectRoomBase;
        if (room == null || !Signed(room.OwnerCompanyID.ToString(), InPara.Hash)) return Bad;
        List<SubjectRoom> rooms = Rooms();
        SubjectRoom added = Copy(room, new SubjectRoom { ID = Next(rooms.Select(r => r.ID)) });
        if (added.RefType != 0) added.OwnerCompanyID = added.RefCompanyID;
        // The site's chat rooms, "<number>_<room id>_<company>@siteroom.localhost", end in its address.
        if (string.IsNullOrEmpty(added.RoomAddress)) added.RoomAddress = "_" + added.ID + "_" + added.OwnerCompanyID + "@siteroom.localhost";
        rooms.Add(added);
        Store.Save("SNSSRooms", rooms);
        return "0#" + added.ID;
    }

    [WebMethod]
    public string ModiGroupRoom(InfInPara InPara)
    {
        SubjectRoom room = InPara == null ? null : InPara.ClassA as SubjectRoom;
        if (room == null || !Signed(room.OwnerCompanyID.ToString(), InPara.Hash)) return Bad;
        List<SubjectRoom> rooms = Rooms();
        SubjectRoom kept = rooms.FirstOrDefault(r => r.ID == room.ID);
        if (kept == null) return "-1";
        Copy(room, kept);
        Store.Save("SNSSRooms", rooms);
        return "0";
    }

    static string Link(int GroupRoomID, int PointID, string Hash, Func<List<PointRoom>, bool> change)
    {
        if (!Signed(GroupRoomID.ToString(), Hash)) return Bad;
        List<PointRoom> links = Store.Load<PointRoom>("SNSSPointRooms");
        if (!change(links)) return "-1";
        Store.Save("SNSSPointRooms", links);
        return "0";
    }

    [WebMethod]
    public string AddGroupRoomToAPoint(int GroupRoomID, int PointID, int SortNum, int State, string Hash)
    {
        return Link(GroupRoomID, PointID, Hash, links =>
        {
            if (links.Any(l => l.PointID == PointID && l.RoomID == GroupRoomID)) return false;
            links.Add(new PointRoom { PointID = PointID, RoomID = GroupRoomID, SortNum = SortNum, State = State });
            return true;
        });
    }

    [WebMethod]
    public string ModiGroupRoomOrder(int GroupRoomID, int PointID, int SortNum, int State, string Hash)
    {
        return Link(GroupRoomID, PointID, Hash, links =>
        {
            PointRoom link = links.FirstOrDefault(l => l.PointID == PointID && l.RoomID == GroupRoomID);
            if (link == null) return false;
            link.SortNum = SortNum; link.State = State;
            return true;
        });
    }

    [WebMethod]
    public string DelGroupRoomFromAPoint(int GroupRoomID, int PointID, string Hash)
    {
        return Link(GroupRoomID, PointID, Hash, links => links.RemoveAll(l => l.PointID == PointID && l.RoomID == GroupRoomID) > 0);
    }

    [WebMethod]
    public InfOutListPara GetnorvitoGroupRoomList(int CompanyID, string Hash)
    {
        if (!Signed(CompanyID.ToString(), Hash)) return Refused;
        return ListOf(Rooms().Where(r => r.OwnerCompanyID != CompanyID && r.RefType == 0 && r.ShareType == 1));
    }

    [WebMethod]
    public InfOutListPara GetOtherSiteSharedGroupRoomList(int CompanyID, int PageNum, string Hash)
    {
        if (!Signed(CompanyID.ToString(), Hash)) return Refused;
        return ListOf(Rooms().Where(r => r.OwnerCompanyID != CompanyID && r.RefType == 0 && r.ShareType == 2).Skip(Math.Max(0, PageNum - 1) * 20).Take(20));
    }
}
