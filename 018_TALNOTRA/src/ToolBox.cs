/*
 * Holds process-wide static state shared between forms, plus small helpers. The state covers the
 * login, initialization and call flags, the current server config, the current call record and the
 * ring file. The helpers complete a dial target with the configured server, order call records by
 * start time, find a combo box entry's index and show a COM error from the SIP control.
 * GetRemoteUri reads CruuConfig, so a config must be assigned before it is called.
 */
using System;
using TALNOTRA.Model;
using DevExpress.XtraEditors;
using AxSIPActiveXLib;
using System.Runtime.InteropServices;

namespace TALNOTRA
{
    public class ToolBox
    {
        /// <summary>
        /// Backing store for CruuConfig; it is null until assigned.
        /// </summary>
        private static ServerConfig _CruuConfig;

        private static bool _isShow = false;
        /// <summary>
        /// 是否显示当前对话框
        /// </summary>
        public static bool IsShow
        {
            get { return _isShow; }
            set { _isShow = value; }
        }

        private static string _callRing = string.Empty;
        /// <summary>
        /// 电话来去响铃文件
        /// </summary>
        public static string CallRing
        {
            get { return _callRing; }
            set { _callRing = value; }
        }

        /// <summary>
        /// 当前使用的呼叫记录对象
        /// </summary>
        public static CallNote CreeCallNote { get; set; }

        private static bool _isLogin = false;
        /// <summary>
        /// 是否已登录
        /// </summary>
        public static bool IsLogin
        {
            get { return _isLogin; }
            set { _isLogin = value; }
        }

        private static bool _isInitialized = false;
        /// <summary>
        /// 是否初始化
        /// </summary>
        public static bool IsInitialized
        {
            get { return _isInitialized; }
            set { _isInitialized = value; }
        }

        /// <summary>
        /// 当前登录的服务器配置
        /// </summary>
        internal static ServerConfig CruuConfig
        {
            get { return _CruuConfig; }
            set { _CruuConfig = value; }
        }

        private static bool _isCallIng = false;
        /// <summary>
        /// 是否通话连接成功
        /// </summary>
        public static bool IsCallIng
        {
            get { return _isCallIng; }
            set { _isCallIng = value; }
        }

        /// <summary>
        /// COM组件发送异常捕获
        /// </summary>
        /// <param name="axUserAgent"></param>
        /// <param name="Exception"></param>
        internal static void ShowError(AxSIPClientCtl axUserAgent, COMException Exception)
        {
            // Shows the control's LastError as the message text and the exception message as the
            // caption.
            System.Windows.Forms.MessageBox.Show(axUserAgent.LastError, Exception.Message,
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        /// <summary>
        /// 规范Uri：XXX@192.168.0.0
        /// </summary>
        /// <param name="Uri"></param>
        /// <returns></returns>
        internal static string GetRemoteUri(string Uri)
        {
            // Only a target with no @ is completed. Example: "1001" with Server "pbx" becomes
            // "1001@pbx", while "1001@pbx" is returned unchanged.
            if (Uri.IndexOf("@") < 0)
            {
                string Server = ToolBox.CruuConfig.Server;
                // With an empty Server, the target is returned as given.
                if (Server.Length > 0)
                {
                    Uri += "@";
                    Uri += Server;
                }
            }
            return Uri;
        }

        /// <summary>
        /// 根据开始时间升序比较
        /// </summary>
        /// <param name="noteA"></param>
        /// <param name="noteB"></param>
        /// <returns></returns>
        internal static int ComPoreNote(CallNote noteA, CallNote noteB)
        {
            // An earlier start sorts first; Frm_History inserts the sorted records at the top,
            // which reverses this order on screen.
            return noteA.CallStartDateTime.CompareTo(noteB.CallStartDateTime);
        }
        /// <summary>
        /// 检查下拉列表的值，并返回index
        /// </summary>
        /// <param name="comBox"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static int CheckComBox(ComboBoxEdit comBox, string value)
        {
            for (int i = 0; i < comBox.Properties.Items.Count; i++)
            {
                // Compares each item's ToString with value using ordinal, case-sensitive equality
                // and returns the first match; returns -1 when nothing matches or the list is
                // empty.
                if (comBox.Properties.Items[i].ToString().Equals(value))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
