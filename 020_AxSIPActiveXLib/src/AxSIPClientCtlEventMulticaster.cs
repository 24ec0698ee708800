/*
 * Relays each callback of the SIPActiveXLib._ISIPClientCtlEvents interface to the AxSIPClientCtl
 * given at construction. Each method packs its arguments into a new argument object, or a bare
 * EventArgs when the callback has no arguments. It then calls the matching RaiseOn… method on that
 * parent, passing the parent itself as the sender. A callback's values reach the parent's Raise
 * method unchanged and in the order received. The only state is the parent reference, which is
 * fixed in the constructor.
 */
namespace AxSIPActiveXLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated for COM, so COM callers see
    /// this object only through the event interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxSIPClientCtlEventMulticaster : SIPActiveXLib._ISIPClientCtlEvents
    {
        /// <summary>
        /// The target of every forwarded callback, also used as the sender. It must be non-null, or
        /// the first callback throws NullReferenceException.
        /// </summary>
        private AxSIPClientCtl parent;

        /// <summary>
        /// Stores the parent once. No method replaces it later, so one multicaster always serves
        /// one control.
        /// </summary>
        public AxSIPClientCtlEventMulticaster(AxSIPClientCtl parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Callbacks without data allocate a fresh EventArgs on each call rather than sharing one
        /// instance.
        /// </summary>
        public virtual void OnStunSuccess()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnStunSuccess(this.parent, e);
        }

        /// <summary>
        /// Same shape as OnStunSuccess, routed to the failure raiser.
        /// </summary>
        public virtual void OnStunFailure()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnStunFailure(this.parent, e);
        }

        public virtual void OnRegistrationSuccess()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnRegistrationSuccess(this.parent, e);
        }

        public virtual void OnRegistrationFailure()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnRegistrationFailure(this.parent, e);
        }

        /// <summary>
        /// Parameterless like the STUN and registration callbacks, so it also sends a new
        /// EventArgs.
        /// </summary>
        public virtual void OnUnregistration()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnUnregistration(this.parent, e);
        }

        /// <summary>
        /// The retry count is copied into the argument object exactly as received, with no range
        /// check.
        /// </summary>
        public virtual void OnReregistration(int nRetries)
        {
            _ISIPClientCtlEvents_OnReregistrationEvent e = new _ISIPClientCtlEvents_OnReregistrationEvent(nRetries);
            this.parent.RaiseOnOnReregistration(this.parent, e);
        }

        /// <summary>
        /// Caller URI and line number keep their order, so handlers read e.sFromURI and e.nLine
        /// directly.
        /// </summary>
        public virtual void OnAlerting(string sFromURI, int nLine)
        {
            _ISIPClientCtlEvents_OnAlertingEvent e = new _ISIPClientCtlEvents_OnAlertingEvent(sFromURI, nLine);
            this.parent.RaiseOnOnAlerting(this.parent, e);
        }

        public virtual void OnConnected(string sFromURI, int nLine)
        {
            _ISIPClientCtlEvents_OnConnectedEvent e = new _ISIPClientCtlEvents_OnConnectedEvent(sFromURI, nLine);
            this.parent.RaiseOnOnConnected(this.parent, e);
        }

        /// <summary>
        /// Redirect callbacks carry only the line number, with no URI.
        /// </summary>
        public virtual void OnRedirectSuccess(int nLine)
        {
            _ISIPClientCtlEvents_OnRedirectSuccessEvent e = new _ISIPClientCtlEvents_OnRedirectSuccessEvent(nLine);
            this.parent.RaiseOnOnRedirectSuccess(this.parent, e);
        }

        public virtual void OnRedirectFailure(int nLine)
        {
            _ISIPClientCtlEvents_OnRedirectFailureEvent e = new _ISIPClientCtlEvents_OnRedirectFailureEvent(nLine);
            this.parent.RaiseOnOnRedirectFailure(this.parent, e);
        }

        /// <summary>
        /// DTMF is the only callback here with three values: URI, line and signal, passed in that
        /// order.
        /// </summary>
        public virtual void OnDTMF(string sFromURI, int nLine, int nSignal)
        {
            _ISIPClientCtlEvents_OnDTMFEvent e = new _ISIPClientCtlEvents_OnDTMFEvent(sFromURI, nLine, nSignal);
            this.parent.RaiseOnOnDTMF(this.parent, e);
        }

        public virtual void OnTerminatedLine(string sFromURI, int nLine)
        {
            _ISIPClientCtlEvents_OnTerminatedLineEvent e = new _ISIPClientCtlEvents_OnTerminatedLineEvent(sFromURI, nLine);
            this.parent.RaiseOnOnTerminatedLine(this.parent, e);
        }

        public virtual void OnConnectingLine(string sFromURI, int nLine)
        {
            _ISIPClientCtlEvents_OnConnectingLineEvent e = new _ISIPClientCtlEvents_OnConnectingLineEvent(sFromURI, nLine);
            this.parent.RaiseOnOnConnectingLine(this.parent, e);
        }

        public virtual void OnPlayfileStop(string sFromURI, int nLine)
        {
            _ISIPClientCtlEvents_OnPlayfileStopEvent e = new _ISIPClientCtlEvents_OnPlayfileStopEvent(sFromURI, nLine);
            this.parent.RaiseOnOnPlayfileStop(this.parent, e);
        }

        public virtual void OnHold(string sFromURI, int nLine)
        {
            _ISIPClientCtlEvents_OnHoldEvent e = new _ISIPClientCtlEvents_OnHoldEvent(sFromURI, nLine);
            this.parent.RaiseOnOnHold(this.parent, e);
        }

        public virtual void OnRemoteHold(string sFromURI, int nLine)
        {
            _ISIPClientCtlEvents_OnRemoteHoldEvent e = new _ISIPClientCtlEvents_OnRemoteHoldEvent(sFromURI, nLine);
            this.parent.RaiseOnOnRemoteHold(this.parent, e);
        }

        /// <summary>
        /// The PIM message carries no line number, only sender URI, subject and body strings.
        /// </summary>
        public virtual void OnPIMIncomingMessage(string sFromURI, string sSubject, string sMessage)
        {
            _ISIPClientCtlEvents_OnPIMIncomingMessageEvent e = new _ISIPClientCtlEvents_OnPIMIncomingMessageEvent(sFromURI, sSubject, sMessage);
            this.parent.RaiseOnOnPIMIncomingMessage(this.parent, e);
        }
    }
}
