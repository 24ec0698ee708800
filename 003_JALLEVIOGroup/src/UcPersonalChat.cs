/*
 * Private chat panel for one occupant of a multi-user room, placed in a host that listens for
 * OnFrmClose. Outgoing text goes as a chat-type message to roomJid/nick and is echoed locally
 * under myNick, while incoming messages are appended by the host through ReceiveMsg. Whether Enter
 * or Ctrl+Enter sends is the shared flag Util.CtrlEnter, which the menu here changes and saves to
 * the user's PersonalConfig.Data file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.x.muc;
using IxdaVia;
using JALLEVIO.Login;
using DevExpress.XtraEditors;
namespace JALLEVIO.Group
{
    public class UcPersonalChat : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtMsg;
        private DevExpress.XtraEditors.SimpleButton btnSendMsg;
        private System.Windows.Forms.TextBox txtSend;
        private DevExpress.XtraEditors.SimpleButton sbtEnter;
        private System.Windows.Forms.ContextMenuStrip cmsEnter;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnter;
        private System.Windows.Forms.ToolStripMenuItem tsmiCtrlEnter;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;

        /// <summary>
        /// Room JID and occupant nickname together form the message target in btnSendMsg_Click.
        /// </summary>
        private string roomJid;
        private string jid;
        private string nick;
        private string myNick;

        public UcPersonalChat(string _roomJid, string _jid, string _nick, string _myNick)
        {
            this.InitializeComponent();
            this.roomJid = _roomJid;
            this.jid = _jid;
            this.nick = _nick;
            this.myNick = _myNick;
        }

        //UC关闭委托
        public delegate void FrmClose(string name);

        //UC关闭事件
        public event FrmClose OnFrmClose;

        //发送消息委托 
        public delegate void SendMsg(string roomjid, string jid, string nick, string msg);

        //发送消息事件
        public event SendMsg OnSendMsg;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.btnSendMsg = new DevExpress.XtraEditors.SimpleButton();
            this.txtSend = new System.Windows.Forms.TextBox();
            this.sbtEnter = new DevExpress.XtraEditors.SimpleButton();
            this.cmsEnter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEnter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCtrlEnter = new System.Windows.Forms.ToolStripMenuItem();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.cmsEnter.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMsg
            // 
            this.txtMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMsg.BackColor = System.Drawing.Color.White;
            this.txtMsg.Location = new System.Drawing.Point(3, 5);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ReadOnly = true;
            this.txtMsg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg.Size = new System.Drawing.Size(303, 229);
            this.txtMsg.TabIndex = 0;
            // 
            // btnSendMsg
            // 
            this.btnSendMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendMsg.Location = new System.Drawing.Point(215, 341);
            this.btnSendMsg.Name = "btnSendMsg";
            this.btnSendMsg.Size = new System.Drawing.Size(75, 23);
            this.btnSendMsg.TabIndex = 4;
            this.btnSendMsg.Text = "发送(&S)";
            this.btnSendMsg.Click += new System.EventHandler(this.btnSendMsg_Click);
            // 
            // txtSend
            // 
            this.txtSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSend.Location = new System.Drawing.Point(3, 240);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSend.Size = new System.Drawing.Size(303, 95);
            this.txtSend.TabIndex = 3;
            this.txtSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSend_KeyDown);
            // 
            // sbtEnter
            // 
            this.sbtEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtEnter.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtEnter.Appearance.Options.UseFont = true;
            this.sbtEnter.ImeMode = System.Windows.Forms.ImeMode.On;
            this.sbtEnter.Location = new System.Drawing.Point(291, 341);
            this.sbtEnter.Name = "sbtEnter";
            this.sbtEnter.Size = new System.Drawing.Size(13, 23);
            this.sbtEnter.TabIndex = 6;
            this.sbtEnter.Text = "↓";
            this.sbtEnter.Click += new System.EventHandler(this.sbtEnter_Click);
            // 
            // cmsEnter
            // 
            this.cmsEnter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEnter,
            this.tsmiCtrlEnter});
            this.cmsEnter.Name = "cmsEnter";
            this.cmsEnter.Size = new System.Drawing.Size(173, 48);
            // 
            // tsmiEnter
            // 
            this.tsmiEnter.Name = "tsmiEnter";
            this.tsmiEnter.Size = new System.Drawing.Size(172, 22);
            this.tsmiEnter.Text = " 按Enter发送";
            this.tsmiEnter.Click += new System.EventHandler(this.tsmiEnter_Click);
            // 
            // tsmiCtrlEnter
            // 
            this.tsmiCtrlEnter.Name = "tsmiCtrlEnter";
            this.tsmiCtrlEnter.Size = new System.Drawing.Size(172, 22);
            this.tsmiCtrlEnter.Text = " 按Ctrl+Enter发送";
            this.tsmiCtrlEnter.Click += new System.EventHandler(this.tsmiCtrlEnter_Click);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnClose.Location = new System.Drawing.Point(135, 341);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(75, 23);
            this.sbtnClose.TabIndex = 7;
            this.sbtnClose.Text = "关闭(&C)";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // UcPersonalChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.sbtEnter);
            this.Controls.Add(this.btnSendMsg);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.txtMsg);
            this.Name = "UcPersonalChat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(310, 370);
            this.cmsEnter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //接收消息
        public void ReceiveMsg(agsXMPP.protocol.client.Message msg)
        {
            // The sender shown is the resource of the From JID, which in a room JID is the
            // occupant nickname; the time is the local receive time formatted as HH:mm.
            this.txtMsg.AppendText("[" + DateTime.Now.ToString("HH:mm") + "] " + msg.From.Resource + " 说： " + msg.Body + "\r\n");
        }

        //发送会议消息
        private void btnSendMsg_Click(object sender, EventArgs e)
        {
            // Whitespace-only input sends nothing; otherwise the body is trimmed and a "time"
            // attribute with the local long time string is attached.
            if (this.txtSend.Text.Trim().Length > 0)
            {
                agsXMPP.protocol.client.Message message = new agsXMPP.protocol.client.Message();
                message.GenerateId();
                message.Type = MessageType.chat;
                // Addressing roomJid/nick with a chat-type message sends it to that single
                // occupant rather than to the whole room.
                message.To = new Jid(this.roomJid + "/" + this.nick);
                message.Body = this.txtSend.Text.Trim();
                message.SetAttribute("time", DateTime.Now.ToLongTimeString());
                IxdaVia.AgsConnection.CurrentAgsConnection.Send(message);
                // The local transcript line is written here right after sending, under this user's
                // own nickname.
                this.txtMsg.AppendText("[" + DateTime.Now.ToString("HH:mm") + "] " + this.myNick + " 说： " + message.Body + "\r\n");
                this.txtSend.Text = "";
                this.txtSend.Focus();
            }
        }

        //Enter发送消息配置菜单
        private void sbtEnter_Click(object sender, EventArgs e)
        {
            // Check marks are redrawn from the current flag before the menu opens, because the
            // flag is shared and may have changed since the menu last showed.
            if (IxdaVia.Util.CtrlEnter)
            {
                this.tsmiCtrlEnter.Text = this.tsmiCtrlEnter.Text.Replace(" ", "√");
                this.tsmiEnter.Text = this.tsmiEnter.Text.Replace("√", " ");
            }
            else
            {
                this.tsmiEnter.Text = this.tsmiEnter.Text.Replace(" ", "√");
                this.tsmiCtrlEnter.Text = this.tsmiCtrlEnter.Text.Replace("√", " ");
            }
            cmsEnter.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        private void tsmiEnter_Click(object sender, EventArgs e)
        {
            this.SetSendMsgConfig(0);
        }

        private void tsmiCtrlEnter_Click(object sender, EventArgs e)
        {
            this.SetSendMsgConfig(1);
        }

        //0是Enter发送消息  1Ctrl＋Enter发送消息
        private void SetSendMsgConfig(int opertionType)
        {
            try
            {
                // Swapping spaces for √ relies on each item text having only its leading space, so
                // " 按Enter发送" becomes "√按Enter发送". The choice is saved under key "Enter" as "0" or
                // "1" in the user's folder under Util.AppPath; a failed write is swallowed after
                // the in-memory flag has already changed.
                switch (opertionType)
                {
                    case 0://Enter发送
                        IxdaVia.Util.CtrlEnter = false;
                        this.tsmiEnter.Text = this.tsmiEnter.Text.Replace(" ", "√");
                        this.tsmiCtrlEnter.Text = this.tsmiCtrlEnter.Text.Replace("√", " ");
                        XmlUpdate.SetXmlString(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + @"\PersonalConfig.Data", "Enter", null, "0", false);
                        break;
                    case 1://Ctrl＋Enter发送
                        IxdaVia.Util.CtrlEnter = true;
                        this.tsmiCtrlEnter.Text = this.tsmiCtrlEnter.Text.Replace(" ", "√");
                        this.tsmiEnter.Text = this.tsmiEnter.Text.Replace("√", " ");
                        XmlUpdate.SetXmlString(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + @"\PersonalConfig.Data", "Enter", null, "1", false);
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 按内容框按键事件触发发送消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSend_KeyDown(object sender, KeyEventArgs e)
        {
            // In Ctrl+Enter mode a plain Enter passes through to the multiline box, and in Enter
            // mode Ctrl+Enter passes through; a send suppresses its key so no newline is added.
            if (Util.CtrlEnter) //Ctrl+Enter 发送
            {
                if (e.Control && e.KeyCode == Keys.Return)
                {
                    this.btnSendMsg_Click(sender, e);
                    e.SuppressKeyPress = true;
                }
            }
            else//Enter 发送
            {
                if (!e.Control && e.KeyCode == Keys.Return)
                {
                    this.btnSendMsg_Click(sender, e);
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void sbtnClose_Click(object sender, EventArgs e)
        {
            // Passes this control's Name so the host can tell which panel closed; nothing happens
            // if no handler is attached.
            if (this.OnFrmClose != null)
                this.OnFrmClose(this.Name);
        }

    }
}
