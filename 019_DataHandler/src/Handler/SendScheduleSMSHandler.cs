/*
 * Wraps two remote SMS queries so that failures come back as null. The constructor calls
 * DataAssembly.UpdateSendSSMS before any query can be made. Each query takes the current local
 * time as text, hashes coId, acc, that time and DataAssembly.KEY with GetStrMd5, and sends both
 * the time and the hash. Any exception is written to warning.log, so a null result can mean either
 * a failed call or a null answer from the service.
 */
using System;
using DataHandler.SendScheduleSMSMan;
using IxdaVia;

namespace DataHandler.Handler
{
    /// <summary>
    /// 定时群发短信
    /// </summary>
    public class SendScheduleSMSHandler
    {
        public SendScheduleSMSHandler()
        {
            DataAssembly.UpdateSendSSMS();
        }

        /// <summary>
        /// 查询已发送短信，失败返回null
        /// </summary>
        public SendSMSLog[] QuerySms(string coId, string acc, string destMobiles, string sendTimeBegin, string sendTimeEnd)
        {
            // DateTime.ToString() without a format follows the current culture, and this exact
            // text is both hashed and sent.
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(coId + acc + time + DataAssembly.KEY);
            try
            {
                return DataAssembly._SendScheduleSMS.QuerySms(coId, acc, destMobiles, sendTimeBegin, sendTimeEnd, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询已发送短信QuerySms接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        /// 查询定时短信，失败返回null
        /// </summary>
        public SMSSchedule[] GetSMSSchedule(string coId, string acc, string pwd)
        {
            string time = DateTime.Now.ToString();
            // The hash covers coId, acc and time only; pwd is sent but not hashed.
            string md5 = DataAssembly.GetStrMd5(coId + acc + time + DataAssembly.KEY);
            try
            {
                return DataAssembly._SendScheduleSMS.GetSMSSchedule(coId, acc, pwd, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询定时短信GetSMSSchedule接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }
    }
}
