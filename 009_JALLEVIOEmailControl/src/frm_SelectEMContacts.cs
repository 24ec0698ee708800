/*
 * Lets the user pick mail recipients and copy recipients from stored contact groups. The
 * constructor fills the group combo, loads the selected group's contacts into the grid and seeds
 * both memo boxes with the addresses passed in. Changing the group or running a search calls
 * FindContacts, which rebinds the grid. Double-clicking a row or pressing the recipient button
 * appends the focused row's email to memSender, and the copy button appends it to memCopy. On
 * confirm, the form returns both lists to its caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Card;
using JALLEVIO.Contact;
using IxdaVia;
using DevExpress.XtraEditors.Controls;

namespace JALLEVIO.EmailControl
{
    public partial class frm_SelectEMContacts : XtraForm
    {
        public frm_SelectEMContacts(string sender,string copy)
        {
            InitializeComponent();
            LoadGroups();
            // Loads the contacts of whatever group LoadGroups selected. If there are no groups,
            // CurrentGroupInfor leaves both strings empty and nothing is loaded.
            imgCbBoxContacts_SelectedIndexChanged(null, null);
            memSender.Text = sender;
            memCopy.Text = copy;
        }
        /// <summary>
        /// Each group becomes a combo item, with Caption as its text and ID as its value, and the
        /// first item is selected. Any exception is only logged to userinfo.log, so the combo may
        /// stay empty.
        /// </summary>
        private void LoadGroups()
        {
            try
            {
                DealLinkManGroup dgroup = new DealLinkManGroup();
                List<LinkmanGroup> groups = new List<LinkmanGroup>();
                groups = dgroup.GetGroups();
                if (groups.Count > 0)
                {
                    ImageComboBoxItem item;
                    foreach (LinkmanGroup group in groups)
                    {
                        item = new ImageComboBoxItem();
                        item.Description = group.Caption;
                        item.Value = group.ID;
                        imgCbBoxContacts.Properties.Items.Add(item);
                    }
                    if (imgCbBoxContacts.Properties.Items.Count > 0)
                    {
                        imgCbBoxContacts.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(
                    DateTime.Now.ToString() + "发送邮件，根据联系人找邮件地址，列出所有联系人组出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Stretches the email column and memo boxes and keeps the buttons anchored to the right
        /// edge. For example, at width 520 the email column becomes 520-165-20=335, each memo
        /// becomes 420, Cancel moves to 435 and OK to 340.
        /// </summary>
        private void frm_SelectEMContacts_SizeChanged(object sender, EventArgs e)
        {
            bandedGridColumn7.Width = this.Width - bandedGridColumn2.Width - 20;
            memSender.Width = this.Width - 100;
            memCopy.Width = this.Width - 100;
            btnCancel.Left = this.Width - 85;
            btnConfig.Left = this.Width - 180;
        }

        private void txtSearchKey_Enter(object sender, EventArgs e)
        {
            // Clears the text on every focus entry, including a keyword the user typed earlier, so
            // the placeholder never gets searched.
            txtSearchKey.Text = "";
            txtSearchKey.ForeColor = Color.Black;
        }

        private void txtSearchKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter. Blank input does nothing.
            if (e.KeyValue == 13)
            {
                if (!txtSearchKey.Text.Trim().Equals(""))
                {
                    btnSearch_Click(null, null);
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string gid = "";
            string caption = "";
            CurrentGroupInfor(ref gid, ref caption);
            // Searches only when a group is selected and the text is neither the designer's
            // placeholder nor blank.
            if (gid != ""&&caption!=""
                &&!txtSearchKey.Text.Trim().Equals("输入关键字  搜索")
                &&!txtSearchKey.Text.Trim().Equals(""))
            {
              
                FindContacts(gid, caption, txtSearchKey.Text.Trim());
            }
            // Restores the placeholder whether or not a search ran, so the keyword is not kept
            // after searching.
            txtSearchKey.ForeColor = Color.DarkGray;
            txtSearchKey.Text = "输入关键字  搜索";
        }

        private void imgCbBoxContacts_SelectedIndexChanged(object sender, EventArgs e)
        {
            string gid = "";
            string caption = "";
            CurrentGroupInfor(ref gid, ref caption);
            if (gid != ""&&caption!="")
            {

                FindContacts(gid, caption, "");
            }
        }
        /// <summary>
        /// Leaves the ref arguments untouched when nothing is selected, so callers preset them to
        /// "" and test for that.
        /// </summary>
        private void CurrentGroupInfor(ref string id, ref string caption)
        {
            ImageComboBoxItem item = imgCbBoxContacts.SelectedItem as ImageComboBoxItem;
            if (item != null)
            {
                id = item.Value.ToString();
                caption = item.Description;
            }
        }
        private void FindContacts(string gid,string gCaption, string keyWord)
        {
            try
            {
                DealLinkman dlinkman = new DealLinkman(true);
                DataSet ds = new DataSet();
                ds = dlinkman.BreakSearchContacts(gid, gCaption, keyWord);
                if (ds != null)
                {
                    // Only the first table of the DataSet is shown. A null DataSet clears the
                    // grid, but an exception leaves the previous rows in place.
                    gdLinkman.DataSource = ds.Tables[0].DefaultView;
                }
                else
                {
                    gdLinkman.DataSource = null;
                }

            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "发送邮件，根据关键字，显示联系人信息列表，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            // The results go back through Text (recipients) and Tag (copies), so the caller must
            // read them after the dialog closes with OK.
            this.Text = memSender.Text;
            this.Tag = memCopy.Text ;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void advBandedGridView1_DoubleClick(object sender, EventArgs e)
        {
            AddReciever(true);
        }
        private void AddReciever(bool recieveType)
        {
            if (this.advBandedGridView1.RowCount > 0 && this.advBandedGridView1.SelectedRowsCount > 0)
            {
                string email = "";
                // Columns[6] is the Emails field in advBandedGridView1's column order. Only the
                // focused row is used, even if more rows are selected.
                email = (this.advBandedGridView1.GetRowCellValue(this.advBandedGridView1.FocusedRowHandle, this.advBandedGridView1.Columns[6])).ToString();
                if (!email.Equals(""))
                {
                    if (recieveType)
                    {
                        if (memSender.Text.Trim().Equals(""))
                        {
                            memSender.Text = email;
                        }
                        else
                        {
                            // Appends with a comma and does not check for duplicates, so "a@x"
                            // plus "b@y" gives "a@x,b@y".
                            memSender.Text = memSender.Text + "," + email;
                        }
                    }
                    else
                    {
                        if (memCopy.Text.Trim().Equals(""))
                        {
                            memCopy.Text = email;
                        }
                        else
                        {
                            memCopy.Text = memCopy.Text + "," + email;
                        }
                    }
                }

            }
        
        }

        private void btnSender_Click(object sender, EventArgs e)
        {
            AddReciever(true);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            AddReciever(false);
        }


    }
}
