/*
 * Holds the settings of one database connection as plain get/set properties with no checks:
 * database name, host address, port, user, password and a full connection string. Nothing here
 * builds ConnectionString from the other fields or keeps them in step, so callers must set
 * whichever ones they use.
 */
namespace Model
{
    /// <summary>
    /// Internal, so it is visible only inside this assembly.
    /// </summary>
    internal class DBConfigrationEntity
    {
        /// <summary>
        /// Leaves every field at its default: Id and Port are 0 and all strings are null.
        /// </summary>
        public DBConfigrationEntity()
        {
        }
        private int _id;
        private string _dbName;
        private string _ip;
        private int _port;
        private string _userName;
        private string _password;
        private string _connectionString;

        /// <summary>
        /// 自动增长列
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
        /// 数据库名称
        /// </summary>
        public string DbName
        {
            get
            {
                return _dbName;
            }
            set
            {
                _dbName = value;
            }
        }
        /// <summary>
        /// Host address kept as text; no format check is made.
        /// </summary>
        public string Ip
        {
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
        /// 访问端口
        /// </summary>
        public int Port
        {
            get
            {
                return _port;
            }
            // Any int is accepted, including 0 or negatives; there is no range check.
            set
            {
                _port = value;
            }
        }

        /// <summary>
        /// 访问用户名
        /// </summary>
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        /// <summary>
        /// 访问密码
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// 连接串
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
            set
            {
                _connectionString = value;
            }
        }
    }
}
