// Stand-in for the Windows Forms wrapper of the SIP client ActiveX control (AxSIPActiveXLib), built
// into the softphone with the wrapper's event pieces (020_AxSIPActiveXLib). There is no COM under
// Mono: the wrapper is the control itself (SIPActiveXLib.SIPClientCtl in stubs/ActiveX), and its
// events come through the project's own multicaster, as from the real control's connection point.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxSIPActiveXLib
{
    public class AxSIPClientCtl : SIPActiveXLib.SIPClientCtl, ISupportInitialize
    {
        public AxSIPClientCtl()
        {
            // Generated wrappers connect their multicaster in an overridden CreateSink once AxHost
            // has created the COM object. Here the sink is advised at once, so events reach
            // handlers from construction on.
            Advise(new AxSIPClientCtlEventMulticaster(this));
        }

        /// <summary>The control's saved settings; the stand-in keeps none.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// Both do nothing here, while AxHost, which real wrappers derive from, uses the pair to
        /// put off creating the control until initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public event EventHandler OnStunSuccess;
        public event EventHandler OnStunFailure;
        public event EventHandler OnRegistrationSuccess;
        public event EventHandler OnRegistrationFailure;
        public event EventHandler OnUnregistration;
        public event _ISIPClientCtlEvents_OnReregistrationEventHandler OnReregistration;
        public event _ISIPClientCtlEvents_OnAlertingEventHandler OnAlerting;
        public event _ISIPClientCtlEvents_OnConnectedEventHandler OnConnected;
        public event _ISIPClientCtlEvents_OnRedirectSuccessEventHandler OnRedirectSuccess;
        public event _ISIPClientCtlEvents_OnRedirectFailureEventHandler OnRedirectFailure;
        public event _ISIPClientCtlEvents_OnDTMFEventHandler OnDTMF;
        public event _ISIPClientCtlEvents_OnTerminatedLineEventHandler OnTerminatedLine;
        public event _ISIPClientCtlEvents_OnConnectingLineEventHandler OnConnectingLine;
        public event _ISIPClientCtlEvents_OnPlayfileStopEventHandler OnPlayfileStop;
        public event _ISIPClientCtlEvents_OnHoldEventHandler OnHold;
        public event _ISIPClientCtlEvents_OnRemoteHoldEventHandler OnRemoteHold;
        public event _ISIPClientCtlEvents_OnPIMIncomingMessageEventHandler OnPIMIncomingMessage;

        internal void RaiseOnOnStunSuccess(object sender, EventArgs e) { OnStunSuccess?.Invoke(sender, e); }
        internal void RaiseOnOnStunFailure(object sender, EventArgs e) { OnStunFailure?.Invoke(sender, e); }
        internal void RaiseOnOnRegistrationSuccess(object sender, EventArgs e) { OnRegistrationSuccess?.Invoke(sender, e); }
        internal void RaiseOnOnRegistrationFailure(object sender, EventArgs e) { OnRegistrationFailure?.Invoke(sender, e); }
        internal void RaiseOnOnUnregistration(object sender, EventArgs e) { OnUnregistration?.Invoke(sender, e); }
        internal void RaiseOnOnReregistration(object sender, _ISIPClientCtlEvents_OnReregistrationEvent e) { OnReregistration?.Invoke(sender, e); }
        internal void RaiseOnOnAlerting(object sender, _ISIPClientCtlEvents_OnAlertingEvent e) { OnAlerting?.Invoke(sender, e); }
        internal void RaiseOnOnConnected(object sender, _ISIPClientCtlEvents_OnConnectedEvent e) { OnConnected?.Invoke(sender, e); }
        internal void RaiseOnOnRedirectSuccess(object sender, _ISIPClientCtlEvents_OnRedirectSuccessEvent e) { OnRedirectSuccess?.Invoke(sender, e); }
        internal void RaiseOnOnRedirectFailure(object sender, _ISIPClientCtlEvents_OnRedirectFailureEvent e) { OnRedirectFailure?.Invoke(sender, e); }
        internal void RaiseOnOnDTMF(object sender, _ISIPClientCtlEvents_OnDTMFEvent e) { OnDTMF?.Invoke(sender, e); }
        internal void RaiseOnOnTerminatedLine(object sender, _ISIPClientCtlEvents_OnTerminatedLineEvent e) { OnTerminatedLine?.Invoke(sender, e); }
        internal void RaiseOnOnConnectingLine(object sender, _ISIPClientCtlEvents_OnConnectingLineEvent e) { OnConnectingLine?.Invoke(sender, e); }
        internal void RaiseOnOnPlayfileStop(object sender, _ISIPClientCtlEvents_OnPlayfileStopEvent e) { OnPlayfileStop?.Invoke(sender, e); }
        internal void RaiseOnOnHold(object sender, _ISIPClientCtlEvents_OnHoldEvent e) { OnHold?.Invoke(sender, e); }
        internal void RaiseOnOnRemoteHold(object sender, _ISIPClientCtlEvents_OnRemoteHoldEvent e) { OnRemoteHold?.Invoke(sender, e); }
        internal void RaiseOnOnPIMIncomingMessage(object sender, _ISIPClientCtlEvents_OnPIMIncomingMessageEvent e) { OnPIMIncomingMessage?.Invoke(sender, e); }
    }
}
