<%@ WebService Language="C#" Class="WebSNSSInfo" %>
// Stand-in for the older version of the web-IM access point service (the setting screen of 024,
// one chat room per point, passed flat): the points, their room admins and the company's sites
// (the same sites as WSSNSSInfo.asmx, where they are added). An add answers "0#<id>", a change
// "0", a bad signature "-99".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

public class SNSSInfo { public int SNSSID; public int SiteID; public int CompanyID; public string Title; public string member; public int servicepoint; public int servicepointstyle; public int subpointstyle; public int sendinterval; public int sendnum; public string chatlogurl; public int style; public string SiteURL; public string RoomName; public string RoomTopic; public int MaxRoomPeople; public int RoomCount; public string RoomPassword; public string RoomCreateJID; public int RoomState; public int FriendState; public int SNSState; public int AnonymityInTo; public string Memo; }
public class SiteInfo { public int SiteID; public string SiteName; public string SiteURL; }
public class SiteRecord { public int CompanyID; public SiteInfo Site; }
public class SiteRoomRole { public int SNSSID; public string AdminJID; }

[WebService(Namespace = "http://tempuri.org/")]
public class WebSNSSInfo : WebService
{
    const string Key = "PLACEHOLDER_KEY";

    static bool Signed(string text, string hash) { return Store.Md5(text + Key) == hash; }

    [WebMethod]
    public SNSSInfo SelOneSNSSInfo(int SNSSID, int CompanyID, string Hash)
    {
        if (!Signed(SNSSID.ToString() + CompanyID, Hash)) return null;
        return Store.Load<SNSSInfo>("WebSNSSPoints").FirstOrDefault(p => p.SNSSID == SNSSID && p.CompanyID == CompanyID);
    }

    [WebMethod]
    public SiteInfo[] SelAllSiteInfo(int CompanyID, string Hash)
    {
        if (!Signed(CompanyID.ToString(), Hash)) return null;
        return Store.Load<SiteRecord>("SNSSSites").Where(s => s.CompanyID == CompanyID).Select(s => s.Site).ToArray();
    }

    [WebMethod]
    public string AddSNSSInfo(int CompanyID, int SiteID, string Title, string member, int servicepoint, int servicepointstyle, int subpointstyle, int sendinterval, int sendnum, string chatlogurl, int style, string SiteURL, string RoomName, string RoomTopic, int MaxRoomPeople, int RoomCount, string RoomPassword, string RoomCreateJID, int RoomState, int FriendState, int SNSState, int AnonymityInTo, string Memo, string Hash)
    {
        if (!Signed(CompanyID + RoomCreateJID, Hash)) return "-99";
        List<SNSSInfo> points = Store.Load<SNSSInfo>("WebSNSSPoints");
        SNSSInfo p = new SNSSInfo { SNSSID = points.Select(x => x.SNSSID).DefaultIfEmpty(0).Max() + 1, CompanyID = CompanyID, SiteID = SiteID };
        p.Title = Title; p.member = member; p.servicepoint = servicepoint; p.servicepointstyle = servicepointstyle; p.subpointstyle = subpointstyle; p.sendinterval = sendinterval; p.sendnum = sendnum; p.chatlogurl = chatlogurl; p.style = style; p.SiteURL = SiteURL; p.RoomName = RoomName; p.RoomTopic = RoomTopic; p.MaxRoomPeople = MaxRoomPeople; p.RoomCount = RoomCount; p.RoomPassword = RoomPassword; p.RoomCreateJID = RoomCreateJID; p.RoomState = RoomState; p.FriendState = FriendState; p.SNSState = SNSState; p.AnonymityInTo = AnonymityInTo; p.Memo = Memo;
        points.Add(p);
        Store.Save("WebSNSSPoints", points);
        return "0#" + p.SNSSID;
    }

    [WebMethod]
    public string ModifySNSSInfo(int SNSSID, int SiteID, int CompanyID, string Title, string member, int servicepoint, int servicepointstyle, int subpointstyle, int sendinterval, int sendnum, string chatlogurl, int style, string SiteURL, string RoomName, string RoomTopic, int MaxRoomPeople, int RoomCount, string RoomPassword, string RoomCreateJID, int RoomState, int FriendState, int SNSState, int AnonymityInTo, string Memo, string Hash)
    {
        if (!Signed(SNSSID.ToString() + CompanyID, Hash)) return "-99";
        List<SNSSInfo> points = Store.Load<SNSSInfo>("WebSNSSPoints");
        SNSSInfo p = points.FirstOrDefault(x => x.SNSSID == SNSSID && x.CompanyID == CompanyID);
        if (p == null) return "-1";
        p.SiteID = SiteID;
        p.Title = Title; p.member = member; p.servicepoint = servicepoint; p.servicepointstyle = servicepointstyle; p.subpointstyle = subpointstyle; p.sendinterval = sendinterval; p.sendnum = sendnum; p.chatlogurl = chatlogurl; p.style = style; p.SiteURL = SiteURL; p.RoomName = RoomName; p.RoomTopic = RoomTopic; p.MaxRoomPeople = MaxRoomPeople; p.RoomCount = RoomCount; p.RoomPassword = RoomPassword; p.RoomCreateJID = RoomCreateJID; p.RoomState = RoomState; p.FriendState = FriendState; p.SNSState = SNSState; p.AnonymityInTo = AnonymityInTo; p.Memo = Memo;
        Store.Save("WebSNSSPoints", points);
        return "0";
    }

    [WebMethod]
    public SiteRoomRole[] SelRoomAdmin(int SNSSID, int CompanyID, string Hash)
    {
        if (!Signed(SNSSID.ToString() + CompanyID, Hash)) return null;
        return Store.Load<SiteRoomRole>("WebSNSSAdmins").Where(a => a.SNSSID == SNSSID).ToArray();
    }

    [WebMethod]
    public string AddRoomAdmin(int SNSSID, int CompanyID, string AdminJID, string Hash)
    {
        SiteRoomRole[] current = SelRoomAdmin(SNSSID, CompanyID, Hash);
        return current == null ? "-99" : ModifyRoomAdmin(SNSSID, CompanyID, current.Select(a => a.AdminJID).Concat(new[] { AdminJID }).ToArray(), Hash);
    }

    /// <summary>Sets the point's whole admin list.</summary>
    [WebMethod]
    public string ModifyRoomAdmin(int SNSSID, int CompanyID, string[] AdminJID, string Hash)
    {
        if (AdminJID == null || !Signed(SNSSID.ToString() + CompanyID, Hash)) return "-99";
        List<SiteRoomRole> admins = Store.Load<SiteRoomRole>("WebSNSSAdmins");
        admins.RemoveAll(a => a.SNSSID == SNSSID);
        admins.AddRange(AdminJID.Distinct().Select(j => new SiteRoomRole { SNSSID = SNSSID, AdminJID = j }));
        Store.Save("WebSNSSAdmins", admins);
        return "0";
    }
}
