/*
 * Describes a report request with three parts: a report type kept as an attribute, start and end
 * dates kept as day-precision child tags, and a set of agent numbers kept as repeated AgentNo
 * children. AddAgentNo, Remove and RemoveAll edit that set, and GetAgentList reads it back.
 * IsValid checks all three parts to decide whether the request can be used.
 */
using System;
using System.Collections.Generic;
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    public class AgentReportCriteria : Element
    {
        /// <summary>
        /// 报表类型
        /// </summary>
        public ReportType Type
        {
            // The type lives in an attribute rather than a child tag, unlike every other value
            // here.
            get { return (ReportType)(GetAttributeEnum("ReportType", typeof(ReportType))); }
            set { SetAttribute("ReportType", value.ToString()); }
        }
        /// <summary>
        /// 统计起始时间
        /// </summary>
        public DateTime DateStart
        {
            // A missing or unparsable date reads as DateTime.MinValue instead of throwing.
            get {
                try
                {
                    return DateTime.Parse(GetTag("DateStart"));
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            // Only the yyyy-MM-dd part is written, so any time of day is dropped: a value at 14:30
            // reads back as midnight of the same day.
            set { SetTag("DateStart", value.ToString("yyyy-MM-dd")); }
        }
        /// <summary>
        /// 终止时间
        /// </summary>
        public DateTime DateEnd
        {
            get {
                try
                {
                    return DateTime.Parse(GetTag("DateEnd"));
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set { SetTag("DateEnd", value.ToString("yyyy-MM-dd")); }
        }
        /// <summary>
        /// 验证报表条件
        /// </summary>
        public bool IsValid
        {
            get { 
            // Rejects an Unknown type, a start after the end, and an empty agent list. Equal start
            // and end dates pass, so a one-day report is valid, and two missing dates both read as
            // MinValue and also pass the order check.
            if(Type==ReportType.Unknown)
                return false;
            if(DateStart>DateEnd)
                return false;
            if(GetAgentList().Count==0)
                return false;
            return true;
            }
        }

        public AgentReportCriteria()
        {
            TagName = "AgentReportCriteria";
            Namespace = "Faq:AgentReportCriteria";
        }
        /// <summary>
        /// 获取指定的坐席列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetAgentList()
        {
            // Builds a fresh list of AgentNo values in document order, so changing the returned
            // list does not change the element.
            List<string> agents=new List<string>();
            foreach (Element ele in SelectElements("AgentNo"))
            {
                agents.Add(ele.Value);
            }
            return agents;
        }
        /// <summary>
        /// 收集统计报表的客服编码
        /// </summary>
        /// <param name="agentNo"></param>
        public bool AddAgentNo(string agentNo)
        {
            // Duplicates are refused by exact, case-sensitive match, and the method returns false
            // without touching the element. True means a new AgentNo child was appended.
            foreach (Element ele in SelectElements("AgentNo"))
            {
                if (ele.Value == agentNo)
                    return false;
            }
            AddTag("AgentNo", agentNo);
            return true;
        }
        public bool Remove(string agentNo)
        {
            // Only the first matching AgentNo child is removed, and false means no child had that
            // value.
            foreach (Element ele in SelectElements("AgentNo"))
            {
                if (ele.Value == agentNo)
                {
                    ele.Remove();
                    return true;
                }
            }
            return false;
        }
        public void RemoveAll()
        {
            // Removes every AgentNo child, which leaves an empty agent list that IsValid rejects.
            foreach (Element ele in SelectElements("AgentNo"))
            {
                ele.Remove();
            }
        }

        /// <summary>
        /// 统计报表类型
        /// </summary>
        public enum ReportType
        {
            /// <summary>
            /// 未知
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// 客服工作状态
            /// </summary>
            Presence = 0,
            /// <summary>
            /// 服务质量报表
            /// </summary>
            ServiceQuality,
            /// <summary>
            /// 工作量统计报表
            /// </summary>
            Utility,
            // The leader's report window (013) names its reports.
            ATTEND, SERVICE, PERFORMANCE, None, InterReport, SoftphoneReport
        }
    }
}
