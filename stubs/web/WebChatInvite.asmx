<%@ WebService Language="C#" Class="WebChatInviteService" %>
// Stand-in for the product's web-chat invitation service (EPR.Data WebChatInvite): the visitors on
// a company's site (OnlineServiceURL.ashx keeps them as the site's pages report them) and an
// agent's invitation to one of them: "0" sent (the visitor is then being invited, state 2, and
// leaves the other agents' lists), "-1" invited by another agent already, "-2" the visitor left.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class WebChatInviteService : WebService
{
    [WebMethod]
    public WebUserInfo[] ShowUserList(string CompanyID, string TimeStamp, string Hash)
    {
        if (Store.Md5(CompanyID + TimeStamp + Desk.ServiceKey) != Hash) return null;
        return Store.Load<WebUserInfo>("Visitors").Where(v => v.Company == CompanyID).ToArray();
    }

    [WebMethod]
    public string InviteWebUser(string WebUserID, string CompanyID, string AgentJID, string AgentName, string Words, string TimeStamp, string Hash)
    {
        if (Store.Md5(WebUserID + CompanyID + AgentJID + TimeStamp + Desk.ServiceKey) != Hash) return "-99";
        List<WebUserInfo> all = Store.Load<WebUserInfo>("Visitors");
        WebUserInfo v = all.FirstOrDefault(x => x.WebUserID == WebUserID && x.Company == CompanyID);
        if (v == null) return "-2";
        if (!string.IsNullOrEmpty(v.InviterJid) && v.InviterJid != AgentJID) return "-1";
        v.State = 2;
        v.InviterJid = AgentJID;
        v.Words = Words;
        v.LastRequestTime = DateTime.Now;
        Store.Save("Visitors", all);
        return "0";
    }
}
