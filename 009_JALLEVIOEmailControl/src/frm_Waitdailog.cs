/*
 * Borderless 292 by 56 form with a single label, which shows itself as soon as it is constructed
 * because InitializeComponent sets Visible to true. Calls arriving from other threads are
 * re-posted to the form's UI thread with BeginInvoke.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace JALLEVIO.EmailControl
{
    public class frm_Waitdailog : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;

        public frm_Waitdailog()
        {
            InitializeComponent();
        }
        public string _caption = "";


        #region 委托
        private delegate void threadInitializeComponent();
        private delegate void DSetCaption(string caption);
        private delegate void DDispose(bool disposing);
        #endregion
        /// <summary>
        /// Only stores the text; nothing here copies it into label1.
        /// </summary>
        public string Caption { set { _caption = value; }  }

        /// <summary>
        /// Off the UI thread this re-queues itself on the UI thread; on the UI thread it does
        /// nothing.
        /// </summary>
        void SetCaption(string caption)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new DSetCaption(SetCaption), new object[] { caption });
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposal requested from another thread is queued, and this call returns before it
            // runs.
            if (InvokeRequired)
            {
                this.BeginInvoke(new DDispose(this.Dispose), new object[] { disposing });
                return;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(29, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // frm_Waitdailog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 56);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_Waitdailog";
            this.Text = "frm_Waitdailog";
            this.ResumeLayout(false);
            this.Visible = true;
        }
    }
}
