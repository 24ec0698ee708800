/*
 * Wraps each call to the bulletin service held in DataAssembly._EpBulletin by computing an MD5
 * check value from some of the call's fields plus the key field and passing it along with the
 * arguments. Constructing an instance first runs DataAssembly.UpdateEPBulletinUrl, so that step
 * always happens before any method here reaches the service. Every method catches all exceptions
 * and writes them to the unhandled-exception log. Read methods then return null and write methods
 * return "-101", so callers never see an exception from this class.
 */
using System;
using DataHandler;
using IxdaVia;

namespace DataHandler.Handler
{
    public class EPBulletinHandler
    {
        /// <summary>
        /// Appended last to every string hashed into CheckMD5, so changing it changes the check
        /// value of every call below.
        /// </summary>
        string key = "YOUR_SIGNING_KEY";

        public EPBulletinHandler()
        {
            // Runs on each construction, before any of this instance's methods can use
            // DataAssembly._EpBulletin.
            DataAssembly.UpdateEPBulletinUrl();
        }

        /// <summary>
        /// 获取已发布的公告
        /// </summary>
        public DataHandler.EpBulletinMan.Bulletin[] GetPublicBulletin(string CompanyID, int PageIndex, int pageSize, ref int PageCount)
        {
            try
            {
                // Only CompanyID and the key go into the hash; PageIndex and pageSize are sent
                // without being covered by it.
                string CheckMD5 = DataAssembly.GetStrMd5(CompanyID + this.key);
                // PageCount is passed by ref so the page count set by the service comes back to
                // the caller through the same variable.
                EpBulletinMan.Bulletin[] bulletin = DataAssembly._EpBulletin.GetPublicBulletin(CompanyID, PageIndex, pageSize, ref PageCount, CheckMD5);
                return bulletin;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EpBulletinMan.GetPublicBulletin调用失败！错误信息：" + ex.Message, "未处理异常.log");
                // Null rather than an empty array, so callers must check for null; PageCount keeps
                // whatever value it had when the call failed.
                return null;
            }
        }

        /// <summary>
        /// 获取所有公告
        /// </summary>
        public DataHandler.EpBulletinMan.Bulletin[] GetAllPublicBulletin(string CompanyID, int PageIndex, int pageSize, ref int PageCount)
        {
            try
            {
                // Same hash input as GetPublicBulletin: CompanyID followed by the key.
                string CheckMD5 = DataAssembly.GetStrMd5(CompanyID + this.key);
                EpBulletinMan.Bulletin[] bulletin = DataAssembly._EpBulletin.GetAllPublicBulletin(CompanyID, PageIndex, pageSize, ref PageCount, CheckMD5);
                return bulletin;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EpBulletinMan.GetAllPublicBulletin调用失败！错误信息：" + ex.Message, "未处理异常.log");
                return null;
            }
        }

        /// <summary>
        /// 获取操作日志
        /// </summary>
        public DataHandler.EpBulletinMan.BulletinOperateLog[] GetBulletinOperateLog(string CompanyID, int PageIndex, int pageSize, ref int PageCount)
        {
            try
            {
                // The log query is signed exactly like the bulletin queries, from CompanyID and
                // the key only.
                string CheckMD5 = DataAssembly.GetStrMd5(CompanyID + this.key);
                EpBulletinMan.BulletinOperateLog[] BulletinLog = DataAssembly._EpBulletin.GetBulletinOperateLog(CompanyID, PageIndex, pageSize, ref PageCount, CheckMD5);
                return BulletinLog;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EpBulletinMan.GetBulletinOperateLog调用失败！错误信息：" + ex.Message, "未处理异常.log");
                return null;
            }
        }

        /// <summary>
        /// 添加新的公告
        /// </summary>
        public string AddBulletin(string CompanyID, string Topic, string Content, int state, DateTime PubliceTime, DateTime ExpireTime, string Author)
        {
            try
            {
                // The null or empty check keeps Replace from being called on a null Content; such
                // content is hashed and sent as it stands.
                if (!String.IsNullOrEmpty(Content))
                {
                    // Line endings are normalised before hashing, so the hashed text and the sent
                    // Content are the same string: "a\r\nb" becomes "a\nb" in both.
                    Content = Content.Replace("\r\n", "\n");
                }
                // Fields are joined with no separator in this order, e.g. CompanyID "c1", Topic
                // "t", Content "x" hash as "c1tx" followed by the key.
                string CheckMD5 = DataAssembly.GetStrMd5(CompanyID + Topic + Content + this.key);
                string ReString = DataAssembly._EpBulletin.AddBulletin(CompanyID, Topic, Content, state, PubliceTime, ExpireTime, Author, CheckMD5);
                return ReString;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EpBulletinMan.AddBulletin调用失败！错误信息：" + ex.Message, "未处理异常.log");
                // "-101" is the string every write method here returns when an exception is
                // caught, standing in for the service's own result.
                return "-101";
            }
        }

        /// <summary>
        /// 修改公告
        /// </summary>
        public string ModifyBulletin(string BulletinID, string CompanyID, string Topic, string Content, int state, DateTime PubliceTime, DateTime ExpireTime, string Operater)
        {
            try
            {
                // Topic, Content, state, times and Operater are sent but not part of the hash;
                // only BulletinID, CompanyID and the key are.
                string CheckMD5 = DataAssembly.GetStrMd5(BulletinID + CompanyID + this.key);
                string ReString = DataAssembly._EpBulletin.ModifyBulletin(BulletinID, CompanyID, Topic, Content, state, PubliceTime, ExpireTime, Operater, CheckMD5);
                return ReString;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EpBulletinMan.ModifyBulletin调用失败！错误信息：" + ex.Message, "未处理异常.log");
                return "-101";
            }
        }

        /// <summary>
        /// 删除公告
        /// </summary>
        public string DelBulletin(string BulletinID, string CompanyID, string Operater)
        {
            try
            {
                // Same hash input as ModifyBulletin.
                string CheckMD5 = DataAssembly.GetStrMd5(BulletinID + CompanyID + this.key);
                string ReString = DataAssembly._EpBulletin.DelBulletin(BulletinID, CompanyID, Operater, CheckMD5);
                return ReString;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EpBulletinMan.DelBulletin调用失败！错误信息：" + ex.Message, "未处理异常.log");
                return "-101";
            }
        }

        /// <summary>
        /// 发布公告
        /// </summary>
        /// <param name="BulletinID">公告ID</param>
        public string PublicBulletin(string BulletinID, string CompanyID, string Operater)
        {
            try
            {
                // Unlike DelBulletin, CompanyID is left out of the hash here: only BulletinID and
                // the key are hashed.
                string CheckMD5 = DataAssembly.GetStrMd5(BulletinID + this.key);
                string ReString = DataAssembly._EpBulletin.PublicBulletin(BulletinID, CompanyID, Operater, CheckMD5);
                return ReString;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EpBulletinMan.PublicBulletin调用失败！错误信息：" + ex.Message, "未处理异常.log");
                return "-101";
            }
        }

        /// <summary>
        /// 停止公告
        /// </summary>
        /// <param name="BulletinID">公告ID</param>
        public string StopPublicBulletin(string BulletinID, string CompanyID, string Operater)
        {
            try
            {
                // Hashed the same way as PublicBulletin, from BulletinID and the key.
                string CheckMD5 = DataAssembly.GetStrMd5(BulletinID + this.key);
                string ReString = DataAssembly._EpBulletin.StopPublicBulletin(BulletinID, CompanyID, Operater, CheckMD5);
                return ReString;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EpBulletinMan.StopPublicBulletin调用失败！错误信息：" + ex.Message, "未处理异常.log");
                return "-101";
            }
        }
    }
}
