using System;

namespace JALLEVIO_DownloadFile
{
    /// <summary>
    /// A download that failed: what was being done, and the exception.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        private string _info;
        private Exception _ex;

        public ExceptionEventArgs(string info, Exception ex)
        {
            _info = info;
            _ex = ex;
        }

        public string Info
        {
            get { return _info; }
        }
        public Exception Ex
        {
            get { return _ex; }
        }
    }
}
