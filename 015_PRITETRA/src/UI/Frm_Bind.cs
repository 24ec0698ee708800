/*
 * Adds or changes one QQ binding. The string constructor loads the given number and, when
 * ToolBox.Binds has it, its stored password. OK checks the input, saves through DbOp, updates
 * ToolBox.Binds, closes the form, then raises the add or modify event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PRITETRA.Model;
using PRITETRA.Operation;

namespace PRITETRA.UI
{
    /// <summary>
    /// 绑定QQ帐户: a new binding (Frm_Bind()) or a change of the one for qq (Frm_Bind(qq)). The
    /// binding is saved and kept in ToolBox.Binds before onAddQQBind / onModifyQQBind is raised.
    /// </summary>
    public class Frm_Bind : XtraForm
    {
        private LabelControl lblQQ;
        private LabelControl lblPwd;
        private TextEdit txtQQ;
        private TextEdit txtPwd;
        private SimpleButton btnOk;
        private SimpleButton btnClose;
        /// <summary>
        /// Null means adding. Otherwise it holds the number being changed, which exempts that
        /// number's own entry from the duplicate check.
        /// </summary>
        private string m_oldQQ = null;

        /// <summary>增加绑定事件</summary>
        internal event AddQQBindHandler onAddQQBind;
        /// <summary>修改绑定事件</summary>
        internal event ModifyQQBindHandler onModifyQQBind;

        public Frm_Bind()
        {
            InitializeComponent();
        }

        public Frm_Bind(string qq)
            : this()
        {
            m_oldQQ = qq;
            Text = "修改绑定";
            txtQQ.Text = qq;
            if (ToolBox.Binds.ContainsKey(qq))
                txtPwd.Text = ToolBox.Binds[qq].Pwd;
        }

        private void InitializeComponent()
        {
            lblQQ = new LabelControl();
            lblPwd = new LabelControl();
            txtQQ = new TextEdit();
            txtPwd = new TextEdit();
            btnOk = new SimpleButton();
            btnClose = new SimpleButton();
            SuspendLayout();
            lblQQ.Location = new Point(12, 15);
            lblQQ.Text = "QQ号码";
            lblPwd.Location = new Point(12, 45);
            lblPwd.Text = "QQ密码";
            txtQQ.Location = new Point(70, 12);
            txtQQ.Size = new Size(150, 21);
            txtQQ.Name = "txtQQ";
            txtPwd.Location = new Point(70, 42);
            txtPwd.Size = new Size(150, 21);
            txtPwd.Name = "txtPwd";
            txtPwd.Properties.PasswordChar = '*';
            btnOk.Location = new Point(64, 75);
            btnOk.Size = new Size(75, 23);
            btnOk.Text = "确定";
            btnOk.Click += new EventHandler(btnOk_Click);
            btnClose.Location = new Point(145, 75);
            btnClose.Size = new Size(75, 23);
            btnClose.Text = "取消";
            btnClose.Click += new EventHandler(btnClose_Click);
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(234, 108);
            Controls.Add(lblQQ);
            Controls.Add(lblPwd);
            Controls.Add(txtQQ);
            Controls.Add(txtPwd);
            Controls.Add(btnOk);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Frm_Bind";
            StartPosition = FormStartPosition.CenterParent;
            Text = "添加绑定";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string qq = txtQQ.Text.Trim();
            int number;
            // The number is parsed again when the account's windows are closed, so it must be one.
            if (!int.TryParse(qq, out number) || number <= 0 || txtPwd.Text.Equals(""))
            {
                MessageBox.Show("请输入QQ号码和密码", "绑定QQ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Keeping the same number while changing only the password is allowed; any other
            // number already in Binds is refused.
            if (qq != m_oldQQ && ToolBox.Binds.ContainsKey(qq))
            {
                MessageBox.Show("QQ:" + qq + "已经绑定", "绑定QQ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            BindInfo info = new BindInfo();
            info.Qq = qq;
            info.Pwd = txtPwd.Text;
            // SaveBindInfo also receives the old number, which is null when adding.
            new DbOp().SaveBindInfo(m_oldQQ, info);
            // The old key is removed before the new one is set. Changing 10001 to 10002 leaves
            // only 10002, and keeping 10001 replaces its entry.
            if (m_oldQQ != null)
                ToolBox.Binds.Remove(m_oldQQ);
            ToolBox.Binds[qq] = info;
            // The form closes before the events are raised, so their handlers run with the dialog
            // already closed.
            Close();
            if (m_oldQQ == null)
            {
                if (onAddQQBind != null) onAddQQBind(qq);
            }
            else if (onModifyQQBind != null)
                onModifyQQBind(m_oldQQ, qq);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
