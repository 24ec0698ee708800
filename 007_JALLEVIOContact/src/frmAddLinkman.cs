/*
 * Edits one contact record on a form built from DevExpress editors. A constructor picks the mode:
 * AddNew with an empty or preset id, or Update after loading an existing record through
 * DealLinkman. InitializeControls fills the group and gender lists before any record is shown. On
 * save, CheckLinkmanInfo validates the input, PrepareToSave copies every control into
 * m_LinkmanInfo, and DealLinkman stores it; the form then raises OnOperationEvents. E-mail
 * addresses live in a Hashtable on m_LinkmanInfo, keyed by the Tag of the popup item last chosen.
 * The contact toolbar buttons only pass the current id outward through OnToolBarClick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using Model;
using IxdaVia;
using System.Text.RegularExpressions;
using System.IO;

namespace JALLEVIO.Contact
{
    public partial class frmAddLinkman : DevExpress.XtraEditors.XtraForm
    {
        #region Delegates Function
        private delegate void DShowLinkmanInfo(LinkmanInfo info);

        private delegate void DInitializeControls();
        #endregion

        #region Declare Events
        /// <summary>
        /// Raised after a successful save or a delete, carrying the mode in force at that moment.
        /// </summary>
        public delegate void On_OperationEvents(OperationType otype);
        /// <summary>
        /// Raised by the contact toolbar buttons with the action and the contact id; it is never
        /// raised while the id is empty.
        /// </summary>
        public delegate void On_ToolBarClick(ClickType ctype, string lkid);
        public event On_OperationEvents OnOperationEvents;
        public event On_ToolBarClick OnToolBarClick;
        #endregion

        #region Declare Type
        public enum ClickType
        {
            chat, av, msg, email, phone

        }
        public enum OperationType
        {
            AddNew, Delete, Update
        }
        #endregion

        #region Declare Properties

        /// <summary>
        /// 联系人信息
        /// </summary>
        private LinkmanInfo m_LinkmanInfo;

        /// <summary>
        /// 联系人信息处理类
        /// </summary>
        private DealLinkman m_DealLinkman;

        /// <summary>
        /// An empty string means the record has no id yet. PrepareToSave then assigns a new Guid,
        /// and Delete and InformEvent refuse to act.
        /// </summary>
        private string m_LinkmanId;

        /// <summary>
        /// Set only by bntChangePhoto_Click. While it is false, PrepareToSave leaves lk.Photo as it
        /// was loaded, so an unchanged photo is not re-encoded.
        /// </summary>
        private bool m_ChangePic;

        /// <summary>
        /// Key of the e-mail slot that txtemail currently edits. The initial value equals menu1's
        /// Tag, so the box starts on the first slot.
        /// </summary>
        private string m_Emailkey = "电子邮件...";

        /// <summary>
        /// Decides how CheckLinkmanInfo saves. AddNew and Delete pass true to SaveLinkman, and only
        /// AddNew first checks that the id is unused; Update passes false.
        /// </summary>
        private OperationType m_CurrentType;

        private string _phoneNumber;

        /// <summary>
        /// 记录搜索时的电话号码
        /// </summary>
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            // The setter also writes the number into the business phone box, so a number found by
            // a search shows up pre-filled.
            set { _phoneNumber = value; this.txtbusinessPhone.Text = _phoneNumber; }
        }
		#endregion

		#region Constructor Function
		public frmAddLinkman()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because LoadGroups and LoadGender add items to
            // combo boxes that InitializeComponent creates.
            InitializeControls();
            this.m_LinkmanId = "";
            this.m_CurrentType = OperationType.AddNew;
            
        }

        public frmAddLinkman(string linkmanId)
        {
            InitializeComponent();
            InitializeControls();
            // Loading replaces the empty LinkmanInfo that InitializeControls created. Later e-mail
            // edits therefore go into the loaded record's Emails table.
            m_LinkmanId = linkmanId;
            if (m_DealLinkman != null)
            {
                m_LinkmanInfo = null;
                m_LinkmanInfo = m_DealLinkman.GetLinkmanInfo(m_LinkmanId);
                ShowLinkmanInfo(m_LinkmanInfo);
                this.m_CurrentType = OperationType.Update;
            }
        }
        public frmAddLinkman(string id, string surName)
        {
            InitializeComponent();
            InitializeControls();
            m_LinkmanId = id;
            this.txtSurname.Text = surName;
            // AddNew with a caller-supplied id. CheckLinkmanInfo refuses the save with a message
            // if a contact with this id already exists.
            this.m_CurrentType = OperationType.AddNew;
        }
		#endregion

		#region Control Function

		#region Initialize Function
		private void InitializeControls()
        {
            if (this.InvokeRequired)
            {
                DInitializeControls d = new DInitializeControls(InitializeControls);
                this.BeginInvoke(d, new object[1]);
            }

            // Each object is created only when missing, so the record and the handler object
            // survive a repeated call.
            if (m_LinkmanInfo == null)
                m_LinkmanInfo = new LinkmanInfo();
            if (m_DealLinkman == null)
                m_DealLinkman = new DealLinkman();
            LoadGroups();
            LoadGender();
        }
        #endregion
        #region verify
        /// <summary>
        /// 显示联系人信息
        /// </summary>
        /// <param name="info"></param>
        private void ShowLinkmanInfo(LinkmanInfo info)
        {
            try
            {
                //chat
                btnchat.Enabled = info.Jid == null ? false : true;
                if (info.Emails != null)
                {
                    if (info.Emails.Count > 0)
                        bntEmail.Enabled = true;
                    else
                        bntEmail.Enabled = false;
                }
                else
                    bntEmail.Enabled = false;
                txtSurname.Text = string.IsNullOrEmpty(info.Surname) ? "" : info.Surname; ;
                txtName.Text = string.IsNullOrEmpty(info.Name) ? "" : info.Name;
                for (int i = 0; i < cmbGroup.Properties.Items.Count; i++)
                {
                    // Group item values are the string keys added by LoadGroups, so Groupid must
                    // match one of them; with no match the default selection from LoadGroups
                    // stays.
                    if (((ImageComboBoxItem)cmbGroup.Properties.Items[i]).Value.Equals(info.Groupid))
                    {
                        cmbGroup.SelectedIndex = i;
                        break;
                    }
                }
                // Index 0 is the male item whose value is 1 and index 1 is the female item,
                // following the order in LoadGender.
                if (info.Sex)
                    cmbGender.SelectedIndex = 0;
                else
                    cmbGender.SelectedIndex = 1;
                dateEbirthday.Text = string.IsNullOrEmpty(info.Birthday) ? "" : info.Birthday;
                txtUnit.Text = string.IsNullOrEmpty(info.Unit) ? "" : info.Unit;
                txtDepartment.Text = string.IsNullOrEmpty(info.DepartMent) ? "" : info.DepartMent;
                txtDuty.Text = string.IsNullOrEmpty(info.Duty) ? "" : info.Duty;
                cmbFullname.Text = string.IsNullOrEmpty(info.FullName) ? "" : info.FullName;
                // With no stored photo, the picture box keeps the image it already shows.
                if (info.Photo != null)
                {
                    System.Drawing.Image img = IxdaVia.Util.ConvertBytesToImage(info.Photo);
                    picPhoto.Image = img;
                }
                if (info.Emails != null)
                {
                    // Shows the first entry with a non-empty address in the Hashtable's
                    // enumeration order. That entry's key also becomes the current slot and the
                    // button caption.
                    foreach (DictionaryEntry de in info.Emails)
                    {
                        if (!de.Value.Equals(""))
                        {
                            m_Emailkey = de.Key.ToString();
                            bntEmailList.Text = m_Emailkey;
                            txtemail.Text = de.Value.ToString();
                            break;
                        }
                    }
                }
                txtSite.Text = string.IsNullOrEmpty(info.Site) ? "" : info.Site;
                txtim.Text = string.IsNullOrEmpty(info.ImAccount) ? "" : info.ImAccount;
                txtbusinessPhone.Text = string.IsNullOrEmpty(info.BusinessPhone) ? "" : info.BusinessPhone;
                txtFax.Text = string.IsNullOrEmpty(info.Fax) ? "" : info.Fax;
                txtHomePhone.Text = string.IsNullOrEmpty(info.HomePhone) ? "" : info.HomePhone;
                txtMobile.Text = string.IsNullOrEmpty(info.MobilePhone) ? "" : info.MobilePhone;
                txtPost.Text = string.IsNullOrEmpty(info.Post) ? "" : info.Post;
                txtcity.Text = string.IsNullOrEmpty(info.City) ? "" : info.City;
                txtStreet.Text = string.IsNullOrEmpty(info.Street) ? "" : info.Street;
                txtCountry.Text = string.IsNullOrEmpty(info.Country) ? "" : info.Country;
                memtxt.Text = string.IsNullOrEmpty(info.Memo) ? "" : info.Memo;

            }
            catch (Exception x)
            {
                // Any failure is logged to userinfo.log and not rethrown, so fields after the
                // failing one stay as they were.
                Util.WriterLog(DateTime.Now.ToString() + "显示联系人信息，出错：　" + x.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 装载联系人组
        /// </summary>
        private void LoadGroups()
        {
            try
            {
                // Linkmen.Groups is filled from the database only while it is empty; once it holds
                // entries they are reused without a query.
                if (Linkmen.Groups.Count <= 0)
                {
                    DealLinkManGroup bllGroup = new DealLinkManGroup();
                    List<LinkmanGroup> list = new List<LinkmanGroup>();
                    list = bllGroup.GetGroups();
                    if (list.Count > 0)
                    {
                        foreach (LinkmanGroup item in list)
                        {
                            Linkmen.Groups.Add(item.ID, item.Caption);
                        }
                    }
                }
                if (Linkmen.Groups.Count > 0)
                {
                    foreach (string key in Linkmen.Groups.Keys)
                    {
                        string val = Linkmen.Groups[key].ToString();
                        // These four group names are left out, so they never appear as choices for
                        // a contact's group.
                        if (!val.Equals("所有联系人") && !val.Equals("电话通讯录") &&
                            !val.Equals("邮件通讯录") &&
                            !val.Equals("IM通讯录")
                            )
                        {
                            ImageComboBoxItem cmb = new ImageComboBoxItem();
                            // The key goes in as a string value; PrepareToSave later stores its
                            // ToString() as Groupid.
                            cmb.Value = key;
                            cmb.Description = val;
                            cmbGroup.Properties.Items.Add(cmb);
                        }
                    }
                    if (cmbGroup.Properties.Items.Count > 0)
                    {
                        foreach (ImageComboBoxItem iItem in cmbGroup.Properties.Items)
                        {
                            // Picks "我的客户" as the default group when it is present. Otherwise no
                            // item is selected and CheckLinkmanInfo asks for a group before
                            // saving.
                            if (iItem.Description == "我的客户")
                            {
                                cmbGroup.SelectedItem = iItem;
                                break;
                            }

                        }
                    }
                }
            }
            catch (Exception x)
            {
                Util.WriterLog(DateTime.Now.ToString() + "从数据库取联系人组，出错：　" + x.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// The values 1 and 0 are what PrepareToSave reads back: only a value whose string is "1"
        /// gives Sex = true.
        /// </summary>
        private void LoadGender()
        {
            ImageComboBoxItem item1 = new ImageComboBoxItem();
            item1.Value = 1;
            item1.Description = "男";
            cmbGender.Properties.Items.Add(item1);
            ImageComboBoxItem item0 = new ImageComboBoxItem();
            item0.Value = 0;
            item0.Description = "女";
            cmbGender.Properties.Items.Add(item0);
            // Male is preselected; ShowLinkmanInfo overrides this for a loaded record.
            cmbGender.SelectedIndex = 0;
        }
        #endregion

        #region Leave Function -- change names
        private void panelControl6_SizeChanged(object sender, EventArgs e)
        {

        }

        private void txtSurname_Leave(object sender, EventArgs e)
        {

            // Passes the untrimmed surname. AddFullName skips blank text for the list, but it
            // still writes that text into the full-name box.
            AddFullName(txtSurname.Text);
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            // Joins the two names only when both are filled, with no separator. For example "张"
            // and "三" become "张三".
            if (!txtSurname.Text.Trim().Equals("") && !txtName.Text.Trim().Equals(""))
            {
                AddFullName(txtSurname.Text.Trim() + txtName.Text.Trim());
            }
        }
        private void AddFullName(String str)
        {
            // Each distinct non-blank name is added to the drop-down once, so leaving the fields
            // several times does not repeat entries.
            if (!str.Trim().Equals("") && !cmbFullname.Properties.Items.Contains(str))
            {
                cmbFullname.Properties.Items.Add(str);
            }
            cmbFullname.Text = str;
        }
        #endregion

        #region e-mail hadler function
        private void bntSetEmail_Click(object sender, EventArgs e)
        {
            // Opens the slot menu at the mouse pointer rather than under the button.
            System.Drawing.Point p = System.Windows.Forms.Cursor.Position;
            popEmail.ShowPopup(p);
        }
        private void menu1_ItemClick(object sender, ItemClickEventArgs e)
        {
            DealEmails(e);
        }
        private void menu2_ItemClick(object sender, ItemClickEventArgs e)
        {
            DealEmails(e);
        }
        private void menu3_ItemClick(object sender, ItemClickEventArgs e)
        {
            DealEmails(e);

        }
        private void menu4_ItemClick(object sender, ItemClickEventArgs e)
        {
            DealEmails(e);

        }
        private void memu5_ItemClick(object sender, ItemClickEventArgs e)
        {
            DealEmails(e);

        }
        private void DealEmails(ItemClickEventArgs e)
        {
            try
            {
                txtemail.Text = "";
                // The item's Tag, e.g. "电子邮件2...", becomes the key that txtemail_Leave and
                // txtemail_KeyDown use for this slot.
                m_Emailkey = e.Item.Tag.ToString();
                // Switching to a slot with no stored address leaves the box empty, because it was
                // cleared just before.
                if (m_LinkmanInfo != null && m_LinkmanInfo.Emails != null && m_LinkmanInfo.Emails.Count > 0 && m_LinkmanInfo.Emails.Contains(m_Emailkey))
                {
                    txtemail.Text = m_LinkmanInfo.Emails[m_Emailkey].ToString();
                }
                bntEmailList.Text = m_Emailkey;
            }
            catch (Exception x)
            {
                Util.WriterLog(DateTime.Now.ToString() + "处理联系人邮件，出错：　" + x.Message.ToString(), "userinfo.log");
            }
        }
        private void txtemail_Leave(object sender, EventArgs e)
        {
            // A blank box changes nothing here. Removing an address is done by txtemail_KeyDown.
            if (!txtemail.Text.Trim().Equals("") && !m_Emailkey.Equals(""))
            {
                // On an invalid address CheckEmail has already shown a message; focus goes back to
                // the box and nothing is stored.
                if (!CheckEmail(txtemail.Text.Trim()))
                {
                    txtemail.Focus();
                    return;
                }
                if (m_LinkmanInfo != null)
                {
                    if (m_LinkmanInfo.Emails == null)
                    {
                        Hashtable hs = new Hashtable();
                        m_LinkmanInfo.Emails = hs;
                    }
                    if (!txtemail.Text.Trim().Equals(""))
                    {
                        // The entry is removed before it is added, because Hashtable.Add throws
                        // when the key already exists. This turns the pair into an overwrite.
                        m_LinkmanInfo.Emails.Remove(m_Emailkey);
                        m_LinkmanInfo.Emails.Add(m_Emailkey, txtemail.Text.Trim());
                    }
                }
            }
        }

        private void txtemail_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                bool conti = false;
                switch (e.KeyValue)
                {
                    //back keyvalue=8
                    case 8:
                        conti = true;
                        break;
                    // del keyvalue=46
                    case 46:
                        conti = true;
                        break;
                }
                // Backspace or Delete drops the stored address for the current slot right away. If
                // text remains, the next txtemail_Leave adds it back; if the box ends up empty,
                // the slot stays removed.
                if (conti)
                {
                    if (m_LinkmanInfo != null && m_LinkmanInfo.Emails != null && m_LinkmanInfo.Emails.Count > 0 && m_LinkmanInfo.Emails.ContainsKey(m_Emailkey))
                    {
                        m_LinkmanInfo.Emails.Remove(m_Emailkey);
                    }
                }
            }
            catch (Exception x)
            {
                Util.WriterLog(DateTime.Now.ToString() + "删除联系人邮件，出错：　" + x.Message.ToString(), "userinfo.log");
            }
        }
        private bool CheckEmail(string emAddr)
        {
            string reg = "^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
            Regex r = new Regex(reg);
            if (r.IsMatch(emAddr))
            {
                return true;
            }
            // The message box is shown here, so callers only move the focus when the check fails.
            System.Windows.Forms.MessageBox.Show("邮件地址格式不正确！");
            return false;
        }
        #endregion

        private void bntChangePhoto_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.ShowDialog();
                // The image is taken only when a file name is set and the file exists on disk.
                if (!openFileDialog1.FileName.Equals(""))
                {
                    if (System.IO.File.Exists(openFileDialog1.FileName))
                    {
                        // The loaded file goes through Util.ChangImage before it is displayed.
                        // Setting m_ChangePic makes PrepareToSave convert this displayed image to
                        // bytes.
                        picPhoto.Image = Util.ChangImage(Image.FromFile(openFileDialog1.FileName), 150);
                        m_ChangePic = true;
                    }
                }
            }
            catch (Exception x)
            {
                Util.WriterLog(DateTime.Now.ToString() + "联系人，取头像，出错：　" + x.Message.ToString(), "userinfo.log");
            }
        }
        private void frmAddLinkman_KeyUp(object sender, KeyEventArgs e)
        {
            // The form's KeyPreview is set in the designer, so Escape closes the form even while
            // an editor has focus.
            if (e.KeyData == Keys.Escape)
                this.Close();
        }



		#endregion

		#region Toolbar Function
		private void bntSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Both toolbar save actions require a surname, so a contact saved from here always has
			// one.
			if (txtSurname.Text.Trim().Equals(""))
			{
				MessageBox.Show("信息不完整，姓名不能为空！");
				return;
			}
            // Closes only when CheckLinkmanInfo succeeds, so a failed check keeps the typed data.
			if (this.CheckLinkmanInfo())
                this.Close();
        }
		
		private bool CheckLinkmanInfo()
        {
            // The comma marks the join here. PrepareToSave strips every comma, so "张" and "三" are
            // stored as FullName "张三", the same result txtName_Leave gives.
            if (!txtSurname.Text.Trim().Equals("") && !txtName.Text.Trim().Equals(""))
            {
                this.cmbFullname.Text = this.txtSurname.Text.Trim() + "," + this.txtName.Text.Trim();
            }
            else if (!txtSurname.Text.Trim().Equals(""))
            {
                this.cmbFullname.Text = this.txtSurname.Text.Trim();
            }
            else
            {
                this.cmbFullname.Text = this.txtName.Text.Trim();
            }
            if (!txtemail.Text.Trim().Equals(""))
            {
                if (!CheckEmail(txtemail.Text.Trim()))
                {
                    txtemail.Focus();
                    return false;
                }
            }
            // Called directly so that the address in the box is stored in Emails even if the box
            // never lost focus before the toolbar click.
            txtemail_Leave(null, null);
            if (cmbGroup.SelectedItem == null)
            {
                MessageBox.Show("请选择联系人组！");
                cmbGroup.Focus();
                return false;
            }

            // Runs before the existence check. For a form that started with an empty id, the check
            // below therefore looks up the Guid that PrepareToSave just created.
            PrepareToSave(ref m_LinkmanInfo);
			if (m_DealLinkman != null)
			{
				bool bResult = false;
				// After a delete the mode stays Delete. The next save then inserts with true, as
				// AddNew does, but without the existence check.
				if (m_CurrentType == OperationType.AddNew || m_CurrentType == OperationType.Delete)
				{

					if (m_CurrentType == OperationType.AddNew)
					{
						LinkmanInfo info = m_DealLinkman.GetLinkmanInfo(m_LinkmanId);
						if (info != null)
						{
							MessageBox.Show("联系人已存在！");
							return false;
						}
					}
					bResult = m_DealLinkman.SaveLinkman(m_LinkmanInfo, true);
				}
				else
				{
					bResult = m_DealLinkman.SaveLinkman(m_LinkmanInfo, false);
				}
				if (bResult)
				{
					if (OnOperationEvents != null)
					{
						// The mode is not switched to Update after a successful AddNew save;
						// bntAddnew_ItemClick resets it to AddNew in any case.
						OnOperationEvents(m_CurrentType);
					}
				}
				else
				{
					MessageBox.Show("保存失败！", "系统提示");
					txtSurname.Focus();
					return false;
				}
			}

			// Returns false for a bad e-mail address, a missing group, an AddNew id that already
			// exists, or when SaveLinkman reports failure.
			return true;
		}

		/// <summary>
		/// 保存之前的准备
		/// </summary>
		/// <param name="lk">实参为引用传递</param>
		private void PrepareToSave(ref LinkmanInfo lk)
        {
            try
            {
                // The new Guid is written back to m_LinkmanId, so Delete, InformEvent and later
                // saves on this form use the same id.
                if (m_LinkmanId.Equals(""))
                {
                    lk.Id = System.Guid.NewGuid().ToString();
                    m_LinkmanId = lk.Id;
                }
                else
                {
                    lk.Id = m_LinkmanId;
                }
                lk.Surname = txtSurname.Text.Trim();
                lk.Name = txtName.Text.Trim();
                // CheckLinkmanInfo has already made sure that a group is selected.
                ImageComboBoxItem group = (ImageComboBoxItem)cmbGroup.SelectedItem;
                lk.Groupid = group.Value.ToString();
                ImageComboBoxItem gender = (ImageComboBoxItem)cmbGender.SelectedItem;
                if (gender.Value.ToString() == "1")
                {
                    lk.Sex = true;
                }
                else
                {
                    lk.Sex = false;
                }
                // The birthday is stored as the editor's display text, not as a DateTime.
                lk.Birthday = dateEbirthday.Text.Trim();
                if (m_ChangePic)
                {
                    byte[] img = Util.ConverImageToBytes(picPhoto.Image);
                    lk.Photo = img;
                }
                lk.Unit = txtUnit.Text.Trim();
                lk.DepartMent = txtDepartment.Text.Trim();
                lk.Duty = txtDuty.Text.Trim();
                lk.FullName = this.cmbFullname.Text.Trim().Replace(",", "");
                lk.Site = txtSite.Text.Trim();
                lk.ImAccount = txtim.Text.Trim();
                lk.BusinessPhone = txtbusinessPhone.Text.Trim();
                lk.HomePhone = txtHomePhone.Text.Trim();
                lk.Fax = txtFax.Text.Trim();
                lk.MobilePhone = txtMobile.Text.Trim();
                lk.Post = txtPost.Text.Trim();
                lk.City = txtcity.Text.Trim();
                lk.Street = txtStreet.Text.Trim();
                lk.Country = txtCountry.Text.Trim();
                lk.Memo = memtxt.Text.Trim();
            }
            catch (Exception x)
            {
                // The exception is logged and not rethrown, so CheckLinkmanInfo goes on to save lk
                // with whatever fields were set before the failure.
                Util.WriterLog(DateTime.Now.ToString() + "准备保存联系人信息，出错：　" + x.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 保存后新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntAddnew_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (txtSurname.Text.Trim().Equals(""))
            {
                MessageBox.Show("信息不完整，姓名不能为空！");
                return;
            }
            // On success the form is reset for a new contact: the id is cleared, so the next save
            // gets a new Guid. On false the form stays open, and the typed data is kept.
            if (this.CheckLinkmanInfo())
            {
                // Because CleareCompanents also replaces m_LinkmanInfo, the next entry starts from
                // an empty record and a fresh Guid.
                m_LinkmanId = "";
                m_CurrentType = OperationType.AddNew;
                CleareCompanents();
            }
        }
        /// <summary>
        /// 删除联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_LinkmanId.Equals(""))
            {
                MessageBox.Show("当前没有可以删除的联系人");
                return;
            }
            // Answering No leaves the record and the form untouched.
            if (MessageBox.Show(this, "联系人被删除后不能还原，确认执行删除操作吗？", "系统提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                return;
            if (m_DealLinkman != null)
                m_DealLinkman.DeleteLinkman(m_LinkmanId);
            // The form is cleared and the id is emptied even when m_DealLinkman is null. Listeners
            // are told Delete in every case that passes the confirmation.
            CleareCompanents();
            m_LinkmanId = "";
            this.m_CurrentType = OperationType.Delete;
            if (OnOperationEvents != null)
            {
                OnOperationEvents(m_CurrentType);
            }

        }

        private void CleareCompanents()
        {
            for (int i = 0; i < this.pnlInfo.Controls.Count; i++)
            {
                System.ComponentModel.IComponent item = this.pnlInfo.Controls[i];
                string ss = item.GetType().Name;
                // Matches on the exact runtime type name. Derived editors such as ComboBoxEdit,
                // ImageComboBoxEdit and MemoEdit are not matched, which is why memtxt and
                // cmbFullname are cleared separately below. The group and gender selections stay.
                switch (ss)
                {
                    case "TextEdit":
                        DevExpress.XtraEditors.TextEdit txt = (DevExpress.XtraEditors.TextEdit)item;
                        txt.Text = "";
                        break;
                    case "DateEdit":
                        DevExpress.XtraEditors.DateEdit date = (DevExpress.XtraEditors.DateEdit)item;
                        date.Text = "";
                        break;
                    default:
                        break;
                }
            }
            cmbFullname.Properties.Items.Clear();
            cmbFullname.Text = "";
            this.picPhoto.Image = null;
            this.memtxt.Text = "";
            if (m_LinkmanInfo != null && m_LinkmanInfo.Emails != null)
            {
                // The table is cleared before the record is dropped, so any other holder of the
                // same Hashtable also sees it empty.
                m_LinkmanInfo.Emails.Clear();
            }
            m_LinkmanInfo = null;
            m_LinkmanInfo = new LinkmanInfo();
        }
		#endregion

		#region Contact handle function
		private void bntAV_ItemClick(object sender, ItemClickEventArgs e)
        {
            InformEvent(ClickType.av);

        }

        private void btnchat_ItemClick(object sender, ItemClickEventArgs e)
        {
            InformEvent(ClickType.chat);
        }

        private void bntPhone_ItemClick(object sender, ItemClickEventArgs e)
        {
            InformEvent(ClickType.phone);
        }

        private void bntMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            InformEvent(ClickType.msg);
        }

        private void bntEmail_ItemClick(object sender, ItemClickEventArgs e)
        {
            InformEvent(ClickType.email);
        }
        private void InformEvent(ClickType ct)
        {
            //通知外部实时通讯工具
            if (!m_LinkmanId.Equals("") && OnToolBarClick != null)
            {
                OnToolBarClick(ct, m_LinkmanId);
            }
        }
        #endregion

        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The code maps the characters 65296–65305, the Unicode fullwidth digits, to the ASCII
            // digits '0'–'9'. For example a fullwidth five typed with an IME becomes '5'.
            if (e.KeyChar == ((char)65296)) e.KeyChar = '0';
            if (e.KeyChar == ((char)65297)) e.KeyChar = '1';
            if (e.KeyChar == ((char)65298)) e.KeyChar = '2';
            if (e.KeyChar == ((char)65299)) e.KeyChar = '3';
            if (e.KeyChar == ((char)65300)) e.KeyChar = '4';
            if (e.KeyChar == ((char)65301)) e.KeyChar = '5';
            if (e.KeyChar == ((char)65302)) e.KeyChar = '6';
            if (e.KeyChar == ((char)65303)) e.KeyChar = '7';
            if (e.KeyChar == ((char)65304)) e.KeyChar = '8';
            if (e.KeyChar == ((char)65305)) e.KeyChar = '9';
            // Handled = true drops the key, so only digits and backspace reach the box. For
            // example '-', '+' and spaces are rejected.
            e.Handled = (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != '\b');
        }
    }
}
