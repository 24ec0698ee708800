// Stand-in for the Windows Forms wrapper of the TMNC telephony card control (AxTMNC_OCX), built into
// the program with the wrapper's event pieces (001_AxTMNCOCX). There is no COM under Mono and no card:
// the wrapper raises what its multicaster hands it. Nothing in the program places the control on a
// form (the phone manager reaches the card through the bridge account, see stubs/phone).
using System;

namespace AxTMNC_OCX
{
    /// <summary>
    /// Unlike a real wrapper, which derives from AxHost and so is a control with the OCX's methods
    /// and properties, this class is a plain object that only carries the events and their raise
    /// methods.
    /// </summary>
    public class AxTMNC_OCXX
    {
        public event EventHandler OnActivate;
        public event EventHandler OnClick;
        public event EventHandler OnCreate;
        public event EventHandler OnDblClick;
        public event EventHandler OnDestroy;
        public event EventHandler OnDeactivate;
        public event ITMNC_OCXXEvents_OnKeyPressEventHandler OnKeyPress;
        public event EventHandler OnPaint;
        public event ITMNC_OCXXEvents_OnCallInEventHandler OnCallIn;
        public event ITMNC_OCXXEvents_OnCallOutEventHandler OnCallOut;
        public event ITMNC_OCXXEvents_OnRecFileEventHandler OnRecFile;
        public event ITMNC_OCXXEvents_OnConnectEventHandler OnConnect;
        public event ITMNC_OCXXEvents_OnDisConnectEventHandler OnDisConnect;
        public event ITMNC_OCXXEvents_OnNoAnswerEventHandler OnNoAnswer;
        public event EventHandler OnFilePlayEnd;
        public event ITMNC_OCXXEvents_OnLeaveMessageEventHandler OnLeaveMessage;
        public event ITMNC_OCXXEvents_OnPlayClickEventHandler OnPlayClick;
        public event ITMNC_OCXXEvents_OnHookOffEventHandler OnHookOff;
        public event ITMNC_OCXXEvents_OnRingEventHandler OnRing;
        public event ITMNC_OCXXEvents_OnHookOnEventHandler OnHookOn;
        public event ITMNC_OCXXEvents_OnFaxFinishedEventHandler OnFaxFinished;
        public event ITMNC_OCXXEvents_OnFlashTransOutEventHandler OnFlashTransOut;
        public event ITMNC_OCXXEvents_OnRecFile1EventHandler OnRecFile1;

        internal void RaiseOnOnActivate(object sender, EventArgs e) { OnActivate?.Invoke(sender, e); }
        internal void RaiseOnOnClick(object sender, EventArgs e) { OnClick?.Invoke(sender, e); }
        internal void RaiseOnOnCreate(object sender, EventArgs e) { OnCreate?.Invoke(sender, e); }
        internal void RaiseOnOnDblClick(object sender, EventArgs e) { OnDblClick?.Invoke(sender, e); }
        internal void RaiseOnOnDestroy(object sender, EventArgs e) { OnDestroy?.Invoke(sender, e); }
        internal void RaiseOnOnDeactivate(object sender, EventArgs e) { OnDeactivate?.Invoke(sender, e); }
        internal void RaiseOnOnKeyPress(object sender, ITMNC_OCXXEvents_OnKeyPressEvent e) { OnKeyPress?.Invoke(sender, e); }
        internal void RaiseOnOnPaint(object sender, EventArgs e) { OnPaint?.Invoke(sender, e); }
        internal void RaiseOnOnCallIn(object sender, ITMNC_OCXXEvents_OnCallInEvent e) { OnCallIn?.Invoke(sender, e); }
        internal void RaiseOnOnCallOut(object sender, ITMNC_OCXXEvents_OnCallOutEvent e) { OnCallOut?.Invoke(sender, e); }
        internal void RaiseOnOnRecFile(object sender, ITMNC_OCXXEvents_OnRecFileEvent e) { OnRecFile?.Invoke(sender, e); }
        internal void RaiseOnOnConnect(object sender, ITMNC_OCXXEvents_OnConnectEvent e) { OnConnect?.Invoke(sender, e); }
        internal void RaiseOnOnDisConnect(object sender, ITMNC_OCXXEvents_OnDisConnectEvent e) { OnDisConnect?.Invoke(sender, e); }
        internal void RaiseOnOnNoAnswer(object sender, ITMNC_OCXXEvents_OnNoAnswerEvent e) { OnNoAnswer?.Invoke(sender, e); }
        internal void RaiseOnOnFilePlayEnd(object sender, EventArgs e) { OnFilePlayEnd?.Invoke(sender, e); }
        internal void RaiseOnOnLeaveMessage(object sender, ITMNC_OCXXEvents_OnLeaveMessageEvent e) { OnLeaveMessage?.Invoke(sender, e); }
        internal void RaiseOnOnPlayClick(object sender, ITMNC_OCXXEvents_OnPlayClickEvent e) { OnPlayClick?.Invoke(sender, e); }
        internal void RaiseOnOnHookOff(object sender, ITMNC_OCXXEvents_OnHookOffEvent e) { OnHookOff?.Invoke(sender, e); }
        internal void RaiseOnOnRing(object sender, ITMNC_OCXXEvents_OnRingEvent e) { OnRing?.Invoke(sender, e); }
        internal void RaiseOnOnHookOn(object sender, ITMNC_OCXXEvents_OnHookOnEvent e) { OnHookOn?.Invoke(sender, e); }
        internal void RaiseOnOnFaxFinished(object sender, ITMNC_OCXXEvents_OnFaxFinishedEvent e) { OnFaxFinished?.Invoke(sender, e); }
        internal void RaiseOnOnFlashTransOut(object sender, ITMNC_OCXXEvents_OnFlashTransOutEvent e) { OnFlashTransOut?.Invoke(sender, e); }
        internal void RaiseOnOnRecFile1(object sender, ITMNC_OCXXEvents_OnRecFile1Event e) { OnRecFile1?.Invoke(sender, e); }
    }
}
