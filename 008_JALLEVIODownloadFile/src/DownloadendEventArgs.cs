/*
 * Packages an id, file name, local path, MD5 text and size text describing a download for event
 * handlers; the constructor stores them once and get-only properties return them unchanged, with
 * no null checks.
 */
using System;

namespace JALLEVIO_DownloadFile
{
    public class DownloadendEventArgs : EventArgs
    {
        private string _id;
        private string _fileName;
        private string _localPath;
        private string _md5;
        /// <summary>
        /// Size is kept as text, so no parsing, range check or unit conversion happens here.
        /// </summary>
        private string _fileSize;

        public DownloadendEventArgs(string id, string fileName, string localPath, string md5, string fileSize)
        {
            _fileName = fileName;
            _localPath = localPath;
            _id = id;
            _fileSize = fileSize;
            _md5 = md5;
        }

        public string Id
        {
            get { return _id; }
        }
        public string FileName
        {
            get { return _fileName; }
        }
        public string LocalPath
        {
            get { return _localPath; }
        }
        public string Md5
        {
            get { return _md5; }
        }
        public string FileSize
        {
            get { return _fileSize; }
        }
    }
}
