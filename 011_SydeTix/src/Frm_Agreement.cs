/*
 * Shows the text of Agreement.txt from the application path in a read-only memo that fills the
 * form, with an OK button docked below. If the file is missing, the memo stays empty.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxdaVia;

namespace SydeTix
{
    /// <summary>
    /// 服务协议：只读显示程序目录下 Agreement.txt 的协议文本
    /// </summary>
    public class Frm_Agreement : XtraForm
    {
        public Frm_Agreement()
        {
            string file = Util.AppPath + "Agreement.txt";
            MemoEdit memoAgreement = new MemoEdit { Name = "memoAgreement", Dock = DockStyle.Fill };
            memoAgreement.Properties.ReadOnly = true;
            memoAgreement.Text = File.Exists(file) ? File.ReadAllText(file) : "";
            SimpleButton btnOk = new SimpleButton { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(memoAgreement);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            // Focus starts on the button so Enter closes the dialog at once instead of going into
            // the text.
            ActiveControl = btnOk;
            ClientSize = new Size(480, 360);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "服务协议";
        }
    }
}
