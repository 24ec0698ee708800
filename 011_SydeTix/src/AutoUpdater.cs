namespace SydeTix
{
    using System;
    using System.Windows.Forms;
    using System.Xml;
    using IxdaVia;
    using JALLEVIO.Login;

    /// <summary>
    /// 检查更新: asks the update address of EP.Data (UpdateURL) for the newest version, an XML
    /// document with its Version and the URL it is had from, and tells the user whether this
    /// program is older. It checks only; the download is left to the user.
    /// </summary>
    public class AutoUpdater
    {
        public void ClickCheckUpdate()
        {
            string url = string.Empty;
            try
            {
                url = XmlUpdate.GetXmlString(Util.AppPath + "EP.Data", "UpdateURL", null, false);
                XmlDocument doc = new XmlDocument();
                doc.Load(url);
                Version newest = new Version(doc.DocumentElement["Version"].InnerText.Trim());
                if (newest > typeof(AutoUpdater).Assembly.GetName().Version)
                    MessageBox.Show("发现新版本 " + newest + "，下载地址：" + doc.DocumentElement["URL"].InnerText.Trim(), "检查更新");
                else
                    MessageBox.Show("当前已是最新版本。", "检查更新");
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]检查更新失败！网址：" + url + "。错误信息：" + ex.Message, "error.log");
                MessageBox.Show("检查更新失败！", "检查更新");
            }
        }
    }
}
