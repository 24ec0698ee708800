/*
 * Wraps two calls to the service-point web service in DataAssembly.osep, signing each request with
 * a digest built from the key field. On failure each call logs the error and returns null.
 */
using System;

using Model;
using IxdaVia;
using DataHandler.OnlineServiceEP;

namespace DataHandler.Handler
{
    /// <summary>
    /// 服务点公共接口
    /// </summary>
    public class OnlineServiceEPHandler
    {
        string key = "YOUR_SERVICE_KEY";
        public OnlineServiceEPHandler()
        {
            DataAssembly.UpdateOlServiceEP();
        }

        public DataHandler.OnlineServiceEP.WebchatAddr GetWebchatSrv(int CompanyID)
        {
            try
            {
                // The digest covers the decimal company id followed by the key. For example,
                // CompanyID 42 is signed as the digest of "42" plus the key.
                string md5 = DataAssembly.GetStrMd5(CompanyID.ToString() + key);
                DataHandler.OnlineServiceEP.WebchatAddr addr = DataAssembly.osep.GetWebchatSrv(CompanyID, md5);
                return addr;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]服务点公共接口WebService调用失败！接口：GetWebchatSrv，错误信息：" + ex.Message, "未处理异常.log");
                return null;
            }
        }

        public DataHandler.OnlineServiceEP.LabelIcon[] GetLabelIconList()
        {
            try
            {
                // With no argument, only the key itself is digested.
                string md5 = DataAssembly.GetStrMd5(key);
                DataHandler.OnlineServiceEP.LabelIcon[] iconList = DataAssembly.osep.GetLabelIconList(md5);
                return iconList;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]服务点公共接口WebService调用失败！接口：GetLabelIconList，错误信息：" + ex.Message, "未处理异常.log");
                return null;
            }
        }
    }
}
