// Shared part of the web stand-ins of the chat desk (OnlineService.asmx, AgentReports.asmx,
// WebChatInvite.asmx, OnlineServiceURL.ashx): what they keep under $AGENT_STUBS_RUN/web, the web
// visitors on the site, their leave-words, the sessions agents served, the customers' cards and
// the sessions' assessments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

/// <summary>A visitor browsing the site (the invitation list); State 0 browsing, 1 refused, 2 invited, 3 in a session.</summary>
public class WebUserInfo
{
    public string WebUserID; public string VisitorsID; public string InviterJid; public int State; public string Title; public string Url;
    public string IP; public string City; public int Count; public DateTime AddDatetime; public DateTime LastRequestTime;
    public string Company; public string Words;
}

/// <summary>A word a visitor left for the agents.</summary>
public class LeaveWord
{
    public string ID; public string CompanyID; public string AssignAgentJID; public string Name; public string Topic; public string Contents;
    public DateTime STime; public int operatetype; public string AgentResponseTime = ""; public string ResponseText = ""; public string City; public string IP;
    public string Email; public string Tel; public string IM; public string AssignType = "0"; public string AgentReceiveTime = "";
}

/// <summary>A session an agent took (AgentResponse), ended by EndWebService.</summary>
public class WebSession
{
    public string RequestID; public string AgentID; public string AgentJID; public string WebClientID; public DateTime BeginTime; public DateTime? EndTime;
    public bool Overtime; public DateTime? AssessmentTime; public string Subject; public int Typet; public string Memo; public string CompanyID;
}

/// <summary>A customer's card.</summary>
public class WebUser
{
    public int Id; public string Uid; public string UserName; public string NikeName; public int Sex; public string Tel; public string Mobile; public string Qq;
    public string Msn; public string Skype; public string Email; public string Company; public string Province; public string Country; public string City;
    public string Address; public string Site; public int Typet; public string Memo; public string AgentJID; public int CompanyID;
}

/// <summary>An agent's assessment of a session.</summary>
public class ServiceAssessment
{
    public string RequestId; public string Uid; public string Subject; public int Type; public string AgentAcc; public string Memo; public DateTime AssessmentTime; public int CompanyID;
}

/// <summary>A request as DCService.asmx keeps it (its file, read here for the visitor's id).</summary>
[XmlType("Service_Request")]
public class StoredRequest
{
    public string UserId; public string RequestID; public int IsArchive; public DateTime RequestTime; public DateTime ResponseTime;
    public string WaitTime; public string ServiceTime; public string RequestStr; public string AgentJID; public string Subject;
}

public static class Desk
{
    public const string SigningKey = "YOUR_SIGNING_KEY", ServiceKey = "YOUR_SERVICE_KEY";

    static string Plain(string id) { return (id ?? "").Replace("-", "").ToLowerInvariant(); }

    /// <summary>The visitor's customer id (the linkManID of the request's logon info), "" when it has none.</summary>
    public static string WebClientOf(string requestId)
    {
        StoredRequest r = Store.Load<StoredRequest>("ServiceRequest").FirstOrDefault(x => Plain(x.RequestID) == Plain(requestId));
        if (r == null || string.IsNullOrEmpty(r.RequestStr)) return "";
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(r.RequestStr);
        foreach (XmlNode n in doc.GetElementsByTagName("linkManID")) return n.InnerText;
        return "";
    }

    /// <summary>Changes the session of the request (made if missing) and keeps it.</summary>
    public static void Session(string requestId, Action<WebSession> change)
    {
        List<WebSession> all = Store.Load<WebSession>("WebSessions");
        WebSession s = all.FirstOrDefault(x => Plain(x.RequestID) == Plain(requestId));
        if (s == null)
        {
            s = new WebSession { RequestID = Plain(requestId), BeginTime = DateTime.Now, WebClientID = WebClientOf(requestId) };
            all.Add(s);
        }
        change(s);
        Store.Save("WebSessions", all);
    }
}
