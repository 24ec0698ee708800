/*
 * Enums for a Skype call's direction and its state, each with an UnKown member for a value not
 * known.
 */
namespace DataHandler
{
    /// <summary>
    /// Skype通话方向
    /// </summary>
    public enum CallType
    {
        /// <summary>
        /// Dial is value 0, so an unassigned CallType defaults to Dial, not UnKown; CallStatus
        /// starts with UnKown instead.
        /// </summary>
        Dial,
        Receive,
        UnKown
    }

    /// <summary>
    /// Skype通话状态；未设置时为 UnKown
    /// </summary>
    public enum CallStatus
    {
        UnKown,
        Ringing,
        InProgress,
        Finished,
        Missed,
        Refused,
        Failed
    }
}
