/*
 * Lists every contact under a tree node and sends one chat message, through the current
 * connection, to each contact left checked. Contacts are found recursively, and a node counts when
 * its Tag text contains "@". All are checked by default, and closing the form, by sending or
 * otherwise, raises onCloseWindow.
 */
using System;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using IxdaVia;

namespace SydeTix
{
    /// <summary>
    /// 群发消息：给所选树节点下的座席或客户（可勾选）各发一条消息
    /// </summary>
    public class Frm_multiInfo : DevExpress.XtraEditors.XtraForm
    {
        public enum MultipleType { CustomGroup, AllAgent, AgentGroup, CustomerGroup }
        public event EventHandler onCloseWindow;

        private readonly CheckedListBox lstTo = new CheckedListBox { Dock = DockStyle.Left, Width = 200, CheckOnClick = true, Name = "lstTo" };
        private readonly TextBox txtMsg = new TextBox { Dock = DockStyle.Fill, Multiline = true, Name = "txtMsg" };
        private readonly Button btnSend = new Button { Dock = DockStyle.Bottom, Text = "发送", Name = "btnSend" };

        public Frm_multiInfo(MultipleType mType, TreeNode tn)
        {
            // Only the title depends on mType: CustomGroup and CustomerGroup give the customer
            // title, the other two the agent title.
            Text = (mType == MultipleType.CustomGroup || mType == MultipleType.CustomerGroup ? "群发客户消息：" : "群发座席消息：") + tn.Text;
            Width = 520; Height = 320;
            // The Fill box is added first because docking is laid out from the last control added:
            // button at the bottom, list on the left, message in what remains.
            Controls.Add(txtMsg);
            Controls.Add(lstTo);
            Controls.Add(btnSend);
            AddJids(tn);
            btnSend.Click += btnSend_Click;
            FormClosed += delegate { if (onCloseWindow != null) onCloseWindow(this, EventArgs.Empty); };
        }

        /// <summary>节点下每个带 Jid 的联系人</summary>
        private void AddJids(TreeNode tn)
        {
            // Walks descendants at every depth, but the node passed in is never added itself.
            foreach (TreeNode n in tn.Nodes)
            {
                if (n.Tag != null && n.Tag.ToString().Contains("@"))
                    lstTo.Items.Add(new Jid(n.Tag.ToString()), true);
                AddJids(n);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtMsg.Text.Trim().Length == 0 || lstTo.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "请输入消息并选择接收人", "系统提示");
                return;
            }
            // Sends the text as typed, untrimmed, once per checked recipient.
            foreach (Jid to in lstTo.CheckedItems)
                AgsConnection.CurrentAgsConnection.Send(new agsXMPP.protocol.client.Message(to, MessageType.chat, txtMsg.Text));
            Close();
        }
    }
}
