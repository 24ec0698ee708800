<%@ WebHandler Language="C#" Class="FilesHandler" %>
// Stand-in for the product's file server: the upload address a visitor is given
// (?jid=<agent>&nick=<visitor>: a form to GET, the file to POST), and the files kept for agents
// (/Files.ashx/<fid>[/<name>]), served whole or from the byte a Range header asks for.
using System;
using System.IO;
using System.Web;

public class FilesHandler : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        HttpRequest r = context.Request;
        HttpResponse w = context.Response;
        string fid = r.PathInfo.Trim('/').Split('/')[0];
        if (fid == "")
        {
            if (r.HttpMethod == "POST" && r.Files.Count > 0)
            {
                HttpPostedFile posted = r.Files[0];
                byte[] content = new BinaryReader(posted.InputStream).ReadBytes(posted.ContentLength);
                Files.Add(r["jid"], r["nick"], Path.GetFileName(posted.FileName), content, "http://" + r.Headers["Host"]);
                w.Write("0");
            }
            else
            {
                w.ContentType = "text/html";
                w.Write("<form method='post' enctype='multipart/form-data'><input type='file' name='file'/><input type='submit'/></form>");
            }
            return;
        }
        string path = Files.PathOf(fid);
        if (!File.Exists(path))
        {
            w.StatusCode = 404;
            return;
        }
        byte[] bytes = File.ReadAllBytes(path);
        long from = 0;
        string range = r.Headers["Range"];
        w.ContentType = "application/octet-stream";
        if (range != null && range.StartsWith("bytes=") && long.TryParse(range.Substring(6).Split('-')[0], out from))
        {
            if (from >= bytes.Length)
            {
                w.StatusCode = 416;
                w.AddHeader("Content-Range", "bytes */" + bytes.Length);
                return;
            }
            w.StatusCode = 206;
            w.AddHeader("Content-Range", "bytes " + from + "-" + (bytes.Length - 1) + "/" + bytes.Length);
        }
        w.OutputStream.Write(bytes, (int)from, bytes.Length - (int)from);
    }
}
