/*
 * Declares a one-method COM interface that receives a session description with its content type
 * and writes a flag back.
 */
using System;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    [ComImport]
    [Guid("BA7F518E-D336-4070-93A6-865395C843F9")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRTCSessionDescriptionManager
    {
        /// <summary>
        /// pfApplicationSession is passed by ref, so the caller's value goes in and the callee may
        /// overwrite it.
        /// </summary>
        void EvaluateSessionDescription([In][MarshalAs(UnmanagedType.BStr)] string bstrContentType, [In][MarshalAs(UnmanagedType.BStr)] string bstrSessionDescription, [In][Out] ref bool pfApplicationSession);
    }
}
