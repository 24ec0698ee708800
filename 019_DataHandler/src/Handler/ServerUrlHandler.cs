/*
 * Builds signed GET requests to two service endpoints and returns each response body as a string.
 * The endpoint addresses are read from DataAssembly in field initialisers, so they are fixed for
 * the life of each instance. CheckLogin and GetEpState each take the current time, hash one
 * identifier plus that time plus the key with MD5, and put all three in the query string.
 * GetResult then performs the request and decodes the body as UTF-8. A failed request gives "",
 * and an exception while building the request gives "-101".
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using IxdaVia;

namespace DataHandler.Handler
{
    public class ServerUrlHandler
    {
        string key = "YOUR_SIGNING_KEY";
        /// <summary>
        /// Field initialisers run before the constructor body, so both URLs are looked up once for
        /// each new instance.
        /// </summary>
        string checkLoginUrl = DataAssembly.QueryUrl("ServerURLCheckLogin"); //获取网站登陆验证接口路径
        string epUrl = DataAssembly.QueryEPUrl("ServerURLEp"); //获取企业信息接口路径
        string timeStamp = "";
        /// <summary>
        /// 构造方法
        /// </summary>
        public ServerUrlHandler()
        {
            this.timeStamp = DataAssembly.ServersHandler.GetTimeStamp();
        }
        /// <summary>
        /// 通信机登陆前验证
        /// </summary>
        public string CheckLogin(string jid)
        {
            string resultStr = "";
            try
            {
                // The same time string is used in the hash and in the TimeStamp parameter, so the
                // two always agree.
                string time  = GetTime();
                string md5 = DataAssembly.GetStrMd5(jid + time + key);

                // noData carries the current tick count, which makes consecutive request URLs
                // differ.
                string requestUrl = checkLoginUrl + "?m=CheckLogin&JID=" + jid + "&TimeStamp=" + time + "&Hash=" + md5 + "&noData=" + DateTime.Now.Ticks;
                resultStr = this.GetResult(requestUrl);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]检查登陆异常！" + ex.Message, "未处理异常.log");
                // "-101" marks a failure before or around the request; a failure inside GetResult
                // itself comes back as "".
                resultStr = "-101";
            }
            return resultStr;
        }

        /// <summary>
        /// 获取企业信息
        /// </summary>
        public string GetEpState(string companyID)
        {
            string resultStr = "";
            try
            {
                string time = GetTime();
                string md5 = DataAssembly.GetStrMd5(companyID + time + key);
                string requestUrl = epUrl + "?m=GetEpState&CompanyID=" + companyID + "&TimeStamp=" + time + "&Hash=" + md5 + "&noData=" + DateTime.Now.Ticks;
                resultStr = this.GetResult(requestUrl);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]检查企业信息异常！" + ex.Message, "未处理异常.log");
                resultStr = "-101";
            }
            return resultStr;
        }

        private string GetResult(string requestUrl)
        {
            // A null or empty URL returns "" without making any request.
            if (String.IsNullOrEmpty(requestUrl))
            {
                return "";
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
                // Redirects are not followed, so a redirect response's own body is what gets
                // returned.
                request.AllowAutoRedirect = false;
                request.Method = "GET";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream myResponseStream = response.GetResponseStream();
                return StreamToBytes(myResponseStream);
            }
            catch (Exception ex)
            {
                // Any failure while connecting or reading is logged and turned into "", the same
                // value as an empty response body.
                Util.WriterLog("[" + DateTime.Now.ToString() + "]请求服务页面异常！"+ex.Message, "未处理异常.log");
                return "";
            }
        }

        private string StreamToBytes( Stream stream)
        {
            // Decodes the whole body as UTF-8 text and returns it as a string.
            StreamReader StreamReader = new StreamReader(stream, Encoding.GetEncoding("utf-8"));
            return StreamReader.ReadToEnd();
        }

        private string GetTime()
        {
            // Local time with second precision in 24-hour form, so two calls within one second
            // produce the same value.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    
    }
}
