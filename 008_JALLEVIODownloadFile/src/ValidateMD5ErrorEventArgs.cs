/*
 * Carries an id and two MD5 strings, labelled available and local file, to event handlers; nothing
 * here compares them or checks for null.
 */
using System;

namespace JALLEVIO_DownloadFile
{
    public class ValidateMD5ErrorEventArgs : EventArgs
    {
        private string _id;
            private string _availaMD5;
            private string _localFileMD5;

        /// <summary>
        /// Both hashes are strings in order available then local, so swapping them compiles but
        /// mislabels them.
        /// </summary>
        public ValidateMD5ErrorEventArgs(string id, string availaMD5, string localFileMD5)
        {
            
            _availaMD5 = availaMD5;
            _localFileMD5 = localFileMD5;
            _id = id;
        }

        public string Id
        {
            get
            {
                return _id;
            }
        }
        public string AvailaMD5
        {
            get
            {
                return _availaMD5;
            }
        }
        public string LocalFileMD5
        {
            get
            {
                return _localFileMD5;
            }
        }
    }
}
