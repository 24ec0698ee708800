/*
 * Calls the customer-information and session-assessment web service through
 * DataAssembly.clientAss. Every call sends the current time as text, together with an MD5 of the
 * record's identifying fields, that same time text and KEY, so both must come from one time value.
 * Exceptions are written to warning.log and become null for queries and -1 for changes. Results
 * from a call that does not throw are passed back unchanged.
 */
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
            // Sets the service address before any call.
            DataAssembly.UpdateAssessmentUrl();
        }

        /// <summary>
        /// 分页查询公司的客户信息
        /// </summary>
        public WebUser[] QueryWebUserList(int companyID, int pageIndex, int pageSize, ref int pageCount)
        {
            string time = DateTime.Now.ToString();
            // Only the company id is signed; page index and page size are sent but are not part of
            // the hash.
            string md5 = DataAssembly.GetStrMd5(companyID.ToString() + time + DataAssembly.KEY);
            try
            {
                // pageCount is passed by reference, so the count the service sets reaches the
                // caller.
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
        /// <summary>Keeps a customer's card (new, or changed by its Uid); 0 when kept.</summary>
        public int ModifyWebUser(WebUser webUser)
        {
            string time = DateTime.Now.ToString();
            // The hash uses the card's Uid and CompanyID, the same pair that QueryWebUser and
            // DelWebUser sign.
            string md5 = DataAssembly.GetStrMd5(webUser.Uid + webUser.CompanyID.ToString() + time + DataAssembly.KEY);
            try
            {
                return DataAssembly.clientAss.ModifyWebUser(webUser, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]保存客户信息ModifyWebUser接口调用失败！详细信息：" + ex.Message, "warning.log");
                // -1 marks an exception here, as distinct from whatever the service itself
                // returns.
                return -1;
            }
        }

        /// <summary>Keeps an agent's assessment of a session; 0 when kept.</summary>
        public int AddServiceAssessment(ServiceAssessment assessment)
        {
            string time = DateTime.Now.ToString();
            // Signed with the assessment's RequestId and CompanyID.
            string md5 = DataAssembly.GetStrMd5(assessment.RequestId + assessment.CompanyID.ToString() + time + DataAssembly.KEY);
            try
            {
                return DataAssembly.clientAss.AddServiceAssessment(assessment, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]保存会话评估AddServiceAssessment接口调用失败！详细信息：" + ex.Message, "warning.log");
                return -1;
            }
        }

        /// <summary>
        /// Deletes one customer, identified by uid and company. The service's number is returned,
        /// or -1 when the call throws.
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
