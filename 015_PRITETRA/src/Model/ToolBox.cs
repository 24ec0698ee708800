using System.Collections.Generic;

namespace PRITETRA.Model
{
    public static class ToolBox
    {
        /// <summary>
        /// 绑定的帐户, by QQ number: filled by DbOp.InitBind and kept by the bind forms.
        /// </summary>
        public static Dictionary<string, BindInfo> Binds = new Dictionary<string, BindInfo>();
    }
}
