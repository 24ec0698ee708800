using System;
using System.Collections.Generic;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.x.muc;
using agsXMPP.Xml.Dom;
using IxdaVia;
using JALLEVIO.Login;
using DevExpress.XtraEditors;

namespace JALLEVIO.Group
{
    /// <summary>
    /// The window of one conference or cooperation room: it enters the room
    /// "&lt;name&gt;_conference_&lt;service&gt;" or "&lt;name&gt;_cooperate_&lt;service&gt;" at the group chat
    /// server, shows what the members say and who is in, sends to all, invites colleagues and leaves
    /// the room when closed. Its title, "&lt;name&gt; 会议室" or "&lt;name&gt; 协同", is what the other
    /// windows look for.
    /// </summary>
    public class Frm_Chat : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtMsg;
        private System.Windows.Forms.TextBox txtSend;
        private DevExpress.XtraEditors.SimpleButton btnSend;
        private DevExpress.XtraEditors.SimpleButton btnInvite;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl lblUsers;
        private DevExpress.XtraEditors.ListBoxControl lstUsers;

        private string roomName;
        private string roomJid;
        private bool isConference;
        private string myNick;
        private bool configured;
        //成员昵称与其用户名
        private Dictionary<string, string> dicUsers = new Dictionary<string, string>();

        public Frm_Chat(string _roomName, bool _isConference, bool _isCreate)
        {
            this.InitializeComponent();
            this.roomName = _roomName;
            this.isConference = _isConference;
            this.roomJid = _roomName + (_isConference ? "_conference_" : "_cooperate_") + ToolBox.GetService() + "@" + ToolBox.GeGourpChatRoomServer();
            this.Text = _roomName + (_isConference ? " 会议室" : " 协同");
            this.txtMsg.AppendText((_isCreate ? "创建" : "进入") + "会议室 " + _roomName + "\r\n");
            // The room is entered at once, so that invitations sent right after are sent by a member;
            // the window is made first, so that the room's answers are handed to its thread.
            this.CreateHandle();
            this.Join();
        }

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
            this.txtSend = new System.Windows.Forms.TextBox();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.btnInvite = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblUsers = new DevExpress.XtraEditors.LabelControl();
            this.lstUsers = new DevExpress.XtraEditors.ListBoxControl();
            this.SuspendLayout();
            // 
            // txtMsg
            // 
            this.txtMsg.BackColor = System.Drawing.Color.White;
            this.txtMsg.Location = new System.Drawing.Point(8, 8);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ReadOnly = true;
            this.txtMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg.Size = new System.Drawing.Size(360, 250);
            this.txtMsg.TabIndex = 0;
            // 
            // txtSend
            // 
            this.txtSend.Location = new System.Drawing.Point(8, 266);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.Size = new System.Drawing.Size(360, 70);
            this.txtSend.TabIndex = 1;
            this.txtSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSend_KeyDown);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(293, 344);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "发送(&S)";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(212, 344);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblUsers
            // 
            this.lblUsers.Location = new System.Drawing.Point(376, 8);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Size = new System.Drawing.Size(120, 14);
            this.lblUsers.TabIndex = 4;
            this.lblUsers.Text = "成员列表：";
            // 
            // lstUsers
            // 
            this.lstUsers.Location = new System.Drawing.Point(376, 26);
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new System.Drawing.Size(130, 310);
            this.lstUsers.TabIndex = 5;
            // 
            // btnInvite
            // 
            this.btnInvite.Location = new System.Drawing.Point(376, 344);
            this.btnInvite.Name = "btnInvite";
            this.btnInvite.Size = new System.Drawing.Size(130, 23);
            this.btnInvite.TabIndex = 6;
            this.btnInvite.Text = "邀请(&I)";
            this.btnInvite.Click += new System.EventHandler(this.btnInvite_Click);
            // 
            // Frm_Chat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 375);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblUsers);
            this.Controls.Add(this.lstUsers);
            this.Controls.Add(this.btnInvite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_Chat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Chat_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //进入会议室
        private void Join()
        {
            AgsConnection.CurrentAgsConnection.MsgGrabber.Add(new Jid(roomJid), new agsXMPP.Collections.BareJidComparer(), new MessageCB(MessageCallback), null);
            AgsConnection.CurrentAgsConnection.XmppCon.PresenceGrabber.Add(new Jid(roomJid), new agsXMPP.Collections.BareJidComparer(), new PresenceCB(PresenceCallback), null);
            // The nick is the user name, which the room was created under: the server loses a room whose
            // creator changes nick before opening it.
            this.myNick = AgsConnection.CurrentAgsConnection.UserName;
            Presence p = new Presence();
            Jid j = new Jid(roomJid);
            j.Resource = this.myNick;
            p.To = j;
            p.AddChild(new Muc());
            AgsConnection.CurrentAgsConnection.Send(p);
        }

        /// <summary>
        /// The room's owner (who created it) opens it, named after its Jid, so that the room list
        /// shows it.
        /// </summary>
        private void Configure()
        {
            IQ iq = new IQ(IqType.set);
            iq.To = new Jid(roomJid);
            Element query = new Element("query", null, "http://jabber.org/protocol/muc#owner");
            agsXMPP.protocol.x.data.Data form = new agsXMPP.protocol.x.data.Data(agsXMPP.protocol.x.data.XDataFormType.submit);
            string[,] fields = { { "FORM_TYPE", "http://jabber.org/protocol/muc#roomconfig" }, { "muc#roomconfig_roomname", new Jid(roomJid).User } };
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                agsXMPP.protocol.x.data.Field f = new agsXMPP.protocol.x.data.Field();
                f.Var = fields[i, 0];
                f.SetValue(fields[i, 1]);
                form.AddField(f);
            }
            query.AddChild(form);
            iq.AddChild(query);
            AgsConnection.CurrentAgsConnection.Send(iq);
        }

        private void MessageCallback(object sender, agsXMPP.protocol.client.Message msg, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MessageCB(MessageCallback), new object[] { sender, msg, data });
                return;
            }
            if (msg.Type == MessageType.groupchat && msg.Body != null && msg.From != null && !String.IsNullOrEmpty(msg.From.Resource))
            {
                this.txtMsg.AppendText("[" + DateTime.Now.ToString("HH:mm") + "] " + msg.From.Resource + " 说： " + msg.Body + "\r\n");
            }
        }

        private void PresenceCallback(object sender, Presence pres, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PresenceCB(PresenceCallback), new object[] { sender, pres, data });
                return;
            }
            if (pres.From == null || String.IsNullOrEmpty(pres.From.Resource))
                return;
            string nick = pres.From.Resource;
            switch (pres.Type)
            {
                case PresenceType.available:
                    Jid real = pres.MucUser != null && pres.MucUser.Item != null ? pres.MucUser.Item.Jid : null;
                    if (!this.lstUsers.Items.Contains(nick))
                    {
                        this.lstUsers.Items.Add(nick);
                        this.txtMsg.AppendText(nick + " 进入会议室\r\n");
                    }
                    this.dicUsers[nick] = real != null ? real.User : nick;
                    // Its own presence tells this client whether it owns the room.
                    if (!this.configured && real != null && real.ToString().ToLower() == AgsConnection.CurrentAgsConnection.MyJid.ToString().ToLower()
                        && pres.MucUser.Item.GetAttribute("affiliation") == "owner")
                    {
                        this.configured = true;
                        this.Configure();
                    }
                    break;
                case PresenceType.unavailable:
                    if (this.lstUsers.Items.Contains(nick))
                    {
                        this.lstUsers.Items.Remove(nick);
                        this.dicUsers.Remove(nick);
                        this.txtMsg.AppendText(nick + " 离开会议室\r\n");
                    }
                    break;
                case PresenceType.error:
                    this.txtMsg.AppendText("进入会议室失败\r\n");
                    break;
            }
        }

        //发送会议消息
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (this.txtSend.Text.Trim().Length > 0)
            {
                agsXMPP.protocol.client.Message message = new agsXMPP.protocol.client.Message();
                message.GenerateId();
                message.Type = MessageType.groupchat;
                message.To = new Jid(this.roomJid);
                message.Body = this.txtSend.Text.Trim();
                AgsConnection.CurrentAgsConnection.Send(message);
                this.txtSend.Text = "";
                this.txtSend.Focus();
            }
        }

        private void txtSend_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && e.Control == Util.CtrlEnter)
            {
                this.btnSend_Click(sender, e);
                e.SuppressKeyPress = true;
            }
        }

        //邀请同事
        private void btnInvite_Click(object sender, EventArgs e)
        {
            Frm_SendInvite frm = new Frm_SendInvite(this.roomName, this.isConference, new List<string>(this.dicUsers.Values));
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //退出会议室
        private void Frm_Chat_FormClosed(object sender, FormClosedEventArgs e)
        {
            Presence pres = new Presence();
            pres.To = new Jid(this.roomJid + "/" + this.myNick);
            pres.Type = PresenceType.unavailable;
            AgsConnection.CurrentAgsConnection.Send(pres);
            AgsConnection.CurrentAgsConnection.MsgGrabber.Remove(new Jid(this.roomJid));
            AgsConnection.CurrentAgsConnection.XmppCon.PresenceGrabber.Remove(new Jid(this.roomJid));
        }
    }
}
