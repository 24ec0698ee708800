<%@ WebService Language="C#" Class="TagCodeService" %>
// Stand-in for the product's tag-code service (EP.Data TagCode): where the web chat that a site's
// tag code loads is served (this host), and the image styles offered for the online/offline icons,
// each a pair [online image URL, offline image URL] under /images on this host.
using System;
using System.Linq;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class TagCodeService : WebService
{
    string Authority { get { return Context.Request.Headers["Host"] ?? Context.Request.Url.Authority; } }
    string Host { get { return "http://" + Authority; } }

    string[][] Images(string kind, int count)
    {
        return Enumerable.Range(1, count).Select(i => new[] { Host + "/images/" + kind + i + "_on.gif", Host + "/images/" + kind + i + "_off.gif" }).ToArray();
    }

    /// <summary>The caller's address as this server sees it.</summary>
    [WebMethod] public string GetIP() { return Context.Request.UserHostAddress; }

    /// <summary>The web chat's folder for a service account: its user part.</summary>
    [WebMethod] public string GetWebchatDir(string bareJid) { return bareJid.Split('@')[0]; }

    /// <summary>The web chat server for an XMPP server: this host.</summary>
    [WebMethod] public string GetWebChatServer(string server) { return string.IsNullOrEmpty(server) ? "" : Authority; }

    /// <summary>The folder the tag code's scripts are loaded from.</summary>
    [WebMethod] public string GetJSURL() { return Host + "/js/"; }
    [WebMethod] public string[][] GetSkillImage() { return Images("skill", 3); }
    [WebMethod] public string[][] GetAgentImage() { return Images("agent", 3); }
    [WebMethod] public string[][] GetMoveImage() { return Images("move", 2); }
    [WebMethod] public string[][] GetStaticImage() { return Images("static", 2); }
}
