/*
 * Shows a form for rating one served request. The agent gives a subject, one of three ratings and
 * a note, and the customer's card is shown read-only underneath. Saving builds a ServiceAssessment
 * from the fields, the current agent and the connection's bare jid, then passes it to
 * ClientAssHandler.AddServiceAssessment. A result of 0 closes the form with OK. Any other result
 * leaves the form open so the agent can try again. The card is looked up once, when the form is
 * built, using the agent's company.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataHandler;
using DataHandler.OnlineService;
using DevExpress.XtraEditors;
using IxdaVia;

namespace JALLEVIO.Chat
{
    /// <summary>
    /// The agent's assessment of a served request: its subject, a rating and a note, kept with the
    /// customer service (the session list then shows it as assessed); the customer's card below.
    /// </summary>
    public class Frm_ClientAssessment : XtraForm
    {
        private readonly TextBox txtSubject = new TextBox();
        private readonly ComboBox cmbType = new ComboBox();
        private readonly TextBox txtMemo = new TextBox();

        /// <summary>
        /// Builds a new form on every call, so each request gets its own window; it returns no
        /// shared instance.
        /// </summary>
        public static Frm_ClientAssessment GetFrm(string linkmanId, string requestId)
        {
            return new Frm_ClientAssessment(linkmanId, requestId);
        }

        private Frm_ClientAssessment(string linkmanId, string requestId)
        {
            Text = "会话评估";
            ClientSize = new Size(360, 420);
            // This is null when the logged-on user is not a Model.Agent; every later use of the
            // agent checks for that.
            Model.Agent agent = Util.MyUser as Model.Agent;
            TableLayoutPanel pnlRate = new TableLayoutPanel { Dock = DockStyle.Top, Height = 130, ColumnCount = 2 };
            pnlRate.Controls.Add(new Label { Text = "会话: " + requestId, AutoSize = true }, 0, 0);
            // Makes the request-id label in the first row span both columns, above the label and
            // field pairs.
            pnlRate.SetColumnSpan(pnlRate.GetControlFromPosition(0, 0), 2);
            pnlRate.Controls.Add(new Label { Text = "主题", AutoSize = true }, 0, 1);
            pnlRate.Controls.Add(txtSubject, 1, 1);
            pnlRate.Controls.Add(new Label { Text = "评价", AutoSize = true }, 0, 2);
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbType.Items.AddRange(new object[] { "满意", "一般", "不满意" });
            // The ratings start selected and the list is DropDownList, so Type is always 0, 1 or 2
            // and never -1.
            cmbType.SelectedIndex = 0;
            pnlRate.Controls.Add(cmbType, 1, 2);
            pnlRate.Controls.Add(new Label { Text = "备注", AutoSize = true }, 0, 3);
            pnlRate.Controls.Add(txtMemo, 1, 3);
            txtSubject.Width = txtMemo.Width = 240;
            Button btnSave = new Button { Text = "评估", Dock = DockStyle.Bottom };
            btnSave.Click += delegate
            {
                ServiceAssessment assessment = new ServiceAssessment();
                assessment.RequestId = requestId;
                assessment.Uid = linkmanId;
                assessment.Subject = txtSubject.Text;
                // The rating is stored as its position in the list: the first item gives 0 and the
                // last gives 2.
                assessment.Type = cmbType.SelectedIndex;
                assessment.Memo = txtMemo.Text;
                assessment.AgentAcc = AgsConnection.CurrentAgsConnection.MyJid.Bare;
                assessment.AssessmentTime = DateTime.Now;
                // A user who is not an agent is saved under company 0.
                assessment.CompanyID = agent == null ? 0 : agent.CompanyID;
                // Only a result of 0 counts as saved; the form then closes with DialogResult.OK
                // for the caller to check.
                if (DataAssembly.ClientAssHandler.AddServiceAssessment(assessment) == 0)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show("评估保存失败！");
                }
            };
            PropertyGrid pgWebUser = new PropertyGrid();
            pgWebUser.Dock = DockStyle.Fill;
            pgWebUser.ToolbarVisible = false;
            pgWebUser.HelpVisible = false;
            // The card is only queried when there is an agent, because the query needs its
            // CompanyID.
            WebUser webUser = (object)agent == null ? null : DataAssembly.ClientAssHandler.QueryWebUser(linkmanId, agent.CompanyID);
            // If no card is found, a blank one carrying just the contact's uid is shown, so the
            // grid is never empty.
            if (webUser == null)
            {
                webUser = new WebUser();
                webUser.Uid = linkmanId;
            }
            pgWebUser.SelectedObject = webUser;
            // Disabling the grid makes the card view-only here.
            pgWebUser.Enabled = false;
            // Docked controls are laid out from the last one added, so the bottom button and the
            // top panel take their space first and the grid fills what is left.
            Controls.Add(pgWebUser);
            Controls.Add(pnlRate);
            Controls.Add(btnSave);
        }
    }
}
