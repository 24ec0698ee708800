/*
 * Stores and retrieves agent-to-agent chat messages through the web service reached via
 * DataAssembly.Service. Constructing the handler refreshes that service's URL first. Saving copies
 * a ChatContent into an IMAgent2Agent record and sends it on a thread-pool thread, so the caller
 * returns at once and any failure reaches only the log. Each of the three GetChatContent overloads
 * runs one paged query, concatenates the Content of the returned rows when the result code is 0,
 * and replaces a fixed marker in that text with the application path plus the current connection's
 * user name.
 */
using System;
using DataHandler.DCService;
using Model;
using IxdaVia;
using System.Text;
namespace DataHandler.Handler
{
	public class AgentToAgentHandler
	{
		public AgentToAgentHandler()
		{
			// Runs once per instance, before any method below can call DataAssembly.Service.
			DataAssembly.UpdateDCServiceUrl();
		}
		public void SaveChatContent(ChatContent content)
		{
		    // A null content is dropped silently: nothing is queued or logged.
		    if (content == null)
		        return;

            // The save runs on a pool thread, so this method returns before the service call
            // finishes and the caller gets no success or failure signal.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.SaveChatContentThread), content);
		}
        private void SaveChatContentThread(object o)
        {
            ChatContent content = (ChatContent)o;
            IMAgent2Agent item = new IMAgent2Agent() ;
            // The other party's Jid is stored as FromJID and the local user's Jid as ToJID.
            item.FromJID = content.FromJid.ToString();
            item.ToJID = content.MyJid.ToString();
            item.Content = content.Content;
            try
            {
                DataAssembly.Service.SaveMsgA2A(item, "SERVICE_KEY_PLACEHOLDER");
            }
            catch (Exception e)
            {
                // An exception left unhandled on a pool thread would end the process, so it is
                // caught here and only written to the log file.
                Util.WriterLog("[" +  System.DateTime.Now.ToString() + "]" + "聊天存储WebService调用失败！" + e.Message, "未处理异常.log");
            }
        }
        /// <summary>
        /// 取指定Jid聊天记录
        /// </summary>
        /// <param name="myJid">自己Jid</param>
        /// <param name="fromJid">对方Jid</param>
        /// <param name="pageIndex">页码</param>
        /// <returns>返回聊天内容，格式：仿照XMPPMessage结构化</returns>
        public string GetChatContent(string myJid, string fromJid, int pageIndex,ref int pageCount)
        {
            StringBuilder sbMsg = new StringBuilder();
            // The service sets result as its status code. Only 0 lets the rows be used; any other
            // value yields an empty string, while pageCount still holds what the service returned.
            int result = 0;
            try
            {
                IMAgent2Agent[] rows = DataAssembly.Service.QueryMsgA2A_JID(myJid, fromJid, pageIndex, "SERVICE_KEY_PLACEHOLDER",out pageCount,out result);
                if (result == 0)
                {
                    if (rows != null && rows.Length > 0)
                    {
                        foreach (IMAgent2Agent item in rows)
                        {
                            // Contents are joined with no separator, in the order the service
                            // returns them.
                            sbMsg.Append(item.Content);
                        }
                    }
                }
                // The marker becomes the application path followed by the user name; for example,
                // AppPath "C:\App\" and user "alice" give "C:\App\alice".
                return sbMsg.ToString().Replace("!@#$%norvito_SavePicMsgPath%$#@!", Util.AppPath + AgsConnection.CurrentAgsConnection.UserName);
            }
            catch (Exception e)
            {
                Util.WriterLog("[" +  System.DateTime.Now.ToString() + "]" + "聊天存储WebService调用失败！" + e.Message, "未处理异常.log");
                // Any failure, including the service call itself, gives the caller an empty
                // string, the same as finding no rows.
                return string.Empty;
            }
        }

        /// <summary>
        /// 根据关键词查询聊天内容
        /// </summary>
        public string GetChatContent(string myJid, string fromJid, string keyword, int pageIndex, ref int pageCount)
        {
            StringBuilder sbMsg = new StringBuilder();
            int result = 0;
            try
            {
                // Same flow as the Jid-only overload, with the keyword sent to the service as an
                // extra filter.
                IMAgent2Agent[] rows = DataAssembly.Service.QueryMsgA2A_Keyword(myJid, fromJid, keyword, pageIndex,
                    "SERVICE_KEY_PLACEHOLDER", out pageCount, out result);
                if (result == 0)
                {
                    if (rows != null && rows.Length > 0)
                    {
                        foreach (IMAgent2Agent item in rows)
                        {
                            sbMsg.Append(item.Content);
                        }
                    }
                }
                return sbMsg.ToString().Replace("!@#$%norvito_SavePicMsgPath%$#@!", Util.AppPath + AgsConnection.CurrentAgsConnection.UserName);
            }
            catch (Exception e)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]" + "聊天存储WebService调用失败！" + e.Message, "未处理异常.log");
                return string.Empty;
            }
        }


        /// <summary>
        /// 按日期范围和关键词查询聊天内容
        /// </summary>
        public string GetChatContent(string myJid, string fromJid,string beginDateTime,string endDateTime,string keyword, int pageIndex, ref int pageCount)
        {
            StringBuilder sbMsg = new StringBuilder();
            int result = 0;
            try
            {
                // ToString on a string returns it unchanged. A null begin or end date throws here
                // and is caught below, which yields an empty result.
                IMAgent2Agent[] rows = DataAssembly.Service.QueryMsgA2A_FromJID_ToJid_Date_KeyWord(myJid, fromJid,
                    beginDateTime.ToString(), endDateTime.ToString(), keyword, pageIndex, "SERVICE_KEY_PLACEHOLDER", out pageCount, out result);
                if (result == 0)
                {
                    if (rows != null && rows.Length > 0)
                    {
                        foreach (IMAgent2Agent item in rows)
                        {
                            sbMsg.Append(item.Content);
                        }
                    }
                }
                return sbMsg.ToString().Replace("!@#$%norvito_SavePicMsgPath%$#@!", Util.AppPath + AgsConnection.CurrentAgsConnection.UserName); 
            }
            catch (Exception e)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]" + "聊天存储WebService调用失败！" + e.Message, "未处理异常.log");
                return string.Empty;
            }
        }
	}
}
