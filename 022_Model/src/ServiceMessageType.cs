
/*
 * Whether a service message is direct (0) or forwarded (1), with Unkown at -1.
 */
namespace Model
{
    public enum ServiceMessageType : int
    {
        Unkown = -1, Direct = 0, Forward = 1
    }
}
