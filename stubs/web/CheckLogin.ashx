<%@ WebHandler Language="C#" Class="CheckLogin" %>
// Stand-in for the product's sign-in check (EPR.Data ServerURLCheckLogin):
// ?m=CheckLogin&JID=<user>@<server>&TimeStamp=..&Hash=MD5(JID + TimeStamp + key).
// Answers "0#<staff id>" for an account it knows, "-1" for one it doesn't, "-101" for a bad hash.
using System.Web;

public class CheckLogin : IHttpHandler
{
    const string Key = "YOUR_SIGNING_KEY";

    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        HttpRequest r = context.Request;
        if (r["m"] != "CheckLogin" || Store.Md5(r["JID"] + r["TimeStamp"] + Key) != r["Hash"])
        {
            context.Response.Write("-101");
            return;
        }
        string user = r["JID"].Split('@')[0];
        context.Response.Write(Store.Accounts.ContainsKey(user) ? "0#" + user.Split('_')[0] : "-1");
    }
}
