/*
 * Lists the company's service points, opens Frm_ServicePoint for a new or selected point, or
 * deletes the selected one. Each row's Tag holds its ServicePoint. Bind reloads the whole list
 * from the service on Load and after every dialog or delete, and closing raises onCloseWindow so
 * the opener can let go of the form.
 */
namespace SydeTix
{
    using DataHandler;
    using DataHandler.ServicePointManage;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The company's service points: the list, a new point and a point to edit (Frm_ServicePoint), a
    /// point deleted. Opened from the main window, which forgets it on onCloseWindow.
    /// </summary>
    public class Frm_ServicePointList : Form
    {
        public event EventHandler onCloseWindow;

        private readonly ListView lvPoint = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly int companyID = IxdaVia.Util.MyUser.CompanyID;

        public Frm_ServicePointList()
        {
            Text = "服务点";
            Width = 560; Height = 360;
            lvPoint.Columns.Add("项目名称", 120);
            lvPoint.Columns.Add("服务点名称", 160);
            lvPoint.Columns.Add("描述", 240);
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("新建", null, (s, e) => Open(new Frm_ServicePoint()));
            bar.Items.Add("修改", null, (s, e) => { if (lvPoint.SelectedItems.Count > 0) Open(new Frm_ServicePoint((ServicePoint)lvPoint.SelectedItems[0].Tag)); });
            // The delete goes to the service by PointID at once, and the list is reloaded to show
            // the result.
            bar.Items.Add("删除", null, (s, e) => { if (lvPoint.SelectedItems.Count > 0) { DataAssembly.ServicePoint.DelServicePoint(((ServicePoint)lvPoint.SelectedItems[0].Tag).PointID); Bind(); } });
            Controls.Add(lvPoint);
            Controls.Add(bar);
            Load += (s, e) => Bind();
            FormClosed += (s, e) => { if (onCloseWindow != null) onCloseWindow(this, e); };
        }

        private void Open(Frm_ServicePoint frm)
        {
            // Modal, so the reload below runs only after the dialog is closed, whatever it did.
            frm.ShowDialog(this);
            Bind();
        }

        private void Bind()
        {
            lvPoint.Items.Clear();
            ServicePoint[] points = DataAssembly.ServicePoint.QueryServicePoint(companyID);
            // A null answer leaves the cleared list empty.
            if (points == null) return;
            foreach (ServicePoint point in points)
                lvPoint.Items.Add(new ListViewItem(new[] { point.ProjectName, point.PointName, point.Description }) { Tag = point });
        }
    }
}
