// Shared part of the file stand-ins (UploadFile.asmx, Files.ashx): the files visitors upload for
// an agent, kept under $AGENT_STUBS_RUN/web/files, and the agent's download records.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public class DownloadFile
{
    public string FID; public string FileName; public string FileSender; public string FileSize; public string DownloadPath;
    public string Md5Value; public string InnerDownloadURL;
    /// <summary>The agent the file is for (bare JID), and whether the agent has fetched it.</summary>
    public string Jid; public bool Done;
}

public class DownloadFileNote
{
    public string FID; public string FileName; public string FileSender; public string FileSize; public string DownloadURL;
    public string Md5Value; public string InnerDownloadURL; public string SavePath; public string DownloadTime; public string Jid;
}

public static class Files
{
    public static string Bare(string jid) { return (jid ?? "").Split('/')[0].ToLowerInvariant(); }

    public static string PathOf(string fid) { return Path.Combine(Store.Folder("files"), fid); }

    /// <summary>Keeps an uploaded file for the agent; site is the address the files are served from.</summary>
    public static DownloadFile Add(string agentJid, string sender, string fileName, byte[] content, string site)
    {
        List<DownloadFile> all = Store.Load<DownloadFile>("DownloadFiles");
        string fid = (all.Count == 0 ? 1 : all.Max(f => int.Parse(f.FID)) + 1).ToString();
        File.WriteAllBytes(PathOf(fid), content);
        string url = site + "/Files.ashx/" + fid;
        DownloadFile file = new DownloadFile
        {
            FID = fid, FileName = fileName, FileSender = sender, FileSize = content.Length.ToString(), Jid = Bare(agentJid),
            Md5Value = Store.Md5Bytes(content), DownloadPath = url, InnerDownloadURL = url + "/" + Uri.EscapeDataString(fileName),
        };
        all.Add(file);
        Store.Save("DownloadFiles", all);
        return file;
    }
}
