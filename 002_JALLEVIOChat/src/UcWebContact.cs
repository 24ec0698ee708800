using System.Drawing;
using System.Windows.Forms;
using Db4objects.Db4o;
using DevExpress.XtraEditors;

namespace JALLEVIO.Chat
{
    /// <summary>The customers matched with a web visitor (from the local database), one a line.</summary>
    public class UcWebContact : XtraForm
    {
        public UcWebContact(IObjectSet set)
        {
            Text = "匹配的客户";
            ClientSize = new Size(300, 240);
            ListBox lstContacts = new ListBox();
            lstContacts.Dock = DockStyle.Fill;
            foreach (object contact in set)
            {
                Model.LinkmanInfo linkman = contact as Model.LinkmanInfo;
                lstContacts.Items.Add(linkman == null ? contact.ToString() : linkman.FullName + " " + linkman.Unit + " " + linkman.MobilePhone);
            }
            Controls.Add(lstContacts);
        }
    }
}
