using System.Drawing;
using System.Windows.Forms;

namespace JALLEVIO.Chat
{
    /// <summary>The colours the input box's text and its background are set with.</summary>
    public enum RtfColor { Black, Maroon, Green, Olive, Navy, Purple, Teal, Gray, Silver, Red, Lime, Yellow, Blue, Fuchsia, Aqua, White }

    /// <summary>
    /// The chat pane's input box: a RichTextBox that can also hold one picture (a screenshot to
    /// send). The picture is shown inside the box until the box is cleared.
    /// </summary>
    public class ExRichTextBox : RichTextBox
    {
        private readonly PictureBox _picture = new PictureBox();

        public ExRichTextBox()
        {
            _picture.SizeMode = PictureBoxSizeMode.Zoom;
            _picture.Dock = DockStyle.Fill;
            _picture.Visible = false;
            Controls.Add(_picture);
        }

        private RtfColor _textColor = RtfColor.Black;
        private RtfColor _highlightColor = RtfColor.White;

        public RtfColor TextColor
        {
            get { return _textColor; }
            set { _textColor = value; ForeColor = Color.FromName(value.ToString()); }
        }

        public RtfColor HiglightColor
        {
            get { return _highlightColor; }
            set { _highlightColor = value; BackColor = Color.FromName(value.ToString()); }
        }

        public bool IsContainsImage()
        {
            return _picture.Image != null;
        }

        public void InsertImage(Image image)
        {
            _picture.Image = image;
            _picture.Visible = true;
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Emptying the box (Clear sets Text to "") drops the picture too.
                if (string.IsNullOrEmpty(value))
                {
                    _picture.Image = null;
                    _picture.Visible = false;
                }
                base.Text = value;
            }
        }
    }
}
