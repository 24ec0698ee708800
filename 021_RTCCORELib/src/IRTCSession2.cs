/*
 * Declares a dual COM interface that extends IRTCSession with session control: answering, ending
 * and redirecting calls, managing participants and streams, sending messages and info, and setting
 * security levels and session descriptions. Managed calls go through the runtime's COM interop
 * layer, which binds each member by its position in this declaration. Late-bound callers use the
 * DispId values instead. Several methods take an int cookie chosen by the caller, and the event
 * interfaces in this namespace expose a Cookie with the same LONG_PTR alias.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    /// <summary>
    /// The Guid names the interface for QueryInterface. Because the interface is dual, each
    /// member's place in this declaration gives it a vtable slot, so moving a member would send
    /// managed calls to a different native method.
    /// </summary>
    [ComImport]
    [Guid("17D7CDFC-B007-484C-99D2-86A8A820991D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRTCSession2 : IRTCSession
    {
        [DispId(1610678272)]
        RTCClient Client { [return: MarshalAs(UnmanagedType.Interface)]get;}
        [DispId(1610678273)]
        RTC_SESSION_STATE State { get;}
        [DispId(1610678274)]
        RTC_SESSION_TYPE Type { get;}
        [DispId(1610678275)]
        IRTCProfile Profile { [return: MarshalAs(UnmanagedType.Interface)]get;}
        [DispId(1610678276)]
        IRTCCollection Participants { [return: MarshalAs(UnmanagedType.Interface)]get;}
        void Answer();
        void Terminate([In] RTC_TERMINATE_REASON enReason);
        /// <summary>
        /// lFlags is passed through as an int, the profile as an interface pointer and the local
        /// phone URI as a BSTR.
        /// </summary>
        void Redirect([In] RTC_SESSION_TYPE enType, [In][MarshalAs(UnmanagedType.BStr)] string bstrLocalPhoneURI, [In][MarshalAs(UnmanagedType.Interface)] IRTCProfile pProfile, [In] int lFlags);
        [return: MarshalAs(UnmanagedType.Interface)]
        IRTCParticipant AddParticipant([In][MarshalAs(UnmanagedType.BStr)] string bstrAddress, [In][MarshalAs(UnmanagedType.BStr)] string bstrName);
        void RemoveParticipant([In][MarshalAs(UnmanagedType.Interface)] IRTCParticipant pParticipant);
        [TypeLibFunc( (short)0x0040)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRTCEnumParticipants EnumerateParticipants();
        [DispId(1610678283)]
        bool CanAddParticipants {get;}
        [DispId(1610678284)]
        string RedirectedUserURI
        {
            [return: MarshalAs(UnmanagedType.BStr)]get;
        }
        [DispId(1610678285)]
        string RedirectedUserName
        {
            [return: MarshalAs(UnmanagedType.BStr)]get;
        }
        void NextRedirectedUser();
        /// <summary>
        /// The header and the body go as two separate BSTRs, followed by an int cookie of the
        /// caller's choosing.
        /// </summary>
        void SendMessage([In][MarshalAs(UnmanagedType.BStr)] string bstrMessageHeader, [In][MarshalAs(UnmanagedType.BStr)] string bstrMessage, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        void SendMessageStatus([In] RTC_MESSAGING_USER_STATUS enUserStatus, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        void AddStream([In] int lMediaType, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        void RemoveStream([In] int lMediaType, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        /// <summary>
        /// Set-only indexer keyed by media type: C# callers write session[lMediaType] = key, and
        /// IndexerName publishes it as EncryptionKey for callers without indexers. There is no
        /// getter, so a value set here cannot be read back through this interface.
        /// </summary>
        [IndexerName("EncryptionKey")]
        [DispId(1610678291)]
        string this[[In] int lMediaType] { [param: In][param: MarshalAs(UnmanagedType.BStr)]set;}
        void SendInfo([In][MarshalAs(UnmanagedType.BStr)] string bstrInfoHeader, [In][MarshalAs(UnmanagedType.BStr)] string bstrInfo, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        /// <summary>
        /// The preferred security level behaves as a property indexed by security type but is
        /// declared as a setter and getter method pair. The setter takes the type first and the
        /// level second, and the getter returns the level for the given type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_PreferredSecurityLevel([In] RTC_SECURITY_TYPE enSecurityType, [In] RTC_SECURITY_LEVEL penSecurityLevel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RTC_SECURITY_LEVEL get_PreferredSecurityLevel([In] RTC_SECURITY_TYPE enSecurityType);
        bool IsSecurityEnabled([In] RTC_SECURITY_TYPE enSecurityType);
        /// <summary>
        /// Both methods take the content type and the description body as separate BSTRs, and only
        /// the re-invite takes a cookie.
        /// </summary>
        void AnswerWithSessionDescription([In][MarshalAs(UnmanagedType.BStr)] string bstrContentType, [In][MarshalAs(UnmanagedType.BStr)] string bstrSessionDescription);
        void ReInviteWithSessionDescription([In][MarshalAs(UnmanagedType.BStr)] string bstrContentType, [In][MarshalAs(UnmanagedType.BStr)] string bstrSessionDescription, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
    }
}
