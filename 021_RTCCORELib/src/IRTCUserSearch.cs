/*
 * Declares a dual COM interface for user searches. CreateQuery returns an IRTCUserSearchQuery, the
 * type that ExecuteSearch takes along with a profile and an int cookie chosen by the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace RTCCORELib
{
    [ComImport]
    [Guid("B619882B-860C-4DB4-BE1B-693B6505BBE5")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRTCUserSearch
    {
        [return: MarshalAs(UnmanagedType.Interface)]IRTCUserSearchQuery CreateQuery();
        void ExecuteSearch([In][MarshalAs(UnmanagedType.Interface)] IRTCUserSearchQuery pQuery, [In][MarshalAs(UnmanagedType.Interface)] IRTCProfile pProfile, [In][ComAliasName("RTCCORELib.LONG_PTR")] int lCookie);
    }
}
