/*
 * Wraps calls to the account web service proxy, and reads the service address from an XML file
 * next to the executable. The constructor points the proxy at the address stored under
 * "AccountService". Every call signs its request with a token: the MD5 hex of a user name joined
 * with a fixed key. Each call catches any exception, writes it through Util.WriterLog to the same
 * log file, and returns null or 0 instead of rethrowing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.Xml;
using IxdaVia;

namespace SydeTix
{
    public class AccountHandler
    {
        /// <summary>
        /// Appended to the user name before hashing, so the service can check the token on every
        /// call.
        /// </summary>
        private string key = "YOUR_ACCOUNT_SERVICE_KEY";
        private SydeTix.AccountService.Service accountservice = new SydeTix.AccountService.Service();

        /// <summary>
        /// The proxy keeps its built-in Url unless QueryUrl finds a non-empty address.
        /// </summary>
        public AccountHandler()
        {
            string url = QueryUrl("AccountService");
            if (url != "")

                accountservice.Url = url;
        }


        /// <summary>
        /// Expects EP.Data to have a SystemConfig root with a child named wsName, and returns that
        /// child's inner text. A missing file or node is logged and yields "", but malformed XML
        /// makes Load throw to the caller.
        /// </summary>
        public static string QueryUrl(string wsName)
        {
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\EP.Data"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(System.Windows.Forms.Application.StartupPath + "\\EP.Data");

                // From the document node, this path matches only a root element named
                // SystemConfig.
                XmlNode configNode = xmlDoc.SelectSingleNode("SystemConfig");
                XmlNode ConfigNode;
                if (configNode != null)
                    ConfigNode = configNode.SelectSingleNode(wsName);
                else
                    ConfigNode = null;

                if (ConfigNode != null)
                {
                    return ConfigNode.InnerText;
                }
                else
                {
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]EP.Data，配置文损坏！", "未处理异常.log");
                    return "";
                }
            }
            else
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EP.Data，配置文件不存在！", "未处理异常.log");
                return "";
            }

        }

        /// <summary>
        /// Hashes the string's bytes in Encoding.Default, so non-ASCII names depend on the
        /// machine's code page. BitConverter gives dash-separated uppercase pairs, such as "0A-1B",
        /// which become "0A1B", giving 32 characters.
        /// </summary>
        string GetStrMd5(string ConvertString)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)));
            t2 = t2.Replace("-", "");
            return t2;
        }


        /// <summary>
        /// Returns null on any failure, so callers must check for null before using the result.
        /// </summary>
        public SydeTix.AccountService.Account GetBalance(string userName)
        {
            try
            {
                return accountservice.GetBalance(userName, GetStrMd5(userName + key));
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "账户管理WebService调用异常！ " + e.Message, "未处理异常.log");
                return null;
            }
        }

        public SydeTix.AccountService.UserServiceCount[] QueryDoService(string userName)
        {
            try
            {
                return accountservice.QueryDoService(userName, GetStrMd5(userName + key));
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + " 账户管理WebService调用异常！   " + e.Message, "未处理异常.log");
                return null;
            }
        }

         /// <summary>
         /// pageCount goes by reference straight into the service call, so the caller sees whatever
         /// value the service writes back.
         /// </summary>
         public SydeTix.AccountService.ConsumptionRecord[] QueryConsumptionRecord(string userName,int pageIndex,ref int pageCount) 
        {
            try
            {
                return accountservice.QueryConsumptionRecord(userName, pageIndex,ref pageCount, GetStrMd5(userName + key));
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + " 账户管理WebService调用异常！   " + e.Message, "未处理异常.log");
                return null;
            }
        }

        /// <summary>
        /// Returns 0 on failure, which cannot be told apart from a service result of 0.
        /// </summary>
        public int AddAccount(string userName)
         {
             try
             {
                 return accountservice.AddAccount(userName, GetStrMd5(userName+key));
             }
             catch (Exception e)
             {
                 Util.WriterLog(DateTime.Now.ToString() + "  账户管理WebService调用异常！  " + e.Message, "未处理异常.log");
                 return 0;
             }
         }

        public SydeTix.AccountService.ComBoPurchaseRecord[] QueryComboPurchaseRecordPage(string userName,int pageIndex,ref int pageCount)
        {
            try
            {
                return accountservice.QueryComboPurchaseRecordPage(userName, pageIndex, ref pageCount, GetStrMd5(userName+key));
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + " 账户管理WebService调用异常！    " + e.Message, "未处理异常.log");
                return null;
            }
        }

        public int Consumption(string username, int count, int serviceid, int conType, string description) 
        {
            try
            {
                // The token is built from the current connection's user name, not from the
                // username argument.
                return accountservice.Consumption(username, count, serviceid, conType, description, GetStrMd5(AgsConnection.CurrentAgsConnection.UserName+key));
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + " 账户管理WebService调用异常！   " + e.Message, "未处理异常.log");
                return 0;
            }
        }

    }
}
