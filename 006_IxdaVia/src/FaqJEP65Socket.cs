using agsXMPP.net;

namespace IxdaVia
{
    /// <summary>
    /// 传送截图用的 SOCKS5 字节流连接 (XEP-0065)
    /// </summary>
    public class FaqJEP65Socket : JEP65Socket
    {
    }
}
