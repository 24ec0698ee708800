/*
 * Declares a read-only dual COM event object for a session state change, carrying the session, an
 * RTC_SESSION_STATE value, a status code and status text, bound to DispIds 1 to 4. Here the Guid
 * attribute comes after TypeLibType, which has no effect, because attribute order does not matter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    [ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [Guid("B5BAD703-5952-48B3-9321-7F4500521506")]
    public interface IRTCSessionStateChangeEvent
    {
        [DispId(1)]
        IRTCSession Session
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(1)]get;
        }
        /// <summary>
        /// State uses the same RTC_SESSION_STATE enum that IRTCSession2.State returns and
        /// SetReferredSessionState takes.
        /// </summary>
        [DispId(2)]
        RTC_SESSION_STATE State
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
