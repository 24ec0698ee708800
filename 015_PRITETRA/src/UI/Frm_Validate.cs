/*
 * Collects a verification message from the user and sends it through the supplied client, either
 * as a friend-add authorization (type 0) or as a request to join a cluster (type 1). The
 * constructor picks the mode, stores the target number and subscribes to the matching manager's
 * success and failure events. OK or Enter sends the message, and the reply events then either
 * close the form or offer to resend. Closing detaches the same pair of handlers by testing
 * ValidateType again, so the mode must not change after construction.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LumaQQ.NET.Events;
using LumaQQ.NET.Packets.In;
using LumaQQ.NET.Packets.Out;

#endregion

namespace PRITETRA.UI
{
    public class Frm_Validate : XtraForm
    {
        private PanelControl panelControl1;
        private LabelControl labelControl1;
        private PictureBox pictureBox1;
        private LabelControl lblQQ;
        private LabelControl labelControl2;
        private MemoEdit txtInfo;
        private SimpleButton btnOk;
        private SimpleButton btnClose;
        private IContainer components = null;

        /// <summary>
        /// Group number parsed from the qq argument in cluster mode; it stays 0 in friend mode,
        /// where the target number is read back from lblQQ instead.
        /// </summary>
        private int ClusterID = 0;
        private LumaQQ.NET.QQClient m_client = null;
        /// <summary>
        /// 0 selects friend authorization and 1 selects joining a cluster; any other value
        /// subscribes nothing and makes OK do nothing, though the form still opens and closes
        /// normally.
        /// </summary>
        private int ValidateType = 0;

        public Frm_Validate(LumaQQ.NET.QQClient client, string qq, int type)
        {
            InitializeComponent();
            ValidateType = type;
            m_client = client;
            if (type == 1)
            {
                // int.Parse throws on non-numeric text or on values outside the Int32 range, so a
                // bad id stops construction before any handler is attached.
                ClusterID = int.Parse(qq);
                // Handlers are attached to the client's shared managers, so they stay live until
                // removed; the success handlers remove both, and closing the form removes them
                // on every other path.
                m_client.ClusterManager.SendJoinClusterAuthSuccessed +=
                    new EventHandler<QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket>>(
                        ClusterManager_SendJoinClusterAuthSuccessed);
                m_client.ClusterManager.SendJoinClusterAuthFailed +=
                    new EventHandler<QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket>>(
                        ClusterManager_SendJoinClusterAuthFailed);
                Text = "加入QQ群";
                labelControl1.Text = "您加入的QQ群需要输入验证信息";
            }
            if (type == 0)
            {
                // The label also serves as storage: the OK and resend paths parse the friend's
                // number back from this text, so it must hold a plain integer.
                lblQQ.Text = qq;
                m_client.FriendManager.SendAuthFailed +=
                    new EventHandler<QQEventArgs<AuthorizeReplyPacket, AuthorizePacket>>(FriendManager_SendAuthFailed);
                m_client.FriendManager.SendAuthSuccessed +=
                    new EventHandler<QQEventArgs<AuthorizeReplyPacket, AuthorizePacket>>(
                        FriendManager_SendAuthSuccessed);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A new delegate built from the same target and method compares equal to the one added, so
        /// -= removes the original subscription. On the success paths this removal runs a second
        /// time, after the handlers have already detached themselves.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (ValidateType == 1)
            {
                m_client.ClusterManager.SendJoinClusterAuthSuccessed -=
                    new EventHandler<QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket>>(
                        ClusterManager_SendJoinClusterAuthSuccessed);
                m_client.ClusterManager.SendJoinClusterAuthFailed -=
                    new EventHandler<QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket>>(
                        ClusterManager_SendJoinClusterAuthFailed);
            }
            if (ValidateType == 0)
            {
                m_client.FriendManager.SendAuthFailed -=
                    new EventHandler<QQEventArgs<AuthorizeReplyPacket, AuthorizePacket>>(FriendManager_SendAuthFailed);
                m_client.FriendManager.SendAuthSuccessed -=
                    new EventHandler<QQEventArgs<AuthorizeReplyPacket, AuthorizePacket>>(FriendManager_SendAuthSuccessed);
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Lays out the dialog with friend-mode texts by default; the constructor replaces the
        /// title and prompt for cluster mode.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_Validate));
            panelControl1 = new PanelControl();
            txtInfo = new MemoEdit();
            lblQQ = new LabelControl();
            labelControl2 = new LabelControl();
            labelControl1 = new LabelControl();
            pictureBox1 = new PictureBox();
            btnOk = new SimpleButton();
            btnClose = new SimpleButton();
            ((ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)(txtInfo.Properties)).BeginInit();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(txtInfo);
            panelControl1.Controls.Add(lblQQ);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(pictureBox1);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(292, 161);
            panelControl1.TabIndex = 0;
            // 
            // txtInfo
            // 
            txtInfo.Location = new Point(12, 111);
            txtInfo.Name = "txtInfo";
            txtInfo.Size = new Size(268, 40);
            txtInfo.TabIndex = 4;
            // 
            // lblQQ
            // 
            lblQQ.Location = new Point(86, 46);
            lblQQ.Name = "lblQQ";
            lblQQ.Size = new Size(0, 14);
            lblQQ.TabIndex = 2;
            // 
            // labelControl2
            // 
            labelControl2.Location = new Point(12, 91);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(84, 14);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "请输入验证信息";
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(12, 12);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(172, 14);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "你将添加以下好友,对方需要验证";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(31, 32);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(40, 40);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // btnOk
            // 
            btnOk.Location = new Point(122, 167);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "确定";
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnClose
            // 
            btnClose.Location = new Point(205, 167);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "取消";
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // Frm_Validate
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(292, 196);
            Controls.Add(btnClose);
            Controls.Add(btnOk);
            Controls.Add(panelControl1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Frm_Validate";
            StartPosition = FormStartPosition.CenterParent;
            Text = "添加好友";
            TopMost = true;
            KeyUp += new KeyEventHandler(Frm_Validate_KeyUp);
            ((ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)(txtInfo.Properties)).EndInit();
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Yes resends whatever text txtInfo holds at that moment and leaves the handlers attached,
        /// so a further failure asks again. No closes the form, and closing detaches the handlers.
        /// </summary>
        private void ClusterManager_SendJoinClusterAuthFailed(object sender,
                                                              QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket>
                                                                  e)
        {
            if (
                MessageBox.Show("验证消息发送失败,是否重发", "发送验证消息", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                m_client.ClusterManager.RequestJoinCluster(ClusterID, txtInfo.Text);
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Detaches both cluster handlers before closing so that no later reply reaches this form.
        /// </summary>
        private void ClusterManager_SendJoinClusterAuthSuccessed(object sender,
                                                                 QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket
                                                                     >
                                                                     e)
        {
            m_client.ClusterManager.SendJoinClusterAuthSuccessed -=
                new EventHandler<QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket>>(
                    ClusterManager_SendJoinClusterAuthSuccessed);
            m_client.ClusterManager.SendJoinClusterAuthFailed -=
                new EventHandler<QQEventArgs<ClusterCommandReplyPacket, ClusterAuthPacket>>(
                    ClusterManager_SendJoinClusterAuthFailed);
            Close();
        }

        /// <summary>
        /// Follows the same pattern as the cluster success handler, for the friend events.
        /// </summary>
        private void FriendManager_SendAuthSuccessed(object sender,
                                                     QQEventArgs<AuthorizeReplyPacket, AuthorizePacket> e)
        {
            m_client.FriendManager.SendAuthFailed -=
                new EventHandler<QQEventArgs<AuthorizeReplyPacket, AuthorizePacket>>(FriendManager_SendAuthFailed);
            m_client.FriendManager.SendAuthSuccessed -=
                new EventHandler<QQEventArgs<AuthorizeReplyPacket, AuthorizePacket>>(FriendManager_SendAuthSuccessed);
            Close();
        }

        /// <summary>
        /// Mirrors the cluster failure path, but takes the target number by parsing it again from
        /// lblQQ.
        /// </summary>
        private void FriendManager_SendAuthFailed(object sender,
                                                  QQEventArgs<AuthorizeReplyPacket, AuthorizePacket> e)
        {
            if (
                MessageBox.Show("验证消息发送失败,是否重发", "发送验证消息", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                m_client.FriendManager.SendAddFriendAuth(int.Parse(lblQQ.Text), txtInfo.Text);
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Sends and returns at once; the result arrives later through the subscribed success or
        /// failure event.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ValidateType == 0)
            {
                m_client.FriendManager.SendAddFriendAuth(int.Parse(lblQQ.Text), txtInfo.Text);
            }
            if (ValidateType == 1)
            {
                m_client.ClusterManager.RequestJoinCluster(ClusterID, txtInfo.Text);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Frm_Validate_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets the form receive keys typed in its
            // child controls. Comparing KeyData with equality matches only Enter or Escape pressed
            // without modifiers.
            if (e.KeyData == Keys.Enter)
            {
                // Passes null as the EventArgs, which btnOk_Click never reads.
                btnOk_Click(sender, null);
            }
            else if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
