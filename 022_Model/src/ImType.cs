
namespace Model
{
    /// <summary>
    /// Values are explicit integers, so reordering members does not change stored or transmitted
    /// codes.
    /// </summary>
    public enum ImType : int
    {
        JALLEVIO = 0, MSN = 1, Yahoo = 2, GTalk = 3,
        // The kinds of the chat desk's faces (FaceOperation, UcChatTool).
        BPM, Letter, Message, Default, qq
    }
}
