/*
 * A DevExpress user control edits the network settings in ProxyConfig.Data: an SSL check box, plus
 * a proxy type with server, port, user, password and domain. ReadInfo loads the file and fills the
 * controls, and SaveInfo validates them, writes them into the same XML tree and saves it. The
 * combo box index maps one to one onto the UseProxyServer tag. SOCKS5 and HTTP values live in
 * separate child elements, so each keeps its own fields. Changing the combo clears the text boxes,
 * so ReadInfo must set the index before it fills them.
 */
using System;
using System.Windows.Forms;
using agsXMPP.Xml.Dom;

namespace JALLEVIO.Login
{
    public partial class UCAgencySet : DevExpress.XtraEditors.XtraUserControl
    {
        public UCAgencySet()
        {
            // This builds the controls and wires the combo and port-box handlers below.
            InitializeComponent();
        }

        #region//====变量======
        /// <summary>
        /// These file names are appended to IxdaVia.Util.AppPath to form full paths.
        /// </summary>
        private const string SystemConfigName = "SystemConfig.Data";
        private const string ProxyConfigName = "ProxyConfig.Data";
        #endregion

        /// <summary>
        /// Runs whenever cmbProxy's index changes, including when it is changed from code in
        /// ReadInfo.
        /// </summary>
        private void comboBoxEdit1_Properties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All five fields are cleared first, so switching the proxy type discards whatever was
            // typed for the previous type.
            txtProxyServer.Text="";
            txtProxyPort.Text="";
            txtProxyUserName.Text="";
            txtProxyPassword.Text="";
            txtProxyDomain.Text="";
            switch (this.cmbProxy.SelectedIndex)
            {
                // Index 0 (no proxy) and index 3 (browser settings) need no address of their own,
                // so every field is disabled.
                case 0:
                    txtProxyServer.Enabled = false;
                    txtProxyPort.Enabled = false;
                    txtProxyUserName.Enabled = false;
                    txtProxyPassword.Enabled = false;
                    txtProxyDomain.Enabled = false;
                    break;
                case 3:
                    txtProxyServer.Enabled = false;
                    txtProxyPort.Enabled = false;
                    txtProxyUserName.Enabled = false;
                    txtProxyPassword.Enabled = false;
                    txtProxyDomain.Enabled = false;
                    break;
                // Indexes 1 and 2 (SOCKS5 and HTTP) enable every field. Any other index, such as
                // -1 with nothing selected, also lands here.
                default:
                    txtProxyServer.Enabled = true;
                    txtProxyPort.Enabled = true;
                    txtProxyUserName.Enabled = true;
                    txtProxyPassword.Enabled = true;
                    txtProxyDomain.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Cancels every key press except digits and Backspace. Together with MaxLength 4 from the
        /// designer, typed ports run from 0 to 9999.
        /// </summary>
        private void textEdit4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every key is swallowed, so the proxy type can be chosen only from the drop-down list.
        /// </summary>
        private void comboBoxEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// 读取信息
        /// </summary>
        public void ReadInfo()
        {
            string path = IxdaVia.Util.AppPath;      
            Document doc = new Document();
            Element element = new Element();
            // The whole file is parsed on each call, so the controls show what is on disk now.
            doc.LoadFile(path+ ProxyConfigName);
            element = doc.RootElement;
            Element HttpServerSet = element.SelectSingleElement("HttpServerSet");
            Element Socks5ServerSet = element.SelectSingleElement("Socks5ServerSet");
            Element HotKey = element.SelectSingleElement("HotKey");

            // Only the exact text "1" checks the box. Any other text unchecks it.
            if (element.GetTag("UseSSL").Trim() == "1")//是否使用SSL加密
            {
                SSLEncrypt.Checked = true;
            }
            else
            {
                SSLEncrypt.Checked = false;
            }

            // Convert.ToInt32 throws FormatException for non-numeric text. A number outside 0 to 3
            // leaves the combo and fields as they were.
            switch (Convert.ToInt32(element.GetTag("UseProxyServer")))
            {
                case 0:
                    // The index is set before any text, because the SelectedIndexChanged handler
                    // clears and then enables or disables the fields.
                    this.cmbProxy.SelectedIndex=0;
                    break;
                case 1://Socks5代理
                    this.cmbProxy.SelectedIndex = 1;
                    // This runs after the index change has cleared and enabled the fields, so the
                    // loaded values stay in place.
                    this.txtProxyServer.Text = Socks5ServerSet.GetTag("Server");
                    this.txtProxyPort.Text = Socks5ServerSet.GetTag("Port");
                    this.txtProxyUserName.Text = Socks5ServerSet.GetTag("UserName");
                    this.txtProxyPassword.Text = Socks5ServerSet.GetTag("Password");
                    this.txtProxyDomain.Text = Socks5ServerSet.GetTag("Domain");
                    break;
                case 2://HTTP代理
                    this.cmbProxy.SelectedIndex = 2;
                    // The HTTP values come from their own child element, separate from the SOCKS5
                    // values.
                    this.txtProxyServer.Text = HttpServerSet.GetTag("Server");
                    this.txtProxyPort.Text = HttpServerSet.GetTag("Port");
                    this.txtProxyUserName.Text = HttpServerSet.GetTag("UserName");
                    this.txtProxyPassword.Text = HttpServerSet.GetTag("Password");
                    this.txtProxyDomain.Text = HttpServerSet.GetTag("Domain");
                    break;
                case 3:
                    this.cmbProxy.SelectedIndex = 3;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool SaveInfo()
        {
            string path = IxdaVia.Util.AppPath;
            // Only SOCKS5 and HTTP need an address and a port. When either is blank, false is
            // returned before the file is opened, so nothing is written.
            if (cmbProxy.SelectedIndex == 1 || cmbProxy.SelectedIndex == 2)
            {
                if (this.txtProxyServer.Text.Trim()== "")
                {
                    MessageBox.Show("代理地址不可为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (this.txtProxyPort.Text.Trim()== "")
                {
                    MessageBox.Show("代理端口不可为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                } 
            }

            Document doc = new Document();
            Element element = new Element();
            // The file is loaded again rather than rebuilt, so tags this control does not edit are
            // kept as they were.
            doc.LoadFile(path + ProxyConfigName);
            element = doc.RootElement;
            Element HttpServerSet = element.SelectSingleElement("HttpServerSet");
            Element Socks5ServerSet = element.SelectSingleElement("Socks5ServerSet");
            Element HotKey = element.SelectSingleElement("HotKey");

            if (SSLEncrypt.Checked)//是否使用SSL加密
            {
                // The integer is written as tag text. ReadInfo later compares that text with "1".
                element.SetTag("UseSSL", 1);
            }
            else
            {
                element.SetTag("UseSSL", 0);
            }
            // Only the selected proxy's child element is overwritten, so the other type's saved
            // values survive a switch.
            switch (this.cmbProxy.SelectedIndex)
            {
                case 0:
                    element.SetTag("UseProxyServer", 0);
                    break;
                case 1://Socks5代理
                    element.SetTag("UseProxyServer", 1);
                    Socks5ServerSet.SetTag("Server", this.txtProxyServer.Text.Trim());
                    Socks5ServerSet.SetTag("Port", this.txtProxyPort.Text.Trim());
                    Socks5ServerSet.SetTag("UserName", this.txtProxyUserName.Text.Trim());
                    Socks5ServerSet.SetTag("Password", this.txtProxyPassword.Text.Trim());
                    Socks5ServerSet.SetTag("Domain", this.txtProxyDomain.Text.Trim());
                    break;
                case 2://HTTP代理
                    element.SetTag("UseProxyServer", 2);
                    HttpServerSet.SetTag("Server", this.txtProxyServer.Text.Trim());
                    HttpServerSet.SetTag("Port", this.txtProxyPort.Text.Trim());
                    HttpServerSet.SetTag("UserName", this.txtProxyUserName.Text.Trim());
                    HttpServerSet.SetTag("Password", this.txtProxyPassword.Text.Trim());
                    HttpServerSet.SetTag("Domain", this.txtProxyDomain.Text.Trim());
                    break;
                case 3:
                    element.SetTag("UseProxyServer", 3);
                    break;
                default:
                    break;
            }
            // The document's children are replaced with the edited root alone, so the saved file
            // holds exactly that element tree.
            doc.ChildNodes.Clear();
            doc.ChildNodes.Add(element);
            doc.Save(path + ProxyConfigName);
            // Reaching here means the file was saved. False is returned only from the blank-field
            // checks above.
            return true;
        }

  }
}
