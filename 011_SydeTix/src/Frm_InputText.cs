/*
 * Lays out the prompt label, text box and OK button in code. Only the OK click copies the typed
 * text into the public field and sets DialogResult to OK, so closing the window any other way
 * leaves text empty and the result not OK.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SydeTix
{
    /// <summary>Asks for one line of text under a prompt; the text typed is in text (empty when cancelled).</summary>
    public class Frm_InputText : XtraForm
    {
        public string text = string.Empty;

        public Frm_InputText(string prompt)
        {
            Text = "输入";
            ClientSize = new Size(300, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Label lblPrompt = new Label();
            lblPrompt.SetBounds(10, 8, 280, 18);
            lblPrompt.Text = prompt;
            TextBox txtInput = new TextBox();
            txtInput.SetBounds(10, 30, 280, 22);
            Button btnOK = new Button();
            btnOK.SetBounds(210, 58, 80, 25);
            btnOK.Text = "确定";
            // Enter also triggers this click, through AcceptButton.
            btnOK.Click += delegate { text = txtInput.Text; DialogResult = DialogResult.OK; Close(); };
            AcceptButton = btnOK;
            Controls.AddRange(new Control[] { lblPrompt, txtInput, btnOK });
        }
    }
}
