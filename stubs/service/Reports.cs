// Group reports (part of the service stand-in, ServiceHost.cs): the leader's report window sends
// GRP_REPORT (an IQ of type result, as the client sends it) with an AgentReportCriteria child (the
// agents' numbers, the period, the report type); the answer is an HTML table, as the IQ's text,
// computed from the sessions the service keeps: per agent its presence now, the sessions that began
// in the period and the lines said in them.
using System;
using System.Linq;
using System.Security;
using System.Text;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;

static partial class ServiceHost
{
    static void RegisterReports()
    {
        ResultRequests.Add("GRP_REPORT");
        IqHandlers["GRP_REPORT"] = iq =>
        {
            Element criteria = iq.SelectSingleElement("AgentReportCriteria");
            if (criteria == null) return null;
            DateTime start = DateTime.Parse(criteria.GetTag("DateStart")), end = DateTime.Parse(criteria.GetTag("DateEnd")).AddDays(1);
            string type = criteria.GetAttribute("ReportType");
            StringBuilder html = new StringBuilder("<html><body><h3>" + SecurityElement.Escape(type) + " " + start.ToString("yyyy-MM-dd") + " - " + end.AddDays(-1).ToString("yyyy-MM-dd") + "</h3><table border=1><tr><th>座席</th><th>状态</th><th>会话数</th><th>消息数</th></tr>");
            foreach (Element no in criteria.SelectElements("AgentNo"))
            {
                string prefix = no.Value + "_";
                var sessions = Sessions.Where(s => s.Agent.StartsWith(prefix) && s.Start >= start && s.Start < end).ToList();
                bool online = Online.Keys.Any(k => k.StartsWith(prefix));
                html.Append("<tr><td>" + SecurityElement.Escape(no.Value) + "</td><td>" + (online ? "在线" : "离线") + "</td><td>" + sessions.Count + "</td><td>" + sessions.Sum(s => s.Messages.Count) + "</td></tr>");
            }
            IQ answer = new IQ(IqType.result);
            answer.Value = html.Append("</table></body></html>").ToString();
            return answer;
        };
    }
}
