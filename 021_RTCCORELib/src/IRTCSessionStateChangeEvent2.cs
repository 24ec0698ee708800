/*
 * Declares the second version of the state-change event, which adds media types, a remote
 * preferred security level per security type, a forked flag and the remote session description. As
 * in the other second-version event, the four base properties are redeclared with new so they keep
 * the first slots. The added members follow with DispIds 5 to 8, and their order here fixes their
 * slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    [ComImport]
    [Guid("4F933171-6F95-4880-80D9-2EC8D495D261")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IRTCSessionStateChangeEvent2 : IRTCSessionStateChangeEvent
    {
        [DispId(1)]
        new IRTCSession Session
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(1)]get;
        }
        [DispId(2)]
        new RTC_SESSION_STATE State
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][DispId(2)]get;
        }
        [DispId(3)]
        new int StatusCode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][DispId(3)]get;
        }
        [DispId(4)]
        new string StatusText
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)][DispId(4)]get;
        }
        /// <summary>
        /// MediaTypes is a plain int, the same type that the session's AddStream and RemoveStream
        /// take for a media type.
        /// </summary>
        [DispId(5)]
        int MediaTypes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][DispId(5)]get;
        }
        /// <summary>
        /// Get-only indexer keyed by RTC_SECURITY_TYPE. IndexerName exposes it as
        /// RemotePreferredSecurityLevel, and its getter carries DispId 6 as well.
        /// </summary>
        [IndexerName("RemotePreferredSecurityLevel")]
        [DispId(6)]
        RTC_SECURITY_LEVEL this[[In] RTC_SECURITY_TYPE enSecurityType]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][DispId(6)]get;
        }
        [DispId(7)]
        bool IsForked
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][DispId(7)]get;
        }

        /// <summary>
        /// Has the same two out-parameter shape as in IRTCSessionOperationCompleteEvent2, but uses
        /// DispId 8 here instead of 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        void GetRemoteSessionDescription([MarshalAs(UnmanagedType.BStr)]out string pbstrContentType, [MarshalAs(UnmanagedType.BStr)]out string pbstrSessionDescription);
    }
}
