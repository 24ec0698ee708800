/*
 * Registers or removes a gateway account for one IM type in two asynchronous steps. SetRegister or
 * CancelRegister records the operation type and starts a service query through ServiceOperation.
 * The query result reaches sop_onServiceResultEvent, which either reports a result at once or
 * sends an in-band register or remove IQ, whose reply handler then raises onOperationResultEvent.
 * ImType must be set before either call. m_operationType is read only when the replies arrive, so
 * starting a second operation before the first finishes changes how the first reply is handled.
 */
using System;

namespace BRILETOR.Operation
{
    internal class RegOperation
    {
        internal enum OperationType
        {
            Reg,
            UnReg,
        }

        internal enum ResultType
        {
            Succeed,
            Error,
        }

        internal delegate void OperationResultHandler(IxdaVia.IMtype imType, OperationType operationType, ResultType resultType);
        /// <summary>
        /// Reports the IM type, the operation and whether it succeeded. A registration reply that
        /// is a result but carries an error raises nothing.
        /// </summary>
        internal event OperationResultHandler onOperationResultEvent;

        /// <summary>
        /// Used to build the gateway jid: the type name in lower case, a dot, then the connection's
        /// Server, so a type named Abc on server s gives abc.s.
        /// </summary>
        private IxdaVia.IMtype _imType;//IMtype
        ServiceOperation m_sop;//发现服务
        /// <summary>
        /// Set before each service query and read later in the callbacks to decide what the reply
        /// means.
        /// </summary>
        OperationType m_operationType;//操作类型
        public IxdaVia.IMtype ImType { get { return _imType; } set { _imType = value; } }

        string m_userName = string.Empty;
        string m_passWord = string.Empty;
        /// <summary>
        /// Begins empty and keeps its old value when SetRegister gets a null nickname, so the IQ's
        /// Name is never set to null here.
        /// </summary>
        string m_nickName = string.Empty;


        internal RegOperation()
        {
            m_sop = new ServiceOperation();
            // One ServiceOperation per instance, subscribed once here, so every query this object
            // starts comes back through sop_onServiceResultEvent.
            m_sop.onServiceResultEvent += new ServiceOperation.ServiceResultHandler(sop_onServiceResultEvent);
        }

        private void sop_onServiceResultEvent(BRILETOR.Model.IMService imService, BRILETOR.Model.ServiceResultType serviceResultType)
        {
            // ServiceAndReg means an account is already registered: a registration succeeds
            // without sending anything, and a removal sends the remove IQ. Service means none is
            // registered: a registration sends the register IQ, and a removal succeeds at once.
            // NoService fails either operation.
            switch (serviceResultType)
            {
                case BRILETOR.Model.ServiceResultType.ServiceAndReg:
                    if (m_operationType == OperationType.Reg)
                    {
                        if (onOperationResultEvent != null)
                        {
                            onOperationResultEvent(_imType, m_operationType, ResultType.Succeed);
                        }
                    }
                    else if (m_operationType == OperationType.UnReg)
                    {
                        CancelRegistInBand();
                    }
                    break;
                case BRILETOR.Model.ServiceResultType.Service:
                    if (m_operationType == OperationType.Reg)
                    {
                        RegistInBand();
                    }
                    else if (m_operationType == OperationType.UnReg)
                    {
                        if (onOperationResultEvent != null)
                        {
                            onOperationResultEvent(_imType, m_operationType, ResultType.Succeed);
                        }
                    }
                    break;

                case BRILETOR.Model.ServiceResultType.NoService:
                    if (onOperationResultEvent != null)
                    {
                        onOperationResultEvent(_imType, m_operationType, ResultType.Error);
                    }
                    break;
            }
        }

        #region 注册方法

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="nickName"></param>
        internal void SetRegister(string userName, string passWord, string nickName)
        {
            m_userName = userName;
            m_passWord = passWord;
            if (nickName != null)
                m_nickName = nickName;

            m_operationType = OperationType.Reg;
            // Returns at once; the rest of the registration continues in sop_onServiceResultEvent
            // when the reply arrives.
            m_sop.FandService(_imType);
        }


        private void RegistInBand()
        {
            agsXMPP.protocol.iq.register.RegisterIq iq = new agsXMPP.protocol.iq.register.RegisterIq();
            iq.GenerateId();

            iq.Query.Username = m_userName;
            iq.Query.Password = m_passWord;
            iq.Query.Name = m_nickName;

            // The same gateway jid that the service query used.
            iq.To = new agsXMPP.Jid(_imType.ToString().ToLower() + "." + IxdaVia.AgsConnection.CurrentAgsConnection.Server);
            iq.Type = agsXMPP.protocol.client.IqType.set;

            IxdaVia.AgsConnection.CurrentAgsConnection.SendIQGrabber(iq, new agsXMPP.IqCB(ReviqRegist), null);

            // The own presence is sent again as Available with priority 1 right after the IQ goes
            // out, without waiting for its reply.
            IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon.Status = "Available";
            IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon.Priority = 1;

            IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon.SendMyPresence();
        }

        private void ReviqRegist(object sender, agsXMPP.protocol.client.IQ iq, object data)
        {
            // Success also requires Error to be null; any reply type other than result counts as
            // an error.
            if (iq.Type == agsXMPP.protocol.client.IqType.result)
            {
                if (iq.Error == null)
                {
                    if (onOperationResultEvent != null)
                    {
                        onOperationResultEvent(_imType, m_operationType, ResultType.Succeed);
                    }
                }
            }
            else
            {
                if (onOperationResultEvent != null)
                {
                    onOperationResultEvent(_imType, m_operationType, ResultType.Error);
                }
            }
        }
        #endregion 注册方法

        /// <summary>
        /// 注销
        /// </summary>
        public void CancelRegister()
        {
            // The type has to be set before the query, because the callback reads it to choose the
            // removal path.
            m_operationType = OperationType.UnReg;
            m_sop.FandService(_imType);
        }

        #region 取消注册方法
        private void CancelRegistInBand()
        {
            agsXMPP.protocol.iq.register.RegisterIq iq = new agsXMPP.protocol.iq.register.RegisterIq();
            iq.GenerateId();
            iq.To = new agsXMPP.Jid(this._imType.ToString().ToLower() + "." + IxdaVia.AgsConnection.CurrentAgsConnection.Server);
            // Asks the gateway to drop the existing in-band registration rather than create one.
            iq.Query.RemoveAccount = true;
            iq.Type = agsXMPP.protocol.client.IqType.set;

            IxdaVia.AgsConnection.CurrentAgsConnection.SendIQGrabber(iq, new agsXMPP.IqCB(ReviqCancel), null);
        }

        private void ReviqCancel(object sender, agsXMPP.protocol.client.IQ iq, object data)
        {
            // Unlike ReviqRegist, any result-type reply counts as success without checking Error.
            if (iq.Type == agsXMPP.protocol.client.IqType.result)
            {
                if (onOperationResultEvent != null)
                {
                    onOperationResultEvent(_imType, m_operationType, ResultType.Succeed);
                }
            }
            else
            {
                if (onOperationResultEvent != null)
                {
                    onOperationResultEvent(_imType, m_operationType, ResultType.Error);
                }
            }
        }
        #endregion 取消注册方法
    }
}
