using System.Collections.Generic;
using IxdaVia;
using PRITETRA.Model;

namespace PRITETRA.Operation
{
    /// <summary>
    /// 绑定帐户的数据库操作: the BindInfo entries kept in ImDB.
    /// </summary>
    class DbOp
    {
        /// <summary>
        /// 获取绑定帐户列表 into ToolBox.Binds.
        /// </summary>
        internal void InitBind()
        {
            ToolBox.Binds.Clear();
            foreach (BindInfo info in FaqLocalDBHelper.ImDB.RetrieveAllObject<BindInfo>())
                ToolBox.Binds[info.Qq] = info;
        }

        /// <summary>
        /// 保存绑定: the account oldQQ (null for a new one) is kept as info.
        /// </summary>
        internal void SaveBindInfo(string oldQQ, BindInfo info)
        {
            if (oldQQ != null)
                DelBindInfo(oldQQ);
            FaqLocalDBHelper.ImDB.StoreObject<BindInfo>(info);
        }

        internal void DelBindInfo(string qq)
        {
            FaqLocalDBHelper.ImDB.DeleteObjects<BindInfo>(delegate(BindInfo info) { return info.Qq == qq; });
        }
    }
}
