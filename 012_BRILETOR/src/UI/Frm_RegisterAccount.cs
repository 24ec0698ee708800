/*
 * Dialog for binding an account to an IM type that is not yet registered. On load, and when
 * RemoveService is called, it refills the type combo from ToolBox.IMService. The register button
 * checks the input, marks the roster as done, hands the type, account and password to the owning
 * Frm_AccountList, and closes. Enter triggers registration and Escape closes.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace BRILETOR.UI
{
    public partial class Frm_RegisterAccount : DevExpress.XtraEditors.XtraForm
    {
        private delegate void InitHnader();//注册Frm控件委托
        private Frm_AccountList m_FrmAccountList;//帐号Frm

        /// <summary>
        /// Frm_RegisterAccount构造函数
        /// </summary>
        public Frm_RegisterAccount(Frm_AccountList frm_List)
        {
            //初始化控件         
            InitializeComponent();

            m_FrmAccountList = frm_List;
        }

        /// <summary>
        /// 初始化控件大小
        /// </summary>
        private void init()
        {
            // Calls from another thread are posted back to the UI thread; BeginInvoke returns
            // without waiting.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new InitHnader(init));
                return;
            }

            // An empty service list leaves the combo's current items as they are.
            if (ToolBox.IMService.Count > 0)
            {
                //清空原有的列表值
                cmbIMtype.Properties.Items.Clear();
                foreach (Model.IMService imService in ToolBox.IMService.Values)
                {
                    if (!imService.IsRegisted)
                    {
                        // The item value is the type name string, which butReg_Click parses back
                        // into the enum.
                        cmbIMtype.Properties.Items.Add(new ImageComboBoxItem(imService.Im_Type.ToString(), imService.ImageIndex));
                    }
                }

                cmbIMtype.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 注册帐号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butReg_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Re-posts itself with the same arguments on the UI thread.
                this.BeginInvoke(new EventHandler(butReg_Click), new object[] { sender, e });
                return;
            }

            // With nothing selected, the click does nothing and shows no message.
            if (cmbIMtype.SelectedItem == null)
            {
                return;
            }

            IxdaVia.IMtype im_Type = (IxdaVia.IMtype)Enum.Parse(typeof(IxdaVia.IMtype), ((ImageComboBoxItem)cmbIMtype.SelectedItem).Value.ToString());

            // Only empty strings are rejected; text of spaces passes.
            if (txtAccount.Text.Equals("") || txtPassWord.Text.Equals(""))
            {
                MessageBox.Show("帐号或密码不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;

            }
            // Disabled before the call so it can't be submitted twice before the form closes.
            butReg.Enabled = false;

            ToolBox.RosterInited = true;//默认认为导入花名册完成
            // The nickname is passed as an empty string.
            m_FrmAccountList.Reg(im_Type, txtAccount.Text, txtPassWord.Text, string.Empty);

            this.Close();
        }

        internal void RemoveService(IxdaVia.IMtype imType)
        {
            // Rebuilds the list from the current ToolBox.IMService state, whatever type is passed.
            init();
        }


        private void butCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Frm_RegisterAccount_Load(object sender, EventArgs e)
        {
            init();
        }

        private void Frm_RegisterAccount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyData == Keys.Return)
            {
                // Enter passes a null EventArgs, which the handler uses only when re-posting
                // itself.
                butReg_Click(sender, null);
            }
        }
    }
}
