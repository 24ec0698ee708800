/*
 * Wraps calls to the enterprise employee service held in DataAssembly.ep. Each request is signed:
 * a time string from GetTime is joined with selected arguments and the key, hashed by
 * DataAssembly.GetStrMd5, and sent next to that same time string. Failures are logged to
 * warning.log and become null results, which callers cannot tell apart from a null answer from the
 * service. Constructing the handler points ep at the configured URL before any call and fetches a
 * server timestamp.
 */
using System;
using IxdaVia;
using System.Security.Cryptography;
using DataHandler.ServerWeb;
using Model;
using System.Windows.Forms;

namespace DataHandler.Handler
{
    /// <summary>
    /// 企业信息维护服务操作类
    /// </summary>
    public class ServersHandler
    {
        /// <summary>
        /// Appended as the last part of every signed string.
        /// </summary>
        private string key = "YOUR_SERVICE_KEY";
        /// <summary>
        /// Set once in the constructor from the service, or left empty if that call failed.
        /// </summary>
        private string timeStamp = "";
        public ServersHandler()
        {
            // UpdateEpUrl must run before GetTimeStamp, because the timestamp call goes through ep
            // and would otherwise use whatever Url ep had before.
            DataAssembly.UpdateEpUrl();
            timeStamp = GetTimeStamp();
        }
        #region 员工信息

        /// <summary>
        /// 根据坐席ID 查询员工信息
        /// </summary>
        /// <param name="agentID"></param>
        /// <returns></returns>
        public DataHandler.ServerWeb.ModEmployee GetOneEmployeeInfo(string agentID)
        {
            string time = GetTime();
            // The signature covers agentID, then the time, then the key. The same time value is
            // passed as an argument, so both parts of the request agree.
            string md5 = DataAssembly.GetStrMd5(agentID + time + key);
            try
            {
                DataHandler.ServerWeb.ModEmployee agentInfo = DataAssembly.ep.GetOneEmployeeInfo(agentID, time, md5);
                return agentInfo;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]根据JID 查询员工信息GetOneEmployeeInfo接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        /// 根据JID 查询员工信息
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        public DataHandler.ServerWeb.ModEmployee GetOneEmployeeInfoByJID(string jid)
        {
            // A null or empty jid returns null before any service call is made.
            if (string.IsNullOrEmpty(jid))
            {
                return null;
            }
            string time = GetTime();
            // The JID is lower-cased both in the hashed text and in the argument sent, so the
            // signature matches what is transmitted whatever case the caller used.
            string md5 = DataAssembly.GetStrMd5(jid.ToLower() + time + key);
            try
            {
                DataHandler.ServerWeb.ModEmployee agentInfo = DataAssembly.ep.GetOneEmployeeInfoByJID(jid.ToLower(), time, md5);
                return agentInfo;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]根据JID 查询员工信息GetOneEmployeeInfoByJID接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        ///  根据坐席ID 查询员工技能
        /// </summary>
        /// <param name="agentid"></param>
        /// <returns></returns>
        public DataHandler.ServerWeb.ModSkill[] GetEmployeeSkill(string agentid)
        {
            string time = GetTime();
            string md5 = DataAssembly.GetStrMd5(agentid + time + key);
            try
            {
                DataHandler.ServerWeb.ModSkill[] empSkill = DataAssembly.ep.GetEmployeeSkill(agentid, time, md5);
                return empSkill;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]根据坐席ID查询技能GetEmployeeSkill接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }


        /// <summary>
        /// 查询所有技能
        /// </summary>
        /// <returns></returns>
        public DataHandler.ServerWeb.ModSkill[] GetAllSkill()
        {
            try
            {
                // Unlike the other methods, this one signs the company ID of the logged-in user
                // from Util.MyUser, and the bare catch covers the whole body. A missing user and a
                // service failure therefore both return null, with no log entry.
                string time = GetTime();
                string agent = Util.MyUser.CompanyID.ToString();
                string md5 = DataAssembly.GetStrMd5(agent + time + key);
                DataHandler.ServerWeb.ModSkill[] empSkill = DataAssembly.ep.GetAllSkill(agent, time, md5);
                return empSkill;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 根据企业ID 查询部门
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public DataHandler.ServerWeb.ModDepartment[] SelDep(string companyID)
        {
            string time = GetTime();
            // The signature is companyID, then time, then key; SelEmployee below signs the same
            // way.
            string md5 = DataAssembly.GetStrMd5(companyID + time + key);
            try
            {
                return DataAssembly.ep.SelDep(companyID, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]根据企业ID 查询部门SelDep接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }
        /// <summary>
        /// 根据企业ID 查询员工
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public DataHandler.ServerWeb.ModEmployee[] SelEmployee(string companyID)
        {
            string time = GetTime();
            string md5 = DataAssembly.GetStrMd5(companyID + time + key);
            try
            {
                return DataAssembly.ep.SelEmployee(companyID, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]根据企业ID 查询员工SelEmployee接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        /// 修改员工信息
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public string ModifyEmployee(string CompanyID, int AgentID, string Name, string NickName, string DepartID, string JobID, string Tel, string Mobile, string QQ, string msn, string skype, string email, string province, string country, string city, string address, bool IsAgent, bool IsAdmin, string AgentDisplayName, string Description,
           int MaxServiceCount, bool sex, string PhoneExt, string Ipphone)
        {

            string time = GetTime();
            // Only some arguments enter the signature, in this order: CompanyID, AgentID, Name,
            // NickName, DepartID, JobID, IsAgent, IsAdmin, MaxServiceCount. Booleans become "True"
            // or "False" and integers their decimal text. So CompanyID "5", AgentID 12, Name "A",
            // NickName "", DepartID "3", JobID "1", IsAgent true, IsAdmin false and
            // MaxServiceCount 4 give "512A31TrueFalse4" before time and key are appended. Changing
            // this order or this set changes the hash.
            string md5 = DataAssembly.GetStrMd5(CompanyID + AgentID + Name + NickName + DepartID + JobID + IsAgent + IsAdmin + MaxServiceCount + time + key);
            try
            {
                string result = DataAssembly.ep.ModifyEmployee(CompanyID, AgentID, Name, NickName, DepartID, JobID, Tel, Mobile, QQ, msn, skype, email, province, country, city, address,
                IsAgent, IsAdmin, AgentDisplayName, Description, MaxServiceCount, sex, PhoneExt, Ipphone, time, md5);
                return result;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]修改员工信息ModifyEmployee接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <param name="JID"></param>
        /// <param name="oldPW"></param>
        /// <param name="newPW"></param>
        /// <returns></returns>
        public string ChangeEmployeePW(string CompanyID, string JID, string oldPW, string newPW)
        {
            string time = GetTime();
            // The passwords are not part of the signature; only CompanyID, JID, time and key are
            // hashed. Here the JID is used as given, not lower-cased.
            string md5 = DataAssembly.GetStrMd5(CompanyID + JID + time + key);
            try
            {
                string result = DataAssembly.ep.ChangeEmployeePW(CompanyID, JID, oldPW, newPW, time, md5);
                return result;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]修改密码ChangeEmployeePW接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }
        #endregion
        #region timeStamp

        public string GetTimeStamp()
        {
            try
            {
                // Called from the constructor. A failure is logged and an empty string returned,
                // so construction never fails at this step.
                string resultGetTimeStamp = DataAssembly.ep.SystimeStamp();
                return resultGetTimeStamp;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]获取时间戳GetTimeStamp接口调用失败！详细信息：" + ex.Message, "warning.log");
                return string.Empty;
            }
        }

        private string GetTime()
        {
            // DateTime.Now.ToString() follows the current culture's date format. Each signed call
            // takes its own time string and uses it both in the hash and as the sent argument.
            return DateTime.Now.ToString();
        }
        #endregion
    }
}
