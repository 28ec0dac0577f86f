using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using Data.Access;
using Data.Connections;

namespace Database
{
    class ContactDataAccess
    {
       
        SqlCeDatabaseManager dbManager;
        private void initDB()
        {
            dbManager = new SqlCeDatabaseManager();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ContactDataAccess()
        {
            initDB();
        }
   

        /// <summary>
        /// 读取数据表往来单位档案
        /// </summary>
        internal int ReadPriority() {
            // The scalar is the newest row's code, the one saved last; an empty table gives null,
            // which converts to 0.
            string sql = "select 入库单ID from 往来单位档案 order by ID desc";

            // Each call opens its own connection from the manager's connection string; none is
            // shared between calls.
            SqlCeConnection conn = new SqlCeConnection(dbManager.GetConnectionString());
            try
            {
                return System.Convert.ToInt32(SqlCeCommandHelper.ExecuteScalarOnConnection(sql, new List<SqlCeParameter>(), conn));
            }
            finally
            {
                // Disposing in finally closes the connection even when the command throws.
                conn.Dispose();
            }
        }
        internal void SavePriority(int priority)
        {
            string sql = "insert into 往来单位档案 (入库单ID)  values(@入库单ID)";
            List<SqlCeParameter> ps = new List<SqlCeParameter>();
            // The priority is passed as a parameter instead of being joined into the SQL text.
            ps.Add(new SqlCeParameter("@入库单ID", priority));
            SqlCeConnection conn = new SqlCeConnection(dbManager.GetConnectionString());
            try
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, ps, conn);
            }
            finally
            {
                conn.Dispose();
            }
        }
    }
}
