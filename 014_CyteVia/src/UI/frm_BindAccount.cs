/*
 * Edits the SMS gateway account: three labelled boxes filled from ToolBox.CruuAccount after
 * MessageOperation.InitAccount has run, plus a label for the balance. Binding writes the trimmed
 * values into that shared account, has MessageOperation store it, queries the balance and raises
 * OnUpdateSetSMSInfo so the owner can refresh. Closing the form by any route raises onCloseWindow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CyteVia.Operation;

namespace CyteVia.UI
{
    /// <summary>
    /// 绑定短信帐户: the unit id, account and password of the SMS gateway, kept as the local
    /// account; after saving it shows the balance the gateway reports.
    /// </summary>
    public class frm_BindAccount : XtraForm
    {
        public delegate void UpdateSetSMSInfo();
        /// <summary>
        /// Raised only after a bind has been saved and the balance shown. It carries no data, but
        /// at that point the new values are in ToolBox.CruuAccount.
        /// </summary>
        public event UpdateSetSMSInfo OnUpdateSetSMSInfo;
        /// <summary>
        /// Raised from FormClosed, so the close button, the title bar and a Close() from outside
        /// all reach it.
        /// </summary>
        public event EventHandler onCloseWindow;

        private TextEdit txtUnitId = new TextEdit();
        private TextEdit txtAccount = new TextEdit();
        private TextEdit txtPassword = new TextEdit();
        private LabelControl lblBalance = new LabelControl();
        private SimpleButton btnBind = new SimpleButton();
        private SimpleButton btnClose = new SimpleButton();
        private MessageOperation m_MsgOperation = new MessageOperation();

        public frm_BindAccount()
        {
            this.Text = "绑定短信帐户";
            this.ClientSize = new Size(300, 170);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            string[] captions = { "企业编号：", "帐号：", "密码：" };
            TextEdit[] edits = { txtUnitId, txtAccount, txtPassword };
            // Row i sits 30 pixels below row i-1. Labels are at y = 18, 48 and 78, and the boxes
            // sit 3 pixels higher (15, 45, 75) so the text lines up.
            for (int i = 0; i < edits.Length; i++)
            {
                LabelControl lbl = new LabelControl();
                lbl.Text = captions[i];
                lbl.Location = new Point(15, 18 + i * 30);
                edits[i].Location = new Point(90, 15 + i * 30);
                edits[i].Size = new Size(190, 21);
                this.Controls.Add(lbl);
                this.Controls.Add(edits[i]);
            }
            txtPassword.Properties.PasswordChar = '*';
            lblBalance.Location = new Point(15, 108);
            btnBind.Text = "绑定(&B)";
            btnBind.Location = new Point(120, 135);
            btnBind.Click += new EventHandler(btnBind_Click);
            btnClose.Text = "关闭(&C)";
            btnClose.Location = new Point(205, 135);
            btnClose.Click += delegate { this.Close(); };
            this.Controls.AddRange(new Control[] { lblBalance, btnBind, btnClose });
            this.FormClosed += delegate { if (onCloseWindow != null) onCloseWindow(this, EventArgs.Empty); };

            // The boxes are filled from ToolBox.CruuAccount only after InitAccount has run.
            m_MsgOperation.InitAccount();
            txtUnitId.Text = ToolBox.CruuAccount.UnitId;
            txtAccount.Text = ToolBox.CruuAccount.AccountInfo;
            txtPassword.Text = ToolBox.CruuAccount.PassWord;
            // The balance is queried at opening only when an account is already set; with an empty
            // account the label stays blank.
            if (ToolBox.CruuAccount.AccountInfo != "")
                ShowBalance();
        }

        private void btnBind_Click(object sender, EventArgs e)
        {
            // All three values must be non-blank after trimming; otherwise nothing in the shared
            // account is changed.
            if (txtUnitId.Text.Trim() == "" || txtAccount.Text.Trim() == "" || txtPassword.Text.Trim() == "")
            {
                MessageBox.Show("企业编号、帐号和密码不能为空！", "八佰通", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // UpdateAccount and GetBalance take no arguments and are called only after the shared
            // account has been overwritten here.
            ToolBox.CruuAccount.UnitId = txtUnitId.Text.Trim();
            ToolBox.CruuAccount.AccountInfo = txtAccount.Text.Trim();
            ToolBox.CruuAccount.PassWord = txtPassword.Text.Trim();
            m_MsgOperation.UpdateAccount();
            ShowBalance();
            if (OnUpdateSetSMSInfo != null)
                OnUpdateSetSMSInfo();
        }

        private void ShowBalance()
        {
            int balance;
            // A reply that does not parse as an integer, or that parses below zero, shows the
            // failure text. For example, " 120 " trims to 120 and shows 120 条, while -1 shows the
            // failure text.
            if (int.TryParse(m_MsgOperation.GetBalance().Trim(), out balance) && balance >= 0)
                lblBalance.Text = "短信余额：" + balance + " 条";
            else
                lblBalance.Text = "查询短信帐户余额失败,请检查短信帐户是否正确";
        }
    }
}
