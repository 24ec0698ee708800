
/*
 * Request states from Unhandled 0 to UserDropped 5; a default value reads as Unhandled.
 */
namespace Model
{
    public enum RequestStatus : int
    {
        Unknown = -1, Unhandled = 0, Reserved, Forwarded, Archived, AgentFailed, UserDropped
    }
}
