/*
 * One tab page per app, and the page's Text is both its caption and the key used to find it. Each
 * page holds a single WebBrowser as Controls[0], which OpenWeb and ModifyWebURL cast to and
 * navigate.
 */
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace NorvoVik
{
    /// <summary>
    /// 我的应用：每个应用一页，页名为应用名称，页内的浏览器打开应用的网址
    /// </summary>
    public class ucAPP : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly XtraTabControl tabApps = new XtraTabControl { Dock = DockStyle.Fill, Name = "tabApps" };

        public ucAPP()
        {
            Controls.Add(tabApps);
        }

        private XtraTabPage FindPage(string caption)
        {
            // Linear search by caption that returns the first match or null, so two apps with the
            // same caption share one page.
            foreach (XtraTabPage p in tabApps.TabPages)
                if (p.Text == caption) return p;
            return null;
        }

        /// <summary>打开应用：已打开的页转到新网址，否则新开一页</summary>
        public void OpenWeb(string caption, string url)
        {
            XtraTabPage page = FindPage(caption);
            if (page == null)
            {
                page = new XtraTabPage { Text = caption };
                // The browser is the page's only control, which is why both methods can cast
                // Controls[0].
                page.Controls.Add(new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true });
                tabApps.TabPages.Add(page);
            }
            tabApps.SelectedTabPage = page;
            ((WebBrowser)page.Controls[0]).Navigate(url);
        }

        /// <summary>应用改名或改网址：已打开的页随之更改</summary>
        public void ModifyWebURL(string oldTitle, string title, string url)
        {
            XtraTabPage page = FindPage(oldTitle);
            // A page that is not open is left alone; the next OpenWeb with the new caption creates
            // it.
            if (page == null) return;
            page.Text = title;
            ((WebBrowser)page.Controls[0]).Navigate(url);
        }
    }
}
