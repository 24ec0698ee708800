/*
 * Wraps the leave-word query of the agent reports web service. Each call is signed with an MD5 of
 * the company, the agent, the current time text and KEY, and any error is turned into null.
 */
using System;
using System.Data;
using IxdaVia;

namespace DataHandler.Handler
{
    /// <summary>
    /// 客服报表
    /// </summary>
    public class AgentReportsHandler
    {
        public AgentReportsHandler()
        {
            // Sets the service address before any query through this handler.
            DataAssembly.UpdateAgentReportsUrl();
        }

        /// <summary>
        /// 查询分给坐席的留言（时间段内），失败返回null
        /// </summary>
        public DataTable QueryLeavewordByJID(string companyID, DateTime beginTime, DateTime endTime, string agentJid)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(companyID + agentJid + time + DataAssembly.KEY);
            try
            {
                DataSet ds = DataAssembly._agentReportsMan.QueryLeavewordByJID(companyID, beginTime, endTime, agentJid, time, md5);
                // Only the first table is returned; a missing DataSet, or one with no tables,
                // gives null.
                return ds == null || ds.Tables.Count == 0 ? null : ds.Tables[0];
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询留言QueryLeavewordByJID接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }
    }
}
