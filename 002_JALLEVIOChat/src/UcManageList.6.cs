using System.Data;
using IxdaVia;
using JALLEVIO.Contact;
using System.Windows.Forms;
using Model;
using DataHandler;
using JALLEVIO.Login;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using JALLEVIO_Form;
namespace JALLEVIO.Chat
{
    /// <summary>
    /// 管理工作台面板
    /// </summary>
    public partial class UcManageList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Values are set explicitly (1 and 0), so casts to and from int keep these numbers even if
        /// members are reordered.
        /// </summary>
        enum userState
        {
            responsion = 1,//响应状态
            /// <summary>
            /// Zero is the enum's default, so a field of this type that is never assigned reads as
            /// unResponsion.
            /// </summary>
            unResponsion=0
        }

        #region 事件
        /// <summary>
        /// 选中某个客户事件
        /// </summary>
        /// <param name="historyEventHandler"></param>
        public delegate void selUserInfoEventHandler(HistoryRecord historyEventHandler);

        /// <summary>
        /// 成为协同事件
        /// </summary>
        /// <param name="userjid"></param>
        /// <param name="nickNames"></param>
        public delegate void XieTongEventHandler(agsXMPP.Jid userjid, string nickNames);

        /// <summary>
        /// 请求协同事件
        /// </summary>
        /// <param name="userjid"></param>
        /// <param name="nickName"></param>
        public delegate void seeUserColumnInfoEventHandler(agsXMPP.Jid userjid, string nickName);

        /// <summary>
        /// 请求查看用户列表的栏目
        /// </summary>
        /// <param name="dataRow"></param>
        public delegate void UserColumnInfoHandler(DataRow dataRow);

        /// <summary>
        /// 判断业务状态是否改变，通知主界面修改图片
        /// </summary>
        public delegate void itemchangedEventHandler();

        /// <summary>
        /// Takes the jid as a plain string, unlike the collaboration delegates, which take
        /// agsXMPP.Jid.
        /// </summary>
        public delegate void addFriendEventHandler(string jid);


        /// <summary>
        /// 移动的用户jid
        /// </summary>
        /// <param name="jid"></param>
        public delegate void moveUserEventHandler(string jid);

        /// <summary>
        /// The first argument is Un_req_num and the second is req_num; both are int, so swapped
        /// arguments still compile.
        /// </summary>
        public delegate void getrecordEventHandler(int Un_req_num, int req_num);
        #endregion
        //进线管理
        private delegate void delegateShowInviteList(DataHandler.WebChatInviteMan.WebUserInfo[] lstInvitePoints);
    }
}
