<%@ WebService Language="C#" Class="IMData" %>
// Stand-in for the product's chat and service-request archive (EPR.Data DCService): keeps what the
// client saves and answers its queries from it. Pages hold 10 messages, oldest first.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Xml;

public class IMAgent2Agent { public string FromJID; public string ToJID; public string Content; public DateTime Time; }

public class Service_Request
{
    public string UserId; public string RequestID; public int IsArchive; public DateTime RequestTime; public DateTime ResponseTime;
    public string WaitTime; public string ServiceTime; public string RequestStr; public string AgentJID; public string Subject;
}

[WebService(Namespace = "http://tempuri.org/")]
public class IMData : WebService
{
    const string ChatKey = "SERVICE_KEY_PLACEHOLDER", RequestKey = "YOUR_SERVICE_KEY";
    const int PageSize = 10;

    static string Bare(string jid) { return (jid ?? "").Split('/')[0].ToLowerInvariant(); }

    static T[] Page<T>(List<T> rows, int pageIndex, out int pageCount)
    {
        pageCount = (rows.Count + PageSize - 1) / PageSize;
        return rows.Skip((Math.Max(pageIndex, 1) - 1) * PageSize).Take(PageSize).ToArray();
    }

    [WebMethod]
    public void SaveMsgA2A(IMAgent2Agent msg, string key)
    {
        if (key != ChatKey) return;
        List<IMAgent2Agent> all = Store.Load<IMAgent2Agent>("A2A");
        msg.Time = DateTime.Now;
        all.Add(msg);
        Store.Save("A2A", all);
    }

    /// <summary>The messages between the two, either way, that hold the keyword and fall in the dates.</summary>
    static IMAgent2Agent[] QueryA2A(string myJid, string fromJid, string keyword, string begin, string end, int pageIndex, string key, out int pageCount, out int result)
    {
        pageCount = 0;
        result = key == ChatKey ? 0 : -1;
        if (result != 0) return null;
        DateTime b, e;
        bool hasBegin = DateTime.TryParse(begin, out b), hasEnd = DateTime.TryParse(end, out e);
        string me = Bare(myJid), other = Bare(fromJid);
        List<IMAgent2Agent> rows = Store.Load<IMAgent2Agent>("A2A").Where(m =>
            (Bare(m.FromJID) == me && Bare(m.ToJID) == other || Bare(m.FromJID) == other && Bare(m.ToJID) == me)
            && (string.IsNullOrEmpty(keyword) || (m.Content ?? "").Contains(keyword))
            && (!hasBegin || m.Time >= b) && (!hasEnd || m.Time <= e)).ToList();
        return Page(rows, pageIndex, out pageCount);
    }

    [WebMethod]
    public IMAgent2Agent[] QueryMsgA2A_JID(string myJid, string fromJid, int pageIndex, string key, out int pageCount, out int result)
    {
        return QueryA2A(myJid, fromJid, null, null, null, pageIndex, key, out pageCount, out result);
    }

    [WebMethod]
    public IMAgent2Agent[] QueryMsgA2A_Keyword(string myJid, string fromJid, string keyword, int pageIndex, string key, out int pageCount, out int result)
    {
        return QueryA2A(myJid, fromJid, keyword, null, null, pageIndex, key, out pageCount, out result);
    }

    [WebMethod]
    public IMAgent2Agent[] QueryMsgA2A_FromJID_ToJid_Date_KeyWord(string myJid, string fromJid, string beginTime, string endTime, string keyword, int pageIndex, string key, out int pageCount, out int result)
    {
        return QueryA2A(myJid, fromJid, keyword, beginTime, endTime, pageIndex, key, out pageCount, out result);
    }

    static string RequestKeyOf(string id) { return (id ?? "").Replace("-", "").ToLowerInvariant(); }

    /// <summary>Creates or updates the archived request; the agent and subject are read from its XML.</summary>
    [WebMethod]
    public void UpdateService_Request(string requestId, string isArchive, string responseTime, string waitTime, string serviceTime, string requestStr, string key)
    {
        if (key != RequestKey) return;
        List<Service_Request> all = Store.Load<Service_Request>("ServiceRequest");
        Service_Request r = all.FirstOrDefault(x => RequestKeyOf(x.RequestID) == RequestKeyOf(requestId));
        if (r == null)
        {
            r = new Service_Request { RequestID = requestId, RequestTime = DateTime.Now };
            all.Add(r);
        }
        int archive;
        r.IsArchive = int.TryParse(isArchive, out archive) ? archive : (isArchive == "true" ? 1 : 0);
        DateTime response;
        if (DateTime.TryParse(responseTime, out response)) r.ResponseTime = response;
        r.WaitTime = waitTime;
        r.ServiceTime = serviceTime;
        if (!string.IsNullOrEmpty(requestStr))
        {
            r.RequestStr = requestStr;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(requestStr);
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
            {
                if (n.LocalName == "AgentJid") r.AgentJID = n.InnerText;
                if (n.LocalName == "Subject") r.Subject = n.InnerText;
            }
        }
        Store.Save("ServiceRequest", all);
    }

    [WebMethod]
    public Service_Request QueryService_Request(string requestId, string key, out int result)
    {
        result = key == RequestKey ? 0 : -1;
        if (result != 0) return null;
        Service_Request r = Store.Load<Service_Request>("ServiceRequest").FirstOrDefault(x => RequestKeyOf(x.RequestID) == RequestKeyOf(requestId));
        if (r == null) result = 1;
        return r;
    }

    [WebMethod]
    public Service_Request[] QueryService_Request_NoArchive(string agentJid, string key, out int result)
    {
        result = key == RequestKey ? 0 : -1;
        if (result != 0) return null;
        return Store.Load<Service_Request>("ServiceRequest").Where(x => x.IsArchive == 0 && Bare(x.AgentJID) == Bare(agentJid)).ToArray();
    }
}
