/*
 * Declares a read-only dual COM event object carrying refer status: the session it concerns, an
 * RTC_SESSION_REFER_STATUS value, a status code and status text. Unlike the operation-complete
 * event, Session here is typed as IRTCSession2, so handlers can reach that interface's members
 * without a cast. The getters are bound to DispIds 1 to 4 in declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    [ComImport]
    [Guid("3D8FC2CD-5D76-44AB-BB68-2A80353B34A2")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRTCSessionReferStatusEvent
    {
        [DispId(1)]
        IRTCSession2 Session
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(1)]get;
        }
        [DispId(2)]
        RTC_SESSION_REFER_STATUS ReferStatus
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][DispId(2)]get;
        }
        [DispId(3)]
        int StatusCode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][DispId(3)]get;
        }
        [DispId(4)]
        string StatusText
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)][DispId(4)]get;
        }
    }
}
