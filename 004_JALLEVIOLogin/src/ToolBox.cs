/*
 * Reads client settings from two XML files in the application folder: SystemConfig.Data holds
 * server addresses and ports, and ProxyConfig.Data holds the proxy, SSL and auto-login values.
 * Each getter loads its file afresh through one of the two loaders, takes a named child tag of the
 * root element and trims it. MasterServer, SlaveServer and RemotServer go through Util.DesDecrypt
 * first, so they are stored in encoded form. No state is kept between calls, so an edit to either
 * file shows on the next call. GetService reads the live connection instead of a file.
 */
using System;
using agsXMPP.Xml.Dom;
using System.Windows.Forms;
using IxdaVia;

namespace JALLEVIO.Login
{
    /// <summary>
    /// 工具类
    /// </summary>
    public class ToolBox
    {
        /// <summary>
        /// 得到SystemConfig.Data头节点
        /// </summary>
        private static Element GetElement()
        {
            Document doc = new Document();
            // When the file is absent, a message box names the full path and null comes back
            // instead of a root element.
            if (System.IO.File.Exists(Util.AppPath + "SystemConfig.Data") == false)// 不存在则就返回空值
            {
                MessageBox.Show("没有找到" + Util.AppPath + "SystemConfig.Data");
                return null;
            }
            doc.LoadFile(Util.AppPath + "SystemConfig.Data");
            // The root element is the parent of every setting tag that the getters below read by
            // name.
            return doc.RootElement;
        }

        /// <summary>
        /// 得到ProxyConfig.Data头节点
        /// </summary>
        public static Element GetProxyElement()
        {
            Document doc = new Document();
            if (System.IO.File.Exists(Util.AppPath + "ProxyConfig.Data") == false)// 不存在则就返回空值
            {
                MessageBox.Show("没有找到" + Util.AppPath + "ProxyConfig.Data");
                return null;
            }
            doc.LoadFile(Util.AppPath + "ProxyConfig.Data");
            return doc.RootElement;
        }

        /// <summary>
        /// 得到用户自动登录名
        /// </summary>
        public static string GetAutoLoginUserName()
        {
            // GetTag gives the text of the root's AutoLoginUserName child, and Trim strips the
            // surrounding whitespace.
            return GetProxyElement().GetTag("AutoLoginUserName").Trim();
        }

        /// <summary>
        /// 得到用户登录状态
        /// </summary>
        public static int GetAutoLoginState()
        {
            // A missing State tag is added with the value "0" and saved to disk, so every later
            // read finds it. This needs a separately loaded document because the one inside
            // GetProxyElement is discarded once the call returns.
            if (GetProxyElement().HasTag("State") == false)
            {
                Document doc = new Document();
                Element e = new Element();
                doc.LoadFile(Util.AppPath + "ProxyConfig.Data");
                e = doc.RootElement;
                e.AddTag("State", "0");
                doc.Save(Util.AppPath + "ProxyConfig.Data");
            }
            // The file is read again here, so a State tag just written above is seen.
            string state = GetProxyElement().GetTag("State").Trim();
            int result = 0;
            // TryParse leaves result at 0 for text that is not an integer. For example, "1" gives
            // 1 and "abc" gives 0.
            int.TryParse(state, out result);
            return result;
        }

        /// <summary>
        ///  得到主服务器IP或域名
        /// </summary>
        /// <returns></returns>
        public static string GetMasterServer()
        {
            // The tag text is passed through Util.DesDecrypt before Trim, so trailing whitespace
            // in the decoded value is removed.
            return Util.DesDecrypt(GetElement().GetTag("MasterServer")).Trim();
        }

        /// <summary>
        /// 得到备份服务器IP或域名
        /// </summary>
        /// <returns></returns>
        public static string GetSlaveServer()
        {
            return Util.DesDecrypt(GetElement().GetTag("SlaveServer")).Trim();
        }

        /// <summary>
        /// 得到文件服务器代理地址
        /// </summary>
        /// <returns></returns>
        public static string GetFileProxyServer()
        {
            // This value is read as plain text, unlike the three decrypted server addresses.
            return GetElement().GetTag("FileProxyServer").Trim();
        }

        /// <summary>
        /// 得到聊天室网关地址
        /// </summary>
        public static string GeGourpChatRoomServer()
        {
            return GetElement().GetTag("GourpChatRoomServer").Trim();
        }

        /// <summary>
        /// 得到音视频服务器地址
        /// </summary>
        /// <returns></returns>
        public static string GetAVServer()
        {
            return GetElement().GetTag("AVServer").Trim();
        }

        /// <summary>
        /// 得到服务器IP或域名
        /// </summary>
        /// <returns></returns>
        public static string GetRemotServer()
        {
            return Util.DesDecrypt(GetElement().GetTag("RemotServer")).Trim();
        }

        /// <summary>
        /// 得到文件服务器代理端口
        /// </summary>
        /// <returns></returns>
        public static string GetFileProxyServerPort()
        {
            return GetElement().GetTag("FileProxyServerPort").Trim();
        }

        /// <summary>
        /// 得到文件服务器本地代理服务端口
        /// </summary>
        /// <returns></returns>
        public static string GetFileLocalPort()
        {
            return GetElement().GetTag("FileLocalPort").Trim();
        }

        /// <summary>
        /// 得到服务器是否使用SSL加密
        /// </summary>
        /// <returns></returns>
        public static string GetUseSSL()
        {
            // UseSSL comes from ProxyConfig.Data, where UCAgencySet.SaveInfo writes 1 or 0.
            return GetProxyElement().GetTag("UseSSL").Trim();           
        }

        /// <summary>
        /// 得到服务器邮件端口
        /// </summary>
        /// <returns></returns>
        public static string GetPopPort()
        {
            // The port is returned as text, so parsing is left to the caller.
            return GetElement().GetTag("PopPort").Trim();
        }

        /// <summary>
        /// 服务器
        /// </summary>
        public static string GetService()
        {
            string strsplit = string.Empty;
            try
            {
               // MyJid.User is the user part of the current XMPP JID.
               string ServiceInfo = AgsConnection.CurrentAgsConnection.MyJid.User;
               // The user part is split on '_' and the second piece is returned. For example,
               // "abc_xyz" gives "xyz", "a_b_c" gives "b", and a name with no underscore gives "".
               string[] strs = ServiceInfo.Split(new char[1] {'_' });
               if (strs != null && strs.Length > 1)
                {
                    strsplit = strs[1];
                }
            }
            catch
            { }
            return strsplit;
        }
    }
}
