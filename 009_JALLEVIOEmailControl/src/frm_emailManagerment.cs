/*
 * A dialog that lists mail accounts from DealEmail in a grid and edits one account in the text
 * boxes below the grid. m_EmailAccount is the shared state: choosing a row loads it, 新建 replaces
 * it with a blank account, 高级 hands it to frm_EmailManagerAdvanced, and 保存 copies the boxes into
 * it, fills in missing ports and stores it. Delete and make-default act on the focused row's id
 * rather than on m_EmailAccount, and every change reloads the whole list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Model;

namespace JALLEVIO.EmailControl
{
    /// <summary>
    /// 邮件账号管理: the mail accounts (the one mail is sent from marked), and the chosen one's
    /// settings to add, change, delete or make the sending account; ports and security through
    /// frm_EmailManagerAdvanced.
    /// </summary>
    public class frm_emailManagerment : XtraForm
    {
        /// <summary>
        /// Used by btnSave_Click only when the account has no port: 110 is the standard POP3 port
        /// and 25 the standard SMTP port.
        /// </summary>
        private const string RECEIVE_PORT = "110";
        private const string SEND_PORT = "25";

        private DealEmail m_DealEmail = new DealEmail();
        /// <summary>
        /// 正在编辑的账号; a new one (no id) until an account is chosen in the list
        /// </summary>
        private EmailAccount m_EmailAccount = new EmailAccount();

        private GridControl gdAccounts;
        private GridView gdVAccounts;
        private SimpleButton btnNew;
        private SimpleButton btnDelete;
        private SimpleButton btnActive;
        private SimpleButton btnAdvanced;
        private SimpleButton btnSave;
        private SimpleButton btnClose;
        private TextEdit txtUserName;
        private TextEdit txtUserEmail;
        private TextEdit txtLoginUserName;
        private TextEdit txtLoginPassword;
        private TextEdit txtReceiveServer;
        private TextEdit txtSendServer;

        public frm_emailManagerment()
        {
            InitializeComponent();
            // The list is loaded only once the grid and its columns exist.
            ShowAccounts();
        }

        /// <summary>
        /// Each Button and Field call adds its control to Controls as it is built, and the grid is
        /// added last.
        /// </summary>
        private void InitializeComponent()
        {
            gdAccounts = new GridControl();
            gdVAccounts = new GridView();
            btnNew = Button("新建", 10, btnNew_Click);
            btnDelete = Button("删除", 40, btnDelete_Click);
            btnActive = Button("设为默认", 70, btnActive_Click);
            btnAdvanced = Button("高级...", 100, btnAdvanced_Click);
            btnSave = Button("保存", 350, btnSave_Click);
            btnClose = Button("关闭", 380, btnClose_Click);
            txtUserName = Field("显示名称：", 0);
            txtUserEmail = Field("邮件地址：", 1);
            txtLoginUserName = Field("用户名：", 2);
            txtLoginPassword = Field("密码：", 3);
            txtLoginPassword.Properties.PasswordChar = '*';
            txtReceiveServer = Field("接收服务器(POP3)：", 4);
            txtSendServer = Field("发送服务器(SMTP)：", 5);
            // 
            // gdAccounts
            // 
            gdAccounts.Location = new Point(10, 10);
            gdAccounts.Name = "gdAccounts";
            gdAccounts.Size = new Size(380, 150);
            gdAccounts.ViewCollection.Add(gdVAccounts);
            // 
            // gdVAccounts
            // 
            gdVAccounts.Columns.AddRange(new GridColumn[] { Column("账户", "UserEmail", 0, 150), Column("类型", "AccountType", 1, 210) });
            gdVAccounts.GridControl = gdAccounts;
            gdVAccounts.Name = "gdVAccounts";
            gdVAccounts.OptionsView.ShowGroupPanel = false;
            gdVAccounts.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gdVAccounts_SelectionChanged);
            // The view is shown once its columns are set.
            gdAccounts.MainView = gdVAccounts;
            // 
            // frm_emailManagerment
            // 
            ClientSize = new Size(500, 420);
            Controls.Add(gdAccounts);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_emailManagerment";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "邮件账号设置";
        }

        /// <summary>
        /// A read-only column of the account list (and of the bulletin log and account windows).
        /// </summary>
        internal static GridColumn Column(string caption, string field, int index, int width)
        {
            // FieldName must name a column of the bound data, such as UserEmail or AccountType,
            // and Name becomes col plus that field, so colUserEmail.
            GridColumn column = new GridColumn();
            column.Caption = caption;
            column.FieldName = field;
            column.Name = "col" + field;
            // With editing off, clicking a cell only moves the focus, and that selection is what
            // drives the form.
            column.OptionsColumn.AllowEdit = false;
            column.Visible = true;
            column.VisibleIndex = index;
            column.Width = width;
            return column;
        }

        /// <summary>
        /// A button in the right-hand column.
        /// </summary>
        private SimpleButton Button(string text, int top, EventHandler click)
        {
            SimpleButton button = new SimpleButton();
            // All buttons share x=400, and top sets the height on the form, so 保存 sits at y=350.
            button.Location = new Point(400, top);
            button.Size = new Size(90, 23);
            button.Text = text;
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// A caption and its text box, in the rows below the list.
        /// </summary>
        private TextEdit Field(string caption, int row)
        {
            LabelControl label = new LabelControl();
            // Rows are 28 pixels apart, and each label sits 3 pixels below its box: row 2 puts the
            // label at y=234 and the box at y=231.
            label.Location = new Point(10, 178 + row * 28);
            label.Text = caption;
            Controls.Add(label);
            TextEdit text = new TextEdit();
            text.Location = new Point(130, 175 + row * 28);
            text.Size = new Size(260, 21);
            Controls.Add(text);
            return text;
        }

        /// <summary>
        /// 列出所有账号
        /// </summary>
        private void ShowAccounts()
        {
            // Binding a fresh list is how every save, delete or default change shows up in the
            // grid.
            gdAccounts.DataSource = m_DealEmail.ListEmailAccount();
        }

        /// <summary>
        /// 显示账号信息
        /// </summary>
        private void ShowAccount(EmailAccount eAcc)
        {
            // The object passed in becomes the one that 保存 and 高级 work on. The boxes only display
            // it until the next save.
            m_EmailAccount = eAcc;
            txtUserName.Text = eAcc.UserName;
            txtUserEmail.Text = eAcc.UserEmail;
            txtLoginUserName.Text = eAcc.LoginUserName;
            txtLoginPassword.Text = eAcc.LoginPassword;
            txtReceiveServer.Text = eAcc.ReceiveServer;
            txtSendServer.Text = eAcc.SendServer;
        }

        /// <summary>
        /// 当前选中账号的id; "" when none is chosen
        /// </summary>
        private string CurrentAccountId()
        {
            // No focused row gives null and so "". Reading row["id"] needs an id column in the
            // bound data.
            DataRow row = gdVAccounts.GetDataRow(gdVAccounts.FocusedRowHandle);
            return row == null ? "" : row["id"].ToString();
        }

        private void gdVAccounts_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            string id = CurrentAccountId();
            // A fresh copy is loaded by id, so edits in the boxes that were never saved are
            // dropped. An id that DealEmail cannot find leaves the form unchanged.
            EmailAccount eAcc = id.Equals("") ? null : m_DealEmail.GetEmailAccount(id);
            if (eAcc != null)
            {
                ShowAccount(eAcc);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            ShowAccount(new EmailAccount());
            txtUserName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the address is required, and every other box may be left empty.
            if (txtUserEmail.Text.Trim().Equals(""))
            {
                MessageBox.Show("邮件地址不能为空", "系统提示");
                txtUserEmail.Focus();
                return;
            }
            m_EmailAccount.UserName = txtUserName.Text.Trim();
            m_EmailAccount.UserEmail = txtUserEmail.Text.Trim();
            m_EmailAccount.LoginUserName = txtLoginUserName.Text.Trim();
            // The password is the one value not trimmed, so spaces in it are kept.
            m_EmailAccount.LoginPassword = txtLoginPassword.Text;
            m_EmailAccount.ReceiveServer = txtReceiveServer.Text.Trim();
            m_EmailAccount.SendServer = txtSendServer.Text.Trim();
            // An account never opened in the advanced settings gets the usual ports.
            if (string.IsNullOrEmpty(m_EmailAccount.PopPort)) m_EmailAccount.PopPort = RECEIVE_PORT;
            if (string.IsNullOrEmpty(m_EmailAccount.SmtpPort)) m_EmailAccount.SmtpPort = SEND_PORT;
            m_DealEmail.SaveEmailAccount(m_EmailAccount);
            ShowAccounts();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string id = CurrentAccountId();
            if (id.Equals(""))
            {
                MessageBox.Show("请选择要删除的邮件账号", "系统提示");
                return;
            }
            if (MessageBox.Show(this, "确定要删除选中的邮件账号吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.No) return;
            // The account is fetched only to tell DeleteEmailAccount whether it was the active
            // one. An account that cannot be found passes false.
            EmailAccount eAcc = m_DealEmail.GetEmailAccount(id);
            m_DealEmail.DeleteEmailAccount(id, eAcc != null && eAcc.IsActive);
            // Both the boxes and m_EmailAccount are reset to a blank account, so neither still
            // holds the deleted one.
            ShowAccount(new EmailAccount());
            ShowAccounts();
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            string id = CurrentAccountId();
            // With no focused row the click does nothing and shows no message, unlike 删除.
            if (!id.Equals(""))
            {
                m_DealEmail.ActiveEmailAccount(id);
                ShowAccounts();
            }
        }

        /// <summary>
        /// The advanced settings change the account being edited; 保存 keeps them.
        /// </summary>
        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            // Ports set here replace the 110 and 25 defaults, because btnSave_Click fills in a
            // port only when it is empty.
            frm_EmailManagerAdvanced advanced = new frm_EmailManagerAdvanced(m_EmailAccount);
            advanced.ShowDialog(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
