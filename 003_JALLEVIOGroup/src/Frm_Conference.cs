/*
 * Lets the user list, create and join multi-user chat rooms over the current XMPP connection. The
 * room list comes from a service discovery items query sent to the server's conference component.
 * The reply arrives in OnGetChatRooms, which keeps only rooms whose name ends with "_conference_"
 * plus ToolBox.GetService() and shows them with that suffix removed. The query runs once in the
 * constructor, again on the refresh button, and every 3 seconds from the timer. Join and create
 * buttons are gated by rights looked up for the current JID, and opening a room shows Frm_Chat and
 * closes this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxdaVia;
using agsXMPP;
using agsXMPP.protocol.x.muc;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.client;
using JALLEVIO.Login;
using Model;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace JALLEVIO.Group
{
    public class Frm_Conference : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnNewChat;
        private DevExpress.XtraEditors.SimpleButton btnJoinChat;
        private DevExpress.XtraEditors.SimpleButton btnRefurbish;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ListBoxControl lvGroups;
        private DevExpress.XtraEditors.TextEdit txtGroupId;
        /// <summary>
        /// Enabled in InitializeComponent with a 3000 ms interval, so the room list is re-queried
        /// every 3 seconds while the form is open.
        /// </summary>
        private System.Windows.Forms.Timer tmeRenovate;
        private System.Windows.Forms.ImageList imglstPicture;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        #region................构造函数...............
        //构造函数
        public Frm_Conference()
        {
            InitializeComponent();
            // Sends the first room query; the reply fills lvGroups later through OnGetChatRooms.
            GetGroupChats();
        }
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Conference));
            this.btnNewChat = new DevExpress.XtraEditors.SimpleButton();
            this.btnJoinChat = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefurbish = new DevExpress.XtraEditors.SimpleButton();
            this.imglstPicture = new System.Windows.Forms.ImageList(this.components);
            this.lvGroups = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtGroupId = new DevExpress.XtraEditors.TextEdit();
            this.tmeRenovate = new System.Windows.Forms.Timer(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lvGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNewChat
            // 
            this.btnNewChat.Image = ((System.Drawing.Image)(resources.GetObject("btnNewChat.Image")));
            this.btnNewChat.ImeMode = System.Windows.Forms.ImeMode.On;
            this.btnNewChat.Location = new System.Drawing.Point(181, 277);
            this.btnNewChat.Name = "btnNewChat";
            this.btnNewChat.Size = new System.Drawing.Size(69, 23);
            this.btnNewChat.TabIndex = 1;
            this.btnNewChat.Text = "新建(&N)";
            this.btnNewChat.Click += new System.EventHandler(this.btnNewChat_Click);
            // 
            // btnJoinChat
            // 
            this.btnJoinChat.Image = ((System.Drawing.Image)(resources.GetObject("btnJoinChat.Image")));
            this.btnJoinChat.ImeMode = System.Windows.Forms.ImeMode.On;
            this.btnJoinChat.Location = new System.Drawing.Point(12, 239);
            this.btnJoinChat.Name = "btnJoinChat";
            this.btnJoinChat.Size = new System.Drawing.Size(163, 23);
            this.btnJoinChat.TabIndex = 3;
            this.btnJoinChat.Text = "加入会议室(&A)";
            this.btnJoinChat.Click += new System.EventHandler(this.btnJoinChat_Click);
            // 
            // btnRefurbish
            // 
            this.btnRefurbish.ImageIndex = 0;
            this.btnRefurbish.ImageList = this.imglstPicture;
            this.btnRefurbish.ImeMode = System.Windows.Forms.ImeMode.On;
            this.btnRefurbish.Location = new System.Drawing.Point(181, 239);
            this.btnRefurbish.Name = "btnRefurbish";
            this.btnRefurbish.Size = new System.Drawing.Size(69, 23);
            this.btnRefurbish.TabIndex = 4;
            this.btnRefurbish.Text = "刷新(&E)";
            this.btnRefurbish.Click += new System.EventHandler(this.btnRefurbish_Click);
            // 
            // imglstPicture
            // 
            this.imglstPicture.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstPicture.ImageStream")));
            this.imglstPicture.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstPicture.Images.SetKeyName(0, "20070311141408710.gif");
            this.imglstPicture.Images.SetKeyName(1, "(11,20).png");
            this.imglstPicture.Images.SetKeyName(2, "(11,48).png");
            this.imglstPicture.Images.SetKeyName(3, "(15,20).png");
            // 
            // lvGroups
            // 
            this.lvGroups.CausesValidation = false;
            this.lvGroups.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.lvGroups.ImeMode = System.Windows.Forms.ImeMode.On;
            this.lvGroups.Location = new System.Drawing.Point(13, 37);
            this.lvGroups.Name = "lvGroups";
            this.lvGroups.Size = new System.Drawing.Size(237, 198);
            this.lvGroups.TabIndex = 2;
            this.lvGroups.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGroups_MouseDoubleClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.labelControl1.Location = new System.Drawing.Point(13, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(108, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "当前已存在的会议室";
            // 
            // txtGroupId
            // 
            this.txtGroupId.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtGroupId.Location = new System.Drawing.Point(83, 279);
            this.txtGroupId.Name = "txtGroupId";
            this.txtGroupId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGroupId.Properties.Appearance.Options.UseFont = true;
            this.txtGroupId.Size = new System.Drawing.Size(92, 21);
            this.txtGroupId.TabIndex = 0;
            this.txtGroupId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGroupId_KeyPress);
            this.txtGroupId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGroupId_KeyDown);
            // 
            // tmeRenovate
            // 
            this.tmeRenovate.Enabled = true;
            this.tmeRenovate.Interval = 3000;
            this.tmeRenovate.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.labelControl2.Location = new System.Drawing.Point(13, 282);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(64, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "会议室名称:";
            // 
            // Frm_Conference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 308);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtGroupId);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lvGroups);
            this.Controls.Add(this.btnRefurbish);
            this.Controls.Add(this.btnJoinChat);
            this.Controls.Add(this.btnNewChat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_Conference";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会议室管理";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_Conference_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupId.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region ...............会议室操作............
        //创建一个会议
        private bool CreateGroupChat(string GroupName)
        {
            try
            {
                // Returns false without sending anything when the connection is disconnected; any
                // exception also yields false.
                if (AgsConnection.CurrentAgsConnection.XmppCon.XmppConnectionState == XmppConnectionState.Disconnected)
                    return false;
                //创建会议Manager
                MucManager manager = new MucManager(AgsConnection.CurrentAgsConnection.XmppCon);
                //这是一个会议
                GroupName = GroupName + "_conference_" + ToolBox.GetService() + "@" + ToolBox.GeGourpChatRoomServer();
                // The room JID is the typed name plus "_conference_" plus ToolBox.GetService() at
                // the chat room server. For example, with GetService returning "a", the name "x"
                // becomes "x_conference_a@…", which carries the same suffix OnGetChatRooms strips
                // when listing.
                manager.CreateReservedRoom(new Jid(GroupName));
                return true;
            }
            catch
            {

            }
            return false;

        }

        //查询聊天室
        private void GetGroupChats()
        {
            try
            {
                if (AgsConnection.CurrentAgsConnection.XmppCon.XmppConnectionState == XmppConnectionState.Disconnected)
                    return;
                // Asks the conference component of the current server for its items, with
                // OnGetChatRooms as the reply callback; exceptions are swallowed, so a failed poll
                // leaves the list as it was.
                DiscoItemsIq discoIq = new DiscoItemsIq(IqType.get);
                discoIq.To = new Jid("conference." + AgsConnection.CurrentAgsConnection.Server);
                AgsConnection.CurrentAgsConnection.SendIQGrabber(discoIq, new IqCB(OnGetChatRooms), null);
            }
            catch
            {



            }
        }

        private void OnGetChatRooms(object sender, IQ iq, object data)
        {
            // The IQ callback can arrive off the UI thread, so it re-posts itself with BeginInvoke
            // and the list and button changes happen on the form's thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IqCB(OnGetChatRooms), sender, iq, data);
                return;
            }
            try
            {
                DiscoItems disco = iq.Query as DiscoItems;
                if (disco == null)
                    return;

                DiscoItem[] items = disco.GetDiscoItems();

                // Cleared before refilling so each reply replaces the whole list; an exception
                // partway through the loop is swallowed and leaves a partial list.
                this.lvGroups.Items.Clear();

                string temp = null;
                string group = null;
                foreach (DiscoItem item in items)
                {
                    temp = item.Name.ToString().Trim();
                    group = "_conference_" + ToolBox.GetService();
                    if (temp.IndexOf(group) != -1)
                    {
                        // Keeps only names that end with the suffix. With suffix "_conference_a",
                        // the name "x_conference_a" gives "x", while "x_conference_a2" contains
                        // the suffix but fails this test and is skipped.
                        if (temp.Substring(temp.Length - group.Length, group.Length) == group)
                        {
                            this.lvGroups.Items.Add(temp.Substring(0, temp.Length - group.Length));
                            // Looks up rights again for each listed room; it can only enable
                            // btnJoinChat, so the button stays disabled until at least one room is
                            // listed.
                            this.HaveJoin();
                        }

                    }
                }


            }
            catch
            { }

        }

        //查找窗体
        private Form FindExistsForm(string frmName, string frmText)
        {
            // Scans every open form and returns the last one whose Name and caption both match, or
            // null.
            try
            {
                Form frm = null;
                Form frmexists = null;
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    frmexists = Application.OpenForms[i];
                    if (frmexists.Name.Equals(frmName) && frmexists.Text == frmText)
                        frm = frmexists;
                }
                return frm;
            }
            catch 
            {
                return null;
            }
        }

        #endregion

        #region ................控件事件..............

        //创建输入框
        private void txtGroupId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter creates a room only when btnNewChat is enabled by rights; the key press is
                // suppressed either way.
                if (this.btnNewChat.Enabled)
                    this.btnNewChat_Click(sender, e);
                e.SuppressKeyPress = true;
            }
        }

        //按刷新按钮刷新
        private void btnRefurbish_Click(object sender, EventArgs e)
        {
            this.GetGroupChats();
        }

        //创建event
        private void btnNewChat_Click(object sender, EventArgs e)
        {
            if (this.txtGroupId.Text.Length > 0)
            {
                try
                {
                    string s = this.txtGroupId.Text;
                    if (s.Length == 0)
                        return;
                    // A room counts as already created when a Frm_Chat with caption "<name> 会议室"
                    // is open in this process.
                    if (FindExistsForm("Frm_Chat", this.txtGroupId.Text.Trim() + " 会议室") != null)
                    {
                        MessageBox.Show("此会议室已经被创建，请输入另一个会议室名称!");
                        return;
                    }
                    CreateGroupChat(s);
                    // The third argument is true on this create path and false on the join path.
                    Frm_Chat chat = new Frm_Chat(s, true, true);
                    chat.Show();
                    this.Close();
                }
                catch
                {
                }
            }
            else
            {
                this.MessageBox_Show("请输入要创建的会议室名称", true);
            }
        }

        //按钮加入会议事件
        private void btnJoinChat_Click(object sender, EventArgs e)
        {
            if (this.lvGroups.Items.Count > 0 && this.lvGroups.SelectedIndex != -1)
            {
                if (this.lvGroups.SelectedItems != null)
                {
                    // Uses the first selected index; if a window for that room is already open,
                    // the click returns silently instead of opening a second one.
                    string s = this.lvGroups.Items[this.lvGroups.SelectedIndices[0]].ToString().Trim();
                    if (FindExistsForm("Frm_Chat", s + " 会议室") != null)
                        return;
                    Frm_Chat chat = new Frm_Chat(s, true, false);
                    chat.Show();
                    this.Close();
                }
            }
        }
        //会议列表双击进入会议室
        private void lvGroups_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click joins only when the button is enabled, so the rights and empty-list
            // rules apply here too.
            if (this.btnJoinChat.Enabled)
                this.btnJoinChat_Click(null, null);
        }

        //定时刷新会议列表
        private void timer_Tick(object sender, EventArgs e)
        {
            this.GetGroupChats();
        }

        private void txtGroupId_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        #endregion

        #region  .................其他................
        //弹出信息
        private void MessageBox_Show(string str)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(UserLookAndFeel.Default, str, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void MessageBox_Show(string str, bool flag)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(UserLookAndFeel.Default, str);
        }
        #endregion

        private void Frm_Conference_Load(object sender, EventArgs e)
        {
            // Join starts disabled and is enabled only by HaveJoin once rooms are listed; users
            // with Role.WSMR skip SetRights, so their create button keeps its designer state.
            this.btnJoinChat.Enabled = false;
            Agent user = IxdaVia.Util.MyUser;
            if (user != null && user.Role != Role.WSMR)
                this.SetRights();
        }

        //设置权限按钮
        private void SetRights()
        {
            DataHandler.Handler.RightsOperation rights = new DataHandler.Handler.RightsOperation();
            rights.GetRight(((agsXMPP.Jid)IxdaVia.AgsConnection.CurrentAgsConnection.MyJid).ToString());
            // If the join right is missing, both buttons are disabled, but the create check that
            // follows runs on its own and re-enables btnNewChat when the create right is present.
            if (!rights.HaveJoinMeeting())
            {
                this.btnJoinChat.Enabled = false;
                this.btnNewChat.Enabled = false;
            }
            if (!rights.HaveCreateMeeting())
            {
                this.btnNewChat.Enabled = false;
            }
            else
            {
                this.btnNewChat.Enabled = true;
            }
        }

        //有权限加入会议
        private void HaveJoin()
        {
            DataHandler.Handler.RightsOperation rights = new DataHandler.Handler.RightsOperation();
            rights.GetRight(((agsXMPP.Jid)IxdaVia.AgsConnection.CurrentAgsConnection.MyJid).ToString());
            if (rights.HaveJoinMeeting())
            {
                this.btnJoinChat.Enabled = true;
            }
        }
    }
  
}
