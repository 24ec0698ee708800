/*
 * Lists the gateway accounts that ToolBox.IMService marks as registered, opens Frm_RegisterAccount
 * to bind a new one and unbinds the selected one. Reg and UnRegisterAccount each build a
 * RegOperation, hook reg_onOperationResultEvent and then start the operation. The result handler
 * moves itself onto the form's thread, updates or creates the shared ToolBox.IMService entry, adds
 * or removes the contacts through the IMOperation passed in, and redraws the list. m_RegAccount
 * carries the user name from Reg to its result, so only the latest binding's name is remembered.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILETOR.Operation;

namespace BRILETOR.UI
{
    /// <summary>
    /// The accounts bound on the IM gateways: binds a new one (through Frm_RegisterAccount) and
    /// unbinds the one selected.
    /// </summary>
    public class Frm_AccountList : XtraForm
    {
        /// <summary>
        /// Same signature as RegOperation's result event, so the handler can post itself to the
        /// form's thread through BeginInvoke.
        /// </summary>
        private delegate void OperationResultHandler(IxdaVia.IMtype imType, RegOperation.OperationType operationType, RegOperation.ResultType resultType);

        private IMOperation m_IMOperation;
        /// <summary>
        /// Written by Reg and read only when a Reg result succeeds; a second Reg before the first
        /// answers replaces it.
        /// </summary>
        private string m_RegAccount;//正在绑定的帐号
        private ListBoxControl lstAccount;
        private SimpleButton butAdd;
        private SimpleButton butRemove;

        public Frm_AccountList(IMOperation imOperation)
        {
            InitializeComponent();
            m_IMOperation = imOperation;
        }

        private void InitializeComponent()
        {
            this.lstAccount = new ListBoxControl();
            this.butAdd = new SimpleButton();
            this.butRemove = new SimpleButton();
            this.lstAccount.Location = new System.Drawing.Point(12, 12);
            this.lstAccount.Name = "lstAccount";
            this.lstAccount.Size = new System.Drawing.Size(220, 150);
            this.butAdd.Location = new System.Drawing.Point(245, 12);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new System.Drawing.Size(75, 23);
            this.butAdd.Text = "绑定(&A)";
            this.butAdd.Click += new EventHandler(this.butAdd_Click);
            this.butRemove.Location = new System.Drawing.Point(245, 41);
            this.butRemove.Name = "butRemove";
            this.butRemove.Size = new System.Drawing.Size(75, 23);
            this.butRemove.Text = "解除绑定(&D)";
            this.butRemove.Click += new EventHandler(this.butRemove_Click);
            this.ClientSize = new System.Drawing.Size(332, 176);
            this.Controls.Add(this.lstAccount);
            this.Controls.Add(this.butAdd);
            this.Controls.Add(this.butRemove);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Frm_AccountList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "即时通讯帐号";
            this.Load += new EventHandler(this.Frm_AccountList_Load);
        }

        /// <summary>
        /// Lists the bound accounts, each as "type account".
        /// </summary>
        private void ShowAccounts()
        {
            lstAccount.Items.Clear();
            foreach (Model.IMService imService in ToolBox.IMService.Values)
            {
                if (imService.IsRegisted)
                {
                    // butRemove_Click reads the part before the first space back as the IMtype, so
                    // the type must come first and must not contain a space.
                    lstAccount.Items.Add(imService.Im_Type.ToString() + " " + imService.Account);
                }
            }
        }

        private void Frm_AccountList_Load(object sender, EventArgs e)
        {
            ShowAccounts();
        }

        private void butAdd_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and the using block disposes it
            // afterwards.
            using (Frm_RegisterAccount frm = new Frm_RegisterAccount(this))
            {
                frm.ShowDialog(this);
            }
        }

        private void butRemove_Click(object sender, EventArgs e)
        {
            if (lstAccount.SelectedItem != null)
            {
                // For an entry "X user", Split(' ')[0] gives "X", which Enum.Parse turns back into
                // the IMtype; a name that is not a member makes Enum.Parse throw.
                UnRegisterAccount((IxdaVia.IMtype)Enum.Parse(typeof(IxdaVia.IMtype), lstAccount.SelectedItem.ToString().Split(' ')[0]));
            }
        }

        /// <summary>
        /// Binds the account on the gateway by in-band registration.
        /// </summary>
        internal void Reg(IxdaVia.IMtype imType, string userName, string passWord, string nickName)
        {
            m_RegAccount = userName;
            RegOperation reg = new RegOperation();
            reg.ImType = imType;
            // The handler is hooked before SetRegister starts, so a result raised during the call
            // still reaches this form.
            reg.onOperationResultEvent += new RegOperation.OperationResultHandler(reg_onOperationResultEvent);
            reg.SetRegister(userName, passWord, nickName);
        }

        public void UnRegisterAccount(IxdaVia.IMtype imType)
        {
            RegOperation reg = new RegOperation();
            reg.ImType = imType;
            reg.onOperationResultEvent += new RegOperation.OperationResultHandler(reg_onOperationResultEvent);
            reg.CancelRegister();
        }

        public void CloseForm()
        {
            if (!this.IsDisposed) this.Close();
        }

        private void reg_onOperationResultEvent(IxdaVia.IMtype imType, RegOperation.OperationType operationType, RegOperation.ResultType resultType)
        {
            // A result can arrive after the form has closed; returning here keeps the handler away
            // from disposed controls.
            if (this.IsDisposed) return;
            if (this.InvokeRequired)
            {
                // The call is posted again on the UI thread with the same arguments, and there
                // InvokeRequired is false.
                this.BeginInvoke(new OperationResultHandler(reg_onOperationResultEvent), new object[] { imType, operationType, resultType });
                return;
            }

            bool reg = operationType == RegOperation.OperationType.Reg;
            if (resultType == RegOperation.ResultType.Error)
            {
                // On error nothing in ToolBox.IMService changes and the list is not redrawn.
                MessageBox.Show((reg ? "绑定" : "解除绑定") + imType.ToString() + "帐号失败！", "绑定帐号通知", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Model.IMService imService;
            // Entries are keyed by imType.ToString(); a missing one is created so the flags below
            // always have somewhere to go.
            if (!ToolBox.IMService.TryGetValue(imType.ToString(), out imService))
            {
                imService = new Model.IMService(imType);
                ToolBox.IMService[imType.ToString()] = imService;
            }
            imService.IsRegisted = reg;
            // Bind stores the name kept by Reg, and unbind clears it.
            imService.Account = reg ? m_RegAccount : null;
            imService.State = Model.IMSericeState.Online;
            if (reg)
                m_IMOperation.AddLinkMan(imType);
            else
                m_IMOperation.RemoveLinkMan(imType);
            // After an unbind IsRegisted is false, so the entry drops out of the redrawn list.
            ShowAccounts();
        }
    }
}
