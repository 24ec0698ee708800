/*
 * Declares a one-method dual COM interface that gives a session an IRTCPortManager, passed as an
 * interface pointer through SetPortManager.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    [ComImport]
    [Guid("A072F1D6-0286-4E1F-85F2-17A2948456EC")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRTCSessionPortManagement
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPortManager([In][MarshalAs(UnmanagedType.Interface)] IRTCPortManager pPortManager);
    }
}
