using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IxdaVia.UserControl
{
    /// <summary>
    /// 显示邮件、网页内容的浏览器控件. Mono's WebBrowser has no engine to draw a page with (it shows
    /// nothing and forgets DocumentText), so under Mono the page is also shown as plain text in a
    /// read-only box laid over the browser (beside it in its parent: a box inside the browser's
    /// window is not drawn), and DocumentText gives back what was set.
    /// </summary>
    public class ExWebBrowser : System.Windows.Forms.WebBrowser
    {
        private readonly TextBox m_Text;

        public ExWebBrowser()
        {
            if (Type.GetType("Mono.Runtime") == null) return;
            m_Text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BorderStyle = BorderStyle.None, BackColor = SystemColors.Window };
            ParentChanged += delegate { m_Text.Parent = Parent; m_Text.BringToFront(); };
            LocationChanged += delegate { m_Text.Bounds = Bounds; };
            SizeChanged += delegate { m_Text.Bounds = Bounds; };
            VisibleChanged += delegate { m_Text.Visible = Visible; };
        }

        public new string DocumentText
        {
            get { return m_Text == null ? base.DocumentText : (string)m_Text.Tag; }
            set
            {
                base.DocumentText = value;
                if (m_Text == null) return;
                m_Text.Tag = value;
                string text = Regex.Replace(value ?? "", @"</?br\s*/?>|</p>|</div>", "\n", RegexOptions.IgnoreCase);
                m_Text.Text = Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")), "\r?\n", "\r\n");
            }
        }

        /// <summary>Under Mono there is no page to reload (its browser throws; a modal window disabling the form refreshes it).</summary>
        public override void Refresh()
        {
            if (m_Text == null) base.Refresh();
        }

        /// <summary>Under Mono the page shown is saved as an .html file the user picks.</summary>
        public new void ShowSaveAsDialog()
        {
            if (m_Text == null) { base.ShowSaveAsDialog(); return; }
            using (SaveFileDialog save = new SaveFileDialog { Filter = "网页 (*.html)|*.html" })
                if (save.ShowDialog() == DialogResult.OK)
                    System.IO.File.WriteAllText(save.FileName, DocumentText ?? "");
        }

        /// <summary>Under Mono (whose browser and print preview print nothing) the page's text is printed on the printer the user picks.</summary>
        public new void ShowPrintPreviewDialog()
        {
            if (m_Text == null) { base.ShowPrintPreviewDialog(); return; }
            string[] lines = m_Text.Lines;
            int next = 0;
            using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument())
            using (PrintDialog pick = new PrintDialog { Document = document, UseEXDialog = true })
            {
                document.PrintPage += (s, e) =>
                {
                    float height = m_Text.Font.GetHeight(e.Graphics), y = e.MarginBounds.Top;
                    for (; next < lines.Length && y + height <= e.MarginBounds.Bottom; y += height)
                        e.Graphics.DrawString(lines[next++], m_Text.Font, Brushes.Black, e.MarginBounds.Left, y);
                    e.HasMorePages = next < lines.Length;
                };
                if (pick.ShowDialog() == DialogResult.OK)
                    document.Print();
            }
        }
    }
}
