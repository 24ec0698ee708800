/*
 * Shows a customer's card in a property grid, editable or read-only. When editing is allowed, OK
 * stamps the card with the agent's company and, if none is set, the connection's bare jid. It then
 * saves the card through ClientAssHandler.ModifyWebUser. Only a result of 0 raises OnModifySucceed
 * and closes with OK. A read-only card just closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataHandler.OnlineService;
using DevExpress.XtraEditors;

namespace JALLEVIO.Chat
{
    /// <summary>
    /// A customer's card (WebUser): shown, or edited when allowed; OK keeps the card with the
    /// customer service (as this agent's, of this company) and hands it to OnModifySucceed.
    /// </summary>
    public class Frm_WebUser : XtraForm
    {
        public delegate void ModifySucceed(WebUser webUser);
        public event ModifySucceed OnModifySucceed;

        private readonly WebUser _webUser;
        private readonly PropertyGrid pgWebUser = new PropertyGrid();

        /// <summary>
        /// Starts from a blank card holding only the uid, and always allows editing.
        /// </summary>
        public static Frm_WebUser GetFrm(string uid)
        {
            WebUser webUser = new WebUser();
            webUser.Uid = uid;
            return new Frm_WebUser(webUser, true);
        }

        public static Frm_WebUser GetFrm(string uid, WebUser webUser, bool allowEdit)
        {
            // Overwrites Uid on the card the caller passed in; the grid edits that same object.
            webUser.Uid = uid;
            return new Frm_WebUser(webUser, allowEdit);
        }

        private Frm_WebUser(WebUser webUser, bool allowEdit)
        {
            _webUser = webUser;
            Text = "客户资料";
            ClientSize = new Size(360, 420);
            pgWebUser.Dock = DockStyle.Fill;
            pgWebUser.ToolbarVisible = false;
            pgWebUser.HelpVisible = false;
            pgWebUser.SelectedObject = webUser;
            // With editing off, the whole grid is disabled and the card can only be viewed.
            pgWebUser.Enabled = allowEdit;
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Click += delegate
            {
                if (allowEdit)
                {
                    Model.Agent agent = IxdaVia.Util.MyUser;
                    _webUser.CompanyID = agent.CompanyID;
                    // An agent already set on the card is kept; only an empty one is filled with
                    // this connection's bare jid.
                    if (string.IsNullOrEmpty(_webUser.AgentJID))
                    {
                        _webUser.AgentJID = IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.Bare;
                    }
                    // Any non-zero result counts as a failure: the agent is told, and the window
                    // stays open with the edits intact.
                    if (DataHandler.DataAssembly.ClientAssHandler.ModifyWebUser(_webUser) != 0)
                    {
                        MessageBox.Show("保存客户信息失败！");
                        return;
                    }
                    if (OnModifySucceed != null)
                    {
                        OnModifySucceed(_webUser);
                    }
                }
                // This is reached after a successful save, or at once when editing is off.
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(pgWebUser);
            Controls.Add(btnOK);
        }
    }
}
