/*
 * Builds an HTML/JavaScript snippet that a web page can embed to show a floating list of skills
 * and agents, and previews it in an embedded browser. Two pairs of tree views move skills and
 * agents from an "all" list into a "selected" list, and each selected entry is stored in a
 * dictionary together with its display text and two image paths taken from an image combo. The
 * image combos are filled from the TagCode web service on a pool thread and then marshalled back
 * to the UI thread. GenerateCode joins the dictionaries, the position settings and addresses
 * fetched from the same service into the script text.
 */
namespace SydeTix {
    #region UsingDirectives
      using System;
      using System.Text;
      using System.ComponentModel;
      using System.Collections.Generic;
      using System.Data;
      using System.Threading;
      using System.Windows.Forms;
      using DevExpress.XtraEditors;
      using DevExpress.XtraEditors.Controls;
      using DevExpress.XtraEditors.Repository;
      using Model;
      using IxdaVia;
    #endregion

    public partial class Frm_TagCodeList : XtraForm {
        private const string JSURL = "floatList.js";
        public event EventHandler onCloserEvent;
        /// <summary>
        /// Holds the skill list passed to InitialSkill, whose names fill the left-hand skill tree.
        /// </summary>
        private List<Skill> m_skils;
        /// <summary>
        /// Maps a selected skill's name to [display text, first image path, second image path];
        /// both image entries are empty strings when the combo shows "无".
        /// </summary>
        private Dictionary<string, string[]> m_skilList = new Dictionary<string, string[]>();
        /// <summary>
        /// Maps a selected agent's Jid user part to the same three-part array as m_skilList.
        /// </summary>
        private Dictionary<string, string[]> m_agentList = new Dictionary<string, string[]>();
        /// <summary>
        /// Filled from both web-service image lists. The key is an image's first path and the value
        /// is [first path, second path]. AddSkill, AddAgent and SetComChang look up the combo's
        /// current value here, so a path must be added before any combo item that uses it can be
        /// selected.
        /// </summary>
        private Dictionary<string, string[]> m_imgList = new Dictionary<string, string[]>();

        public Frm_TagCodeList() {
            InitializeComponent();
            // Sends an IQ get request to the service JID, tagged with an attribute named after
            // FaqIqType and valued FaqIqType.TagCode.
            agsXMPP.protocol.client.IQ faqIq = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.get);
            faqIq.GenerateId();
            faqIq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.TagCode.ToString());
            faqIq.To = AgsConnection.CurrentAgsConnection.ServiceJid;
            AgsConnection.CurrentAgsConnection.Send(faqIq);
            this.webDisplay.DocumentText = "";
            // Fills the left-hand agent tree before the form is shown, so the agent tab can be
            // used at once.
            SetAgent();
            // The image lists are fetched off the UI thread, once the form is loaded, so the dialog
            // can open while the web service responds.
            Load += delegate { ThreadPool.QueueUserWorkItem(GetImageURL); };
        }
        /// <summary>
        /// The caller must call this after construction to fill the left-hand skill tree; until
        /// then the skill tab has nothing to pick from.
        /// </summary>
        public void InitialSkill(List<Skill> skills) {
            m_skils = skills;
            SetSkill(m_skils);
        }
        private void SetSkill(List<Skill> m_skils) {
            foreach (Skill skill in m_skils) {
                // The skill name serves as both the node key and its text, and that key later
                // becomes the m_skilList key and a JavaScript variable name in GenerateCode.
                treeViewSkill.Nodes.Add(skill.SkillName, skill.SkillName);
            }
        }

        private void SetAgent() {
            Agent agent = Util.MyUser;
            // The current user is added first, keyed by Jid user part and shown by nickname; every
            // entry in Util.AgentAll follows in dictionary order.
            treeViewAgent.Nodes.Add(agent.Jid.User, agent.NickName);
            AgentStatus status;
            foreach (string key in Util.AgentAll.Keys) {
                status = (AgentStatus)Util.AgentAll[key];
                treeViewAgent.Nodes.Add(status.AgentJid.User, status.NickName);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            // DialogResult is set before Close so that a caller using ShowDialog can tell this
            // button (OK) from the other close button (No).
            DialogResult = DialogResult.OK;
            Close();
        }
        private void simpleButton1_Click_2(object sender, EventArgs e) {
            DialogResult = DialogResult.No;
            Close();
        }

        private void btngenerate_Click(object sender, EventArgs e) {
            // GenerateCode returns "" on any failure, which also clears the code box and, through
            // rchCode_TextChanged, disables the copy button.
            rchCode.Text = GenerateCode();
        }

        private string GenerateCode() {
            // At least one skill or agent must be associated; otherwise an empty string is
            // returned and no service call is made.
            if (m_skilList.Count <= 0 && m_agentList.Count <= 0) {
                MessageBox.Show("最少要关联一个技能或一个座席");
                return "";
            }
            //生成代码
            StringBuilder sbuilder = new StringBuilder("<!--JALLEVIO onLine Service tag code begin-->");
            //第一个＝服务器列表
            sbuilder.Append("<script language=\"javascript\">");
            // The server value is written into the script and is also sent to GetWebChatServer and
            // appended to the state-script query strings.
            string ofServerList = AgsConnection.CurrentAgsConnection.Server;
            sbuilder.Append(" var ofServerList=\"" + ofServerList + "\";");
            //第二个=服务器名
            string serviceProjectList = AgsConnection.CurrentAgsConnection.ServiceJid.User;
            sbuilder.Append(" var serviceProjectList=\"" + serviceProjectList + "\";");
            //第五个＝Web项目目录
            string Bare = AgsConnection.CurrentAgsConnection.ServiceJid.Bare;
            /////第五个= WEB端服务器访问地址
            IxdaVia.TagCode.TagCode tul = new IxdaVia.TagCode.TagCode();
            // The proxy's endpoint is looked up under the "TagCode" key each time code is
            // generated.
            tul.Url = DataHandler.DataAssembly.QueryUrl("TagCode");
            String jsUrl = "";
            string webDir; string webserver;
            // The three service calls run in order. If any of them throws, or no web server
            // address comes back, the method returns "" and stops building the text.
            try {
                webDir = tul.GetWebchatDir(Bare);
                sbuilder.Append("var webchatDir=\"" + webDir + "\";");
                webserver = tul.GetWebChatServer(ofServerList);
                // An empty web server address stops generation, and so does an exception from the
                // service, which is logged.
                if (webserver == null || webserver.Equals("")) { MessageBox.Show("无法获取WEB服务器地址"); return ""; }
                sbuilder.Append(" var webServerList=\"" + webserver + "\";");
                // Every later script src is built as jsUrl plus a file name, so jsUrl is expected
                // to end with a path separator.
                jsUrl = tul.GetJSURL();
            } catch (Exception exp) { Util.WriterLog(DateTime.Now.ToString() + " 在线客服WebService调用异常！   " + exp.Message, "未处理异常.log"); MessageBox.Show("无法获取WEB服务器地址"); return ""; }
            sbuilder.Append(" var jallevioJSServer=\"" + jsUrl + "\";");
            //第六个＝标签位置
            string localType = GetLocalType();
            // GetLocalType returns "" when nothing is selected, so the script variable can be
            // empty.
            sbuilder.Append(" var tagLocalTypeList=\"" + localType + "\";");
            //第七个＝X坐标
            string tagXList = txtZYExcursion.Text.Trim().Equals("") ? "0" : txtZYExcursion.Text;
            //第八个＝Y坐标
            string tagYList = txtSXExcursion.Text.Trim().Equals("") ? "0" : txtSXExcursion.Text;
            // These values are written without quotes, so the script gets them as numeric
            // literals; a blank box becomes 0. For example, a left spacing of "10" produces var
            // tagXList=10;.
            sbuilder.Append(" var tagXList=" + tagXList + ";");
            sbuilder.Append(" var tagYList=" + tagYList + ";");
            //skillsList 格式－"techsupport,本地图片路径,图片URL|sales,本地图片路径,图片URL|switchcustomer,本地图片路径,图片URL"
            string skillListVals = GetListValues(m_skilList);
            // Example: one skill "sales" with text "Sales" and no image gives var
            // skillList="sales,Sales,,";.
            sbuilder.Append(" var skillList=\"" + skillListVals.Trim() + "\";");
            //创建SKILLlIST和每个skill对应的Agent列表
            GetSkillAgents(sbuilder, m_skilList);
            //科座席　格式－"agent009,本地图片路径,图片URL|agent010,本地图片路径,图片URL|agent011,本地图片路径,图片URL|agent012,本地图片路径,图片URL"
            string agentListVals = GetListValues(m_agentList);
            sbuilder.Append(" var agentList=\"" + agentListVals.Trim() + "\";");

            //第十个＝是否显示图片边框
            int showBorder = 0;
            // The check box is true by default in the designer, so showBorder is written as "1"
            // unless it is cleared.
            if (this.checkEditShowBorder.Checked)
            { showBorder = 1; }
            sbuilder.Append(" var showBorder=\"" + showBorder.ToString() + "\";");
            sbuilder.Append(" var currentStateList ; ");
            sbuilder.Append("</script>");

            // The agent-state script is added only when at least one agent is associated. Its
            // query string carries only the agent keys, for example agentList=agent009|agent010.
            if (!string.IsNullOrEmpty(agentListVals.Trim())) {
                sbuilder.Append("<script language=\"javascript\" src=\"" + jsUrl + "AgentListState.aspx?agentList=" + GetStr(agentListVals) + "&ofServerList=" + ofServerList + "\"></script>");
            }
            // For skills, the query string has the skill keys first, then one "name=agents&" pair
            // per skill, and ofServerList last. GetSkillAgentsStr ends each pair with '&', so the
            // pairs join straight onto ofServerList.
            if (!string.IsNullOrEmpty(skillListVals)) {
                string skillAgs = GetSkillAgentsStr(m_skilList);
                sbuilder.Append("<script language=\"javascript\" src=\"" + jsUrl + "SkillAgentListState.aspx?skillList=" + GetStr(skillListVals) + "&" + skillAgs + "ofServerList=" + ofServerList + "\"></script>");
            }
            sbuilder.Append("<script language=\"javascript\" src=\"" + jsUrl + "floatList.js\"></script><!--JALLEVIO onLine server tag code end-->");
            //生成代码区
            return sbuilder.ToString();//Result
        }
        /// <summary>
        /// 返回只有代表座席和技能账号标示的 字符串
        /// </summary>
        /// <param name="agents"></param>
        /// <returns></returns>
        private string GetStr(string agents) {
            // Keeps only the first comma field of each '|' item. For
            // "agent009,Sales,a.gif,b.gif|agent010,Support,," the loop builds
            // "agent009|agent010|", and the final Substring drops the trailing '|'.
            string str = agents;
            string[] skStrArry = str.Split('|');
            string result = "";
            foreach (string c in skStrArry) {
                result += c.Split(',')[0] + "|";
            }
            return result.Substring(0, result.Length - 1).Trim();
        }
        /// <summary>
        /// 返回和skill 绑定的座席信息
        /// </summary>
        /// <param name="sklist"></param>
        /// <returns></returns>
        private string GetSkillAgentsStr(Dictionary<string, string[]> sklist) {
            // Example: skills sales and support, where only sales has agents agent009 and
            // agent001, give "sales=agent009|agent001&support=&".
            StringBuilder sbuilder = new StringBuilder();
            string ss;
            foreach (string skName in sklist.Keys) {
                ss = GetAgentsByskill(skName);
                sbuilder.Append(skName + "=" + ss + "&");
            }
            return sbuilder.ToString();
        }
        private string GetLocalType() {
            // The indexes follow the order of comLocal's four designer items, and each index maps
            // to a two-letter code read by the script. Any other index, such as -1 when nothing is
            // selected, gives "".
            if (comLocal.SelectedIndex == 0) {
                return "ZS";
            } else if (comLocal.SelectedIndex == 1) {
                return "ZX";
            } else if (comLocal.SelectedIndex == 2) {
                return "YS";
            } else if (comLocal.SelectedIndex == 3) {
                return "YX";
            } else {
                return "";
            }
        }
        /// <summary>
        /// 根据用户输入的　位置信息设置　左间距　和上间距
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comLocal_SelectedIndexChanged(object sender, EventArgs e) {
            // Only the caption labels change; the two spacing text boxes keep their values, so the
            // same numbers are reread against the new corner.
            if (comLocal.SelectedIndex == 0) {
                SetLocalValue("左间距:", "上间距:");
            } else if (comLocal.SelectedIndex == 1) {
                SetLocalValue("左间距;", "下间距:");
            } else if (comLocal.SelectedIndex == 2) {
                SetLocalValue("右间距;", "上间距:");
            } else if (comLocal.SelectedIndex == 3) {
                SetLocalValue("右间距:", "下间距:");
            }
        }
        /// <summary>
        /// 改值
        /// </summary>
        /// <param name="zy"></param>
        /// <param name="sx"></param>
        private void SetLocalValue(string zy, string sx) {
            lblZYExcursion.Text = zy;
            lblSXExcursion.Text = sx;
        }

        private void simpleButton1_Click(object sender, EventArgs e) {
            // Copying is skipped when the box holds only whitespace, so an empty result never
            // reaches the clipboard.
            if (!rchCode.Text.Trim().Equals("")) {
                Clipboard.SetDataObject(rchCode.Text);
                MessageBox.Show("代码已经复制到内存,可以直接粘贴使用");
            }
        }

        private void rchCode_TextChanged(object sender, EventArgs e) {
            // The copy button is enabled exactly when the code box holds non-blank text, whether
            // that text came from generation or from clearing.
            if (rchCode.Text.Trim().Equals("")) {
                btnCopy.Enabled = false;
            } else {
                btnCopy.Enabled = true;
            }
        }

        private void Frm_TagCode_KeyUp(object sender, KeyEventArgs e) {
            // KeyPreview is on, so Escape closes the form even when a child control has focus. No
            // DialogResult is set here, unlike the two close buttons.
            if (e.KeyData == Keys.Escape) {
                Close();
            }
        }

        private void simpleButton1_Click_1(object sender, EventArgs e) {
            // This builds the same text as the generate button but loads it into the preview
            // browser instead of the code box, so a failure only blanks the preview.
            string script = GenerateCode();
            webDisplay.DocumentText = script;
        }

        private void Frm_TagCodeList_FormClosing(object sender, FormClosingEventArgs e) {
            // Forwards the form's FormClosing arguments to subscribers unchanged, and only when
            // someone has subscribed.
            if (onCloserEvent != null) onCloserEvent(sender, e);
        }

        private void txtSkill_KeyPress(object sender, KeyPressEventArgs e) {
            CheckTextLeng(txtSkill.Text.Trim(), e);
        }

        private void txtAgent_KeyPress(object sender, KeyPressEventArgs e) {
            CheckTextLeng(txtAgent.Text.Trim(), e);
        }
        /// <summary>
        /// Limits the text box to an input width of 12, where each character from U+4E00 to U+9FA5
        /// counts 2 and any other character counts 1. For example, "客服ab" counts 2+2+1+1 = 6. The
        /// count covers the text already in the box, not the key being pressed.
        /// </summary>
        private void CheckTextLeng(string s, KeyPressEventArgs e) {
            ASCIIEncoding AsciiEncoding = new ASCIIEncoding();
            // 转换输入字符的格式，并放入byte数组中
            int inputLength = AsciiEncoding.GetBytes(e.KeyChar.ToString())[0];
            //判断是否为退格键，如果退格的话则可以继续输入
            if (inputLength != 8) { // 8 退格
                int strLength = 0;
                char[] chars = s.ToCharArray();
                foreach (char ch in chars) {
                    if (ch >= 0x4E00 && ch <= 0x9FA5) strLength += 2; else strLength++;
                }
                // 如果输入的字符串长度大于等于12则不再接受输入
                if (strLength >= 12) e.Handled = true;
            }
        }

        private void GetImageURL(object o) {
            // The form's Load queues this on the thread pool: the web service calls run here, and
            // SetImageComBox and SetComChang hand the combos over to the UI thread.
            IxdaVia.TagCode.TagCode tc = new IxdaVia.TagCode.TagCode();
            tc.Url = DataHandler.DataAssembly.QueryUrl("TagCode");
            try {
                // Both lists come back as rows whose first two columns are image paths.
                // SetImageComBox reads only indexes 0 and 1 of each row.
                string[][] skillPath = tc.GetSkillImage();
                string[][] agentPath = tc.GetAgentImage();
                SetImageComBox(cmbBoxSkill, skillPath);
                SetImageComBox(cmbBoxAgent, agentPath);
                // This BeginInvoke is queued after the two from SetImageComBox, so it runs on the
                // UI thread after the skill combo has been filled.
                SetComChang(cmbBoxSkill);
            } catch (Exception exp) {
                // A failed call leaves the combos holding only their designer item "无" and is
                // written to the log, without a message box.
                Util.WriterLog(DateTime.Now.ToString() + " 在线客服WebService调用异常！   " + exp.Message, "未处理异常.log");
            }

        }

        private delegate void SynSetImageComBox(ImageComboBoxEdit imageComBox, string[][] files);
        private void SetImageComBox(ImageComboBoxEdit imageComBox, string[][] files) {
            // When called from the pool thread, this reposts itself with BeginInvoke and returns
            // without waiting; the else branch then runs on the UI thread.
            if (InvokeRequired) {
                BeginInvoke(new SynSetImageComBox(SetImageComBox), new object[] { imageComBox, files });
            } else {
                for (int i = 0; i < files.Length; i++) {
                    // The item caption is the file name without its directory and extension. For
                    // "/img/a/online.gif" the last '/' is at 6 and the last '.' at 13, so
                    // Substring(7, 6) gives "online".
                    string name = files[i][0].Substring(files[i][0].LastIndexOf('/') + 1, files[i][0].LastIndexOf('.') - (files[i][0].LastIndexOf('/') + 1));
                    string[] val = new string[2];
                    val[0] = files[i][0];
                    val[1] = files[i][1];
                    // Both combos add to this one dictionary, so a path that appears twice across
                    // the two service lists would be a duplicate key.
                    m_imgList.Add(val[0], val);
                    ImageComboBoxItem item = new ImageComboBoxItem();
                    item.Description = name;
                    item.Value = val[0];
                    imageComBox.Properties.Items.Add(item);
                }
                // Index 0 is still the designer's "无" item, since new items are appended after it.
                // Setting the index can raise SelectedIndexChanged on this combo.
                if (imageComBox.Properties.Items.Count > 0) imageComBox.SelectedIndex = 0;
            }

        }


        private void cmbBoxSkill_SelectedIndexChanged(object sender, EventArgs e) {
            // Changing the image previews it and then, through the Leave handler, saves it into
            // the selected skill's entry straight away, without waiting for the text box to lose
            // focus.
            SetComChang(cmbBoxSkill);
            txtSkill_Leave(null, null);
        }
        private void cmbBoxAgent_SelectedIndexChanged(object sender, EventArgs e) {
            SetComChang(cmbBoxAgent);
            txtAgent_Leave(null, null);
        }
        private delegate void SynSetComChang(ImageComboBoxEdit imageComBox);
        /// <summary>
        /// Checks InvokeRequired on the combo itself, so the call works from the pool thread as
        /// well as from the UI thread.
        /// </summary>
        private void SetComChang(ImageComboBoxEdit imageComBox) {
            if (imageComBox.InvokeRequired) {
                imageComBox.BeginInvoke(new SynSetComChang(SetComChang), new object[] { imageComBox });
            } else {
                // Uses SelectedIndex directly, so the combo must have a selected item when this
                // runs.
                string key = imageComBox.Properties.Items[imageComBox.SelectedIndex].Value.ToString();
                if (key.Equals("无")) {
                    webDisplay.DocumentText = "";
                } else {
                    string[] val = m_imgList[key];
                    // Shows both images of the chosen pair stacked and centred in the preview
                    // browser.
                    string html = "<center><img src=" + val[0] + " /><br/><img src=" + val[1] + " /></center>";
                    webDisplay.DocumentText = html;
                }
            }
        }

        private void btnAll_Click(object sender, EventArgs e) {
            if (treeViewSkill.Nodes.Count > 0) {
                // Rebuilds the right-hand tree from scratch. Skills already in m_skilList keep
                // their custom text and images, while new ones get the combo's current image
                // through AddSkill.
                treeViewSelectSkill.Nodes.Clear();
                foreach (TreeNode node in treeViewSkill.Nodes) {
                    treeViewSelectSkill.Nodes.Add(node.Name, node.Text);
                    if (!m_skilList.ContainsKey(node.Name)) AddSkill(node.Name, node.Text);
                }
            }
        }

        private void btnSelectSkill_Click(object sender, EventArgs e) {
            if (treeViewSkill.SelectedNode == null) {
                MessageBox.Show("请在左边列表选取一个技能！");
            } else {
                // Reuses the double-click handler so that the button and a double-click apply the
                // same duplicate check.
                treeViewSkill_DoubleClick(null, null);
            }
        }

        private void treeViewSkill_DoubleClick(object sender, EventArgs e) {
            if (treeViewSkill.SelectedNode == null) return;
            foreach (TreeNode node in treeViewSelectSkill.Nodes) {
                // The match is on node key, so a skill can appear at most once on the right-hand
                // side.
                if (node.Name.Equals(treeViewSkill.SelectedNode.Name)) {
                    MessageBox.Show("您已经选取了这个技能，请选另一个技能！");
                    return;
                }
            }
            treeViewSelectSkill.Nodes.Add(treeViewSkill.SelectedNode.Name, treeViewSkill.SelectedNode.Text);
            AddSkill(treeViewSkill.SelectedNode.Name, treeViewSkill.SelectedNode.Text);
        }

        private void AddSkill(string key, string txt) {
            // Removing any existing entry first makes AddSkill an insert-or-replace, so Leave and
            // combo changes can call it again and again.
            DeleteSkill(key);
            string[] val = new string[3];
            val[0] = txt;
            // Reads whatever image is selected at this moment. "无" stores empty paths, while any
            // other value must already be a key in m_imgList.
            ImageComboBoxItem item = (ImageComboBoxItem)cmbBoxSkill.SelectedItem;
            if (item.Value.ToString().Equals("无")) {
                val[1] = "";
                val[2] = "";
            } else {
                string[] img = m_imgList[item.Value.ToString()];
                val[1] = img[0];
                val[2] = img[1];
            }
            m_skilList.Add(key, val);
        }

        private void txtSkill_Leave(object sender, EventArgs e) {
            if (treeViewSelectSkill.SelectedNode != null) {
                // A blank text box falls back to the node's own text, so an entry is never saved
                // with empty display text.
                if (txtSkill.Text.Trim().Equals("")) {
                    AddSkill(treeViewSelectSkill.SelectedNode.Name, treeViewSelectSkill.SelectedNode.Text);
                } else {
                    AddSkill(treeViewSelectSkill.SelectedNode.Name, txtSkill.Text.Trim());
                }
            }
        }

        private void treeViewSelectSkill_KeyDown(object sender, KeyEventArgs e) {
            bool delete = false;
            // Backspace and Delete both act like the "<" button on the selected node.
            switch (e.KeyValue) {
                case (int)Keys.Back:
                    delete = true;
                    break;
                case (int)Keys.Delete:
                    delete = true;
                    break;
            }
            if (delete) btnDeleteSkill_Click(null, null);
        }

        private void btnDeleteSkill_Click(object sender, EventArgs e) {
            if (treeViewSelectSkill.Nodes.Count <= 0 || treeViewSelectSkill.SelectedNode == null) {
                MessageBox.Show("请在右边列表选取一个要删除的技能！");
            } else {
                // The dictionary entry is removed before the node, because SelectedNode is still
                // needed for the key.
                DeleteSkill(treeViewSelectSkill.SelectedNode.Name);
                treeViewSelectSkill.Nodes.Remove(treeViewSelectSkill.SelectedNode);
                txtSkill.Text = "";
                webDisplay.DocumentText = "";
                // The editors are disabled until treeViewSelectSkill_AfterSelect re-enables them
                // for a new selection.
                txtSkill.Enabled = false;
                cmbBoxSkill.Enabled = false;
            }
        }

        private void btnNotAll_Click(object sender, EventArgs e) {
            // Clears every association at once, and unlike single delete it shows no prompt when
            // nothing is selected.
            m_skilList.Clear();
            treeViewSelectSkill.Nodes.Clear();
            txtSkill.Text = "";
            webDisplay.DocumentText = "";
            txtSkill.Enabled = false;
            cmbBoxSkill.Enabled = false;
        }

        private void DeleteSkill(string key) {
            if (m_skilList.ContainsKey(key)) m_skilList.Remove(key);
        }

        private void treeViewSelectSkill_AfterSelect(object sender, TreeViewEventArgs e) {
            // The text box is cleared first, so a node without a stored entry shows as blank.
            txtSkill.Text = "";
            if (treeViewSelectSkill.Nodes.Count > 0 && treeViewSelectSkill.SelectedNode != null) {
                if (m_skilList.ContainsKey(treeViewSelectSkill.SelectedNode.Name)) {
                    string[] val = m_skilList[treeViewSelectSkill.SelectedNode.Name];
                    // The text is restored before the combo index. The SelectedIndexChanged
                    // cascade into txtSkill_Leave therefore saves this stored text, not an empty
                    // box or the text of the previous node.
                    txtSkill.Text = val[0];
                    // The preview appears only when both image paths are present.
                    if (val[1].Equals("") || val[2].Equals("")) {
                        webDisplay.DocumentText = "";
                    } else {
                        webDisplay.DocumentText = "<center><img src=" + val[1] + " /><br/><img src=" + val[2] + " /></center>";
                    }
                    if (val[1].Equals("")) {
                        cmbBoxSkill.SelectedIndex = 0;
                    } else {
                        // Rebuilds the caption from the stored path in the same way SetImageComBox
                        // does, then selects the first combo item whose Description matches. If
                        // none matches, the index stays unchanged.
                        string name = val[1].Substring(val[1].LastIndexOf('/') + 1, val[1].LastIndexOf('.') - (val[1].LastIndexOf('/') + 1));
                        for (int i = 0; i < cmbBoxSkill.Properties.Items.Count; i++) {
                            ImageComboBoxItem item = cmbBoxSkill.Properties.Items[i];
                            if (item.Description.Equals(name)) {
                                cmbBoxSkill.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            // These are enabled even when the node had no entry, so editing can start on any
            // selected node.
            txtSkill.Enabled = true;
            cmbBoxSkill.Enabled = true;
        }

        private void btnAllAgent_Click(object sender, EventArgs e) {
            if (treeViewAgent.Nodes.Count > 0) {
                treeViewSelectAgent.Nodes.Clear();
                foreach (TreeNode node in treeViewAgent.Nodes) {
                    treeViewSelectAgent.Nodes.Add(node.Name, node.Text);
                    // Agents already in m_agentList keep their custom text and images; only
                    // missing ones are created from the combo's current image.
                    if (!m_agentList.ContainsKey(node.Name)) AddAgent(node.Name, node.Text);
                }
            }
        }

        private void btnSelectAgent_Click(object sender, EventArgs e) {
            if (treeViewAgent.SelectedNode == null) {
                MessageBox.Show("请在左边列表选取一个座席！");
            } else {
                treeViewAgent_DoubleClick(null, null);
            }
        }

        private void treeViewAgent_DoubleClick(object sender, EventArgs e) {
            if (treeViewAgent.SelectedNode == null) return;
            foreach (TreeNode node in treeViewSelectAgent.Nodes) {
                // Agents are matched by Jid user part, so each agent can be selected only once.
                if (node.Name.Equals(treeViewAgent.SelectedNode.Name)) {
                    MessageBox.Show("您已经选取了这个座席，请选另一个座席！");
                    return;
                }
            }
            treeViewSelectAgent.Nodes.Add(treeViewAgent.SelectedNode.Name, treeViewAgent.SelectedNode.Text);
            AddAgent(treeViewAgent.SelectedNode.Name, treeViewAgent.SelectedNode.Text);
        }

        private void AddAgent(string key, string txt) {
            // This has the same insert-or-replace rule as AddSkill, keyed by the agent's Jid user
            // part.
            DeleteAgent(key);
            string[] val = new string[3];
            val[0] = txt;
            ImageComboBoxItem item = (ImageComboBoxItem)cmbBoxAgent.SelectedItem;
            if (item.Value.ToString().Equals("无")) {
                val[1] = "";
                val[2] = "";
            } else {
                string[] img = m_imgList[item.Value.ToString()];
                val[1] = img[0];
                val[2] = img[1];
            }
            m_agentList.Add(key, val);
        }

        private void txtAgent_Leave(object sender, EventArgs e) {
            if (treeViewSelectAgent.SelectedNode != null) {
                // A blank box stores the node text, which is the agent's nickname.
                if (txtAgent.Text.Trim().Equals("")) {
                    AddAgent(treeViewSelectAgent.SelectedNode.Name, treeViewSelectAgent.SelectedNode.Text);
                } else {
                    AddAgent(treeViewSelectAgent.SelectedNode.Name, txtAgent.Text.Trim());
                }
            }
        }

        private void treeViewSelectAgent_KeyDown(object sender, KeyEventArgs e) {
            bool delete = false;
            // Backspace and Delete act like the "<" button for the selected agent.
            switch (e.KeyValue) {
                case (int)Keys.Back:
                    delete = true;
                    break;
                case (int)Keys.Delete:
                    delete = true;
                    break;
            }
            if (delete) btnDeleteAgent_Click(null, null);
        }

        private void btnDeleteAgent_Click(object sender, EventArgs e) {
            if (treeViewSelectAgent.Nodes.Count <= 0 || treeViewSelectAgent.SelectedNode == null) {
                MessageBox.Show("请在右边列表选取一个要删除的座席！");
            } else {
                // The entry is removed while SelectedNode still holds the key; the node is then
                // removed and the agent editors are reset.
                DeleteAgent(treeViewSelectAgent.SelectedNode.Name);
                treeViewSelectAgent.Nodes.Remove(treeViewSelectAgent.SelectedNode);
                txtAgent.Text = "";
                webDisplay.DocumentText = "";
                txtAgent.Enabled = false;
                cmbBoxAgent.Enabled = false;
            }
        }

        private void btnNotAllAgent_Click(object sender, EventArgs e) {
            // Clears every agent association and resets the agent editors.
            m_agentList.Clear();
            treeViewSelectAgent.Nodes.Clear();
            txtAgent.Text = "";
            webDisplay.DocumentText = "";
            txtAgent.Enabled = false;
            cmbBoxAgent.Enabled = false;
        }

        private void DeleteAgent(string key) {
            if (m_agentList.ContainsKey(key)) m_agentList.Remove(key);
        }

        private void treeViewSelectAgent_AfterSelect(object sender, TreeViewEventArgs e) {
            txtAgent.Text = "";
            if (treeViewSelectAgent.Nodes.Count > 0 && treeViewSelectAgent.SelectedNode != null) {
                if (m_agentList.ContainsKey(treeViewSelectAgent.SelectedNode.Name)) {
                    string[] val = m_agentList[treeViewSelectAgent.SelectedNode.Name];
                    // As on the skill tab, the text is restored before the combo index, so the
                    // cascaded Leave saves the stored text.
                    txtAgent.Text = val[0];
                    if (val[1].Equals("") || val[2].Equals("")) {
                        webDisplay.DocumentText = "";
                    } else {
                        webDisplay.DocumentText = "<center><img src=" + val[1] + " /><br/><img src=" + val[2] + " /></center>";
                    }
                    if (val[1].Equals("")) {
                        cmbBoxAgent.SelectedIndex = 0;
                    } else {
                        // Matches the stored path back to a combo item through the same caption
                        // rule used by SetImageComBox.
                        string name = val[1].Substring(val[1].LastIndexOf('/') + 1, val[1].LastIndexOf('.') - (val[1].LastIndexOf('/') + 1));
                        for (int i = 0; i < cmbBoxAgent.Properties.Items.Count; i++) {
                            ImageComboBoxItem item = cmbBoxAgent.Properties.Items[i];
                            if (item.Description.Equals(name)) {
                                cmbBoxAgent.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            txtAgent.Enabled = true;
            cmbBoxAgent.Enabled = true;
        }

        /// <summary>
        /// 把关联列表拼成 "键,文字,图片1,图片2|..." 格式
        /// </summary>
        private string GetListValues(Dictionary<string, string[]> list) {
            // Items are joined in dictionary order with '|', and each item has four comma fields.
            // Example: {sales: ["Sales","/i/s.gif","/i/s2.gif"]} gives
            // "sales,Sales,/i/s.gif,/i/s2.gif". Commas or '|' inside the display text are not
            // escaped.
            string result = "";
            int count = 0;
            string[] val;
            foreach (string key in list.Keys) {
                val = list[key];
                if (count == 0) {
                    result = key + "," + val[0] + "," + val[1] + "," + val[2];
                } else {
                    result = result + "|" + key + "," + val[0] + "," + val[1] + "," + val[2];
                }
                count++;
            }
            return result;
        }

        private void GetSkillAgents(StringBuilder sbuilder, Dictionary<string, string[]> sklist) {
            string ss;
            foreach (string skName in sklist.Keys) {
                ss = GetAgentsByskill(skName);
                // The skill name is used directly as a JavaScript variable name. Example: var
                // sales="agent009|agent001";.
                sbuilder.Append(" var " + skName + "=\"" + ss + "\";");
            }
        }

        private string GetAgentsByskill(string sk) {
            string result = "";
            int count = 0;
            AgentStatus status;
            // Null entries are skipped. Agents are joined with '|' in Util.AgentAll order, and
            // only those whose Skill equals the given name are included.
            foreach (string key in Util.AgentAll.Keys) {
                status = (AgentStatus)Util.AgentAll[key];
                if (status != null) {
                    if (status.Skill.Equals(sk)) {
                        if (count == 0) {
                            result = status.AgentJid.User;
                        } else {
                            result = result + "|" + status.AgentJid.User;
                        }
                        count++;
                    }
                }
            }
            Agent agent = Util.MyUser;
            // The current user is checked last against its own skill name and appended at the end.
            // For example, agent009 with sales plus the current user agent001 with sales gives
            // "agent009|agent001".
            if (agent.Skill.SkillName.Equals(sk)) {
                if (count == 0) {
                    result = agent.Jid.User;
                } else {
                    result = result + "|" + agent.Jid.User;
                }
            }
            return result;
        }

    }
}
