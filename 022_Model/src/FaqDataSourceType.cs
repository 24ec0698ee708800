namespace Model
{
    /// <summary>
    /// Summary description for FaqDataSourceType.
    /// </summary>
    public enum FaqDataSourceType
    {
        /// <summary>
		/// 不存在的说话者
		/// </summary>
		Unkown = -1,
        /// <summary>
		/// 系统服务
		/// </summary>
		Platform = 0,
        /// <summary>
		/// 服务
		/// </summary>
		Service = 1,
        /// <summary>
		/// 业务员
		/// </summary>
		Agent = 2,
        /// <summary>
		/// 客户
		/// </summary>
		Client = 3,
        /// <summary>
		/// 网页端的客户
		/// </summary>
		Web = 4
    }
}
