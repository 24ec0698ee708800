<%@ WebService Language="C#" Class="OnlineServiceEPService" %>
// Stand-in for the product's web-chat address service (EP.Data OnlineServiceEP): the web chat a
// company's snippets load is served by this host, and the system's label icons are three pairs of
// placeholder images under /images on it.
using System;
using System.Linq;
using System.Web.Services;

public class WebchatAddr { public int ID; public int CompanyID; public string WebchatSrv; public int Port; }
public class SystemLabelIcon { public int IconID; public string OfflineIconURL; public string OnlineIconURL; public string Description; }

[WebService(Namespace = "http://tempuri.org/")]
public class OnlineServiceEPService : WebService
{
    const string Key = "YOUR_SERVICE_KEY";

    [WebMethod]
    public WebchatAddr GetWebchatSrv(int CompanyID, string hashstr)
    {
        if (Store.Md5(CompanyID + Key) != hashstr) return null;
        string[] host = (Context.Request.Headers["Host"] ?? Context.Request.Url.Authority).Split(':');
        return new WebchatAddr { ID = 1, CompanyID = CompanyID, WebchatSrv = host[0], Port = host.Length > 1 ? int.Parse(host[1]) : 80 };
    }

    [WebMethod]
    [return: System.Xml.Serialization.XmlArrayItem("LabelIcon")]
    public SystemLabelIcon[] GetLabelIconList(string hashstr)
    {
        if (Store.Md5(Key) != hashstr) return null;
        // Each icon is the blank placeholder label.gif of this folder, under its own address.
        string host = "http://" + (Context.Request.Headers["Host"] ?? Context.Request.Url.Authority) + "/label.gif?";
        return Enumerable.Range(1, 3).Select(i => new SystemLabelIcon { IconID = i, OnlineIconURL = host + i + "_on", OfflineIconURL = host + i + "_off", Description = "图标" + i }).ToArray();
    }
}
