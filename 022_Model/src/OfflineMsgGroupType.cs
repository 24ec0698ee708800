
/*
 * Three offline message groups; AgentGroup and CustomerGroup are aliases of 0 and 1.
 */
namespace Model
{
    public enum OfflineMsgGroupType
    {
        InsideMsg = 0, ClientMsg = 1, OutLeaveMessage,
        AgentGroup = InsideMsg, CustomerGroup = ClientMsg
    }
}
