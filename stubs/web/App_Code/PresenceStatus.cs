// Stand-in for the XMPP server's presence plugin on the manage port (SystemConfig.Data ManagePort):
// /plugins/presence/status (mapped in web.config) is handed on to the local XMPP server, which knows
// who is online (stubs/xmpp/modules/mod_presence_status.lua).
using System.Net;
using System.Text;
using System.Web;

public class PresenceStatus : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        WebClient xmpp = new WebClient { Encoding = Encoding.UTF8 };
        context.Response.ContentType = "text/xml";
        context.Response.Write(xmpp.DownloadString("http://127.0.0.1:5280/plugins/presence/status" + context.Request.Url.Query));
    }
}
