using System.Windows.Forms;

using LumaQQ.NET;
using LumaQQ.NET.Utils;
using LumaQQ.NET.Events;
using LumaQQ.NET.Entities;
using LumaQQ.NET.Packets;
using LumaQQ.NET.Packets.In;
using LumaQQ.NET.Packets.Out;

using PRITETRA.Model;
using PRITETRA.UserControl;
using PRITETRA.Operation;
using PRITETRA.AXCore;

using NorvoVik;

using DataHandler;
using DevExpress.Skins;


namespace PRITETRA.UI
{
    /// <summary>
    /// Matches the library's event shape for a received cluster message, so a handler can be passed
    /// on through Invoke.
    /// </summary>
    public delegate void d_ReceiveClusterIM(object sender, QQEventArgs<ReceiveIMPacket, OutPacket> e);

    /// <summary>
    /// Carries the client, user and cluster id along with the original event, so a chat window can
    /// be opened for that cluster.
    /// </summary>
    public delegate void d_OpenClusterChat(QQClient client, QQUser user, uint cid, object sender, QQEventArgs<ReceiveIMPacket, OutPacket> e);
}
