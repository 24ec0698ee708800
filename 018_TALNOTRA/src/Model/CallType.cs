namespace TALNOTRA.Model
{
    /// <summary>
    /// 根据E文解释,命名为CDR(Call Detail Record)类型
    /// </summary>
    public enum CallType
    {
        /// <summary>
        /// 未知(由于是如果在连接中呼叫了工作人员,按理来说这说应该是一直连接中)
        /// </summary>
        UnKown = -1,
        /// <summary>
        /// 呼出
        /// </summary>
        Dial = 0,
        /// <summary>
        /// 接听成功
        /// </summary>
        Receive_Ok = 1,
        /// <summary>
        /// 未接听
        /// </summary>
        Receive_No = 2

    }
}
