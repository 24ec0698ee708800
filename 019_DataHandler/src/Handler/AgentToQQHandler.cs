/*
 * Wraps the chat-storage web service reached through DataAssembly.Service for a customer-service
 * agent's QQ conversations. It saves one-to-one messages, pages back one-to-one history by QQ,
 * keyword or time range, lists QQ friends, and saves and queries group messages. Every service
 * call passes WebServiceSecurityToken. Several calls take the agent's JID from
 * AgsConnection.CurrentAgsConnection through Util.CheckIsWebJid, while others use a
 * caller-supplied bindJid. Saving a one-to-one message is queued on the thread pool; every other
 * call runs synchronously, and service exceptions are logged and replaced by an empty string, null
 * or -1.
 */
using System;
using IxdaVia;
using DataHandler.DCService;
using System.Threading;
using System.Collections.Generic;
using Model;
using System.Text;

namespace DataHandler.Handler
{
    /// <summary>
    /// 坐席智能工作面板服务E通信接口
    /// </summary>
    public class AgentToQQHandler
    {
        /// <summary>
        /// Sent as the security argument on every service call in this class.
        /// </summary>
        private const string WebServiceSecurityToken = "YOUR_WEBSERVICE_TOKEN";

        public AgentToQQHandler()
        {
            // Called on every construction, before any method of this instance reaches
            // DataAssembly.Service.
            DataAssembly.UpdateDCServiceUrl();
        }

        /// <summary>
        /// 保存客服和QQ好友聊天记录
        /// </summary>
        public void SaveChatContent(ChatContent content,string nick)
        {
            // A null content is dropped silently: nothing is queued and nothing is logged.
            if (content != null )
            {
                // The record is built here on the caller's thread, including the read of the
                // current connection's JID. Only the finished object is handed to the worker
                // thread.
                IMAgent2QQ agent2Qq = new IMAgent2QQ();
                //BindJid
                agent2Qq.BindJID = Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString());
                //BindQQ为客服登陆QQ
                agent2Qq.BindQQ = content.MyJid.User;
                //OtherQQ为客户的QQ
                agent2Qq.OtherOneQQ = content.FromJid.User;
                //消息内容
                agent2Qq.Content = content.Content;
                //发送者客服QQ
                agent2Qq.Sender = nick;

                // Queued rather than called directly, so the caller does not wait on the web
                // service. The method returns before the save happens, and a failed save is
                // visible only in the log.
                ThreadPool.QueueUserWorkItem(SaveChatContentThread, agent2Qq);
            }
        }


        /// <summary>
        /// Thread-pool callback; its state object is the IMAgent2QQ queued by SaveChatContent.
        /// </summary>
        private void SaveChatContentThread(object o)
        {
            IMAgent2QQ agent2Qq = (IMAgent2QQ)o;
            try
            {
                DataAssembly.Service.SaveMsgA2Q(agent2Qq, WebServiceSecurityToken);
            }
            catch(Exception ex)
            {
                // The catch is required here because an unhandled exception on a thread-pool
                // thread would end the process.
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
            }
        }

        /// <summary>
        /// 获取Client与Agent聊天记录
        /// </summary>
        /// <param name="myQQ">客服绑定QQ</param>
        /// <param name="fromQQ">访客绑定QQ</param>
        /// <param name="bindJid">客服JID</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageCount">一共多少页</param>
        public string GetChatContent(string myQQ,string fromQQ,string bindJid, int pageIndex, ref int pageCount)
        {
            StringBuilder s = new StringBuilder();
            int errorCode = 0;
            try
            {
               // Queries with the current connection's JID rather than the bindJid argument. The
               // service sets pageCount through its out parameter.
               IMAgent2QQ[] agent2QqList = DataAssembly.Service.QueryMsgA2Q_IM(Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()), myQQ, fromQQ, pageIndex, WebServiceSecurityToken, out pageCount, out errorCode);
               // A nonzero errorCode, a null array or an empty array all yield an empty string,
               // the same result as an exception.
               if (errorCode == 0 && agent2QqList != null && agent2QqList.Length > 0)
               {
                   foreach (IMAgent2QQ agent2Qq in agent2QqList)
                   {
                       // Contents are joined in returned order with no separator, so records "hi"
                       // and "there" give "hithere".
                       s.Append(agent2Qq.Content);
                   }
               }
               return s.ToString();
            }
            catch(Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取Client与Agent聊天记录
        /// </summary>
        /// <param name="myQQ">客服绑定QQ</param>
        /// <param name="fromQQ">访客绑定QQ</param>
        /// <param name="bindJid">客服JID</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageCount">一共多少页</param>
        public string GetChatContent(string myQQ, string fromQQ, string bindJid,string keyWord, int pageIndex, ref int pageCount)
        {
            StringBuilder s = new StringBuilder();
            int errorCode = 0;
            try
            {
                // Searches by visitor QQ and keyword only: myQQ and bindJid are not sent, and the
                // agent is identified by the current connection's JID.
                IMAgent2QQ[] agent2QqList = DataAssembly.Service.QueryMsgA2Q_IM_Keyword(Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()), fromQQ, keyWord, pageIndex, WebServiceSecurityToken, out pageCount, out errorCode);
                if (errorCode == 0 && agent2QqList != null && agent2QqList.Length > 0)
                {
                    foreach (IMAgent2QQ agent2Qq in agent2QqList)
                    {
                        s.Append(agent2Qq.Content);
                    }
                }
                return s.ToString();
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return string.Empty;
            }
        }


        /// <summary>
        /// 获取Client与Agent聊天记录
        /// </summary>
        /// <param name="myQQ">客服绑定QQ</param>
        /// <param name="fromQQ">访客绑定QQ</param>
        /// <param name="bindJid">客服JID</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageCount">一共多少页</param>
        public string GetChatContent(string myQQ, string fromQQ, string bindJid,string beginDateTime,string endDateTime, string keyWord, int pageIndex, ref int pageCount)
        {
            StringBuilder s = new StringBuilder();
            int errorCode = 0;
            try
            {
                // This is the only overload that sends the bindJid argument together with both QQ
                // numbers. Time bounds are passed as strings, and pageCount and errorCode come
                // back by ref.
                IMAgent2QQ[] agent2QqList = DataAssembly.Service.QueryMsg_A2Q_BindJID_BindQQ_OtherQQ(bindJid, myQQ, fromQQ, beginDateTime.ToString(), endDateTime.ToString(), keyWord, pageIndex, ref pageCount, ref errorCode, WebServiceSecurityToken);
                if (errorCode == 0 && agent2QqList != null && agent2QqList.Length > 0)
                {
                    foreach (IMAgent2QQ agent2Qq in agent2QqList)
                    {
                        s.Append(agent2Qq.Content);
                    }
                }
                return s.ToString();
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！！" + ex.Message, "未处理异常.log");
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取好友列表
        /// </summary>
        /// <param name="bindJid">客服JID</param>
        public IMAgent2QQ[] GetQQFriendList(string bindJid)
        {
            int errorCode = 0;
            try
            {
                IMAgent2QQ[] qq = DataAssembly.Service.QueryQQList_BindJID(bindJid, ref errorCode,WebServiceSecurityToken);
                // Null means the service reported a nonzero errorCode or the call threw. Otherwise
                // the array is returned as the service gave it, which may be empty.
                if (errorCode != 0)
                {
                    return null;
                }
                return qq;
            }
            catch(Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message,"未处理异常.log");
                return null;
            }
        }

        #region 群聊天

        public int SaveGroupMsg(string P_GroupId, string P_BindQQ, string P_SendQQ, string P_Content)
        {
            int errorCode = 0;
            try
            {
                // The service's code is returned unchanged; elsewhere in this class, 0 is treated
                // as no error.
                errorCode = DataAssembly.Service.SaveGroupMsg(P_GroupId, P_BindQQ, P_SendQQ, P_Content, WebServiceSecurityToken);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                errorCode = -1;
            }
            // If the call throws, -1 is returned.
            return errorCode;
        }

        public List<string> QueryGroupListByQQ(string P_BindQQ)
        {
            int errorCode = 0;
            List<string> groupList = null;
            try
            {
                // Copies the returned array into a List. If the service returns null, the List
                // constructor throws, the exception lands in the catch, and the method returns
                // null.
                groupList =new List<string>(DataAssembly.Service.QueryGroupListByQQ(P_BindQQ, ref errorCode, WebServiceSecurityToken));
            }
            catch (Exception ex)
            {
                // The logged errorCode is whatever the variable holds when the exception is
                // caught.
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败，ErrorCode=" + errorCode + "！" + ex.Message, "未处理异常.log");
            }
            return groupList;
        }

        public string QueryGroupMsg(string P_BindQQ, string P_GroupId, string P_StartTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount)
        {
            string chatContent = string.Empty;
             int errorCode = 0;
             List<string> groupChatList = null;
            try
            {
                // A null array throws inside the try, as in QueryGroupListByQQ, so the result
                // stays empty. P_PageCount is updated by the service through ref.
                groupChatList = new List<string>(DataAssembly.Service.QueryGroupMsg(P_BindQQ, P_GroupId, P_StartTime, P_EndTime, P_KeyWord, P_PageIndex, ref P_PageCount, ref errorCode, WebServiceSecurityToken));
                if (groupChatList.Count > 0)
                {
                    foreach (string item in groupChatList)
                    {
                        // Items are appended in order with no separator, so "a" and "b" give "ab".
                        chatContent += item; 
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败，ErrorCode=" + errorCode + "！" + ex.Message, "未处理异常.log");
            }

            // Empty when nothing came back or when any exception occurred.
            return chatContent;
        }
        #endregion 

    }
}
