/*
 * A keyword filter condition for email rules, made of a rule id, a condition type and a list of
 * keywords. The static GetKeywordTypes supplies each type paired with its Chinese label, and
 * GetKeywordTypeName returns the same label for one type, so the two must be edited together when
 * a type is added. KeywordTypeName and KeywordString are read-only views derived from
 * EmailRuleType and Keywords.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    public class EmailStrategyCondition : EmailItemBase
    {
        private string _ruleId;
        private List<string> _ruleKey;
        private KeywordType _EmailRuleType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EmailStrategyCondition()
        {
            // The keyword list starts empty, so KeywordString works before any keywords are
            // assigned.
            _ruleKey = new List<string>();
        }

        /// <summary>
        /// 获得邮件过滤条件对象的列表
        /// </summary>
        /// <returns></returns>
        public static List<BindingItem<KeywordType>> GetKeywordTypes()
        {
            // A new list is built on each call, so one caller may change it without affecting
            // another.
            return new List<BindingItem<KeywordType>>() 
            { 
                new BindingItem<KeywordType>(KeywordType.ContainContext, "内容包含关键字"),
                new BindingItem<KeywordType>(KeywordType.ContainNoContext, "内容不包含关键字"),
                new BindingItem<KeywordType>(KeywordType.ContainSender, "发信人包含关键字"),
                new BindingItem<KeywordType>(KeywordType.ContainNoSender, "发信人不包含关键字"),
                new BindingItem<KeywordType>(KeywordType.ContainSubject, "邮件主题包含关键字"),
                new BindingItem<KeywordType>(KeywordType.ContainNoSubject, "邮件主题不包含关键字"),
                new BindingItem<KeywordType>(KeywordType.ContainDoMain, "邮件域名包含关键字"),
                new BindingItem<KeywordType>(KeywordType.ContainNoDoMain, "邮件域名不包含关键字")
            };
        }

        /// <summary>
        /// 获得条件名称
        /// </summary>
        /// <param name="type">枚举值</param>
        /// <returns></returns>
        public static string GetKeywordTypeName(KeywordType type)
        {
            // A type not listed in the switch leaves the name as string.Empty.
            string name = string.Empty;
            switch (type)
            {
                case KeywordType.ContainContext:
                    name = "内容包含关键字";
                    break;
                case KeywordType.ContainNoContext:
                    name = "内容不包含关键字";
                    break;
                case KeywordType.ContainSender:
                    name = "发信人包含关键字";
                    break;
                case KeywordType.ContainNoSender:
                    name = "发信人不包含关键字";
                    break;
                case KeywordType.ContainSubject:
                    name = "邮件主题包含关键字";
                    break;
                case KeywordType.ContainNoSubject:
                    name = "邮件主题不包含关键字";
                    break;
                case KeywordType.ContainDoMain:
                    name = "邮件域名包含关键字";
                    break;
                case KeywordType.ContainNoDoMain:
                    name = "邮件域名不包含关键字";
                    break;
            }
            return name;
        }

        /// <summary>
        /// 邮件规则ID
        /// </summary>
        public string RuleId
        {
            get { return _ruleId; }
            set { _ruleId = value; }
        }

        /// <summary>
        /// 邮件规则类型
        /// </summary>
        public KeywordType EmailRuleType
        {
            get { return _EmailRuleType; }
            set { _EmailRuleType = value; }
        }

        /// <summary>
        /// 规则名称
        /// </summary>
        public string KeywordTypeName
        {
            // Computed on each read, so it follows changes to EmailRuleType at once.
            get { return GetKeywordTypeName(EmailRuleType); }
        }

        /// <summary>
        /// 关键字
        /// </summary>
        public List<string> Keywords
        {
            // The setter replaces the list reference; it does not copy the caller's list.
            get { return _ruleKey; }
            set { _ruleKey = value; }
        }

        /// <summary>
        /// 关键字字符串
        /// </summary>
        public string KeywordString
        {
            get
            {
                // Each keyword is appended with a trailing comma, and the text up to the last
                // comma is returned, so ["vpn", "mail"] builds "vpn,mail," and returns "vpn,mail".
                string keywordString = string.Empty;
                foreach (string s in Keywords)
                {
                    keywordString += s + ",";
                }
                // An empty list leaves the string empty, and string.Empty is returned without
                // calling Substring.
                return !string.IsNullOrEmpty(keywordString) ? keywordString.Substring(0, keywordString.LastIndexOf(',')) : string.Empty;
            }
        }
    }
}
