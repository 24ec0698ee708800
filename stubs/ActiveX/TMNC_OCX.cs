// Stand-in for the TMNC telephony card control's type library (TMNC_OCX), a device: the event
// interface that the wrapper's event multicaster (001_AxTMNCOCX) implements.
namespace TMNC_OCX
{
    public interface ITMNC_OCXXEvents
    {
        void OnActivate();
        void OnClick();
        void OnCreate();
        void OnDblClick();
        void OnDestroy();
        void OnDeactivate();
        void OnKeyPress(ref short key);
        void OnPaint();
        void OnCallIn(string sLocalNum, string sCallInNum);
        void OnCallOut(string sLocalNum, string sCallOutNum);
        void OnRecFile(string sLocalNum, string sRecFile, string sDateTime, int iIO, int iLen, string sRemoteNum);
        void OnConnect(string sHost);
        void OnDisConnect(string sHost);
        void OnNoAnswer(string sLocalNum, string sCallID);
        void OnFilePlayEnd();
        void OnLeaveMessage(string sLocalNum, string slmFile, string sDateTime, int iLen, string sRemoteNum);
        void OnPlayClick(ref string sHost, ref string sFile);
        void OnHookOff(string sLocalNum, string sTime);
        void OnRing(string sLocalNum, string sTime);
        void OnHookOn(string sLocalNum, string sTime);
        void OnFaxFinished(string sLocalNum, string sRemoteNum, string sDateTime, int iIO, string sFaxFile, int iResult);
        void OnFlashTransOut(string sLocalNum, string sTransToNum, string sCallID);
        void OnRecFile1(string sLocalNum, string sRecFile, string sDateTime, int iIO, int iLen, string sRemoteNum, int iHangup, string sPID);
    }
}
