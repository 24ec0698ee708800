/*
 * Saves, archives and loads service-request records through DataAssembly.Service. Each record
 * stores the request as an XML string, and that string is turned back into a Model.ServiceRequest
 * by wrapping its root element in an IQ. Adding a request is queued to the thread pool, while the
 * reads and the archive update run on the caller's thread. Every call passes the key field. Errors
 * are logged to the log file and become null, empty or partial results instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;

using Model;
using IxdaVia;
using DataHandler.DCService;
using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;

namespace DataHandler.Handler
{
    /// <summary>
    /// 会话的历史记录
    /// </summary>
    public class ServiceRequestHandler
    {
        string key = "YOUR_SERVICE_KEY";
        string timeStamp = "";
        public ServiceRequestHandler()
        {
            DataAssembly.UpdateDCServiceUrl();
            // Takes the timestamp once per handler instance, so it stays fixed for the handler's
            // lifetime.
            timeStamp = Util.GetTimeStamp();
        }

        /// <summary>
        /// 保存一条服务请求
        /// </summary>
        /// <param name="history"></param>
        public void AddRequest(HistoryRecord history)
        {
            if (history != null)
            {
                // A null history is ignored. Otherwise the save happens later on a pool thread,
                // and its outcome is not reported back.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SaveChatContentThread), history);
            }
        }

        private void SaveChatContentThread(object o)
        {
            HistoryRecord history = (HistoryRecord)o;
            // Only RequestID, the archive flag 0 and RequestStr reach the service below. The
            // response time, wait time and service time go as null because the request is not yet
            // answered. The agent JID comes from the current connection, so a connection must
            // exist by the time this runs.
            DataHandler.OnlineService.Service_Request request = new DataHandler.OnlineService.Service_Request();
            request.RequestID = history.ServiceRequestInfo.RequestID.ToString();
            request.IsArchive = 0;
            request.AgentJID = Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString());
            // Value throws when RequestDatatime has no value, so the time is set only when present.
            if (history.ServiceRequestInfo.RequestDatatime.HasValue)
                request.RequestTime = history.ServiceRequestInfo.RequestDatatime.Value;
            request.RequestStr = history.ServiceRequestInfo.ToString();
            try
            {
                // The same service method as UpdateRequest is used to add a request, with
                // IsArchive "0" marking it as not archived.
                DataAssembly.Service.UpdateService_Request(request.RequestID, request.IsArchive.ToString(), null, null, null, request.RequestStr, key);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
            }
        }

        /// <summary>
        /// 会话归档
        /// </summary>
        /// <param name="requestId"></param>
        public void UpdateRequest(string requestId,string isArchive, string ResponseTime, string waitTime, string serivceTime, string requestStr)
        {
            try 
	        {
                // Passes the caller's strings through unchanged, so their format must match what
                // the service expects.
                DataAssembly.Service.UpdateService_Request(requestId,isArchive, ResponseTime, waitTime, serivceTime, requestStr, key);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
            }
        }

        /// <summary>
        /// 获取一条服务请求
        /// </summary>
        /// <param name="requestId"></param>
        public ServiceRequest GetServiceRequest(string requestId)
        {
            // A null or empty id returns null without calling the service.
            if (requestId == null || requestId.Equals(""))
            {
                return null;
            }
            
            int resultCount = 0;
            global::Model.ServiceRequest serviceRequest = null;
            try
            {
                DataHandler.OnlineService.Service_Request serviceRequestEntity = DataAssembly.Service.QueryService_Request(requestId, key, out resultCount);
                agsXMPP.Xml.Dom.Document document = new agsXMPP.Xml.Dom.Document();
                // The stored XML is parsed and its root is added as a child of an IQ, so the typed
                // element search can find it as a ServiceRequest. resultCount is not checked here,
                // so a missing entity or bad XML throws, is logged, and leaves the result null.
                document.LoadXml(serviceRequestEntity.RequestStr);
                Element element = document.RootElement;
                IQ iq = new IQ();
                iq.AddChild(element);
                serviceRequest = iq.SelectSingleElement<global::Model.ServiceRequest>();
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
            }
            return serviceRequest;
        }

        /// <summary>
        /// 获取一条会话历史记录
        /// </summary>
        /// <param name="requestId"></param>
        /// <returns></returns>
        public HistoryRecord GetHistoryRecoed(string requestId)
        {
            int resultCount = 0;
            global::Model.ServiceRequest serviceRequest = null;
            HistoryRecord historyRecord = null;
            try
            {
                // Hyphens are removed before the query, so "1234-5678" is looked up as "12345678".
                // A null requestId throws inside the try and ends as a null result.
                DataHandler.OnlineService.Service_Request serviceRequestEntity = DataAssembly.Service.QueryService_Request(requestId.Replace("-", ""), key, out resultCount);
                agsXMPP.Xml.Dom.Document document = new agsXMPP.Xml.Dom.Document();
                document.LoadXml(serviceRequestEntity.RequestStr);
                Element element = document.RootElement;
                IQ iq = new IQ();
                iq.AddChild(element);
                serviceRequest = iq.SelectSingleElement<global::Model.ServiceRequest>();
                // The history record joins the parsed request with the wait time and service time
                // stored on the service entity.
                historyRecord = new HistoryRecord(serviceRequest, serviceRequestEntity.WaitTime, serviceRequestEntity.ServiceTime);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
            }
            return historyRecord;
        }

        /// <summary>
        /// 获取没有归档的服务请求
        /// </summary>
        /// <returns></returns>
        public List<ServiceRequest> GetServiceRequestsByNoAcr()
        {
            List<ServiceRequest> requestList = new List<ServiceRequest>();
            int resultCount = 0;
            try
            {
                string json = AgsConnection.CurrentAgsConnection.MyJid.ToString();
                DataHandler.OnlineService.Service_Request[] serviceRequests = DataAssembly.Service.QueryService_Request_NoArchive(Util.CheckIsWebJid(json), key, out resultCount);
                // A nonzero status code is shown to the user in a message box, and the method
                // returns the empty list.
                if (resultCount != 0)
                {
                    MessageBox.Show("获取没有归档请求时失败,代码:" + resultCount);
                    return requestList;
                }
                foreach (DataHandler.OnlineService.Service_Request serviceRequestEntity in serviceRequests)
                {
                    agsXMPP.Xml.Dom.Document document = new agsXMPP.Xml.Dom.Document();
                    document.LoadXml(serviceRequestEntity.RequestStr);
                    Element element = document.RootElement;
                    IQ iq = new IQ();
                    iq.AddChild(element);
                    // Entries whose XML does not yield a ServiceRequest are skipped. The list is
                    // declared outside the try, so an exception partway through the loop keeps the
                    // requests already added.
                    ServiceRequest serviceRequest = iq.SelectSingleElement<global::Model.ServiceRequest>();
                    if (serviceRequest != null)
                    {
                        requestList.Add(serviceRequest);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
            }
            return requestList;
        }

        public DataHandler.OnlineService.Service_Request[] GetServiceRequestList(string userId, string agentJid, string bDate, string eDate)
        {

            int resultCount = 0;
            try
            {
                DataHandler.OnlineService.Service_Request[] List = DataAssembly.Service.QueryServiceRequestList_BindJID(agentJid, bDate, eDate, ref resultCount, key);
                // Any nonzero status code returns null, the same as an exception.
                if (resultCount != 0)
                {
                    return null;
                }
                return List;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return null;
            }

        }

        private string GetUserId(string xmlStr)
        {
            if (String.IsNullOrEmpty(xmlStr))
            {
                return "";
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlStr);
            XmlNamespaceManager nsm = new XmlNamespaceManager(doc.NameTable);
            // The prefix "info" must be mapped to the namespace before the XPath can match
            // linkManID, which is searched for at any depth. If no such node exists, a new random
            // GUID is returned, so two calls on the same XML without that node give different ids.
            // Malformed XML throws to the caller.
            nsm.AddNamespace("info", "Faq:UserLogonInfoEntity");
            XmlNode XLinkManID = doc.SelectSingleNode("//info:linkManID", nsm);
            string userId = XLinkManID == null ? Guid.NewGuid().ToString() : XLinkManID.InnerText;
            return userId;
        }
    }
}
