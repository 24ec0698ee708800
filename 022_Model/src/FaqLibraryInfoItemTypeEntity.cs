/*
 * Internal data holder for a knowledge base item type: a numeric id, a name, a description and the
 * name of the manager it belongs to. It has no logic; each property reads or writes its own field.
 */
namespace Model
{
    /// <summary>
    /// 知识库条目类型模型类
    /// </summary>
    internal class FaqLibraryInfoItemTypeEntity
    {
        private int _id;

        private string _itemTypeName;

        private string _itemTypeDiscription;

        private string _managerName;

        /// <summary>
        /// The empty constructor leaves Id at 0 and the three strings null until they are set.
        /// </summary>
        public FaqLibraryInfoItemTypeEntity()
        { }


        /// <summary>
        /// 获取或设置知识库条目类型ID
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 获取或设置知识库条目名称
        /// </summary>
        public string ItemTypeName
        {
            get { return _itemTypeName; }
            set { _itemTypeName = value; }
        }

        /// <summary>
        /// 获取或设置知识库条目描述
        /// </summary>
        public string ItemTypeDiscription
        {
            get { return _itemTypeDiscription; }
            set { _itemTypeDiscription = value; }
        }

        /// <summary>
        /// 获取或设置所属管理员名
        /// </summary>
        public string ManagerName
        {
            set { _managerName = value; }
            get { return _managerName; }
        }

    }


}
