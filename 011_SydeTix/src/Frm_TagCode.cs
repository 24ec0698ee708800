/*
 * Builds an HTML and JavaScript snippet that a web page can embed to show a live-service tag as a
 * floating image, a static image, or a text link. On load, the form selects the floating style and
 * queues the image-list fetch on a pool thread, which hands the work back to the UI thread. That
 * work fills both image combos and the shared fileList map. Changing the tag type or the image
 * swaps the visible option pane, toggles the custom-URL panel and redraws the WebBrowser preview.
 * Generate reads the skill and agent combos, asks the TagCode service for directory and server
 * addresses, and writes the snippet into rchCode. A change to rchCode enables or disables the copy
 * button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using IxdaVia;
using Model;
using JALLEVIO_DownloadFile;
using System.Threading;
using agsXMPP;
using agsXMPP.protocol.client;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SydeTix
{
    public partial class Frm_TagCode : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Script file name appended to the service's JS base address; every generated snippet ends
        /// with a script tag loading it.
        /// </summary>
        private const string JSURL = "floatIcon.js";
        /// <summary>
        /// Raised from FormClosing with the same sender and arguments, so a subscriber learns the
        /// dialog is closing.
        /// </summary>
        public event EventHandler onCloserEvent;

        /// <summary>
        /// The order matches the radioTagList items, and GenerateCode writes the member name itself
        /// into the snippet as tagType, e.g. tagType="CharStyle".
        /// </summary>
        private enum CodeStyleType
        {
            ImageMoveStyle, ImageStyle, CharStyle
        }

        /// <summary>
        /// Keyed by each image's online URL, holding its [online, offline] pair; SetImageComBox
        /// fills it, and GetImageURL and SetComChang look up a combo item's Value here.
        /// </summary>
        private Dictionary<string, string[]> fileList = new Dictionary<string, string[]>();

        /// <summary>
        /// Sends an XMPP get IQ to the service JID asking for agent status, then fills the agent
        /// combo; it does not wait for a reply, so SetAgent works from whatever Util already holds.
        /// </summary>
        public Frm_TagCode()
        {
            InitializeComponent();
            IQ iq = new IQ(IqType.get);
            iq.GenerateId();
            // The attribute name is the FaqIqType type name and its value the member name, giving
            // FaqIqType="QueryAgentStatus" on the IQ.
            iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.QueryAgentStatus.ToString());
            iq.To = AgsConnection.CurrentAgsConnection.ServiceJid;
            IxdaVia.AgsConnection.CurrentAgsConnection.Send(iq);
            SetAgent();
        }

        private List<Skill> m_skils;
        /// <summary>
        /// Appends one item per skill, with the name as both description and value, after the
        /// designer's "不指定技能" entry, which stays at index 0; calling it again adds the same skills
        /// a second time.
        /// </summary>
        public void SetSkill(List<Skill> skills)
        {
            m_skils = skills;
            foreach (Skill fs in skills)
            {
                ImageComboBoxItem f = new ImageComboBoxItem();

                f.Description = fs.SkillName;
                f.Value = fs.SkillName;
                comBoxSkill.Properties.Items.Add(f);
            }
        }

        /// <summary>
        /// The designer's "不关联坐席" entry stays at index 0; the current user comes next, then every
        /// agent in Util.AgentAll, each valued by its JID user part so GenerateCode can emit it
        /// directly.
        /// </summary>
        private void SetAgent()
        {
            txtServiceProject.Text = AgsConnection.CurrentAgsConnection.ServiceJid.User;

            Agent curr = Util.MyUser;
            ImageComboBoxItem fc0 = new ImageComboBoxItem();
            fc0.Description = curr.NickName;
            fc0.Value = curr.Jid.User;
            comBoxAgent.Properties.Items.Add(fc0);

            foreach (var jid in Util.AgentAll.Keys)
            {
                // The cast requires every AgentAll value to be an AgentStatus; any other type
                // throws InvalidCastException here.
                var ii = (AgentStatus)Util.AgentAll[jid];
                ImageComboBoxItem fc = new ImageComboBoxItem();
                fc.Description = ii.NickName;
                fc.Value = ii.AgentJid.User;
                comBoxAgent.Properties.Items.Add(fc);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Indexes 0 and 1 show an image pane and refresh its preview; any other index shows the
        /// link pane, previews the link text and disables the custom-URL panel.
        /// </summary>
        private void radioTagList_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (radioTagList.SelectedIndex)
            {
                case 0:
                    SetPane(CodeStyleType.ImageMoveStyle);
                    // The combos stay empty until the background load has filled them, and
                    // SetComChang indexes Items by SelectedIndex, so both the count check and the
                    // default selection guard it.
                    if (comMoveStyle.Properties.Items.Count > 0)
                    {
                        if (comMoveStyle.SelectedIndex == -1)
                            comMoveStyle.SelectedIndex = 0;
                        SetComChang(comMoveStyle);
                    }
                    break;
                case 1:
                    SetPane(CodeStyleType.ImageStyle);
                    if (comImageStyle.Properties.Items.Count > 0)
                    {
                        if (comImageStyle.SelectedIndex == -1)
                            comImageStyle.SelectedIndex = 0;
                        SetComChang(comImageStyle);
                    }
                    break;
                default:
                    SetPane(CodeStyleType.CharStyle);
                    SetDispalyValue();
                    palenZDY.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// All three panes share one area through Dock Fill, so visibility alone decides which one
        /// shows. For the link style the custom panel is left untouched here and disabled by the
        /// caller.
        /// </summary>
        private void SetPane(CodeStyleType codeType)
        {
            paneImageMoveStyle.Dock = DockStyle.Fill;
            paneImageStyle.Dock = DockStyle.Fill;
            paneCharStyle.Dock = DockStyle.Fill;
            paneImageMoveStyle.Visible = CodeStyleType.ImageMoveStyle == codeType;
            paneImageStyle.Visible = CodeStyleType.ImageStyle == codeType;
            paneCharStyle.Visible = CodeStyleType.CharStyle == codeType;

            if (codeType == CodeStyleType.ImageMoveStyle)
            {
                palenZDY.Enabled = comMoveStyle.SelectedText.Equals("自定义");
            }
            else if (codeType == CodeStyleType.ImageStyle)
            {
                palenZDY.Enabled = comImageStyle.SelectedText.Equals("自定义");
            }
        }

        /// <summary>
        /// Maps the radio index to a style; with no selection (-1) nothing is generated and rchCode
        /// is unchanged.
        /// </summary>
        private void btngenerate_Click(object sender, EventArgs e)
        {
            if (radioTagList.SelectedIndex == 0)
            {
                GenerateCode(CodeStyleType.ImageMoveStyle);
            }
            else if (radioTagList.SelectedIndex == 1)
            {
                GenerateCode(CodeStyleType.ImageStyle);
            }
            else if (radioTagList.SelectedIndex == 2)
            {
                GenerateCode(CodeStyleType.CharStyle);
            }
        }

        /// <summary>
        /// Builds the snippet in a fixed order: an opening comment, then an inline script declaring
        /// the shared variables and the style's own variables. After the closing tag come exactly
        /// one status script and finally the floatIcon.js loader. Values are concatenated as they
        /// stand into quoted JavaScript strings and query strings.
        /// </summary>
        private void GenerateCode(CodeStyleType code_Type)
        {
            StringBuilder js = new StringBuilder("<!--JALLEVIO onLine Service tag code begin-->" +
                 "<script language=\"javascript\">");
            string tagType = code_Type.ToString();
            string onImageURL = "";
            string ofImageURL = "";

            string serviceProject = txtServiceProject.Text;
            // Both combos need a selected item. Each Value is a skill name or agent JID user, or
            // the designer's placeholder text.
            string skill = ((ImageComboBoxItem)comBoxSkill.Properties.Items[comBoxSkill.SelectedIndex]).Value.ToString().Trim();
            string agent = ((ImageComboBoxItem)comBoxAgent.Properties.Items[comBoxAgent.SelectedIndex]).Value.ToString().Trim();
            string ofServer = AgsConnection.CurrentAgsConnection.Server;
            string webServerName = AgsConnection.CurrentAgsConnection.ServiceJid.Bare;

            IxdaVia.TagCode.TagCode tc = new IxdaVia.TagCode.TagCode();
            tc.Url = DataHandler.DataAssembly.QueryUrl("TagCode");
  
            string webServer = "";
            string jsServer = "";

            // A failure in any of these calls is logged, and the later values stay empty. If
            // webServer is still empty, generation stops below, even if webchatDir has already
            // been appended.
            try
            {
                string webchatDir = tc.GetWebchatDir(webServerName);
                js.Append("var webchatDir=\"" + webchatDir + "\";");
                webServer = tc.GetWebChatServer(ofServer);
                jsServer = tc.GetJSURL();
            }
            catch (Exception ee)
            {
                Util.WriterLog(DateTime.Now.ToString() + " 在线客服WebService调用异常！   " + ee.Message, "未处理异常.log");
            }

            // Returns before rchCode is assigned, so any earlier snippet stays visible and the
            // copy button keeps its state.
            if (null == webServer || webServer.Equals(""))
            {
                MessageBox.Show("无法获取WEB服务器地址");
                return;
            }
            js.Append(" var ofServer=\"" + ofServer + "\";");
            js.Append(" var webServer=\"" + webServer + "\";");
            js.Append(" var jallevioJSServer=\"" + jsServer + "\";");
            js.Append(" var tagType=\"" + tagType + "\";");
            js.Append(" var serviceProject=\"" + serviceProject + "\";");
            js.Append(" var currentStateList; ");

            // A skill with no agent also declares a variable named after the skill, holding its
            // agent list; e.g. skill Sales with agents a and b gives var skill="Sales"; var
            // Sales="a|b";.
            if (!skill.Equals("不指定技能") && agent.Equals("不关联坐席"))
            {
                js.Append(" var skill=\"" + skill + "\";");
                string skillAgentList = GetAgentsByskill(skill);
                js.Append(" var " + skill + "=\"" + skillAgentList + "\";");
            }

            // A chosen agent takes precedence: the skill is then neither declared nor used for the
            // status script.
            if (!agent.Equals("不关联坐席"))
            {
                js.Append(" var agent=\"" + agent + "\";");
            }

            switch (code_Type)
            {
                case CodeStyleType.ImageMoveStyle:
                    {
                        // Blank offsets become 0. Any other text is emitted unquoted, so tagX and
                        // tagY are JavaScript numbers rather than strings.
                        string localType = GetLocalType();
                        string zyExcursion = txtZYExcursion.Text.Trim().Equals("") ? "0" : txtZYExcursion.Text;
                        string sxExcursion = txtSXExcursion.Text.Trim().Equals("") ? "0" : txtSXExcursion.Text;
                        string[] files = GetImageURL(comMoveStyle);
                        onImageURL = files[0];
                        ofImageURL = files[1];
                        js.Append(" var onImageURL=\"" + onImageURL + "\";");
                        js.Append(" var ofImageURL=\"" + ofImageURL + "\";");
                        js.Append(" var tagLocalType=\"" + localType + "\";");
                        js.Append(" var tagX=" + zyExcursion + ";");
                        js.Append(" var tagY=" + sxExcursion + ";");
                        break;
                    }
                case CodeStyleType.ImageStyle:
                    {
                        string[] files = GetImageURL(comImageStyle);
                        onImageURL = files[0];
                        ofImageURL = files[1];
                        string swa = txtCharSwap.Text;
                        js.Append(" var onImageURL=\"" + onImageURL + "\";");
                        js.Append(" var ofImageURL=\"" + ofImageURL + "\";");
                        js.Append(" var replace=\"" + swa + "\";");
                        break;
                    }
                case CodeStyleType.CharStyle:
                    {
                        string swa = txtLink.Text;
                        js.Append(" var Link=\"" + swa + "\";");
                        break;
                    }
            }
            js.Append("</script>");

            // The three conditions are mutually exclusive. With neither skill nor agent, the
            // script covers the whole service project. With only a skill, it covers that skill's
            // agents. With an agent, it covers that agent alone.
            if (skill.Equals("不指定技能") && agent.Equals("不关联坐席"))
            {
                js.Append("<script language=\"javascript\" src=\"" + jsServer + "ServiceProjectState.aspx?serviceProject=" + serviceProject + "&ofServerList=" + ofServer + "\"></script>");
            }
            if (!skill.Equals("不指定技能") && agent.Equals("不关联坐席"))
            {
                // Same list as the inline variable; it is passed again as a query parameter named
                // after the skill, e.g. skillList=Sales&Sales=a|b&ofServerList=....
                string skillAgentList = GetAgentsByskill(skill);
                js.Append("<script language=\"javascript\" src=\"" + jsServer + "SkillAgentListState.aspx?skillList=" + skill 
                    + "&" + skill + "=" + skillAgentList + "&ofServerList=" + ofServer + "\"></script>");
            }
            if (!agent.Equals("不关联坐席"))
            {
                js.Append("<script language=\"javascript\" src=\"" + jsServer + "AgentListState.aspx?agentList=" + agent + "&ofServerList=" + ofServer + "\"></script>");
            }
            js.Append("<script language=\"javascript\" src=\"" + jsServer + JSURL + "\"></script><!--JALLEVIO onLine server tag code end-->");
            rchCode.Text = js.ToString();
        }

        /// <summary>
        /// Collects, with '|' between them, the JID user part of every non-null AgentAll entry
        /// whose Skill equals sk. The current user is appended last if their skill name matches.
        /// index only decides whether a separator is needed, so agents a, b and user u all in sk
        /// give "a|b|u", and no match gives "".
        /// </summary>
        private string GetAgentsByskill(string sk)
        {
            string astrList = "";
            int index = 0;
            foreach (var jid in Util.AgentAll.Keys)
            {
                var ii = (AgentStatus)Util.AgentAll[jid];
                if (ii != null)
                {
                    if (ii.Skill.Equals(sk))
                    {
                        if (index == 0)
                        {
                            astrList = ii.AgentJid.User;
                        }
                        else
                        {
                            astrList = astrList + "|" + ii.AgentJid.User;
                        }
                        index++;
                    }
                }
            }

            Agent curr = Util.MyUser;
            if (curr.Skill.SkillName.Equals(sk))
            {
                if (index == 0)
                {
                    astrList = curr.Jid.User;
                }
                else
                {
                    astrList = astrList + "|" + curr.Jid.User;
                }
            }
            return astrList;
        }

        /// <summary>
        /// Returns the two custom text boxes when nothing is selected or the custom entry is
        /// chosen; otherwise it returns the pair stored in fileList under the item's Value.
        /// </summary>
        private string[] GetImageURL(ImageComboBoxEdit comBox)
        {
            string[] files = new string[2];
            string fy = comBox.SelectedIndex < 0 ? "自定义" : ((ImageComboBoxItem)comBox.Properties.Items[comBox.SelectedIndex]).Value.ToString();
            if (fy.Equals("自定义"))
            {
                files[0] = txtOnImgURL.Text;
                files[1] = txtOfImgURL.Text;
            }
            else
            {
                files = fileList[fy];
            }
            return files;
        }

        /// <summary>
        /// Maps comLocal's index to the code written as tagLocalType: top-left "ZS", bottom-left
        /// "ZX", top-right "YS", bottom-right "YX", and "" with no selection.
        /// </summary>
        private string GetLocalType()
        {
            if (comLocal.SelectedIndex == 0)
            {
                return "ZS";
            }
            else if (comLocal.SelectedIndex == 1)
            {
                return "ZX";
            }
            else if (comLocal.SelectedIndex == 2)
            {
                return "YS";
            }
            else if (comLocal.SelectedIndex == 3)
            {
                return "YX";
            }
            else
            {
                return "";
            }
        }

        private void Frm_TagCode_Load(object sender, EventArgs e)
        {
            // The floating pane is shown at once, while its combo is still empty; this is why the
            // change handler checks item counts.
            radioTagList.SelectedIndex = 0;

            ThreadPool.QueueUserWorkItem(GetImageURL);
        }

        /// <summary>
        /// Entered on a pool thread, it reposts itself to the UI thread through BeginInvoke and
        /// returns, so the web service calls and all combo filling run on the UI thread.
        /// </summary>
        private void GetImageURL(object o)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new WaitCallback(GetImageURL), new object[] { o });
                return;
            }

            IxdaVia.TagCode.TagCode tc = new IxdaVia.TagCode.TagCode();
            tc.Url = DataHandler.DataAssembly.QueryUrl("TagCode");
            try
            {

                string[][] moveFile = tc.GetMoveImage();
                string[][] staticFile = tc.GetStaticImage();
                SetImageComBox(comMoveStyle, moveFile);
                SetImageComBox(comImageStyle, staticFile);
            }
            catch (Exception ee)
            {
                Util.WriterLog(DateTime.Now.ToString() + " 在线客服WebService调用异常！   " + ee.Message, "未处理异常.log");
            }
        }

        /// <summary>
        /// Each row is [online URL, offline URL]. The item description is the online file name
        /// without path or extension, e.g. ".../img/blue.gif" gives "blue". The value is the full
        /// online URL, used as the fileList key. A duplicate URL makes Add throw, which the
        /// caller's catch logs. The custom entry is appended last.
        /// </summary>
        private void SetImageComBox(ImageComboBoxEdit imageComBox, string[][] files)
        {
            for (int i = 0; i < files.Length; i++)
            {
                string url = files[i][0].Substring(files[i][0].LastIndexOf('/') + 1, files[i][0].LastIndexOf('.') - (files[i][0].LastIndexOf('/') + 1));
                string[] file = new string[2];
                file[0] = files[i][0];
                file[1] = files[i][1];
                fileList.Add(file[0], file);

                ImageComboBoxItem f = new ImageComboBoxItem();

                f.Description = url;
                f.Value = file[0];
                imageComBox.Properties.Items.Add(f);
            }
            ImageComboBoxItem ff = new ImageComboBoxItem();
            ff.Description = "自定义";
            ff.Value = "自定义";
            imageComBox.Properties.Items.Add(ff);
            // Only the floating-image combo is preselected here, which refreshes its preview
            // through comMoveStyle_SelectedIndexChanged; the static combo gets its default when
            // that tag type is chosen.
            if (imageComBox.Properties.Items.Count > 0&&imageComBox!=comImageStyle)
                imageComBox.SelectedIndex = 0;
        }

        private void comMoveStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetComChang(comMoveStyle);
        }

        private void comImageStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetComChang(comImageStyle);
        }

        /// <summary>
        /// Requires a selection. A listed image previews both images of its pair and disables the
        /// custom panel; the custom entry enables the panel and previews whatever URLs are typed.
        /// </summary>
        private void SetComChang(ImageComboBoxEdit imageComBox)
        {
            string url = ((ImageComboBoxItem)imageComBox.Properties.Items[imageComBox.SelectedIndex]).Value.ToString();
            if (!url.Equals("自定义"))
            {
                string[] files = fileList[url];
                string html = "<img src=" + files[0] + " /><br/><img src=" + files[1] + " />";
                webDisplay.DocumentText = (html);

                palenZDY.Enabled = false;
            }
            else
            {
                webDisplay.DocumentText = "";
                palenZDY.Enabled = true;
                txtOnImgURL_EditValueChanged(null, null);
            }
        }

        /// <summary>
        /// Shared by both custom URL boxes and called with nulls from SetComChang; the online image
        /// is drawn above the offline one.
        /// </summary>
        private void txtOnImgURL_EditValueChanged(object sender, EventArgs e)
        {
            string html = "<img src=" + txtOnImgURL.Text + " /><br/><img src=" + txtOfImgURL.Text + " />";
            webDisplay.DocumentText = (html);
        }

        /// <summary>
        /// Only relabels the two offset boxes to match the chosen corner; their values are kept and
        /// become tagX and tagY.
        /// </summary>
        private void comLocal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comLocal.SelectedIndex == 0)
            {
                SetLocalValue("左间距:", "上间距:");
            }
            else if (comLocal.SelectedIndex == 1)
            {
                SetLocalValue("左间距:", "下间距:");
            }
            else if (comLocal.SelectedIndex == 2)
            {
                SetLocalValue("右间距:", "上间距:");
            }
            else if (comLocal.SelectedIndex == 3)
            {
                SetLocalValue("右间距:", "下间距:");
            }
        }

        private void SetLocalValue(string zy, string sx)
        {
            lblZYExcursion.Text = zy;
            lblSXExcursion.Text = sx;
        }

        /// <summary>
        /// Previews the link text in blue at font size 4, matching what the link-style snippet will
        /// display.
        /// </summary>
        private void SetDispalyValue()
        {
            webDisplay.DocumentText = ("<font size=4 color=blue>" + txtLink.Text + "</font>");
        }

        private void txtLink_EditValueChanged(object sender, EventArgs e)
        {
            SetDispalyValue();
        }

        private void Frm_TagCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (onCloserEvent != null)
                onCloserEvent(sender, e);
        }

        /// <summary>
        /// Blank or whitespace-only code is not copied, and no message is shown then.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (!rchCode.Text.Trim().Equals(""))
            {
                Clipboard.SetDataObject(rchCode.Text);
                MessageBox.Show("代码已经复制到内存,可以直接粘贴使用");
            }
        }

        /// <summary>
        /// Keeps the copy button in step with the code box; the designer starts it disabled.
        /// </summary>
        private void rchCode_TextChanged(object sender, EventArgs e)
        {
            if (rchCode.Text.Trim().Equals(""))
            {
                btnCopy.Enabled = false;
            }
            else
            {
                btnCopy.Enabled = true;
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape closes the form even while a child control
        /// has focus.
        /// </summary>
        private void Frm_TagCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
