/*
 * Builds an in-memory DataSet holding one nine-column table and fills it with a fixed set of rows
 * on request. The constructor creates the DataSet and lays out the table schema through InitialDS,
 * so the table exists before ListTask runs. ListTask clears that same table, adds six rows and
 * returns the one shared DataSet, so every call gives back the same object with freshly rebuilt
 * rows.
 */
using System;
using System.Data;

namespace GaldaRia.Control
{
    /// <summary>
    /// 邮件处理
    /// </summary>
    class DealFax
    {
        /// <summary>
        /// Created once in the constructor and reused by every ListTask call.
        /// </summary>
        DataSet m_DataSet;
        internal DealFax()
        {
            m_DataSet = new DataSet();
            // Must run before ListTask, which reaches the table as Tables[0] and would fail if no
            // table had been added.
            InitialDS();
        }

        /// <summary>
        /// 初始化数据传入设置
        /// </summary>
        private void InitialDS()
        {
            // Columns are added in a fixed order that ListTask's object arrays depend on, because
            // rows are filled by position.
            DataTable m_DataTable1 = new DataTable();
            DataColumn m_Column11 = new DataColumn();
            m_Column11.ColumnName = "id";
            m_DataTable1.Columns.Add(m_Column11);
            DataColumn m_Column12 = new DataColumn();
            m_Column12.ColumnName = "Read";
            // Only Read, HasAttachment and Received are typed as Int32; the other columns get no
            // DataType and so default to string.
            m_Column12.DataType = Type.GetType("System.Int32");
            m_DataTable1.Columns.Add(m_Column12);
            DataColumn m_Column13 = new DataColumn();
            m_Column13.ColumnName = "HasAttachment";
            m_Column13.DataType = Type.GetType("System.Int32");
            m_DataTable1.Columns.Add(m_Column13);
            DataColumn m_Column14 = new DataColumn();
            m_Column14.ColumnName = "FromName";
            m_DataTable1.Columns.Add(m_Column14);
            DataColumn m_Column15 = new DataColumn();
            m_Column15.ColumnName = "Subject";
            m_DataTable1.Columns.Add(m_Column15);
            DataColumn m_Column16 = new DataColumn();
            m_Column16.ColumnName = "Received";
            m_Column16.DataType = Type.GetType("System.Int32");
            m_DataTable1.Columns.Add(m_Column16);
            DataColumn m_Column17 = new DataColumn();
            m_Column17.ColumnName = "EmailSize";
            m_DataTable1.Columns.Add(m_Column17);
            DataColumn m_Column18 = new DataColumn();
            m_Column18.ColumnName = "ExpireTime";
            m_DataTable1.Columns.Add(m_Column18);
            DataColumn m_Column19 = new DataColumn();
            m_Column19.ColumnName = "Contents";
            m_DataTable1.Columns.Add(m_Column19);
            m_DataSet.Tables.Add(m_DataTable1);
        }


        /// <summary>
        /// Returns the shared DataSet rather than a copy, so a caller holding an earlier result
        /// sees its rows replaced by the next call.
        /// </summary>
        internal DataSet ListTask()
        {
            try
            {
                // Clearing first keeps repeated calls from piling up rows; without it the table
                // would grow by six rows each time.
                m_DataSet.Tables[0].Clear();
                //数据设置
                Object[] TSubTest1 = { System.Guid.NewGuid().ToString(),  1, 1
                                   , "陈光华"
                                   , "关于公司资源整合的计划"
                                   , 1
                                   , "等待发送"
                                   , System.DateTime.Now.ToString()
                                       ,"..\\uc\\计划方案.doc" };
                // Values map to columns by position: the new Guid string goes into id, then Read,
                // HasAttachment, FromName, Subject, Received, EmailSize, ExpireTime and Contents
                // in that order.
                m_DataSet.Tables[0].Rows.Add(TSubTest1);

                Object[] TSubTest2 = { System.Guid.NewGuid().ToString(), 0, 0
                                   , "周建国"
                                   , "杀毒软件"
                                   , 5
                                   , "等待发送"
                                   , System.DateTime.Now.AddDays(1).ToString()
                                       ,"..\\uc\\病毒库测试.doc" };
                // This is the only row whose ExpireTime value is the current time plus one day;
                // the others use the current time, formatted by the current culture.
                m_DataSet.Tables[0].Rows.Add(TSubTest2);

                Object[] TSubTest3 = { System.Guid.NewGuid().ToString(), 1, 0
                                   , "吴晓雯"
                                   , "对外贸易"
                                   , 1
                                   , "等待发送"
                                   , System.DateTime.Now.ToString()
                                       ,"..\\uc\\外贸合作意向书.doc" };
                m_DataSet.Tables[0].Rows.Add(TSubTest3);

                Object[] TSubTest4 = { System.Guid.NewGuid().ToString(),  1, 0
                                   , "孙立伟"
                                   , "开发任务"
                                   , 3
                                   , "正在发送"
                                   , System.DateTime.Now.ToString()
                                       ,"..\\uc\\开发任务安排.docx" };
                m_DataSet.Tables[0].Rows.Add(TSubTest4);

                Object[] TSubTest5 = { System.Guid.NewGuid().ToString(),  1, 0
                                   , "郑雅婷"
                                   , "邮件过期处理"
                                   , 5
                                   , "正在发送"
                                   , System.DateTime.Now.ToString()
                                       ,"..\\uc\\邮件过期处理及归档.docx" };
                m_DataSet.Tables[0].Rows.Add(TSubTest5);

                Object[] TSubTest6 = { System.Guid.NewGuid().ToString(),  0, 1
                                   , "何静怡"
                                   , "内部通讯部署"
                                   , 5
                                   , "正在发送"
                                   , System.DateTime.Now.ToString()
                                       ,"..\\uc\\内部通讯部署说明书.doc" };
                m_DataSet.Tables[0].Rows.Add(TSubTest6);
                return m_DataSet;
            }
            catch (Exception)
            {
                // If adding a row throws, the same DataSet is returned with whatever rows were
                // added before the failure, and the caller gets no error signal.
                return m_DataSet;
            }
        }
    }
}
