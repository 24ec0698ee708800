
/*
 * A two-state flag for offline messages: 0 is unmarked and 1 is marked.
 */
namespace Model
{
    public enum OfflineMsgMarkerType : int
    {
        NoMarker = 0, Marker = 1
    };
}
