/*
 * Internal data holder for a form: id, name, description, the names and types of its fields, the
 * URL that handles it, and the knowledge service node content and node name it maps to. Every
 * property only reads or writes its field, and nothing here validates or links the values.
 */
namespace Model
{
    internal class FormsEntity
    {
        private int _formsID;
        private string _formsName;
        private string _formsDescription;
        /// <summary>
        /// Names and types are held in two separate arrays that the class does not tie together.
        /// </summary>
        private string[] _variableNameArray;
        private string[] _variableTypeArray;
        private string _dealwithURL;
        private string _content;
        private string _serviceItemName;

        public FormsEntity()
        {

        }
        /// <summary>
        /// 表单ID
        /// </summary>
        public int FormsID
        {
            get { return _formsID; }
            set { _formsID = value; }
        }
        /// <summary>
        /// 表单名
        /// </summary>
        public string FormsName
        {
            get { return _formsName; }
            set { _formsName = value; }
        }
        /// <summary>
        /// 表单描述
        /// </summary>
        public string FormsDescription
        {
            get { return _formsDescription; }
            set { _formsDescription = value; }
        }
        /// <summary>
        /// 表单元素名称
        /// </summary>
        public string[] VariableNameArray
        {
            // The setter keeps the caller's array itself, so later changes to that array are
            // visible through this property.
            get { return _variableNameArray; }
            set { _variableNameArray = value; }
        }
        /// <summary>
        /// 表单元素类型
        /// </summary>
        public string[] VariableTypeArray
        {
            get { return _variableTypeArray; }
            set { _variableTypeArray = value; }
        }
        /// <summary>
        /// 表单处理URL
        /// </summary>
        public string DealwithURL
        {
            get { return _dealwithURL; }
            set { _dealwithURL = value; }
        }
        /// <summary>
        /// 表单对应知识服务节点内容
        /// </summary>
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// 表单对应知识服务节点名
        /// </summary>
        public string ServiceItemName
        {
            get { return _serviceItemName; }
            set { _serviceItemName = value; }
        }
    }
}
