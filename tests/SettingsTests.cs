/*
 * Drives the program's settings and management windows the way a user would, after one real login
 * per test instance. The constructor saves three config files, starts a 100 ms timer that answers
 * dialogs, and logs in; Dispose undoes this in reverse. The timer records the text of each message
 * box and closes it. It also hands the next other modal form to the one-shot m_OnDialog action,
 * which each test sets just before the click that opens that form. Background events are
 * marshalled onto the UI thread, and conditions are polled with time limits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.vcard;
using DataHandler;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using IxdaVia;
using JALLEVIO.Login;
using Model;
using SydeTix;
using SydeTix.UserControl;
using Xunit;
using static Tests.Ui;
using ToolBox = SydeTix.ToolBox;
using Message = agsXMPP.protocol.client.Message;

namespace Tests
{
    /// <summary>
    /// The settings and management windows of 011, opened as the main window's menus open them,
    /// after a login through the login window and the set-up the main window does (who the user
    /// is, the colleagues, the stored settings).
    /// </summary>
    [Collection("AgsConnection")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Folder of the running program, with a trailing slash so config file names can be
        /// appended directly.
        /// </summary>
        private readonly string m_Dir = Application.StartupPath + "/";
        /// <summary>
        /// A fresh folder per test instance, named by a GUID, so uploads, saved downloads and
        /// exports of parallel or repeated runs never share paths; Dispose deletes it recursively.
        /// </summary>
        private readonly string m_Temp = Path.Combine(Path.GetTempPath(), "SettingsTests", Guid.NewGuid().ToString("N"));
        /// <summary>
        /// File name to original text of the config files the settings window rewrites; Dispose
        /// writes them back so one test's saved settings do not leak into the next.
        /// </summary>
        private readonly Dictionary<string, string> m_Saved = new Dictionary<string, string>();
        /// <summary>
        /// The string fields of every message box seen, each box joined with "|", in the order they
        /// appeared; tests search these for expected texts.
        /// </summary>
        private readonly List<string> m_Dialogs = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, and only while messages are pumped, so
        /// dialogs are answered during Pump calls and modal loops.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Owner window standing in the main window's place; shown after login and used to marshal
        /// IQ handling onto the UI thread.
        /// </summary>
        private readonly Form m_Main = new Form();
        /// <summary>
        /// The login window currently in use; replaced on a retried login and released in Dispose.
        /// </summary>
        private Frm_Login m_Login;
        /// <summary>What the user does in the next dialog (a modal form other than a message box).</summary>
        private Action<Form> m_OnDialog;
        /// <summary>The answer to a message box that asks.</summary>
        private DialogResult m_Answer = DialogResult.Yes;

        /// <summary>
        /// Order matters: servers and data files must exist before the config files are read, and
        /// the timer must run before LogIn in case a message box appears.
        /// </summary>
        public SettingsTests()
        {
            // Safe to call from every test: only the first call does the work.
            Servers.Start();
            // Created before LogIn so Dispose can always delete it.
            Directory.CreateDirectory(m_Temp);
            foreach (string f in new[] { "SystemConfig.Data", "ProxyConfig.Data", "InviteConfig.Data" })
                m_Saved[f] = File.ReadAllText(m_Dir + f);
            // Every 100 ms: message boxes are logged and closed first, then at most one other
            // modal form receives the pending action.
            m_Timer.Tick += delegate
            {
                // Matched by type name, since the message box form type is not public; ToList
                // takes a copy because closing a form changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Reflection gathers every private string field, which includes the caption
                    // and message text, so tests can match on either.
                    m_Dialogs.Add(string.Join("|", f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
                    // Setting DialogResult closes a modal form; a box with a Yes button gets
                    // m_Answer (Yes unless a test changes it), any other box gets OK.
                    f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text == "Yes") ? m_Answer : DialogResult.OK;
                }
                // The first modal form that is not a message box, such as an edit, log or save
                // dialog.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name != "MessageBoxForm");
                // Read once into a local so the check and the invoke see the same action.
                Action<Form> act = m_OnDialog;
                if (dialog != null && act != null)
                {
                    // Not in the tick: the timer does not tick again until its handler returns, and
                    // the action may wait for a message box.
                    m_OnDialog = null;
                    // Posted to the dialog's own message queue, so the action runs after this tick
                    // returns, inside the dialog's modal loop.
                    dialog.BeginInvoke(act, dialog);
                }
            };
            m_Timer.Start();
            // A constructor that throws yields no instance, so nothing else would call Dispose; it
            // is called here and the failure rethrown.
            try { LogIn(); }
            catch { Dispose(); throw; }
        }

        /// <summary>
        /// Stops the timer first so no dialog is answered while windows are torn down, then closes
        /// forms, restores config files and removes the temp folder.
        /// </summary>
        public void Dispose()
        {
            // Disposed before the forms so no late tick acts on a form being disposed.
            m_Timer.Dispose();
            // Every open form from the SydeTix namespace except the login window; the login window
            // is handed to Release instead.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != m_Login && f.GetType().Namespace == "SydeTix").ToList())
                f.Dispose();
            m_Main.Dispose();
            // m_Login may be null if the constructor failed before creating it.
            Release(m_Login);
            // Restores each saved config file to its text from before the test.
            foreach (KeyValuePair<string, string> f in m_Saved) File.WriteAllText(m_Dir + f.Key, f.Value);
            // Recursive: removes any files the test wrote into it.
            Directory.Delete(m_Temp, true);
        }

        /// <summary>Staff 1001 logs in with the login window; then what the main window learns and loads.</summary>
        private void LogIn()
        {
            // Set from the onLoginOk handler; the loop and the final assert read it.
            bool loggedIn = false;
            // The login is these tests' setup, not their job: a login that now and then never ends
            // (the session note tells of it; LoginTests can still fail on it) is tried once more.
            for (int attempt = 0; attempt < 2 && !loggedIn; attempt++)
            {
                // Only on the second attempt: the hung login window is released and the shared
                // connection reset before a new window is made.
                if (m_Login != null)
                {
                    Release(m_Login);
                    AgsConnection.CurrentAgsConnection.InitConnection();
                }
                // A fresh window each attempt, so the handler below belongs to it alone.
                m_Login = new Frm_Login(new NotifyIcon(), null);
                m_Login.onLoginOk += () => loggedIn = true;
                // Staff 1001; Pump then waits up to 25000 ms for onLoginOk.
                LogInAs(m_Login, "1001");
                // Returns once loggedIn is true or the time runs out; the loop condition decides
                // whether to retry.
                Pump(() => loggedIn, 25000);
            }
            // After two failed attempts the constructor fails here, and its catch disposes what
            // was set up.
            Assert.True(loggedIn);
            // Hidden, not closed: Dispose still releases it.
            m_Login.Hide();
            m_Main.Show();

            // The logged-in employee's record is fetched by the bare JID (no resource), as the
            // main window would learn it.
            DataHandler.ServerWeb.ModEmployee me = DataAssembly.ServersHandler.GetOneEmployeeInfoByJID(AgsConnection.CurrentAgsConnection.MyJid.Bare);
            // Util.MyUser is what the settings windows read for the current user's company, nick
            // and agent flag.
            Util.MyUser.CompanyID = me.CompanyID;
            Util.MyUser.NickName = me.NickName;
            // The service gives IsAgent as a number; 1 means an agent.
            Util.MyUser.IsAgent = me.IsAgent == 1;
            // Cleared first, so a retried login or an earlier test leaves no stale colleagues.
            Util.AgentAll.Clear();
            // All employees of the user's company, the user included.
            foreach (DataHandler.ServerWeb.ModEmployee e in DataAssembly.ServersHandler.SelEmployee(me.CompanyID.ToString()))
            {
                // DeptName comes from the department object's Name; tests later group agents under
                // it in trees.
                AgentStatus agent = new AgentStatus { AgentID = e.AgentID.ToString(), AgentJid = new Jid(e.LoginName), NickName = e.NickName, DeptName = e.DepartID.Name };
                // Keyed by the result of Util.CheckIsWebJid on the login name; a later employee
                // with the same key overwrites an earlier one.
                Util.AgentAll[Util.CheckIsWebJid(e.LoginName)] = agent;
            }
            LoadSettings();
        }

        /// <summary>The stored settings, read as the main window reads them at its start.</summary>
        private static void LoadSettings()
        {
            // A db4o query: Descend names a stored field, which is why this query uses Name and
            // the sound query uses m_Name.
            Db4objects.Db4o.Query.IQuery other = FaqLocalDBHelper.Current.Query;
            other.Descend("Name").Constrain("其它设置");
            Db4objects.Db4o.IObjectSet found = FaqLocalDBHelper.Current.RetrieveObject<OtherSetItem>(other);
            // The first match is taken. With none, a default item is created, assigned and stored,
            // so the next load finds it.
            if (found.Count > 0)
                ToolBox.CruuOther = (OtherSetItem)found[0];
            else
                FaqLocalDBHelper.Current.StoreObject(ToolBox.CruuOther = new OtherSetItem());
            // A fresh query object for the sound list.
            Db4objects.Db4o.Query.IQuery sounds = FaqLocalDBHelper.Current.Query;
            sounds.Descend("m_Name").Constrain("声音设置");
            found = FaqLocalDBHelper.Current.RetrieveObject<SoundList>(sounds);
            // With no stored sound list, ToolBox.InitSound builds the defaults.
            if (found.Count > 0)
                ToolBox.cruuSoundList = (SoundList)found[0];
            else
                ToolBox.InitSound();
        }

        /// <summary>
        /// Opens the settings window on the given page as the menu does, owned by m_Main so it
        /// behaves as a child of the main window.
        /// </summary>
        private Frm_SystemSetting OpenSettings(Frm_SystemSetting.ItemType page)
        {
            Frm_SystemSetting settings = new Frm_SystemSetting(true);
            settings.Owner = m_Main;
            // SetDisplayPaeg picks the tab to show; the tests check the selected tab's caption.
            settings.SetDisplayPaeg(page);
            settings.Show();
            // The condition is never true, so this wait lasts its full 300 ms and lets the window
            // finish loading before controls are read.
            Pump(() => false, 300);
            return settings;
        }

        [Fact]
        public void EachSettingsPageShowsWhatWasSaved()
        {
            // Generality opens the 登录设置 tab.
            Frm_SystemSetting settings = OpenSettings(Frm_SystemSetting.ItemType.Generality);
            Assert.Equal("登录设置", Get<DevExpress.XtraTab.XtraTabControl>(settings, "xtraTabControlSystemConfig").SelectedTabPage.Text);
            // Each checkbox is set to the opposite of what is stored, so the check proves a change
            // whatever the saved state was.
            bool savePassword = !Get<CheckEdit>(settings, "checkSavePwd").Checked;
            Get<CheckEdit>(settings, "checkSavePwd").Checked = savePassword;
            Get<RadioButton>(settings, "radioWindowsSelf").Checked = true;
            Get<TextEdit>(settings, "txtWindowsHotKey").Text = "Ctrl+Alt+W";
            bool telephone = !Get<CheckEdit>(settings, "checkTel").Checked;
            Get<CheckEdit>(settings, "checkTel").Checked = telephone;
            ImageComboBoxEdit skins = Get<ImageComboBoxEdit>(settings, "imageComboBoxSkinName");
            // Index of the item whose value is "Caramel"; FindIndex gives -1 when it is missing.
            skins.SelectedIndex = skins.Properties.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>().ToList().FindIndex(i => (string)i.Value == "Caramel");
            // A unique URL, so the readback cannot match a value saved by an earlier run.
            string kb = "http://127.0.0.1:8087/kb/" + Guid.NewGuid().ToString("N");
            Get<TextEdit>(settings, "txtRepositoryURL").Text = kb;
            bool loginCue = !Get<CheckEdit>(settings, "checkIsNewLoginCue").Checked;
            Get<CheckEdit>(settings, "checkIsNewLoginCue").Checked = loginCue;
            int? departure = null;
            // The window reports the applied departure minutes through this event; the handler
            // keeps the last value.
            settings.OnChangeDepartureTime += (allow, minutes) => departure = minutes;
            // 离开时间 ticked with its minutes left empty: applied as 0, not a fault halfway through the save.
            CheckEdit offline = Get<CheckEdit>(settings, "checkOfflineTime");
            bool wasOffline = offline.Checked;
            offline.Checked = true;
            Get<TextEdit>(settings, "txtOfflineTime").Text = "";
            Get<SimpleButton>(settings, "btnApply").PerformClick();
            // Empty minutes apply as 0, for example departure = 0 here.
            Assert.Equal(0, departure);
            // The original ticked state is put back, then "9" is applied and must be reported as
            // 9.
            offline.Checked = wasOffline;
            Get<TextEdit>(settings, "txtOfflineTime").Text = "9";
            Get<SimpleButton>(settings, "btnApply").PerformClick();
            Assert.Equal(9, departure);
            settings.Close();

            // At its next start the program reads them back.
            LoadSettings();
            // OLServer opens the 其它设置 tab; every value set above must come back from storage.
            settings = OpenSettings(Frm_SystemSetting.ItemType.OLServer);
            Assert.Equal("其它设置", Get<DevExpress.XtraTab.XtraTabControl>(settings, "xtraTabControlSystemConfig").SelectedTabPage.Text);
            // Assert.True with a label, so a failure says which checkbox differs.
            Assert.True(savePassword == Get<CheckEdit>(settings, "checkSavePwd").Checked, "savePassword");
            Assert.True(Get<RadioButton>(settings, "radioWindowsSelf").Checked);
            Assert.Equal("Ctrl+Alt+W", Get<TextEdit>(settings, "txtWindowsHotKey").Text);
            Assert.True(telephone == Get<CheckEdit>(settings, "checkTel").Checked, "telephone");
            Assert.Equal("Caramel", Get<ImageComboBoxEdit>(settings, "imageComboBoxSkinName").EditValue);
            Assert.Equal(kb, Get<TextEdit>(settings, "txtRepositoryURL").Text);
            Assert.True(loginCue == Get<CheckEdit>(settings, "checkIsNewLoginCue").Checked, "loginCue");
            // The text of the last apply, "9", not the empty one before it.
            Assert.Equal("9", Get<TextEdit>(settings, "txtOfflineTime").Text);
            settings.Close();
        }

        /// <summary>The row of the bulletin list whose topic is given; -1 when none.</summary>
        private static int Row(GridView view, string topic)
        {
            // Linear scan comparing column 3, the topic column, as a string; the first match wins.
            for (int i = 0; i < view.RowCount; i++)
                if ((string)view.GetRowCellValue(i, view.Columns[3]) == topic) return i;
            return -1;
        }

        /// <summary>
        /// Leaves exactly one row selected and focused, since the buttons act on the selection or
        /// the focused row.
        /// </summary>
        private static void Select(GridView view, int row)
        {
            // Without clearing, an earlier selection would remain and the button could act on two
            // rows.
            view.ClearSelection();
            view.FocusedRowHandle = row;
            view.SelectRow(row);
        }

        [Fact]
        public void BulletinsAreAddedEditedPublishedStoppedAndDeleted()
        {
            // Publishing is counted through onPubBulletin to check that it fires exactly once.
            Frm_Bulletin bulletins = new Frm_Bulletin();
            int published = 0;
            bulletins.onPubBulletin += () => published++;
            bulletins.Show();
            GridView view = Get<GridView>(bulletins, "gridViewBulletin");
            // A GUID in the topic keeps this test's rows apart from bulletins that already exist.
            string topic = "假期通知 " + Guid.NewGuid().ToString("N");

            // The add dialog: saving with no topic must raise the topic prompt, then a draft topic
            // and content are filled in and saved.
            m_OnDialog = add =>
            {
                // This click shows a message box; the timer logs and closes it while this action
                // waits.
                Get<SimpleButton>(add, "btnSave").PerformClick();
                Get<TextEdit>(add, "txtTopic").Text = topic + "(草稿)";
                Get<MemoEdit>(add, "memoContent").Text = "周五休息";
                Get<SimpleButton>(add, "btnSave").PerformClick();
            };
            Get<SimpleButton>(bulletins, "btnAdd").PerformClick();
            // Index 0 holds the first message box of this test instance: the empty-topic prompt.
            Assert.Contains("请输入公告主题！", m_Dialogs[0]);
            Assert.NotEqual(-1, Row(view, topic + "(草稿)"));

            // The draft row is selected so btnModify opens it for editing.
            Select(view, Row(view, topic + "(草稿)"));
            // The edit dialog must load the saved content; the topic is then renamed without the
            // (草稿) suffix.
            m_OnDialog = edit =>
            {
                Assert.Equal("周五休息", Get<MemoEdit>(edit, "memoContent").Text);
                Get<TextEdit>(edit, "txtTopic").Text = topic;
                Get<SimpleButton>(edit, "btnSave").PerformClick();
            };
            Get<SimpleButton>(bulletins, "btnModify").PerformClick();
            // After the rename, no row has the draft topic.
            Assert.Equal(-1, Row(view, topic + "(草稿)"));

            Select(view, Row(view, topic));
            Get<SimpleButton>(bulletins, "btnPub").PerformClick();
            Assert.Equal(1, published);
            // Column 5 holds the status text.
            Assert.Equal("已发布", view.GetRowCellValue(Row(view, topic), view.Columns[5]));
            // Selected again, since publishing may rebuild the rows.
            Select(view, Row(view, topic));
            Get<SimpleButton>(bulletins, "btnStopPub").PerformClick();
            Assert.Equal("停止发布", view.GetRowCellValue(Row(view, topic), view.Columns[5]));

            List<string> log = null;
            // The operation log window: actions for rows whose topic starts with this test's topic
            // are read from column 1, then the window is closed.
            m_OnDialog = f =>
            {
                GridView logView = Get<GridView>(f, "gridViewLog");
                // StartsWith also matches the draft name topic + "(草稿)", so the 添加 entry from
                // before the rename is included.
                log = Enumerable.Range(0, logView.RowCount).Where(i => ((string)logView.GetRowCellValue(i, logView.Columns[0])).StartsWith(topic))
                    .Select(i => (string)logView.GetRowCellValue(i, logView.Columns[1])).ToList();
                f.Close();
            };
            Get<SimpleButton>(bulletins, "btnOpLog").PerformClick();
            // Newest first: stop, publish, edit, add.
            Assert.Equal(new[] { "停止发布", "发布", "修改", "添加" }, log);

            Select(view, Row(view, topic));
            // Delete also shows a message box, logged last.
            Get<SimpleButton>(bulletins, "btnDel").PerformClick();
            Assert.Equal(-1, Row(view, topic));
            Assert.Contains("删除成功", m_Dialogs.Last());
        }

        /// <summary>A file a visitor uploads through the address the agent hands out.</summary>
        private void Upload(string agentJid, string visitor, string name, string text)
        {
            // The uploaded file lives in this test's temp folder.
            string file = Path.Combine(m_Temp, name);
            File.WriteAllText(file, text);
            // Both query values are escaped, since the JID has "@" and the visitor name may be
            // Chinese.
            string url = "http://127.0.0.1:8087/Files.ashx?jid=" + Uri.EscapeDataString(agentJid) + "&nick=" + Uri.EscapeDataString(visitor);
            // For the logged-in agent the program's own upload address for the visitor is used
            // instead of the built one.
            if (agentJid == AgsConnection.CurrentAgsConnection.MyJid.Bare) url = DataAssembly.Upload.GetUploadURL(visitor);
            // WebClient.UploadFile sends the file as a POST and blocks until the server answers.
            new WebClient().UploadFile(url, file);
        }

        /// <summary>Saves to the path in the save dialog, as the user does.</summary>
        private static int GridRow(GridView view, string field, string value)
        {
            // Looks the value up by the data row's field name instead of by column position; the
            // first matching row is returned, or -1 when none matches.
            for (int i = 0; i < view.RowCount; i++)
                if ((string)view.GetDataRow(i)[field] == value) return i;
            return -1;
        }

        [Fact]
        public void AFileForMeIsDownloadedAndListedAsDownloaded()
        {
            // A unique file name, so the lists can be searched by name.
            string name = "invoice-" + Guid.NewGuid().ToString("N") + ".txt";
            // Uploaded to the logged-in agent, so it appears in that agent's waiting list.
            Upload(AgsConnection.CurrentAgsConnection.MyJid.Bare, "张先生", name, "发票 1200 元");
            // The full JID, resource included, identifies whose files are listed.
            Frm_DownloadFileList files = new Frm_DownloadFileList(AgsConnection.CurrentAgsConnection.MyJid.ToString());
            files.Show();
            GridView waiting = Get<GridView>(files, "gridViewFileList");
            // If the file is missing, row is -1 and GetDataRow below fails the test.
            int row = GridRow(waiting, "FileName", name);
            Assert.Equal("张先生", waiting.GetDataRow(row)["FileSender"]);
            Select(waiting, row);

            // The download menu item's private click handler is called directly; it opens a
            // Frm_DownloadFile.
            typeof(Frm_DownloadFileList).GetMethod("bbtnitm_DownloadFromInternet_ItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(files, new object[] { null, null });
            // Single fails the test if no download window, or more than one, is open.
            Frm_DownloadFile download = Application.OpenForms.OfType<Frm_DownloadFile>().Single();
            string saved = Path.Combine(m_Temp, "saved-" + name);
            // The save dialog that btnDownload opens gets this path.
            m_OnDialog = d => SaveAs(d, saved);
            WithSaveDialog(Get<SimpleButton>(download, "btnDownload").PerformClick);
            // Waits up to 20 s for the button to turn into 打开文件, which the test takes as the end
            // of the download.
            Assert.True(Pump(() => Get<SimpleButton>(download, "btnOpenFile").Text == "打开文件", 20000));
            Assert.Equal("发票 1200 元", File.ReadAllText(saved));
            download.Close();

            // A finished file leaves the waiting grid and shows in the downloaded grid with its
            // save path.
            Assert.Equal(-1, GridRow(waiting, "FileName", name));
            GridView done = Get<GridView>(files, "gridView_Downloaded");
            Assert.Equal(saved, done.GetDataRow(GridRow(done, "FileName", name))["SavePath"]);
            files.Close();
        }

        /// <summary>Opens the download window as the list does for a file (or, once downloaded, to download it again), and starts saving it to the path.</summary>
        private Frm_DownloadFile Download(string name, string md5, string saved)
        {
            // The full JID with resource, as the list windows use it.
            string me = AgsConnection.CurrentAgsConnection.MyJid.ToString();
            // A download record for the name is preferred; with several, the last is taken.
            DataHandler.Model.DownloadFileNote file = DataAssembly.Upload.GetDownloadFileNodeByJid(me).LastOrDefault(f => f.FileName == name);
            // With no record yet, the details come from the waiting list, which must hold exactly
            // one file with the name.
            if (file == null)
            {
                DataHandler.Model.DownloadFile waiting = DataAssembly.Upload.GetDownloadFileByJid(me).Single(f => f.FileName == name);
                file = new DataHandler.Model.DownloadFileNote { FID = waiting.FID, FileName = name, FileSender = waiting.FileSender, FileSize = waiting.FileSize, DownloadURL = waiting.DownloadPath, Md5Value = waiting.Md5Value };
            }
            // The URL is the folder plus "/" plus the name; a given md5 replaces the stored one.
            Frm_DownloadFile download = new Frm_DownloadFile(file.FileSender, me, file.FID, file.FileName, file.FileSize, file.DownloadURL + "/" + file.FileName, md5 ?? file.Md5Value);
            download.Show();
            m_OnDialog = d => SaveAs(d, saved);
            // Starts the download; the caller waits for its end.
            WithSaveDialog(Get<SimpleButton>(download, "btnDownload").PerformClick);
            return download;
        }

        [Fact]
        public void AWrongMd5RaisesTheFormsErrorAndAPartFileIsResumed()
        {
            // A unique name for each run.
            string name = "contract-" + Guid.NewGuid().ToString("N") + ".txt";
            Upload(AgsConnection.CurrentAgsConnection.MyJid.Bare, "李女士", name, "合同草稿：第一条，第二条。");
            string saved = Path.Combine(m_Temp, "saved-" + name);

            // The MD5 failure box asks a question; the timer will answer No.
            m_Answer = DialogResult.No;
            // An md5 is passed in place of the stored one, so the form's check is tested on a
            // digest the server did not give.
            Frm_DownloadFile download = Download(name, "00000000000000000000000000000000", saved);
            // Waits up to 20 s for the message box text 'MD5验证未通过'.
            Assert.True(Pump(() => m_Dialogs.Any(d => d.Contains("MD5验证未通过")), 20000));
            download.Close();

            // Declined, the file counts as downloaded; downloaded again, a part of it on disk is
            // completed from where it stops, and then checks out.
            File.WriteAllBytes(saved, File.ReadAllBytes(saved).Take(10).ToArray());
            // Cleared so the final assert sees only this second download's message boxes.
            m_Dialogs.Clear();
            // Passing null uses the stored md5; the record now exists, so it comes from the
            // download records.
            download = Download(name, null, saved);
            Assert.True(Pump(() => Get<SimpleButton>(download, "btnOpenFile").Text == "打开文件", 20000));
            Assert.Equal("合同草稿：第一条，第二条。", File.ReadAllText(saved));
            // No message box: the MD5 check passed.
            Assert.Empty(m_Dialogs);
            download.Close();
        }

        [Fact]
        public void DownloadRecordsAreListedPerAgent()
        {
            // Files for another agent, 1002, so the records window must show them under that agent
            // and not the logged-in one.
            string other = "1002_100_800@localhost", waiting = "w-" + Guid.NewGuid().ToString("N") + ".txt", fetched = "f-" + Guid.NewGuid().ToString("N") + ".txt";
            Upload(other, "王先生", waiting, "1");
            Upload(other, "王先生", fetched, "2");
            DataHandler.Model.DownloadFile file = DataAssembly.Upload.GetDownloadFileByJid(other).Single(f => f.FileName == fetched);
            // Marks one file as downloaded by 1002, with a save path that comes back in the
            // downloaded grid.
            DataAssembly.Upload.DownloadFileComplete(int.Parse(file.FID), fetched, file.FileSize, other, "/home/1002/" + fetched);

            Frm_DownloadFileNote notes = new Frm_DownloadFileNote();
            notes.Show();
            TreeView agents = Get<TreeView>(notes, "treeAgentList");
            // The agent node is found by its Name, the full bare JID.
            agents.SelectedNode = agents.Nodes.Cast<TreeNode>().Single(n => n.Name == other);
            // The tree's double-click loads that agent's lists.
            Raise(agents, "OnDoubleClick", EventArgs.Empty);
            GridView available = Get<GridView>(notes, "gridViewDfNote"), done = Get<GridView>(notes, "gridView_Downloaded");
            // The waiting file is listed as available; the fetched one is listed only as
            // downloaded.
            Assert.NotEqual(-1, GridRow(available, "FileName", waiting));
            Assert.Equal(-1, GridRow(available, "FileName", fetched));
            Assert.Equal("/home/1002/" + fetched, done.GetDataRow(GridRow(done, "FileName", fetched))["SavePath"]);
            notes.Close();
        }

        /// <summary>Another client logged in as the account on the server given.</summary>
        private static XmppClientConnection Connect(string server, string user)
        {
            XmppClientConnection con = new XmppClientConnection { Server = server, ConnectServer = "127.0.0.1", Username = user, Password = "123456" };
            // OnLogin is raised off the test thread, so it signals an event the test blocks on.
            ManualResetEvent ready = new ManualResetEvent(false);
            con.OnLogin += s => ready.Set();
            con.Open();
            // The test fails if login does not finish within 10 s.
            Assert.True(ready.WaitOne(10000));
            return con;
        }

        [Fact]
        public void KnowledgeBaseAddressesAreSavedAndSentToTheAgent()
        {
            // Agent 1002 logs in separately to receive what the knowledge base window sends.
            XmppClientConnection agent1002 = Connect("localhost", "1002_100_800");
            List<Message> received = new List<Message>();
            // OnMessage fires on the connection's thread, so the list is locked here and wherever
            // it is read.
            agent1002.OnMessage += (s, m) => { lock (received) received.Add(m); };
            // Unique addresses, so the check cannot pass on values from an earlier run.
            string admin = "http://127.0.0.1:8087/kb/admin/" + Guid.NewGuid().ToString("N"), url = "http://127.0.0.1:8087/kb/" + Guid.NewGuid().ToString("N");

            // GetFrm gives the window instance; it is used again after closing to read what was
            // stored.
            Frm_KnowledgeManagement kb = Frm_KnowledgeManagement.GetFrm();
            kb.Show();
            TreeView tree = Get<TreeView>(kb, "treeAgent");
            // Department nodes are keyed by name; addresses saved on the department come first.
            TreeNode department = tree.Nodes["客服部"];
            tree.SelectedNode = department;
            Get<TextEdit>(kb, "txtManagementURL").Text = admin;
            Get<TextEdit>(kb, "txtURL").Text = url;
            Get<SimpleButton>(kb, "btnSbmit").PerformClick();
            // Then the agent under it: ticking ckbSet shows the department's address in txtURL,
            // checked next, and submitting saves it for 1002.
            tree.SelectedNode = department.Nodes["1002_100_800@localhost"];
            Get<CheckEdit>(kb, "ckbSet").Checked = true;
            Assert.Equal(url, Get<TextEdit>(kb, "txtURL").Text);
            Get<SimpleButton>(kb, "btnSbmit").PerformClick();
            // One 保存成功 box for the department and one for the agent.
            Assert.Equal(2, m_Dialogs.Count(d => d.Contains("保存成功")));

            // Waits up to 10 s for a message carrying the new txtURL, which shows the agent was
            // told.
            Assert.True(Pump(() => { lock (received) return received.Any(m => m.GetAttribute("txtURL") == url); }, 10000));
            Message sent;
            // The last matching message, in case an earlier save also sent one.
            lock (received) sent = received.Last(m => m.GetAttribute("txtURL") == url);
            Assert.Equal(FaqMessageType.ServerMessage.ToString(), sent.GetAttribute("FaqMessageType"));
            Assert.Equal(admin, sent.GetAttribute("txtManagementURL"));
            agent1002.Close();
            kb.Close();

            // Reopened to check that the agent's addresses and the ticked box were stored.
            kb = Frm_KnowledgeManagement.GetFrm();
            kb.Show();
            tree = Get<TreeView>(kb, "treeAgent");
            tree.SelectedNode = tree.Nodes["客服部"].Nodes["1002_100_800@localhost"];
            Assert.Equal(admin, Get<TextEdit>(kb, "txtManagementURL").Text);
            Assert.True(Get<CheckEdit>(kb, "ckbSet").Checked);
            kb.Close();
        }

        [Fact]
        public void AnAgentsInformationComesFromTheEmployeeService()
        {
            // Opened by bare JID; the fields fill in asynchronously, so they are polled.
            Frm_UserInfo info = new Frm_UserInfo("1002_100_800@localhost");
            info.Show();
            // Both the nick and a non-empty status must arrive before the status is compared.
            Assert.True(Pump(() => Get<TextEdit>(info, "txtNickName").Text == "坐席1002" && Get<TextEdit>(info, "txtStatus").Text != "", 10000));
            Assert.Equal("允许使用", Get<TextEdit>(info, "txtStatus").Text);
            // The label shows only the user part of the JID.
            Assert.Equal("1002_100_800", Get<Label>(info, "labelJidUser").Text);
            info.Close();
        }

        [Fact]
        public void AVisitorsInformationComesFromTheVisitorsVcard()
        {
            // A visitor-domain client publishes its own vcard for the window to read.
            XmppClientConnection visitor = Connect("visitor.localhost", "guest");
            // Six hex characters from a GUID make the nick unique, so the window must show this
            // run's vcard.
            string nick = "小张" + Guid.NewGuid().ToString("N").Substring(0, 6);
            RegisterAccount account = new RegisterAccount
            {
                Jid = new Jid("guest@visitor.localhost"), NickName = nick, RealName = "张三", Email = "guest@mail.example", Sex = true, CurrentUserStatus = UseStatus.Enable,
            };
            // Moves the account's fields into child elements before it is placed in the vcard.
            account.Move(MoveType.FieldToElement);
            VcardIq publish = new VcardIq(IqType.set);
            publish.Vcard.AddChild(account);
            // SendIq waits up to 10 s; the server must accept the set.
            Assert.Equal(IqType.result, visitor.IqGrabber.SendIq(publish, 10000).Type);
            visitor.Close();

            Frm_UserInfo info = new Frm_UserInfo("guest@visitor.localhost");
            info.Show();
            // Sent only once the vcard is stored, so the window reads the new one.
            Assert.True(Pump(() => Get<TextEdit>(info, "txtNickName").Text == nick, 10000));
            Assert.Equal("张三", Get<TextEdit>(info, "txtTrueName").Text);
            Assert.Equal("允许使用", Get<TextEdit>(info, "txtStatus").Text);
            // Sex = true is shown as 男.
            Assert.Equal("男", Get<ImageComboBoxEdit>(info, "imgComBoxSex").Text);
            // The window also stores the visitor's account in the local account database.
            Assert.Contains(FaqLocalDBHelper.AccountManager.RetrieveAllObject<RegisterAccount>(), a => a.NickName == nick);
            info.Close();
        }

        [Fact]
        public void TheAccountIsUnpaid()
        {
            // AddAccount must return 1 for the logged-in user name.
            Assert.Equal(1, new AccountHandler().AddAccount(AgsConnection.CurrentAgsConnection.UserName));
            frm_Account account = new frm_Account();
            account.Show();
            Assert.Equal("帐户：1001_100_800", Get<LabelControl>(account, "lblUser").Text);
            // The new account shows a zero balance and no consumption rows.
            Assert.Equal("余额：0.00 元", Get<LabelControl>(account, "lblBalance").Text);
            Assert.Equal(0, Get<DevExpress.XtraGrid.GridControl>(account, "gridConsumption").MainView.RowCount);
            // A consumption of 1 on this account must return -1.
            Assert.Equal(-1, new AccountHandler().Consumption(AgsConnection.CurrentAgsConnection.UserName, 1, 1, 0, "短信"));
            account.Close();
        }

        [Fact]
        public void BothTagCodesAreBuiltFromTheServiceAndTheAgentsSkills()
        {
            // Agent 1002 gets 售前 and every other agent 售后, so only 1002 and the current user share
            // 售前.
            foreach (AgentStatus a in Util.AgentAll.Values) a.Skill = a.AgentJid.User == "1002_100_800" ? "售前" : "售后";
            // The current user's JID and skill are used when the code lists the agents of a skill.
            Util.MyUser.Jid = AgsConnection.CurrentAgsConnection.MyJid;
            Util.MyUser.Skill = new Skill { SkillName = "售前" };
            List<Skill> skills = new List<Skill> { new Skill { SkillName = "售前" } };
            // The expected agent list: 1002 first, then the current user 1001.
            const string Agents = " var 售前=\"1002_100_800|1001_100_800\";";

            Frm_TagCode single = new Frm_TagCode();
            single.SetSkill(skills);
            single.Show();
            // Index 1 in the skill combo and option 2 in the tag list choose what the generated
            // code covers.
            Get<ImageComboBoxEdit>(single, "comBoxSkill").SelectedIndex = 1;
            Get<RadioGroup>(single, "radioTagList").SelectedIndex = 2;
            Get<SimpleButton>(single, "btngenerate").PerformClick();
            // The code text box is read as a plain Control, only for its Text.
            string code = Get<Control>(single, "rchCode").Text;
            // The generated code holds the web chat directory, XMPP server and web server of this
            // setup.
            Assert.Contains("var webchatDir=\"100_800\"; var ofServer=\"localhost\"; var webServer=\"127.0.0.1:8087\";", code);
            Assert.Contains(Agents, code);
            single.Close();

            Frm_TagCodeList list = new Frm_TagCodeList();
            list.InitialSkill(skills);
            list.Show();
            ImageComboBoxEdit images = Get<ImageComboBoxEdit>(list, "cmbBoxSkill");
            // The list window fills its skills asynchronously; it waits until more than one item
            // is present before choosing index 1.
            Assert.True(Pump(() => images.Properties.Items.Count > 1, 10000));
            images.SelectedIndex = 1;
            TreeView tree = Get<TreeView>(list, "treeViewSkill");
            tree.SelectedNode = tree.Nodes[0];
            // The first skill node is double-clicked to pick it.
            Raise(tree, "OnDoubleClick", EventArgs.Empty);
            Get<SimpleButton>(list, "btngenerate").PerformClick();
            code = Get<Control>(list, "rchCode").Text;
            // The skill entry lists the skill name twice, then its on and off images.
            Assert.Contains(" var skillList=\"售前,售前,http://127.0.0.1:8087/images/skill1_on.gif,http://127.0.0.1:8087/images/skill1_off.gif\";", code);
            Assert.Contains(Agents, code);
            list.Close();
        }

        /// <summary>A watched desk's answer, handed to the monitoring window as the main window does.</summary>
        private static void Route(Frm_Scrutiny window, IQ iq)
        {
            // The visitor side of the watched session, read from the userJid attribute.
            Jid user = iq.GetAttributeJid("userJid");
            // Dispatch is on the FaqIqType attribute's string value; any other value is ignored.
            switch (iq.GetAttribute(typeof(FaqIqType).Name))
            {
                // supervise3 carries the desk's logged-on sessions as UserLogonInfoEntity
                // elements.
                case "supervise3": window.SetImageBox(iq.SelectElements<UserLogonInfoEntity>(), iq.From); break;
                case "OKSupervise": window.OkSupervise(iq); break;
                case "SuperviseChat": window.AddCont(iq.From, user, iq.GetAttribute("cont")); break;
                case "closeSession": window.StopSession(iq.From, user); break;
            }
        }

        /// <summary>Double-clicks a session in the monitoring window; its watch panel.</summary>
        private static ScrutinyControl Watch(Frm_Scrutiny window, TreeNode session)
        {
            // The session is selected in the agent tree before its double-click is raised.
            TreeView tree = Get<TreeView>(window, "treeAgentList");
            tree.SelectedNode = session;
            Raise(tree, "OnDoubleClick", EventArgs.Empty);
            // The watch panel created for the session is found by its Name, which matches the
            // session node's Tag.
            return Get<Control>(Get<ScrutinyListControl>(window, "scrutinyListControl"), "panelScrutiny").Controls
                .OfType<ScrutinyControl>().Single(c => c.Name == session.Tag.ToString());
        }

        [Fact]
        public void AnAgentsSessionsAreWatchedExportedTakenOverAndEnded()
        {
            // The desk's JID has a resource; the id makes the visitor JIDs unique for this run.
            string desk = "1002_100_800@localhost/Desk", id = Guid.NewGuid().ToString("N").Substring(0, 8);
            string first = "a" + id + "@visitor.localhost", second = "b" + id + "@visitor.localhost";
            // Commands given to Service open two sessions from visitors to the desk, and the first
            // visitor says 你好.
            Service("open " + first + " " + desk);
            Service("say " + first + " 你好");
            Service("open " + second + " " + desk);
            // Looked up with the same key LogIn used when filling AgentAll.
            AgentStatus agent = (AgentStatus)Util.AgentAll[Util.CheckIsWebJid(desk)];
            // Marked available so the monitoring window treats the desk as online.
            agent.PresenceType = PresenceType.available;
            // The tree the window is built from: an unnamed root, the department node, and the
            // agent node named by key with the desk's full JID as Tag.
            TreeNode staff = new TreeNode();
            staff.Nodes.Add(agent.DeptName).Nodes.Add(new TreeNode(agent.NickName) { Name = Util.CheckIsWebJid(desk), Tag = new Jid(desk) });
            // IsStartOk is set before the window is made.
            AgsConnection.CurrentAgsConnection.IsStartOk = true;
            Frm_Scrutiny window = null;
            // (What the window throws is kept: Mono lets go of an exception in a BeginInvoke.)
            Exception fault = null;
            // IQs arrive off the UI thread and are posted to it; a fault in Route is recorded, and
            // the last one recorded is kept.
            AgsConnection.IQEventHandler route = (sender, iq) => m_Main.BeginInvoke((Action)(() => fault = Record.Exception(() => Route(window, iq)) ?? fault));
            // Attached before the window exists; the lambda reads window when an IQ arrives.
            AgsConnection.CurrentAgsConnection.OnIq += route;
            window = new Frm_Scrutiny(staff, new ImageList());
            try
            {
                window.Show();
                // The agent node under the department, whose children are the sessions.
                TreeNode sessions = Get<TreeView>(window, "treeAgentList").Nodes[0].Nodes[0];
                // Both sessions must be listed within 10 s.
                Assert.True(Pump(() => sessions.Nodes.ContainsKey(first) && sessions.Nodes.ContainsKey(second), 10000));
                // The agent node's text is the nick with the session count in brackets, for
                // example 坐席1002[2].
                Assert.Equal(agent.NickName + "[" + sessions.Nodes.Count + "]", sessions.Text);

                // The desk's answer to a watch closed at once comes for a session no longer watched.
                Raise(Get<PictureEdit>(Watch(window, sessions.Nodes[second]), "picClose"), "OnClick", EventArgs.Empty);
                // The first session is watched; its browser must show the earlier 你好.
                ScrutinyControl watch = Watch(window, sessions.Nodes[first]);
                IxdaVia.UserControl.ExWebBrowser shown = Get<IxdaVia.UserControl.ExWebBrowser>(watch, "wbsInfo");
                Assert.True(Pump(() => (shown.DocumentText ?? "").Contains("你好"), 10000));
                // The answer for the second session's closed watch must not make Route throw.
                Assert.Null(fault);
                // New lines said during the watch must be shown too.
                Service("say " + first + " 再见");
                Assert.True(Pump(() => shown.DocumentText.Contains("再见"), 10000));

                // The export is saved through the save dialog to this path.
                string file = Path.Combine(m_Temp, "chat.html");
                m_OnDialog = d => SaveAs(d, file);
                WithSaveDialog(Get<SimpleButton>(watch, "btnOutPutInfo").PerformClick);
                Assert.Contains("再见", File.ReadAllText(file));

                // Taking over the session removes it from the tree and ends the watch with a fixed
                // label.
                Get<SimpleButton>(watch, "btnCoerceReplace").PerformClick();
                Assert.True(Pump(() => !sessions.Nodes.ContainsKey(first), 10000));
                Assert.Equal("此会话已经停止,监控结束.", Get<LabelControl>(watch, "lblInfo").Text);

                // The second session is watched again; the label names the session once the desk
                // answers.
                watch = Watch(window, sessions.Nodes[second]);
                Assert.True(Pump(() => Get<LabelControl>(watch, "lblInfo").Text.Contains("的会话"), 10000));
                // Ending the session removes it as well.
                Get<SimpleButton>(watch, "btnCoerceOver").PerformClick();
                Assert.True(Pump(() => !sessions.Nodes.ContainsKey(second), 10000));
                // Exactly two message boxes appeared during this test.
                Assert.Equal(2, m_Dialogs.Count);
            }
            finally
            {
                // Detached whatever happened, since the connection outlives this test and would
                // keep routing IQs to a closed window.
                AgsConnection.CurrentAgsConnection.OnIq -= route;
                window.Close();
            }
        }
    }
}
