<%@ WebService Language="C#" Class="UploadFileService" %>
// Stand-in for the product's file service (EPR.Data UploadFile): the address a visitor uploads a
// file to for an agent (Files.ashx), the files waiting for each agent, and the agent's download
// records. Requests are signed with MD5(... + time + key).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class UploadFileService : WebService
{
    const string Key = "YOUR_SERVICE_KEY";

    static bool Signed(string text, string hash) { return Store.Md5(text + Key) == hash; }

    string Site { get { return "http://" + HttpContext.Current.Request.Headers["Host"]; } }

    [WebMethod]
    public string GetUploadURL(string JID, string NickName, string TimeStamp, string Hash)
    {
        if (!Signed(JID + TimeStamp, Hash)) return "";
        return Site + "/Files.ashx?jid=" + Uri.EscapeDataString(Files.Bare(JID)) + "&nick=" + Uri.EscapeDataString(NickName ?? "");
    }

    /// <summary>0 for a file the server has, -1 for another.</summary>
    [WebMethod]
    public int StartDownloadFile(int FID, string TimeStamp, string Hash)
    {
        if (!Signed(FID + TimeStamp, Hash)) return -101;
        return Store.Load<DownloadFile>("DownloadFiles").Any(f => f.FID == FID.ToString()) ? 0 : -1;
    }

    /// <summary>Records the download: the file leaves the agent's waiting list for the downloaded one.</summary>
    [WebMethod]
    public int DownloadFileComplete(int FID, string FileName, string FileSize, string JID, string SavePath, string TimeStamp, string Hash)
    {
        if (!Signed(FID + JID + TimeStamp, Hash)) return -101;
        List<DownloadFile> all = Store.Load<DownloadFile>("DownloadFiles");
        DownloadFile f = all.FirstOrDefault(x => x.FID == FID.ToString());
        if (f == null) return -1;
        f.Done = true;
        Store.Save("DownloadFiles", all);
        List<DownloadFileNote> notes = Store.Load<DownloadFileNote>("DownloadFileNotes");
        notes.Add(new DownloadFileNote
        {
            FID = f.FID, FileName = FileName, FileSender = f.FileSender, FileSize = FileSize, DownloadURL = f.DownloadPath, Md5Value = f.Md5Value,
            InnerDownloadURL = f.InnerDownloadURL, SavePath = SavePath, DownloadTime = DateTime.Now.ToString(), Jid = Files.Bare(JID),
        });
        Store.Save("DownloadFileNotes", notes);
        return 0;
    }

    [WebMethod]
    public DownloadFile[] GetDownloadFileByJid(string JID, string TimeStamp, string Hash)
    {
        if (!Signed(JID + TimeStamp, Hash)) return null;
        return Store.Load<DownloadFile>("DownloadFiles").Where(f => !f.Done && f.Jid == Files.Bare(JID)).ToArray();
    }

    [WebMethod]
    public DownloadFileNote[] GetDownloadFileNoteByJid(string JID, string TimeStamp, string Hash)
    {
        if (!Signed(JID + TimeStamp, Hash)) return null;
        return Store.Load<DownloadFileNote>("DownloadFileNotes").Where(n => n.Jid == Files.Bare(JID)).ToArray();
    }
}
