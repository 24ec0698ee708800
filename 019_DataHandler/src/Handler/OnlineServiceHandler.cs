/*
 * Wraps the online-service web proxy in DataAssembly.olservice for web chat requests, agent
 * answers, transfers, leave-word messages, service feedback, session history and invite points.
 * Most methods build a signature by joining their arguments as text in a fixed order, usually
 * followed by the shared timestamp and then the key. They hash it with GetStrMd5 and pass the
 * hash, and the timestamp where used, to the matching proxy method. The constructor refreshes the
 * service URL and fetches the timestamp once, and that one value signs every later call on the
 * same instance. Thrown calls are logged; string methods then return an empty string and array
 * methods return null.
 */
using System;
using System.Net.Sockets;

using DataHandler.OnlineService;
using DataHandler.ServicePointManage;
using IxdaVia;
using Model;

namespace DataHandler.Handler
{
    public class OnlineServiceHandler
    {
        /// <summary>
        /// Appended as the final part of every string this class hashes, so changing it changes
        /// every signature sent from here, while the key text itself is never passed to the proxy.
        /// </summary>
        string key = "YOUR_SIGNING_KEY";
        /// <summary>
        /// Assigned only in the constructor and never refreshed afterwards, so all calls on one
        /// instance share it; if the fetch failed it stays empty and that empty text is both hashed
        /// and sent.
        /// </summary>
        string timeStamp = "";

        public OnlineServiceHandler()
        {
            // Runs on every construction, before the timestamp fetch, so each new handler repeats
            // this step ahead of any olservice call made through it.
            DataHandler.DataAssembly.UpdateOlServiceUrl();
            // A failure is logged and leaves the timestamp empty, so the handler is still built
            // when the timestamp service cannot be reached.
            timeStamp = GetTimeStamp();
        }

        /// <summary>
        /// 接收网站服务请求 
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="AgentId">坐席ID</param>
        /// <param name="RequestId">请求ID</param>
        /// <returns></returns>
        public string ReceiveWebRequest(string companyId, string agentId, string requestId)
        {
            // Parts are joined with no separator in argument order: company "5", agent "7" and
            // request "9" give "579", then the timestamp, then the key, before hashing.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(companyId + agentId + requestId + timeStamp + key);
            string str = string.Empty;
            // Only the proxy call is guarded; the hash above is computed outside the try, so an
            // exception there reaches the caller instead of being logged.
            try
            {
                str = DataHandler.DataAssembly.olservice.ReceiveWebRequest(companyId, agentId, requestId, timeStamp, strMD5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收到web请求ReceiveWebRequest接口调用失败！详细信息：" + ex.Message, "warning.log");
            }
            // Holds the proxy's reply, or the initial empty string if the call threw, so an empty
            // result can mean either a failure or an empty reply.
            return str;
        }
               
        /// <summary>
        /// 坐席应答
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="AgentId">坐席ID</param>
        /// <param name="RequestId">请求ID</param>
        /// <param name="Type">接收服务为0、拒绝服务为1</param>
        /// <returns></returns>
        public string AgentResponse(string companyId, string agentId, string requestId, int type)
        {
            // The int type is joined as its decimal text between requestId and the timestamp, so
            // accepting with 0 and refusing with 1 give different signatures for the same request.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(companyId + agentId + requestId + type + timeStamp + key);
            string str = string.Empty;
            try
            {
                str = DataHandler.DataAssembly.olservice.AgentResponse(companyId, agentId, requestId, type, timeStamp, strMD5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]座席应答AgentResponse接口调用失败！详细信息：" + ex.Message, "warning.log");
            }
            return str;
        }

        /// <summary>
        /// 转接服务到另一座席
        /// </summary>
        /// <param name="RequestId">请求ID</param>
        /// <param name="FromJID">原始座席ID</param>
        /// <param name="ToJID">目标座席ID</param>
        /// <param name="memo">转接说明</param>
        /// <returns></returns>
        public string DivertService(string requestId, string fromJID, string toJID, string memo)
        {
            // Signs request, source JID, target JID and memo in that order; a null memo joins as
            // no text, so it signs the same as an empty memo.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(requestId + fromJID + toJID + memo + timeStamp + key);
            string str = string.Empty;
            try
            {
                str = DataHandler.DataAssembly.olservice.DivertService(requestId, fromJID, toJID, memo, timeStamp, strMD5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]转接服务到另一座席DivertService接口调用失败！详细信息：" + ex.Message, "warning.log");
            }
            return str;
        }

        /// <summary>
        /// 接收留言
        /// </summary>
        /// <param name="lId">留言ID</param>
        /// <param name="agentJID">坐席JID</param>
        /// <returns></returns>
        public string ReceiveLeaveWord(string lId, string agentJID)
        {
            // Signs the message ID and the agent JID, then the timestamp and key, matching the
            // argument order sent to the proxy.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(lId + agentJID + timeStamp + key);
            string str = string.Empty;
            try
            {
                str = DataHandler.DataAssembly.olservice.ReceiveLeaveWord(lId, agentJID, timeStamp, strMD5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收留言ReceiveLeaveWord接口调用失败！详细信息：" + ex.Message, "warning.log");
            }
            return str;
        }

        /// <summary>
        /// 留言已读状态
        /// </summary>
        /// <param name="LID">留言ID</param>
        /// <returns></returns>
        public string ReadLeaveword(string LID)
        {
            // Unlike the other calls in this class, only the message ID and the key are hashed,
            // and no timestamp is passed to the proxy's ReadLeaveword.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(LID + key);
            string str = string.Empty;
            try
            {
                str = DataHandler.DataAssembly.olservice.ReadLeaveword(LID, strMD5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]留言已读状态ReadLeaveword接口调用失败！详细信息：" + ex.Message, "warning.log");
            }
            return str;
        }

        /// <summary>
        /// 保存服务评价
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="RequestID">请求ID</param>
        /// <param name="Evaluate">服务评价</param>
        /// <param name="Email">Email</param>
        /// <param name="Tel">电话</param>
        /// <param name="Description">评价说明</param>
        /// <returns></returns>
        public string ReceiveServiceFeedback(string companyId, string requestID, string evaluate, string email, string tel, string description)
        {
            // All six feedback fields enter the signature in argument order; null fields join as
            // empty text, so a missing email and an empty one produce the same hash.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(companyId + requestID + evaluate + email + tel + description + timeStamp + key);
            string str = string.Empty;

            try
            {
                str = DataHandler.DataAssembly.olservice.ReceiveServiceFeedback(companyId, requestID, evaluate, email, tel, description, timeStamp, strMD5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]保存满意度调查表ReceiveServiceFeedback接口调用失败！详细信息：" + ex.Message, "warning.log");
            }

            return str;

        }

        /// <summary>
        /// 坐席回复留言
        /// </summary>
        /// <param name="LID">留言ID</param>
        /// <param name="ResponseText">回复内容</param>
        /// <returns></returns>
        public string ReplyLeaveWord(string lId, string responseText)
        {
            // The full reply text is part of the hashed string, so the hash input grows with the
            // length of the reply.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(lId + responseText + timeStamp + key);
            string str = string.Empty;
            try
            {
                str = DataHandler.DataAssembly.olservice.ReplyLeaveWord(lId, responseText, timeStamp, strMD5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]坐席回复留言ReplyLeaveWord接口调用失败！详细信息：" + ex.Message, "warning.log");
            }
            return str;
        }

        /// <summary>
        /// 根据坐席ID，获取坐席处理过的服务请求
        /// </summary>
        /// <param name="agentId"></param>
        /// <param name="bDate"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        public DataHandler.OnlineService.SessionList[] GetSessionListByJid(string agentJid, string bDate, string eDate)
        {
            // Starts at 1 and drops to 0 when either date string fails to parse; DateTime.Parse
            // throws on null or malformed text, and both catches below swallow that.
            int hasDate = 1;
            DateTime? bDateTime = null;
            try
            {
                // Parsing follows the current culture's date rules, so which strings succeed
                // depends on the machine's regional settings.
                bDateTime = DateTime.Parse(bDate);
            }
            catch
            {
                bDateTime = null;
                hasDate = 0;
            }
            // The two parses are independent: if bDate parses but eDate is empty, bDateTime keeps
            // its value while hasDate becomes 0, and all three are still sent to the query.
            DateTime? eDateTime = null;
            try
            {
                eDateTime = DateTime.Parse(eDate);
            }
            catch
            {
                eDateTime = null;
                hasDate = 0;
            }
            try
            {
                // Resolves the JID to an AgentID through the shared agent table (his colleagues), or
                // the agent's own for his own JID; an unknown JID is logged and yields null without
                // calling the service.
                string agentId = Util.AgentAll[agentJid] != null ? ((AgentStatus)Util.AgentAll[agentJid]).AgentID : Util.MyUser != null && Util.MyUser.Jid.Bare == agentJid ? Util.MyUser.AgentID : null;
                if (agentId != null)
                {
                    // Only the resolved agent ID, the timestamp and the key are signed; the date
                    // flag and both bounds travel to the service unsigned.
                    string strMD5 = DataHandler.DataAssembly.GetStrMd5(agentId + timeStamp + key);
                    // The array is returned as the service produced it, with no check for null or
                    // emptiness.
                    SessionList[] lst = DataHandler.DataAssembly.olservice.QuerySessionRecordsByAgent(agentId, hasDate, bDateTime, eDateTime, timeStamp, strMD5);
                    return lst;
                }
                else
                {
                    // An unresolved JID is logged to 未处理异常.log rather than warning.log, with the
                    // JID in the message.
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]" + "找不到" + agentJid + "的AgentID！", "未处理异常.log");
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the table lookup, the cast to AgentStatus or the service call
                // lands here, and the caller gets null just as for an unknown JID.
                Util.WriterLog("[" + DateTime.Now.ToString() + "]聊天存储WebService调用失败！" + ex.Message, "未处理异常.log");
                return null;
            }
        }
        /// <summary>
        /// 根据客户ID获取客户的所有服务请求
        /// </summary>
        /// <param name="webClientID"></param>
        /// <param name="bDate"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        public DataHandler.OnlineService.SessionList[] GetSessionListByWebID(string webClientID, int companyID, string bDate, string eDate)
        {
            // Date handling repeats GetSessionListByJid: either string failing to parse sets
            // hasDate to 0 while a successfully parsed bound is still sent.
            int hasDate = 1;
            DateTime? bDateTime = null;
            try
            {
                bDateTime = DateTime.Parse(bDate);
            }
            catch
            {
                bDateTime = null;
                hasDate = 0;
            }
            DateTime? eDateTime = null;
            try
            {
                eDateTime = DateTime.Parse(eDate);
            }
            catch
            {
                eDateTime = null;
                hasDate = 0;
            }
            try
            {
                // companyID becomes decimal text after webClientID, so client "ab" with company 12
                // gives "ab12", then timestamp and key; the dates are not signed.
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(webClientID + companyID.ToString() + timeStamp + key);
                DataHandler.OnlineService.SessionList[] lst = DataHandler.DataAssembly.olservice.QuerySessionRecordsByWebClient(webClientID, companyID, hasDate, bDateTime, eDateTime, timeStamp, strMD5);
                return lst;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]根据客户ID，获取客户所有服务请求WebService调用失败！接口：GetSessionListByWebID，错误：" + ex.Message, "未处理异常.log");
                return null;
            }
        }
    

        //--------------邀请点WebService-----------------
        /// <summary>
        /// 创建邀请点
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="ProjectName">项目名称(目标网站)</param>
        /// <param name="InvitePointsName">邀请点名称</param>
        /// <param name="Description">邀请点详细描述，创建邀请点的原因</param>
        /// <param name="AutoShow">是否弹出 0：手动弹出 1：自动弹出</param>
        /// <param name="ShowWaitTime">自动弹出的等待时间</param>
        /// <param name="Words">推送的话语 </param>
        /// <param name="PicURL">底层图片地址</param>
        /// <param name="RefuseToDo">拒绝对对方的操作 0：不排斥 1：点击后忽略</param>
        /// <param name="ACDtype">分配方式</param>
        /// <param name="Skill">指定技能组</param>
        /// <param name="AgentID">指定坐席</param>
        /// <returns></returns>
        public string CreateInvitePoints(int CompanyID, string ProjectName, string InvitePointsName, string Description, int AutoShow, int ShowWaitTime, string Words, string PicURL, int RefuseToDo, int ACDtype, string Skill, int AgentID)
        {
            // Only the company ID, project name and invite point name are signed, with no
            // timestamp; the other nine arguments reach the service unsigned.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(CompanyID.ToString() + ProjectName + InvitePointsName + key);
            string str = string.Empty;

            try
            {
                str = DataHandler.DataAssembly.olservice.CreateInvitePoints(CompanyID, ProjectName, InvitePointsName, Description, AutoShow, ShowWaitTime, Words, PicURL,
                    RefuseToDo, ACDtype, Skill, AgentID, strMD5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]添加邀请点CreateInvitePoints接口调用失败！详细信息：" + ex.Message, "warning.log");
            }

            // Empty when the proxy threw; otherwise whatever text the service returned.
            return str;

        }
        /// <summary>
        /// 修改邀请点
        /// </summary>
        /// <param name="InvitePointID">邀请点ID</param>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="ProjectName">项目名称(目标网站)</param>
        /// <param name="InvitePointsName">邀请点名称</param>
        /// <param name="Description">邀请点详细描述，创建邀请点的原因</param>
        /// <param name="AutoShow">是否弹出 0：手动弹出 1：自动弹出</param>
        /// <param name="ShowWaitTime">自动弹出的等待时间</param>
        /// <param name="Words">推送的话语 </param>
        /// <param name="PicURL">底层图片地址</param>
        /// <param name="RefuseToDo">拒绝对对方的操作 0：不排斥 1：点击后忽略</param>
        /// <param name="ACDtype">分配方式</param>
        /// <param name="Skill">指定技能组</param>
        /// <param name="AgentID">指定坐席</param>
        /// <returns></returns>
        public string ModifyInvitePoints(int InvitePointID, int CompanyID, string ProjectName, string InvitePointsName, string Description, int AutoShow, int ShowWaitTime, string Words, string PicURL, int RefuseToDo, int ACDtype, string Skill, int AgentID)
        {
            // Signs the point ID, company ID and project name in that order, e.g. point 3 and
            // company 12 give "312" plus the project name before the key; no timestamp is used.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(InvitePointID.ToString() + CompanyID.ToString() + ProjectName + key);
            string str = string.Empty;
            try
            {
                str = DataHandler.DataAssembly.olservice.ModifyInvitePoints(InvitePointID, CompanyID, ProjectName,Description, AutoShow, ShowWaitTime, Words, PicURL,
                    RefuseToDo, ACDtype, Skill, AgentID, strMD5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]修改邀请点ModifyInvitePoints接口调用失败！详细信息：" + ex.Message, "warning.log");
            }

            return str;
        }
        /// <summary>
        /// 查询邀请点
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <returns>公司所有邀请点数组（失败返回null）</returns>
        public DataHandler.OnlineService.InvitePoints[] SelInvitePoints(int CompanyID)
        {
            // Signs only the company ID text followed by the key.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(CompanyID.ToString() + key);
            DataHandler.OnlineService.InvitePoints[] invitePointsList = null;
            try
            {
                invitePointsList = DataHandler.DataAssembly.olservice.SelInvitePoints(CompanyID, strMD5);
            }
            catch (Exception ex)
            {
                // A thrown call and a service that returns null both leave the caller with null,
                // so null alone does not show which happened.
                invitePointsList = null;
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询邀请点SelInvitePoints接口调用失败！详细信息：" + ex.Message, "warning.log");
            }
            return invitePointsList;

        }
        /// <summary>
        /// 删除邀请点
        /// </summary>
        /// <param name="InvitePointID">邀请点ID</param>
        /// <returns></returns>
        public string DelInvitePoints(int InvitePointID, int CompanyID)
        {
            // Point ID comes before company ID in the hashed text, e.g. point 3 and company 12
            // give "312" before the key.
            string strMD5 = DataHandler.DataAssembly.GetStrMd5(InvitePointID.ToString() + CompanyID.ToString() + key);
            string str = string.Empty;
            try
            {
                str = DataHandler.DataAssembly.olservice.DelInvitePoints(InvitePointID, CompanyID, strMD5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]删除邀请点DelInvitePoints接口调用失败！详细信息：" + ex.Message, "warning.log");
            }

            return str;

        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public string GetTimeStamp()
        {
            // Reads from DataAssembly.ep, a different proxy from olservice, and sends no
            // signature; calling it again returns a fresh value but does not update the timeStamp
            // field.
            try
            {
                string strMD5 = DataHandler.DataAssembly.ep.SystimeStamp();
                return strMD5;
            }
            catch (Exception ex)
            {
                // The constructor stores this empty result as the timestamp, so later signed calls
                // go out with an empty timestamp instead of failing at construction.
                Util.WriterLog("[" + DateTime.Now.ToString() + "]获取时间戳GetTimeStamp接口调用失败！详细信息：" + ex.Message, "warning.log");
                return string.Empty;
            }
        }


    }
}
