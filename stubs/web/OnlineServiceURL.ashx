<%@ WebHandler Language="C#" Class="OnlineServiceURL" %>
// Stand-in for the product's online-service page (EPR.Data OnlineServiceURL), called with ?m=<name>:
// what the client sends (EndWebService, ResponseOvertime, ModifyInviteLog; signed with the client's
// key, "-101" when the hash is wrong) and what the site's pages send for their visitors (Visit: a
// visitor on a page, shown in the agents' invitation list; Leave: the visitor left; Refuse: the
// visitor refused the invitation, answering who invited; LeaveWord: a word left for an agent,
// answering its id). "0" when done, "-1" when there is nothing to change.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

public class OnlineServiceURL : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        HttpRequest r = context.Request;
        context.Response.ContentType = "text/plain";
        context.Response.Write(Answer(r));
    }

    static bool Signed(HttpRequest r, params string[] names)
    {
        return Store.Md5(string.Concat(names.Select(n => r[n])) + Desk.SigningKey) == r["Hash"];
    }

    static string Answer(HttpRequest r)
    {
        switch (r["m"])
        {
            case "EndWebService":
                if (!Signed(r, "RequestID", "From", "CloseType", "TimeStamp")) return "-101";
                Desk.Session(r["RequestID"], s => s.EndTime = DateTime.Now);
                return "0";
            case "ResponseOvertime":
                if (!Signed(r, "RequestID", "AgJID")) return "-101";
                Desk.Session(r["RequestID"], s => { s.Overtime = true; s.AgentJID = r["AgJID"]; });
                return "0";
            case "ModifyInviteLog":
            {
                if (!Signed(r, "CompanyID", "AgentJID", "InviteState")) return "-101";
                string[] ids = (r["VisitorsIDList"] ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
                List<WebUserInfo> all = Store.Load<WebUserInfo>("Visitors");
                int state;
                int.TryParse(r["InviteState"], out state);
                int n = 0;
                foreach (WebUserInfo v in all.Where(v => ids.Contains(v.VisitorsID) || ids.Contains(v.WebUserID))) { v.State = state; v.InviterJid = r["AgentJID"]; n++; }
                Store.Save("Visitors", all);
                return n > 0 ? "0" : "-1";
            }
            case "Visit":
            {
                List<WebUserInfo> all = Store.Load<WebUserInfo>("Visitors");
                WebUserInfo v = all.FirstOrDefault(x => x.WebUserID == r["WebUserID"]);
                if (v == null) all.Add(v = new WebUserInfo { WebUserID = r["WebUserID"], AddDatetime = DateTime.Now });
                v.VisitorsID = r["VisitorsID"] ?? v.WebUserID; v.Company = r["CompanyID"]; v.Title = r["Title"]; v.Url = r["Url"];
                v.IP = r["IP"]; v.City = r["City"]; v.Count++; v.LastRequestTime = DateTime.Now;
                Store.Save("Visitors", all);
                return "0";
            }
            case "Leave":
            {
                List<WebUserInfo> all = Store.Load<WebUserInfo>("Visitors");
                int n = all.RemoveAll(x => x.WebUserID == r["WebUserID"]);
                Store.Save("Visitors", all);
                return n > 0 ? "0" : "-1";
            }
            case "Refuse":
            {
                List<WebUserInfo> all = Store.Load<WebUserInfo>("Visitors");
                WebUserInfo v = all.FirstOrDefault(x => x.WebUserID == r["WebUserID"] && !string.IsNullOrEmpty(x.InviterJid));
                if (v == null) return "-1";
                v.State = 1;
                Store.Save("Visitors", all);
                return v.InviterJid;
            }
            case "LeaveWord":
            {
                List<LeaveWord> all = Store.Load<LeaveWord>("LeaveWords");
                LeaveWord w = new LeaveWord { ID = Guid.NewGuid().ToString("N"), CompanyID = r["CompanyID"], AssignAgentJID = r["AgentJID"], Name = r["Name"],
                    Topic = r["Topic"], Contents = r["Contents"], STime = DateTime.Now, City = r["City"], IP = r["IP"], Email = r["Email"], Tel = r["Tel"] };
                all.Add(w);
                Store.Save("LeaveWords", all);
                return w.ID;
            }
        }
        return "-1";
    }
}
