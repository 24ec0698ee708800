/*
 * Declares a read-only dual COM event object for the end of a session operation, carrying the
 * session, the caller's cookie, a status code and status text. Late-bound callers reach the
 * getters through DispIds 1 to 4. Managed callers reach them through their declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    [ComImport]
    [Guid("A6BFF4C0-F7C8-4D3C-9A41-3550F78A95B0")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IRTCSessionOperationCompleteEvent
    {
        [DispId(1)]
        IRTCSession Session
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(1)]get;
        }
        /// <summary>
        /// Cookie has the LONG_PTR alias but is marshaled as an int, the same type as the lCookie
        /// parameters of the session methods.
        /// </summary>
        [DispId(2)]
        [ComAliasName("RTCCORELib.LONG_PTR")]int Cookie
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: ComAliasName("RTCCORELib.LONG_PTR")][DispId(2)]get;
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
