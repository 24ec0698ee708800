/*
 * Declares managed views of COM interfaces for buddies, buddy groups, their event objects and a
 * client object. It also declares two sink classes that turn incoming COM event calls into
 * delegate invocations. Managed callers hold interface references, and each accessor or method
 * call crosses into the COM object through the runtime, with strings marshaled as BSTRs and
 * objects as interface pointers. Events run the other way: the COM side calls Event on a sink, and
 * the sink hands the event code and argument object to the delegate stored in its public field.
 * For the IUnknown-based interfaces, member declaration order is the call-table order, so it must
 * match the COM side exactly.
 */
using System;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
	#region Typed custom sink class for wiring up IRTCEventNotification's Event.

	/// <summary>
	/// Hidden from type-library browsing, and with no class interface, so COM sees it only through
	/// the notification interface it implements. Sealed with an internal constructor, so only code
	/// in this assembly creates sinks, and each one starts with no delegate and a zero cookie.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IRTCEventNotification_SinkHelper : IRTCEventNotification
	{
		/// <summary>
		/// Forwards both arguments unchanged to the stored delegate. With no delegate set, the call
		/// simply returns. Events that arrive before a handler is attached, or after it is cleared,
		/// are therefore dropped rather than queued or reported as errors.
		/// </summary>
		public void Event(RTCCORELib.RTC_EVENT a, object b)
		{
			if (m_EventDelegate != null)
			{
				m_EventDelegate(a, b);
				return;
			}
		}

		internal IRTCEventNotification_SinkHelper()
		{
			// The class never writes the cookie again after this, so any nonzero value is stored
			// by code outside the class.
			m_dwCookie = 0;
			m_EventDelegate = null;
		}

		/// <summary>
		/// Public and writable: outside code attaches, replaces or clears the handler by assigning
		/// this field. A combined delegate still arrives through this single field and has all its
		/// handlers run in one Event call.
		/// </summary>
		public IRTCEventNotification_EventEventHandler m_EventDelegate;
		public int m_dwCookie;
	}
	#endregion

	#region Typed custom sink class for wiring up IRTCDispatchEventNotification's Event.

	/// <summary>
	/// Same shape as the sink above, but it receives the same RTC_EVENT and object pair through
	/// IRTCDispatchEventNotification. A change to how one sink forwards events needs the matching
	/// change here.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IRTCDispatchEventNotification_SinkHelper : IRTCDispatchEventNotification
	{
		public void Event(RTCCORELib.RTC_EVENT a, object b)
		{
			if (m_EventDelegate != null)
			{
				m_EventDelegate(a, b);
				return;
			}
		}

		internal IRTCDispatchEventNotification_SinkHelper()
		{
			m_dwCookie = 0;
			m_EventDelegate = null;
		}

		public IRTCDispatchEventNotification_EventEventHandler m_EventDelegate;
		public int m_dwCookie;
	}
	#endregion

	#region IRTCBuddy interface

	/// <summary>
	/// InterfaceType 1 makes this an IUnknown-based interface, so calls go through call-table slots
	/// in declaration order, not by DispId. The runtime lays out slots only from members declared
	/// on this interface, not from IRTCPresenceContact. Any base members the COM table starts with
	/// must therefore be repeated here, in order, ahead of the rest.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("FCB136C8-7B90-4E0C-BEFE-56EDF0BA6F1C")]
	[System.Runtime.InteropServices.InterfaceType((short) 1)]
	public interface IRTCBuddy : IRTCPresenceContact
	{
		/// <summary>
		/// Each get and set accessor takes its own slot. Inserting, removing or reordering any
		/// accessor shifts every slot after it, and calls then land on the wrong COM method.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610678272)]
		string PresentityURI
		{
			// InternalCall means there is no managed body; the runtime routes the call to the COM
			// object and turns a failing COM result into an exception.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610678274)]
		string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610678276)]
		string Data
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// With no MarshalAs, a bool in a COM interface call is marshaled as a VARIANT_BOOL, where
		/// true is -1 rather than 1.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610678278)]
		bool Persistent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Status and Notes are get-only, so each takes a single slot with no setter after it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743808)]
		RTCCORELib.RTC_PRESENCE_STATUS Status
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743809)]
		string Notes
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
	}
	#endregion

	#region IRTCBuddy2 interface

	/// <summary>
	/// Repeats every IRTCBuddy member, in the same order, before adding its own, because a
	/// COM-imported interface's table comes only from its own declarations. Without the repeats,
	/// Profile would move to slot 3, where the COM object has the PresentityURI getter.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("102F9588-23E7-40E3-954D-CD7A1D5C0361")]
	[System.Runtime.InteropServices.InterfaceType((short) 1)]
	public interface IRTCBuddy2 : IRTCBuddy
	{
		[System.Runtime.InteropServices.DispId(1610678272)]
		string PresentityURI
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610678274)]
		string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610678276)]
		string Data
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610678278)]
		bool Persistent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610743808)]
		RTCCORELib.RTC_PRESENCE_STATUS Status
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743809)]
		string Notes
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Ten accessor methods come before this getter: four get/set pairs plus Status and Notes.
		/// With IUnknown's three methods in slots 0 to 2, this getter sits in slot 13.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809344)]
		RTCCORELib.IRTCProfile2 Profile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Takes and returns nothing. A failure reported by the COM object surfaces to the caller
		/// as an exception, not as a return value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Refresh();

		/// <summary>
		/// Declared alongside the Groups collection property below. Both occupy slots, so neither
		/// can be removed even if callers use only one of them.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFunc(64)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		RTCCORELib.IRTCEnumGroups EnumerateGroups();

		[System.Runtime.InteropServices.DispId(1610809347)]
		RTCCORELib.IRTCCollection Groups
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// IndexerName gives the accessor the metadata name get_PresenceProperty, while C# callers
		/// write buddy[property]. It is read-only, so it uses one slot.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("PresenceProperty")]
		[System.Runtime.InteropServices.DispId(1610809348)]
		string this[[System.Runtime.InteropServices.In] RTCCORELib.RTC_PRESENCE_PROPERTY enProperty]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		RTCCORELib.IRTCEnumPresenceDevices EnumeratePresenceDevices();

		[System.Runtime.InteropServices.DispId(1610809350)]
		RTCCORELib.IRTCCollection PresenceDevices
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Last slot in this table. New members can go only after it, and only if the COM object
		/// provides methods at those positions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809351)]
		RTCCORELib.RTC_BUDDY_SUBSCRIPTION_TYPE SubscriptionType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
	}
	#endregion

	#region IRTCBuddyEvent interface

	/// <summary>
	/// With no InterfaceType attribute, the runtime treats this interface as dual, so the Buddy
	/// getter is reachable both through its slot and by DispId 1. Only getters are exposed, so
	/// callers cannot change the event object through it.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((short) 4160)]
	[System.Runtime.InteropServices.Guid("F36D755D-17E6-404E-954F-0FC07574C78D")]
	public interface IRTCBuddyEvent
	{
		[System.Runtime.InteropServices.DispId(1)]
		RTCCORELib.IRTCBuddy Buddy
		{
			[System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}
	#endregion

	#region IRTCBuddyEvent2 interface

	/// <summary>
	/// Repeats Buddy under DispId 1 before adding EventType, StatusCode and StatusText as DispIds 2
	/// to 4. This keeps IRTCBuddyEvent's slot and dispatch layout as its prefix.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((short) 4160)]
	[System.Runtime.InteropServices.Guid("484A7F1E-73F0-4990-BFC2-60BC3978A720")]
	public interface IRTCBuddyEvent2 : IRTCBuddyEvent
	{
		[System.Runtime.InteropServices.DispId(1)]
		RTCCORELib.IRTCBuddy Buddy
		{
			[System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(2)]
		RTCCORELib.RTC_BUDDY_EVENT_TYPE EventType
		{
			[System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		[System.Runtime.InteropServices.DispId(3)]
		int StatusCode
		{
			[System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		[System.Runtime.InteropServices.DispId(4)]
		string StatusText
		{
			[System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
	}
	#endregion

	#region IRTCBuddyGroup interface

	/// <summary>
	/// Derives from no other interface, so its first declared member, the Name getter, takes slot 3
	/// directly after IUnknown's methods.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("60361E68-9164-4389-A4C6-D0B3925BDA5E")]
	[System.Runtime.InteropServices.InterfaceType((short) 1)]
	public interface IRTCBuddyGroup
	{
		[System.Runtime.InteropServices.DispId(1610678272)]
		string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The buddy is marshaled as an interface pointer; a null reference is passed as a null
		/// pointer, and what happens then is up to the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddBuddy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RTCCORELib.IRTCBuddy pBuddy);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveBuddy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RTCCORELib.IRTCBuddy pBuddy);

		[System.Runtime.InteropServices.TypeLibFunc(64)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		RTCCORELib.IRTCEnumBuddies EnumerateBuddies();

		/// <summary>
		/// Declared after EnumerateBuddies and before Data; this order fixes the slots of every
		/// member that follows.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610678277)]
		RTCCORELib.IRTCCollection Buddies
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610678278)]
		string Data
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610678280)]
		RTCCORELib.IRTCProfile2 Profile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}
	#endregion

	#region IRTCBuddyGroupEvent interface

	/// <summary>
	/// Unlike IRTCBuddyEvent, its Buddy getter returns IRTCBuddy2, and its DispIds put EventType
	/// first. A late-bound caller must therefore use 1 for the event type and 3 for the buddy here.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((short) 4160)]
	[System.Runtime.InteropServices.Guid("3A79E1D1-B736-4414-96F8-BBC7F08863E4")]
	public interface IRTCBuddyGroupEvent
	{
		[System.Runtime.InteropServices.DispId(1)]
		RTCCORELib.RTC_GROUP_EVENT_TYPE EventType
		{
			[System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		[System.Runtime.InteropServices.DispId(2)]
		RTCCORELib.IRTCBuddyGroup Group
		{
			[System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(3)]
		RTCCORELib.IRTCBuddy2 Buddy
		{
			[System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// StatusCode is DispId 4 here but 3 on IRTCBuddyEvent2. The same name does not share a
		/// DispId across these event interfaces.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		int StatusCode
		{
			[System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
	}
	#endregion

	#region IRTCClient interface

	/// <summary>
	/// Per-device settings are declared as set_ and get_ methods marked SpecialName, because C#
	/// cannot declare named properties that take parameters. Callers invoke them as methods, for
	/// example client.set_Volume(device, 50) and then client.get_Volume(device).
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("07829E45-9A34-408E-A011-BDDF13487CD1")]
	[System.Runtime.InteropServices.InterfaceType((short)1)]
	public interface IRTCClient
	{
		/// <summary>
		/// Initialize, Shutdown and PrepareForShutdown take and return nothing. Nothing here
		/// enforces an order among them, so any required order is checked only by the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Initialize();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Shutdown();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void PrepareForShutdown();

		/// <summary>
		/// fPersistent crosses as a VARIANT_BOOL, like the other bool parameters in this interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetPreferredMediaTypes([System.Runtime.InteropServices.In] int lMediaTypes, [System.Runtime.InteropServices.In] bool fPersistent);

		/// <summary>
		/// The phone URI travels as a BSTR and the profile as an interface pointer. The session
		/// comes back as a new interface reference, or an exception is thrown if the COM call
		/// fails.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		RTCCORELib.IRTCSession CreateSession([System.Runtime.InteropServices.In] RTCCORELib.RTC_SESSION_TYPE enType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLocalPhoneURI, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RTCCORELib.IRTCProfile pProfile, [System.Runtime.InteropServices.In] int lFlags);

		/// <summary>
		/// In each pair here the setter comes before its getter, the reverse of the property pairs
		/// in IRTCBuddy. Swapping a pair swaps their slots.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		void set_Volume([System.Runtime.InteropServices.In] RTCCORELib.RTC_AUDIO_DEVICE enDevice, [System.Runtime.InteropServices.In] int plVolume);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		int get_Volume([System.Runtime.InteropServices.In] RTCCORELib.RTC_AUDIO_DEVICE enDevice);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		void set_AudioMuted([System.Runtime.InteropServices.In] RTCCORELib.RTC_AUDIO_DEVICE enDevice, [System.Runtime.InteropServices.In] bool pfMuted);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		bool get_AudioMuted([System.Runtime.InteropServices.In] RTCCORELib.RTC_AUDIO_DEVICE enDevice);

		/// <summary>
		/// Only a getter is declared for the video window, so it has a single slot and no setter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		RTCCORELib.IVideoWindow get_IVideoWindow([System.Runtime.InteropServices.In] RTCCORELib.RTC_VIDEO_DEVICE enDevice);

		/// <summary>
		/// The device name is passed as a BSTR keyed by the audio device value, as with the volume
		/// and mute pairs above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		void set_PreferredAudioDevice([System.Runtime.InteropServices.In] RTCCORELib.RTC_AUDIO_DEVICE enDevice, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pbstrDeviceName);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_PreferredAudioDevice([System.Runtime.InteropServices.In] RTCCORELib.RTC_AUDIO_DEVICE enDevice);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		void set_PreferredVolume([System.Runtime.InteropServices.In] RTCCORELib.RTC_AUDIO_DEVICE enDevice, [System.Runtime.InteropServices.In] int plVolume);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		int get_PreferredVolume([System.Runtime.InteropServices.In] RTCCORELib.RTC_AUDIO_DEVICE enDevice);

		/// <summary>
		/// Starts one applet chosen by the enum value. StopT120Applets takes no applet argument,
		/// and get_IsT120AppletRunning reports on a single applet.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void StartT120Applet([System.Runtime.InteropServices.In] RTCCORELib.RTC_T120_APPLET enApplet);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void StopT120Applets();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		bool get_IsT120AppletRunning([System.Runtime.InteropServices.In] RTCCORELib.RTC_T120_APPLET enApplet);

		/// <summary>
		/// Both arguments pass by value; bPlay is a VARIANT_BOOL on the COM side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void PlayRing([System.Runtime.InteropServices.In] RTCCORELib.RTC_RING_TYPE enType, [System.Runtime.InteropServices.In] bool bPlay);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SendDTMF([System.Runtime.InteropServices.In] RTCCORELib.RTC_DTMF enDTMF);

		/// <summary>
		/// ComAliasName only records the COM-side type name LONG_PTR. It does not change how the
		/// value is marshaled, so the handle crosses as the declared 32-bit int.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void InvokeTuningWizard([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("RTCCORELib.LONG_PTR")] int hwndParent);
	}
	#endregion

}
