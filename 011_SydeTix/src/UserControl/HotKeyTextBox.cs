/*
 * Records a hotkey from key presses instead of accepting typed text. Modifiers are appended as
 * "Ctrl+", "Alt+" or "Shift+", a final key completes the combination, and "无" stands for no
 * hotkey. OnKeyDown builds the text, OnKeyPress blocks character input, and OnKeyUp turns an
 * unfinished or empty combination into "无".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace SydeTix.UserControl
{
    /// <summary>
    /// 快捷键控件（用于设置快捷回复语的快捷键）
    /// </summary>
    public class HotKeyTextBox : TextEdit
    {
        private System.ComponentModel.IContainer components = null;
        public HotKeyTextBox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The key is marked handled and base.OnKeyDown is not called, so the editor's own key
            // handling is replaced by the rules below.
            e.Handled = true;
            // Starts a new combination unless the text is a pending prefix ending in '+'; empty
            // text is kept because LastIndexOf returns -1, which equals Length - 1.
            if (Text.Contains("无") || !Text.LastIndexOf('+').Equals(Text.Length - 1))
            {
                Text = "";
            }
            if (e.KeyCode.Equals(Keys.Back))
            {
                Text = "无";
            }
            else if (e.KeyCode.Equals(Keys.Menu) && !Text.Contains("Alt+"))
            {
                Text += "Alt+";
            }
            else if (e.KeyCode.Equals(Keys.ShiftKey) && !Text.Contains("Shift+"))
            {
                Text += "Shift+";
            }
            else if (e.KeyCode.Equals(Keys.ControlKey) && !Text.Contains("Ctrl+"))
            {
                Text += "Ctrl+";
            }
            else if (!e.KeyCode.Equals(Keys.Menu) && !e.KeyCode.Equals(Keys.ShiftKey) && !e.KeyCode.Equals(Keys.ControlKey) && Array.IndexOf(Text.Split('+'), e.KeyCode.ToString()) < 0)
            {
                // Digit keys, from the top row (D0–D9) or the keypad (NumPad0–NumPad9), keep only
                // the last character of the key name: D5 becomes "5", so pressing 5 with no
                // modifier gives "Ctrl+Alt+5", and after "Ctrl+" it gives "Ctrl+5".
                if ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105))
                {
                    if (Text.Equals("") || Text.Contains("无"))
                    {
                        Text = "Ctrl+Alt+" + e.KeyCode.ToString().Substring(e.KeyCode.ToString().Length - 1, 1);
                    }
                    else
                    {
                        Text += e.KeyCode.ToString().Substring(e.KeyCode.ToString().Length - 1, 1);
                    }
                }
                else if (e.KeyValue >= 65 && e.KeyValue <= 90)
                {
                    if (Text.Equals("") || Text.Contains("无"))
                    {
                        // Letters A–Z use the key name itself, e.g. A pressed alone gives
                        // "Ctrl+Alt+A".
                        Text = "Ctrl+Alt+" + e.KeyCode.ToString();
                    }
                    else
                    {
                        Text += e.KeyCode.ToString();
                    }
                }
                else if (e.KeyValue >= 112 && e.KeyValue <= 123)
                {
                    // F1–F12 are appended with no default prefix, so F3 pressed alone gives "F3".
                    Text += e.KeyCode.ToString();
                }
                else
                {
                    // Any other key clears the hotkey.
                    Text = "无";
                }
            }
            base.SelectionStart = this.Text.Length;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Typed characters are never inserted; the text changes only through the key handlers.
            e.Handled = true;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // A prefix with no final key, e.g. releasing Ctrl after "Ctrl+", or empty text becomes
            // "无".
            if (Text.LastIndexOf("+").Equals(Text.Length - 1) || Text.Equals(""))
            {
                Text = "无";
            }
            base.SelectionStart = this.Text.Length;
        }
    }
}
