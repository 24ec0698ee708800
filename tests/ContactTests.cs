/*
 * Hosts the Linkmen address book in a shown form and checks listing, searching, editing, deleting,
 * groups and CSV export and import against the FaqLocalDBHelper store. The constructor deletes
 * every stored contact and group and clears the static Linkmen.Groups table before
 * InitialContactGroups runs, so each test starts with the groups Id looks up and no contacts.
 * Contacts are stored through DealLinkman, and the grid is read from its bound DataRowView rows by
 * FullName. A timer answers message boxes and keeps their texts in m_Dialogs for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using agsXMPP;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IxdaVia;
using JALLEVIO.Contact;
using Model;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The address book (007) as the main window hosts it: Linkmen in a window, its forms and menus.</summary>
    [Collection("AgsConnection")]
    public class ContactTests : IDisposable
    {
        private readonly List<string> m_Dialogs = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it can reach message boxes only while
        /// messages are pumped, as modal loops do.
        /// </summary>
        private readonly Timer m_Timer = new Timer { Interval = 100 };
        private readonly Form m_Host = new Form { Width = 900, Height = 600 };
        private readonly Linkmen m_Linkmen = new Linkmen { Dock = DockStyle.Fill };
        /// <summary>
        /// Stores and reads contacts directly, bypassing the forms, to set up data and check
        /// results.
        /// </summary>
        private readonly DealLinkman m_Deal = new DealLinkman();

        public ContactTests()
        {
            Servers.Start();
            FaqLocalDBHelper.Current.DeleteObjects<LinkmanInfo>(i => true);
            FaqLocalDBHelper.Current.DeleteObjects<PupGroupList<LinkmanGroup>>(g => true);
            // Linkmen.Groups is static and outlives each test, so it is emptied along with the
            // stored groups.
            Linkmen.Groups.Clear();
            // Message boxes are read and answered as the user would: Yes to a question, OK otherwise.
            m_Timer.Tick += delegate { AnswerMessageBoxes(m_Dialogs); };
            m_Timer.Start();
            m_Host.Controls.Add(m_Linkmen);
            m_Host.Show();
            m_Linkmen.InitialContactGroups();
        }

        public void Dispose()
        {
            // Add and import forms stay in OpenForms after a test; the list is copied with ToList
            // first because disposing a form changes the collection.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is frmAddLinkman || f is frm_LinkmanExport_Import).ToList())
                f.Dispose();
            m_Host.Dispose();
            m_Timer.Dispose();
        }

        private static string Id(string caption)
        {
            // Maps a caption to its key in Linkmen.Groups; First throws when no group has that
            // caption.
            return Linkmen.Groups.Keys.Cast<string>().First(k => (string)Linkmen.Groups[k] == caption);
        }

        /// <summary>A contact kept as an import keeps it (in "我的好友").</summary>
        private string Store(string surName, string name, string unit, string mobile, string email)
        {
            // The full name is surname then name, e.g. 张 and 三 give 张三, which Names and Click
            // match on; the e-mail goes in as a one-item array.
            LinkmanInfo info = m_Deal.PacketContact(Guid.NewGuid().ToString(), surName, name, true, "", "", unit, "", "", surName + name,
                "", "", "", "", mobile, "", "", "", "", "", new[] { email }, "");
            Assert.True(m_Deal.SaveLinkman(info, true));
            // The generated Guid id lets a test read the contact back through m_Deal.
            return info.Id;
        }

        private DataGridView Grid
        {
            // gdLinkman is a container whose single DataGridView child is the contact list.
            get { return Get<Control>(m_Linkmen, "gdLinkman").Controls.OfType<DataGridView>().Single(); }
        }

        /// <summary>The names the list shows.</summary>
        private List<string> Names()
        {
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["FullName"].ToString()).ToList();
        }

        /// <summary>Clicks the contact's row with the button.</summary>
        private void Click(string name, MouseButtons button)
        {
            // Setting CurrentCell selects the row the mouse-up handler acts on; a right button
            // leads to the context menu the move test uses.
            Grid.CurrentCell = Grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["FullName"].ToString() == name).Cells[0];
            Raise(Grid, "OnMouseUp", new MouseEventArgs(button, 1, 5, 5, 0));
        }

        private void Search(string key)
        {
            ButtonEdit box = Get<ButtonEdit>(m_Linkmen, "txtSearchKey");
            box.Text = key;
            // Enter in the search box runs the search over the current list.
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        private static frmAddLinkman OpenForm()
        {
            // Single fails the test unless exactly one add form is visible.
            return Application.OpenForms.OfType<frmAddLinkman>().Single(f => f.Visible);
        }

        private static void Fill(frmAddLinkman form, string field, string text)
        {
            Get<TextEdit>(form, field).Text = text;
        }

        private static void Toolbar(frmAddLinkman form, string caption)
        {
            // Toolbar captions are compared after Trim.
            Get<Bar>(form, "bar1").Items.Cast<ToolStripItem>().First(i => i.Text.Trim() == caption).PerformClick();
        }

        [Fact]
        public void ListsTheStoredContactsByGroupAndFiltersThemAsItsSearchDoes()
        {
            Store("张", "三", "ACME", "13800000001", "zhang@example.com");
            Store("李", "四", "Other", "", "");
            Agent colleague = new Agent { Jid = new Jid("1002_100_800@localhost"), NickName = "王五", Mobile = "13700000005" };
            Assert.True(m_Linkmen.AddLinkman(colleague));
            // A colleague is known by his account: the same one is not added twice.
            Assert.False(m_Linkmen.AddLinkman(colleague));

            m_Linkmen.ShowLinkmen();
            // With no arguments every group is listed: the two stored contacts and the colleague.
            Assert.Equal(new[] { "张三", "李四", "王五" }, Names());
            m_Linkmen.ShowLinkmen(Id("我的同事"), "我的同事");
            Assert.Equal(new[] { "王五" }, Names());
            m_Linkmen.ShowLinkmen(Id("电话通讯录"), "电话通讯录");
            // The phone book lists contacts with a mobile number whatever their group: 张三 and 王五
            // have one, 李四 has none.
            Assert.Equal(new[] { "张三", "王五" }, Names());
            Assert.Equal("电话通讯录", Get<Control>(m_Linkmen, "lblGroupText").Text);

            // The search matches unit and e-mail text: "ACME" hits 张三's unit and "@example" his
            // address, while "nobody" empties the list.
            Search("ACME");
            Assert.Equal(new[] { "张三" }, Names());
            Search("@example");
            Assert.Equal(new[] { "张三" }, Names());
            Search("nobody");
            Assert.Empty(Names());
        }

        [Fact]
        public void AddsAContactThroughItsForm()
        {
            m_Linkmen.ShowLinkmen();
            m_Linkmen.AddLinkman();
            frmAddLinkman form = OpenForm();
            Fill(form, "txtSurname", "赵");
            Fill(form, "txtName", "六");
            Fill(form, "txtemail", "zhao@example.com");
            Fill(form, "txtMobile", "13900000006");
            ImageComboBoxEdit group = Get<ImageComboBoxEdit>(form, "cmbGroup");
            // The group is chosen by its shown description, not by id.
            group.SelectedItem = group.Properties.Items.Cast<ImageComboBoxItem>().First(i => i.Description == "我的同事");
            Toolbar(form, "保存并关闭");

            Assert.True(form.IsDisposed);
            Assert.Equal(new[] { "赵六" }, Names());
            LinkmanInfo stored = FaqLocalDBHelper.Current.RetrieveAllObject<LinkmanInfo>().Single();
            Assert.Equal(Id("我的同事"), stored.Groupid);
            // The e-mail is kept under the key "电子邮件...", the same key import fills.
            Assert.Equal("zhao@example.com", stored.Emails["电子邮件..."]);
            Assert.Equal("13900000006", stored.MobilePhone);
        }

        [Fact]
        public void RefusesAContactWithoutASurname()
        {
            m_Linkmen.AddLinkman();
            frmAddLinkman form = OpenForm();
            Fill(form, "txtName", "六");
            Toolbar(form, "保存并关闭");

            // Single proves that only one message box, about the empty surname, was shown.
            Assert.Contains("信息不完整，姓名不能为空！", Assert.Single(m_Dialogs));
            Assert.False(form.IsDisposed);
            Assert.Empty(FaqLocalDBHelper.Current.RetrieveAllObject<LinkmanInfo>());

            // A bad e-mail address is refused too, and the form stays open with what was typed.
            Fill(form, "txtSurname", "赵");
            Fill(form, "txtemail", "zhao@example");
            Toolbar(form, "保存并关闭");
            // Last is the newest box, shown for the bad address.
            Assert.Contains("邮件地址格式不正确！", m_Dialogs.Last());
            Assert.False(form.IsDisposed);
            Assert.Empty(FaqLocalDBHelper.Current.RetrieveAllObject<LinkmanInfo>());
        }

        [Fact]
        public void EditsAContactOpenedByADoubleClick()
        {
            string id = Store("张", "三", "ACME", "", "");
            m_Linkmen.ShowLinkmen();
            Click("张三", MouseButtons.Left);
            // The double-click opens the form on the current row, filled from the stored contact.
            Raise(Grid, "OnDoubleClick", EventArgs.Empty);
            frmAddLinkman form = OpenForm();
            Assert.Equal("ACME", Get<TextEdit>(form, "txtUnit").Text);
            Fill(form, "txtUnit", "NewCo");
            Toolbar(form, "保存并关闭");

            Assert.Equal("NewCo", m_Deal.GetLinkmanInfo(id).Unit);
            // Still one stored contact, so the save replaced it rather than adding a copy.
            Assert.Single(FaqLocalDBHelper.Current.RetrieveAllObject<LinkmanInfo>());
            Assert.Equal("NewCo", Grid.Rows[0].Cells["colDanWei_l"].Value);
        }

        [Fact]
        public void DeletesTheSelectedContactWithTheDeleteKey()
        {
            Store("张", "三", "", "", "");
            string id = Store("李", "四", "", "", "");
            m_Linkmen.ShowLinkmen();
            Click("李四", MouseButtons.Left);
            // The confirmation is answered Yes by the timer, so the contact is deleted.
            Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));

            Assert.Contains("联系人被删除后不能还原，确认执行删除操作吗？", Assert.Single(m_Dialogs));
            Assert.Equal(new[] { "张三" }, Names());
            Assert.Null(m_Deal.GetLinkmanInfo(id));
        }

        [Fact]
        public void AddsRenamesAndDeletesAGroup()
        {
            DealLinkManGroup groups = new DealLinkManGroup();
            string id = groups.AddGroup("供应商");
            Assert.NotNull(id);
            // A second group with the same caption is refused with null.
            Assert.Null(groups.AddGroup("供应商"));
            Assert.True(groups.UpdateGroup(id, "合作伙伴"));
            // Renaming to a caption already in use is refused.
            Assert.False(groups.UpdateGroup(id, "我的好友"));
            // The standard groups keep their names and stay.
            Assert.False(groups.UpdateGroup(Id("我的好友"), "朋友"));
            Assert.False(groups.DeleteGroup(Id("我的好友")));

            // ReLoadGroups rebuilds the barSubMove menu from the stored groups.
            m_Linkmen.ReLoadGroups();
            BarSubItem move = Get<BarSubItem>(m_Linkmen, "barSubMove");
            Assert.Contains("合作伙伴", move.ItemLinks.Select(l => l.Item.Caption));
            Assert.True(groups.DeleteGroup(id));
            m_Linkmen.ReLoadGroups();
            Assert.DoesNotContain("合作伙伴", move.ItemLinks.Select(l => l.Item.Caption));
            Assert.DoesNotContain(groups.GetGroups(), g => g.Caption == "合作伙伴");
        }

        [Fact]
        public void MovesAContactToAGroupWhichThenHoldsIt()
        {
            string group = new DealLinkManGroup().AddGroup("供应商");
            m_Linkmen.ReLoadGroups();
            string id = Store("张", "三", "", "", "");
            Store("李", "四", "", "", "");
            m_Linkmen.ShowLinkmen();
            Click("张三", MouseButtons.Right);
            ContextMenuStrip menu = Get<ContextMenuStrip>(m_Linkmen, "popupMenu2");
            ToolStripMenuItem moveTo = menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "移动到");
            moveTo.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "供应商").PerformClick();
            // Closed so the open menu does not linger into later steps.
            menu.Close();

            Assert.Equal(group, m_Deal.GetLinkmanInfo(id).Groupid);
            m_Linkmen.ShowLinkmen(group, "供应商");
            Assert.Equal(new[] { "张三" }, Names());
            // A group that holds contacts is not deleted.
            Assert.False(new DealLinkManGroup().DeleteGroup(group));
        }

        [Fact]
        public void ExportsAndImportsTheContactsAsAFileWithColumnNames()
        {
            Store("张", "三", "ACME, Ltd", "13800000001", "zhang@example.com");
            Store("李", "四", "", "", "");
            // A unique temp file keeps runs from reading each other's exports.
            string file = Path.Combine(Path.GetTempPath(), "contacts-" + Guid.NewGuid().ToString("N") + ".csv");
            frm_LinkmanExport_Import io = new frm_LinkmanExport_Import();
            io.Show();
            Get<TextEdit>(io, "txtFile").Text = file;
            Get<Button>(io, "btnExport").PerformClick();

            Assert.Contains("成功导出2个联系人", Assert.Single(m_Dialogs));
            string[] lines = File.ReadAllLines(file);
            Assert.StartsWith("姓氏,名字,单位,部门,职务,街道,市县,省,邮政编码,国家,商务传真,商务电话,住宅电话,移动电话,电子邮件1", lines[0]);
            // A unit holding a comma is quoted, so "ACME, Ltd" stays one field.
            Assert.StartsWith("张,三,\"ACME, Ltd\",", lines[1]);

            FaqLocalDBHelper.Current.DeleteObjects<LinkmanInfo>(i => true);
            // Appends 王五 with empty fields and a line with no surname.
            File.AppendAllText(file, "王,五,,,,,,,,,,,,,,,,,,,\n,无姓,,,,,,,,,,,,,,,,,,,\n");
            Get<Button>(io, "btnImport").PerformClick();
            // A line without a surname is left out; the same file again replaces what it brought.
            Get<Button>(io, "btnImport").PerformClick();
            // One export box plus one for each import; each import reports 3: 张三 and 李四 from the
            // export plus 王五.
            Assert.Equal(3, m_Dialogs.Count);
            Assert.All(m_Dialogs.Skip(1), d => Assert.Contains("成功导入3个联系人", d));
            List<LinkmanInfo> stored = FaqLocalDBHelper.Current.RetrieveAllObject<LinkmanInfo>();
            // Compared after sorting, since the stored order is not checked.
            Assert.Equal(new[] { "张三", "李四", "王五" }.OrderBy(n => n), stored.Select(i => i.FullName).OrderBy(n => n));
            LinkmanInfo zhang = stored.Single(i => i.Surname == "张");
            Assert.Equal("ACME, Ltd", zhang.Unit);
            Assert.Equal("13800000001", zhang.MobilePhone);
            Assert.Equal("zhang@example.com", zhang.Emails["电子邮件..."]);
            // Imported contacts all go into the 我的好友 group.
            Assert.All(stored, i => Assert.Equal(Id("我的好友"), i.Groupid));
            File.Delete(file);
        }
    }
}
