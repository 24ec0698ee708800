/*
 * Runs the screenshot cut. The form covers the first screen with a picture of it, and the left
 * button drags out a red rectangle. On release, that part of the picture is copied into a new
 * bitmap and handed to the chat pane. Esc, the right button or any other kind of closing hands
 * back null instead. Finish makes sure the pane is told exactly once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALLEVIO.Chat
{
    /// <summary>
    /// The screenshot cutter: shown full screen over a picture of the screen (BackgroundImage),
    /// the area dragged with the left button is handed to the chat pane (setImage); Esc or the
    /// right button hands nothing back.
    /// </summary>
    public class Frm_CutScreen : Form
    {
        private readonly UcChatTool _chatTool;
        private Point _start;
        /// <summary>
        /// This is the selected area in form coordinates, kept normalised so Width and Height are
        /// never negative.
        /// </summary>
        private Rectangle _area = Rectangle.Empty;
        private bool _dragging;
        /// <summary>
        /// Set by the first Finish call; it stops the OnFormClosed that Close triggers from calling
        /// setImage a second time.
        /// </summary>
        private bool _done;

        public Frm_CutScreen(UcChatTool chatTool)
        {
            _chatTool = chatTool;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            // Covers AllScreens[0] only; a drag cannot reach any other monitor.
            Bounds = Screen.AllScreens[0].Bounds;
            TopMost = true;
            ShowInTaskbar = false;
            Cursor = Cursors.Cross;
            DoubleBuffered = true;
            // KeyPreview lets Esc reach OnKeyDown whichever control has focus.
            KeyPreview = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right)
            {
                Finish(null);
                return;
            }
            _start = e.Location;
            _dragging = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging)
            {
                // Min and max normalise the drag in any direction: a start at (100,80) and a point
                // at (40,120) give LTRB 40,80,100,120, an area of 60 by 40.
                _area = Rectangle.FromLTRB(Math.Min(_start.X, e.X), Math.Min(_start.Y, e.Y), Math.Max(_start.X, e.X), Math.Max(_start.Y, e.Y));
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!_dragging)
            {
                return;
            }
            // Runs the move logic once more so the release point is part of the area.
            OnMouseMove(e);
            _dragging = false;
            // A plain click gives an empty area: nothing is handed back and the form stays open
            // for another try.
            if (_area.Width > 0 && _area.Height > 0 && BackgroundImage != null)
            {
                Bitmap cut = new Bitmap(_area.Width, _area.Height);
                using (Graphics g = Graphics.FromImage(cut))
                {
                    // The area is read from the background picture as pixels, which assumes its
                    // pixels match the form's coordinates.
                    g.DrawImage(BackgroundImage, new Rectangle(0, 0, cut.Width, cut.Height), _area, GraphicsUnit.Pixel);
                }
                Finish(cut);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                Finish(null);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_area.Width > 0 && _area.Height > 0)
            {
                e.Graphics.DrawRectangle(Pens.Red, _area);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Covers every other way of closing (for example Alt+F4), which hands back null; after
            // a normal Finish the _done guard makes this a no-op.
            Finish(null);
        }

        private void Finish(Image image)
        {
            if (_done)
            {
                return;
            }
            _done = true;
            _chatTool.setImage(image);
            Close();
        }
    }
}
