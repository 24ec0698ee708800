/*
 * A pass-through over DBOperation: each method makes one store call and returns its result
 * unchanged, so the bool results are exactly what DBOperation reports. The MessageClass overloads
 * pass only msgClass.Id, while the OftenMessage saves pass the whole object.
 */
using System.Collections.Generic;
using CyteVia.Model;

namespace CyteVia.Operation
{
    /// <summary>
    /// 短信模板: the classes and texts of the template library, kept in the local message store.
    /// </summary>
    public class MessageClassOperation
    {
        /// <summary>
        /// Each MessageClassOperation creates its own DBOperation.
        /// </summary>
        DBOperation m_DBoperation = new DBOperation();

        internal List<MessageClass> FindMessageClass()
        {
            return m_DBoperation.FindMessageClass();
        }

        internal MessageClass FindMessageClass(MessageClass msgClass)
        {
            // Only Id is read, so a MessageClass with just Id set is enough to fetch the stored
            // one; a null argument throws NullReferenceException.
            return m_DBoperation.FindMessageClass(msgClass.Id);
        }

        internal List<OftenMessage> FindOftenMessage(MessageClass msgClass)
        {
            return m_DBoperation.FindOftenMessageByMsgClassId(msgClass.Id);
        }

        internal OftenMessage FindOftenMessage(string id)
        {
            return m_DBoperation.FindOftenMessage(id);
        }

        internal bool InsertMessageClass(MessageClass msgClass)
        {
            return m_DBoperation.SaveMessageClass(msgClass);
        }

        internal bool EditMessageClass(MessageClass msgClass)
        {
            return m_DBoperation.ModiyMessageClass(msgClass);
        }

        internal bool DelMessageClass(MessageClass msgClass)
        {
            // Deletes by class id only; the texts of a class can be removed by class id through
            // DeleteOftenMessageOfKind.
            return m_DBoperation.DelMessageClass(msgClass.Id);
        }

        internal bool InsertOftenMessage(OftenMessage msg)
        {
            return m_DBoperation.SaveOftenMessage(msg);
        }

        internal bool EditOftenMessage(OftenMessage msg)
        {
            return m_DBoperation.ModiyOftenMessage(msg);
        }

        internal bool DeleteOftenMessage(string id)
        {
            return m_DBoperation.DelOftenMessage(id);
        }

        /// <summary>
        /// Takes the class id rather than a text id, so every text stored under that class is
        /// targeted.
        /// </summary>
        internal bool DeleteOftenMessageOfKind(string msgClassId)
        {
            return m_DBoperation.DelOftenMessageKind(msgClassId);
        }
    }
}
