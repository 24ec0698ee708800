using agsXMPP;
using LumaQQ.NET;
using LumaQQ.NET.Packets.In;
using LumaQQ.NET.Entities;

using PRITETRA.UI;
using PRITETRA.UserControl;

using NorvoVik;

using DataHandler;


namespace PRITETRA.Model
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Unknown is set to -1 so that Normal and Temp keep the values 0 and 1.
        /// </summary>
        Unkown = -1,
        Normal,
        Temp,
        /// <summary>
        /// 陌生人: a message the agent sends outside a temporary session.
        /// </summary>
        Stranger
    }
    /// <summary>
    /// 接收到消息的回调析构
    /// </summary>
    public delegate void ReceiveMessageHandler(Message msg);

    /// <summary>
    /// 接收到开始消息的回调析构
    /// </summary>
    public delegate void StartMessageHandler(string myQQ, string fromQQ, string myNick, string fromNick, bool isOnline);

    /// <summary>
    /// 解除绑定之后的回调析构
    /// </summary>
    public delegate void UnBindQQHandler(string QQ);


    /// <summary>
    /// 根据QQ号查找用户回调
    /// </summary>
    public delegate void SearchFriendHandler(string qq, string nickName);


    /// <summary>
    /// 显示详细资料回调
    /// </summary>
    public delegate void UserInfoHandler(string qq);


    /// <summary>
    /// 获取天气预报回调
    /// </summary>
    public delegate void WeatherHandler(string weather);

    public delegate void SearchGroupHandler(int groupId);

    /// <summary>
    /// Raised when an account has logged in. The control exposes the account through its current
    /// user.
    /// </summary>
    public delegate void QQUcHandler(QQUc qqUc);


    public delegate void FormClose();


    public delegate void AddQQBindHandler(string QQ);


    public delegate void ModifyQQBindHandler(string oldQQ, string newQQ);

    public delegate void LoginQQHandler(string QQ);

    /// <summary>
    /// 获取好友信息回调
    /// </summary>
    public delegate void GetFriendInfoHandler(string qq, string nickName, string sex, string email, string city, string idiograph);

    /// <summary>
    /// The note is a readable reason that is stored with the saved binding.
    /// </summary>
    public delegate void LoginErrorHandler(string qq,string note);


    /// <summary>
    /// Carries the account number and its new online state.
    /// </summary>
    public delegate void OnLineChangerHandler(string qq, bool isOnline);

    /// <summary>
    /// 获取好友详细信息
    /// </summary>
    public delegate void GetFriendInfoAllHandler(ContactInfo info);
}
