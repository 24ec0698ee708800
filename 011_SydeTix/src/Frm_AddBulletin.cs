/*
 * Edits a company bulletin's topic, content and expiry date and saves them through the bulletin
 * handler. It adds a new bulletin when none was passed in and modifies the given one otherwise.
 * Saving stores it unpublished. Publishing stores it as published, then broadcasts a presence
 * stanza with a HasNewBulletin tag holding the topic, and raises onPubBulletin so the owner can
 * refresh.
 */
using System;
using System.Windows.Forms;
using agsXMPP.protocol.client;
using DataHandler;
using IxdaVia;

namespace SydeTix
{
    /// <summary>
    /// 新建或修改企业公告：保存为未发布的公告，或保存并立即发布
    /// </summary>
    public class Frm_AddBulletin : DevExpress.XtraEditors.XtraForm
    {
        public delegate void PubBulletin();

        public event PubBulletin onPubBulletin;

        private DevExpress.XtraEditors.LabelControl labelTopic;
        private DevExpress.XtraEditors.LabelControl labelContent;
        private DevExpress.XtraEditors.LabelControl labelExpire;
        private DevExpress.XtraEditors.TextEdit txtTopic;
        private DevExpress.XtraEditors.MemoEdit memoContent;
        private DevExpress.XtraEditors.DateEdit dateExpire;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnPub;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        /// <summary>
        /// Read once when the form is constructed, from the logged-in user.
        /// </summary>
        private string CompanyID = IxdaVia.Util.MyUser.CompanyID.ToString();

        /// <summary>
        /// 修改的公告；新建时为 null
        /// </summary>
        private DataHandler.EpBulletinMan.Bulletin m_Bulletin;

        public Frm_AddBulletin()
        {
            InitializeComponent();
            // New bulletins default to expiring one month from today; the edit constructor
            // overwrites this.
            dateExpire.EditValue = DateTime.Today.AddMonths(1);
        }

        /// <summary>
        /// Chains to the default constructor so the controls exist before they are filled from the
        /// bulletin.
        /// </summary>
        public Frm_AddBulletin(DataHandler.EpBulletinMan.Bulletin bulletin) : this()
        {
            m_Bulletin = bulletin;
            this.Text = "修改公告";
            txtTopic.Text = bulletin.Topic;
            memoContent.Text = bulletin.Content;
            dateExpire.EditValue = bulletin.ExpireTime;
        }

        /// <summary>
        /// 以 state（0 未发布，1 已发布）保存公告；主题为空或保存失败时提示并返回 false
        /// </summary>
        private bool SaveBulletin(int state)
        {
            if (string.IsNullOrEmpty(txtTopic.Text.Trim()))
            {
                MessageBox.Show("请输入公告主题！", "提示");
                return false;
            }
            // A cleared or non-date editor value falls back to one month from today instead of
            // failing.
            DateTime expire = dateExpire.EditValue is DateTime ? (DateTime)dateExpire.EditValue : DateTime.Today.AddMonths(1);
            string loginID = AgsConnection.CurrentAgsConnection.MyJid.Bare;
            string result = m_Bulletin == null
                ? DataAssembly.EPBulletinHandler.AddBulletin(CompanyID, txtTopic.Text, memoContent.Text, state, DateTime.Now, expire, loginID)
                : DataAssembly.EPBulletinHandler.ModifyBulletin(m_Bulletin.BulletinID.ToString(), CompanyID, txtTopic.Text, memoContent.Text, state, DateTime.Now, expire, loginID);
            // The handler returns "0" on success; any other text, after trimming, is treated as
            // failure.
            if (result.Trim() != "0")
            {
                MessageBox.Show("保存失败", "提示");
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveBulletin(0))
            {
                this.Close();
            }
        }

        private void btnPub_Click(object sender, EventArgs e)
        {
            if (SaveBulletin(1))
            {
                Presence p = new Presence();
                // The presence is sent only after the save succeeded, so peers are told of a
                // bulletin that is already stored as published.
                p.AddTag("HasNewBulletin", txtTopic.Text);
                AgsConnection.CurrentAgsConnection.XmppCon.Send(p);
                if (onPubBulletin != null)
                {
                    onPubBulletin();
                }
                MessageBox.Show("发布成功", "提示");
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelTopic = new DevExpress.XtraEditors.LabelControl();
            this.labelContent = new DevExpress.XtraEditors.LabelControl();
            this.labelExpire = new DevExpress.XtraEditors.LabelControl();
            this.txtTopic = new DevExpress.XtraEditors.TextEdit();
            this.memoContent = new DevExpress.XtraEditors.MemoEdit();
            this.dateExpire = new DevExpress.XtraEditors.DateEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnPub = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelTopic.Location = new System.Drawing.Point(12, 15);
            this.labelTopic.Text = "主    题：";
            this.txtTopic.Location = new System.Drawing.Point(80, 12);
            this.txtTopic.Size = new System.Drawing.Size(380, 21);
            this.txtTopic.Name = "txtTopic";
            this.labelContent.Location = new System.Drawing.Point(12, 45);
            this.labelContent.Text = "内    容：";
            this.memoContent.Location = new System.Drawing.Point(80, 42);
            this.memoContent.Size = new System.Drawing.Size(380, 180);
            this.memoContent.Name = "memoContent";
            this.labelExpire.Location = new System.Drawing.Point(12, 235);
            this.labelExpire.Text = "过期时间：";
            this.dateExpire.Location = new System.Drawing.Point(80, 232);
            this.dateExpire.Size = new System.Drawing.Size(150, 21);
            this.dateExpire.Name = "dateExpire";
            this.btnSave.Location = new System.Drawing.Point(223, 268);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnPub.Location = new System.Drawing.Point(304, 268);
            this.btnPub.Size = new System.Drawing.Size(75, 23);
            this.btnPub.Name = "btnPub";
            this.btnPub.Text = "发布(&P)";
            this.btnPub.Click += new System.EventHandler(this.btnPub_Click);
            this.btnClose.Location = new System.Drawing.Point(385, 268);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(474, 302);
            this.Controls.Add(this.labelTopic);
            this.Controls.Add(this.txtTopic);
            this.Controls.Add(this.labelContent);
            this.Controls.Add(this.memoContent);
            this.Controls.Add(this.labelExpire);
            this.Controls.Add(this.dateExpire);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPub);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AddBulletin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加公告";
            this.ResumeLayout(false);
        }
    }
}
