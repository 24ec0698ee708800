/*
 * A fixed-size dialog with one text box and two buttons: OK closes it with DialogResult.Yes and
 * cancel with DialogResult.Cancel, Enter and Esc press them through AcceptButton and CancelButton,
 * and the caller reads GroupName once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BRILETOR.UI
{
    /// <summary>
    /// Asks for the name of a new contact group; answers Yes with the name.
    /// </summary>
    public class frm_AddGroup : XtraForm
    {
        private TextEdit txtGroupName;
        private SimpleButton butOk;
        private SimpleButton butCancel;

        public string GroupName
        {
            // The text is trimmed, so input that is only spaces gives an empty name; the form
            // itself never checks for that.
            get { return txtGroupName.Text.Trim(); }
        }

        public frm_AddGroup()
        {
            this.txtGroupName = new TextEdit();
            this.butOk = new SimpleButton();
            this.butCancel = new SimpleButton();
            this.txtGroupName.Location = new System.Drawing.Point(12, 12);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(200, 21);
            this.butOk.Location = new System.Drawing.Point(56, 45);
            this.butOk.Name = "butOk";
            this.butOk.Text = "确定";
            // The answer is Yes rather than OK, so callers have to compare with DialogResult.Yes.
            this.butOk.DialogResult = DialogResult.Yes;
            this.butCancel.Location = new System.Drawing.Point(137, 45);
            this.butCancel.Name = "butCancel";
            this.butCancel.Text = "取消";
            this.butCancel.DialogResult = DialogResult.Cancel;
            // Enter in the text box presses OK and closes the dialog with Yes.
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(224, 80);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建组";
        }
    }
}
