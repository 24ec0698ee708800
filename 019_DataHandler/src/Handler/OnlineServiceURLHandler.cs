/*
 * Builds signed GET requests to a configured online-service URL to end a service, report a
 * response timeout or change invite log state. Each public method joins chosen parameters with the
 * signing key, hashes them through DataAssembly.GetStrMd5 and appends the result as the Hash query
 * parameter. It then passes the full URL to GetResult, which reads the response body as UTF-8
 * text. A failed request is logged and yields an empty string, while other exceptions are logged
 * and yield "-101".
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Web;

namespace DataHandler.Handler
{
    public class OnlineServiceURLHandler
    {
        /// <summary>
        /// Appended last to every hash input but never written into a request URL.
        /// </summary>
        private string key = "YOUR_SIGNING_KEY";
        /// <summary>
        /// Read once when the object is created; every request URL starts with this value followed
        /// by "?m=" and the operation name.
        /// </summary>
        private string olserviceUrl = DataAssembly.QueryUrl("OnlineServiceURL");
        private string timeStamp = "";

        public OnlineServiceURLHandler()
        {
            // Taken only at construction, so one long-lived instance sends the same TimeStamp on
            // every EndWebService call; a new instance is needed for a fresh value.
            timeStamp = DataAssembly.ServersHandler.GetTimeStamp();
        }

        /// <summary>
        /// 坐席结束服务[URL方式调用]
        /// </summary>
        /// <param name="requestID">服务请求ID</param>
        /// <param name="from">谁结束服务 1为坐席 2为访客（如果为智能邀请坐席结束请指定为1）</param>
        /// <param name="closeType">结束类型 1正常结束True,2超时结束False</param>
        /// <returns>0成功，！0失败</returns>
        public string EndWebService(string requestID, string @from, string closeType)
        {
            string hash;
            string requestUrl;
            string status;
            try
            {
                // The hash input follows the query order with the key added last. For example,
                // requestID "R1", from "1" and closeType "1" hash "R111" + timeStamp + key, so
                // changing the order or the set of parameters changes Hash.
                hash = DataAssembly.GetStrMd5(requestID + @from + closeType + timeStamp + key);
                requestUrl = olserviceUrl + "?m=EndWebService&RequestID=" + requestID + "&From=" + @from + "&CloseType=" + closeType + "&TimeStamp=" + timeStamp + "&Hash=" + hash;
                status = GetResult(requestUrl);

            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]结束服务异常！" + ex.Message, "未处理异常.log");
                // Reached only for exceptions outside GetResult, which catches its own; a failed
                // request instead comes back as "".
                status = "-101";
            }
            return status;
        }

        /// <summary>
        /// 应答超时[URL方式调用]
        /// </summary>
        /// <param name="RequestID">服务请求ID</param>
        /// <param name="AgJID">坐席Jid</param>
        /// <returns>0成功，！0失败</returns>
        public string ResponseOvertime(string RequestID, string AgJID)
        {
            string hash;
            string requestUrl;
            string status;
            try
            {
                // Unlike EndWebService, no timestamp takes part in either the hash or the URL.
                hash = DataAssembly.GetStrMd5(RequestID + AgJID + key);
                requestUrl = olserviceUrl + "?m=ResponseOvertime&" + "RequestID=" + RequestID + "&" + "AgJID=" + AgJID + "&Hash=" + hash;
                status = GetResult(requestUrl);
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]应答超时[URL方式调用]异常！接口名ResponseOvertime，详细信息：" + ex.Message, "未处理异常.log");
                status = "-101";
            }
            return status;
        }

        /// <summary>
        /// 修改邀请日志[URL方式调用]
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="AgentJID">坐席JID</param>
        /// <param name="VisitorsIDList">访客Jid列表</param>
        /// <param name="InviteState">邀请状态0排除(成功,失败) 1禁止智能邀请 2清空禁止标志相关埋点设置 3被操作成功 4被操作失败</param>
        /// <returns>1成功 0失败</returns>
        public string ModifyInviteLog(string CompanyID, string AgentJID, string VisitorsIDList, string InviteState)
        {
            string hash;
            string requestUrl;
            string status;
            try
            {
                // VisitorsIDList is left out of the hash and is the only value URL-encoded; the
                // other values go into the query string as given.
                hash = DataAssembly.GetStrMd5(CompanyID + AgentJID + InviteState + key);
                requestUrl = olserviceUrl + "?m=ModifyInviteLog&CompanyID=" + CompanyID + "&AgentJID=" + AgentJID + "&VisitorsIDList=" + System.Net.WebUtility.UrlEncode(VisitorsIDList) + "&InviteState=" + InviteState + "&Hash=" + hash;
                status = GetResult(requestUrl);
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]访客邀请状态处理[URL方式调用]异常！接口名ModifyInviteLog，详细信息：" + ex.Message, "未处理异常.log");
                status = "-101";
            }
            return status;
        }

        /// <summary>
        /// 获取OnlineService页面返回的结果
        /// </summary>
        /// <param name="requestUrl">调用的服务地址(带参数)</param>
        /// <returns></returns>
        private string GetResult(string requestUrl)
        {
            // A null or empty URL returns "" without sending any request.
            if (string.IsNullOrEmpty(requestUrl))
            {
                return "";
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(requestUrl);
                // With redirects off, the first response's body is read as the result rather than
                // the page it redirects to.
                request.AllowAutoRedirect = false;
                request.Method = "GET";

                // Error status codes throw here and land in the catch, so callers get "" rather
                // than the status.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream inputStream = response.GetResponseStream();
                return StreamToBytes(inputStream);
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]请求服务页面异常！" + ex.Message, "未处理异常.log");
                return "";
            }
        }

        /// <summary>
        /// 把流转换成内容
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private string StreamToBytes(Stream stream)
        {
            // The whole body is decoded as UTF-8, whatever charset the response declares.
            StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("utf-8"));
            return reader.ReadToEnd();
        }
    }
}
