/*
 * Implements a single-choice form field as a labelled drop-down list placed in the panel supplied
 * by the XDataFieldControl base. Options are added as XDataListItem entries that pair a label with
 * a value, and Value selects or reports an entry by its value. A resize handler lays the label out
 * in the left third and the drop-down in the rest, then grows the control to fit both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxdaVia.UserControl.FaqXData
{
    /// <summary>
    ///  表單類型(list-sinle):用戶可以從一組不會中選擇一個值，這是一個常見的有mutiple="false"的list-single傳遞實現
    ///  此處要求生成的控制項，繼承至XDataFieldControl
    /// </summary>
    public class XDataListSingle : IxdaVia.UserControl.FaqXData.Base.XDataFieldControl 
    {
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.ComboBox comboBox;
        private System.ComponentModel.Container components = null;

        public XDataListSingle()
        {
            // InitializeComponent is empty, so the child controls are all created by hand below.
            // They must exist before Text or Value is touched.
            this.InitializeComponent();

            //
            // label
            //
            this.label = new System.Windows.Forms.Label();
            this.comboBox = new System.Windows.Forms.ComboBox();
            // Layout is suspended while the children are added and resumed without a forced layout
            // pass. Positions and sizes come later from XDataListSingle_Resize.
            this.SuspendLayout();

            this.label.TextAlign = ContentAlignment.MiddleRight;
            this.label.BackColor = Color.Transparent;

            // DropDownList prevents free typing, so any selection is one of the XDataListItem
            // objects added by AddValue, which the Value getter casts back.
            this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            // Both children go into the base class's panelLeft. The resize handler sizes them from
            // that parent's width.
            this.panelLeft.Controls.Add(this.comboBox);
            this.panelLeft.Controls.Add(this.label);
            this.Resize += new EventHandler(XDataListSingle_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 銷毀組價物件
        /// </summary>
        /// <param name="disposing">Boole型物件</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            
        }

        /// <summary>
        /// 標籤文字屬性
        /// </summary>
        public override string Text
        {
            // Text is redirected to the label, so assigning the control's Text sets the field
            // caption rather than the control's own text.
            get
            {
                return this.label.Text;
            }
            set
            {
                this.label.Text = value;
            }
        }

        /// <summary>
        /// 組價值，先判斷它的值是否存在，然後選擇它
        /// 它可能是一個"藍色","紅色","綠色"中的一個，選出來
        /// </summary>
        public string Value
        {
            get
            {
                XDataListItem item = (XDataListItem)this.comboBox.SelectedItem;
                // SelectedItem is null when the list is empty or nothing has been chosen yet.
                if (item == null)
                {
                    return null;
                }
                return item.Value;
            }
            set
            {
                // Matches on the value, not the label, and the first equal entry becomes selected.
                // When nothing matches, the current selection stays as it was, so setting Value
                // before AddValue has filled the list has no effect.
                for (int i = 0; i < this.comboBox.Items.Count; i++)
                {
                    XDataListItem item = this.comboBox.Items[i] as XDataListItem;
                    
                    if(item.Value==value)
                    {
                        this.comboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 創建組件，存入組件資料集合中
        /// </summary>
        /// <param name="val">值</param>
        /// <param name="label">顯示名</param>
        public void AddValue(string val, string label)
        {
            // XDataListItem takes the label first and the value second, the reverse of this
            // method's parameter order.
            XDataListItem item = new XDataListItem(label, val);
            this.comboBox.Items.Add(item);
        }

        /// <summary>
        /// 重寫的，打勾將輸入的內容反映到表單類,一定要寫
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            // Returns true in every case, including when nothing is selected; DropDownList already
            // restricts any choice to the offered values.
            return true;
        }

        /// <summary>
        /// 組件大小重定義，比如Label，Combobox等的控制項文字重定義編排
        /// </summary>
        /// <param name="sender">物體</param>
        /// <param name="e">系統事件</param>
        private void XDataListSingle_Resize(object sender, EventArgs e)
        {
            //這裡Label的寬度始終有父對象決定
            this.label.Location = new Point(0, 0);
            // The label takes a third of the parent's width. For example, a 300-pixel panel gives
            // a 100-pixel label and leaves 200 pixels for the drop-down.
            this.label.Width = this.label.Parent.Width / 3;
            // The label takes the taller of its text height and the drop-down's height, so wrapped
            // caption text is not clipped and both controls line up at the top.
            int size = base.GetTextHeight(this.label);
            if (size > this.comboBox.Height)
            {
                this.label.Height = size;
            }
            else
            {
                this.label.Height = this.comboBox.Height;
            }
            this.comboBox.Location = new Point(this.label.Width, 0);

            //這裡ComboBox的寬度始終有父對象決定
            this.comboBox.Width = this.comboBox.Parent.Width - this.label.Width;
            
            
            // The control is made 6 pixels taller than its tallest child. With a 21-pixel
            // drop-down and a one-line caption, the field becomes 27 pixels high.
            this.Height = Math.Max(this.label.Height, this.comboBox.Height) + 6;
        }
    }
}
