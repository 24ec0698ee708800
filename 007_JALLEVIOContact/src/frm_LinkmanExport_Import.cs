/*
 * A dialog that moves contacts between the store behind DealLinkman and the CSV file named in
 * txtFile. Export writes a header of column captions, then one line per row, quoting fields
 * through CsvField. Import parses with TextFieldParser and looks up each field by its header name,
 * so the column order in the file does not matter. It saves each contact it builds after deleting
 * any contact with the same surname and name. Both directions either report a count, or log the
 * exception to userinfo.log and show its message.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Model;
using IxdaVia;

namespace JALLEVIO.Contact
{
    /// <summary>
    /// 联系人导入导出: contacts go out to, and come in from, a comma-separated file (the form Outlook
    /// and Excel read and write). Its first line names the columns of DealLinkman.GetLinkmanData
    /// (姓氏, 名字, 单位, ...); an import reads the columns it finds by these names, puts each contact
    /// through DealLinkman.PacketContact (so it joins "我的好友") and replaces a stored contact of the
    /// same surname and name. A line without a surname is left out, as the add-contact form refuses it.
    /// </summary>
    public class frm_LinkmanExport_Import : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.TextEdit txtFile;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.LabelControl lblHint;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        private DealLinkman m_DealLinkman = new DealLinkman();

        public frm_LinkmanExport_Import()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.txtFile = new DevExpress.XtraEditors.TextEdit();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.lblHint = new DevExpress.XtraEditors.LabelControl();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblFile.Location = new System.Drawing.Point(12, 18);
            this.lblFile.Text = "文件(&F)：";
            this.txtFile.Location = new System.Drawing.Point(72, 15);
            this.txtFile.Size = new System.Drawing.Size(270, 21);
            this.btnBrowse.Location = new System.Drawing.Point(348, 14);
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.lblHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHint.Location = new System.Drawing.Point(12, 48);
            this.lblHint.Size = new System.Drawing.Size(411, 42);
            this.lblHint.Text = "逗号分隔的文件（*.csv），Outlook 与 Excel 均可读写；首行为列名：姓氏、名字、单位、部门、职务、街道、市县、省、邮政编码、国家、商务传真、商务电话、住宅电话、移动电话、电子邮件1-3、描述、生日、网页地址、照片。";
            this.btnImport.Location = new System.Drawing.Point(186, 100);
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.Text = "导入(&I)";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnExport.Location = new System.Drawing.Point(267, 100);
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.Text = "导出(&E)";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(348, 100);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "关闭";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(435, 135);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFile, this.txtFile, this.btnBrowse, this.lblHint, this.btnImport, this.btnExport, this.btnClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入导出联系人";
            this.ResumeLayout(false);
        }
        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The same picker serves both ways, so a file that does not exist yet may be named.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = false;
            dlg.Filter = "逗号分隔的文件(*.csv)|*.csv|所有文件(*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
                this.txtFile.Text = dlg.FileName;
        }

        /// <summary>
        /// 导出联系人
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            string path = this.txtFile.Text.Trim();
            if (path.Equals(""))
            {
                MessageBox.Show("请选择导出的文件", "系统提示");
                return;
            }
            try
            {
                // A null table is the only failure reported without an exception, and it ends the
                // export before the file is created or overwritten.
                DataTable dtable = m_DealLinkman.GetLinkmanData();
                if (dtable == null)
                {
                    MessageBox.Show("导出联系人失败！", "系统提示");
                    return;
                }
                // Append is false, so an existing file is replaced. Encoding.UTF8 makes the writer
                // put a byte order mark first.
                using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
                {
                    // Import finds fields by these captions, so an exported file reads back only
                    // where the captions equal the names btnImport_Click asks for.
                    writer.WriteLine(string.Join(",", dtable.Columns.Cast<DataColumn>().Select(c => CsvField(c.Caption))));
                    foreach (DataRow row in dtable.Rows)
                        writer.WriteLine(string.Join(",", row.ItemArray.Select(CsvField)));
                }
                MessageBox.Show("成功导出" + dtable.Rows.Count + "个联系人", "系统提示");
            }
            catch (Exception ex)
            {
                // Any exception, including a path that cannot be opened, is logged and shown, and
                // lines written before it stay in the file.
                Util.WriterLog(DateTime.Now.ToString() + "导出联系人，出错：　" + ex.Message.ToString(), "userinfo.log");
                MessageBox.Show("导出联系人失败：" + ex.Message, "系统提示");
            }
        }

        /// <summary>
        /// 导入联系人
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            string path = this.txtFile.Text.Trim();
            // File.Exists is false for an empty path as well as a missing file, so this one check
            // covers both.
            if (!File.Exists(path))
            {
                MessageBox.Show("请选择要导入的文件", "系统提示");
                return;
            }
            try
            {
                int count = 0;
                using (TextFieldParser parser = new TextFieldParser(path, Encoding.Default))
                {
                    parser.SetDelimiters(",");
                    // Quoted fields may hold commas, doubled quotes and line breaks, which is what
                    // CsvField writes.
                    parser.HasFieldsEnclosedInQuotes = true;
                    string[] head = parser.ReadFields();
                    // ReadFields returns null for an empty file. An empty header makes every
                    // lookup miss rather than throw.
                    if (head == null)
                        head = new string[0];
                    while (!parser.EndOfData)
                    {
                        string[] line = parser.ReadFields();
                        // The delegate is rebuilt for each line, so it reads the current line. A
                        // missing column, or a line shorter than the header, gives "". For
                        // example, with header 姓氏,名字,单位 and line 张,三, field("单位") is "".
                        Func<string, string> field = delegate(string name)
                        {
                            int i = Array.IndexOf(head, name);
                            return i >= 0 && i < line.Length ? line[i].Trim() : "";
                        };
                        string surName = field("姓氏");
                        string name = field("名字");
                        if (surName.Equals(""))
                            continue;
                        // Each contact gets a new Guid id, and the display argument is the surname
                        // followed by the name, so 张 and 三 give 张三.
                        LinkmanInfo info = m_DealLinkman.PacketContact(Guid.NewGuid().ToString(), surName, name, false, field("生日"), field("照片"),
                            field("单位"), field("部门"), field("职务"), surName + name, field("网页地址"), field("商务电话"), field("住宅电话"),
                            field("商务传真"), field("移动电话"), field("邮政编码"), field("市县"), field("街道"), field("国家"), field("描述"),
                            new string[] { field("电子邮件1"), field("电子邮件2"), field("电子邮件3") }, "");
                        // A null from PacketContact skips the line without counting it.
                        if (info == null)
                            continue;
                        // Replacement goes by surname and name, so two lines with the same pair
                        // leave only the later one stored.
                        if (m_DealLinkman.IIFExistLinkman(surName, name))
                            m_DealLinkman.DeleteLinkman(surName, name);
                        // Only saves that return true are counted in the message.
                        if (m_DealLinkman.SaveLinkman(info, true))
                            count++;
                    }
                }
                MessageBox.Show("成功导入" + count + "个联系人", "系统提示");
            }
            catch (Exception ex)
            {
                // An exception ends the loop. Contacts saved before it stay, and no count is
                // shown.
                Util.WriterLog(DateTime.Now.ToString() + "导入联系人，出错：　" + ex.Message.ToString(), "userinfo.log");
                MessageBox.Show("导入联系人失败：" + ex.Message, "系统提示");
            }
        }

        /// <summary>
        /// A value as a field of the file: quoted when it holds a comma, a quote or a line break.
        /// </summary>
        private static string CsvField(object value)
        {
            // Null becomes an empty field. A value that needs quoting has its quotes doubled and
            // is then wrapped, so a"b becomes "a""b".
            string text = value == null ? "" : value.ToString();
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                text = "\"" + text.Replace("\"", "\"\"") + "\"";
            return text;
        }
    }
}
