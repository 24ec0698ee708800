/*
 * Declares a dual COM event object for a referred session. It exposes the session, the referring
 * URI, the target URI and the refer cookie. It also lets the handler act through Accept, Reject
 * and SetReferredSessionState. The getters and methods share one DispId sequence from 1 to 7, so
 * their order and their numbers must change together.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    [ComImport]
    [Guid("176A6828-4FCC-4F28-A862-04597A6CF1C4")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IRTCSessionReferredEvent
    {
        [DispId(1)]
        IRTCSession2 Session
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(1)]get;
        }
        [DispId(2)]
        string ReferredByURI
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)][DispId(2)]get;
        }
        [DispId(3)]
        string ReferToURI
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)][DispId(3)]get;
        }
        [DispId(4)]
        string ReferCookie
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)][DispId(4)]get;
        }

        /// <summary>
        /// Accept and Reject take no arguments and act on the event object they are called on.
        /// SetReferredSessionState passes in an RTC_SESSION_STATE value, the same enum that
        /// IRTCSession2.State returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        void Accept();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void Reject();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void SetReferredSessionState([In] RTC_SESSION_STATE enState);
    }
}
