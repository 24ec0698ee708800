namespace PRITETRA.Model
{
    /// <summary>
    /// 一条QQ消息: between the bound account MyQQ and the contact FromQQ, either way.
    /// </summary>
    public class Message
    {
        public string MyQQ { get; set; }
        public string FromQQ { get; set; }
        public string Msg { get; set; }
        public string Nick { get; set; }
        public MessageType MsgType { get; set; }
    }
}
