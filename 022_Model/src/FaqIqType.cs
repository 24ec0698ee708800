namespace Model
{
	/// <summary>
	/// IQ 类型.
	/// </summary>
	public enum FaqIqType
	{
        /// <summary>
        /// Only Unknown has an explicit value; every later member counts up from RequestIdentity =
        /// 0 in declaration order. Adding, removing or moving a member shifts the number of every
        /// member after it, while appending after ServiceShutDown (92) leaves existing numbers
        /// unchanged. An unset field holds 0, which is RequestIdentity, not Unknown. Names are kept
        /// as spelled, since renaming one changes the text produced by ToString and accepted by
        /// Enum.Parse.
        /// </summary>
        Unknown = -1,
		/// <summary>
		/// 服务身份认证请求.
		/// </summary>
		RequestIdentity,
		/// <summary>
		/// 服务身份授权验证.
		/// </summary>
		GrantedIdentity,
        /// <summary>
        /// 获取服务列表.
        /// </summary>
        RequestServiceList,
        /// <summary>
        /// RequestAgent = 3, Feedback = 4, Satisfaction = 5, RequestRemoteHelp = 6,
        /// RequestServiceGroups = 7.
        /// </summary>
        RequestAgent,
        Feedback,
        Satisfaction,
        RequestRemoteHelp,
		RequestServiceGroups,
        /// <summary>
		/// 服务中的客服数目。
		/// </summary>
		SeservedServiceNum,
        /// <summary>
        /// 支付标准
        /// </summary>
        PaymentStandards,
        /// <summary>
        /// 默认的支付标准
        /// </summary>
        DefaultPaymentStandard,
		/// <summary>
		/// ServiceGroups = 11, a separate value from RequestServiceGroups = 7.
		/// </summary>
		ServiceGroups,
        /// <summary>
        /// 当前服务中所有的客服列表。
        /// </summary>
        ServiceList,
        /// <summary>
        /// 客服的信息修改了。
        /// </summary>
        ServiceInfoChanged,
        /// <summary>
        /// 协同服务 -- 通知平台服务已经接受协作服务中的用户数量。
        /// </summary>
        AgreeSeservedServiceNum,
        /// <summary>
        /// 协同服务 -- 申请协作服务中的用户数量。
        /// </summary>
        ApplySeservedServiceNum,
        /// <summary>
        /// 服务挂起。
        /// </summary>
        HoldOn,
        /// <summary>
        /// 请求当前协作服务中的客服数量。
        /// </summary>
        RequestSeservedServiceNum,
        /// <summary>
        /// 请求支付标准
        /// </summary>
        RequestPaymentStandards,
        /// <summary>
        /// 请求注册服务
        /// </summary>
        RegisterService,
        /// <summary>
        /// 请求注册客服
        /// </summary>
        RegisterAgent,
        /// <summary>
        /// 通知服务业务员的资料（包括账户信息，密码）更改，服务端收到此消息后要把相应的修改应用到服务的业务员资料库中。
        /// </summary>
        ModifiedAgentInfo,
        /// <summary>
        /// 客服成功注册成为可用状态
        /// </summary>
        AgentReady,
        /// <summary>
        /// 客服注册没有得到批准
        /// </summary>
        AgentRejcted,
        /// <summary>
        /// 客服被删除
        /// </summary>
        AgentDeleted,
        /// <summary>
        /// 客服分配通知
        /// </summary>
        AgentAssignment,
        /// <summary>
        /// 当前 子服务 中的所有 业务员 的状态列表
        /// </summary>
        AgentStatusList,
        /// <summary>
        /// 客服状态改变
        /// </summary>
        AgentStatusChanged,
        /// <summary>
        /// 客服响应回复消息超时
        /// </summary>
        AgentResponseTimeOut,
        /// <summary>
        /// 满意度调查结果
        /// </summary>
        QuestionnaireList,
        /// <summary>
        /// 申请修改客服账户信息的请求被拒绝
        /// </summary>
        AgentInfoChangeFailed,
        /// <summary>
        /// 客服账户信息更改成功
        /// </summary>
        AgentInfoChanged,
        /// <summary>
        /// 临时问卷
        /// </summary>
        Questionnaire,
        /// <summary>
        /// 会话结束
        /// </summary>
        ServiceFinished,
        /// <summary>
        /// 客服发出的屏幕识别请求被客户端接受，会话进入远程状态
        /// </summary>
        InAV,
        /// <summary>
        /// 客户端接受服务端发出的远程帮助请求。
        /// </summary>
        AcceptRemoteHelp,
        /// <summary>
        /// 客户端拒绝服务端发出的远程帮助请求。
        /// </summary>
        DeclineRemoteHelp,
        /// <summary>
        /// 客户端已经接受服务端发出的远程帮助请求并且已经进入了远程帮助状态。
        /// </summary>
        InRemoteHelp,
        /// <summary>
        /// 开始服务
        /// </summary>
        StartService,
        /// <summary>
        /// 正常结束服务
        /// </summary>
        StopService,
        /// <summary>
        /// 接受多方会话邀请
        /// </summary>
        AcceptGroupChat,
        /// <summary>
        /// 文件传送请求
        /// </summary>
        TransferFile,
        /// <summary>
        /// 图片传送请求
        /// </summary>
        TransferPic,
        /// <summary>
        /// 结束文件传送
        /// </summary>
        CancelTransfer,
        /// <summary>
        /// 正在进行屏幕识别
        /// </summary>
        RequestAV,
        /// <summary>
        /// 接受对方发出的屏幕识别请求
        /// </summary>
        AcceptAV,
        /// <summary>
        /// 拒绝对方发出的屏幕识别请求
        /// </summary>
        DeclineAV,
        /// <summary>
        /// 结束屏幕识别
        /// </summary>
        CloseAV,
        /// <summary>
        /// 答复是否发起客户端远程协助。
        /// </summary>
        ResponseRemoteHelp,

        /// <summary>
        /// CloseRemoteHelp = 49, directly after ResponseRemoteHelp = 48 and before StatusCheck =
        /// 50.
        /// </summary>
        CloseRemoteHelp,

        /// <summary>
        /// 客服端向服务端核对客户端是否断线,或者状态是否异常
        /// </summary>
        StatusCheck,
        /// <summary>
        /// 客户端对 StatusCheck 的答复
        /// </summary>
        StatusCheckFeedback,
        /// <summary>
        /// 多方会话邀请
        /// </summary>
        GroupChatInvitation,
        /// <summary>
        /// 关闭多方会话
        /// </summary>
        CloseGourpChat,
        /// <summary>
        /// 拒绝多方会话
        /// </summary>
        DeclineGroupChat,
        /// <summary>
        /// 离开多方会话
        /// </summary>
        LeaveGroupChat,
        /// <summary>
        /// 转接通知
        /// </summary>
        TransferUser,
        /// <summary>
        /// 接受转接请求
        /// </summary>
        AcceptTransfer,
        /// <summary>
        /// 拒绝转接请求
        /// </summary>
        DeclineTransfer,
        /// <summary>
        /// 服务获取平台当前时间
        /// </summary>
        GetPlatSystemTimeForServieLimit,
        /// <summary>
        /// 系统默认服务创建自定义的满意度的问题
        /// </summary>
        XDataSheets,
        /// <summary>
        /// 创建服务后，向平台发送服务信息，发送客服人员信息
        /// </summary>
        SendServiceDetailToPlat,
        /// <summary>
        /// 如果不知道服务ID，通过服务email获取指定余下的某个Agent
        /// </summary>
        GetAgetFromServiceEmail,
        /// <summary>
        /// 技能列表
        /// </summary>
        SkillList,
        /// <summary>
        /// These seven run from GetRegisteredService = 64 to CannotProvideService = 70.
        /// </summary>
        GetRegisteredService,
        SetServiceOptionalFunction,
        GetServiceOptionalFunctions,
        GetEMStatus,
        FAQLibStatus,
        GetServiceStatus,
        CannotProvideService,
        /// <summary>
        /// 客服断开链接
        /// </summary>
        AgentDown,
        /// <summary>
        /// 客户断开链接
        /// </summary>
        ClientDown,
        /// <summary>
        /// 客服自动登陆成功
        /// </summary>
        AgentRegisterSucceeded,
        /// <summary>
        /// 客服自动登陆失败
        /// </summary>
        AgentRegisterFailed,

        /// <summary>
        /// 请求监管
        /// </summary>
        RequestSupervise,

        /// <summary>
        /// 会话列表
        /// </summary>
        SessionList,

        /// <summary>
        /// 开始监管,建立连接
        /// </summary>
        StartSupervise,

        /// <summary>
        /// 非监管
        /// </summary>
        NotSupervise,

        /// <summary>
        /// OKSupervise = 79, between NotSupervise = 78 and ConversationDetail = 80.
        /// </summary>
        OKSupervise,

        /// <summary>
        /// 会话详细（根据监管条件查询后，返回的会话详细信息列表）
        /// </summary>
        ConversationDetail,

        /// <summary>
        /// 请求介入
        /// </summary>
        RequestIntervention,

        /// <summary>
        /// 同意介入
        /// </summary>
        InterventionAgree,

        /// <summary>
        /// StopSupervise = 83 and EndSupervise = 84 are distinct values; code matching one does not
        /// match the other.
        /// </summary>
        StopSupervise,

        EndSupervise,

        /// <summary>
        /// AgentInAction = 85 through LeaderAgentReport = 89 follow in this order.
        /// </summary>
        AgentInAction,

        SuperviseUnavailable,

        SuperviseAvailable,

        /// <summary>
        /// OverSupervise = 88 is a separate value from StopSupervise, EndSupervise and
        /// NotSupervise.
        /// </summary>
        OverSupervise,

        LeaderAgentReport,

        /// <summary>
        /// 无效的监管条件
        /// </summary>
        InvalidCriteria,

        /// <summary>
        /// 返回查询的报表类型
        /// </summary>
        ServiceReport,

        /// <summary>
        /// 服务已关闭,无法查看.
        /// </summary>
        ServiceShutDown,

        // The members below follow ServiceShutDown; their names are what the client and the
        // service account send.
        AcceptVideo,
        AgentForward,
        AgentHistory,
        AudioDvRequest,
        CS_TransferFile,
        CS_TransferFileCancel,
        Cancel,
        CancelReceiveFileIQ,
        CancelVideo,
        CloseAllSupervise,
        CloseSupervise,
        GRP_REPORT,
        GetAgentList,
        GetAgentSession,
        GetMyId,
        GetXdataList,
        OverSession,
        QueryAgentStatus,
        RefuseVideo,
        ScrutinyMsg,
        SearchUserinfo,
        SendPic,
        SetAutoChat,
        Supervise,
        SuperviseChat,
        TagCode,
        TakeOverSession,
        TransferAgent_Up,
        UpdateBpsUserinfo,
        closeSession,
        deluser,
        responseSession,
        supervise1,
        supervise2,
        supervise3,
        transfserResponse,
    }
}
