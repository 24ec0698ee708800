using System;
using System.Windows.Forms;
using JALLEVIO.Login;

namespace MineTia
{
    static class Program
    {
        /// <summary>
        /// 程序入口: the tray icon and the login window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            NotifyIcon notifyIcon = new NotifyIcon();
            notifyIcon.Icon = Resource.offline;
            notifyIcon.Visible = true;
            Frm_Login login = new Frm_Login(notifyIcon, null);
            Application.Run(login);
            notifyIcon.Visible = false;
        }
    }
}
