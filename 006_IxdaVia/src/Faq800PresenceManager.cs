using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;

namespace IxdaVia
{
    /// <summary>
    /// 订阅管理
    /// </summary>
    public class Faq800PresenceManager
    {
        /// <summary>
        /// 把 jid 加入自己的联系人组 group，并请求订阅其状态；msg 是随请求发给对方的说明
        /// </summary>
        public void Subcribe(Jid jid, string msg, XmppResourseType resourseType, string group)
        {
            RosterIq iq = new RosterIq(IqType.set);
            RosterItem item = new RosterItem(jid);
            item.AddGroup(group);
            iq.Query.AddChild(item);
            AgsConnection.CurrentAgsConnection.Send(iq);

            Presence pres = new Presence();
            pres.To = jid;
            pres.Type = PresenceType.subscribe;
            pres.Status = msg;
            pres.SetAttribute(typeof(XmppResourseType).Name, resourseType.ToString());
            AgsConnection.CurrentAgsConnection.Send(pres);
        }
    }
}
