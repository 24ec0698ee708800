/*
 * Records one operation on a service project: its type, description and time, the user's IP and
 * the manager's name. All members are plain get/set fields with no checks.
 */
using System;

namespace Model
{
    /// <summary>
    /// Internal, so only this assembly can use it.
    /// </summary>
    internal class ServiceProjectOperateLogEntity
    {
        /// <summary>
        /// Leaves Id at 0, the strings null and OperateTime at DateTime.MinValue.
        /// </summary>
        public ServiceProjectOperateLogEntity()
        {
        }
        private int _id;
        private String _operateType;
        private String _operateDiscription;
        private DateTime _operateTime;
        private String _ip;
        private string _managerName;

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public string OperateType
        {
            get
            {
                return _operateType;
            }
            // Free text; no list of allowed operation types is checked here.
            set
            {
                _operateType = value;
            }
        }

        /// <summary>
        /// 操作描述
        /// </summary>
        public string OperateDiscription
        {
            get
            {
                return _operateDiscription;
            }
            set
            {
                _operateDiscription = value;
            }
        }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperateTime
        {
            // Stored as given, with no conversion between local and UTC time.
            get
            {
                return _operateTime;
            }
            set
            {
                _operateTime = value;
            }
        }

        /// <summary>
        /// 用户IP
        /// </summary>
        public string Ip
        {
            // Kept as a string with no format check, so IPv4 or IPv6 text both fit.
            get
            {
                return _ip;
            }
            set
            {
                _ip = value;
            }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string ManagerName
        {
            get
            {
                return _managerName;
            }
            set
            {
                _managerName = value;
            }
        }

    }
}
