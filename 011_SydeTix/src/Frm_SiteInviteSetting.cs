/*
 * Lets a user create or edit one invite point for the web chat service. The parameterless
 * constructor builds the controls and loads employees flagged as agents, plus all skills. One of
 * two overloaded constructors then stores the invite page URL, preview stylesheet and background
 * picture, and, when an agent was found, fills the form and renders a preview. Later edits to the
 * picture URL or invite text redraw the preview through ShowWB once canChenge is set. Saving
 * checks required fields, encodes the radio choices as integers, and creates or modifies depending
 * on thisInvitePointID; a successful create switches later saves to modify and writes the
 * embeddable script tag.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace SydeTix
{
    public partial class Frm_SiteInviteSetting : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Raised from FormClosing, passing along the closing event arguments, so the owner can
        /// react when this window goes away.
        /// </summary>
        public event EventHandler onCloseWindow;
        /// <summary>
        /// Record being edited; set only by the modify constructor and read by ModifyInit to fill
        /// the controls.
        /// </summary>
        public DataHandler.OnlineService.InvitePoints oldIP = null;

        /// <summary>
        /// Maps each SkillID to its name; ModifyInit uses it to turn stored skill IDs back into the
        /// names shown in lstBoxSkill.
        /// </summary>
        private Dictionary<int, string> AllSkill = new Dictionary<int, string>();
        /// <summary>
        /// Skills chosen for skill-based routing, keyed by the name shown in lstBoxSkill so the
        /// delete button can look one up from the selected item; ContainsValue checks keep each ID
        /// in once.
        /// </summary>
        private Dictionary<string, int> skillDic = new Dictionary<string, int>();

        private string inviteURL = string.Empty;//邀请窗页面URL
        private string previewCSS = string.Empty;
        private string picURL = string.Empty;//邀请窗背景图片

        /// <summary>
        /// Stays 0 until the point exists on the server; sBtnSave_Click creates when it is 0 and
        /// modifies otherwise.
        /// </summary>
        private int thisInvitePointID = 0;
        /// <summary>
        /// Gates the preview handlers; set last in each overloaded constructor, so events raised
        /// while controls are filled do not render the preview before inviteURL, previewCSS and
        /// picURL are set.
        /// </summary>
        private bool canChenge = false;
        //是否有座席
        private bool hasAgent = false;

        public Frm_SiteInviteSetting()
        {
            InitializeComponent();

            // Replaces the designer text so a line break comes before the DOCTYPE declaration.
            txtTip.Text = "          放置代码的网页需要是xhtml的，即网页头部需要如下声明" + Environment.NewLine + "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";

            // Must run in this constructor, because the overloads chain here and then test
            // hasAgent, and ModifyInit needs AllSkill and the agent combo's data source.
            BindAgentAndSkill();

            txtWords.Focus();
        }
        /// <summary>
        /// 新增邀请点
        /// </summary>
        public Frm_SiteInviteSetting(string ivURL,string preCSS,string pURL)
            : this()
        {
            // Without agents the form keeps its designer defaults; the Load handler added in
            // BindAgentAndSkill closes it.
            if (hasAgent)
            {
                inviteURL = ivURL;
                previewCSS = preCSS;
                picURL = pURL;
                this.Text = "新增邀请点";
                // Nothing to copy until a save writes the script tag into txtRes.
                sBtnCopy.Enabled = false;
                UpdateComPicURL();
                ShowWB();
                // Set after ShowWB so UpdateComPicURL's text change, raised while this is still
                // false, does not render a preview before ShowWB runs here.
                canChenge = true;
            }
        }

        /// <summary>
        /// 修改邀请点
        /// </summary>
        public Frm_SiteInviteSetting(string ivURL, string preCSS, string pURL, DataHandler.OnlineService.InvitePoints ip)
            : this()
        {
            if (hasAgent)
            {
                oldIP = ip;
                inviteURL = ivURL;
                previewCSS = preCSS;
                picURL = pURL;
                // A non-zero ID makes sBtnSave_Click call ModifyInvitePoints instead of creating a
                // new point.
                thisInvitePointID = oldIP.InvitePointID;
                this.Text = "修改邀请点";
                UpdateComPicURL();
                // The invite point name cannot be changed once the point exists.
                txtInvitePointsName.Properties.ReadOnly = true;
                ModifyInit();
                ShowWB();
                canChenge = true;
            }
        }

        /// <summary>
        /// 更新或添加 用户图片路径
        /// </summary>
        private void UpdateComPicURL()
        {
            // With an empty picURL the designer's default item and text are kept.
            if (!string.IsNullOrEmpty(picURL))
            {
                combPicURL.Properties.Items.Clear();
                combPicURL.Properties.Items.Add(picURL);
                combPicURL.Text = picURL;
            }
        }

        private void Frm_SiteInviteSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (onCloseWindow != null)
            {
                onCloseWindow(sender, e);
            }
        }
        
        /// <summary>
        /// Fills comboAgentID and comboSkill from lists of DictionaryEntry pairs, showing the Key
        /// (name) and storing the Value (ID). Agents are employees with IsAgent equal to 1. If the
        /// call returns nothing or no agents, it warns, arranges for the form to close as soon as
        /// it loads, and returns without loading skills.
        /// </summary>
        private void BindAgentAndSkill()
        {
            //获取所有座席
            DataHandler.ServerWeb.ModEmployee[] employees = DataHandler.DataAssembly.ServersHandler.SelEmployee(IxdaVia.Util.MyUser.CompanyID.ToString());
            if (employees != null && employees.Length > 0)
            {
                ArrayList arrList = new ArrayList();
                foreach (var item in employees)
                {
                    if (item.IsAgent == 1)
                    {
                        arrList.Add(new DictionaryEntry(item.Name, item.AgentID));
                    }
                }

                if (arrList.Count > 0)
                {
                    hasAgent = true;
                    comboAgentID.DataSource = arrList;
                    comboAgentID.DisplayMember = "Key";//显示key值
                    comboAgentID.ValueMember = "Value";//存储value值
                }
                else
                {
                    hasAgent = false;
                    MessageBox.Show("找不到座席，请先设置座席！", "提示");
                    // The handler closes the form once it loads; the early return leaves
                    // comboSkill and AllSkill empty.
                    this.Load += delegate { this.Close(); };
                    return;
                }
            }
            else
            {
                hasAgent = false;
                MessageBox.Show("找不到座席，请先设置座席！", "提示");
                this.Load += delegate { this.Close(); };
                return;
            }

            //获取所有技能
            DataHandler.ServerWeb.ModSkill[] skills = DataHandler.DataAssembly.ServersHandler.GetAllSkill();
            if (skills != null && skills.Length > 0)
            {
                // AllSkill is rebuilt alongside the combo list so both hold the same skills.
                AllSkill.Clear();
                ArrayList arrList = new ArrayList();

                foreach (DataHandler.ServerWeb.ModSkill item in skills)
                {
                    arrList.Add(new DictionaryEntry(item.Skill, item.SkillID));
                    AllSkill.Add(item.SkillID, item.Skill);
                }

                comboSkill.DataSource = arrList;
                comboSkill.DisplayMember = "Key";//显示key值
                comboSkill.ValueMember = "Value";//存储value值
            }
        }
        
        /// <summary>
        /// Copies oldIP into the controls. AutoShow 0 means agent invite and 1 automatic invite;
        /// ACDtype 0 is random, 1 by skill, 2 by agent; RefuseToDo 0 and 1 pick the two radio
        /// buttons. Any other value leaves the designer defaults in place.
        /// </summary>
        private void ModifyInit()
        {
            if (oldIP != null)
            {
                txtProjectName.Text = oldIP.ProjectName;
                txtInvitePointsName.Text = oldIP.InvitePointsName;
                txtDescription.Text = oldIP.Description;
                txtWords.Text = oldIP.Words;

                #region 邀请方式
                if (oldIP.AutoShow == 0)
                {
                    rdBtnAgentInvite.Checked = true;
                    rdBtnAutoInvite.Checked = false;

                    numShowWaitTime.Enabled = false;
                    groupBox1.Enabled = false;
                    btnAddSkill.Enabled = false;
                    btnDelSkill.Enabled = false;
                }
                else if (oldIP.AutoShow == 1)
                {
                    // Unchecking rdBtnAgentInvite raises rdBtnInviteMode_CheckedChanged, which
                    // takes its else branch and enables the automatic invite settings.
                    rdBtnAgentInvite.Checked = false;
                    rdBtnAutoInvite.Checked = true;

                    numShowWaitTime.Enabled = true;
                    groupBox1.Enabled = true;
                    btnAddSkill.Enabled = true;
                    btnDelSkill.Enabled = true;

                    #region ACD方式
                    if (oldIP.ACDtype == 0)
                    {
                        rdBtnRandom.Checked = true;
                        rdBtnAgentID.Checked = false;
                        rdBtnSkill.Checked = false;
                    }
                    else if (oldIP.ACDtype == 1)
                    {
                        rdBtnRandom.Checked = false;
                        rdBtnAgentID.Checked = false;
                        rdBtnSkill.Checked = true;

                        // Skill holds '#'-separated IDs; for "3##7#3", the empty piece is skipped
                        // and skills 3 and 7 are added once each.
                        string[] skillids = oldIP.Skill.Split("#".ToCharArray());
                        if (skillids != null && skillids.Length > 0)
                        {
                            foreach (string idstr in skillids)
                            {
                                if (!string.IsNullOrEmpty(idstr))
                                {
                                    // An ID that does not parse or is missing from AllSkill
                                    // throws, and the empty catch drops that one ID so the rest
                                    // still load.
                                    try
                                    {
                                        int id = int.Parse(idstr);
                                        if (!skillDic.ContainsValue(id))
                                        {
                                            skillDic.Add(AllSkill[id], id);
                                            lstBoxSkill.Items.Add(AllSkill[id]);
                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                    }
                    else if (oldIP.ACDtype == 2)
                    {
                        rdBtnRandom.Checked = false;
                        rdBtnAgentID.Checked = true;
                        rdBtnSkill.Checked = false;
                        try
                        {
                            // Any exception here is swallowed, leaving whatever agent the combo
                            // already shows.
                            comboAgentID.SelectedValue = oldIP.AgentID;
                        }
                        catch
                        { }
                    }
                    #endregion
                }
                #endregion

                #region 自动弹出的设置
                // ShowWaitTime must lie within the control's range (0 to 100, since the designer
                // sets no bounds), or the setter throws.
                numShowWaitTime.Value = oldIP.ShowWaitTime;
                #endregion

                // Replaces the text UpdateComPicURL set; canChenge is still false, so the preview
                // waits for the constructor's ShowWB call.
                combPicURL.Text = oldIP.PicURL;

                #region 当访客点按对话窗口上的‘稍候，拒绝服务’按钮后该页面如何处理
                //当访客点按对话窗口上的‘稍候，拒绝服务’按钮后该页面如何处理
                //0 缩到右侧   1 关闭
                if (oldIP.RefuseToDo == 0)
                {
                    rdRefuseToDo1.Checked = true;
                    rdRefuseToDo2.Checked = false;
                }
                else if (oldIP.RefuseToDo == 1)
                {
                    rdRefuseToDo1.Checked = false;
                    rdRefuseToDo2.Checked = true;
                }
                #endregion

                // With company 12 and point 5 this gives <script
                // src="inviteURL?cid=12&ipid=5"></script>, the same form the create path writes.
                txtRes.Text = "<script src=\"" + inviteURL + "?cid=" + IxdaVia.Util.MyUser.CompanyID.ToString() + "&ipid=" + oldIP.InvitePointID.ToString() + "\"></script>";
            }
        }

        /// <summary>
        /// Wired to both invite-mode radios, so it runs for the one being unchecked and the one
        /// being checked. Agent invite disables the automatic settings, forces agent-based routing
        /// and tries to preselect the current user's AgentID; a non-numeric AgentID is swallowed by
        /// the empty catch.
        /// </summary>
        private void rdBtnInviteMode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBtnAgentInvite.Checked)//座席邀请
            {
                numShowWaitTime.Enabled = false;
                groupBox1.Enabled = false;
                rdBtnRandom.Checked = false;
                rdBtnSkill.Checked = false;
                rdBtnAgentID.Checked = true;
                
                try
                {
                    comboAgentID.SelectedValue = int.Parse(IxdaVia.Util.MyUser.AgentID);
                }
                catch
                { }
            }
            else
            {
                numShowWaitTime.Enabled = true;
                groupBox1.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by the three routing radios. The three ifs are independent, so the enabled
        /// controls end up matching whichever radio is checked when the handler runs.
        /// </summary>
        private void ACDType__CheckedChanged(object sender, EventArgs e)
        {
            if (rdBtnRandom.Checked)//随机
            {
                comboAgentID.Enabled = false;
                comboSkill.Enabled = false;
                lstBoxSkill.Enabled = false;
                btnAddSkill.Enabled = false;
                btnDelSkill.Enabled = false;
            }

            if (rdBtnAgentID.Checked)//指定座席
            {
                comboAgentID.Enabled = true;
                comboSkill.Enabled = false;
                lstBoxSkill.Enabled = false;
                btnAddSkill.Enabled = false;
                btnDelSkill.Enabled = false;
            }

            if (rdBtnSkill.Checked)//指定技能
            {
                comboAgentID.Enabled = false;
                comboSkill.Enabled = true;
                lstBoxSkill.Enabled = true;
                btnAddSkill.Enabled = true;
                btnDelSkill.Enabled = true;
            }
        }

        /// <summary>
        /// An empty result box copies nothing and shows no message.
        /// </summary>
        private void sBtnCopy_Click(object sender, EventArgs e)
        {
            if (txtRes.Text.Trim() != string.Empty)
            {
                Clipboard.SetDataObject(txtRes.Text.Trim());
                MessageBox.Show("代码已经复制到内存,可以直接粘贴使用");
            }
        }

        private void sBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sBtnSave_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first empty field, so only one message is shown
            // per click.
            if (txtInvitePointsName.Text.Trim() == "")
            {
                MessageBox.Show("邀请点名称不能为空！", "提示");
                return;
            }
            if (combPicURL.Text.Trim() == "")
            {
                MessageBox.Show("邀请图片的URL不能为空！", "提示");
                return;
            }
            if (txtWords.Text.Trim() == "")
            {
                MessageBox.Show("邀请窗口中的文字不能为空！", "提示");
                return;
            }
            
            int cid = IxdaVia.Util.MyUser.CompanyID;
            string projectName = txtProjectName.Text.Trim();
            string inviteName = txtInvitePointsName.Text.Trim();
            string desc = txtDescription.Text.Trim();
            // The integer codes match the ones ModifyInit decodes, so a saved point reloads into
            // the same radio choices.
            int autoInvite = rdBtnAgentInvite.Checked ? 0 : 1;
            int showWaitTime = (int)numShowWaitTime.Value;
            string inviteWords = txtWords.Text.Trim();
            string picurl = combPicURL.Text.Trim();
            int todo = rdRefuseToDo1.Checked ? 0 : 1;
            int acdType = 0;
            // If no routing radio is checked, acdType stays 0, the random code.
            if (rdBtnRandom.Checked) acdType = 0;
            if (rdBtnAgentID.Checked) acdType = 2;
            if (rdBtnSkill.Checked) acdType = 1;

            // A selected agent is saved as its AgentID; any other routing mode, or no selection,
            // saves 0.
            int agentID = rdBtnAgentID.Checked ? (((object)comboAgentID.SelectedValue) != null ? (int)comboAgentID.SelectedValue : 0) : 0;
            string skillids = string.Empty;
            if (rdBtnSkill.Checked)
            {
                if (skillDic.Count > 0)
                {
                    foreach (KeyValuePair<string, int> item in skillDic)
                    {
                        // Builds the '#'-joined list the server stores, e.g. skills 3 and 7 give
                        // "3#7#", and Substring removes the trailing '#'.
                        skillids += item.Value.ToString() + "#";
                    }
                    skillids = skillids.Substring(0, skillids.Length - 1);
                }
                else
                {
                    // Skill routing with an empty list is refused before anything is sent.
                    MessageBox.Show("请选择技能！", "提示");
                    return;
                }
            }

            string res = string.Empty;

            if (thisInvitePointID == 0)
            {
                res = DataHandler.DataAssembly.OnlineServiceHandler.CreateInvitePoints(cid, projectName, inviteName, desc, autoInvite, showWaitTime, inviteWords, picurl, todo, acdType, skillids, agentID);

                // Success is read as "0#" followed by the new ID, e.g. "0#15" gives ipid 15; "-3"
                // is reported as a duplicate name and any other reply as failure.
                if (res.Contains("#"))//添加成功
                {
                    string[] resarr = res.Split("#".ToCharArray());
                    if (resarr != null && resarr.Length > 1 && resarr[0] == "0" && !string.IsNullOrEmpty(resarr[1]))
                    {
                        txtRes.Text = "<script src=\"" + inviteURL + "?cid=" + cid.ToString() + "&ipid=" + resarr[1] + "\"></script>";
                        MessageBox.Show("添加成功！", "提示");
                        sBtnCopy.Enabled = true;

                        txtInvitePointsName.Properties.ReadOnly = true;

                        // Storing the new ID sends later saves from this form to
                        // ModifyInvitePoints for the same point.
                        int.TryParse(resarr[1], out thisInvitePointID);
                    }
                    else
                    {
                        MessageBox.Show("添加失败！", "提示");
                    }
                }
                else
                {
                    if (res == "-3")
                    {
                        MessageBox.Show("添加失败！邀请点名称已存在！", "提示");
                    }
                    else
                    {
                        MessageBox.Show("添加失败！", "提示");
                    }
                }
            }
            else
            {
                res = DataHandler.DataAssembly.OnlineServiceHandler.ModifyInvitePoints(this.thisInvitePointID, cid, projectName, inviteName, desc, autoInvite, showWaitTime, inviteWords, picurl, todo, acdType, skillids, agentID);

                // Modify treats "0" as success and any other reply as failure.
                if (res != "0")
                {
                    MessageBox.Show("修改失败！", "提示");
                }
                else
                {
                    MessageBox.Show("修改成功！", "提示");
                }
            }
        }

        /// <summary>
        /// Looks the skill up by its displayed name, the key under which btnAddSkill_Click stored
        /// it.
        /// </summary>
        private void btnDelSkill_Click(object sender, EventArgs e)
        {
            if (lstBoxSkill.SelectedItem != null)
            {
                if (skillDic.ContainsKey(lstBoxSkill.SelectedItem.ToString()))
                {
                    skillDic.Remove(lstBoxSkill.SelectedItem.ToString());
                    lstBoxSkill.Items.Remove(lstBoxSkill.SelectedItem);
                }
            }
        }

        private void btnAddSkill_Click(object sender, EventArgs e)
        {
            if (comboSkill.SelectedItem != null)
            {
                // The combo's items are the DictionaryEntry pairs from BindAgentAndSkill, so Key
                // is the skill name and SelectedValue the SkillID.
                string skill = ((DictionaryEntry)comboSkill.SelectedItem).Key.ToString();
                if (!skillDic.ContainsValue((int)comboSkill.SelectedValue))
                {
                    lstBoxSkill.Items.Add(skill);
                    skillDic.Add(skill, (int)comboSkill.SelectedValue);
                }
            }
        }

        /// <summary>
        /// Opens the template menu at the mouse position when the left button is released over the
        /// template button.
        /// </summary>
        private void sBtnMoban_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                contextMenuStrip1.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Each template item copies its own text into txtWords; the resulting TextChanged redraws
        /// the preview once canChenge is set.
        /// </summary>
        private void MobanItem1_Click(object sender, EventArgs e)
        {
            txtWords.Text = MobanItem1.Text;
        }

        private void MobanItem2_Click(object sender, EventArgs e)
        {
            txtWords.Text = MobanItem2.Text;
        }

        private void MobanItem3_Click(object sender, EventArgs e)
        {
            txtWords.Text = MobanItem3.Text;
        }

        private void MobanItem4_Click(object sender, EventArgs e)
        {
            txtWords.Text = MobanItem4.Text;
        }

        private void MobanItem0_Click(object sender, EventArgs e)
        {
            txtWords.Text = MobanItem0.Text;
        }

        /// <summary>
        /// Both picture events call ShowWB, so one selection from the list may render the preview
        /// twice.
        /// </summary>
        private void combPicURL_EditValueChanged(object sender, EventArgs e)
        {
            if (canChenge)
            {
                ShowWB();
            }
        }

        private void combPicURL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (canChenge)
            {
                ShowWB();
            }
        }

        /// <summary>
        /// 更新预览
        /// </summary>
        public void ShowWB()
        {
            // Builds a fixed XHTML page that links previewCSS, uses the combo's trimmed URL as the
            // dialog background and places the trimmed invite words in the content area; the text
            // is inserted as raw markup. Assigning DocumentText reloads the embedded browser with
            // it.
            string title = "星云在线客服";
            string str = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">" +
                "<html xmlns=\"http://www.w3.org/1999/xhtml\">" +
                "<head><title>sfsad</title>" +
                "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + previewCSS + "\"/>" +
                "</head>" +
                "<body><div id=\"I800_maxDialog\" class=\"I800_maxDialog\" style=\"display:block;background:url(" + combPicURL.Text.Trim() + ");\">" +
                "<div class=\"I800_head\"><span>" + title + "</span></div>" +
                "<div class=\"I800_body\">" +
                "<div class=\"I800_img\"></div><div id=\"I800_DlgConent\" class=\"I800_content\">" + txtWords.Text.Trim() + "</div>" +
                "</div>" +
                "<div class=\"I800_footer\">" +
                "<button class=\"button\" style=\"border:0px; \">稍候</button>" +
                "<button class=\"button\" style=\"border:0px; \">接受</button>" +
                "</div>" +
                "</div>" +
                "</body></html>";
            webBrowser1.DocumentText = str;
        }

        /// <summary>
        /// Every keystroke in the invite words, which the designer caps at 50 characters, rebuilds
        /// the whole preview page.
        /// </summary>
        private void txtWords_TextChanged(object sender, EventArgs e)
        {
            if (canChenge)
            {
                ShowWB();
            }
        }
    }
}
