/*
 * Base control for form fields: panelLeft fills the whole control and holds a subclass's field
 * controls, and Validate accepts every value unless a subclass overrides it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxdaVia.UserControl.FaqXData.Base
{
    /// <summary>
    /// 表单字段控件的基类: the field's controls go in panelLeft.
    /// </summary>
    public class XDataFieldControl : System.Windows.Forms.UserControl
    {
        protected Panel panelLeft;

        public XDataFieldControl()
        {
            this.panelLeft = new Panel();
            this.panelLeft.Dock = DockStyle.Fill;
            this.Controls.Add(this.panelLeft);
        }

        /// <summary>
        /// 标签文字按其宽度折行后所需的高度
        /// </summary>
        protected int GetTextHeight(Label label)
        {
            using (Graphics g = label.CreateGraphics())
            {
                // The text wraps at label.Width, and the float height is truncated before 2 is
                // added, so a measured 33.7 gives 35.
                return (int)g.MeasureString(label.Text, label.Font, label.Width).Height + 2;
            }
        }

        /// <summary>
        /// 字段的值是否有效
        /// </summary>
        public new virtual bool Validate()
        {
            return true;
        }
    }
}
