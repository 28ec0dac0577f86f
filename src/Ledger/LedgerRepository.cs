/*
 * Reads and writes ledger rows in a SQL Server Compact database. Each data method looks up its SQL
 * text, parameter names and column names in StringTable by numeric key. It then opens a new
 * SqlCeConnection from the SqlCeDatabaseManager held in 数据库 and passes the command to the
 * SqlCeCommandHelper statics. Both read methods map every row into an App.Ledger.LedgerEntry. The
 * insert method pulls each field through the static Select helpers. The constructor supplies the
 * manager that every method casts 数据库 back to.
 */
using Localization;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Text;
using System.Runtime.CompilerServices;
using static Data.Access.SqlCeCommandHelper;
namespace Ledger
{
    class LedgerRepository
    {

        #region 定义数据库
        /// <summary>
        /// Typed as Object, but the only assignment is in the constructor, which stores a
        /// SqlCeDatabaseManager. Every method casts it back, so storing any other type would make
        /// those casts throw InvalidCastException.
        /// </summary>
        private Object 数据库;
        #endregion


        #region 读取全部
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<App.Ledger.LedgerEntry> GetAllEntries()
        {
            string 命令 = StringTable.GetString(44306); //SQL语句构建
            using (SqlCeConnection 连接 = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)this.数据库).GetConnectionString()))
            {
                // Runs with an empty parameter list, so the query under key 44306 is executed
                // without any bound values.
                SqlCeDataReader sqlCeDataReader = ExecuteReaderOnConnection(命令, new List<SqlCeParameter>(), 连接); //读取
                List<App.Ledger.LedgerEntry> 预支记录s = new List<App.Ledger.LedgerEntry>();
                while (sqlCeDataReader.Read())
                {
                    // Each column is fetched by a name from StringTable and converted with
                    // Convert. A DBNull in the ID, date or amount columns throws
                    // InvalidCastException, while in the two string columns it becomes an empty
                    // string. Amounts are narrowed to float.
                    var 预支记录 = new App.Ledger.LedgerEntry
                    {
                        ID = Convert.ToInt32(sqlCeDataReader[StringTable.GetString(44468)]),
                        日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.GetString(44476)]),
                        预留金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(44484)]),
                        操作金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(44496)]),
                        类型 = Convert.ToString(sqlCeDataReader[StringTable.GetString(44508)]),
                        进账金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(44516)]),
                        剩余金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(44528)]),
                        备注 = Convert.ToString(sqlCeDataReader[StringTable.GetString(44540)]),
                    };
                    预支记录s.Add(预支记录);
                }
                // The reader is closed before returning, and the using block then disposes the
                // connection. The list is empty when the query yields no rows.
                sqlCeDataReader.Close(); //关闭乱七八糟
                return 预支记录s; //返回预支记录
            }
        }

        #endregion

        #region 插入
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InsertEntry(App.Ledger.LedgerEntry 预支记录)
        {
            String 命令 = StringTable.GetString(44548);//SQL语句构建


            List<SqlCeParameter> sqlCeParameters = new List<SqlCeParameter>();
            // Each value comes from a static Select helper that casts the argument to LedgerEntry.
            // A null entry therefore throws NullReferenceException while the parameters are being
            // built, before any connection is created.
            sqlCeParameters.Add(new SqlCeParameter(StringTable.GetString(44790), SelectDate(预支记录))); //添加参数 日期
            sqlCeParameters.Add(new SqlCeParameter(StringTable.GetString(44800), SelectReservedAmount(预支记录))); //添加参数 预留金额
            sqlCeParameters.Add(new SqlCeParameter(StringTable.GetString(44814), SelectOperationAmount(预支记录))); //添加参数 操作金额

            sqlCeParameters.Add(new SqlCeParameter(StringTable.GetString(44828), SelectType(预支记录))); //添加参数 类型
            sqlCeParameters.Add(new SqlCeParameter(StringTable.GetString(44838), SelectIncomeAmount(预支记录))); //添加参数 进账金额
            sqlCeParameters.Add(new SqlCeParameter(StringTable.GetString(44852), SelectRemainingAmount(预支记录))); //添加参数 剩余金额
            sqlCeParameters.Add(new SqlCeParameter(StringTable.GetString(44866), SelectRemark(预支记录))); //添加参数 备注
            // Gets the connection string through the static GetConnectionString helper, which does
            // the same cast of 数据库 that the read methods perform inline.
            using (SqlCeConnection 连接 = new SqlCeConnection((string)GetConnectionString(this.数据库))) //定义连接乱七八糟
            {
                ExecuteNonQueryOnConnection(命令, sqlCeParameters, 连接); //执行
            }
        }
        #endregion


        #region 根据日期查询
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<App.Ledger.LedgerEntry> GetEntriesBetween(DateTime 开始日期, DateTime 结束日期)
        {
            String 命令 = StringTable.GetString(44876);//SQL语句构建


            List<SqlCeParameter> sqlCeParameters = new List<SqlCeParameter>(); //添加参数
            // The start and end dates are bound in this order to the names under keys 45134 and
            // 45148. Whether the bounds are inclusive depends on the SQL text under key 44876.
            sqlCeParameters.Add(new SqlCeParameter(StringTable.GetString(45134), 开始日期));
            sqlCeParameters.Add(new SqlCeParameter(StringTable.GetString(45148), 结束日期));
            using (SqlCeConnection 连接 = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)this.数据库).GetConnectionString())) //定义连接
            {
                SqlCeDataReader sqlCeDataReader = ExecuteReaderOnConnection(命令, sqlCeParameters, 连接); //读取
                List<App.Ledger.LedgerEntry> 预支记录s = new List<App.Ledger.LedgerEntry>();
                while (sqlCeDataReader.Read())
                {
                    // The mapping is the same as in GetAllEntries but uses its own column-name
                    // keys, so a change to the column layout has to be reflected under both sets
                    // of keys.
                    var 预支记录 = new App.Ledger.LedgerEntry
                    {
                        ID = Convert.ToInt32(sqlCeDataReader[StringTable.GetString(45162)]),
                        日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.GetString(45170)]),
                        预留金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(45178)]),
                        操作金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(45190)]),
                        类型 = Convert.ToString(sqlCeDataReader[StringTable.GetString(45202)]),
                        进账金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(45210)]),
                        剩余金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(45222)]),
                        备注 = Convert.ToString(sqlCeDataReader[StringTable.GetString(45234)]),
                    };
                    预支记录s.Add(预支记录);
                }
                sqlCeDataReader.Close(); //关闭乱七八糟
                return 预支记录s; //返回预支记录
            }
        }
        #endregion
        #region 构造方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LedgerRepository()
        {
            // Creates the manager whose connection string every read and insert uses.
            this.数据库 = new Data.Connections.SqlCeDatabaseManager();
        }
        #endregion


        /// <summary>
        /// These static accessors take object and cast it to LedgerEntry or SqlCeDatabaseManager.
        /// Passing any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime SelectDate(object e) => ((App.Ledger.LedgerEntry)e).日期;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float SelectReservedAmount(object e) => ((App.Ledger.LedgerEntry)e).预留金额;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float SelectOperationAmount(object e) => ((App.Ledger.LedgerEntry)e).操作金额;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectType(object e) => ((App.Ledger.LedgerEntry)e).类型;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float SelectIncomeAmount(object e) => ((App.Ledger.LedgerEntry)e).进账金额;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float SelectRemainingAmount(object e) => ((App.Ledger.LedgerEntry)e).剩余金额;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectRemark(object e) => ((App.Ledger.LedgerEntry)e).备注;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnectionString(object e) => ((Data.Connections.SqlCeDatabaseManager)e).GetConnectionString();
    }
}
