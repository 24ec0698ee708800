/*
 * Declares the second version of the operation-complete event, which adds the participant involved
 * and the remote session description. The four base properties are redeclared with new and the
 * same DispIds, because a COM interop interface does not inherit its base's vtable slots.
 * Repeating them first keeps Participant and GetRemoteSessionDescription in the slots after the
 * inherited ones.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    [ComImport]
    [Guid("F6FC2A9B-D5BC-4241-B436-1B8460C13832")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IRTCSessionOperationCompleteEvent2 : IRTCSessionOperationCompleteEvent
    {
        [DispId(1)]
        new IRTCSession Session
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(1)]get;
        }
        [DispId(2)]
        [ComAliasName("RTCCORELib.LONG_PTR")]new int Cookie
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: ComAliasName("RTCCORELib.LONG_PTR")][DispId(2)]get;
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
        [DispId(5)]
        IRTCParticipant Participant
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(5)]get;
        }
        /// <summary>
        /// Returns two values through out parameters, the content type and the description body.
        /// Both come back as BSTRs and are converted to managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void GetRemoteSessionDescription([MarshalAs(UnmanagedType.BStr)]out string pbstrContentType, [MarshalAs(UnmanagedType.BStr)]out string pbstrSessionDescription);
    }
}
