namespace Model
{
	/// <summary>
	/// FaqMessageType 的摘要说明。
	/// </summary>
	public enum FaqMessageType
	{
		/// <summary>
		/// Values -1 to 14 are explicit; AgentSuperviseArchive has none and takes 15, one after
		/// Notify. An unset field holds 0, ModifiedAgentInfo.
		/// </summary>
		Unknown = -1,
		ModifiedAgentInfo = 0,
		ModifiedServiceInfo = 1,
		ApplyServiceNum = 2,
		DeletedService = 3,
		SatisfactionFeedback = 4,
		XDataFeedback = 5,
		CoServiceArchive = 6,
		Mail = 7,
		MailArchive = 8,
		OfflineMsg = 9,
		OnlineMsg = 10,
		ServiceArchive = 11,
		ForwardEmailToAgent = 12,
        /// <summary>
        /// 在 客服 与 客服 之间传输转化为文本消息的  (文件，图片，远程协助邀请，远程协助无法提供，拒绝远程协助，观察者确认 ，远程协助暂时无法提供)
        /// </summary>
        SendAgentToAgent = 13,
        /// <summary>
        /// 向外部发送的提示消息。
        /// </summary>
        Notify = 14,
        /// <summary>
        /// 存档监管数据
        /// </summary>
        AgentSuperviseArchive,
        /// <summary>
        /// 系统通知坐席（知识库地址更改）
        /// </summary>
        ServerMessage,
        ChatMessage,
        TmpWordTokefu,
        TmpWordResponseFinished,
        AgentSendMessage,
        EmailReponse
	}
}
