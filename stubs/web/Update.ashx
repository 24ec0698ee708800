<%@ WebHandler Language="C#" Class="Update" %>
// Stand-in for the product's update address (EP.Data UpdateURL): the newest version of the client
// and the address it is had from, as the update check reads them.
using System.Web;

public class Update : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/xml";
        context.Response.Write("<Update><Version>1.0.1.0</Version><URL>http://127.0.0.1:8087/Agent-1.0.1.0.zip</URL></Update>");
    }
}
