/*
 * Carries one FAQ library entry: who entered, audited and manages it, its service project, status,
 * audit opinion, title, keywords, answer content and remark, plus its type, interface and portal
 * both as names and as numbers. Every property is a plain field with no checks or conversions, and
 * nothing here keeps a name and its number in step, so callers fill in the pairs they need.
 */
using System;

namespace Model
{
    /// <summary>
    /// Internal, so only code in this assembly can create or read it.
    /// </summary>
    internal class FaqLibraryInfoEntity
    {
        /// <summary>
        /// All fields keep their defaults: ints are 0, strings and ItemContent are null, and
        /// EnterDBTime is DateTime.MinValue until set.
        /// </summary>
        public FaqLibraryInfoEntity()
        {
        }
        private int _id;
        private DateTime _enterDBTime;
        private string _UserName;
        private string _AuditingName;
        private string _managerName;
        private string _ServiceName;
        /// <summary>
        /// Status is free text; no set of allowed values is checked here.
        /// </summary>
        private string _itemStatus;
        private string _itemAuditingIdea;
        private string _itemTitle;
        private string _key;
        /// <summary>
        /// Typed as object, so the answer can be text or any other value; readers must cast to
        /// whatever the writer stored.
        /// </summary>
        private object _itemContent;
        private string _remark;
        private string _itemType;
        private string _itemContentURL;
        private string _itemTypeName;
        private string _itemInterfaceName;
        private string _itemPortal;
        /// <summary>
        /// The three number fields also use 0 as their unset value, so a stored 0 cannot be told
        /// apart from one never set.
        /// </summary>
        private int _itemTypeNo;
        private int _itemInterfaceNo;
        private int _itemPortalNo;

        /// <summary>
        /// 自动增长列，辅助性列
        /// </summary>
        public int Id
        {
            // Stays 0 until a caller assigns it; this class never generates it.
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime EnterDBTime
        {
            // DateTime.MinValue means the entry time was never set.
            get
            {
                return _enterDBTime;
            }
            set
            {
                _enterDBTime = value;
            }
        }

        /// <summary>
        /// 录入人
        /// </summary>
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }

        /// <summary>
        /// 审核人
        /// </summary>
        public string AuditingName
        {
            get
            {
                return _AuditingName;
            }
            set
            {
                _AuditingName = value;
            }
        }

        /// <summary>
        /// 操作人
        /// </summary>
        public string ManagerName
        {
            get
            {
                return _managerName;
            }
            set
            {
                _managerName = value;
            }
        }

        /// <summary>
        /// 服务项目名称
        /// </summary>
        public string ServiceName
        {
            get
            {
                return _ServiceName;
            }
            set
            {
                _ServiceName = value;
            }
        }

        /// <summary>
        /// 条目状态
        /// </summary>
        public string ItemStatus
        {
            get
            {
                return _itemStatus;
            }
            set
            {
                _itemStatus = value;
            }
        }

        /// <summary>
        /// 审核意见
        /// </summary>
        public string ItemAuditingIdea
        {
            get
            {
                return _itemAuditingIdea;
            }
            set
            {
                _itemAuditingIdea = value;
            }
        }

        /// <summary>
        /// 条目标题
        /// </summary>
        public string ItemTitle
        {
            get
            {
                return _itemTitle;
            }
            set
            {
                _itemTitle = value;
            }
        }

        /// <summary>
        /// 条目关键字
        /// </summary>
        public string Key
        {
            // All keywords live in one string; any splitting into separate words is left to
            // callers.
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        /// <summary>
        /// 条目答案
        /// </summary>
        public object ItemContent
        {
            // Returns the stored reference, so a mutable object placed here can be changed through
            // any holder.
            get
            {
                return _itemContent;
            }
            set
            {
                _itemContent = value;
            }
        }


        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get
            {
                return _remark;
            }
            set
            {
                _remark = value;
            }
        }

        /// <summary>
        /// 项目类型
        /// </summary>
        public string ItemType
        {
            get
            {
                return _itemType;
            }
            set
            {
                _itemType = value;
            }
        }

        /// <summary>
        /// 附件URL
        /// </summary>
        public string ItemContentURL
        {
            // Kept as text with no URL check.
            get
            {
                return _itemContentURL;
            }
            set
            {
                _itemContentURL = value;
            }
        }

        /// <summary>
        /// 类型名称
        /// </summary>
        public string ItemTypeName
        {
            get
            {
                return _itemTypeName;
            }
            set
            {
                _itemTypeName = value;
            }
        }

        /// <summary>
        /// 接口名称
        /// </summary>
        public string ItemInterfaceName
        {
            get
            {
                return _itemInterfaceName;
            }
            set
            {
                _itemInterfaceName = value;
            }
        }

        /// <summary>
        /// 投放门户
        /// </summary>
        public string ItemPortal
        {
            get
            {
                return _itemPortal;
            }
            set
            {
                _itemPortal = value;
            }
        }

        /// <summary>
        ///  项目类型编号
        /// </summary>
        public int ItemTypeNo
        {
            get
            {
                return _itemTypeNo;
            }
            set
            {
                _itemTypeNo = value;
            }
        }

        /// <summary>
        /// Interface 编号
        /// </summary>
        public int ItemInterfaceNo
        {
            get
            {
                return _itemInterfaceNo;
            }
            set
            {
                _itemInterfaceNo = value;
            }
        }

        /// <summary>
        /// 门户编号
        /// </summary>
        public int ItemPortalNo
        {
            get
            {
                return _itemPortalNo;
            }
            set
            {
                _itemPortalNo = value;
            }
        }

    }
}
