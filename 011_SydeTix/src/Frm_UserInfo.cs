/*
 * Shows one contact's profile in read-only fields that are filled in the background after the form
 * opens. The constructor queues a local-store query followed by a second worker job. That job uses
 * the address to decide whether the contact is an agent on the connection's own server. For an
 * agent, it fetches an employee record and writes it to the fields directly through BeginInvoke.
 * Otherwise it fetches a registered account, replaces any stored copy, and passes it to the fields
 * through UpdateAccountInfo and Frm_UserInfo_Load, which marshals onto the form's thread and does
 * nothing once the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using DevExpress.XtraEditors;
using Model;
using static DataHandler.DataAssembly;
using IxdaVia;
using agsXMPP;

namespace SydeTix
{
    /// <summary>
    /// 坐席-显示用户资料
    /// </summary>
    public class Frm_UserInfo : XtraForm
    {
        #region 变量
        /// <summary>
        /// Account last handed to UpdateAccountInfo; it is written on a worker thread and read by
        /// Frm_UserInfo_Load on the form's thread. It stays null until an account lookup succeeds,
        /// so a Load before then fills nothing.
        /// </summary>
        RegisterAccount m_RegisterAccount;
        /// <summary>
        /// Address parsed once from the constructor argument; SetRegUserInfo reads it to choose
        /// between the agent and account lookups and to label the agent view.
        /// </summary>
        Jid m_jid = null;
        #endregion

        #region 控件
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBaseInfo;
        private DevExpress.XtraEditors.ImageComboBoxEdit imgComBoxSex;
        private DevExpress.XtraEditors.PictureEdit picturePhoto;
        private DevExpress.XtraEditors.TextEdit txtMail;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtStatus;
        private DevExpress.XtraEditors.TextEdit txtTrueName;
        private DevExpress.XtraEditors.TextEdit txtNickName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelJidUser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraEditors.SimpleButton btnUpdateInfo;
        private System.Windows.Forms.ImageList imageList;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数
        public Frm_UserInfo(string UserJid)
        {
            InitializeComponent();
            m_jid = new Jid(UserJid);
            // The window is made first: Frm_UserInfo_Load hands the lookup's answer to this thread
            // through InvokeRequired, which is false while there is no window (the answer was then
            // written from the lookup's thread while Load wrote it here, now and then twice).
            CreateHandle();
            // The lookups run on a pool thread so store and server calls do not block the form's
            // thread; the constructor returns before any data arrives, leaving the waiting text in
            // labelJidUser.
            ThreadPool.QueueUserWorkItem(new WaitCallback(GetUserByDBCallBack), UserJid);
        }
        #endregion

        /// <summary>
        /// 通过数据库获取用户信息回调方法
        /// </summary>
        /// <param name="o"></param>
        void GetUserByDBCallBack(object o)
        {
            string strUserJid = o.ToString();
            // The query matches the stored _jid field against the parsed address with a like
            // constraint before RetrieveObject runs it.
            var q = FaqLocalDBHelper.AccountManager.Query;
            q.Descend("_jid").Constrain(new Jid(strUserJid)).Like();
            FaqLocalDBHelper.AccountManager.RetrieveObject<Model.Agent>(q);
            //执行下面方法获取用户更详细信息
            btnUpdateInfo_Click(null, null);
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="regAccount"></param>
        public void UpdateAccountInfo(RegisterAccount regAccount)
        {
            // The account is stored in a field before the call because Frm_UserInfo_Load reads the
            // field, possibly later on the form's thread after BeginInvoke, instead of taking the
            // account as a parameter.
            m_RegisterAccount = regAccount;
            Frm_UserInfo_Load(null, null);
        }

        /// <summary>
        /// Serves both as the form's Load handler and as the refresh called by UpdateAccountInfo;
        /// when it runs before a lookup finishes it finds m_RegisterAccount null and changes
        /// nothing.
        /// </summary>
        private void Frm_UserInfo_Load(object sender, EventArgs e)
        {
            // A worker can finish after the form has closed; returning here keeps it from touching
            // disposed controls.
            if (IsDisposed || Disposing)
            {
                return;
            }
            if (InvokeRequired)
            {
                // BeginInvoke re-enters this method on the form's thread with the same arguments,
                // and that pass skips this branch; an InvalidOperationException, e.g. when the
                // handle is gone between the check and the call, is swallowed, so the update is
                // dropped instead of failing the worker.
                try
                {
                    BeginInvoke(new EventHandler(Frm_UserInfo_Load), new object[] { sender, e });
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }

            if (m_RegisterAccount != null)
            {
                labelJidUser.Text = m_RegisterAccount.Jid.User;
                // Null text values become empty strings, so a missing value clears a field instead
                // of leaving it untouched.
                txtNickName.Text = m_RegisterAccount.NickName != null ? m_RegisterAccount.NickName : "";
                txtTrueName.Text = m_RegisterAccount.RealName != null ? m_RegisterAccount.RealName : "";
                txtStatus.Text = GetStatuse(m_RegisterAccount.CurrentUserStatus);
                // true selects item 0 (男) and false item 1 (女) in the combo built by
                // InitializeComponent; the photo that follows is replaced only when UserPhoto has
                // bytes, otherwise the designer's default image stays.
                imgComBoxSex.SelectedIndex = m_RegisterAccount.Sex ? 0 : 1;
                //头像
                if (m_RegisterAccount.UserPhoto != null)
                    picturePhoto.Image = Util.ConvertBytesToImage(m_RegisterAccount.UserPhoto);
                txtMail.Text = m_RegisterAccount.Email != null ? m_RegisterAccount.Email : "";
            }
        }

        /// <summary>
        /// 获取用户状态
        /// </summary>
        /// <param name="userStatus"></param>
        /// <returns></returns>
        string GetStatuse(UseStatus userStatus)
        {
            // Enable and Disable map to fixed labels; any other value falls through to an empty
            // string.
            switch (userStatus)
            {
                case UseStatus.Enable:
                    return "允许使用";
                case UseStatus.Disable:
                    return "停止使用";
            }
            return "";
        }

        /// <summary>
        /// 更新按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdateInfo_Click(object sender, EventArgs e)
        {
            // Only queues SetRegUserInfo, so the server lookup runs off the form's thread whether
            // it is started by the hidden button or by GetUserByDBCallBack.
            ThreadPool.QueueUserWorkItem(new WaitCallback(SetRegUserInfo));
        }

        /// <summary>
        /// 更新用户信息方法
        /// </summary>
        /// <param name="o"></param>
        void SetRegUserInfo(object o)
        {
            // With no address, nothing is fetched and the waiting text stays.
            if (m_jid == null || string.IsNullOrEmpty(m_jid.ToString()))
            {
                return;
            }
            //不是用户并且是坐席
            if (!m_jid.User.ToLower().Contains("@") &&
                    m_jid.Server.ToLower() == AgsConnection.CurrentAgsConnection.MyJid.Server.ToLower())
            {
                #region 取得坐席信息

                // Reached when the user part has no "@" and the server equals the current
                // connection's server ignoring case, e.g. "1001@host" checked against a connection
                // on "HOST"; the same user on another server takes the account branch instead.
                DataHandler.ServerWeb.ModEmployee modEmployee = ServersHandler.GetOneEmployeeInfoByJID(Util.CheckIsWebJid(m_jid.ToString()));
                // Checking for disposal here avoids a BeginInvoke that would fail; the check is
                // repeated inside the delegate because the form can close before the posted
                // delegate runs.
                if (modEmployee != null && !IsDisposed && !Disposing)
                {
                    try
                    {
                        BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate
                        {
                            if (IsDisposed || Disposing)
                                return;
                            labelJidUser.Text = m_jid.User;
                            txtNickName.Text = modEmployee.NickName != null ? modEmployee.NickName : "";
                            txtTrueName.Text = modEmployee.Name != null ? modEmployee.Name : "";
                            // An employee found this way is always shown as enabled, and no photo
                            // is set.
                            txtStatus.Text = "允许使用";
                            imgComBoxSex.SelectedIndex = modEmployee.Sex ? 0 : 1;
                            //未知头像
                            txtMail.Text = modEmployee.Email != null ? modEmployee.Email : "";
                        }));
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }

                #endregion
            }
            else
            {
                #region 取得用户信息

                //从数据库中获取访客信息
                RegisterAccount regAccount = new Faq800RosterManager().SearchUserInfo<RegisterAccount>(m_jid);
                if (regAccount != null)
                {
                    // Deletes every stored account whose address, normalised by
                    // Util.CheckIsWebJid, equals the new one's (null entries are skipped), so the
                    // store is not left with an older copy next to the new one.
                    FaqLocalDBHelper.AccountManager.DeleteObjects<Model.RegisterAccount>(accountTemp => (accountTemp == null ? false : Util.CheckIsWebJid(accountTemp.Jid.ToString()).Equals(Util.CheckIsWebJid(regAccount.Jid.ToString()))));
                    // The time is set before storing so the saved copy carries the time of this
                    // refresh.
                    regAccount.UpdateDateTime = DateTime.Now;
                    regAccount.Move(MoveType.UP);
                    // The account is stored before the fields are updated, so the store keeps it
                    // even if the form has already closed.
                    FaqLocalDBHelper.AccountManager.StoreObject(regAccount);
                    //更新UI
                    UpdateAccountInfo(regAccount);
                }

                #endregion
            }
        }

        #region 退出
        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Frm_UserInfo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape closes the form even while an
            // editor has focus.
            if (e.KeyData == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposing components also releases imageList, which was created inside that
                // container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the edit fields are read-only, the update button is hidden, and
        /// labelJidUser starts with a waiting message that the lookups overwrite.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_UserInfo));
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBaseInfo = new DevExpress.XtraTab.XtraTabPage();
            this.imgComBoxSex = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.picturePhoto = new DevExpress.XtraEditors.PictureEdit();
            this.txtMail = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtStatus = new DevExpress.XtraEditors.TextEdit();
            this.txtTrueName = new DevExpress.XtraEditors.TextEdit();
            this.txtNickName = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelJidUser = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateInfo = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageBaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgComBoxSex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePhoto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrueName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNickName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Location = new System.Drawing.Point(7, 3);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageBaseInfo;
            this.xtraTabControl.Size = new System.Drawing.Size(370, 232);
            this.xtraTabControl.TabIndex = 1;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBaseInfo});
            // 
            // xtraTabPageBaseInfo
            // 
            this.xtraTabPageBaseInfo.Controls.Add(this.imgComBoxSex);
            this.xtraTabPageBaseInfo.Controls.Add(this.picturePhoto);
            this.xtraTabPageBaseInfo.Controls.Add(this.txtMail);
            this.xtraTabPageBaseInfo.Controls.Add(this.labelControl9);
            this.xtraTabPageBaseInfo.Controls.Add(this.txtStatus);
            this.xtraTabPageBaseInfo.Controls.Add(this.txtTrueName);
            this.xtraTabPageBaseInfo.Controls.Add(this.txtNickName);
            this.xtraTabPageBaseInfo.Controls.Add(this.label5);
            this.xtraTabPageBaseInfo.Controls.Add(this.label4);
            this.xtraTabPageBaseInfo.Controls.Add(this.label3);
            this.xtraTabPageBaseInfo.Controls.Add(this.label2);
            this.xtraTabPageBaseInfo.Controls.Add(this.labelJidUser);
            this.xtraTabPageBaseInfo.Controls.Add(this.label1);
            this.xtraTabPageBaseInfo.Controls.Add(this.panel1);
            this.xtraTabPageBaseInfo.Name = "xtraTabPageBaseInfo";
            this.xtraTabPageBaseInfo.Size = new System.Drawing.Size(361, 200);
            this.xtraTabPageBaseInfo.Text = "用户基本资料";
            // 
            // imgComBoxSex
            // 
            this.imgComBoxSex.Location = new System.Drawing.Point(86, 142);
            this.imgComBoxSex.Name = "imgComBoxSex";
            this.imgComBoxSex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imgComBoxSex.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("男", "男", 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("女", "女", 1)});
            this.imgComBoxSex.Properties.ReadOnly = true;
            this.imgComBoxSex.Properties.SmallImages = this.imageList;
            this.imgComBoxSex.Size = new System.Drawing.Size(100, 21);
            this.imgComBoxSex.TabIndex = 10;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "27.bmp");
            this.imageList.Images.SetKeyName(1, "30.bmp");
            // 
            // picturePhoto
            // 
            this.picturePhoto.EditValue = resources.GetObject("picturePhoto.EditValue");
            this.picturePhoto.Location = new System.Drawing.Point(235, 25);
            this.picturePhoto.Name = "picturePhoto";
            this.picturePhoto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.picturePhoto.Size = new System.Drawing.Size(115, 125);
            this.picturePhoto.TabIndex = 9;
            // 
            // txtMail
            // 
            this.txtMail.EditValue = "";
            this.txtMail.Location = new System.Drawing.Point(86, 172);
            this.txtMail.Name = "txtMail";
            this.txtMail.Properties.ReadOnly = true;
            this.txtMail.Size = new System.Drawing.Size(264, 21);
            this.txtMail.TabIndex = 5;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(15, 175);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(60, 14);
            this.labelControl9.TabIndex = 6;
            this.labelControl9.Text = "电子邮箱：";
            // 
            // txtStatus
            // 
            this.txtStatus.EditValue = "";
            this.txtStatus.Location = new System.Drawing.Point(86, 112);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Properties.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(100, 21);
            this.txtStatus.TabIndex = 3;
            // 
            // txtTrueName
            // 
            this.txtTrueName.EditValue = "";
            this.txtTrueName.Location = new System.Drawing.Point(86, 82);
            this.txtTrueName.Name = "txtTrueName";
            this.txtTrueName.Properties.ReadOnly = true;
            this.txtTrueName.Size = new System.Drawing.Size(100, 21);
            this.txtTrueName.TabIndex = 1;
            // 
            // txtNickName
            // 
            this.txtNickName.EditValue = "";
            this.txtNickName.Location = new System.Drawing.Point(86, 52);
            this.txtNickName.Name = "txtNickName";
            this.txtNickName.Properties.ReadOnly = true;
            this.txtNickName.Size = new System.Drawing.Size(100, 21);
            this.txtNickName.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "使用状态：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "性      别：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "真实姓名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "昵      称：";
            // 
            // labelJidUser
            // 
            this.labelJidUser.AutoSize = true;
            this.labelJidUser.ForeColor = System.Drawing.Color.Red;
            this.labelJidUser.Location = new System.Drawing.Point(86, 25);
            this.labelJidUser.Name = "labelJidUser";
            this.labelJidUser.Size = new System.Drawing.Size(155, 14);
            this.labelJidUser.TabIndex = 1;
            this.labelJidUser.Text = "正在读取用户信息,请稍候...\r\n";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "用  户 名：";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(-9, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 1);
            this.panel1.TabIndex = 0;
            // 
            // simpleButtonExit
            // 
            this.simpleButtonExit.Location = new System.Drawing.Point(300, 239);
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.simpleButtonExit.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonExit.TabIndex = 10;
            this.simpleButtonExit.Text = "关闭(&C)";
            this.simpleButtonExit.Click += new System.EventHandler(this.simpleButtonExit_Click);
            // 
            // btnUpdateInfo
            // 
            this.btnUpdateInfo.Location = new System.Drawing.Point(214, 239);
            this.btnUpdateInfo.Name = "btnUpdateInfo";
            this.btnUpdateInfo.Size = new System.Drawing.Size(75, 24);
            this.btnUpdateInfo.TabIndex = 11;
            this.btnUpdateInfo.Text = "更新信息";
            this.btnUpdateInfo.Visible = false;
            this.btnUpdateInfo.Click += new System.EventHandler(this.btnUpdateInfo_Click);
            // 
            // Frm_UserInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 270);
            this.Controls.Add(this.simpleButtonExit);
            this.Controls.Add(this.btnUpdateInfo);
            this.Controls.Add(this.xtraTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_UserInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户信息";
            this.Load += new System.EventHandler(this.Frm_UserInfo_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_UserInfo_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageBaseInfo.ResumeLayout(false);
            this.xtraTabPageBaseInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgComBoxSex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePhoto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrueName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNickName.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
