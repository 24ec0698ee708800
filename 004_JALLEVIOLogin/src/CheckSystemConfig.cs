/*
 * Reads service addresses from XML data files beside the executable and probes them over HTTP.
 * QueryUrl and QueryEPUrl load EPR.Data or EP.Data and return the root element's children, logging
 * and returning null when the file is absent or the root is empty. CheckWebServiceUrl takes one
 * such node and, unless its "need" attribute is "-1", probes the node's text with CheckUrl. It
 * returns the node's "msg" attribute on failure and an empty string on success.
 */
using System;
using System.Linq;
using DataHandler;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace JALLEVIO.Login
{
    public class CheckSystemConfig
    {
      /// <summary>
      /// 检测接口服务的数据
      /// </summary>
        public string CheckWebServiceUrl(XmlNode xn, ref string need)
        {
            // The need value is written back through ref before any check, so the caller sees it
            // even when probing is skipped; the node must be an element with a "need" attribute or
            // this line throws.
            need = (xn as XmlElement).Attributes["need"].Value.ToString();
            if (need != "-1")
            {
                string UrlAddr = xn.InnerText;
                if (!string.IsNullOrEmpty(UrlAddr))
                {
                    //1. 连接测试
                    int result = CheckUrl(UrlAddr);
                    // Anything but 200 counts as failure, including an unfollowed redirect and the
                    // 0 that CheckUrl returns on errors.
                    if (result != (int)System.Net.HttpStatusCode.OK)
                    {
                        return (xn as XmlElement).Attributes["msg"].Value.ToString();
                    }
                    else { return ""; }
                }
                else { return (xn as XmlElement).Attributes["msg"].Value.ToString(); }
            }
            return "";
        }
       

        public XmlNodeList QueryUrl()
        {
            if (File.Exists(Application.StartupPath + "\\EPR.Data"))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while loading.
                doc.XmlResolver = null;
                doc.Load(Application.StartupPath + "\\EPR.Data");
                // Takes the children of the document's root element, so a leading XML
                // declaration or comment is skipped.
                XmlNodeList modelList = doc.DocumentElement.ChildNodes;

                if (modelList == null || modelList.Count <= 0)
                {
                    IxdaVia.Util.WriterLog("["+DateTime.Now.ToString() +"]EPR.Data，配置文损坏！", "未处理异常.log");
                    return null;
                }

                return modelList;
            }
            else {
                IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]EPR.Data，配置文件不存在！", "未处理异常.log");
                return null;
            }
        }


        public XmlNodeList QueryEPUrl()
        {
            if (File.Exists(Application.StartupPath + "\\EP.Data"))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(Application.StartupPath + "\\EP.Data");
                XmlNodeList modelList = doc.DocumentElement.ChildNodes;

                if (modelList == null || modelList.Count <= 0)
                {
                    IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]EP.Data，配置文损坏！", "未处理异常.log");
                    return null;
                }

                return modelList;
            }
            else
            {
                IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]EP.Data，配置文件不存在！", "未处理异常.log");
                return null;
            }
        }


        /// <summary>
        /// 测试服务是否可用
        /// </summary>
        public int CheckUrl(string url)
        {
            // An empty address gives 0, the same value as a failed request.
            if (url == "")
            {
                return 0;
            }
            try
            {
                System.Net.HttpWebRequest httpWebRequest;
                System.Net.HttpWebResponse httpWebResponse;

                httpWebRequest = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(url);
                // A 301 or 302 is reported as its own status instead of being followed.
                httpWebRequest.AllowAutoRedirect = false;
                httpWebRequest.Method = "GET";
                // Error statuses such as 404 or 500 make GetResponse throw, so they end in the
                // catch and return 0, not their code.
                httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                // An enum's hash code is its underlying value, so OK gives 200.
                int Status = int.Parse(httpWebResponse.StatusCode.GetHashCode().ToString());

                httpWebResponse.Close();
                return Status;
            }
            catch (Exception)
            {
                return 0;
            }
        }


    }
}
