using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace JALLEVIO_DownloadFile
{
    /// <summary>
    /// Downloads a file over HTTP into a local path. A file already there is resumed from its end
    /// (an HTTP Range request); the server may answer with the whole file instead. Once the file is
    /// complete its MD5 (hex) is compared with the expected one: onDownloadEnd when they match (or
    /// none is expected), onValidateMD5Error when not. Failures raise onException; after
    /// StopDownloadFile nothing more is raised. StartDownloadFile returns when the download ends.
    /// </summary>
    public class HttpDownloadFile
    {
        public delegate void DownloadIngHandler(object sender, DownloadIngEventArgs e);
        public delegate void DownloadEndHandler(object sender, DownloadendEventArgs e);
        public delegate void ValidateMD5ErrorHandler(object sender, ValidateMD5ErrorEventArgs e);
        public delegate void ExceptionHandler(object sender, ExceptionEventArgs e);

        public event DownloadIngHandler onDownloadIng;
        public event DownloadEndHandler onDownloadEnd;
        public event ValidateMD5ErrorHandler onValidateMD5Error;
        public event ExceptionHandler onException;

        private string m_url;
        private string m_localPath;
        private string m_md5;
        private string m_id;
        private volatile bool m_stop;
        private HttpWebRequest m_request;

        public HttpDownloadFile(string url, string localPath, string md5, string id)
        {
            m_url = url;
            m_localPath = localPath;
            m_md5 = md5;
            m_id = id;
        }

        public void StartDownloadFile()
        {
            m_stop = false;
            try
            {
                long total = Download();
                if (m_stop)
                {
                    return;
                }
                string localMd5 = FileMd5(m_localPath);
                if (!string.IsNullOrEmpty(m_md5) && !localMd5.Equals(m_md5, StringComparison.OrdinalIgnoreCase))
                {
                    if (onValidateMD5Error != null)
                        onValidateMD5Error(this, new ValidateMD5ErrorEventArgs(m_id, m_md5, localMd5));
                }
                else if (onDownloadEnd != null)
                {
                    onDownloadEnd(this, new DownloadendEventArgs(m_id, Path.GetFileName(m_localPath), m_localPath, localMd5, total.ToString()));
                }
            }
            catch (Exception ex)
            {
                if (!m_stop && onException != null)
                    onException(this, new ExceptionEventArgs("下载 " + m_url + " 出错", ex));
            }
        }

        public void StopDownloadFile()
        {
            m_stop = true;
            HttpWebRequest request = m_request;
            if (request != null)
                request.Abort();
        }

        /// <summary>Fetches what the local file lacks; returns the whole file's size.</summary>
        private long Download()
        {
            long have = File.Exists(m_localPath) ? new FileInfo(m_localPath).Length : 0;
            m_request = (HttpWebRequest)WebRequest.Create(m_url);
            // Asked even from the start: a server that can resume names the whole size in Content-Range.
            m_request.AddRange(have);
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)m_request.GetResponse();
            }
            catch (WebException ex)
            {
                // 416: the range starts at the end, the file is already whole.
                HttpWebResponse r = ex.Response as HttpWebResponse;
                if (have > 0 && r != null && (int)r.StatusCode == 416)
                {
                    r.Close();
                    return have;
                }
                throw;
            }
            using (response)
            {
                if (response.StatusCode != HttpStatusCode.PartialContent)
                    have = 0;
                string range = response.Headers["Content-Range"];
                long total;
                if (range == null || !long.TryParse(range.Substring(range.LastIndexOf('/') + 1), out total))
                    total = response.ContentLength < 0 ? -1 : have + response.ContentLength;
                using (Stream input = response.GetResponseStream())
                using (FileStream output = new FileStream(m_localPath, have > 0 ? FileMode.Append : FileMode.Create, FileAccess.Write))
                {
                    byte[] buffer = new byte[8192];
                    int read;
                    while (!m_stop && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        have += read;
                        if (onDownloadIng != null)
                            onDownloadIng(this, new DownloadIngEventArgs(total < 0 ? have : total, have));
                    }
                }
                return have;
            }
        }

        private static string FileMd5(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = File.OpenRead(path))
                return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "");
        }
    }
}
