using System.Collections.Generic;

namespace PRITETRA.UI
{
    /// <summary>
    /// 群聊天窗口管理: the open cluster chat windows of every bound account.
    /// </summary>
    public static class ClusterChatManager
    {
        private static List<Frm_ClusterChat> s_frms = new List<Frm_ClusterChat>();

        internal static void Add(Frm_ClusterChat frm)
        {
            s_frms.Add(frm);
            frm.FormClosed += delegate { s_frms.Remove(frm); };
        }

        /// <summary>
        /// 关闭一个帐户的所有群聊天窗口.
        /// </summary>
        public static void CloseAllFrm(int qq)
        {
            foreach (Frm_ClusterChat frm in s_frms.FindAll(f => f.User.QQ == qq))
                frm.Close();
        }
    }
}
