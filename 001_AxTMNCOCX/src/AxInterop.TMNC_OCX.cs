/*
 * Turns callbacks from the TMNC_OCX ActiveX control into .NET events on the AxTMNC_OCXX wrapper.
 * The control calls the methods of AxTMNC_OCXXEventMulticaster, which implements the COM event
 * interface ITMNC_OCXXEvents. Each callback copies its parameters into a small argument object, or
 * a plain EventArgs when there are none, and passes it to the matching RaiseOn method of the
 * parent wrapper. For the two callbacks with ref parameters (OnKeyPress and OnPlayClick), the
 * argument fields are read back after raising, so handler edits flow back to the control. The
 * delegate types at the end give handlers a sender plus the matching argument class.
 */
namespace AxTMNC_OCX
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnKeyPressEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnKeyPressEvent
    {
        /// <summary>
        /// Public and writable on purpose: OnKeyPress reads this field back after the handlers run.
        /// For example, if the control passes 65 and a handler sets e.key = 0, the ref parameter
        /// ends as 0.
        /// </summary>
        public short key;

        /// <summary>
        /// Called only from OnKeyPress with the incoming ref value. Nothing here validates the
        /// value, so any short, including 0 or negative, is stored as given.
        /// </summary>
        public ITMNC_OCXXEvents_OnKeyPressEvent (short key) 
        {
            this.key = key;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnCallInEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnCallInEvent
    {
        /// <summary>
        /// Filled from OnCallIn in parameter order. Nothing is copied back afterwards, so a handler
        /// that changes these fields has no effect outside its own argument object.
        /// </summary>
        public string sLocalNum;
        public string sCallInNum;

        /// <summary>
        /// Parameter order must match OnCallIn's call. Swapping the two strings would silently swap
        /// the numbers, since both are string.
        /// </summary>
        public ITMNC_OCXXEvents_OnCallInEvent (string sLocalNum, string sCallInNum) 
        {
            this.sLocalNum = sLocalNum;
            this.sCallInNum = sCallInNum;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnCallOutEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnCallOutEvent
    {
        /// <summary>
        /// Same shape as the call-in arguments. The second field takes the OnCallOut parameter of
        /// the same name, and nothing is written back.
        /// </summary>
        public string sLocalNum;
        public string sCallOutNum;

        public ITMNC_OCXXEvents_OnCallOutEvent (string sLocalNum, string sCallOutNum) 
        {
            this.sLocalNum = sLocalNum;
            this.sCallOutNum = sCallOutNum;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnRecFileEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnRecFileEvent
    {
        /// <summary>
        /// Carries the six OnRecFile values unchanged. OnRecFile1Event repeats these fields in the
        /// same order and adds two more.
        /// </summary>
        public string sLocalNum;
        public string sRecFile;
        public string sDateTime;
        /// <summary>
        /// Both ints are stored as received from the control, with no range check. Zero or negative
        /// values pass through to handlers as they are.
        /// </summary>
        public int iIO;
        public int iLen;
        public string sRemoteNum;

        /// <summary>
        /// Parameter order mirrors OnRecFile exactly. Three strings come first, so a reordering
        /// here would not be caught by the compiler.
        /// </summary>
        public ITMNC_OCXXEvents_OnRecFileEvent (string sLocalNum, string sRecFile, string sDateTime, int iIO, int iLen, string sRemoteNum) 
        {
            this.sLocalNum = sLocalNum;
            this.sRecFile = sRecFile;
            this.sDateTime = sDateTime;
            this.iIO = iIO;
            this.iLen = iLen;
            this.sRemoteNum = sRemoteNum;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnConnectEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnConnectEvent
    {
        /// <summary>
        /// Host string from OnConnect, stored as passed. A null from the control stays null.
        /// </summary>
        public string sHost;

        public ITMNC_OCXXEvents_OnConnectEvent (string sHost) 
        {
            this.sHost = sHost;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnDisConnectEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnDisConnectEvent
    {
        /// <summary>
        /// Same single-field shape as the connect arguments, but a distinct class. Handlers for
        /// connect and disconnect therefore need different delegate types.
        /// </summary>
        public string sHost;

        public ITMNC_OCXXEvents_OnDisConnectEvent (string sHost) 
        {
            this.sHost = sHost;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnNoAnswerEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnNoAnswerEvent
    {
        /// <summary>
        /// Holds the OnNoAnswer values. The OnFlashTransOut arguments carry a field with the same
        /// name as the second one.
        /// </summary>
        public string sLocalNum;
        public string sCallID;

        public ITMNC_OCXXEvents_OnNoAnswerEvent (string sLocalNum, string sCallID) 
        {
            this.sLocalNum = sLocalNum;
            this.sCallID = sCallID;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnLeaveMessageEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnLeaveMessageEvent
    {
        public string sLocalNum;
        /// <summary>
        /// Note the lowercase field name; it is used as it stands by the OnLeaveMessage constructor
        /// call.
        /// </summary>
        public string slmFile;
        public string sDateTime;
        public int iLen;
        public string sRemoteNum;

        /// <summary>
        /// Five values in OnLeaveMessage order. Unlike OnRecFile, there is no int between the date
        /// string and the length.
        /// </summary>
        public ITMNC_OCXXEvents_OnLeaveMessageEvent (string sLocalNum, string slmFile, string sDateTime, int iLen, string sRemoteNum) 
        {
            this.sLocalNum = sLocalNum;
            this.slmFile = slmFile;
            this.sDateTime = sDateTime;
            this.iLen = iLen;
            this.sRemoteNum = sRemoteNum;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnPlayClickEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnPlayClickEvent
    {
        /// <summary>
        /// Both fields are read back by OnPlayClick after handlers run. Assigning either one in a
        /// handler changes the string the control receives through its ref parameters.
        /// </summary>
        public string sHost;
        public string sFile;

        public ITMNC_OCXXEvents_OnPlayClickEvent (string sHost, string sFile) 
        {
            this.sHost = sHost;
            this.sFile = sFile;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnHookOffEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnHookOffEvent
    {
        /// <summary>
        /// The hook-off, ring and hook-on argument classes each hold the same two strings. They
        /// stay separate types so each event gets its own delegate.
        /// </summary>
        public string sLocalNum;
        public string sTime;

        public ITMNC_OCXXEvents_OnHookOffEvent (string sLocalNum, string sTime) 
        {
            this.sLocalNum = sLocalNum;
            this.sTime = sTime;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnRingEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnRingEvent
    {
        public string sLocalNum;
        public string sTime;

        public ITMNC_OCXXEvents_OnRingEvent (string sLocalNum, string sTime) 
        {
            this.sLocalNum = sLocalNum;
            this.sTime = sTime;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnHookOnEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnHookOnEvent
    {
        public string sLocalNum;
        public string sTime;

        public ITMNC_OCXXEvents_OnHookOnEvent (string sLocalNum, string sTime) 
        {
            this.sLocalNum = sLocalNum;
            this.sTime = sTime;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnFaxFinishedEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnFaxFinishedEvent
    {
        /// <summary>
        /// Six values from OnFaxFinished. The int fields are passed through unchanged, and no value
        /// is returned to the control.
        /// </summary>
        public string sLocalNum;
        public string sRemoteNum;
        public string sDateTime;
        public int iIO;
        public string sFaxFile;
        public int iResult;

        public ITMNC_OCXXEvents_OnFaxFinishedEvent (string sLocalNum, string sRemoteNum, string sDateTime, int iIO, string sFaxFile, int iResult) 
        {
            this.sLocalNum = sLocalNum;
            this.sRemoteNum = sRemoteNum;
            this.sDateTime = sDateTime;
            this.iIO = iIO;
            this.sFaxFile = sFaxFile;
            this.iResult = iResult;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnFlashTransOutEventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnFlashTransOutEvent
    {
        /// <summary>
        /// Three strings from OnFlashTransOut, stored in call order with no checks.
        /// </summary>
        public string sLocalNum;
        public string sTransToNum;
        public string sCallID;

        public ITMNC_OCXXEvents_OnFlashTransOutEvent (string sLocalNum, string sTransToNum, string sCallID) 
        {
            this.sLocalNum = sLocalNum;
            this.sTransToNum = sTransToNum;
            this.sCallID = sCallID;
        }

    }

    /// <summary>
    ///Wrapper class for event delegate ITMNC_OCXXEvents_OnRecFile1EventHandler
    ///</summary>
    public class ITMNC_OCXXEvents_OnRecFile1Event
    {
        public string sLocalNum;
        public string sRecFile;
        public string sDateTime;
        public int iIO;
        public int iLen;
        public string sRemoteNum;
        /// <summary>
        /// The two fields beyond the OnRecFile set. Otherwise this class matches OnRecFileEvent
        /// field for field.
        /// </summary>
        public int iHangup;
        public string sPID;

        /// <summary>
        /// Eight parameters in OnRecFile1 order. The ints sit at positions four, five and seven, so
        /// the compiler catches a mix-up between a string and an int but not between two strings.
        /// </summary>
        public ITMNC_OCXXEvents_OnRecFile1Event (string sLocalNum, string sRecFile, string sDateTime, int iIO, int iLen, string sRemoteNum, int iHangup, string sPID) 
        {
            this.sLocalNum = sLocalNum;
            this.sRecFile = sRecFile;
            this.sDateTime = sDateTime;
            this.iIO = iIO;
            this.iLen = iLen;
            this.sRemoteNum = sRemoteNum;
            this.iHangup = iHangup;
            this.sPID = sPID;
        }

    }

    /// <summary>
    ///Handles events from the ActiveX control and raises events declared in AxTMNC_OCXX class.
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxTMNC_OCXXEventMulticaster : TMNC_OCX.ITMNC_OCXXEvents
    {
        /// <summary>
        /// The wrapper whose RaiseOn methods every callback calls. It is set once in the
        /// constructor; if it is null, every callback throws NullReferenceException.
        /// </summary>
        private AxTMNC_OCXX parent;

        /// <summary>
        /// One multicaster serves one wrapper instance. All events it forwards are attributed to
        /// that parent.
        /// </summary>
        public AxTMNC_OCXXEventMulticaster(AxTMNC_OCXX parent) 
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each parameterless callback creates a new EventArgs and passes parent, not this, as
        /// sender. Handlers therefore see the control wrapper as the sender, never the multicaster.
        /// </summary>
        public virtual void OnActivate() 
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnActivate(parent, e);
        }

        public virtual void OnClick() 
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnClick(parent, e);
        }

        public virtual void OnCreate() 
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnCreate(parent, e);
        }

        public virtual void OnDblClick() 
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnDblClick(parent, e);
        }

        public virtual void OnDestroy() 
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnDestroy(parent, e);
        }

        public virtual void OnDeactivate() 
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnDeactivate(parent, e);
        }

        /// <summary>
        /// The order matters: build the argument, raise, then copy e.key back. If the copy came
        /// before raising, handler changes would be lost and the control would get its own value
        /// back.
        /// </summary>
        public virtual void OnKeyPress(ref short key) 
        {
            ITMNC_OCXXEvents_OnKeyPressEvent e = new ITMNC_OCXXEvents_OnKeyPressEvent(key);
            parent.RaiseOnOnKeyPress(parent, e);
            key = e.key;
        }

        public virtual void OnPaint() 
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnPaint(parent, e);
        }

        /// <summary>
        /// A typical pass-through: values go into a new argument object and to the parent. Nothing
        /// flows back, because the parameters are not ref.
        /// </summary>
        public virtual void OnCallIn(string sLocalNum, string sCallInNum) 
        {
            ITMNC_OCXXEvents_OnCallInEvent e = new ITMNC_OCXXEvents_OnCallInEvent(sLocalNum, sCallInNum);
            parent.RaiseOnOnCallIn(parent, e);
        }

        public virtual void OnCallOut(string sLocalNum, string sCallOutNum) 
        {
            ITMNC_OCXXEvents_OnCallOutEvent e = new ITMNC_OCXXEvents_OnCallOutEvent(sLocalNum, sCallOutNum);
            parent.RaiseOnOnCallOut(parent, e);
        }

        /// <summary>
        /// Forwards all six values into OnRecFileEvent in the same order they arrive.
        /// </summary>
        public virtual void OnRecFile(string sLocalNum, string sRecFile, string sDateTime, int iIO, int iLen, string sRemoteNum) 
        {
            ITMNC_OCXXEvents_OnRecFileEvent e = new ITMNC_OCXXEvents_OnRecFileEvent(sLocalNum, sRecFile, sDateTime, iIO, iLen, sRemoteNum);
            parent.RaiseOnOnRecFile(parent, e);
        }

        public virtual void OnConnect(string sHost) 
        {
            ITMNC_OCXXEvents_OnConnectEvent e = new ITMNC_OCXXEvents_OnConnectEvent(sHost);
            parent.RaiseOnOnConnect(parent, e);
        }

        public virtual void OnDisConnect(string sHost) 
        {
            ITMNC_OCXXEvents_OnDisConnectEvent e = new ITMNC_OCXXEvents_OnDisConnectEvent(sHost);
            parent.RaiseOnOnDisConnect(parent, e);
        }

        public virtual void OnNoAnswer(string sLocalNum, string sCallID) 
        {
            ITMNC_OCXXEvents_OnNoAnswerEvent e = new ITMNC_OCXXEvents_OnNoAnswerEvent(sLocalNum, sCallID);
            parent.RaiseOnOnNoAnswer(parent, e);
        }

        /// <summary>
        /// The only media callback without parameters, so handlers get a plain EventArgs.
        /// </summary>
        public virtual void OnFilePlayEnd() 
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnFilePlayEnd(parent, e);
        }

        /// <summary>
        /// Passes the control's lowercase-named file value into the matching field.
        /// </summary>
        public virtual void OnLeaveMessage(string sLocalNum, string slmFile, string sDateTime, int iLen, string sRemoteNum) 
        {
            ITMNC_OCXXEvents_OnLeaveMessageEvent e = new ITMNC_OCXXEvents_OnLeaveMessageEvent(sLocalNum, slmFile, sDateTime, iLen, sRemoteNum);
            parent.RaiseOnOnLeaveMessage(parent, e);
        }

        /// <summary>
        /// Both strings are written back after RaiseOnOnPlayClick returns. If no handler changes
        /// them, the control gets the same references it passed.
        /// </summary>
        public virtual void OnPlayClick(ref string sHost, ref string sFile) 
        {
            ITMNC_OCXXEvents_OnPlayClickEvent e = new ITMNC_OCXXEvents_OnPlayClickEvent(sHost, sFile);
            parent.RaiseOnOnPlayClick(parent, e);
            sHost = e.sHost;
            sFile = e.sFile;
        }

        public virtual void OnHookOff(string sLocalNum, string sTime) 
        {
            ITMNC_OCXXEvents_OnHookOffEvent e = new ITMNC_OCXXEvents_OnHookOffEvent(sLocalNum, sTime);
            parent.RaiseOnOnHookOff(parent, e);
        }

        public virtual void OnRing(string sLocalNum, string sTime) 
        {
            ITMNC_OCXXEvents_OnRingEvent e = new ITMNC_OCXXEvents_OnRingEvent(sLocalNum, sTime);
            parent.RaiseOnOnRing(parent, e);
        }

        public virtual void OnHookOn(string sLocalNum, string sTime) 
        {
            ITMNC_OCXXEvents_OnHookOnEvent e = new ITMNC_OCXXEvents_OnHookOnEvent(sLocalNum, sTime);
            parent.RaiseOnOnHookOn(parent, e);
        }

        /// <summary>
        /// Forwards the fax result values. Any result value is passed through without
        /// interpretation.
        /// </summary>
        public virtual void OnFaxFinished(string sLocalNum, string sRemoteNum, string sDateTime, int iIO, string sFaxFile, int iResult) 
        {
            ITMNC_OCXXEvents_OnFaxFinishedEvent e = new ITMNC_OCXXEvents_OnFaxFinishedEvent(sLocalNum, sRemoteNum, sDateTime, iIO, sFaxFile, iResult);
            parent.RaiseOnOnFaxFinished(parent, e);
        }

        public virtual void OnFlashTransOut(string sLocalNum, string sTransToNum, string sCallID) 
        {
            ITMNC_OCXXEvents_OnFlashTransOutEvent e = new ITMNC_OCXXEvents_OnFlashTransOutEvent(sLocalNum, sTransToNum, sCallID);
            parent.RaiseOnOnFlashTransOut(parent, e);
        }

        /// <summary>
        /// Like OnRecFile plus two extra values. A consumer that handles only the OnRecFile event
        /// sees none of these callbacks.
        /// </summary>
        public virtual void OnRecFile1(string sLocalNum, string sRecFile, string sDateTime, int iIO, int iLen, string sRemoteNum, int iHangup, string sPID) 
        {
            ITMNC_OCXXEvents_OnRecFile1Event e = new ITMNC_OCXXEvents_OnRecFile1Event(sLocalNum, sRecFile, sDateTime, iIO, iLen, sRemoteNum, iHangup, sPID);
            parent.RaiseOnOnRecFile1(parent, e);
        }
    }

    /// <summary>
    ///Delegate declarations corresponding to events in ITMNC_OCXXEvents.
    ///</summary>
    public delegate void ITMNC_OCXXEvents_OnKeyPressEventHandler(object sender, ITMNC_OCXXEvents_OnKeyPressEvent e);
    /// <summary>
    /// Each delegate pairs an object sender (the wrapper, as the multicaster passes it) with the
    /// argument class of the same event name.
    /// </summary>
    public delegate void ITMNC_OCXXEvents_OnCallInEventHandler(object sender, ITMNC_OCXXEvents_OnCallInEvent e);
    public delegate void ITMNC_OCXXEvents_OnCallOutEventHandler(object sender, ITMNC_OCXXEvents_OnCallOutEvent e);
    public delegate void ITMNC_OCXXEvents_OnRecFileEventHandler(object sender, ITMNC_OCXXEvents_OnRecFileEvent e);
    public delegate void ITMNC_OCXXEvents_OnConnectEventHandler(object sender, ITMNC_OCXXEvents_OnConnectEvent e);
    public delegate void ITMNC_OCXXEvents_OnDisConnectEventHandler(object sender, ITMNC_OCXXEvents_OnDisConnectEvent e);
    public delegate void ITMNC_OCXXEvents_OnNoAnswerEventHandler(object sender, ITMNC_OCXXEvents_OnNoAnswerEvent e);
    public delegate void ITMNC_OCXXEvents_OnLeaveMessageEventHandler(object sender, ITMNC_OCXXEvents_OnLeaveMessageEvent e);
    /// <summary>
    /// Handlers of this type may assign e.sHost and e.sFile. OnPlayClick returns those values to
    /// the control.
    /// </summary>
    public delegate void ITMNC_OCXXEvents_OnPlayClickEventHandler(object sender, ITMNC_OCXXEvents_OnPlayClickEvent e);
    public delegate void ITMNC_OCXXEvents_OnHookOffEventHandler(object sender, ITMNC_OCXXEvents_OnHookOffEvent e);
    public delegate void ITMNC_OCXXEvents_OnRingEventHandler(object sender, ITMNC_OCXXEvents_OnRingEvent e);
    public delegate void ITMNC_OCXXEvents_OnHookOnEventHandler(object sender, ITMNC_OCXXEvents_OnHookOnEvent e);
    public delegate void ITMNC_OCXXEvents_OnFaxFinishedEventHandler(object sender, ITMNC_OCXXEvents_OnFaxFinishedEvent e);
    public delegate void ITMNC_OCXXEvents_OnFlashTransOutEventHandler(object sender, ITMNC_OCXXEvents_OnFlashTransOutEvent e);
    public delegate void ITMNC_OCXXEvents_OnRecFile1EventHandler(object sender, ITMNC_OCXXEvents_OnRecFile1Event e);
}
