/*
 * Records chat messages exchanged through the IM agent and reads them back through the web service
 * exposed as DataAssembly.Service. A message is turned into an IMAgent2MYG on the caller's thread
 * and then saved on a thread-pool thread, so saving never blocks the caller. Each query method
 * joins the Content of the returned records into one string, and each returns an empty string on
 * failure. Every service error is written to the log file rather than thrown, so callers see only
 * empty or null results.
 */
using System;
using System.Text;
using System.Threading;

using Model;
using IxdaVia;
using DataHandler.DCService;
using agsXMPP;

namespace DataHandler.Handler
{
    /// <summary>
    /// 在线的在线交谈记录
    /// </summary>
    public class AgentToImHandler
    {
        public AgentToImHandler()
        {
            // Refreshes the service address held in DataAssembly before any method here calls
            // DataAssembly.Service, so each new handler uses the current URL.
            DataAssembly.UpdateDCServiceUrl();
        }

        /// <summary>
        /// Maps the sender's server name to a stored IM type code, which is the IMTypes value plus
        /// one. The checks are case-sensitive and run in order, so a server name containing both
        /// "msn" and "yahoo" counts as MSN. Any other server gives -1.
        /// </summary>
        private int GetImType(Jid jid)
        {
            if (jid.Server.Contains("msn"))
            {
                return (int)IMTypes.MSN + 1;
            }
            if (jid.Server.Contains("yahoo"))
            {
                return (int)IMTypes.YAHOO + 1;
            }
            if (jid.Server.Contains("gtalk"))
            {
                return (int)IMTypes.GTALK + 1;
            }
            return -1;
        }

        /// <summary>
        /// 保存一条漫游消息记录
        /// </summary>
        /// <param name="content"></param>
        public void SaveChatContent(ChatContent content, string nick)
        {
            // A null content is silently ignored. Otherwise the record is filled here from the
            // message's JIDs, and nick becomes the Sender.
            if (content != null)
            {
                IMAgent2MYG imMsg = new IMAgent2MYG();
                imMsg.BindJID = Util.CheckIsWebJid(content.MyJid.ToString()); //绑定JID
                imMsg.OtherOneIM = Util.CheckReplaceJid(Util.CheckIsWebJid(content.FromJid.ToString()));
                imMsg.IMType = this.GetImType(content.FromJid);
                imMsg.Content = content.Content;
                imMsg.Sender = nick; //发送方
                
                // The save runs later on a pool thread, so this method returns before the service
                // call finishes, and a failed save is never reported to the caller.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SaveChatContentThread), imMsg);
            }
        }
        
        private void SaveChatContentThread(object o)
        {
            IMAgent2MYG imMsg = (IMAgent2MYG)o;
            // Runs on a thread-pool thread, where an uncaught exception would end the process, so
            // every service error is caught and only logged.
            try
            {
                DataAssembly.Service.SaveMsgA2M(imMsg, "YOUR_SERVICE_KEY");
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
            }
        }
        
        /// <summary>
        /// 获取漫游消息记录
        /// </summary>
        public string GetChatContent(string myJid, string fromJid, int pageIndex, ref int pageCount)
        {
            StringBuilder result = new StringBuilder();

            int resultCount = 0;
            try
            {
                // resultCount acts as a status code, and only 0 counts as success. With any other
                // code, or a null or empty array, the method returns an empty string while
                // pageCount still holds what the service set. For example, records "a" and "b"
                // with code 0 give "ab".
                IMAgent2MYG[] imMsgs = DataAssembly.Service.QueryMsgA2M_IM(myJid, Util.CheckReplaceJid(fromJid), pageIndex, "YOUR_SERVICE_KEY", out pageCount, out resultCount);
                if (resultCount == 0 && imMsgs != null && imMsgs.Length > 0)
                {
                    foreach (IMAgent2MYG imMsg in imMsgs)
                    {
                        result.Append(imMsg.Content);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return String.Empty;
            }
            return result.ToString();
        }

        /// <summary>
        /// 按关键字获取漫游消息记录
        /// </summary>
        public string GetChatContent(string myJid, string fromJid, string keyword, int pageIndex, ref int pageCount)
        {
            StringBuilder result = new StringBuilder();

            int resultCount = 0;
            try
            {
                // Works like the paged query above, but the service also filters by keyword.
                IMAgent2MYG[] imMsgs = DataAssembly.Service.QueryMsgA2M_Keyword(myJid, Util.CheckReplaceJid(fromJid), keyword, pageIndex, "YOUR_SERVICE_KEY", out pageCount, out resultCount);
                if (resultCount == 0 && imMsgs != null && imMsgs.Length > 0)
                {
                    foreach (IMAgent2MYG imMsg in imMsgs)
                    {
                        result.Append(imMsg.Content);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return String.Empty;
            }
            return result.ToString();
        }

        public string GetChatContent(string myJid,
            IMTypes type, string fromIM, string Bdate, string Edate, string keyword, int pageIndex, ref int pageCount)
        {
            StringBuilder result = new StringBuilder();
            int resultCount = 0;
            try
            {
                // Here pageCount and resultCount go to the service by ref rather than out, so
                // pageCount keeps the caller's value unless the service changes it. The return
                // sits inside the try, so an exception falls through to String.Empty.
                IMAgent2MYG[] imMsgs = DataAssembly.Service.QueryMsg_A2M_BindJID_IMType_OtherIM(
                    myJid, type, fromIM, Bdate, Edate, keyword, pageIndex, ref pageCount, ref resultCount, "YOUR_SERVICE_KEY");
                if (resultCount == 0 && imMsgs != null && imMsgs.Length > 0)
                {
                    foreach (IMAgent2MYG imMsg in imMsgs)
                    {
                        result.Append(imMsg.Content);
                    }
                }
                return result.ToString();
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
            }
            return String.Empty;
        }

        public IMAgent2MYG[] GetIMFriendList(string myJid)
        {
            int resultCount = 0;
            try
            {
                IMAgent2MYG[] imMsgs = DataAssembly.Service.QueryA2MList_BindJID(myJid, ref resultCount, "YOUR_SERVICE_KEY");
                // A nonzero status code gives null, the same as an exception. On success the
                // service's array is returned as it is.
                if (resultCount != 0)
                {
                    return null;
                }
                return imMsgs;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return null;
            }
        }

    }
}
