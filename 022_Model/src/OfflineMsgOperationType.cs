
/*
 * The read steps of an offline message; Complete follows on as 3.
 */
namespace Model
{
    public enum OfflineMsgOperationType : int
    {
        NoRead = 0, EndRead = 1, pigeonhole = 2, Complete
    }
}
