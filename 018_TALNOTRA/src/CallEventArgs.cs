using System;

namespace TALNOTRA
{
    /// <summary>
    /// 呼叫状态通知: what the softphone tells its window about the line (initialised, logged in,
    /// ringing, in a call, failed), with the text to show.
    /// </summary>
    public class CallEventArgs : EventArgs
    {
        public enum CallResultType
        {
            /// <summary>通话中</summary>
            Call_Ing,
            /// <summary>就绪</summary>
            Call_OK,
            /// <summary>来电振铃</summary>
            Call_Ring,
            /// <summary>登录失败或已注销</summary>
            Call_LoginError,
            /// <summary>初始化完成</summary>
            Call_InitOk,
            /// <summary>初始化失败</summary>
            Call_InitError
        }

        private CallResultType _resultType;
        private string _message;

        public CallEventArgs(CallResultType resultType, string message)
        {
            _resultType = resultType;
            _message = message;
        }

        public CallResultType ResultType
        {
            get { return _resultType; }
        }

        public string Message
        {
            get { return _message; }
        }
    }
}
