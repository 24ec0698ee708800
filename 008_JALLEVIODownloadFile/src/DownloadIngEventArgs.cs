using System;

namespace JALLEVIO_DownloadFile
{
    /// <summary>
    /// Progress of a download, in bytes: the whole file, and how much of it is on disk now (a
    /// resumed download counts the part that was there before).
    /// </summary>
    public class DownloadIngEventArgs : EventArgs
    {
        private long _totalFileSize;
        private long _currFileSize;

        public DownloadIngEventArgs(long totalFileSize, long currFileSize)
        {
            _totalFileSize = totalFileSize;
            _currFileSize = currFileSize;
        }

        public long TotalFileSize
        {
            get { return _totalFileSize; }
        }
        public long CurrFileSize
        {
            get { return _currFileSize; }
        }
        public long DownloadFileSizeEd
        {
            get { return _currFileSize; }
        }
    }
}
