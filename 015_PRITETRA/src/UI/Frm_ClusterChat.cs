/*
 * Defines a DevExpress form for one cluster chat of a bound account; the form holds the QQClient,
 * the user and the cluster number, along with delegate types for received cluster IMs and for
 * opening such a chat.
 */
using System.Windows.Forms;

using LumaQQ.NET;
using LumaQQ.NET.Events;
using LumaQQ.NET.Entities;
using LumaQQ.NET.Packets;
using LumaQQ.NET.Packets.In;
using LumaQQ.NET.Packets.Out;

using PRITETRA.Model;
using PRITETRA.UserControl;
using PRITETRA.Operation;

using NorvoVik;

using DataHandler;
using DevExpress.Skins;
using DevExpress.XtraEditors;


namespace PRITETRA.UI
{
    public delegate void d_ReceiveClusterIM(object sender, QQEventArgs<ReceiveIMPacket, OutPacket> e);

    public delegate void d_OpenClusterChat(QQClient client, QQUser user, uint cid, object sender, QQEventArgs<ReceiveIMPacket, OutPacket> e);

    /// <summary>
    /// 群聊天窗口 of a bound account (user) for cluster cid, kept by ClusterChatManager until closed.
    /// </summary>
    public class Frm_ClusterChat : XtraForm
    {
        private QQClient m_client;

        /// <summary>
        /// The form registers itself with ClusterChatManager inside the constructor, so each
        /// instance is tracked from the moment it is created; its title shows the cluster number.
        /// </summary>
        public Frm_ClusterChat(QQClient client, QQUser user, uint cid)
        {
            m_client = client;
            User = user;
            ClusterID = cid;
            Text = "QQ群 " + cid;
            ClusterChatManager.Add(this);
        }

        internal QQUser User { get; private set; }
        internal uint ClusterID { get; private set; }
    }
}
