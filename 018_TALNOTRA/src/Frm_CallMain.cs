using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TALNOTRA
{
    /// <summary>
    /// IP电话主窗体: holds the call panel (UserControlCall, its direct child) and answers what the
    /// panel asks of it: state messages, an incoming call, where the history window goes, contacts
    /// and hiding. A hidden window comes back from the tray icon, or by itself when a call comes in.
    /// </summary>
    public class Frm_CallMain : XtraForm
    {
        private UserControlCall userControlCall;
        private NotifyIcon notifyIcon;

        /// <summary>呼叫状态改变 (for a program that hosts the softphone)</summary>
        public event EventHandler<CallEventArgs> onCallResult;

        /// <summary>联系人操作: the number to add to the contacts, or null to open them.</summary>
        public event Action<string> onLinkManOperition;

        public Frm_CallMain()
        {
            this.userControlCall = new UserControlCall();
            this.userControlCall.Dock = DockStyle.Fill;
            this.notifyIcon = new NotifyIcon();
            this.notifyIcon.Icon = this.Icon;
            this.notifyIcon.Text = "IP电话";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new EventHandler(this.notifyIcon_DoubleClick);
            this.ClientSize = new Size(340, 305);
            this.Controls.Add(this.userControlCall);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_CallMain";
            this.Text = "IP电话";
            this.Load += new EventHandler(this.Frm_CallMain_Load);
            this.LocationChanged += new EventHandler(this.Frm_CallMain_LocationChanged);
            this.FormClosed += new FormClosedEventHandler(this.Frm_CallMain_FormClosed);
        }

        private void Frm_CallMain_Load(object sender, EventArgs e)
        {
            this.userControlCall.InitUserControlCall();
            // Without a server the settings are asked for first; saving them logs in.
            this.userControlCall.IsConfiged();
        }

        private void Frm_CallMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.notifyIcon.Dispose();
            // Logs out, shuts the SIP control down and disposes this window.
            this.userControlCall.UnitUserControlCall();
        }

        private void Frm_CallMain_LocationChanged(object sender, EventArgs e)
        {
            this.userControlCall.MoveWindow(GetPoint());
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            ShowWindow();
        }

        /// <summary>呼叫状态: shown on the tray icon and handed on.</summary>
        public void StartonCallResultEvent(CallEventArgs e)
        {
            this.notifyIcon.Text = e.Message.Length > 63 ? e.Message.Substring(0, 63) : e.Message;
            if (onCallResult != null)
            {
                onCallResult(this, e);
            }
        }

        /// <summary>有来电: the window comes to the front.</summary>
        public void ReceiveCallEvent(string num)
        {
            ShowWindow();
        }

        /// <summary>历史记录窗体的位置: beside this window, on its right.</summary>
        public Point GetPoint()
        {
            return new Point(this.Right, this.Top);
        }

        /// <summary>联系人: handed on to the program that hosts the softphone.</summary>
        public void LinkManOperitionEvent(string num)
        {
            if (onLinkManOperition != null)
            {
                onLinkManOperition(num);
            }
        }

        /// <summary>隐藏窗体 (to the tray)</summary>
        public void HideWindow()
        {
            this.Hide();
        }

        private void ShowWindow()
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }
    }
}
