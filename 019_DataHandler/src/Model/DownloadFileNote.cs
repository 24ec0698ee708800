/*
 * Plain holder for one downloaded-file record, filled by UploadHandler.GetDownloadFileNodeByJid
 * copying each property from the service record. Every value, FID and DownloadTime included, is
 * kept as a string, with no checking or conversion.
 */
namespace DataHandler.Model
{
    /// <summary>
    /// 已下载文件的记录（下载完成时保存：保存路径和下载时间）
    /// </summary>
    public class DownloadFileNote
    {
        /// <summary>
        /// Held as text, although StartDownloadFile and DownloadFileComplete take fid as an int, so
        /// callers must convert it.
        /// </summary>
        private string fID;

        public string FID
        {
            get { return fID; }
            set { fID = value; }
        }
        private string _fileName;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        private string _fileSender;

        public string FileSender
        {
            get { return _fileSender; }
            set { _fileSender = value; }
        }
        private string _fileSize;

        public string FileSize
        {
            get { return _fileSize; }
            set { _fileSize = value; }
        }
        private string _downloadURL;

        public string DownloadURL
        {
            get { return _downloadURL; }
            set { _downloadURL = value; }
        }
        private string _innerDownloadURL;

        public string InnerDownloadURL
        {
            get { return _innerDownloadURL; }
            set { _innerDownloadURL = value; }
        }
        private string _md5Value;

        public string Md5Value
        {
            get { return _md5Value; }
            set { _md5Value = value; }
        }
        /// <summary>
        /// Stored as text as received, with no check that the path exists.
        /// </summary>
        private string _savePath;

        public string SavePath
        {
            get { return _savePath; }
            set { _savePath = value; }
        }
        /// <summary>
        /// Stored as text with no parsing, so its format is whatever the service sends.
        /// </summary>
        private string _downloadTime;

        public string DownloadTime
        {
            get { return _downloadTime; }
            set { _downloadTime = value; }
        }
    }
}
