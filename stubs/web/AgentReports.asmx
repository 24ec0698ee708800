<%@ WebService Language="C#" Class="AgentReportsService" %>
// Stand-in for the product's agent-report web service (EPR.Data AgentReports): the leave-words
// assigned to an agent within a time, as the table the leave-word list reads (OnlineServiceURL.ashx
// keeps them as the site's pages leave them). A bad signature answers nothing.
using System;
using System.Data;
using System.Linq;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class AgentReportsService : WebService
{
    [WebMethod]
    public DataSet QueryLeavewordByJID(string CompanyID, DateTime BeginTime, DateTime EndTime, string AgentJID, string TimeStamp, string Hash)
    {
        if (Store.Md5(CompanyID + AgentJID + TimeStamp + Desk.ServiceKey) != Hash) return null;
        DataTable t = new DataTable("Leaveword");
        foreach (string c in new[] { "ID", "Name", "Topic", "Contents", "STime", "AssignAgentJID", "operatetype", "AgentResponseTime", "ResponseText",
                                     "City", "IP", "Email", "Tel", "IM", "AssignType", "AgentReceiveTime" })
            t.Columns.Add(c);
        string agent = (AgentJID ?? "").Split('/')[0].ToLowerInvariant();
        foreach (LeaveWord w in Store.Load<LeaveWord>("LeaveWords").Where(w => w.CompanyID == CompanyID && (w.AssignAgentJID ?? "").Split('/')[0].ToLowerInvariant() == agent
                 && w.STime >= BeginTime && w.STime <= EndTime))
            t.Rows.Add(w.ID, w.Name, w.Topic, w.Contents, w.STime.ToString(), w.AssignAgentJID, w.operatetype.ToString(), w.AgentResponseTime, w.ResponseText,
                       w.City, w.IP, w.Email, w.Tel, w.IM, w.AssignType, w.AgentReceiveTime);
        DataSet ds = new DataSet();
        ds.Tables.Add(t);
        return ds;
    }
}
