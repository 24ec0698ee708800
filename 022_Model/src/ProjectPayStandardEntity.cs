/*
 * Internal data holder for a pricing scheme: id, name, description, total cost, duration, allowed
 * knowledge base and service manager counts, the owning account, and per-unit prices beyond those
 * counts. Every value, including costs and counts, is a string with no parsing, so conversion
 * happens in calling code. Both constructors need a platform database value, and only one also
 * sets the owner.
 */
namespace Model
{
    internal class ProjectPayStandardEntity
    {
        private string _platformDB;
        private string _belongManager;
        /// <summary>
        /// Counts are strings too, so "5" must be parsed before it is compared with a number of
        /// knowledge bases.
        /// </summary>
        private string _payStandardAgentCount;
        private string _payStandardDescription;
        private string _payStandardDuration;
        private string _payStandardID;
        /// <summary>
        /// The total cost is text, so "100" and "100.00" are different values to any comparison
        /// made on these strings.
        /// </summary>
        private string _payStandardCost;
        private string _payStandardName;
        private string _payStandardUserCount;
        /// <summary>
        /// Per-unit prices are stored as text like the other costs and are not checked against
        /// PayStandardCost.
        /// </summary>
        private string _perAgentCost;
        private string _perUserCost;
        /// <summary>
        /// 构造ProjectPayStandardEntity类新实例
        /// </summary>
        /// <param name="belongUser"></param>
        /// <param name="PlatformDB"></param>
        public ProjectPayStandardEntity(string belongUser, string PlatformDB)
        {
            // Sets the owner and the platform database; all other values stay null until assigned.
            _belongManager = belongUser;
            _platformDB = PlatformDB;
        }
        /// <summary>
        /// Leaves the owner null; assign BelongManager afterwards if it is needed.
        /// </summary>
        public ProjectPayStandardEntity(string PlatformDB)
        {
            _platformDB = PlatformDB;
        }
        /// <summary>
        /// 获取计价方案ID
        /// </summary>
        public string PayStandardID
        {
            get { return _payStandardID; }
            set { _payStandardID = value; }
        }
        /// <summary>
        /// 获取计价方案名称
        /// </summary>
        public string PayStandardName
        {
            get { return _payStandardName; }
            set { _payStandardName = value; }
        }
        /// <summary>
        /// 获取计价方案描述
        /// </summary>
        public string PayStandardDescription
        {
            get { return _payStandardDescription; }
            set { _payStandardDescription = value; }
        }
        /// <summary>
        /// 获取计价方案总价
        /// </summary>
        public string PayStandardCost
        {
            get { return _payStandardCost; }
            set { _payStandardCost = value; }
        }
        /// <summary>
        /// 获取计价方案持续时间
        /// </summary>
        public string PayStandardDuration
        {
            get { return _payStandardDuration; }
            set { _payStandardDuration = value; }
        }
        /// <summary>
        /// 获取计价方案允许知识库数
        /// </summary>
        public string PayStandardAgentCount
        {
            get { return _payStandardAgentCount; }
            set { _payStandardAgentCount = value; }
        }
        /// <summary>
        /// 获取计价方案允许客服管理员数
        /// </summary>
        public string PayStandardUserCount
        {
            get { return _payStandardUserCount; }
            set { _payStandardUserCount = value; }
        }
        /// <summary>
        /// 获取计价方案所属帐户ID
        /// </summary>
        public string BelongManager
        {
            get { return _belongManager; }
            set { _belongManager = value; }
        }
        /// <summary>
        /// 知识库服务期超出计价方案允许知识库数量后单个知识库价格
        /// </summary>
        public string PerAgentCost
        {
            get { return _perAgentCost; }
            set { _perAgentCost = value; }
        }
        /// <summary>
        /// 客服管理员服务期超出计价方案允许客服管理员数量后单个知识库价格
        /// </summary>
        public string PerUserCost
        {
            get { return _perUserCost; }
            set { _perUserCost = value; }
        }
    }
}
