/*
 * Sets up a group leader's report screen and sends report requests. The constructor fills a map
 * from report type to display name, and InitialReports turns each entry into a tab. ShowAgents
 * fills a tree list with the agents of one department, taken from the shared Util.AgentAll table.
 * SendReportType packs agent numbers, a date range and a report type into a criteria element,
 * sends it to the service JID and logs it. The date helpers give week and month bounds for
 * choosing that range.
 */
using System;
using System.Collections.Generic;
using Model;
using IxdaVia;
using agsXMPP.protocol.client;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;

namespace NorvoVik
{
    /// <summary>
    /// 组长级别的报表生成器
    /// </summary>
    public class OpLeaderReport
    {
        /// <summary>
        /// 报表类型和名称
        /// </summary>
        Dictionary<AgentReportCriteria.ReportType, String> m_reportTypes;
        
        /// <summary>
        /// 构造
        /// </summary>
        public OpLeaderReport()
        {
            m_reportTypes = new Dictionary<AgentReportCriteria.ReportType, String>();
            InitialReportList(m_reportTypes);
        }

        private void InitialReportList(Dictionary<AgentReportCriteria.ReportType, String> list)
        {
            // Dictionary.Add throws on a repeated key, so each report type can have only one tab.
            list.Add(AgentReportCriteria.ReportType.ATTEND, "出席");
            list.Add(AgentReportCriteria.ReportType.SERVICE, "服务质量");
            list.Add(AgentReportCriteria.ReportType.PERFORMANCE, "绩效");
        }

        public void InitialReports(XtraTabControl tc)
        {
            try
            {
                // Each tab's Name is the enum member's name and its Text is the display name. Any
                // exception is swallowed, which keeps the tabs added before the failure.
                foreach(AgentReportCriteria.ReportType type in m_reportTypes.Keys)
                {
                    String name = m_reportTypes[type];
                    XtraTabPage tp = new XtraTabPage();
                    tp.Text = name;
                    tp.Name = type.ToString();
                    tc.TabPages.Add(tp);
                }
            }
            catch
            {
            }
        }

        public void ShowAgents(String gName, TreeList tList)
        {
            try
            {
                // Clearing first lets ShowAgents be called again for another group without
                // duplicating rows.
                tList.ClearNodes();
                Agent user = Util.MyUser;

                string name = "", role ="";
                if (user.Department.DeptName.Equals(gName))
                {
                    name = user.Jid.User.Substring(0, user.Jid.User.IndexOf('_', 0));
                    role = "";
                    if (user.Role == Role.LEADER)
                        role = "组长座席";
                    else
                        role = "普通座席";
                }

                AgentStatus agent;
                TreeListNode tn;
                foreach (String key in Util.AgentAll.Keys)
                {
                    agent = (AgentStatus)Util.AgentAll[key];

                    if (agent == null)
                        continue;

                    if (agent.DeptName.Equals(gName))
                    {
                        // The number shown is the JID user part before the first underscore, so
                        // "1001_x" becomes "1001". With no underscore, IndexOf gives -1 and
                        // Substring throws, and the catch then ends the whole listing.
                        name = agent.AgentJid.User.Substring(0, agent.AgentJid.User.IndexOf('_', 0));
                        role = "";
                        if (agent.Role == Role.LEADER)
                            role = "组长座席";
                        else
                            role = "普通座席";
                        // Columns are number, nickname, group, skill and role. Image index 13
                        // marks an available presence and 16 marks any other.
                        if (agent.PresenceType == PresenceType.available)
                            tn = tList.AppendNode(new object[] { name, agent.NickName, gName, agent.Skill, role }, -1, 13, -1, 13);
                        else
                            tn = tList.AppendNode(new object[] { name, agent.NickName, gName, agent.Skill, role }, -1, 16, -1, 16);

                        // The tag keeps the full JID user part, including the text after the
                        // underscore that the visible column drops.
                        tn.Tag = agent.AgentJid.User;
                    }
                }
            }
            catch
            {
            }
        }

        public void SendReportType(List<string> alist, AgentReportCriteria.ReportType rtype, DateTime bdt, DateTime edt)
        {
            AgentReportCriteria arc = new AgentReportCriteria();
            foreach(String no in alist)
            {
                arc.AddAgentNo(no);
            }
            arc.DateStart = bdt;
            arc.DateEnd = edt;
            arc.Type = rtype;

            // The custom attribute is named after the FaqIqType type and holds GRP_REPORT, which
            // marks this IQ as a group report request.
            IQ iqReport = new IQ(IqType.result);
            iqReport.GenerateId();
            iqReport.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.GRP_REPORT.ToString());
            iqReport.AddChild(arc);
            iqReport.To = AgsConnection.CurrentAgsConnection.ServiceJid;
            AgsConnection.CurrentAgsConnection.Send(iqReport);
            Util.WriterLog(System.DateTime.Now.ToString() + "生成报表，条件：" + iqReport.ToString(), "报表.log");
        }

        /// <summary>
        /// 获取某日期当前星期的第一天
        /// </summary>
        public DateTime FirstDateOfWeek(DateTime someDate)
        {
            // Weeks start on Monday here. Sunday (0) becomes 6, so a Wednesday (3) goes back 2
            // days to Monday, and the time of day is kept.
            int weekNow = Convert.ToInt32(someDate.DayOfWeek) - 1;
            if (weekNow == -1)
                weekNow = 6;
            TimeSpan ts = new System.TimeSpan(weekNow, 0, 0, 0);
            return someDate.Subtract(ts);
        }

        /// <summary>
        /// 获取某日期当前星期的最后一天
        /// </summary>
        public DateTime LastDateOfWeek(DateTime someDate)
        {
            int weekNow = Convert.ToInt32(someDate.DayOfWeek);

            // Sunday stays at 0, so it is its own week end. A Wednesday (3) moves ahead 4 days to
            // Sunday.
            if (weekNow != 0)
                weekNow = 7 - weekNow;
            int diffday = weekNow;
            TimeSpan ts = new System.TimeSpan(diffday, 0, 0, 0);
            return someDate.Add(ts);
        }

        /// <summary>
        /// 获取指定日期当前月的第一天
        /// </summary>
        public DateTime FirstDateOfMonth(DateTime someDate)
        {
            // For day 15 this adds -14 days and reaches the 1st. The time of day is kept.
            return someDate.AddDays(1 - someDate.Day);
        }

        /// <summary>
        /// 获取指定日期当前月的最后一天
        /// </summary>
        public DateTime LastDateOfMonth(DateTime someDate)
        {
            // AddMonths clamps to the month's length, so Jan 31 becomes Feb 28 or 29. The
            // "yyyy-MM-01" round trip then sets the 1st at midnight, and one day back gives Jan
            // 31.
            DateTime MonthStart = someDate.AddMonths(1);
            MonthStart = Convert.ToDateTime(MonthStart.ToString("yyyy-MM-01"));
            return MonthStart.AddDays(-1);
        }
    }
}
