
/*
 * The media kind of an offline message: text 0, video 1, audio 2.
 */
namespace Model
{
    public enum OfflineMsgType : int
    {
        TextMsg = 0, VideoMsg = 1, AudioMsg = 2
    };
}
