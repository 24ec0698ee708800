/*
 * Lists the bound QQ accounts held in ToolBox.Binds and passes add, modify, delete and login
 * requests to subscribers through internal events. Add and modify open a Frm_Bind dialog and relay
 * its events upward unchanged. Delete removes the record through DbOp before raising onDelQQBind.
 * Offline entries carry a "[note]" suffix, which the actions strip to recover the bare number. The
 * list is filled only when BindData runs, so an owner must call it again after a change to refresh
 * it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using PRITETRA.Operation;
using PRITETRA.Model;

namespace PRITETRA.UI
{
    public partial class Frm_BindList : XtraForm
    {
        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        internal event FormClose onCloseForm;
        /// <summary>
        /// 删除绑定事件
        /// </summary>
        internal event UnBindQQHandler onDelQQBind;
        /// <summary>
        /// 增加绑定事件
        /// </summary>
        internal event AddQQBindHandler onAddQQBind;
        /// <summary>
        /// 修改绑定事件
        /// </summary>
        internal event ModifyQQBindHandler onModifyQQBind;
        /// <summary>
        /// 登录QQ
        /// </summary>
        internal event LoginQQHandler onLogin;

        /// <summary>
        /// 初始化绑定表窗口
        /// </summary>
        public Frm_BindList()
        {
            InitializeComponent();
            // BindData runs after InitializeComponent because it writes into imageListQQ and the
            // buttons created there.
            BindData();
        }
                
        /// <summary>
        /// 绑定数据
        /// </summary>
        internal void BindData()
        {
            // Clearing first lets repeated calls rebuild the list without duplicate entries.
            imageListQQ.Items.Clear();
            string qq;
            int imageIndex;
            foreach (BindInfo bind in ToolBox.Binds.Values)
            {
                qq = bind.Qq;
                imageIndex = 0;
                // Offline accounts get image index 1 and the note appended, so qq "12345" with
                // note "x" shows as "12345[x]". Online accounts show only the number, with image
                // 0.
                if (!bind.IsOnline)
                {
                    qq += "[" + bind.Note + "]";
                    imageIndex = 1;
                }
                imageListQQ.Items.Add(qq, imageIndex);
            }
            // Modify and delete stay disabled from the designer until at least one entry exists;
            // nothing here disables them again.
            if (imageListQQ.Items.Count > 0)
            {
                btnModify.Enabled = true;
                btnDel.Enabled = true;
            }
        }
        #region 按钮事件
        /// <summary>
        /// 添加QQ绑定信息
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Frm_Bind bindform = new Frm_Bind();
            bindform.onAddQQBind += new AddQQBindHandler(fb_onAddQQBind);
            bindform.ShowDialog();
        }

        /// <summary>
        /// Relays the dialog's add event to this form's subscribers and does nothing when none are
        /// attached.
        /// </summary>
        void fb_onAddQQBind(string qq)
        {
            if (onAddQQBind != null) onAddQQBind(qq);
        }

        /// <summary>
        /// 修改QQ绑定信息
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            string qq = imageListQQ.SelectedValue == null ? null : imageListQQ.SelectedValue.ToString();
            if (qq != null && !qq.Trim().Equals(""))
            {
                // Offline entries are only trimmed to the number. Online entries need a Yes first
                // because, as the prompt says, modifying the binding logs the QQ in again.
                if (qq.Contains("["))
                {
                    qq = qq.Substring(0, qq.IndexOf('['));
                }
                else
                {
                    if (MessageBox.Show("修改绑定会重新登录QQ，你确定要修改" + qq + "的绑定吗？", "确定修改", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)
                        != DialogResult.Yes)
                    {
                        return;
                    }
                }
                // The dialog receives the bare number and reports the old and new numbers through
                // onModifyQQBind.
                Frm_Bind bindform = new Frm_Bind(qq);
                bindform.onModifyQQBind += new ModifyQQBindHandler(fb_onModifyQQBind);
                bindform.ShowDialog();
            }
        }

        void fb_onModifyQQBind(string oldQQ, string newQQ)
        {
            if (onModifyQQBind != null) onModifyQQBind(oldQQ, newQQ);
        }

        /// <summary>
        /// 删除QQ绑定信息
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            string qq = imageListQQ.SelectedValue == null ? null : imageListQQ.SelectedValue.ToString();
            if (qq != null && !qq.Trim().Equals(""))
            {
                if (qq.Contains("["))
                {
                    qq = qq.Substring(0, qq.IndexOf('['));
                }
                // The database record is deleted before subscribers are notified, so handlers run
                // after it is gone.
                if (MessageBox.Show("你确定要删除QQ:" + qq + "的绑定吗？", "确定删除", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    DbOp db = new DbOp();
                    db.DelBindInfo(qq);
                    if (onDelQQBind != null) onDelQQBind(qq);
                }
            }
        }

        /// <summary>
        /// 登录QQ
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The login button is enabled only while the selected entry contains "[", so the
            // selection here is an offline entry.
            string qq = imageListQQ.SelectedValue.ToString();
            if (qq != null && !qq.Equals(""))
            {
                // The entry is offline, so its number is cut at the "[note]" suffix as above.
                qq = qq.Substring(0, qq.IndexOf('['));
                if (onLogin != null) onLogin(qq);
            }
        }
        /// <summary>
        /// Closing raises FormClosed, which in turn fires onCloseForm.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            this.Close();
            
        }
        #endregion

        #region form关闭和列表选备改变事件
        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        private void Frm_BindList_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (onCloseForm != null) onCloseForm();
        }

        /// <summary>
        /// 列表选择改变
        /// </summary>
        private void imageListQQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Offline entries are recognised by the "[" that BindData appends, and only they allow
            // login.
            if (imageListQQ.SelectedValue != null && imageListQQ.SelectedValue.ToString().Contains("["))
            {
                btnLogin.Enabled = true;
            }
            else
            {
                btnLogin.Enabled = false;
            }
        }
        /// <summary>
        /// 鼠标动作列表
        /// </summary>
        private void imageListQQ_Click(object sender, EventArgs e)
        {
            if (imageListQQ.SelectedValue == null) return;
            string qq = imageListQQ.SelectedValue.ToString();
            if (qq != null && !qq.Equals(""))
            {
                // A new ToolTip is created on each click and shows the full entry text, note
                // included.
                ToolTip toolTip1 = new ToolTip();
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 100;
                toolTip1.ReshowDelay = 100;
                toolTip1.ShowAlways = true;
                toolTip1.SetToolTip(this.imageListQQ, qq);
            }
        }
        /// <summary>
        /// 控制窗口
        /// </summary>
        private void Frm_BindList_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape closes the form even when a child
            // control has focus.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

    }
}
