/*
 * Describes an external interface of a service project as an XMPP element: name, description,
 * parameter, event type and service project name are child tags, and the linked Skill is a child
 * element. It implements IEditableObject so an editing grid can snapshot the values with
 * BeginEdit, roll them back with CancelEdit or keep them with EndEdit, and IComparable to sort by
 * interface name.
 */
using System;
using System.Collections.Generic;
using agsXMPP.Xml.Dom;
using System.ComponentModel;

namespace Model
{
    public class ExtendInterface:Element,IEditableObject,IComparable
    {
        #region 备份数据结构类
        /// <summary>
        /// 备份数据结构类
        /// </summary>
        class BackupData
        {
            internal String ExtInterfaceName;
            internal String ExtInterfaceDescription;
            internal String Parameter;
            internal Skill ExtInterfaceSkill;
            internal ExtendInterfaceEventType EventType;
            internal string ServiceManagerName;
        }
        /// <summary>
        /// Null outside an edit; BeginEdit sets it and EndEdit clears it.
        /// </summary>
        private BackupData _backupData;
        #endregion

        public ExtendInterface()
        {
            this.TagName = "ExtendInterface";
            this.Namespace = "Faq:ExtendInterface";
        }

        /// <summary>
        /// Chains to the default constructor so the tag name and namespace are set first.
        /// </summary>
        public ExtendInterface(String serviceManagerName):this()
        {
            this.ServiceManagerName = serviceManagerName;
        }

        #region 扩展接口属性

        public String ExtInterfaceName
        {
            get { return GetTag("ExtInterfaceName"); }
            set { SetTag("ExtInterfaceName", value); }
        }

        public String ExtInterfaceDescription
        {
            get { return GetTag("ExtInterfaceDescription"); }
            set { SetTag("ExtInterfaceDescription", value); }
        }

        public String Parameter
        {
            get { return GetTag("Parameter"); }
            set { SetTag("Parameter", value); }
        }

        public Skill ExtInterfaceSkill
        {
            get { return this.SelectSingleElement(typeof(Skill)) as Skill; }
            set
            {
                // Removes the first Skill child found before adding the new one, so assigning
                // replaces it rather than adding a second beside it.
                Element ele = this.SelectSingleElement(typeof(Skill));
                if(ele != null)
                {
                    this.ChildNodes.Remove(ele);
                }
                AddChild(value);
            }
        }

        public ExtendInterfaceEventType EventType
        {
            get
            {
                // A Null event type is replaced with BillIn, written as its numeric value, and the
                // tag is then read again, so merely reading this property can change the element.
                if ((ExtendInterfaceEventType)GetTagEnum("EventType", typeof(ExtendInterfaceEventType)) == ExtendInterfaceEventType.Null)
                {
                    SetTag("EventType", (int)ExtendInterfaceEventType.BillIn);
                }
                return (ExtendInterfaceEventType)GetTagEnum("EventType", typeof(ExtendInterfaceEventType));

            }
            set { SetTag("EventType", value.ToString()); }
        }

        /// <summary>
        /// 服务项目名称
        /// </summary>
        public String ServiceManagerName
        {
            get { return GetTag("ServiceManagerName"); }
            set { SetTag("ServiceManagerName", value); }
        }

        #endregion 

        #region IEditableObject 成员

        public void BeginEdit()
        {
            // Reading EventType here may write the BillIn default into the element.
            _backupData = new BackupData();
            _backupData.EventType = this.EventType;
            _backupData.ExtInterfaceDescription = this.ExtInterfaceDescription;
            _backupData.ExtInterfaceName = this.ExtInterfaceName;
            // The backup holds the Skill object itself, so CancelEdit reattaches that same object;
            // changes made to that Skill's own tags during the edit are not undone.
            _backupData.ExtInterfaceSkill = this.ExtInterfaceSkill;
            _backupData.Parameter = this.Parameter;
            _backupData.ServiceManagerName = this.ServiceManagerName;
        }

        public void CancelEdit()
        {
            // Needs a prior BeginEdit: without one, _backupData is null and this line throws
            // NullReferenceException.
            this.EventType = _backupData.EventType;
            this.ExtInterfaceDescription = _backupData.ExtInterfaceDescription;
            this.ExtInterfaceName = _backupData.ExtInterfaceName;
            this.ExtInterfaceSkill = _backupData.ExtInterfaceSkill;
            this.Parameter = _backupData.Parameter;
            this.ServiceManagerName = _backupData.ServiceManagerName;
        }

        public void EndEdit()
        {
            // Dropping the backup keeps the current values; rolling back again needs a new
            // BeginEdit.
            _backupData = null;
        }

        #endregion

        #region IComparable 成员

        public int CompareTo(object obj)
        {
            // A null argument also fails this test, so CompareTo(null) throws ArgumentException.
            if (obj is ExtendInterface)
            {
                ExtendInterface ext = (ExtendInterface)obj;
                // A null name sorts before any other and equals another null name. A non-null name
                // sorts after an ExtendInterface whose name is null.
                if (this.ExtInterfaceName == null)
                {
                    return ext.ExtInterfaceName == null ? 0 : -1;
                }
                else
                {
                    // Ordinary string comparison under the current culture.
                    return this.ExtInterfaceName.CompareTo(ext.ExtInterfaceName);
                }
            }
            else
                throw new ArgumentException("object is not a ExtendInterface");
        }

        #endregion
    }
}
