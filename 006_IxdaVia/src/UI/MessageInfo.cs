using System;
using System.Drawing;
using System.Windows.Forms;
using agsXMPP;

namespace IxdaVia.UI
{
    /// <summary>
    /// 右下角的消息提示框: shows a title, a text and a picture for some seconds; a click on it
    /// raises onClientInfo with the jid and the kind of notice.
    /// </summary>
    public class MessageInfo : Form
    {
        public delegate void MyEventHandler(MessageInfo msgInfo, Jid jid, RemindType remindType);

        /// <summary>
        /// 点击提示框
        /// </summary>
        public event MyEventHandler onClientInfo;

        private readonly Label lblTitle = new Label();
        private readonly Label lblContent = new Label();
        private readonly PictureBox picImage = new PictureBox();
        private readonly Timer timerClose = new Timer();
        private Jid m_Jid;
        private RemindType m_RemindType;

        public MessageInfo(string title, string content, Image image, int displayTime, Jid jid, RemindType remindType)
        {
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new Size(260, 150);
            this.BackColor = Color.AliceBlue;

            picImage.SetBounds(8, 8, 48, 48);
            picImage.SizeMode = PictureBoxSizeMode.Zoom;
            lblTitle.SetBounds(64, 8, 180, 20);
            lblTitle.Font = new Font(this.Font, FontStyle.Bold);
            lblContent.SetBounds(64, 32, 180, 80);
            lblContent.Cursor = Cursors.Hand;
            this.Controls.AddRange(new Control[] { picImage, lblTitle, lblContent });
            lblContent.Click += new EventHandler(Content_Click);
            picImage.Click += new EventHandler(Content_Click);

            timerClose.Interval = Math.Max(1, displayTime) * 1000;
            timerClose.Tick += delegate { this.Close(); };
            SetContent(title, content, image, jid, remindType);
        }

        public MessageInfo(string title, string content, Jid jid, RemindType remindType)
            : this(title, content, null, 5, jid, remindType)
        {
        }

        /// <summary>
        /// 链接到最近窗口的左侧
        /// </summary>
        public bool IsLinkWindow { get; set; }

        /// <summary>
        /// 更新提示内容，并重新计时
        /// </summary>
        public void SetContent(string title, string content, Image image, Jid jid, RemindType remindType)
        {
            this.Text = title;
            lblTitle.Text = title;
            lblContent.Text = content;
            picImage.Image = image;
            m_Jid = jid;
            m_RemindType = remindType;
            timerClose.Stop();
            timerClose.Start();
        }

        protected override void OnLoad(EventArgs e)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timerClose.Stop();
            Util.IsOpenWindow = false;
            base.OnFormClosed(e);
        }

        private void Content_Click(object sender, EventArgs e)
        {
            if (onClientInfo != null)
                onClientInfo(this, m_Jid, m_RemindType);
            this.Close();
        }
    }
}
