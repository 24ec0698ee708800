using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SydeTix
{
    /// <summary>
    /// 关于：产品名称、版本与版权，取自程序集的特性
    /// </summary>
    public class Frm_About : XtraForm
    {
        public Frm_About()
        {
            Assembly asm = typeof(Frm_About).Assembly;
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute));
            Label labelInfo = new Label { Name = "labelInfo", Location = new Point(20, 20), Size = new Size(300, 70) };
            labelInfo.Text = (product != null ? product.Product : asm.GetName().Name) + "\r\n\r\n版本 " + asm.GetName().Version
                + "\r\n\r\n" + (copyright != null ? copyright.Copyright : "");
            // Setting DialogResult to OK lets a click end a modal ShowDialog with no Click
            // handler; AcceptButton lets Enter do the same.
            SimpleButton btnOk = new SimpleButton { Text = "确定", Location = new Point(125, 100), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            Controls.Add(labelInfo);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            ClientSize = new Size(330, 135);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "关于";
        }
    }
}
