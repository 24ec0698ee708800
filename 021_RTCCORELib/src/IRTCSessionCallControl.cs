/*
 * Declares a dual COM interface for call control on a session: holding and resuming, forwarding,
 * referring to another URI, and reading or setting refer data. Hold and UnHold take an int cookie
 * chosen by the caller. The members must keep this order, because it fixes their vtable slots.
 */
using System;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    [ComImport]
    [Guid("E9A50D94-190B-4F82-9530-3B8EBF60758A")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRTCSessionCallControl
    {

        
        void Hold([In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        
        void UnHold([In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
        
        void Forward([In][MarshalAs(UnmanagedType.BStr)] string bstrForwardToURI);
        
        void Refer([In][MarshalAs(UnmanagedType.BStr)] string bstrReferToURI, [In][MarshalAs(UnmanagedType.BStr)] string bstrReferCookie);
        

        /// <summary>
        /// Readable and writable string properties. The getter returns a BSTR, and the setter's
        /// value is marshaled in as a BSTR.
        /// </summary>
        [DispId(1610678276)]
        string ReferredByURI
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1610678278)]
        string ReferCookie
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1610678280)]
        bool IsReferred
        {
            
            get;
        }
    }
}
