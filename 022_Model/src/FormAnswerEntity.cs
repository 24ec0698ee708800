/*
 * Plain internal data holder for one completed form submission: who filled it in, the answer
 * values as a string array, when it was completed and the related service id. It has no logic
 * beyond get and set.
 */
using System;

namespace Model
{
    /// <remarks>
    /// 表单答案实体
    /// </remarks>
    class FormAnswerEntity
    {
        private int _id;
        private string _fromName;
        private string _userName;
        private string[] _value;
        private DateTime _completeTime;
        private int _serviceId;


        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string FromName
        {
            get { return _fromName; }
            set { _fromName = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// Returns the stored array itself, so changes made through the returned reference are seen
        /// by every holder of this object.
        /// </summary>
        public string[] Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public DateTime CompleteTime
        {
            get { return _completeTime; }
            set { _completeTime = value; }
        }

        public int ServiceId
        {
            get { return _serviceId; }
            set { _serviceId = value; }
        }

    }
}
