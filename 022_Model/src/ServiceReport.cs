/*
 * Holds one day's statistics for a service as an XMPP element: request counts, abandon and wait
 * figures, agent occupancy and quality. Each value is a child tag stored as text; integer counts
 * go through GetTagInt and SetTag, while the date and decimal getters parse the text and fall back
 * to DateTime.MinValue or 0 when a tag is missing or unreadable. Several decimal setters round to
 * a fixed number of places, so a value read back can differ from the one set.
 */
using System;
using agsXMPP;
using agsXMPP.Xml.Dom;

namespace Model
{
    /// <summary>
    /// 业务报表
    /// </summary>
    public class ServiceReport : Element
    {
        /// <summary>
        /// 构造一个服务报表对象
        /// </summary>
        public ServiceReport()
        {
            this.TagName = "ServiceReport";
            this.Namespace = "Faq:ServiceReport";
        }

        /// <summary>
        /// 服务编号
        /// </summary>
        public String SerivceID
        {
            // Both the property and the tag are spelled SerivceID, so code reading the raw XML
            // must use that spelling.
            get { return GetTag("SerivceID"); }
            set { SetTag("SerivceID", value); }
        }

        /// <summary>
        /// 采集日期,精确到天
        /// </summary>
        public DateTime CollectDate
        {
            get 
            {
                try
                {
                    // A missing tag passes null to DateTime.Parse, which throws; the catch turns
                    // that, and any unreadable text, into DateTime.MinValue.
                    return DateTime.Parse(GetTag("CollectDate"));
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                // Only the date part is stored, so 14:30 on some day reads back as midnight of
                // that same day.
                this.SetTag("CollectDate", value.Date.ToString());
            }
        }

        /// <summary>
        /// 总请求次数
        /// </summary>
        public Int32 TotalRequest
        {
            get
            {
               // The seven count properties share this pattern, writing through the SetTag
               // overload that takes an int.
               return this.GetTagInt("TotalRequest");
            }
            set
            {
                this.SetTag("TotalRequest", value);
            }
        }

        /// <summary>
        /// 客户端请求次数
        /// </summary>
        public Int32 ClientRequest
        {
            get
            {
                return this.GetTagInt("ClientRequest");
            }
            set
            {
                this.SetTag("ClientRequest", value);
            }
        }

        /// <summary>
        /// web请求次数
        /// </summary>
        public Int32 WebRequest
        {
            get
            {
                return this.GetTagInt("WebRequest");
            }
            set
            {
                this.SetTag("WebRequest", value);
            }
        }

        /// <summary>
        /// 留言次数
        /// </summary>
        public Int32 OfflineMessage
        {
            get
            {
                return this.GetTagInt("OfflineMessage");
            }
            set
            {
                this.SetTag("OfflineMessage", value);
            }
        }

        /// <summary>
        /// 放弃请求比
        /// </summary>
        public Decimal DiscardRatio
        {
            get 
            {
                try
                {
                    // Any parse failure, including a missing tag, reads as 0, so 0 may mean unset
                    // as well as a true zero ratio.
                    return Decimal.Parse(this.GetTag("DiscardRatio"));
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                // Plain ToString keeps every decimal digit; AvgDiscardedWait and
                // AvgConversationDuration are stored the same way.
                this.SetTag("DiscardRatio", value.ToString());
            }
        }

        /// <summary>
        /// 平均放弃等待时长
        /// </summary>
        public Decimal AvgDiscardedWait
        {
            get 
            {
                try
                {
                    return Decimal.Parse(this.GetTag("AvgDiscardedWait"));
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                this.SetTag("AvgDiscardedWait", value.ToString());
            }
        }

        /// <summary>
        /// 受理的请求数
        /// </summary>
        public Int32 HandledRequest
        {
            get
            {
                return this.GetTagInt("HandledRequest");
            }
            set
            {
                this.SetTag("HandledRequest", value);
            }
        }

        /// <summary>
        /// 平均受理等待时长
        /// </summary>
        public Decimal AvgHandledWait
        {
            get 
            {
                try
                {
                    return Decimal.Parse(this.GetTag("AvgHandledWait"));
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                // The format "#0.0" keeps one decimal place and at least one integer digit, so
                // 12.36 is stored as "12.4" and reads back as 12.4.
                this.SetTag("AvgHandledWait", value.ToString("#0.0"));
            }
        }

        /// <summary>
        /// 平均受理时长
        /// </summary>
        public Decimal AvgConversationDuration
        {
            get 
            {
                try
                {
                    return Decimal.Parse(GetTag("AvgConversationDuration"));
                }
                catch
                {
                    return 0;
                }

            }
            set
            {
                this.SetTag("AvgConversationDuration", value.ToString());
            }
        }

        /// <summary>
        /// 坐席非忙时长比
        /// </summary>
        public Decimal AgentUtility
        {
            get 
            {
                try
                {
                    return Decimal.Parse(this.GetTag("AgentUtility"));
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                // The format "#0.0000" keeps four places, so 0.123456 is stored as "0.1235";
                // UnpreparationdRatio and ServiceQuality round the same way.
                this.SetTag("AgentUtility", value.ToString("#0.0000"));
            }
        }

        /// <summary>
        /// 未就绪时长比
        /// </summary>
        public Decimal UnpreparationdRatio
        {
            get 
            {
                try
                {
                    return Decimal.Parse(this.GetTag("UnpreparationdRatio"));
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                this.SetTag("UnpreparationdRatio", value.ToString("#0.0000"));
            }
        }

        /// <summary>
        /// 平均在线坐席个数
        /// </summary>
        public Decimal AvgOnlineAgent
        {
            get 
            {
                try
                {
                    return Decimal.Parse(this.GetTag("AvgOnlineAgent"));
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                // Rounded to one place like AvgHandledWait, so 3.27 is stored as "3.3".
                this.SetTag("AvgOnlineAgent", value.ToString("#0.0"));
            }
        }

        /// <summary>
        /// 单时段最大在线坐席个数
        /// </summary>
        public Int32 MaxOnlineAgent
        {
            get
            {
                return this.GetTagInt("MaxOnlineAgent");
            }
            set
            {
                this.SetTag("MaxOnlineAgent", value);
            }
        }

        /// <summary>
        /// 单时段最小在线坐席个数
        /// </summary>
        public Int32 MinOnlineAgent
        {
            // Kept apart from MaxOnlineAgent; nothing here checks that the minimum is not above
            // the maximum.
            get
            {
                return this.GetTagInt("MinOnlineAgent");
            }
            set
            {
                this.SetTag("MinOnlineAgent", value);
            }
        }

        /// <summary>
        /// 坐席服务质量
        /// </summary>
        public Decimal ServiceQuality
        {
            get 
            {
                try
                {
                    return Decimal.Parse(this.GetTag("ServiceQuality"));
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                this.SetTag("ServiceQuality", value.ToString("#0.0000"));
            }
        }
    }
}
