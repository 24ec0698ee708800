/*
 * Holds one Jid with its management URL and plain URL as three get/set properties over private
 * fields; nothing is checked, so any value, null included, is stored as given.
 */
namespace SydeTix
{
    /// <summary>
    /// 知识库地址：一个部门（Jid 为部门名称）或一个坐席（Jid 为坐席的 Jid）的知识库管理地址和知识库地址
    /// </summary>
    public class FaqMan
    {
        private string _jid;
        private string _managementURL;
        private string _url;

        public string Jid
        {
            get { return _jid; }
            set { _jid = value; }
        }
        public string ManagementURL
        {
            get { return _managementURL; }
            set { _managementURL = value; }
        }
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
    }
}
