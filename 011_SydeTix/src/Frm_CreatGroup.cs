/*
 * Builds a small form with a name box and a create button that asks the rights handler to add a
 * group under the service name given to the constructor.
 */
namespace SydeTix
{
    using DataHandler.Handler;
    using System;
    using System.Windows.Forms;

    /// <summary>A new rights group by name; CreateGroupEnd is raised once it is created.</summary>
    public class Frm_CreatGroup : Form
    {
        public delegate void CreateGroup(object sender);
        public event CreateGroup CreateGroupEnd;

        private readonly RightsManageHandler rightsMan;
        private readonly string serviceName;
        private readonly TextBox txtGroupName = new TextBox { Dock = DockStyle.Top };
        private readonly Button btnOK = new Button { Dock = DockStyle.Bottom, Text = "创建" };

        public Frm_CreatGroup(RightsManageHandler rightsMan, string serviceName)
        {
            this.rightsMan = rightsMan;
            this.serviceName = serviceName;
            Text = "创建权限组";
            Width = 280; Height = 120;
            Controls.Add(txtGroupName);
            Controls.Add(btnOK);
            btnOK.Click += btnOK_Click;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtGroupName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("权限组名称不能为空!");
                return;
            }
            // The name is trimmed before it is sent; a negative return from AddGroup counts as
            // failure and keeps the form open.
            if (rightsMan.AddGroup(serviceName, txtGroupName.Text.Trim()) < 0)
            {
                MessageBox.Show("创建权限组失败！");
                return;
            }
            // The event is raised only after a successful add, and before the form closes.
            if (CreateGroupEnd != null) CreateGroupEnd(this);
            Close();
        }
    }
}
