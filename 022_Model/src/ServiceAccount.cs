/*
 * Describes a customer service account as an element named ServiceAccount in namespace
 * Faq:ServiceAccount. It extends FaqBaseAccount with company, billing, contact, limit and status
 * data held as child tags. The nullable post code and end time round-trip through text, so
 * assigning null stores an empty tag that reads back as null. The payment standard is a single
 * replaceable child element. Optional features are ServiceOptionalFunction children, added, found
 * by FunctionCode and removed through the methods below, and IsEMEnabled and IsFAQLibEnabled are
 * answered the same way.
 */
using System;
using System.Collections.Generic;
using agsXMPP.Xml.Dom;
using agsXMPP;
using agsXMPP.Xml;

namespace Model
{
    /// <remarks>
    /// 服务账号
    /// </remarks>
    public class ServiceAccount : FaqBaseAccount
    {
        #region 构造函数

        public ServiceAccount()
        {
            this.TagName = "ServiceAccount";
            this.Namespace = "Faq:ServiceAccount";
        }

        /// <summary>
        /// Sets PlatformJid through its property, so the Jid is written as a child tag right after
        /// the element name and namespace.
        /// </summary>
        public ServiceAccount(Jid platJid)
        {
            this.TagName = "ServiceAccount";
            this.Namespace = "Faq:ServiceAccount";
            PlatformJid = platJid;
        }

        #endregion

        #region 属性

        /// <remarks>
        /// 服务企业名称
        /// </remarks>
        public string CompanyName
        {
            get { return GetTag("CompanyName"); }
            set { SetTag("CompanyName", value); }
        }

        /// <remarks>
        /// 服务账号昵称
        /// </remarks>
        public string NickName
        {
            get { return GetTag("NickName"); }
            set { SetTag("NickName", value); }
        }

        /// <remarks>
        /// 联系人
        /// </remarks>
        public string ContactPeople
        {
            get { return GetTag("ContactPeople"); }
            set { SetTag("ContactPeople", value); }
        }

        /// <remarks>
        /// 联系人电话
        /// </remarks>
        public string ContactPhone
        {
            get { return GetTag("ContactPhone"); }
            set { SetTag("ContactPhone", value); }
        }

        /// <remarks>
        /// 开户银行
        /// </remarks>
        public string Bank
        {
            get { return GetTag("Bank"); }
            set { SetTag("Bank", value); }
        }

        /// <remarks>
        /// 银行账户
        /// </remarks>
        public string BankAccount
        {
            get { return GetTag("BankAccount"); }
            set { SetTag("BankAccount", value); }
        }

        /// <remarks>
        /// 纳税号码
        /// </remarks>
        public string TaxationNumber
        {
            get { return GetTag("TaxationNumber"); }
            set { SetTag("TaxationNumber", value); }
        }

        /// <remarks>
        /// 发票地址
        /// </remarks>
        public string InvoiceAddress
        {
            get { return GetTag("InvoiceAddress"); }
            set { SetTag("InvoiceAddress", value); }
        }
        /// <summary>
        /// 在线服务访问地址
        /// </summary>
        public string OnlineServiceUrl
        {
            get { return GetTag("OnlineServiceUrl"); }
            set { SetTag("OnlineServiceUrl", value); }
        }

        /// <summary>
        /// 客服头像
        /// </summary>
        public byte[] ServicePhoto
        {
            get
            {
                // Follows the same rule as the platform manager photo: a missing or empty tag
                // gives null, other text is Base64-decoded, and invalid text throws
                // FormatException.
                if (string.IsNullOrEmpty(GetTag("ServicePhoto")))
                {
                    return null;
                }
                else
                    return Convert.FromBase64String(GetTag("ServicePhoto"));
            }
            set { SetTagBase64("ServicePhoto", value); }
        }

        /// <summary>
        /// 公司主页
        /// </summary>
        public string CompanyUrl
        {
            get { return GetTag("CompanyUrl"); }
            // The value is stored as given; assigning null clears the tag text.
            set { SetTag("CompanyUrl", value); }
        }

        /// <summary>
        /// 公司地址
        /// </summary>
        public string CompanyAddress
        {
            get { return GetTag("CompanyAddress"); }
            set { SetTag("CompanyAddress", value); }
        }

        /// <summary>
        /// 公司邮政编码
        /// </summary>
        public int? CompanyPostCode
        {
            get 
            {
                // Empty text reads as null, and any other text goes through int.Parse. A code
                // containing letters, or a number too large for Int32, throws. Leading zeros are
                // lost: "012345" reads as 12345 and is written back as "12345".
                string postCode = GetTag("CompanyPostCode");
                if (string.IsNullOrEmpty(postCode))
                {
                    return null;
                }
                else
                {
                    return int.Parse(postCode);
                }
            }
            // A null value writes an empty string, because Nullable<int>.ToString returns "" when
            // there is no value, and the getter maps that back to null.
            set { SetTag("CompanyPostCode", value.ToString()); }
        }

        /// <summary>
        /// 公司传真
        /// </summary>
        public string CompanyFax
        {
            get { return GetTag("CompanyFax"); }
            set { SetTag("CompanyFax", value); }
        }

        /// <remarks>
        /// 所属平台Jid
        /// </remarks>
        public Jid PlatformJid
        {
            get { return GetTagJid("PlatformJid"); }
            set { SetTag("PlatformJid", value); }
        }

        /// <remarks>
        /// 服务终止时间
        /// </remarks>
        public DateTime? ServiceEndTime
        {
            get{
                // Uses the same empty-means-null rule as CompanyPostCode. The setter writes the
                // date as current-culture text, or an empty string for null, and DateTime.Parse
                // here reads it with the current culture, throwing FormatException on other text.
                string strEndTime = (string)GetTag("ServiceEndTime");
                if (string.IsNullOrEmpty(strEndTime))
                {
                    return null;
                }
                else
                {
                    return DateTime.Parse(strEndTime);
                }
            }
            set { SetTag("ServiceEndTime", value.ToString()); }
        }

        /// <remarks>
        /// 是否自助开通
        /// </remarks>
        public bool IsSelfService
        {
            get { return GetTagBool("IsSelfService") ; }
            set { SetTag("IsSelfService", value); }
        }

        /// <remarks>
        /// 付款标准
        /// </remarks>
        public PaymentStandard PayStandard
        {
            get { return SelectSingleElement<PaymentStandard>(); }
            set {
                // Removes the first PaymentStandard child before adding the new one, so repeated
                // assignment keeps a single standard.
                PaymentStandard currStandard =
                    this.SelectSingleElement<PaymentStandard>();
                if (currStandard != null)
                    currStandard.Remove();
                this.AddChild(value);
            }
        }

        /// <remarks>
        /// 最大用户数量
        /// </remarks>
        public int MaxUserNumber
        {
            get { return GetTagInt("MaxUserNumber"); }
            set { SetTag("MaxUserNumber", value); }
        }

        /// <remarks>
        /// 最大客服数量
        /// </remarks>
        public int MaxAgentNumber
        {
            get { return GetTagInt("MaxAgentNumber"); }
            set { SetTag("MaxAgentNumber", value); }
        }

        /// <remarks>
        /// 服务项目序号
        /// </remarks>
        public string ServiceProjectNo
        {
            get { return GetTag("ServiceProjectNo"); }
            set { SetTag("ServiceProjectNo", value); }
        }
    
        /// <remarks>
        /// 服务账户状态
        /// </remarks>
        public ServiceStatus ServiceStatus
        {
            // The tag is named after the ServiceStatus enum type, so renaming that enum changes
            // the XML tag name.
            get { return (ServiceStatus)GetTagEnum(typeof(ServiceStatus).Name, typeof(ServiceStatus)); }
            set { SetTag(typeof(ServiceStatus).Name, value.ToString()); }
        }

        /// <summary>
        /// 获取已开启的可选功能REMARK:EM、FAQLIB等等
        /// </summary>
        public List<ServiceOptionalFunction> EnabledFunctionList
        {
            // Builds a new list of the ServiceOptionalFunction children on each call. Adding
            // entries to or removing them from the returned List does not change the element, but
            // calling Remove on an element in it does.
            get { return this.SelectElements<ServiceOptionalFunction>(); }
        }

        /// <summary>
        /// 是否已开启EM
        /// </summary>
        public bool IsEMEnabled 
        {
            // Checks for a child whose FunctionCode is "1"; IsFAQLibEnabled does the same with
            // "2".
            get { return IsFunctionEnabled("1"); }
        }

        /// <summary>
        /// 是否已开启FAQLIB
        /// </summary>
        public bool IsFAQLibEnabled
        {
            get { return IsFunctionEnabled("2"); }
        }

        #endregion

        #region 方法

        /// <remarks>
        /// 添加启用功能服务功能
        /// </remarks>
        public void AddEnabledFunction(ServiceOptionalFunction func)
        {
            // No duplicate check is made, so adding a function whose code is already present
            // leaves two children with the same FunctionCode.
            this.AddChild(func);
        }

        /// <remarks>
        /// 批量添加启用功能服务功能
        /// </remarks>
        public void AddEnabledFunction(List<ServiceOptionalFunction> funcList)
        {
            // Adds functions in list order. A null list throws NullReferenceException before
            // anything is added.
            foreach (ServiceOptionalFunction func in funcList)
            {
                this.AddChild(func);
            }
        }

        /// <remarks>
        /// 移除启用功能服务功能
        /// </remarks>
        public bool RemoveEnabledFunctionByCode(string funcCode)
        {
            // Find returns only the first child with a matching code. When duplicates exist, one
            // call removes one of them, and IsFunctionEnabled can still report the code as
            // enabled.
            ServiceOptionalFunction res =
                EnabledFunctionList.Find(
                delegate(ServiceOptionalFunction target)
                {
                    return target.FunctionCode == funcCode;
                });
            if (res != null)
            {
                res.Remove();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查指定功能是否已开启
        /// </summary>
        private bool IsFunctionEnabled(string funcCode)
        {
            // Codes are compared with ordinal string equality, so "01" does not match "1".
            return EnabledFunctionList.Exists(
                delegate(ServiceOptionalFunction target)
                {
                    return target.FunctionCode == funcCode;
                });
        }

        #endregion
    }
}
