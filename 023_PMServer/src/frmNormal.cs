/*
 * Shows one call record at a time in a small pop-up and lets the user page through every record in
 * the shared CallNormalManage list. The current 1-based page number is kept as a string in the Tag
 * of the manager's mfrmNormal form, and every handler parses it, reads CallInfoList at that index
 * minus one and refreshes the labels and buttons. Modi and BindCurrent2 queue a refresh onto the
 * form's UI thread with BeginInvoke. Closing the form clears the manager's link to it, so the next
 * constructor call starts again at page 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PMServer
{
    public partial class frmNormal : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared manager that holds the call list, the current pop-up form, the connection and the
        /// send and logging helpers; every handler goes through it.
        /// </summary>
        public CallNormalManage _callNormalManage;
        public frmNormal()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the labels from the arguments, places and animates the window, then sets the
        /// button states for the page stored in the manager's current form Tag, or for page 1 if
        /// there is none yet.
        /// </summary>
        public frmNormal(string TelStr, string TelTime, string Name, string Company, CallNormalManage cnm)
        {
            InitializeComponent();
            _callNormalManage = cnm;
            lblCallNo.Text = "来电号码：" + TelStr;
            lblCallName.Text = "来电人：" + Name;
            lblCallCompany.Text = "公司：" + Company;
            lblCallTime.Text = "来电时间：" + TelTime;
            lblCallStatus.Text = "状态：" + "未接";
            txtDescript.Text = "咨询示例产品..";
            
            // Puts the form's bottom-right corner 10 pixels inside the primary screen's working
            // area; with a 1920-wide area and a 415-wide form this gives x = 1495.
            int xx = Screen.PrimaryScreen.WorkingArea.Size.Width - this.Width-10;
            int yy = Screen.PrimaryScreen.WorkingArea.Size.Height - this.Height-10;
            this.SetDesktopLocation(xx, yy);

            // Positions the window again from the full screen bounds rather than the working area,
            // keeping it 30 pixels above the bottom edge, before the slide-in animation.
            Win32.SetWindowPos(this.Handle, 100, Screen.PrimaryScreen.Bounds.Width - this.Width, Screen.PrimaryScreen.Bounds.Height - this.Height - 30, 50, 50, 1);
            // Animates the window over 500 ms; flag 8 equals AW_VER_NEGATIVE in the Win32 class
            // below, so it opens from bottom to top.
            Win32.AnimateWindow(this.Handle, 500, 8);
            //在窗体显示的时候确定“详细”按钮是否可用
            #region 确定“详细”按钮是否可用
            List<CallInfoEntity> cile = _callNormalManage.CallInfoList;
            int i = 1;
            // A null mfrmNormal means no pop-up is current, so the first record is shown;
            // otherwise the page number is read from that form's Tag.
            if (_callNormalManage.mfrmNormal == null)
            {
                i = 1;
            }
            else
            {
                i = int.Parse(_callNormalManage.mfrmNormal.Tag.ToString());
            }
            CallInfoEntity ciie = cile[i - 1];//所有的电话记录

            // Records whose caller contains this marker have no matching contact, so the detail
            // button is disabled and adding a contact is offered; any other record gets the
            // reverse.
            if (ciie.Caller.Contains("未知"))//若电话记录中没有联系人
            {
                btnDetail.Enabled = false;//详细按钮不可用
                btnAdd.Enabled = true;//加到联系人按钮可用
            }
            else
            {
                btnDetail.Enabled = true;
                btnAdd.Enabled = false;
            }
            #endregion


            #region 确定“下一页”按钮的可用状态按钮是否可用
            // A single record disables both paging buttons. Otherwise page 1 enables only Down,
            // the last page enables only Up, and any page between enables both; with 3 records,
            // page 2 enables both.
            if (cile.Count == 1)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
            else
            {
                if (i > 1 && i < cile.Count)
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                }
                if (i == 1)
                {
                    btnUp.Enabled = false;
                    btnDown.Enabled = true;
                }
                if (i == cile.Count)
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = false;
                }
            }
            #endregion
        }

        private void btnManage_Click(object sender, EventArgs e)
        {
            _callNormalManage.ShowManageForm();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region “上一页”按钮点击事件
        /// <summary>
        /// Steps back one page: shows record i-2 (zero-based), writes i-1 into the title and Tag,
        /// then recomputes the button states. With Tag "2" of 3 it shows index 0, titles "(1/3)"
        /// and leaves only Down enabled.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            int i = int.Parse(_callNormalManage.mfrmNormal.Tag.ToString());
            
            List<CallInfoEntity> cile = _callNormalManage.CallInfoList;//所有的电话记录
            // Page i is at index i-1, so the previous page is at i-2; the Up button is disabled on
            // page 1, which keeps this index from going negative.
            CallInfoEntity ciie = cile[i - 1 - 1];
            this.lblCallCompany.Text = "公司：" + ciie.Company;
            this.lblCallName.Text = "来电人：" + ciie.Caller;
            this.lblCallNo.Text = "来电号码：" + ciie.PhoneNumber;
            this.lblCallTime.Text="来电时间："+ciie.CallTime;
            this.lblCallStatus.Text = "状态：" + ciie.Status;
            this.txtDescript.Text = ciie.Descript;

            _callNormalManage.mfrmNormal.Text = "电话管理 (" + (i - 1) + "/" + cile.Count + ")";
            i--;
            // The page number goes back into the manager's form Tag as a string, because every
            // other handler reads it from there.
            _callNormalManage.mfrmNormal.Tag = i.ToString();

            #region 确定详细按钮是否可用
            CallInfoEntity cieie = cile[i - 1];//当前电话记录
            if (cieie.Caller.Contains("未知"))
            {
                btnDetail.Enabled = false;

                btnAdd.Enabled = true;
            }
            else
            {
                btnDetail.Enabled = true;
                btnAdd.Enabled = false;
            }
            #endregion
            #region 确定“下一页”按钮的可用状态
            if (cile.Count == 1)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
            else
            {
                if (i > 1 && i < cile.Count)
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                }
                if (i == 1)
                {
                    btnUp.Enabled = false;
                    btnDown.Enabled = true;
                }
                if (i == cile.Count)
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = false;
                }
            }
            #endregion
        }
        /// <summary>
        /// 重新绑当前记录
        /// </summary>
        public void BindCurrent2()
        {
            // BeginInvoke queues BindCurrent to run on the thread that owns this form's handle, so
            // a caller on another thread can request a refresh without touching the controls
            // directly.
            BindCurrentHandle bch = new BindCurrentHandle(BindCurrent);
            this.BeginInvoke(bch);
        }/// <summary>
        /// 重新绑当前记录
        /// </summary>
        public delegate void BindCurrentHandle();

        /// <summary>
        /// Redraws the labels and description from the record at the stored page, and does nothing
        /// if the list is empty or has fewer records than the page number.
        /// </summary>
        public void BindCurrent()
        {
            int i = int.Parse(_callNormalManage.mfrmNormal.Tag.ToString());
            if (_callNormalManage.CallInfoList.Count >= i && _callNormalManage.CallInfoList.Count > 0)
            {
                int ii = i - 1;
                this.lblCallCompany.Text = "公司：" + _callNormalManage.CallInfoList[ii].Company;
                this.lblCallName.Text = "来电人：" + _callNormalManage.CallInfoList[ii].Caller;
                this.lblCallNo.Text = "来电号码：" + _callNormalManage.CallInfoList[ii].PhoneNumber;
                this.lblCallTime.Text = "来电时间：" + _callNormalManage.CallInfoList[ii].CallTime;
                this.lblCallStatus.Text = "状态：" + _callNormalManage.CallInfoList[ii].Status;
                this.txtDescript.Text = _callNormalManage.CallInfoList[ii].Descript;
            }
            
        }
        #endregion

        #region “下一页”按钮点击事件
        /// <summary>
        /// Steps forward one page, the mirror of btnUp_Click: shows index i, stores i+1 and
        /// recomputes the buttons. With Tag "1" of 3 it shows index 1 and titles "(2/3)".
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            int i = int.Parse(_callNormalManage.mfrmNormal.Tag.ToString());

            List<CallInfoEntity> cile = _callNormalManage.CallInfoList;//所有的电话记录
            // The next page's record is at index i, since page i is at i-1; the Down button is
            // disabled on the last page, which keeps this within the list.
            CallInfoEntity ciie = cile[i + 1 - 1];
            this.lblCallCompany.Text = "公司：" + ciie.Company;
            this.lblCallName.Text = "来电人：" + ciie.Caller;
            this.lblCallNo.Text = "来电号码：" + ciie.PhoneNumber;
            this.lblCallTime.Text = "来电时间：" + ciie.CallTime;
            this.lblCallStatus.Text = "状态：" + ciie.Status;
            this.txtDescript.Text = ciie.Descript;

            _callNormalManage.mfrmNormal.Text = "电话管理 (" + (i + 1) + "/" + cile.Count + ")";
            i++;
            _callNormalManage.mfrmNormal.Tag = i.ToString();

            #region 确定详细按钮是否可用
            CallInfoEntity cieie = cile[i - 1];//当前电话记录
            if (cieie.Caller.Contains("未知"))
            {
                btnDetail.Enabled = false;

                btnAdd.Enabled = true;
            }
            else
            {
                btnDetail.Enabled = true;
                btnAdd.Enabled = false;
            }
            #endregion

            #region 确定“下一页”按钮的可用状态
            if (cile.Count == 1)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
            else
            {
                if (i > 1 && i < cile.Count)
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                }
                if (i == 1)
                {
                    btnUp.Enabled = false;
                    btnDown.Enabled = true;
                }
                if (i == cile.Count)
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = false;
                }
            }
            #endregion
        }
        #endregion
        /// <summary>
        /// Like BindCurrent2, queues Modify onto the form's UI thread so the title and buttons are
        /// recomputed once the form is shown.
        /// </summary>
        public void Modi()
        {
            ModifyHandle m = new ModifyHandle(Modify);
            this.BeginInvoke(m);
        }
        private delegate void ModifyHandle();
        #region 更改“下一页”“上一页”按钮的可用/不可用属性/在窗体显示完毕之后调用
        /// <summary>
        /// Builds the title from this form's own Tag, then picks the record and button states from
        /// the manager's current form Tag, falling back to page 1 when that Tag is null.
        /// </summary>
        public void Modify()
        {
            #region 确定当前页码，详情按钮是否可用
            // Requires this form's Tag to have been set to a page number before the call, or Parse
            // throws.
            int i = int.Parse(this.Tag.ToString());
            this.Text = "电话管理(" + i + "/" + _callNormalManage.CallInfoList.Count + ")";

            List<CallInfoEntity> cile = _callNormalManage.CallInfoList; 
            int ii = 1;
            if (_callNormalManage.mfrmNormal.Tag == null)
            {
                ii = 1;
            }
            else
            {
                ii = int.Parse(_callNormalManage.mfrmNormal.Tag.ToString());
            }
            CallInfoEntity ciie = cile[ii - 1];//当前电话记录
            if (ciie.Caller.Contains("未知"))
            {
                btnDetail.Enabled = false;
                btnAdd.Enabled = true;
            }
            else
            {
                btnDetail.Enabled = true;
                btnAdd.Enabled = false;
            }
           
            #endregion
            #region 确定“下一页”按钮的可用状态

            if (cile.Count == 1)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
            else
            {
                if (ii > 1 && ii < cile.Count)
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                }
                if (ii == 1)
                {
                    btnUp.Enabled = false;
                    btnDown.Enabled = true;
                }
                if (ii == cile.Count)
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = false;
                } 
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Passes the current page's phone number to the manager's add-contact form; any exception
        /// from that call is logged through the manager instead of reaching the UI.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int i = int.Parse(_callNormalManage.mfrmNormal.Tag.ToString());

            string phonenumber= _callNormalManage.CallInfoList[i - 1].PhoneNumber.ToString(); //获取当前所在页对应的电话记录 的号码
            try
            {
                _callNormalManage.fundisAddForm(phonenumber);
            }
            catch (Exception ex)
            {
                _callNormalManage.Write(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same as btnAdd_Click but opens the manager's contact detail form for the current page's
        /// number.
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            int i = int.Parse(_callNormalManage.mfrmNormal.Tag.ToString());

            string phonenumber = _callNormalManage.CallInfoList[i - 1].PhoneNumber.ToString(); //获取当前所在页对应的电话记录 的号码
            try
            {
                _callNormalManage.fundisDetailedForm(phonenumber);
            }
            catch (Exception ex)
            {
                _callNormalManage.Write(ex.Message.ToString());
            }
        }

        #region 定义Win32
        /// <summary>
        /// P/Invoke declarations for user32 window animation and positioning; the AW_ constants are
        /// the flag bits AnimateWindow accepts.
        /// </summary>
        public class Win32
        {
            public const Int32 AW_HOR_POSITIVE = 0x00000001;
            public const Int32 AW_HOR_NEGATIVE = 0x00000002;
            public const Int32 AW_VER_POSITIVE = 0x00000004;
            public const Int32 AW_VER_NEGATIVE = 0x00000008;
            public const Int32 AW_CENTER = 0x00000010;
            public const Int32 AW_HIDE = 0x00010000;
            public const Int32 AW_ACTIVATE = 0x00020000;
            public const Int32 AW_SLIDE = 0x00040000;
            public const Int32 AW_BLEND = 0x00080000;
            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern bool AnimateWindow(IntPtr hwnd, Int32 dwTime, Int32 dwFlags);
            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern bool SetWindowPos(IntPtr hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);
        }
        #endregion

        /// <summary>
        /// Clearing mfrmNormal makes the next frmNormal constructor start at page 1, and RecordList
        /// is emptied along with it.
        /// </summary>
        private void frmNormal_FormClosing(object sender, FormClosingEventArgs e)
        {
            _callNormalManage.mfrmNormal = null;
            _callNormalManage.RecordList.Clear();
        }

        /// <summary>
        /// Saves the trimmed description into the local record first, then sends the phone number,
        /// description and record Index as one pipe-separated string, and confirms with a message
        /// box.
        /// </summary>
        private void btnDescript_Click(object sender, EventArgs e)
        {
            int i = int.Parse(_callNormalManage.mfrmNormal.Tag.ToString());
            string phonenumber = _callNormalManage.CallInfoList[i - 1].PhoneNumber.ToString(); //获取当前所在页对应的电话记录 的号码
            //更新本地的
            _callNormalManage.CallInfoList[i - 1].Descript = this.txtDescript.Text.Trim();
            string descript = this.txtDescript.Text.Trim();
            
            _callNormalManage.SendIQ("PM_SetTelDescript", phonenumber + "|" + descript + "|" + _callNormalManage.CallInfoList[i - 1].Index);
            MessageBox.Show("保存成功!");

        }

        /// <summary>
        /// Persists whether incoming calls should pop up: the checked state writes "false",
        /// unchecked writes "true", to the IsPopCallMessage node of the user's PersonalConfig.Data
        /// under the startup folder, creating the node when absent, and mirrors the value in the
        /// manager's IsPop.
        /// </summary>
        private void cbIsDisCall_CheckedChanged(object sender, EventArgs e)
        {
            if (cbIsDisCall.Checked == true)
            {
                string xmlPath = Application.StartupPath + "\\" + _callNormalManage._con.Username + "\\PersonalConfig.Data";
                string nodeStr = "/PersonalConfig/IsPopCallMessage";
                if (PhoneManager.Util.XmlHelper.IsHasNode(xmlPath, nodeStr) == false)
                {
                    PhoneManager.Util.XmlHelper.Insert(xmlPath, "/PersonalConfig", "IsPopCallMessage", "", "false");
                }
                else
                {
                    PhoneManager.Util.XmlHelper.Update(xmlPath, nodeStr, "", "false");
                }
                _callNormalManage.IsPop = false;
            }
            else
            {
                string xmlPath = Application.StartupPath + "\\" + _callNormalManage._con.Username + "\\PersonalConfig.Data";
                string nodeStr = "/PersonalConfig/IsPopCallMessage";
                if (PhoneManager.Util.XmlHelper.IsHasNode(xmlPath, nodeStr) == false)
                {
                    PhoneManager.Util.XmlHelper.Insert(xmlPath, "/PersonalConfig", "IsPopCallMessage", "", "true");
                }
                else
                {
                    PhoneManager.Util.XmlHelper.Update(xmlPath, nodeStr, "", "true");
                }
                _callNormalManage.IsPop = true;
            }
        }
    }
}
