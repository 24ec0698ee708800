using System.Windows.Forms;
using DevExpress.XtraEditors;
using JALLEVIO.Login;
using IxdaVia;
using Model;
using Db4objects.Db4o;

namespace SydeTix
{
    /// <summary>
    /// 系统配置
    /// </summary>
    public partial class Frm_SystemSetting : DevExpress.XtraEditors.XtraForm
    {
        
    }
}
