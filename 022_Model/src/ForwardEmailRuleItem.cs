/*
 * Represents one condition of a mail-forwarding rule as an XML element. It has an id, a keyword
 * type, a type string, and keys written as repeated RuleItemKey children. The key list is also
 * held in a field, and only the RuleItemKey setter keeps the field and the children in step.
 */
using System.Collections.Generic;
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    public class ForwardEmailRuleItem : Element
    {
        private string _ruleItemId;
        /// <summary>
        /// The getter returns this list directly, so adding to it does not add RuleItemKey children
        /// to the XML.
        /// </summary>
        private IList<string> _ruleItemKey = new List<string>();
        public ForwardEmailRuleItem(string ruleItemId)
        {
            _ruleItemId = ruleItemId;
            RuleItemId = ruleItemId;
        }

        public string RuleItemId
        {
            get { 
                return GetTag("RuleItemId");
            }

            set { 
                SetTag("RuleItemId",value); 
            }
        }

        public KeywordType ForwardEmailRuleItemType
        {
            get { 
                // A keyword type that GetTagEnum reports as -1 is overwritten with 0 before being
                // read, so the getter can change the element.
                if((int)(KeywordType)(GetTagEnum("ForwardEmailRuleItemType",typeof(KeywordType)))==-1)
                {
                    SetTag("ForwardEmailRuleItemType",0);
                }
                return (KeywordType)(GetTagEnum("ForwardEmailRuleItemType", typeof(KeywordType))); 
            }
            set { 
                SetTag("ForwardEmailRuleItemType",value.ToString()); 
            }
        }

        public string RuleItemType
        {
            get { 
                return GetTag("RuleItemType"); 
            }
            set { 
                SetTag("RuleItemType",value); 
            }
        }

        public IList<string> RuleItemKey
        {
            get { 
                // Returns only the field. The field is filled by the setter, not from RuleItemKey
                // tags already in the element.
                return _ruleItemKey; 
            }
            set { 
                // Every existing RuleItemKey child is removed before the new values are written.
                // Setting ["a","b"] after ["x"] leaves exactly two children, a and b. A null value
                // leaves no children and an empty list.
                _ruleItemKey = new List<string>();
                ElementList node = SelectElements("RuleItemKey");
                foreach (Element el in node)
                {
                    el.Remove();
                }
                node.Clear();
                if (value != null)
                {
                    foreach (string str in value)
                    {
                        AddTag("RuleItemKey", str);
                    }
                    _ruleItemKey = value;
                }
            }
        }
    }
}
