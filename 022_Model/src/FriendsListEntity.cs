/*
 * Plain internal data holder for one user's contact list. Each friend attribute (user name,
 * nickname, group, state, online and offline times, relation) is a separate string array. Nothing
 * in the class ties the arrays' lengths together or checks them, so any pairing by index must be
 * kept by whoever fills them.
 */
namespace Model
{
    /// <remarks>
    /// 好友列表类
    /// </remarks>
    class FriendsListEntity
    {
        string _userName;
        string[] _friendsUserName;
        string[] _friendsNickName;
        string[] _groupName;
        string[] _state;
        string[] _onlineTime;
        string[] _offlineTime;
        //好友关系 a:相互好友  to:单向，从请求方指向邀请方  from:单向，从邀请方指向请求方  both:双向好友
        string[] _friendsRelation;


        /// <remarks>
        /// 用户名
        /// </remarks>
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <remarks>
        /// 好友用户名
        /// </remarks>
        public string[] FriendsUserName
        {
            get { return _friendsUserName; }
            set { _friendsUserName = value; }
        }

        /// <remarks>
        /// 好友昵称
        /// </remarks>
        public string[] FriendsNickName
        {
            get { return _friendsNickName; }
            set { _friendsNickName = value; }
        }

        /// <remarks>
        /// 所属组
        /// </remarks>
        public string[] GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// State and both time arrays are raw strings; no format or parsing is applied here.
        /// </summary>
        public string[] State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string[] OnlineTime
        {
            get { return _onlineTime; }
            set { _onlineTime = value; }
        }

        public string[] OfflineTime
        {
            get { return _offlineTime; }
            set { _offlineTime = value; }
        }

        /// <summary>
        /// Holds the relation codes described on the field, but the values are not checked against
        /// that list.
        /// </summary>
        public string[] FriendsRelation
        {
            get { return _friendsRelation; }
            set { _friendsRelation = value; }
        }

    }
}
