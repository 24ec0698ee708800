/*
 * Light record of one service provider account: its Jid, nickname, group Guid and agsXMPP presence
 * type. The only constructor takes all four values, and the properties can replace any of them
 * afterwards.
 */
using agsXMPP;
using agsXMPP.protocol.client;

namespace Model
{
    public class ServiceAccountLite
    {
        private Jid _serviceJid;
        private string _nickName;
        private System.Guid _groupId;
        /// <summary>
        /// The presence type is the agsXMPP client PresenceType value as passed in; nothing here
        /// tracks changes to it.
        /// </summary>
        private PresenceType _presenceType;

        /// <summary>
        /// 服务提供者Jid
        /// </summary>
        public Jid ServiceJid
        {
            get { return _serviceJid; }
            set { _serviceJid = value; }
        }

        /// <summary>
        /// 服务提供者昵称
        /// </summary>
        public string NickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        public System.Guid GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        /// <summary>
        /// 服务提供者状态
        /// </summary>
        public PresenceType PresenceType
        {
            get { return _presenceType; }
            set { _presenceType = value; }
        }

        public ServiceAccountLite(Jid serviceJid, string nickname, System.Guid grouId, PresenceType presenceType)
        {
            _serviceJid = serviceJid;
            _nickName = nickname;
            _groupId = grouId;
            _presenceType = presenceType;
        }
    }
}
