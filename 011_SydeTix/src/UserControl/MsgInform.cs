/*
 * Shows one notice as title, sender, time and body in four DevExpress editors, exposed as string
 * properties that read the editors' trimmed text and write values back unchanged. SetInfo fills
 * all four editors at once and then calls IIfEnableTxt(true), so a filled-in notice stays
 * read-only until IIfEnableTxt(false) is called.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SydeTix.UserControl
{
    public partial class MsgInform : DevExpress.XtraEditors.XtraUserControl
    {
        public MsgInform()
        {
            InitializeComponent();    
        }

        private string _MsgTitle = "";

        /// <summary>
        /// The editor is the real store: each getter re-reads and trims the editor text into the
        /// backing field, so a value set with surrounding spaces comes back trimmed.
        /// </summary>
        public string MsgTitle
        {
            get
            {
                _MsgTitle = txtTitle.Text.Trim();
                return _MsgTitle;
            }
            set 
            {
                _MsgTitle = value;
                txtTitle.Text = value;
            }
        }


        private string _MsgSender = "";

        public string MsgSender
        {
            get 
            {
                _MsgSender = txtSender.Text.Trim();
                return _MsgSender;
            }
            set 
            {
                _MsgSender = value;
                txtSender.Text = value;
            }
        }

        private string _MsgDateTime = "";

        public string MsgDateTime
        {
            get 
            {
                _MsgDateTime = txtTime.Text.Trim();
                return _MsgDateTime;
            }
            set 
            {
                _MsgDateTime = value;
                txtTime.Text = value;
            }
        }

        private string _MsgBody = "";

        public string MsgBody
        {
            get 
            {
                _MsgBody = memoBody.Text.Trim();
                return _MsgBody;
            }
            set 
            {
                _MsgBody = value;
                memoBody.Text = value;
            }
        }

        /// <summary>
        /// Passing true makes all four editors read-only, and false makes them editable again.
        /// </summary>
        public void IIfEnableTxt(bool value)
        {
            txtTitle.Properties.ReadOnly = value;
            txtSender.Properties.ReadOnly = value;
            txtTime.Properties.ReadOnly = value;
            memoBody.Properties.ReadOnly = value;
        }

        /// <summary>
        /// Writes the editors directly, so the backing fields catch up only on the next property
        /// read.
        /// </summary>
        public void SetInfo(string title, string nickName, string sendTime, string body)
        {
            txtTitle.Text = title;
            txtSender.Text =  nickName ;
            txtTime.Text = sendTime ;
            memoBody.Text = body ;
            IIfEnableTxt(true);
        }

    }
}
