namespace DataHandler
{
    /// <summary>
    /// 聊天数据类型：由对方的Jid判断（见 DataAssembly.GetDataType）
    /// </summary>
    public enum DataType
    {
        Unkown,
        AgentToAgent,
        AgentToWebClient,
        AgentToQQ,
        AgentToIm,
        AgentToSkype,

        // The same kinds under the names other parts use for them.
        Agents = AgentToAgent,
        WebClient = AgentToWebClient,
        QQ = AgentToQQ,
        AgenttoQQ = AgentToQQ,
        Im = AgentToIm,
        AgenttoIM = AgentToIm
    }
}
