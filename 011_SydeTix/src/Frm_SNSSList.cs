/*
 * Lists the company's web-IM access points and opens the edit dialog for a new or selected point.
 * Each toolbar action acts on the first selected row, whose Tag holds its SNSSInfo, and every
 * change ends in Bind, which reloads the list from the service. Room requests raised by an open
 * dialog are passed on through onLoginGroupRoom, and closing the form raises onCloseWindow.
 */
namespace SydeTix
{
    using DataHandler;
    using DataHandler.SNSSInfoMan;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// The company's web-IM access points: the list, a new point and a point to edit (Frm_SetSNSS).
    /// Opened from the main window with the admins' list; onLoginGroupRoom hands on a room to enter.
    /// </summary>
    public class Frm_SNSSList : Form
    {
        public delegate void LoginGroupRoomHandler(SubjectRoom sr);
        public event LoginGroupRoomHandler onLoginGroupRoom;
        public event EventHandler onCloseWindow;

        private readonly List<string> lstAdmin;
        private readonly ListView lvPoint = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        /// <summary>
        /// Read once when the form is built; every load and delete uses this company.
        /// </summary>
        private readonly int companyID = IxdaVia.Util.MyUser.CompanyID;

        public Frm_SNSSList(List<string> _lstAdmin)
        {
            lstAdmin = _lstAdmin;
            Text = "网站IM接入点";
            Width = 520; Height = 360;
            lvPoint.Columns.Add("接入点", 200);
            lvPoint.Columns.Add("网站", 280);
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("新建", null, (s, e) => Open(new Frm_SetSNSS(lstAdmin, Sites())));
            bar.Items.Add("修改", null, (s, e) => { if (lvPoint.SelectedItems.Count > 0) Open(new Frm_SetSNSS(lstAdmin, Sites(), (SNSSInfo)lvPoint.SelectedItems[0].Tag)); });
            bar.Items.Add("删除", null, (s, e) => { if (lvPoint.SelectedItems.Count > 0) { DataAssembly.SNSSInfoHandler.DelSNSSInfo(((SNSSInfo)lvPoint.SelectedItems[0].Tag).Snssid, companyID); Bind(); } });
            // The list is added before the toolbar so that, with docking laid out from the last
            // control added, it fills the space under the bar.
            Controls.Add(lvPoint);
            Controls.Add(bar);
            Load += (s, e) => Bind();
            FormClosed += (s, e) => { if (onCloseWindow != null) onCloseWindow(this, e); };
        }

        /// <summary>
        /// Builds a site table keyed by SiteID for the dialog, fetched anew on each open; a null
        /// answer gives an empty table, and a repeated SiteID keeps the last site.
        /// </summary>
        private Dictionary<int, SiteInfo> Sites()
        {
            Dictionary<int, SiteInfo> sites = new Dictionary<int, SiteInfo>();
            SiteInfo[] array = DataAssembly.SNSSInfoHandler.SelAllSiteInfo(companyID);
            if (array != null)
                foreach (SiteInfo site in array) sites[site.SiteID] = site;
            return sites;
        }

        private void Open(Frm_SetSNSS frm)
        {
            // The dialog's room requests are forwarded to this form's own listeners.
            frm.onLoginGroupRoom += sr => { if (onLoginGroupRoom != null) onLoginGroupRoom(sr); };
            frm.ShowDialog(this);
            // The list is reloaded once the modal dialog closes, whether or not anything was
            // saved.
            Bind();
        }

        private void Bind()
        {
            lvPoint.Items.Clear();
            List<SNSSInfo> points = DataAssembly.SNSSInfoHandler.GetEPAllSitePoint(companyID);
            // A null answer leaves the cleared list empty.
            if (points == null) return;
            foreach (SNSSInfo point in points)
                lvPoint.Items.Add(new ListViewItem(new[] { point.PointName, point.SiteURL }) { Tag = point });
        }
    }
}
