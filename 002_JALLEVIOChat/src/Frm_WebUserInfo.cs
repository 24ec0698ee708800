/*
 * Shows the given visitor details read-only in a scrolling text box, in a new window on each call.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace JALLEVIO.Chat
{
    /// <summary>The details a web visitor's request came with, as text.</summary>
    public class Frm_WebUserInfo : XtraForm
    {
        /// <summary>
        /// Builds a new window for every call; there is no shared instance.
        /// </summary>
        public static Frm_WebUserInfo GetFrm(string info)
        {
            return new Frm_WebUserInfo(info);
        }

        private Frm_WebUserInfo(string info)
        {
            Text = "访客信息";
            ClientSize = new Size(360, 300);
            TextBox txtInfo = new TextBox();
            txtInfo.Multiline = true;
            // The text can be selected and copied but not changed.
            txtInfo.ReadOnly = true;
            txtInfo.ScrollBars = ScrollBars.Vertical;
            txtInfo.Dock = DockStyle.Fill;
            txtInfo.Text = info;
            Controls.Add(txtInfo);
        }
    }
}
