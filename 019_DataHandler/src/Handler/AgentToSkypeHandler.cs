/*
 * Reads Skype friends, chat messages and call records for a bound account from the
 * DataAssembly.Service web service, passing KEY with every call. The service reports trouble
 * through errorCode. A nonzero code and any exception both end in null or an empty string, and
 * exceptions are also written to 未处理异常.log. Message and call records come back as ready-to-show
 * text.
 */
using System;
using System.Text;
using DataHandler.DCService;
using IxdaVia;

namespace DataHandler.Handler
{
    /// <summary>
    /// Skype聊天和通话记录
    /// </summary>
    public class AgentToSkypeHandler
    {
        public AgentToSkypeHandler()
        {
            // Points the shared service at its configured address before any call.
            DataAssembly.UpdateDCServiceUrl();
        }

        /// <summary>
        /// 获取绑定的Skype好友列表，失败返回null
        /// </summary>
        public IMAgent2Skype[] GetSkypeFriendList(string bindJid)
        {
            int errorCode = 0;
            try
            {
                IMAgent2Skype[] list = DataAssembly.Service.QuerySkypeList_BindJID(bindJid, ref errorCode, DataAssembly.KEY);
                // A list that came back with a nonzero error code is dropped.
                return errorCode != 0 ? null : list;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return null;
            }
        }

        /// <summary>
        /// 获取Skype聊天记录，内容依次拼接；失败或没有记录返回空串
        /// </summary>
        public string GetMsgContent(string bindJid, string mySkype, string fromSkype, string bDate, string eDate, string keyword, int pageIndex, ref int pageCount)
        {
            StringBuilder result = new StringBuilder();
            int errorCode = 0;
            try
            {
                // pageIndex picks the page. pageCount is passed by reference, so whatever count
                // the service sets reaches the caller.
                IMAgent2Skype[] msgs = DataAssembly.Service.QueryMsg_A2S_BindJID_BindSkype_OtherSkype(bindJid, mySkype, fromSkype, bDate, eDate, keyword, pageIndex, ref pageCount, ref errorCode, DataAssembly.KEY);
                if (errorCode == 0 && msgs != null)
                {
                    foreach (IMAgent2Skype msg in msgs)
                    {
                        // Contents are joined with no separator, so any line breaks or markup must
                        // already be in each message.
                        result.Append(msg.Content);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return string.Empty;
            }
            return result.ToString();
        }

        /// <summary>
        /// 获取Skype通话记录，每次通话一行；失败或没有记录返回空串
        /// </summary>
        public string GetCallContent(string bindJid, string mySkype, string fromSkype, string bDate, string eDate, string keyword, int pageIndex, ref int pageCount)
        {
            StringBuilder result = new StringBuilder();
            int errorCode = 0;
            try
            {
                Call_Skype[] calls = DataAssembly.Service.QueryMsg_CallSkype_BindJID_MySkype_FromSkype(bindJid, mySkype, fromSkype, bDate, eDate, keyword, pageIndex, ref pageCount, ref errorCode, DataAssembly.KEY);
                if (errorCode == 0 && calls != null)
                {
                    foreach (Call_Skype call in calls)
                    {
                        // Each call becomes one HTML line: start and end time, the other party's
                        // Skype name and the call type, in a small blue font and ended by <br>.
                        // Two calls give two such lines.
                        result.Append("<font color=blue face=宋体 size=2>" + call.CallStartDateTime.ToString() + " - " + call.CallEndDateTime.ToString()
                            + " " + call.FromSkype + " " + call.Call_Type + "</font><br>");
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return string.Empty;
            }
            return result.ToString();
        }
    }
}
