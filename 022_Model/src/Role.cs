
namespace Model
{
    /// <summary>
    /// Implicit values follow General: Head 1, Auditing 2, All 3, CommonAgent 4, LeaderAgent 5.
    /// </summary>
    public enum Role : int
    {
        Unsigned = -1,General = 0, Head, Auditing, All, CommonAgent, LeaderAgent,
        /// <summary>
        /// 技术支持: not held to the rights of the settings page.
        /// </summary>
        TECH,
        // The roles the chat desk names (002).
        客服管理员, 系统管理员, Admin, WSMR, InspectAgent,
        /// <summary>监管员: may watch other agents' sessions.</summary>
        Superviser,
        // The leader's report and the knowledge base (013).
        LEADER = LeaderAgent, Manager = Head,
        Monitor = Superviser, Creater = Admin
    }
}
