<%@ WebService Language="C#" Class="IMData" %>
// Stand-in for the product's chat and service-request archive (EPR.Data DCService): keeps what the
// client saves and answers its queries from it. Pages hold 10 messages, oldest first.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Xml;

public class IMAgent2Agent { public string FromJID; public string ToJID; public string Content; public DateTime Time; }
public class IMAgent2MYG { public string BindJID; public string OtherOneIM; public int IMType; public string Content; public string Sender; public DateTime Time; }
public class IMAgent2QQ { public string BindJID; public string BindQQ; public string OtherOneQQ; public string Content; public string Sender; public DateTime Time; }
public class QQGroupMsg { public string GroupId; public string BindQQ; public string SendQQ; public string Content; public DateTime Time; }
// Skype chats and calls: the client only reads them (no save is called), so these lists stay as they are given.
public class IMAgent2Skype { public string BindJID; public string BindSkype; public string OtherOneSkype; public string Content; public DateTime Time; }
public class Call_Skype { public string BindJID; public string MySkype; public string FromSkype; public string Call_Type; public DateTime CallStartDateTime; public DateTime CallEndDateTime; }
public enum IMTypes { MSN, GTALK, YAHOO }
public class IMAgent2WebClient { public string RequestID; public string AgentJID; public string WebClientJID; public string Content; }

public class Service_Request
{
    public string UserId; public string RequestID; public int IsArchive; public DateTime RequestTime; public DateTime ResponseTime;
    public string WaitTime; public string ServiceTime; public string RequestStr; public string AgentJID; public string Subject;
}

[WebService(Namespace = "http://tempuri.org/")]
public class IMData : WebService
{
    const string ChatKey = "SERVICE_KEY_PLACEHOLDER", RequestKey = "YOUR_SERVICE_KEY", QQKey = "YOUR_WEBSERVICE_TOKEN";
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

    /// <summary>Keeps a message of an agent's IM (MSN, GTalk, Yahoo), QQ or web-visitor chat when the key is right.</summary>
    static void Keep<T>(string list, T msg, string key, string rightKey)
    {
        if (key != rightKey) return;
        List<T> all = Store.Load<T>(list);
        all.Add(msg);
        Store.Save(list, all);
    }

    /// <summary>The kept messages that match, a page of them, when the key is right.</summary>
    static T[] Find<T>(string list, Func<T, bool> match, int pageIndex, string key, string rightKey, out int pageCount, out int result)
    {
        pageCount = 0;
        result = key == rightKey ? 0 : -1;
        return result != 0 ? null : Page(Store.Load<T>(list).Where(match).ToList(), pageIndex, out pageCount);
    }

    [WebMethod]
    public void SaveMsgA2M(IMAgent2MYG msg, string key) { msg.Time = DateTime.Now; Keep("A2M", msg, key, RequestKey); }

    [WebMethod]
    public IMAgent2MYG[] QueryMsgA2M_IM(string bindJid, string otherIM, int pageIndex, string key, out int pageCount, out int result)
    {
        return Find<IMAgent2MYG>("A2M", m => Bare(m.BindJID) == Bare(bindJid) && Bare(m.OtherOneIM) == Bare(otherIM), pageIndex, key, RequestKey, out pageCount, out result);
    }

    [WebMethod]
    public void SaveMsgA2Q(IMAgent2QQ msg, string key) { msg.Time = DateTime.Now; Keep("A2Q", msg, key, QQKey); }

    [WebMethod]
    public IMAgent2QQ[] QueryMsgA2Q_IM(string bindJid, string bindQQ, string otherQQ, int pageIndex, string key, out int pageCount, out int result)
    {
        return Find<IMAgent2QQ>("A2Q", m => Bare(m.BindJID) == Bare(bindJid) && m.BindQQ == bindQQ && m.OtherOneQQ == otherQQ, pageIndex, key, QQKey, out pageCount, out result);
    }

    [WebMethod]
    public void SaveMsgA2W(IMAgent2WebClient msg, string key) { Keep("A2W", msg, key, RequestKey); }

    /// <summary>The whole conversation of a web visitor's request.</summary>
    [WebMethod]
    public string QueryMsgA2W_AllContent(string requestId, string key, out int result)
    {
        result = key == RequestKey ? 0 : -1;
        if (result != 0) return null;
        return string.Concat(Store.Load<IMAgent2WebClient>("A2W").Where(m => RequestKeyOf(m.RequestID) == RequestKeyOf(requestId)).Select(m => m.Content).ToArray());
    }

    /// <summary>A page of a web visitor's request's conversation (its messages carry no time: the dates are not asked).</summary>
    [WebMethod]
    public IMAgent2WebClient[] QueryMsg_A2W_RequestID(string P_RequestID, string P_BeginTime, string P_EndTime, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key)
    {
        P_ErrorCode = P_Key == RequestKey ? 0 : -1;
        if (P_ErrorCode != 0) return null;
        return Page(Store.Load<IMAgent2WebClient>("A2W").Where(m => RequestKeyOf(m.RequestID) == RequestKeyOf(P_RequestID)).ToList(), P_PageIndex, out P_PageCount);
    }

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

    /// <summary>Whether a message of the given time and text falls in the dates (an empty or bad date is no bound) and holds the keyword.</summary>
    static bool Matches(DateTime time, string content, string begin, string end, string keyword)
    {
        DateTime b, e;
        return (!DateTime.TryParse(begin, out b) || time >= b) && (!DateTime.TryParse(end, out e) || time <= e)
            && (string.IsNullOrEmpty(keyword) || (content ?? "").Contains(keyword));
    }

    /// <summary>The IM contacts an agent has chatted with, one message each.</summary>
    [WebMethod]
    public IMAgent2MYG[] QueryA2MList_BindJID(string P_BindJID, ref int P_ErrorCode, string P_Key)
    {
        P_ErrorCode = P_Key == RequestKey ? 0 : -1;
        return P_ErrorCode != 0 ? null : Store.Load<IMAgent2MYG>("A2M").Where(m => Bare(m.BindJID) == Bare(P_BindJID)).GroupBy(m => Bare(m.OtherOneIM)).Select(g => g.First()).ToArray();
    }

    /// <summary>A page of an agent's chat with an IM contact of the network (the kept IMType counts from 1).</summary>
    [WebMethod]
    public IMAgent2MYG[] QueryMsg_A2M_BindJID_IMType_OtherIM(string P_BindJID, IMTypes P_IMType, string P_OtherIM, string P_BeginTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key)
    {
        return Find<IMAgent2MYG>("A2M", m => Bare(m.BindJID) == Bare(P_BindJID) && m.IMType - 1 == (int)P_IMType && Bare(m.OtherOneIM) == Bare(P_OtherIM)
            && Matches(m.Time, m.Content, P_BeginTime, P_EndTime, P_KeyWord), P_PageIndex, P_Key, RequestKey, out P_PageCount, out P_ErrorCode);
    }

    /// <summary>The QQ contacts of an agent's bound QQ numbers, one message each.</summary>
    [WebMethod]
    public IMAgent2QQ[] QueryQQList_BindJID(string P_BindJID, ref int P_ErrorCode, string P_Key)
    {
        P_ErrorCode = P_Key == QQKey ? 0 : -1;
        return P_ErrorCode != 0 ? null : Store.Load<IMAgent2QQ>("A2Q").Where(m => Bare(m.BindJID) == Bare(P_BindJID)).GroupBy(m => m.BindQQ + "/" + m.OtherOneQQ).Select(g => g.First()).ToArray();
    }

    [WebMethod]
    public IMAgent2QQ[] QueryMsg_A2Q_BindJID_BindQQ_OtherQQ(string P_BindJID, string P_BindQQ, string P_OtherQQ, string P_BeginTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key)
    {
        return Find<IMAgent2QQ>("A2Q", m => Bare(m.BindJID) == Bare(P_BindJID) && m.BindQQ == P_BindQQ && m.OtherOneQQ == P_OtherQQ
            && Matches(m.Time, m.Content, P_BeginTime, P_EndTime, P_KeyWord), P_PageIndex, P_Key, QQKey, out P_PageCount, out P_ErrorCode);
    }

    [WebMethod]
    public int SaveGroupMsg(string P_GroupId, string P_BindQQ, string P_SendQQ, string P_Content, string P_Key)
    {
        if (P_Key != QQKey) return -1;
        Keep("QQGroup", new QQGroupMsg { GroupId = P_GroupId, BindQQ = P_BindQQ, SendQQ = P_SendQQ, Content = P_Content, Time = DateTime.Now }, P_Key, QQKey);
        return 0;
    }

    /// <summary>The QQ groups a bound QQ number has messages of.</summary>
    [WebMethod]
    public string[] QueryGroupListByQQ(string P_BindQQ, ref int P_ErrorCode, string P_Key)
    {
        P_ErrorCode = P_Key == QQKey ? 0 : -1;
        return P_ErrorCode != 0 ? null : Store.Load<QQGroupMsg>("QQGroup").Where(m => m.BindQQ == P_BindQQ).Select(m => m.GroupId).Distinct().ToArray();
    }

    [WebMethod]
    public string[] QueryGroupMsg(string P_BindQQ, string P_GroupId, string P_StartTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key)
    {
        QQGroupMsg[] page = Find<QQGroupMsg>("QQGroup", m => m.BindQQ == P_BindQQ && m.GroupId == P_GroupId && Matches(m.Time, m.Content, P_StartTime, P_EndTime, P_KeyWord),
            P_PageIndex, P_Key, QQKey, out P_PageCount, out P_ErrorCode);
        return page == null ? null : page.Select(m => m.Content).ToArray();
    }

    [WebMethod]
    public IMAgent2Skype[] QuerySkypeList_BindJID(string P_BindJID, ref int P_ErrorCode, string P_Key)
    {
        P_ErrorCode = P_Key == RequestKey ? 0 : -1;
        return P_ErrorCode != 0 ? null : Store.Load<IMAgent2Skype>("A2S").Where(m => Bare(m.BindJID) == Bare(P_BindJID)).ToArray();
    }

    [WebMethod]
    public IMAgent2Skype[] QueryMsg_A2S_BindJID_BindSkype_OtherSkype(string P_BindJID, string P_BindSkype, string P_OtherSkype, string P_BeginTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key)
    {
        return Find<IMAgent2Skype>("A2S", m => Bare(m.BindJID) == Bare(P_BindJID) && m.BindSkype == P_BindSkype && m.OtherOneSkype == P_OtherSkype
            && Matches(m.Time, m.Content, P_BeginTime, P_EndTime, P_KeyWord), P_PageIndex, P_Key, RequestKey, out P_PageCount, out P_ErrorCode);
    }

    [WebMethod]
    public Call_Skype[] QueryMsg_CallSkype_BindJID_MySkype_FromSkype(string P_BindJID, string P_MySkype, string P_FromSkype, string P_BeginTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key)
    {
        return Find<Call_Skype>("CallSkype", m => Bare(m.BindJID) == Bare(P_BindJID) && m.MySkype == P_MySkype && m.FromSkype == P_FromSkype
            && Matches(m.CallStartDateTime, m.Call_Type, P_BeginTime, P_EndTime, P_KeyWord), P_PageIndex, P_Key, RequestKey, out P_PageCount, out P_ErrorCode);
    }
}
