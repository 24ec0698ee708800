/*
 * Holds descriptive strings about a temporary file downloaded on the visitor side. It does no
 * validation or conversion, and each property only reads or writes its own backing field.
 */
namespace DataHandler.Model
{
    /// <summary>
    /// 访客端下载的临时文件的实体类
    /// </summary>
    public class DownloadFile
    {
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
        private string _innerDownloadURL;

        public string InnerDownloadURL
        {
            get { return _innerDownloadURL; }
            set { _innerDownloadURL = value; }
        }
        /// <summary>
        /// Size is kept as text, so callers must parse it before any arithmetic or comparison.
        /// </summary>
        private string _fileSize;

        public string FileSize
        {
            get { return _fileSize; }
            set { _fileSize = value; }
        }
        private string _downloadPath;

        public string DownloadPath
        {
            get { return _downloadPath; }
            set { _downloadPath = value; }
        }
        /// <summary>
        /// Stored as given; nothing here computes it or checks it against the file contents.
        /// </summary>
        private string _md5Value;

        public string Md5Value
        {
            get { return _md5Value; }
            set { _md5Value = value; }
        }
        /// <summary>
        /// Kept apart from DownloadPath, and nothing here keeps the two paths consistent.
        /// </summary>
        private string _savePath;

        public string SavePath
        {
            get { return _savePath; }
            set { _savePath = value; }
        }

        private string fID;

        public string FID
        {
            get { return fID; }
            set { fID = value; }
        }
    }
}
