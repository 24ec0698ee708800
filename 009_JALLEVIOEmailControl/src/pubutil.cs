/*
 * Shared helpers for the email control: caption constants and enums for contact import, export and
 * phrase entry, a modal text-input dialog, and formatters for byte sizes, transfer rates and
 * remaining time. The rate and remaining-time helpers measure elapsed time from a caller-supplied
 * start DateTime to DateTime.Now. The caller must therefore keep the transfer's start time and its
 * cumulative byte count. Rates are formatted through HRSize, and remaining time through a
 * TimeSpan.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Security.Cryptography;


namespace JALLEVIO.EmailControl
{
    public class PubUtil
    {
        public const String ALL_CAPTION = "所有联系人";
        public const String PHONE_CAPTION = "电话通讯录";
        public const String EMAIL_CAPTION = "邮件通讯录";
        public const String IM_CAPTION = "IM通讯录";

        public const String WORKMATE_CAPTION = "我的同事";
        public const String FRIEND_CAPTION = "我的好友";


        /// <summary>
        /// 导入方式
        /// </summary>
        public enum ImportType:int
        {
            Outlook =0,
            Excel=1,
            Csv=2
        }

        /// <summary>
        /// 导出方式
        /// </summary>
        public enum ExportType:int
        {
            Outlook =0,
            Excel=1,
            Csv=2
        }

        public enum OperationType : int
        {
            Import = 0,
            Export = 1
        }
        /// <summary>
        /// 常用语的录入模式
        /// </summary>
        public enum NormalWordsType:int
        {
            Byhand = 0,//手工
            Bysystem = 1//系统    
        }


        #region 弹出对话框

        /// <summary>
        /// Builds the dialog entirely in code with Default prefilled. It returns the memo text when
        /// OK is chosen; otherwise it returns the fixed string "取消" rather than null or Default.
        /// </summary>
        public static string InputBox(string Caption, string Hint, string Default)
        {
            XtraForm form = new XtraForm();

            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.StartPosition = FormStartPosition.CenterScreen;

            form.Width = 250;
            form.Height = 180;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.Text = Caption;

            LabelControl Label = new LabelControl();
            Label.Text = Hint;
            Label.Left = 10;
            Label.Top = 10;
            Label.Parent = form;
            Label.AutoSize = true;

            MemoEdit M_Edit = new MemoEdit();
            M_Edit.Left = 10;
            M_Edit.Top = 30;
            M_Edit.Width = 220;
            M_Edit.Height = 80;
            M_Edit.Parent = form;
            M_Edit.Text = Default;
            // The default text is selected, so typing replaces it.
            M_Edit.SelectAll();

            SimpleButton Btn_Ok = new SimpleButton();
            Btn_Ok.Left = 55;
            Btn_Ok.Top = 115;
            Btn_Ok.Parent = form;
            Btn_Ok.Text = "确定";
            // Because each button carries a DialogResult, clicking it closes ShowDialog with that
            // result without any click handler. The AcceptButton setting also ties the form's
            // accept key to OK.
            form.AcceptButton = Btn_Ok;
            Btn_Ok.DialogResult = DialogResult.OK;

            SimpleButton Btn_Cansel = new SimpleButton();
            Btn_Cansel.Left = 155;
            Btn_Cansel.Top = 115;
            Btn_Cansel.Parent = form;
            Btn_Cansel.Text = "取消";
            Btn_Cansel.DialogResult = DialogResult.Cancel;

            // The memo text is read while evaluating the return, before the finally block disposes
            // the form, so the value is captured first.
            try
            {
                if (form.ShowDialog() == DialogResult.OK)
                    return M_Edit.Text;
                else
                    return "取消";
            }
            finally
            {
                form.Dispose();
            }
        }
        /// <summary>
        /// Units are 1024-based. Values up to and including 1024 print as whole bytes, so 1024
        /// gives "1024 B" and 1536 gives "1.5 KB". At 1048576 the unit becomes MB ("1.0 MB"), and
        /// there is no larger unit, so 5 GB prints as "5120.0 MB".
        /// </summary>
        public static string HRSize(double lBytes)
        {
            StringBuilder oSized = new StringBuilder();
            string strUnit = "B";
            float fltSized = 0;

            if (lBytes > 1024)
            {
                if (lBytes < 1048576)
                {
                    strUnit = "KB";
                    fltSized = Convert.ToSingle(lBytes) / 1024f;
                }
                else
                {
                    strUnit = "MB";
                    fltSized = Convert.ToSingle(lBytes) / 1048576f;
                }
                oSized.AppendFormat("{0:0.0} {1}", fltSized, strUnit);
            }
            else
            {
                fltSized = Convert.ToSingle(lBytes);
                oSized.AppendFormat("{0:0} {1}", fltSized, strUnit);
            }

            return oSized.ToString();
        }
        /// <summary>
        ///  下载速度
        /// </summary>
        /// <param name="size"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetHRByteRateString(long size, DateTime dt)
        {
            // Computes the average rate since dt. For example, 3000 bytes over 2 s gives 1500 B/s,
            // which prints as "1.5 KB/S". When no time has elapsed, the result is "0 B/S".
            TimeSpan ts = DateTime.Now - dt;
            if (ts.TotalSeconds != 0)
            {
                double bytes = (double)size / ts.TotalSeconds;

                return HRSize(Convert.ToInt64(bytes)) + "/S";

            }
            else
            {
                return HRSize(0) + "/S";
            }


        }

        /// <summary>
        /// 获取剩余时间 格式："00:15:53"
        /// </summary>
        /// <param name="fileSize"></param>
        /// <param name="transmitSize"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetHRRemainingTime(double fileSize, long transmitSize, DateTime dt)
        {
            // The remaining time is the untransferred bytes divided by the average rate. For
            // example, a 10000-byte total with 4000 bytes sent in 2 s gives 2000 B/s, so 3 s
            // remain and the result is "00:00:03". A zero rate leaves retTime at 0.
            float retTime = 0; //所需时间
            float total = (long)fileSize;//总文件大小
            float transmit = (long)transmitSize;//传输的大小
            float bytePerSecond = GetBytePerSecond(transmitSize, dt);//每秒下载速度

            if (bytePerSecond != 0)
            {
                retTime = (total - transmit) / bytePerSecond;
            }
            TimeSpan ts = TimeSpan.FromSeconds(retTime);

            return string.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);
        }

        /// <summary>
        /// 获取每秒平均下载速度
        /// </summary>
        /// <returns></returns>
        private static long GetBytePerSecond(long transmitSize, DateTime dt)
        {
            // Returns the average bytes per second since dt; the cast to long drops the fractional
            // part.
            TimeSpan ts = DateTime.Now - dt;

            double bytes = (double)transmitSize / ts.TotalSeconds;
            return (long)bytes;
        }

        #endregion
    }
}
