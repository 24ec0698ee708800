<%@ WebService Language="C#" Class="OnlineServiceService" %>
// Stand-in for the product's online-service web service (EPR.Data OnlineService, also Assessment):
// a company's invite points (the invitation a site shows its visitors). A new point answers "0#<id>", a
// change or deletion "0"; a bad signature "-99". The chat desk's calls (App_Code/Desk.cs keeps
// their data): an agent taking a request (AgentResponse, type 0) begins a session, a transfer
// (DivertService) hands it on; leave-words are read and answered; the sessions of an agent or of a
// customer, with their assessments; the customers' cards, listed by page, kept and deleted.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

public class InvitePoints
{
    public int InvitePointID; public int CompanyID; public string ProjectName; public string InvitePointsName; public string Description;
    public int AutoShow; public int ShowWaitTime; public string Words; public string PicURL; public int RefuseToDo; public int ACDtype;
    public string Skill; public int AgentID;
}

[WebService(Namespace = "http://tempuri.org/")]
public class OnlineServiceService : WebService
{
    const string Key = "YOUR_SIGNING_KEY";

    static bool Signed(string text, string hash) { return Store.Md5(text + Key) == hash; }

    [WebMethod]
    public string CreateInvitePoints(int CompanyID, string ProjectName, string InvitePointsName, string Description, int AutoShow, int ShowWaitTime, string Words, string PicURL, int RefuseToDo, int ACDtype, string Skill, int AgentID, string Hash)
    {
        if (!Signed(CompanyID + ProjectName + InvitePointsName, Hash)) return "-99";
        List<InvitePoints> points = Store.Load<InvitePoints>("InvitePoints");
        InvitePoints p = new InvitePoints { InvitePointID = points.Select(x => x.InvitePointID).DefaultIfEmpty(0).Max() + 1, CompanyID = CompanyID, InvitePointsName = InvitePointsName };
        Fill(p, ProjectName, Description, AutoShow, ShowWaitTime, Words, PicURL, RefuseToDo, ACDtype, Skill, AgentID);
        points.Add(p);
        Store.Save("InvitePoints", points);
        return "0#" + p.InvitePointID;
    }

    [WebMethod]
    public string ModifyInvitePoints(int InvitePointID, int CompanyID, string ProjectName, string Description, int AutoShow, int ShowWaitTime, string Words, string PicURL, int RefuseToDo, int ACDtype, string Skill, int AgentID, string Hash)
    {
        if (!Signed(InvitePointID.ToString() + CompanyID + ProjectName, Hash)) return "-99";
        List<InvitePoints> points = Store.Load<InvitePoints>("InvitePoints");
        InvitePoints p = points.FirstOrDefault(x => x.InvitePointID == InvitePointID && x.CompanyID == CompanyID);
        if (p == null) return "-1";
        Fill(p, ProjectName, Description, AutoShow, ShowWaitTime, Words, PicURL, RefuseToDo, ACDtype, Skill, AgentID);
        Store.Save("InvitePoints", points);
        return "0";
    }

    static void Fill(InvitePoints p, string ProjectName, string Description, int AutoShow, int ShowWaitTime, string Words, string PicURL, int RefuseToDo, int ACDtype, string Skill, int AgentID)
    {
        p.ProjectName = ProjectName; p.Description = Description; p.AutoShow = AutoShow; p.ShowWaitTime = ShowWaitTime; p.Words = Words;
        p.PicURL = PicURL; p.RefuseToDo = RefuseToDo; p.ACDtype = ACDtype; p.Skill = Skill; p.AgentID = AgentID;
    }

    [WebMethod]
    public InvitePoints[] SelInvitePoints(int CompanyID, string Hash)
    {
        if (!Signed(CompanyID.ToString(), Hash)) return null;
        return Store.Load<InvitePoints>("InvitePoints").Where(x => x.CompanyID == CompanyID).ToArray();
    }

    [WebMethod]
    public string DelInvitePoints(int InvitePointID, int CompanyID, string Hash)
    {
        if (!Signed(InvitePointID.ToString() + CompanyID, Hash)) return "-99";
        List<InvitePoints> points = Store.Load<InvitePoints>("InvitePoints");
        if (points.RemoveAll(x => x.InvitePointID == InvitePointID && x.CompanyID == CompanyID) == 0) return "-1";
        Store.Save("InvitePoints", points);
        return "0";
    }

    static bool Stamped(string text, string hash) { return Store.Md5(text + Key) == hash; }

    [WebMethod]
    public string ReceiveWebRequest(string CompanyID, string AgentId, string RequestId, string TimeStamp, string Hash)
    {
        return Stamped(CompanyID + AgentId + RequestId + TimeStamp, Hash) ? "0" : "-99";
    }

    [WebMethod]
    public string AgentResponse(string CompanyID, string AgentId, string RequestId, int Type, string TimeStamp, string Hash)
    {
        if (!Stamped(CompanyID + AgentId + RequestId + Type + TimeStamp, Hash)) return "-99";
        if (Type == 0) Desk.Session(RequestId, s => { s.AgentID = AgentId; s.CompanyID = CompanyID; s.BeginTime = DateTime.Now; });
        return "0";
    }

    [WebMethod]
    public string DivertService(string RequestId, string FromJID, string ToJID, string Memo, string TimeStamp, string Hash)
    {
        if (!Stamped(RequestId + FromJID + ToJID + Memo + TimeStamp, Hash)) return "-99";
        Desk.Session(RequestId, s => s.AgentJID = ToJID);
        return "0";
    }

    static string LeaveWordDo(string LID, Action<LeaveWord> change)
    {
        List<LeaveWord> all = Store.Load<LeaveWord>("LeaveWords");
        LeaveWord w = all.FirstOrDefault(x => x.ID == LID);
        if (w == null) return "-1";
        change(w);
        Store.Save("LeaveWords", all);
        return "0";
    }

    [WebMethod]
    public string ReceiveLeaveWord(string LID, string AgentJID, string TimeStamp, string Hash)
    {
        if (!Stamped(LID + AgentJID + TimeStamp, Hash)) return "-99";
        return LeaveWordDo(LID, w => { w.AssignAgentJID = AgentJID; w.AgentReceiveTime = DateTime.Now.ToString(); });
    }

    [WebMethod]
    public string ReadLeaveword(string LID, string Hash)
    {
        if (!Signed(LID, Hash)) return "-99";
        return LeaveWordDo(LID, w => w.operatetype = 1);
    }

    [WebMethod]
    public string ReplyLeaveWord(string LID, string ResponseText, string TimeStamp, string Hash)
    {
        if (!Stamped(LID + ResponseText + TimeStamp, Hash)) return "-99";
        return LeaveWordDo(LID, w => { w.ResponseText = ResponseText; w.AgentResponseTime = DateTime.Now.ToString(); });
    }

    [WebMethod]
    public string ReceiveServiceFeedback(string CompanyID, string RequestID, string Evaluate, string Email, string Tel, string Description, string TimeStamp, string Hash)
    {
        if (!Stamped(CompanyID + RequestID + Evaluate + Email + Tel + Description + TimeStamp, Hash)) return "-99";
        Desk.Session(RequestID, s => s.Memo = Evaluate + " " + Description);
        return "0";
    }

    static SessionList[] Sessions(Func<WebSession, bool> which, int HasDate, DateTime? BDate, DateTime? EDate)
    {
        List<ServiceAssessment> assessed = Store.Load<ServiceAssessment>("Assessments");
        return Store.Load<WebSession>("WebSessions").Where(which)
            .Where(s => HasDate == 0 || (s.BeginTime >= BDate && s.BeginTime <= EDate))
            .Select(s =>
            {
                ServiceAssessment a = assessed.LastOrDefault(x => (x.RequestId ?? "").Replace("-", "").ToLowerInvariant() == s.RequestID);
                return new SessionList { RequestID = s.RequestID, BeginTime = s.BeginTime, EndTime = s.EndTime, WebClientID = s.WebClientID, AgentID = s.AgentID,
                    AssessmentTime = a == null ? (DateTime?)null : a.AssessmentTime, Subject = a == null ? null : a.Subject, Typet = a == null ? 0 : a.Type, Memo = a == null ? s.Memo : a.Memo };
            }).ToArray();
    }

    [WebMethod]
    public SessionList[] QuerySessionRecordsByAgent(string AgentID, int HasDate, [System.Xml.Serialization.XmlElement(IsNullable = true)] DateTime? BDate, [System.Xml.Serialization.XmlElement(IsNullable = true)] DateTime? EDate, string TimeStamp, string Hash)
    {
        if (!Stamped(AgentID + TimeStamp, Hash)) return null;
        return Sessions(s => s.AgentID == AgentID, HasDate, BDate, EDate);
    }

    [WebMethod]
    public SessionList[] QuerySessionRecordsByWebClient(string WebClientID, int CompanyID, int HasDate, [System.Xml.Serialization.XmlElement(IsNullable = true)] DateTime? BDate, [System.Xml.Serialization.XmlElement(IsNullable = true)] DateTime? EDate, string TimeStamp, string Hash)
    {
        if (!Stamped(WebClientID + CompanyID + TimeStamp, Hash)) return null;
        return Sessions(s => s.WebClientID == WebClientID, HasDate, BDate, EDate);
    }

    static bool Serviced(string text, string time, string hash) { return Store.Md5(text + time + Desk.ServiceKey) == hash; }

    [WebMethod]
    public WebUser[] QueryWebUserList(int CompanyID, int PageIndex, int PageSize, ref int PageCount, string TimeStamp, string Hash)
    {
        if (!Serviced(CompanyID.ToString(), TimeStamp, Hash)) return null;
        List<WebUser> all = Store.Load<WebUser>("WebUsers").Where(w => w.CompanyID == CompanyID).ToList();
        PageCount = Math.Max(1, (all.Count + PageSize - 1) / Math.Max(PageSize, 1));
        return all.Skip((Math.Max(PageIndex, 1) - 1) * PageSize).Take(PageSize).ToArray();
    }

    [WebMethod]
    public WebUser QueryWebUser(string Uid, int CompanyID, string TimeStamp, string Hash)
    {
        if (!Serviced(Uid + CompanyID, TimeStamp, Hash)) return null;
        return Store.Load<WebUser>("WebUsers").FirstOrDefault(w => w.Uid == Uid && w.CompanyID == CompanyID);
    }

    [WebMethod]
    public int DelWebUser(string Uid, int CompanyID, string TimeStamp, string Hash)
    {
        if (!Serviced(Uid + CompanyID, TimeStamp, Hash)) return -99;
        List<WebUser> all = Store.Load<WebUser>("WebUsers");
        int n = all.RemoveAll(w => w.Uid == Uid && w.CompanyID == CompanyID);
        Store.Save("WebUsers", all);
        return n;
    }

    /// <summary>Keeps a customer's card: a new one, or the changes to the card of its Uid.</summary>
    [WebMethod]
    public int ModifyWebUser(WebUser User, string TimeStamp, string Hash)
    {
        if (User == null || !Serviced(User.Uid + User.CompanyID, TimeStamp, Hash)) return -99;
        List<WebUser> all = Store.Load<WebUser>("WebUsers");
        int at = all.FindIndex(w => w.Uid == User.Uid && w.CompanyID == User.CompanyID);
        if (at < 0) { User.Id = all.Select(w => w.Id).DefaultIfEmpty(0).Max() + 1; all.Add(User); }
        else { User.Id = all[at].Id; all[at] = User; }
        Store.Save("WebUsers", all);
        return 0;
    }

    /// <summary>Keeps an agent's assessment of a session.</summary>
    [WebMethod]
    public int AddServiceAssessment(ServiceAssessment Assessment, string TimeStamp, string Hash)
    {
        if (Assessment == null || !Serviced(Assessment.RequestId + Assessment.CompanyID, TimeStamp, Hash)) return -99;
        List<ServiceAssessment> all = Store.Load<ServiceAssessment>("Assessments");
        all.Add(Assessment);
        Store.Save("Assessments", all);
        return 0;
    }
}

public class SessionList
{
    public string RequestID; public DateTime? BeginTime; public DateTime? EndTime; public DateTime? AssessmentTime; public string Content; public string WebClientID;
    public bool IsTranslated; public string Subject; public int Typet; public string Memo; public string AgentID;
}
