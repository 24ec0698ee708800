/*
 * Provides one shared translation window for all the chat panes. GetFrm returns the existing
 * window while it is alive, and builds a new one once it has been closed and disposed. Translate
 * sends the upper text to a fresh TranslateEC engine in the chosen direction, and shows the result
 * read-only below.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace JALLEVIO.Chat
{
    /// <summary>
    /// The translation window of the chat panes (one for all of them): the text typed above is
    /// translated below, Chinese to English or English to Chinese, through the engine the panes use.
    /// </summary>
    public class Frm_Translater : XtraForm
    {
        /// <summary>
        /// This single shared window is reused by every caller of GetFrm.
        /// </summary>
        private static Frm_Translater frm;

        public static Frm_Translater GetFrm()
        {
            // Checking IsDisposed means a closed window is replaced instead of being returned.
            if (frm == null || frm.IsDisposed)
            {
                frm = new Frm_Translater();
            }
            return frm;
        }

        private readonly TextBox txtSource = new TextBox();
        private readonly TextBox txtResult = new TextBox();
        private readonly ComboBox cboDirection = new ComboBox();
        private readonly Button btnTranslate = new Button();

        private Frm_Translater()
        {
            Text = "翻译";
            ClientSize = new Size(360, 260);
            txtSource.Multiline = txtResult.Multiline = true;
            txtSource.SetBounds(8, 8, 344, 95);
            txtResult.SetBounds(8, 140, 344, 112);
            txtResult.ReadOnly = true;
            cboDirection.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDirection.Items.AddRange(new object[] { "中文->英文", "英文->中文" });
            // Defaults to the first direction, so index 0 means Cn2En and any other index means
            // En2Cn.
            cboDirection.SelectedIndex = 0;
            cboDirection.SetBounds(8, 110, 160, 22);
            btnTranslate.Text = "翻译";
            btnTranslate.SetBounds(272, 108, 80, 25);
            btnTranslate.Click += new EventHandler(btnTranslate_Click);
            Controls.AddRange(new Control[] { txtSource, cboDirection, btnTranslate, txtResult });
        }

        private void btnTranslate_Click(object sender, EventArgs e)
        {
            // A new engine is created on every click; nothing is kept between translations.
            TranslateEC.TransEngine transEngine = new TranslateEC.TransEngine();
            txtResult.Text = cboDirection.SelectedIndex == 0 ? transEngine.Cn2En(txtSource.Text) : transEngine.En2Cn(txtSource.Text);
        }
    }
}
