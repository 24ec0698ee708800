/*
 * Plain internal data holder for one contact group: its numeric id, name, description and the user
 * name of its owner. All fields are exposed as simple properties with no validation.
 */
namespace Model
{
    /// <remarks>
    /// 用户分组实体
    /// </remarks>
    class FriendsGroupEntity
    {
        #region 字段
        //分组ID
        private int _groupID;
        //组名
        private string _groupName;
        // 组描述
        private string _groupDescription;
        //所属用户名
        private string _groupUserName;


        #endregion


        #region 属性
        /// <remarks>
        /// 分组ID
        /// </remarks>
        public int GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        /// <remarks>
        /// 组名
        /// </remarks>
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// No default is assigned, so the description, like the other strings here, stays null
        /// until set.
        /// </summary>
        public string GroupDescription
        {
            get { return _groupDescription; }
            set { _groupDescription = value; }
        }

        public string GroupUserName
        {
            get { return _groupUserName; }
            set { _groupUserName = value; }
        }

        #endregion
    }
}
