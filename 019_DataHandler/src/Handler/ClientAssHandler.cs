using System;
using DataHandler.OnlineService;
using IxdaVia;

namespace DataHandler.Handler
{
    /// <summary>
    /// 客户信息（访客资料）
    /// </summary>
    public class ClientAssHandler
    {
        public ClientAssHandler()
        {
            DataAssembly.UpdateAssessmentUrl();
        }

        /// <summary>
        /// 分页查询公司的客户信息
        /// </summary>
        public WebUser[] QueryWebUserList(int companyID, int pageIndex, int pageSize, ref int pageCount)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(companyID.ToString() + time + DataAssembly.KEY);
            try
            {
                return DataAssembly.clientAss.QueryWebUserList(companyID, pageIndex, pageSize, ref pageCount, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询客户信息QueryWebUserList接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        /// 查询一个客户的信息
        /// </summary>
        public WebUser QueryWebUser(string uid, int companyID)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(uid + companyID.ToString() + time + DataAssembly.KEY);
            try
            {
                return DataAssembly.clientAss.QueryWebUser(uid, companyID, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询客户信息QueryWebUser接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        /// 删除客户信息，大于0成功
        /// </summary>
        public int DelWebUser(string uid, int companyID)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(uid + companyID.ToString() + time + DataAssembly.KEY);
            try
            {
                return DataAssembly.clientAss.DelWebUser(uid, companyID, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]删除客户信息DelWebUser接口调用失败！详细信息：" + ex.Message, "warning.log");
                return -1;
            }
        }
    }
}
