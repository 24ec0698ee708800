/*
 * Shows an incoming XMPP room invitation and lets the user accept it or decline it with a reason.
 * The constructor takes the room name, the inviter's JID and the invitation text, then derives the
 * room JID, a display name for the inviter and the room, and whether the room is a conference or a
 * cooperate room. Accepting opens a Frm_Chat window for the room unless one with the matching
 * title is already open. Declining sends a MUC decline to the inviter. m_IIFSended records that
 * one of these was done, and FormClosing sends a decline when it was not, so closing the window
 * any other way also declines.
 */
using System;
using System.Windows.Forms;

using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.client;
using IxdaVia;
using agsXMPP.protocol.x.muc;


namespace JALLEVIO.Group
{
    public partial class Frm_BackInvite : DevExpress.XtraEditors.XtraForm
    {
        string m_RoomName;   //会议室名称
        string m_RoomId;  //会议室JID
        agsXMPP.Jid m_Fromid; //邀请者
        bool Is_Conference;   //是否是会议室
        bool m_IIFSended;     //邀请是否已处理

        public Frm_BackInvite(string roomname,string fromid,string info)
        {
            InitializeComponent();

            this.m_RoomName = roomname; 
            this.m_IIFSended = false;
            string sResource = string.Empty;
            // roomname is expected to already carry its type and service suffix; only the group
            // chat server is appended here.
            this.m_RoomId = roomname + "@" + JALLEVIO.Login.ToolBox.GeGourpChatRoomServer();//会议室JID
            this.m_Fromid = new agsXMPP.Jid(fromid);

            sResource = "_" + JALLEVIO.Login.ToolBox.GetService();

            // Cuts the trailing "_" plus service suffix off the inviter's user part by length
            // alone, without checking that the suffix is really there; with service "svc",
            // "alice_svc" shows as "alice".
            this.txtMan.Text = this.m_Fromid.User.Substring(0, m_Fromid.User.Length - sResource.Length);
            this.txtExplain.Text = info;

            // Is_Conference starts false, so a room with neither marker is handled as a cooperate
            // room on accept.
            if (roomname.IndexOf("_conference_") != -1)
            {
                this.Is_Conference = true;

                //会议名称
                sResource = "_conference_" + JALLEVIO.Login.ToolBox.GetService();
                // The suffix is only stripped when the name is longer than it; otherwise
                // m_RoomName keeps the full room name.
                if (roomname.Length > sResource.Length)
                {
                    this.m_RoomName = roomname.Substring(0, roomname.Length - sResource.Length);
                }

                this.Text = this.m_RoomName + " 会议邀请";
            }
            // This test runs after the conference test, so a name containing both markers ends up
            // as a cooperate room.
            if (roomname.IndexOf("cooperate") != -1)
            {
                this.Is_Conference = false;
                
                //会议名称
                sResource = "_cooperate_" + JALLEVIO.Login.ToolBox.GetService();
                if (roomname.Length > sResource.Length)
                {
                    this.m_RoomName = roomname.Substring(0, roomname.Length - sResource.Length);
                }


                this.Text = this.m_RoomName + " 协同邀请";
            }

            
        }

        #region 判断指定的窗体是否已经打开
        /// <summary>
        /// 判断指定的窗体是否已经打开
        /// </summary>
        /// <param name="frmName">指定窗体类名</param>
        /// <param name="frmText">指定窗体标题(无标题可以为空)</param>
        /// <returns>true/false</returns>
        private Form FindExistsForm(string frmName, string frmText)
        {
            try
            {
                Form fm = null;
                Form fm2 = null;

                // Returns the last open form whose Name and Text both match; any exception while
                // scanning yields null.
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    fm2 = Application.OpenForms[i];
                    if (fm2.Name.Equals(frmName) && fm2.Text == frmText)
                    {
                        fm = fm2;
                    }
                }

                return fm;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region 发送拒绝邀请
        private void btnRefuse_Click(object sender, EventArgs e)
        {
            // An empty reason or a single space is sent as "无".
            MucManager m_MucManager = new MucManager(AgsConnection.CurrentAgsConnection.XmppCon);
            string Whys = this.txtWhysText.Text.ToString();
            if (Whys.Equals("") || Whys.Equals(" "))
            {
                Whys = "无";
            }
            m_MucManager.Decline(m_Fromid, new agsXMPP.Jid(m_RoomId), Whys);
            // Set before Close so that FormClosing does not send a second decline.
            this.m_IIFSended = true;

            this.Close();
        }

        private void Frm_BackInvite_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close without a prior accept or decline, such as the window's close button,
            // sends a decline with the current reason text.
            if (null != m_IIFSended && false == m_IIFSended)
            {
                btnRefuse_Click(null, null); //发送拒绝邀请
            }
        }
        #endregion

        #region 接受邀请
        private void btnAccept_Click(object sender, EventArgs e)
        {
            MucManager m_MucManager = new MucManager(AgsConnection.CurrentAgsConnection.XmppCon);

            if (Is_Conference)
            {
                // The window title checked here must match the title Frm_Chat gives its room; if
                // it does, a second chat window for the same room is not opened.
                if (FindExistsForm("Frm_Chat", m_RoomName + " 会议室") == null)
                {
                    agsXMPP.Jid MJid = new agsXMPP.Jid(m_RoomId);
                    Frm_Chat frmChat = new Frm_Chat(m_RoomName, true, false);
                    frmChat.Show();
                }
                else
                {
                    MessageBox_Show("您已在这个会议室中", true);
                }
            }
            else
            {
                if (FindExistsForm("Frm_Chat", m_RoomName + " 协同") == null)
                {
                    agsXMPP.Jid MJid = new agsXMPP.Jid(m_RoomId);
                    Frm_Chat frmChat = new Frm_Chat(m_RoomName, false, false);
                    frmChat.Show();
                }
                else
                {
                    MessageBox_Show("您已在这个会议室中", true);
                }
            }

            // Marking the invitation handled stops FormClosing from declining it.
            this.m_IIFSended = true;
            this.Close();


        }
        #endregion

        private void txtWhysText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnRefuse_Click(sender, e);
                // Stops the Enter key from being passed on to the text box after the decline has
                // been sent.
                e.SuppressKeyPress = true;   //不显示回车
            }
        }

        /// <summary>
        /// 提示对话框
        /// </summary>
        /// <param name="str">提示信息</param>
        private void MessageBox_Show(string str, bool flag)
        {
            // flag is not read; the message box uses the default DevExpress look and feel so it
            // matches the application's skin.
            DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, str);
        }
    }
}
