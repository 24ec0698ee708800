// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors), written from the
// program's calls: a push button that stays down (Checked) after a click and up after the next,
// raising CheckedChanged.
using System;

namespace DevExpress.XtraEditors
{
    public class CheckButton : SimpleButton
    {
        bool isChecked;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? System.Windows.Forms.FlatStyle.Flat : System.Windows.Forms.FlatStyle.Standard;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }
    }
}
