/*
 * Lists the company's web sites and adds one from the name and address boxes. Bind reads the sites
 * when the form is built and again after each add. OnChange is then raised so the access point
 * screen reloads its sites.
 */
namespace SydeTix
{
    using DataHandler;
    using DataHandler.SNSSInfoMan;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The company's web sites: the list, and a site added by name and address. OnChange is raised
    /// after a site is added, so the access point screen binds its sites again.
    /// </summary>
    public class Frm_SiteInfoList : Form
    {
        public event Frm_SetSNSS.HasChangeHandler OnChange;

        private readonly int companyID = IxdaVia.Util.MyUser.CompanyID;
        private readonly ListBox lboxSite = new ListBox { Dock = DockStyle.Fill };
        private readonly TextBox txtSiteName = new TextBox { Dock = DockStyle.Top };
        /// <summary>
        /// Starts with the scheme so the user types only the rest of the address.
        /// </summary>
        private readonly TextBox txtSiteURL = new TextBox { Dock = DockStyle.Top, Text = "http://" };
        private readonly Button btnAdd = new Button { Dock = DockStyle.Bottom, Text = "添加网站" };

        public Frm_SiteInfoList()
        {
            Text = "网站列表";
            // The list is added first so that, with docking laid out from the last control added,
            // it fills what the boxes and button leave.
            Controls.Add(lboxSite);
            Controls.Add(txtSiteURL);
            Controls.Add(txtSiteName);
            Controls.Add(btnAdd);
            btnAdd.Click += btnAdd_Click;
            Bind();
        }

        private void Bind()
        {
            lboxSite.Items.Clear();
            SiteInfo[] sites = DataAssembly.SNSSInfoHandler.SelAllSiteInfo(companyID);
            if (sites != null)
                foreach (SiteInfo site in sites) lboxSite.Items.Add(site.SiteName + "  " + site.SiteURL);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A blank name ignores the click; the address is not checked.
            if (txtSiteName.Text.Trim() == string.Empty) return;
            string[] result = DataAssembly.GetResultArray(DataAssembly.SNSSInfoHandler.AddSiteInfo(companyID, txtSiteURL.Text.Trim(), txtSiteName.Text.Trim()));
            if (result == null || result[0].Trim() != "0") { MessageBox.Show("保存失败"); return; }
            // Only the name box is cleared, so the address stays for the next site.
            txtSiteName.Text = string.Empty;
            Bind();
            if (OnChange != null) OnChange(0);
        }
    }
}
