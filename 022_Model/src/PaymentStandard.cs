/*
 * Describes a purchasable service plan as an XML element. It holds an id, a name, a description,
 * per-user and per-agent fee rules, a fee, a service time limit, agent and user quotas, an admin
 * name and a default flag. It supports the IEditableObject cycle: BeginEdit snapshots the editable
 * values into a private BackupData, CancelEdit restores them, and EndEdit drops the snapshot.
 * Plans sort by the text of their ids.
 */
using System;
using System.ComponentModel;
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{ 
    /// <summary>
    ///  XEP-0146:code 服务商品
    /// </summary>
    public class PaymentStandard : Element, IEditableObject, IComparable<PaymentStandard>
    {
        /// <summary>
        /// Chains to the parameterless constructor, so the tag name and namespace are set before
        /// the id is written.
        /// </summary>
        public PaymentStandard(Guid paymentStandardId)
            : this()
        {
            PaymentStandardId = paymentStandardId;
        }
        public PaymentStandard()
        {
            TagName = "PaymentStandard";
            Namespace = "Faq:PaymentStandard";
        }

        /// <summary>
        /// 服务商品ID
        /// </summary>
        public Guid? PaymentStandardId
        {
            get
            {
                // An absent or empty tag means no id; any other text is parsed as a Guid.
                if (string.IsNullOrEmpty(GetTag("PaymentStandardId")))
                {
                    return null;
                }
                else
                    return new Guid(GetTag("PaymentStandardId"));
            }
            // A null Guid? turns into an empty string through ToString, so setting null stores an
            // empty tag that reads back as null.
            set { SetTag("PaymentStandardId", value.ToString()); }
        }

        /// <summary>
        /// 服务商品名称
        /// </summary>
        public string PaymentStandardName
        {
            get { return GetTag("PaymentStandardName"); }
            set { SetTag("PaymentStandardName", value); }
        }

        /// <summary>
        /// 服务商品描述
        /// </summary>
        public string PaymentStandardDescription
        {
            get { return GetTag("PaymentStandardDescription"); }
            set { SetTag("PaymentStandardDescription", value); }
        }

        /// <summary>
        /// 用户使用费规则
        /// </summary>
        public string PerUser
        {
            get { return GetTag("PerUser"); }
            set { SetTag("PerUser", value); }
        }

        /// <summary>
        /// 坐席使用费规则
        /// </summary>
        public string PerAgent
        {
            get { return GetTag("PerAgent"); }
            set { SetTag("PerAgent", value); }
        }

        /// <summary>
        /// 服务费
        /// </summary>
        public decimal PaymentStandardFee
        {
            get {
                // An empty or missing fee reads as 0. Any other text is parsed with decimal.Parse
                // under the current culture.
                string value=GetTag("PaymentStandardFee");
                if (string.IsNullOrEmpty(value))
                    return new decimal(0);
                else
                    return  decimal.Parse(value);

            }
            set { SetTag("PaymentStandardFee", value.ToString()); }
        }

        /// <summary>
        /// 服务时长限制
        /// </summary>
        public int ServiceLimit
        {
            get { return GetTagInt("ServiceLimit"); }
            set { SetTag("ServiceLimit", value); }
        }

        /// <summary>
        /// 允许开通的坐席数量
        /// </summary>
        public int AllowAgentNum
        {
            get { return GetTagInt("AllowAgentNum"); }
            set { SetTag("AllowAgentNum", value); }
        }

        /// <summary>
        /// 允许开通的用户数量
        /// </summary>
        public int AllowUserNum
        {
            get { return GetTagInt("AllowUserNum"); }
            set { SetTag("AllowUserNum", value); }
        }

        /// <summary>
        /// 默认的服务管理员名称
        /// </summary>
        public string ServiceAdminName {
            get { return GetTag("ServiceAdminName"); }
            set { SetTag("ServiceAdminName", value); }
        }

        /// <summary>
        /// 是否是默认的商品，这个是出厂时候定下来的，默认服务就是的，不允许修改
        /// </summary>
        public bool IsDefaultPayStandard
        {
            // This flag is not part of the edit snapshot, so CancelEdit leaves any change to it in
            // place.
            get { return GetTagBool("IsDefaultPayStandard"); }
            set { SetTag("IsDefaultPayStandard", value); }
        }

        #region IEditableObject 成员

        /// <summary>
        /// Non-null only between BeginEdit and EndEdit. CancelEdit needs a BeginEdit before it.
        /// </summary>
        private BackupData _backupData;

        public void BeginEdit()
        {
            // Each call makes a fresh snapshot, so a second BeginEdit replaces the first without
            // warning.
            _backupData = new BackupData();
            _backupData.PaymentStandardId = PaymentStandardId;
            _backupData.PaymentStandardName = PaymentStandardName;
            _backupData.PaymentStandardDescription = PaymentStandardDescription;
            _backupData.PerUser = PerUser;
            _backupData.PerAgent = PerAgent;
            _backupData.PaymentStandardFee = PaymentStandardFee;
            _backupData.ServiceLimit = ServiceLimit;
            _backupData.AllowAgentNum = AllowAgentNum;
            _backupData.AllowUserNum = AllowUserNum;
            _backupData.ServiceAdminName = ServiceAdminName;
        }

        public void CancelEdit()
        {
            // Values are restored through the property setters, so every tag is rewritten, and a
            // null id is restored as an empty tag.
            PaymentStandardId = _backupData.PaymentStandardId;
            PaymentStandardName = _backupData.PaymentStandardName;
            PaymentStandardDescription = _backupData.PaymentStandardDescription;
            PerUser = _backupData.PerUser;
            PerAgent = _backupData.PerAgent;
            PaymentStandardFee = _backupData.PaymentStandardFee;
            ServiceLimit = _backupData.ServiceLimit;
            AllowAgentNum = _backupData.AllowAgentNum;
            AllowUserNum = _backupData.AllowUserNum;
            ServiceAdminName = _backupData.ServiceAdminName;
        }

        public void EndEdit()
        {
            // Discards the snapshot, so a later CancelEdit needs a new BeginEdit.
            _backupData = null;
        }

        #endregion

        /// <summary>
        /// 备份数据用于取消修改操作
        /// </summary>
        class BackupData
        {
            /// <summary>
            /// Each field mirrors the type of the property it backs up, including the nullable id.
            /// </summary>
            internal Guid? PaymentStandardId;
            internal string PaymentStandardName;
            internal string PaymentStandardDescription;
            internal string PerUser;
            internal string PerAgent;
            internal decimal PaymentStandardFee;
            internal int ServiceLimit;
            internal int AllowAgentNum;
            internal int AllowUserNum;
            internal string ServiceAdminName;
        }

        #region IComparable<PaymentStandard> 成员

        public int CompareTo(PaymentStandard other)
        {
            // Ids are compared as strings, so plans are ordered by Guid text. A plan without an id
            // gives an empty string and sorts before any plan that has one.
            return PaymentStandardId.ToString().CompareTo(other.PaymentStandardId.ToString());
        }

        #endregion
    }
}
