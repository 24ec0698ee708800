/*
 * Client side of the file service for files that visitors upload to agents. The constructor calls
 * DataAssembly.UpdateUploadFileUrl. Each method builds a local timestamp and an MD5 of its key
 * arguments plus that time plus DataAssembly.KEY, then calls FileHandlerService. On any exception
 * it writes to warning.log and returns a sentinel: "error" for the URL, -1 for the int calls and
 * null for the lists. The two list queries copy service records into Model types field by field,
 * so a service field reaches callers only if it is copied here.
 */
using System;
using System.Collections.Generic;
using IxdaVia;

namespace DataHandler.Handler
{
    /// <summary>
    /// 文件上传下载（访客上传给坐席的文件）
    /// </summary>
    public class UploadHandler
    {
        public UploadHandler()
        {
            DataAssembly.UpdateUploadFileUrl();
        }

        /// <summary>
        /// 为昵称为nickName的对方生成上传地址，失败返回"error"
        /// </summary>
        public string GetUploadURL(string nickName)
        {
            try
            {
                // The caller's own JID passes through Util.CheckIsWebJid and the result is both
                // sent and hashed; because this is inside the try, a missing connection also ends
                // as "error".
                string jid = Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString());
                string time = DateTime.Now.ToString();
                string md5 = DataAssembly.GetStrMd5(jid + time + DataAssembly.KEY);
                string url = DataAssembly.FileHandlerService.GetUploadURL(jid, nickName, time, md5);
                // A null and an empty URL both become "error", so callers test for a single value.
                return string.IsNullOrEmpty(url) ? "error" : url;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]获取上传地址GetUploadURL接口调用失败！详细信息：" + ex.Message, "warning.log");
                return "error";
            }
        }

        /// <summary>
        /// 通知服务开始下载文件
        /// </summary>
        public int StartDownloadFile(int fid)
        {
            string time = DateTime.Now.ToString();
            // The hash covers only fid and time.
            string md5 = DataAssembly.GetStrMd5(fid.ToString() + time + DataAssembly.KEY);
            try
            {
                // The service's int result is returned unchanged; only a thrown exception turns
                // into -1.
                return DataAssembly.FileHandlerService.StartDownloadFile(fid, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]开始下载StartDownloadFile接口调用失败！详细信息：" + ex.Message, "warning.log");
                return -1;
            }
        }

        /// <summary>
        /// 文件下载完成，记下保存路径
        /// </summary>
        public int DownloadFileComplete(int fid, string fileName, string fileSize, string jid, string savePath)
        {
            string time = DateTime.Now.ToString();
            // The hash covers fid, jid and time, but not fileName, fileSize or savePath.
            string md5 = DataAssembly.GetStrMd5(fid.ToString() + jid + time + DataAssembly.KEY);
            try
            {
                return DataAssembly.FileHandlerService.DownloadFileComplete(fid, fileName, fileSize, jid, savePath, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]下载完成DownloadFileComplete接口调用失败！详细信息：" + ex.Message, "warning.log");
                return -1;
            }
        }

        /// <summary>
        /// 坐席可下载的文件，失败返回null
        /// </summary>
        public List<Model.DownloadFile> GetDownloadFileByJid(string jid)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(jid + time + DataAssembly.KEY);
            try
            {
                ServiceReference.DownloadFile[] files = DataAssembly.FileHandlerService.GetDownloadFileByJid(jid, time, md5);
                // A null from the service stays null, while an empty array becomes an empty list,
                // so callers can tell the two apart.
                if (files == null)
                {
                    return null;
                }
                List<Model.DownloadFile> list = new List<Model.DownloadFile>();
                foreach (ServiceReference.DownloadFile f in files)
                {
                    // The service's DownloadPath is copied to DownloadPath; the note type below
                    // uses DownloadURL instead.
                    Model.DownloadFile item = new Model.DownloadFile();
                    item.FID = f.FID;
                    item.FileName = f.FileName;
                    item.FileSender = f.FileSender;
                    item.FileSize = f.FileSize;
                    item.DownloadPath = f.DownloadPath;
                    item.Md5Value = f.Md5Value;
                    item.InnerDownloadURL = f.InnerDownloadURL;
                    list.Add(item);
                }
                return list;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询可下载文件GetDownloadFileByJid接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        /// 坐席已下载的文件，失败返回null
        /// </summary>
        public List<Model.DownloadFileNote> GetDownloadFileNodeByJid(string jid)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(jid + time + DataAssembly.KEY);
            try
            {
                ServiceReference.DownloadFileNote[] notes = DataAssembly.FileHandlerService.GetDownloadFileNoteByJid(jid, time, md5);
                if (notes == null)
                {
                    return null;
                }
                List<Model.DownloadFileNote> list = new List<Model.DownloadFileNote>();
                foreach (ServiceReference.DownloadFileNote n in notes)
                {
                    // Unlike DownloadFile, each note also carries SavePath and DownloadTime, both
                    // copied as given.
                    Model.DownloadFileNote item = new Model.DownloadFileNote();
                    item.FID = n.FID;
                    item.FileName = n.FileName;
                    item.FileSender = n.FileSender;
                    item.FileSize = n.FileSize;
                    item.DownloadURL = n.DownloadURL;
                    item.Md5Value = n.Md5Value;
                    item.InnerDownloadURL = n.InnerDownloadURL;
                    item.SavePath = n.SavePath;
                    item.DownloadTime = n.DownloadTime;
                    list.Add(item);
                }
                return list;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询已下载文件GetDownloadFileNoteByJid接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }
    }
}
