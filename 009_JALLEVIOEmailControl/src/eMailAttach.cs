/*
 * Shows one email attachment as a row: a file-type icon, the file name, and two clickable links
 * that raise OnAttachmentClick with Open or SaveAs and the name given to the constructor. The
 * constructor gets the icon from SplitFileType and falls back to the first imageList2 image when
 * none comes back. Resizing keeps both links right-aligned and fits the name label to the space
 * left.
 */
using System;
using System.Windows.Forms;
using Model;
using IxdaVia;
using System.IO;
using System.Drawing;

namespace JALLEVIO.EmailControl
{
    public partial class eMailAttach : DevExpress.XtraEditors.XtraUserControl
    {

        #region Events
        public event On_AttachmentClick  OnAttachmentClick;
        #endregion
        public enum Optype
        {
            Open,
            SaveAs
        }
        public delegate void On_AttachmentClick(Optype optype,string fileName);
        public eMailAttach(string fileName)
        {
            InitializeComponent();
            Image image = SplitFileType(fileName);
            if (image != null) picimg.Image = image;
            else picimg.Image = imageList2.Images[0];
            lblFileName.Text = fileName;
            // The Tag keeps the name for the click handlers, apart from the displayed Text.
            lblFileName.Tag = fileName;
        }
        private Image SplitFileType(string fname)
        {
            try
            {
                // Path.GetExtension keeps the leading dot, so "report.pdf" gives ".pdf".
                string type = Path.GetExtension(fname);

                Image image = Util.GetImageByFileType(type,false);
                return image;
            }
            catch (Exception er)
            {
                Util.WriterLog(DateTime.Now.ToString() + "分析文件的类型，出错：　" + er.Message.ToString(), "userinfo.log");
                return null;

            }
        }


        private void eMailAttach_SizeChanged(object sender, EventArgs e)
        {
            // With width 265, SaveAs 36 and Open 24, SaveAs sits at 229, Open at 200 and the name
            // label is 195 wide.
            lblSaveAs.Left = this.Width - lblSaveAs.Width;
            lblOpen.Left = this.Width - lblSaveAs.Width - lblOpen.Width - 5;
            lblFileName.Width = this.Width - lblSaveAs.Width - lblOpen.Width - 10;
        }

        private void lblOpen_Click(object sender, EventArgs e)
        {
            // Raising the event with no subscribers would throw, so it is skipped.
            if (OnAttachmentClick != null)
            {
                OnAttachmentClick(eMailAttach.Optype.Open, lblFileName.Tag.ToString());
                    
            }
        }

        private void lblSaveAs_Click(object sender, EventArgs e)
        {
            if (OnAttachmentClick != null)
            {
                OnAttachmentClick(eMailAttach.Optype.SaveAs, lblFileName.Tag.ToString());
                   
            }
        }
    }
}
