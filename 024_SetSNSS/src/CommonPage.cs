/*
 * Static helpers that read a named setting from an XML file next to the executable, and convert
 * strings to an MD5 hex digest, to and from Base64, and to and from DES hex ciphertext. A shared
 * static key string is exposed through a property, but the DES pair take their key as a parameter.
 * Des and Udes reverse each other when given the same key.
 */
using System;
using System.Text;
using System.Web;
using System.Windows;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;
using IxdaVia;
using System.Xml;

namespace SetSNSS
{
    public class CommonPage
    {
        /// <summary>
        /// Shared by every caller through the key property, so a change is seen by all later
        /// readers.
        /// </summary>
        private static string strKey = "PLACEHOLDER_KEY";

        public CommonPage()
        {
        }

        /// <summary>
        /// 密钥
        /// </summary>
        public static string key
        {
            get { return strKey; }
            set { strKey = value; }
        }

        /// <summary>
        /// 获取指定的报告服务器
        /// </summary>
        public static string QueryUrl(string wsName)
        {
            // A missing file, a missing SystemConfig root or a missing child each log a line and
            // return an empty string instead of throwing. Malformed XML still throws from Load.
            if (File.Exists(Application.StartupPath + @"\EPR.Data"))
            {
                XmlDocument config = new XmlDocument();
                config.Load(Application.StartupPath + @"\EPR.Data");

                XmlNode host = config.SelectSingleNode("SystemConfig");
                // wsName is used as an XPath expression relative to SystemConfig, so it must be a
                // valid path.
                XmlNode ws = host == null ? null : host.SelectSingleNode(wsName);
                if (ws != null)
                {
                    return ws.InnerText;
                }
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EPR.Data，配置文损坏！", "未处理异常.log");
                return "";
            }
            Util.WriterLog("[" + DateTime.Now.ToString() + "]EPR.Data，配置文件不存在！", "未处理异常.log");
            return "";
        }

        /// <summary>
        /// md5 
        /// </summary>
        public static string GetStrMd5(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(ConvertString)));
            // BitConverter gives pairs such as "A1-0F". Removing the hyphens leaves 32 uppercase
            // hex characters.
            t2 = t2.Replace("-", "");
            return t2;
        }

        /// <summary>
        /// BASE64加密
        /// </summary>
        public static string Base64Encoder(string context)
        {
            // Both directions use Encoding.Default, so text round-trips only between runs that
            // share the same default encoding.
            byte[] bytes = Encoding.Default.GetBytes(context);
            return Convert.ToBase64String(bytes);
        }
        /// <summary>
        /// BASE64解密
        /// </summary>
        public static string Base64Uencoder(string context)
        {
            byte[] bytes = Convert.FromBase64String(context);
            return Encoding.Default.GetString(bytes);
        }

        /// <summary>  
        /// DES加密  
        /// </summary>  
        public static string Des(string str, string key)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Only the first 8 characters of key are used, as both key and IV. A key shorter than
            // 8 characters throws from Substring.
            des.Key = System.Text.Encoding.ASCII.GetBytes(key.Substring(0, 8));
            des.IV = System.Text.Encoding.ASCII.GetBytes(key.Substring(0, 8));
            byte[] data = System.Text.Encoding.ASCII.GetBytes(str);
            MemoryStream MStream = new MemoryStream();
            CryptoStream CStream = new CryptoStream(MStream, des.CreateEncryptor(), CryptoStreamMode.Write);
            CStream.Write(data, 0, data.Length);
            CStream.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in MStream.ToArray())
            {
                // Each cipher byte becomes two hex digits. With padding, 7 ASCII bytes give 8
                // cipher bytes and 16 characters, while 8 bytes give 32 characters.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();

        }
        /// <summary>  
        /// DES解密  
        /// </summary>  
        public static string Udes(string str, string key)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = System.Text.Encoding.ASCII.GetBytes(key.Substring(0, 8));
            des.IV = System.Text.Encoding.ASCII.GetBytes(key.Substring(0, 8));
            // Reads the hex back two characters per byte. An odd trailing character is ignored.
            byte[] bytes = new byte[str.Length / 2];
            for (int x = 0; x < str.Length / 2; x++)
            {
                int i = (Convert.ToInt32(str.Substring(x * 2, 2), 16));
                bytes[x] = (byte)i;
            }
            MemoryStream MStream = new MemoryStream();
            CryptoStream CStream = new CryptoStream(MStream, des.CreateDecryptor(), CryptoStreamMode.Write);
            CStream.Write(bytes, 0, bytes.Length);
            CStream.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in MStream.ToArray())
            {
                // Each byte is cast directly to a char, which matches the ASCII encoding used in
                // Des.
                ret.Append((char)b);
            }
            return ret.ToString();
        }
    }
}
