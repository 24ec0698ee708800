/*
 * Calls the web-visitor invitation service. The constructor calls
 * DataAssembly.UpdateWebChatInviteUrl first. Each call hashes its ids with the current time text
 * and DataAssembly.KEY, then sends both. Failures are written to warning.log.
 */
using System;
using DataHandler.WebChatInviteMan;
using IxdaVia;

namespace DataHandler.Handler
{
    /// <summary>
    /// 邀请网站访客
    /// </summary>
    public class WebChatInviteHandler
    {
        public WebChatInviteHandler()
        {
            DataAssembly.UpdateWebChatInviteUrl();
        }

        /// <summary>
        /// 公司网站上的访客列表，失败返回null
        /// </summary>
        public WebUserInfo[] ShowUserList(string companyID)
        {
            string time = DateTime.Now.ToString();
            // The hash covers companyID and time only.
            string md5 = DataAssembly.GetStrMd5(companyID + time + DataAssembly.KEY);
            try
            {
                return DataAssembly._webChatInvite.ShowUserList(companyID, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]访客列表ShowUserList接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        /// 邀请访客："0"成功，"-1"已被其它座席邀请，"-2"访客已离开，"-101"调用失败
        /// </summary>
        public string InviteWebUser(string webUserID, string companyID, string agentJid, string agentName, string words)
        {
            string time = DateTime.Now.ToString();
            // agentName and words are sent but left out of the hash.
            string md5 = DataAssembly.GetStrMd5(webUserID + companyID + agentJid + time + DataAssembly.KEY);
            try
            {
                // The service's status string is passed through as is, so its codes reach the
                // caller unchanged.
                return DataAssembly._webChatInvite.InviteWebUser(webUserID, companyID, agentJid, agentName, words, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]邀请访客InviteWebUser接口调用失败！详细信息：" + ex.Message, "warning.log");
                // "-101" is what this method substitutes when the call throws.
                return "-101";
            }
        }
    }
}
