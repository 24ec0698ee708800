/*
 * Describes an optional, priced feature of a service as an XMPP element whose code, name,
 * description and price are child tags; ToString returns the name so list controls show it.
 */
using System;
using agsXMPP.Xml.Dom;

namespace Model
{
    /// <summary>
    /// 可选功能项
    /// </summary>
    public class ServiceOptionalFunction:Element
    {
        /// <summary>
        /// 构造一个可选功能项
        /// </summary>
        public ServiceOptionalFunction()
        {
            this.TagName = "ServiceOptionalFunction";
            this.Namespace = "Faq:ServiceOptionalFunction";
        }

        /// <summary>
        /// 返回可选功能的名称
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Null when no name tag has been set.
            return FunctionName;
        }

        /// <summary>
        /// 功能代码
        /// </summary>
        public String FunctionCode
        {
            get { return this.GetTag("FunctionCode"); }
            set { this.SetTag("FunctionCode", value); }
        }

        /// <summary>
        /// 功能名称
        /// </summary>
        public String FunctionName
        {
            // The XML tag is FuntionName rather than the property name, so code reading the raw
            // element must use that exact tag; FunctionDescription likewise uses
            // FuntionDescription.
            get { return this.GetTag("FuntionName"); }
            set { this.SetTag("FuntionName", value); }
        }

        /// <summary>
        /// 功能描述
        /// </summary>
        public String FunctionDescription
        {
            get { return this.GetTag("FuntionDescription"); }
            set { this.SetTag("FuntionDescription", value); }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public Decimal Price
        {
            get
            {
                Decimal money;
                // A missing or unparseable price reads as 0, so 0 cannot be told apart from a real
                // zero price; both parsing and the setter use the current culture.
                if (Decimal.TryParse(this.GetTag("Price"), out money))
                {
                    return money;
                }
                else
                {
                    return 0;
                }
            }
            set { this.SetTag("Price", value.ToString()); }
        }
    }
}
