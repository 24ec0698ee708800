/*
 * Declares the managed view of the RTC Client COM library: enumerations whose integer values cross
 * the COM boundary unchanged, the event callback interfaces and their delegates, the session and
 * presence-contact interfaces, and the RTCClient coclass. A caller creates the client with new
 * RTCClient(), which CoClass routes to RTCClientClass, then calls Initialize before any other
 * member and creates sessions through CreateSession. The client reports events through
 * IRTCEventNotification or IRTCDispatchEventNotification as an RTC_EVENT code plus an IDispatch
 * event object, which the handler casts according to that code. For the IUnknown-based interfaces,
 * member order is vtable order, so members must never be reordered or dropped.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    // Enumerations of the RTC Client API (rtccore.idl). Values follow the IDL order; members
    // without an explicit value count up from 0.

    public enum RTC_AUDIO_DEVICE
    {
        /// <summary>
        /// Passed by RTCClientClass's volume, mute and preferred-device accessors to choose which
        /// device they act on.
        /// </summary>
        RTCAD_SPEAKER = 0,
        RTCAD_MICROPHONE = 1
    }

    public enum RTC_VIDEO_DEVICE
    {
        /// <summary>
        /// Chooses which window get_IVideoWindow returns: the one showing the incoming stream or
        /// the local camera preview.
        /// </summary>
        RTCVD_RECEIVE = 0,
        RTCVD_PREVIEW = 1
    }

    public enum RTC_EVENT
    {
        /// <summary>
        /// A notification handler switches on this code to learn which event interface pEvent
        /// implements; for example, 2 means a session state change event. The numbers are fixed by
        /// the native library, so inserting a member here would shift every later value and
        /// misroute events.
        /// </summary>
        RTCE_CLIENT = 0,
        RTCE_REGISTRATION_STATE_CHANGE = 1,
        RTCE_SESSION_STATE_CHANGE = 2,
        RTCE_SESSION_OPERATION_COMPLETE = 3,
        RTCE_PARTICIPANT_STATE_CHANGE = 4,
        RTCE_MEDIA = 5,
        RTCE_INTENSITY = 6,
        RTCE_MESSAGING = 7,
        RTCE_BUDDY = 8,
        RTCE_WATCHER = 9,
        RTCE_PROFILE = 10,
        RTCE_USERSEARCH = 11,
        RTCE_INFO = 12,
        RTCE_GROUP = 13,
        RTCE_MEDIA_REQUEST = 14,
        RTCE_ROAMING = 15,
        RTCE_PRESENCE_PROPERTY = 16,
        RTCE_PRESENCE_DATA = 17,
        RTCE_PRESENCE_STATUS = 18,
        RTCE_SESSION_REFER_STATUS = 19,
        RTCE_SESSION_REFERRED = 20,
        RTCE_REINVITE = 21
    }

    public enum RTC_BUDDY_EVENT_TYPE
    {
        RTCBET_BUDDY_ADD = 0,
        RTCBET_BUDDY_REMOVE = 1,
        RTCBET_BUDDY_UPDATE = 2,
        RTCBET_BUDDY_STATE_CHANGE = 3,
        RTCBET_BUDDY_ROAMED = 4,
        RTCBET_BUDDY_SUBSCRIBED = 5
    }

    public enum RTC_GROUP_EVENT_TYPE
    {
        RTCGET_GROUP_ADD = 0,
        RTCGET_GROUP_REMOVE = 1,
        RTCGET_GROUP_UPDATE = 2,
        RTCGET_GROUP_BUDDY_ADD = 3,
        RTCGET_GROUP_BUDDY_REMOVE = 4,
        RTCGET_GROUP_ROAMED = 5
    }

    public enum RTC_TERMINATE_REASON
    {
        /// <summary>
        /// Passed to IRTCSession.Terminate. RTCTR_NORMAL is an ordinary hang-up; the other members
        /// tell the remote side why the session is being declined or dropped.
        /// </summary>
        RTCTR_NORMAL = 0,
        RTCTR_DND = 1,
        RTCTR_BUSY = 2,
        RTCTR_REJECT = 3,
        RTCTR_TIMEOUT = 4,
        RTCTR_SHUTDOWN = 5,
        RTCTR_INSUFFICIENT_SECURITY_LEVEL = 6,
        RTCTR_NOT_SUPPORTED = 7
    }

    public enum RTC_SESSION_STATE
    {
        /// <summary>
        /// Read from IRTCSession.State and reported by RTCE_SESSION_STATE_CHANGE events; a handler
        /// normally treats RTCSS_DISCONNECTED as the end of the session's life.
        /// </summary>
        RTCSS_IDLE = 0,
        RTCSS_INCOMING = 1,
        RTCSS_ANSWERING = 2,
        RTCSS_INPROGRESS = 3,
        RTCSS_CONNECTED = 4,
        RTCSS_DISCONNECTED = 5,
        RTCSS_HOLD = 6,
        RTCSS_REFER = 7
    }

    public enum RTC_SESSION_TYPE
    {
        /// <summary>
        /// Passed to CreateSession and Redirect and read back from IRTCSession.Type. RTCST_IM and
        /// RTCST_MULTIPARTY_IM are the text-messaging types; the others carry media.
        /// </summary>
        RTCST_PC_TO_PC = 0,
        RTCST_PC_TO_PHONE = 1,
        RTCST_PHONE_TO_PHONE = 2,
        RTCST_IM = 3,
        RTCST_MULTIPARTY_IM = 4,
        RTCST_APPLICATION = 5
    }

    public enum RTC_PRESENCE_STATUS
    {
        /// <summary>
        /// Values 0 to 7 map one to one onto the native presence states. Casting a stored integer
        /// back with (RTC_PRESENCE_STATUS)n yields a named member only inside that range.
        /// </summary>
        RTCXS_PRESENCE_OFFLINE = 0,
        RTCXS_PRESENCE_ONLINE = 1,
        RTCXS_PRESENCE_AWAY = 2,
        RTCXS_PRESENCE_IDLE = 3,
        RTCXS_PRESENCE_BUSY = 4,
        RTCXS_PRESENCE_BE_RIGHT_BACK = 5,
        RTCXS_PRESENCE_ON_THE_PHONE = 6,
        RTCXS_PRESENCE_OUT_TO_LUNCH = 7
    }

    public enum RTC_BUDDY_SUBSCRIPTION_TYPE
    {
        RTCBT_SUBSCRIBED = 0,
        RTCBT_ALWAYS_OFFLINE = 1,
        RTCBT_ALWAYS_ONLINE = 2,
        RTCBT_POLL = 3
    }

    public enum RTC_MESSAGING_USER_STATUS
    {
        /// <summary>
        /// Passed to IRTCSession.SendMessageStatus to show or clear the remote side's typing
        /// indicator.
        /// </summary>
        RTCMUS_IDLE = 0,
        RTCMUS_TYPING = 1
    }

    public enum RTC_DTMF
    {
        /// <summary>
        /// Digits 0 to 9 equal their own value, so a dialled digit d converts with (RTC_DTMF)d; for
        /// example, 7 gives RTC_DTMF_7. The '*' and '#' keys need an explicit mapping to 10 and 11.
        /// </summary>
        RTC_DTMF_0 = 0,
        RTC_DTMF_1 = 1,
        RTC_DTMF_2 = 2,
        RTC_DTMF_3 = 3,
        RTC_DTMF_4 = 4,
        RTC_DTMF_5 = 5,
        RTC_DTMF_6 = 6,
        RTC_DTMF_7 = 7,
        RTC_DTMF_8 = 8,
        RTC_DTMF_9 = 9,
        RTC_DTMF_STAR = 10,
        RTC_DTMF_POUND = 11,
        RTC_DTMF_A = 12,
        RTC_DTMF_B = 13,
        RTC_DTMF_C = 14,
        RTC_DTMF_D = 15,
        RTC_DTMF_FLASH = 16
    }

    public enum RTC_RING_TYPE
    {
        /// <summary>
        /// Passed to PlayRing, where bPlay chooses whether this sound starts or stops.
        /// </summary>
        RTCRT_PHONE = 0,
        RTCRT_MESSAGE = 1,
        RTCRT_RINGBACK = 2
    }

    public enum RTC_T120_APPLET
    {
        RTCTA_WHITEBOARD = 0,
        RTCTA_APPSHARING = 1
    }

    public enum RTC_SESSION_REFER_STATUS
    {
        /// <summary>
        /// Carried by RTCE_SESSION_REFER_STATUS events to report how far a transfer has progressed.
        /// </summary>
        RTCSRS_REFERRING = 0,
        RTCSRS_ACCEPTED = 1,
        RTCSRS_ERROR = 2,
        RTCSRS_REJECTED = 3,
        RTCSRS_DROPPED = 4,
        RTCSRS_DONE = 5
    }

    public enum RTC_PRESENCE_PROPERTY
    {
        RTCPP_PHONENUMBER = 0,
        RTCPP_DISPLAYNAME = 1,
        RTCPP_EMAIL = 2,
        RTCPP_DEVICE_NAME = 3,
        RTCPP_MULTIPLE = 4
    }

    public enum RTC_SECURITY_TYPE
    {
        /// <summary>
        /// Names the media kind that an RTC_SECURITY_LEVEL setting applies to.
        /// </summary>
        RTCSECT_AUDIO_VIDEO_MEDIA_ENCRYPTION = 0,
        RTCSECT_T120_MEDIA_ENCRYPTION = 1
    }

    /// <summary>
    /// The only RTC enumeration that starts at 1 rather than 0.
    /// </summary>
    public enum RTC_SECURITY_LEVEL
    {
        /// <summary>
        /// Because numbering starts at 1, zero is not a named member, so
        /// default(RTC_SECURITY_LEVEL) is not a valid level.
        /// </summary>
        RTCSECL_UNSUPPORTED = 1,
        RTCSECL_SUPPORTED = 2,
        RTCSECL_REQUIRED = 3
    }

    // Delegates invoked by the sink helpers in RTCCORELib.cs. pEvent is the event object, whose
    // interface (IRTCSessionStateChangeEvent and so on) is chosen by RTCEvent.

    [ComVisible(false)]
    public delegate void IRTCEventNotification_EventEventHandler(RTC_EVENT RTCEvent, object pEvent);

    /// <summary>
    /// This has the same signature as the vtable variant, so one handler method can serve either
    /// notification path. ComVisible(false) keeps both delegates out of COM type exports.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRTCDispatchEventNotification_EventEventHandler(RTC_EVENT RTCEvent, object pEvent);

    // Event notification interfaces. The client calls back through IRTCEventNotification (vtable)
    // or IRTCDispatchEventNotification (IDispatch::Invoke with DispId 1).

    [ComImport]
    [Guid("13FA24C7-5748-4B21-91F5-7397609CE747")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCEventNotification
    {
        /// <summary>
        /// The client calls this on the vtable path. pEvent arrives marshalled as IDispatch, so the
        /// handler must cast it to the interface that RTCEvent selects.
        /// </summary>
        [DispId(1)]
        void Event([In] RTC_EVENT RTCEvent, [In][MarshalAs(UnmanagedType.IDispatch)] object pEvent);
    }

    [ComImport]
    [Guid("176DDFBE-FEC0-4D55-BC87-84CFF1EF7F91")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRTCDispatchEventNotification
    {
        /// <summary>
        /// This is reached through IDispatch::Invoke, so the client looks it up by DispId 1, not by
        /// member position.
        /// </summary>
        [DispId(1)]
        void Event([In] RTC_EVENT RTCEvent, [In][MarshalAs(UnmanagedType.IDispatch)] object pEvent);
    }

    /// <summary>
    /// IUnknown-based in rtccore.idl. IRTCSession2 repeats these members, in this order, ahead of
    /// its own.
    /// </summary>
    [ComImport]
    [Guid("387C8086-99BE-42FB-9973-7C0FC0CA9FA8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCSession
    {
        /// <summary>
        /// DispIds here rise by one per vtable slot. Answer through EnumerateParticipants carry no
        /// DispId yet still occupy the next six slots, which is why CanAddParticipants resumes at
        /// 1610678283. Calls on this IUnknown interface go by slot position, so the DispIds do not
        /// route them.
        /// </summary>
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
        /// <summary>
        /// Accepts a session offered to this client; the result shows up in later state change
        /// events, not in a return value.
        /// </summary>
        void Answer();
        void Terminate([In] RTC_TERMINATE_REASON enReason);
        void Redirect([In] RTC_SESSION_TYPE enType, [In][MarshalAs(UnmanagedType.BStr)] string bstrLocalPhoneURI, [In][MarshalAs(UnmanagedType.Interface)] IRTCProfile pProfile, [In] int lFlags);
        [return: MarshalAs(UnmanagedType.Interface)]
        IRTCParticipant AddParticipant([In][MarshalAs(UnmanagedType.BStr)] string bstrAddress, [In][MarshalAs(UnmanagedType.BStr)] string bstrName);
        void RemoveParticipant([In][MarshalAs(UnmanagedType.Interface)] IRTCParticipant pParticipant);
        /// <summary>
        /// This enumerator keeps its type-library flags, but like every other member it still
        /// occupies its own vtable slot, so it cannot be removed.
        /// </summary>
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
        /// lCookie is handed back in the matching messaging event, which lets the caller tell which
        /// send that event answers.
        /// </summary>
        void SendMessage([In][MarshalAs(UnmanagedType.BStr)] string bstrMessageHeader, [In][MarshalAs(UnmanagedType.BStr)] string bstrMessage, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        void SendMessageStatus([In] RTC_MESSAGING_USER_STATUS enUserStatus, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        /// <summary>
        /// As with messages, lCookie identifies this stream request in its later completion event.
        /// </summary>
        void AddStream([In] int lMediaType, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        void RemoveStream([In] int lMediaType, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        /// <summary>
        /// IndexerName exposes this set-only indexer as EncryptionKey. session[mediaType] = key
        /// sets the key for one media type, and there is no getter to read it back.
        /// </summary>
        [IndexerName("EncryptionKey")]
        [DispId(1610678291)]
        string this[[In] int lMediaType] { [param: In][param: MarshalAs(UnmanagedType.BStr)]set;}
    }

    /// <summary>
    /// IUnknown-based. IRTCBuddy repeats these members, in this order, ahead of its own.
    /// </summary>
    [ComImport]
    [Guid("8B22F92C-CD90-42DB-A733-212205C3E3DF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCPresenceContact
    {
        /// <summary>
        /// DispIds step by two because each getter and setter takes its own vtable slot. IRTCBuddy
        /// relies on these eight slots keeping this order.
        /// </summary>
        [DispId(1610678272)]
        string PresentityURI
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678274)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678276)]
        string Data
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678278)]
        bool Persistent
        {
            get;
            [param: In]
            set;
        }
    }

    // The interfaces below are only named by this assembly, never called, so they are declared
    // without members. Before calling one, add its members in full rtccore.idl vtable order:
    // a partial list puts later methods in the wrong slots.

    [ComImport]
    [Guid("D07ECA9E-4062-4DD4-9E7D-722A49BA7303")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCProfile
    {
    }

    /// <summary>
    /// C# inheritance does not place IRTCProfile's slots into IRTCProfile2's vtable view. When
    /// members are added, this interface must list the inherited members again itself, as
    /// IRTCSession2 does.
    /// </summary>
    [ComImport]
    [Guid("4B81F84E-BDC7-4184-9154-3CB2DD7917FB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCProfile2 : IRTCProfile
    {
    }

    [ComImport]
    [Guid("AE86ADD5-26B1-4414-AF1D-B94CD938D739")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCParticipant
    {
    }

    /// <summary>
    /// As a dual interface, its vtable starts after the IDispatch methods, and it can also be
    /// called late-bound.
    /// </summary>
    [ComImport]
    [Guid("EC7C8096-B918-4044-94F1-E4FBA0361D5C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRTCCollection
    {
    }

    [ComImport]
    [Guid("FCD56F29-4A4F-41B2-BA5C-F5BCCC060BF6")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCEnumParticipants
    {
    }

    [ComImport]
    [Guid("F7296917-5569-4B3B-B3AF-98D1144B2B87")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCEnumBuddies
    {
    }

    [ComImport]
    [Guid("742378D6-A141-4415-8F27-35D99076CF5D")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCEnumGroups
    {
    }

    [ComImport]
    [Guid("708C2AB7-8BF8-42F8-8C7D-635197AD5539")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCEnumPresenceDevices
    {
    }

    [ComImport]
    [Guid("DA77C14B-6208-43CA-8DDF-5B60A0A69FAC")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCPortManager
    {
    }

    [ComImport]
    [Guid("288300F5-D23A-4365-9A73-9985C98C2881")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRTCUserSearchQuery
    {
    }

    /// <summary>
    /// DirectShow's video window interface (control.odl), brought into this library by
    /// IRTCClient.get_IVideoWindow.
    /// </summary>
    [ComImport]
    [Guid("56A868B4-0AD4-11CE-B03A-0020AF0BA770")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IVideoWindow
    {
    }

    /// <summary>
    /// Coclass interface: carries the default interface's IID, and CoClass lets
    /// <c>new RTCClient()</c> create RTCClientClass.
    /// </summary>
    [ComImport]
    [Guid("07829E45-9A34-408E-A011-BDDF13487CD1")]
    [CoClass(typeof(RTCClientClass))]
    public interface RTCClient : IRTCClient
    {
    }

    /// <summary>
    /// The Guid is CLSID_RTCClient. Members are supplied by the runtime and forward to the COM
    /// object through IRTCClient.
    /// </summary>
    [ComImport]
    [Guid("7A42EA29-A2B7-40C4-B091-F6F024AA89BE")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RTCClientClass : IRTCClient, RTCClient
    {
        /// <summary>
        /// None of these externs has a managed body; the runtime forwards each call through COM
        /// interop to the matching IRTCClient method of the underlying object. Initialize must
        /// succeed before any other member is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Initialize();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Shutdown();

        /// <summary>
        /// Begins an orderly teardown that comes before Shutdown, which then releases the client.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void PrepareForShutdown();

        /// <summary>
        /// fPersistent decides whether the media preference is kept for later runs or applies only
        /// to this client instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetPreferredMediaTypes([In] int lMediaTypes, [In] bool fPersistent);

        /// <summary>
        /// This only creates the session object. A call starts once participants are added, and its
        /// progress is reported through RTCE_SESSION_STATE_CHANGE events.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRTCSession CreateSession([In] RTC_SESSION_TYPE enType, [In][MarshalAs(UnmanagedType.BStr)] string bstrLocalPhoneURI, [In][MarshalAs(UnmanagedType.Interface)] IRTCProfile pProfile, [In] int lFlags);

        /// <summary>
        /// SpecialName marks each get_/set_ pair as the accessors of a property indexed by device,
        /// which C# can call only as methods. Here plVolume is the value being written, despite its
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void set_Volume([In] RTC_AUDIO_DEVICE enDevice, [In] int plVolume);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern int get_Volume([In] RTC_AUDIO_DEVICE enDevice);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void set_AudioMuted([In] RTC_AUDIO_DEVICE enDevice, [In] bool pfMuted);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern bool get_AudioMuted([In] RTC_AUDIO_DEVICE enDevice);

        /// <summary>
        /// Returns the window for the receive or preview stream, as chosen by enDevice.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IVideoWindow get_IVideoWindow([In] RTC_VIDEO_DEVICE enDevice);

        /// <summary>
        /// Chooses the device by name; get_PreferredAudioDevice reads that name back for the same
        /// enDevice.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void set_PreferredAudioDevice([In] RTC_AUDIO_DEVICE enDevice, [In][MarshalAs(UnmanagedType.BStr)] string pbstrDeviceName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_PreferredAudioDevice([In] RTC_AUDIO_DEVICE enDevice);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void set_PreferredVolume([In] RTC_AUDIO_DEVICE enDevice, [In] int plVolume);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern int get_PreferredVolume([In] RTC_AUDIO_DEVICE enDevice);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void StartT120Applet([In] RTC_T120_APPLET enApplet);

        /// <summary>
        /// Takes no argument and stops every running applet at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void StopT120Applets();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern bool get_IsT120AppletRunning([In] RTC_T120_APPLET enApplet);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void PlayRing([In] RTC_RING_TYPE enType, [In] bool bPlay);

        /// <summary>
        /// Sends a single tone per call, so a dial string is sent by calling this once for each
        /// character.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SendDTMF([In] RTC_DTMF enDTMF);

        /// <summary>
        /// hwndParent is the handle of the window that owns the wizard dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InvokeTuningWizard([In][ComAliasName("RTCCORELib.LONG_PTR")] int hwndParent);
    }
}
