/*
 * Builds a small picker of the faces available for the kind of chat a jid belongs to. Each face
 * with at least one code becomes a clickable box holding its image, with its first code stored in
 * Tag. A click raises onClickPic with that code and closes the window. The window also closes when
 * it loses focus. Every close, however it happens, raises onCloseed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using agsXMPP;
using DevExpress.XtraEditors;
using IxdaVia;
using Model;

namespace JALLEVIO.Chat.ChatFace
{
    /// <summary>
    /// The faces offered for a chat with a contact (those of its kind of chat, FaceOperation):
    /// a click on one hands its first code to onClickPic and closes the window.
    /// </summary>
    public class Frm_Face : XtraForm
    {
        public delegate void ClickPicHander(string code);
        public delegate void CloseHander();

        /// <summary>
        /// Raised with the code stored in the clicked box's Tag.
        /// </summary>
        public event ClickPicHander onClickPic;
        /// <summary>
        /// Raised from OnFormClosed, so it also fires after a pick or a loss of focus.
        /// </summary>
        public event CloseHander onCloseed;

        private readonly FlowLayoutPanel flpFaces = new FlowLayoutPanel();

        public Frm_Face(Jid jid)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Text = "表情";
            ClientSize = new Size(240, 120);
            flpFaces.Dock = DockStyle.Fill;
            flpFaces.AutoScroll = true;
            Controls.Add(flpFaces);
            foreach (Face face in new FaceOperation().GetFaceByJid(jid))
            {
                // A face with no codes could not be inserted, so it gets no box.
                if (face.Code == null || face.Code.Count == 0)
                {
                    continue;
                }
                PictureBox pic = new PictureBox();
                pic.Size = new Size(28, 28);
                pic.SizeMode = PictureBoxSizeMode.CenterImage;
                pic.BorderStyle = BorderStyle.FixedSingle;
                pic.Cursor = Cursors.Hand;
                // If the file is missing, the box stays blank but can still be clicked to insert
                // the code.
                if (File.Exists(Util.AppPath + face.FileName))
                {
                    pic.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Util.AppPath + face.FileName)));
                }
                // Only the first code is ever handed on; any other codes of the face are unused
                // here.
                pic.Tag = face.Code[0];
                new ToolTip().SetToolTip(pic, face.Name + " " + face.Code[0]);
                pic.Click += new EventHandler(pic_Click);
                flpFaces.Controls.Add(pic);
            }
            // Losing focus closes the picker, so it behaves like a drop-down.
            Deactivate += delegate { Close(); };
        }

        private void pic_Click(object sender, EventArgs e)
        {
            if (onClickPic != null)
            {
                onClickPic((string)((Control)sender).Tag);
            }
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (onCloseed != null)
            {
                onCloseed();
            }
        }
    }
}
