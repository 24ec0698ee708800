namespace Model
{
    /// <summary>
    /// Email账号类型
    /// </summary>
    public enum EmailAccountType
    {
        /// <summary>
        /// Default is fixed at 0, and General follows it as 1.
        /// </summary>
        Default = 0,                          //默认类型
        General                               //SMTP类型
    }
}
