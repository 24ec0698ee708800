/*
 * Shows a fixed-size dialog with one memo box holding a message template's text, titled for adding
 * or changing by the EditType it is given. The constructor only keeps the dictionary control, edit
 * type and class id. Nothing is sent until OK, which rejects blank text, passes the trimmed text
 * back through UpdateMsg and closes. Cancel closes without calling back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CyteVia.UserControl;

namespace CyteVia.UI
{
    /// <summary>
    /// 添加/修改短信模板: the text of a template of a class; OK hands it back to the library
    /// through UpdateMsg.
    /// </summary>
    public class AddNewMsg : XtraForm
    {
        /// <summary>
        /// Receiver of the result: OK calls its UpdateMsg with the edit type and class id kept
        /// below, unchanged.
        /// </summary>
        private UserControl_MsgDictionary m_Dictionary;
        private UserControl_MsgDictionary.EditType m_Type;
        private string m_ClassId;
        private MemoEdit txtMsg = new MemoEdit();
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        public AddNewMsg(UserControl_MsgDictionary dictionary, UserControl_MsgDictionary.EditType type, string classId, string text)
        {
            m_Dictionary = dictionary;
            m_Type = type;
            m_ClassId = classId;
            // Any type other than New gets the change title.
            this.Text = type == UserControl_MsgDictionary.EditType.New ? "添加短信" : "修改短信";
            this.ClientSize = new Size(320, 170);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            txtMsg.Location = new Point(10, 10);
            txtMsg.Size = new Size(300, 115);
            txtMsg.Text = text;
            btnOK.Text = "确定(&S)";
            btnOK.Location = new Point(150, 135);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "取消(&C)";
            btnCancel.Location = new Point(235, 135);
            btnCancel.Click += delegate { this.Close(); };
            this.Controls.AddRange(new Control[] { txtMsg, btnOK, btnCancel });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty, so the dialog stays open with a warning and
            // UpdateMsg is not called.
            if (txtMsg.Text.Trim() == "")
            {
                MessageBox.Show("短信内容不能为空！", "八佰通", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The text is trimmed again here, so leading and trailing spaces never reach the
            // dictionary. Close runs only after UpdateMsg returns.
            m_Dictionary.UpdateMsg(txtMsg.Text.Trim(), m_Type, m_ClassId);
            this.Close();
        }
    }
}
