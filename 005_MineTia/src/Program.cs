using System;
using System.Windows.Forms;
using JALLEVIO.Login;

namespace MineTia
{
    static class Program
    {
        /// <summary>
        /// 程序入口: the tray icon and the login window; after each login the main window, whose
        /// logoff brings the login window back and whose exit ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            NotifyIcon notifyIcon = new NotifyIcon();
            notifyIcon.Icon = JALLEVIO.Login.Resource.offline;
            notifyIcon.Visible = true;
            Frm_Login login = new Frm_Login(notifyIcon, null);
            Start(login, notifyIcon);
            Application.Run(login);
            notifyIcon.Visible = false;
        }

        /// <summary>
        /// Joins the login window to the main window: each login opens one.
        /// </summary>
        internal static void Start(Frm_Login login, NotifyIcon notifyIcon)
        {
            login.onLoginOk += delegate
            {
                Frm_Main main = new Frm_Main(login, notifyIcon);
                main.CloseApp += delegate
                {
                    login.SetInit(notifyIcon, Frm_Login.Pwd);
                    login.TopMost = false;
                    login.Show();
                };
                main.exitApp += delegate { Application.Exit(); };
                main.Show();
            };
        }
    }
}
