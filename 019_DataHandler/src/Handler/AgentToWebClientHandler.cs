/*
 * Stores and retrieves agent-to-web-visitor chat messages through the shared DataAssembly.Service
 * proxy. Saving fills an IMAgent2WebClient record on the caller's thread and sends it from a
 * thread-pool worker. The query methods call the service synchronously and join the Content of the
 * returned records into one string. Every service failure is written to the log and turned into an
 * empty string or null, so no web-service exception reaches callers.
 */
using System;
using System.Text;
using System.Threading;
using IxdaVia;
using Model;

namespace DataHandler.Handler
{
    public class AgentToWebClientHandler
    {
        public AgentToWebClientHandler()
        {
            // Service is static and shared, so constructing this handler re-reads the DCService
            // entry and changes the Url for every other user of that proxy as well.
            DataAssembly.UpdateDCServiceUrl();
        }

        /// <summary>
        /// 保存接收到的消息
        /// </summary>
        public void SaveChatContent(ChatContent content, string requestID)
        {
            // A null content is ignored silently. The record is filled here, before queuing, so
            // the worker receives a finished object and never reads content after the caller has
            // moved on.
            if (content != null)
            {
                DataHandler.DCService.IMAgent2WebClient msg = new DataHandler.DCService.IMAgent2WebClient();
                msg.RequestID = requestID;
                msg.AgentJID = Util.CheckIsWebJid(content.MyJid.ToString());
                msg.WebClientJID = Util.CheckIsWebJid(content.FromJid.ToString());
                msg.Content = content.Content;
                // Queuing keeps the web-service call off the caller's thread. It is
                // fire-and-forget: the caller never learns whether the save worked, and several
                // queued saves may reach the service in any order.
                ThreadPool.QueueUserWorkItem(SaveChatContentThread, msg);
            }
        }
        /// <summary>
        ///  保存接收到的消息线程
        /// </summary>
        /// <param name="o"></param>
        private void SaveChatContentThread(object o)
        {
            // The cast holds because SaveChatContent is the only place that queues this method,
            // and it always passes an IMAgent2WebClient.
            DataHandler.DCService.IMAgent2WebClient msg = (DataHandler.DCService.IMAgent2WebClient)o;
            // An unhandled exception on a thread-pool thread would end the process, so every
            // failure is caught here and only logged.
            try
            {
                DataAssembly.Service.SaveMsgA2W(msg, "YOUR_SERVICE_KEY");
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
            }
        }
        /// <summary>
        /// 根据requestId得到内容
        /// </summary>
        /// <param name="requestId"></param>
        /// <returns></returns>
        public string GetContentByRequestId(string requestId)
        {
            int totalRecords = 0;
            try
            {
                // The record count from the service is discarded. On failure an empty string is
                // returned, the same result as a request with no text.
                string content = DataAssembly.Service.QueryMsgA2W_AllContent(requestId, "YOUR_SERVICE_KEY", out totalRecords);
                return content;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return string.Empty;
            }
        }

        public string GetChatContent(int pageIndex, ref int pageCount)
        {
            StringBuilder content = new StringBuilder();
            int totalRecords = 0;
            try
            {
                // The query runs for the current connection's own JID. The service writes the page
                // count back through pageCount, and each record's Content is appended with no
                // separator between records.
                DataHandler.DCService.IMAgent2WebClient[] records = DataAssembly.Service.QueryMsgA2W(
                    Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                    pageIndex, "YOUR_SERVICE_KEY", out pageCount, out totalRecords);
                if (totalRecords == 0)
                {
                    if (records != null && records.Length > 0)
                    {
                        foreach (var record in records)
                        {
                            content.Append(record.Content);
                        }
                    }
                }
                return content.ToString();
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return string.Empty;
            }
        }

        public string GetChatContent(string keyWord, int pageIndex, ref int pageCount)
        {
            StringBuilder content = new StringBuilder();
            int totalRecords = 0;
            try
            {
                // Same query as the paged overload above, with keyWord passed to the service as an
                // extra filter.
                DataHandler.DCService.IMAgent2WebClient[] records = DataAssembly.Service.QueryMsgA2W_Keyword(
                                    Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()), keyWord,
                                    pageIndex, "YOUR_SERVICE_KEY", out pageCount, out totalRecords);
                if (totalRecords == 0)
                {
                    if (records != null && records.Length > 0)
                    {
                        foreach (var record in records)
                        {
                            content.Append(record.Content);
                        }
                    }
                }
                return content.ToString();
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return string.Empty;
            }
        }

        public string GetChatContent(string RequestID, string bDate, string eDate, int pageIndex, ref int pageCount)
        {
            StringBuilder content = new StringBuilder();
            int totalRecords = 0;
            try
            {
                // Unlike the two overloads above, this service method takes pageCount and
                // totalRecords by ref and the key last. The date strings are passed through
                // unchanged.
                DataHandler.DCService.IMAgent2WebClient[] records = DataAssembly.Service.QueryMsg_A2W_RequestID(RequestID, bDate, eDate, pageIndex,
                                                ref pageCount, ref totalRecords, "YOUR_SERVICE_KEY");
                if (totalRecords == 0)
                {
                    if (records != null && records.Length > 0)
                    {
                        foreach (var record in records)
                        {
                            content.Append(record.Content);
                        }
                    }
                }
                return content.ToString();
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return string.Empty;
            }
        }

        /// <summary>
        ///  GetServiceRequestList
        /// </summary>
        public DataHandler.OnlineService.Service_Request[] GetServiceRequestList(string myJid, string bDate, string eDate)
        {
            int totalRecords = 0;
            try
            {
                // Any exception from the service is logged, and null is returned.
                DataHandler.OnlineService.Service_Request[] records = DataAssembly.Service.QueryServiceRequestList_BindJID(myJid, bDate, eDate, ref totalRecords, "YOUR_SERVICE_KEY");
                if (totalRecords != 0)
                {
                    return null;
                }
                return records;

            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return null;
            }
        }
    }
}
