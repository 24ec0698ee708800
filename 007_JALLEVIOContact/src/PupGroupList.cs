/*
 * Wraps a List<T> behind add, lookup and remove helpers; DealLinkManGroup persists one instance
 * holding LinkmanGroup items as the record of all contact groups.
 */
using System;
using System.Collections.Generic;

namespace JALLEVIO.Contact
{
    public class PupGroupList<T>
    {
        private List<T> m_GroupList;

        public List<T> GroupList
        {
            // This returns the live list, so edits callers make through it, such as caption
            // changes, alter this object directly.
            get { return m_GroupList; }
        }

        public PupGroupList()
        {
            if (m_GroupList == null)
            {
                m_GroupList = new List<T>();
            }
        }

        public bool IsGroupExisting(T gp)
        {
            if (m_GroupList != null && m_GroupList.Count > 0)
            {
                foreach (T t in m_GroupList)
                {
                    // Matching relies on T's Equals, which is reference identity for types that do
                    // not override it.
                    if (t.Equals(gp))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool AddGroupToList(T gp)
        {
            if (m_GroupList != null)
            {
                m_GroupList.Add(gp);
                return true;
            }
            return false;
        }

        public bool DeleteGroupFromList(T gp)
        {
            if (m_GroupList != null && m_GroupList.Count > 0)
            {
                foreach (T t in m_GroupList)
                {
                    if (t.Equals(gp))
                    {
                        // Remove drops the first item equal to gp, and returning at once stops the
                        // foreach from running over the changed list.
                        if (m_GroupList.Remove(gp))
                            return true;
                    }
                }
            }
            return false;
        }
    }
}
