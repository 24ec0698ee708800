namespace IxdaVia.UserControl
{
    /// <summary>
    /// 显示邮件、网页内容的浏览器控件
    /// </summary>
    public class ExWebBrowser : System.Windows.Forms.WebBrowser
    {
    }
}
