using System.IO;
using System.Windows.Forms;
using Db4objects.Db4o;

namespace TALNOTRA.DB
{
    /// <summary>
    /// 本地数据库: the softphone's db4o file next to the program, opened on first use and kept
    /// open; every change is committed by DBOperation at once.
    /// </summary>
    internal static class LocalDB
    {
        private static IObjectContainer _container;

        internal static IObjectContainer Container
        {
            get
            {
                lock (typeof(LocalDB))
                {
                    if (_container == null)
                        _container = Db4oFactory.OpenFile(Path.Combine(Application.StartupPath, "TALNOTRA.yap"));
                    return _container;
                }
            }
        }
    }
}
