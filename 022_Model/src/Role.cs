
namespace Model
{
    /// <summary>
    /// Implicit values follow General: Head 1, Auditing 2, All 3, CommonAgent 4, LeaderAgent 5.
    /// </summary>
    public enum Role : int
    {
        Unsigned = -1,General = 0, Head, Auditing, All, CommonAgent, LeaderAgent
    }
}
