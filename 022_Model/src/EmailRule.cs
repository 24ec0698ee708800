/*
 * Holds one email rule: which mailboxes it covers, which agent Jids answer, its condition list,
 * and flags for junk marking, auto reply and forwarding. The constructor gives a fresh rule a
 * unique ID, empty lists and every flag off; after that each property is a plain field with no
 * checks.
 */
using System;
using System.Collections.Generic;
using agsXMPP;

namespace Model
{
    /// <summary>
    /// Email策略类
    /// </summary>
    public class EmailRule:EmailItemBase
    {
        /// <summary>
        /// 构造一个默认的Email策略对象，注意：默认情况下此策略不生效。策略生效与否跟策略中的规则优先级，策略创建日期，策略过期时间，策略生效日期范围相关。
        /// </summary>
        public EmailRule()
        {
            // A new GUID string per instance, so two rules built this way never share an ID.
            ID = Guid.NewGuid().ToString();
            Name = string.Empty;
            _ruleItems = new List<EmailStrategyCondition>();
            _agents = new List<Jid>();
            _isJunkEmail = false;
            _isAutoReply = false;
            _isTransmit = false;
            // A zero-length TimeSpan; the type holds any duration, so callers that count in hours
            // must convert.
            _expireLimit = new TimeSpan();
            // A new rule starts with RuleType.All as its forwarding type.
            _ruleType = RuleType.All;
            // Null means no reply template is chosen yet.
            _replyModuleId = null;
            _associatedEmailAccounts = new List<string>();
        }

        private List<string> _associatedEmailAccounts;
        /// <summary>
        /// 关联邮箱
        /// </summary>
        public List<string> AssociatedEmailAccounts
        {
            get { return _associatedEmailAccounts; }
            // List setters store the given reference as is, so a caller can set a list to null or
            // share one list object between rules.
            set { _associatedEmailAccounts = value; }
        }

        private List<Jid> _agents;
        /// <summary>
        /// 应答坐席的Jid列表
        /// </summary>
        public List<Jid> Agents
        {
            get { return _agents; }
            set { _agents = value; }
        }

        private bool _isJunkEmail;
        /// <summary>
        /// 是否可疑邮件
        /// </summary>
        public bool IsJunkEmail
        {
            get { return _isJunkEmail; }
            set { _isJunkEmail = value; }
        }

        private bool _isAutoReply;
        /// <summary>
        /// 是否自动回复
        /// </summary>
        public bool IsAutoReply
        {
            get { return _isAutoReply; }
            set { _isAutoReply = value; }
        }

        private TimeSpan _expireLimit;
        /// <summary>
        /// 过期时限(小时)
        /// </summary>
        public TimeSpan ExpireLimit
        {
            get { return _expireLimit; }
            set { _expireLimit = value; }
        }

        private bool _isTransmit;
        /// <summary>
        /// 是否转发
        /// </summary>
        public bool IsTransmit
        {
            get { return _isTransmit; }
            set { _isTransmit = value; }
        }

        private List<EmailStrategyCondition> _ruleItems;
        /// <summary>
        /// 策略条件列表
        /// </summary>
        public List<EmailStrategyCondition> Conditions
        {
            get { return _ruleItems; }
            set { _ruleItems = value; }
        }

        private RuleType _ruleType;
        /// <summary>
        /// 转发操作类型
        /// </summary>
        public RuleType ForwardEmailRuleType
        {
            get
            {
                return _ruleType;
            }
            set { _ruleType = value; }
        }

        private string _replyModuleId;
        /// <summary>
        /// EMAIL模板ID
        /// </summary>
        public string EmailModuleId
        {
            get { return _replyModuleId; }
            set { _replyModuleId = value; }
        }
    }
}
