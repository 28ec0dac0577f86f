/*
 * Stores and reads sale rows in the [最近交易记录] table of a SQL Server Compact database, sending all
 * SQL through SqlCeCommandHelper. Each read opens a connection from the manager's connection
 * string and maps each row to a SaleRecord. All reads map the same columns, and the same column
 * 本店成本 fills the property 成本. The list reads return rows in descending ID order; the lookup by 单号
 * returns one record or null. SaveRecord writes on its own connection, while InsertRecord and
 * DeleteRecord run inside a transaction the caller supplies, so the caller decides when they
 * commit or roll back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using Data.Access;
using Data.Connections;
using SaleModels;



namespace Retail.Sales
{
    class SalesRecordRepository
    {
        /// <summary>
        /// Declared as object, so every method casts it back to SqlCeDatabaseManager to get the
        /// connection string; storing any other type here would make each of those casts throw
        /// InvalidCastException.
        /// </summary>
        private object databaseManager;

        public SalesRecordRepository()
        {
            databaseManager = new SqlCeDatabaseManager();
        }

		internal void SaveRecord(SaleRecord e)
        {
            // Column 本店成本 is filled from the property 成本; the read methods map it back the same
            // way, so a rename must change both sides.
            string SQL语句 = "insert into [最近交易记录] ([单号], [付款方式], [数量], [原价], [会员卡号], [售价], [营业员], [现金], [刷卡], [日期],[折扣额],[挂单],本店成本) Values (@单号, @付款方式, @数量, @原价, @会员卡号, @售价, @営业员, @现金, @刷卡, @日期,@折扣额,@挂单,@本店成本);";

            System.Collections.Generic.List<SqlCeParameter> 参数列表 = new System.Collections.Generic.List<SqlCeParameter>();
            
            参数列表.Add(new SqlCeParameter("@单号", e.单号));
            参数列表.Add(new SqlCeParameter("@付款方式", e.付款方式));
            参数列表.Add(new SqlCeParameter("@数量", e.数量));
            参数列表.Add(new SqlCeParameter("@原价", e.原价));
            参数列表.Add(new SqlCeParameter("@会员卡号", e.会员卡号));
            参数列表.Add(new SqlCeParameter("@售价", e.售价));
            参数列表.Add(new SqlCeParameter("@営业员", e.营业员));
            参数列表.Add(new SqlCeParameter("@现金", e.现金));
            参数列表.Add(new SqlCeParameter("@刷卡", e.刷卡));
            参数列表.Add(new SqlCeParameter("@日期", e.日期));
            参数列表.Add(new SqlCeParameter("@折扣额", e.折扣额));
            参数列表.Add(new SqlCeParameter("@挂单", e.挂单));
            参数列表.Add(new SqlCeParameter("@本店成本", e.成本));


            // Each save opens its own short-lived connection and is not part of any caller
            // transaction, unlike the insert and delete below.
            using (SqlCeConnection conn = new SqlCeConnection(((SqlCeDatabaseManager)databaseManager).GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(SQL语句, 参数列表, conn);
            }
        }


        internal List<SaleRecord> GetAllRecords()
        {
            // Descending ID puts the highest ID first; an empty table yields an empty list, never
            // null.
            string sql语句 = "SELECT * FROM [最近交易记录] ORDER BY ID DESC ";


            using (SqlCeConnection conn = new SqlCeConnection(((SqlCeDatabaseManager)databaseManager).GetConnectionString()))
            {
                // The reader comes back already running on conn, so it must be fully read before
                // the using block disposes the connection.
                SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql语句, new List<SqlCeParameter>(), conn);
                List<SaleRecord> list = new List<SaleRecord>();

                while (reader.Read())
                {
                    // Convert.ToInt32, ToSingle, ToBoolean and ToDateTime throw
                    // InvalidCastException on DBNull, so a NULL in any of those columns fails the
                    // whole call.
                    SaleRecord 实体对象 = new SaleRecord()
                    {
                        ID = Convert.ToInt32(reader["ID"]),
                        单号 = Convert.ToString(reader["单号"]),
                        付款方式 = Convert.ToString(reader["付款方式"]),
                        挂单 = Convert.ToBoolean(reader["挂单"]),
                        会员卡号 = Convert.ToString(reader["会员卡号"]),
                        日期 = Convert.ToDateTime(reader["日期"]),
                        售价 = Convert.ToSingle(reader["售价"]),
                        数量 = Convert.ToInt32(reader["数量"]),
                        现金 = Convert.ToSingle(reader["现金"]),
                        刷卡 = Convert.ToSingle(reader["刷卡"]),
                        营业员 = Convert.ToString(reader["营业员"]),
                        原价 = Convert.ToSingle(reader["原价"]),
                        折扣额 = Convert.ToSingle(reader["折扣额"]),
                        成本 = Convert.ToSingle(reader["本店成本"])
                    };
                    list.Add(实体对象);
                }
                // Closing the reader here releases it before the using block disposes the
                // connection on return.
                reader.Close();
                return list;
            }
        }


        internal List<SaleRecord> GetSuspendedRecords(bool 参_挂单)
        {
            // Passing true returns only rows whose 挂单 is true, and false returns only those where
            // it is false; rows with a NULL 挂单 match neither, because a comparison with NULL is
            // never true.
            string sql语句 = "SELECT * FROM [最近交易记录]  WHERE 挂单 = @挂单 ORDER BY ID DESC ";

            List<SqlCeParameter> 参数列表 = new List<SqlCeParameter>();

            参数列表.Add(new SqlCeParameter("@挂单", 参_挂单));

            using (SqlCeConnection conn = new SqlCeConnection(((SqlCeDatabaseManager)databaseManager).GetConnectionString()))
            {
                // The reader-handling and mapping steps match GetAllRecords; only the WHERE filter
                // differs.
                SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql语句, 参数列表, conn);
                List<SaleRecord> list = new List<SaleRecord>();

                while (reader.Read())
                {
                    SaleRecord 实体对象 = new SaleRecord()
                    {
                        ID = Convert.ToInt32(reader["ID"]),
                        单号 = Convert.ToString(reader["单号"]),
                        付款方式 = Convert.ToString(reader["付款方式"]),
                        挂单 = Convert.ToBoolean(reader["挂单"]),
                        会员卡号 = Convert.ToString(reader["会员卡号"]),
                        日期 = Convert.ToDateTime(reader["日期"]),
                        售价 = Convert.ToSingle(reader["售价"]),
                        数量 = Convert.ToInt32(reader["数量"]),
                        现金 = Convert.ToSingle(reader["现金"]),
                        刷卡 = Convert.ToSingle(reader["刷卡"]),
                        营业员 = Convert.ToString(reader["营业员"]),
                        原价 = Convert.ToSingle(reader["原价"]),
                        折扣额 = Convert.ToSingle(reader["折扣额"]),
                        成本 = Convert.ToSingle(reader["本店成本"])
                    };

                    list.Add(实体对象);
                }
                reader.Close();
                return list;
            }
        }


        internal SaleRecord GetRecordByOrderNo(string 参_单号)
        {
            // 原价 is selected under the alias 标价, so the mapping below must read reader["标价"];
            // asking for "原价" here would throw IndexOutOfRangeException because that name is not
            // in the result set.
            string sql语句 = "SELECT ID,单号,付款方式,数量,原价 AS 标价,会员卡号,售价,营业员, 现金, 刷卡, 挂单, 日期,折扣额,本店成本 FROM [最近交易记录] WHERE 单号 = @单号";
            List<SqlCeParameter> 参数列表 = new List<SqlCeParameter>();
            参数列表.Add(new SqlCeParameter("@单号", 参_单号));


           

            using (SqlCeConnection conn = new SqlCeConnection(((SqlCeDatabaseManager)databaseManager).GetConnectionString()))
            {
                SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql语句, 参数列表, conn);
                // Stays null when no row matches, so callers get null rather than an exception for
                // an unknown 单号.
                SaleRecord 实体对象 = null;

                // Only the first row is read; the query has no ORDER BY, so if several rows share
                // a 单号, which one is returned is not defined.
                if (reader.Read())
                {
                    实体对象 = new SaleRecord();
                    实体对象.ID = Convert.ToInt32(reader["ID"]);
                    实体对象.单号 = Convert.ToString(reader["单号"]);
                    实体对象.付款方式 = Convert.ToString(reader["付款方式"]);
                    实体对象.挂单 = Convert.ToBoolean(reader["挂单"]);
                    实体对象.会员卡号 = Convert.ToString(reader["会员卡号"]);
                    实体对象.日期 = Convert.ToDateTime(reader["日期"]);
                    实体对象.售价 = Convert.ToSingle(reader["售价"]);
                    实体对象.数量 = Convert.ToInt32(reader["数量"]);
                    实体对象.现金 = Convert.ToSingle(reader["现金"]);
                    实体对象.刷卡 = Convert.ToSingle(reader["刷卡"]);
                    实体对象.营业员 = Convert.ToString(reader["营业员"]);
                    实体对象.原价 = Convert.ToSingle(reader["标价"]);
                    实体对象.折扣额 = Convert.ToSingle(reader["折扣额"]);
                    实体对象.成本 = Convert.ToSingle(reader["本店成本"]);
                }
                reader.Close();
                return 实体对象;
            }
        }


        internal List<SaleRecord> GetRecordsByDateRange(DateTime 参_开始日期, DateTime 参_结束日期)
        {
            // BETWEEN includes both bounds, so an end value at midnight keeps rows stamped exactly
            // at midnight but excludes any later that same day; a start after the end returns an
            // empty list.
            string sql语句 = "SELECT * FROM [最近交易记录]  WHERE 日期 BETWEEN  @开始日期 AND @结束日期  ORDER BY ID DESC ";

            List<SqlCeParameter> 参数列表 = new List<SqlCeParameter>();

            参数列表.Add(new SqlCeParameter("@开始日期", 参_开始日期));
            参数列表.Add(new SqlCeParameter("@结束日期", 参_结束日期));

            using (SqlCeConnection conn = new SqlCeConnection(((SqlCeDatabaseManager)databaseManager).GetConnectionString()))
            {
                // Rows are mapped exactly as in GetAllRecords, including the failure on NULL
                // numeric or date columns.
                SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql语句, 参数列表, conn);
                List<SaleRecord> list = new List<SaleRecord>();

                while (reader.Read())
                {
                    SaleRecord 实体对象 = new SaleRecord()
                    {
                        ID = Convert.ToInt32(reader["ID"]),
                        单号 = Convert.ToString(reader["单号"]),
                        付款方式 = Convert.ToString(reader["付款方式"]),
                        挂单 = Convert.ToBoolean(reader["挂单"]),
                        会员卡号 = Convert.ToString(reader["会员卡号"]),
                        日期 = Convert.ToDateTime(reader["日期"]),
                        售价 = Convert.ToSingle(reader["售价"]),
                        数量 = Convert.ToInt32(reader["数量"]),
                        现金 = Convert.ToSingle(reader["现金"]),
                        刷卡 = Convert.ToSingle(reader["刷卡"]),
                        营业员 = Convert.ToString(reader["营业员"]),
                        原价 = Convert.ToSingle(reader["原价"]),
                        折扣额 = Convert.ToSingle(reader["折扣额"]),
                        成本 = Convert.ToSingle(reader["本店成本"])
                    };

                    list.Add(实体对象);
                }
                reader.Close();
                return list;
            }
        }


        /// <summary>
        /// Same row as SaveRecord, but written on the transaction's connection so it can be undone
        /// together with other work on tr.
        /// </summary>
        internal void InsertRecord(SaleRecord e, SqlCeTransaction tr)
        {
            // Inserts the new sale's header row, with the same columns as SaveRecord.
            string sql语句 = "insert into [最近交易记录] ([单号], [付款方式], [数量], [原价], [会员卡号], [售价], [营业员], [现金], [刷卡], [日期],[折扣额],[挂单],本店成本) Values (@单号, @付款方式, @数量, @原价, @会员卡号, @售价, @営业员, @现金, @刷卡, @日期,@折扣额,@挂单,@本店成本);";

            System.Collections.Generic.List<SqlCeParameter> 参数列表 = new System.Collections.Generic.List<SqlCeParameter>();
            参数列表.Add(new SqlCeParameter("@单号", e.单号));
            参数列表.Add(new SqlCeParameter("@付款方式", e.付款方式));
            参数列表.Add(new SqlCeParameter("@数量", e.数量));
            参数列表.Add(new SqlCeParameter("@原价", e.原价));
            参数列表.Add(new SqlCeParameter("@会员卡号", e.会员卡号));
            参数列表.Add(new SqlCeParameter("@售价", e.售价));
            // The @営业员 spelling here matches the placeholder in the INSERT text above and must
            // change together with it.
            参数列表.Add(new SqlCeParameter("@営业员", e.营业员));
            参数列表.Add(new SqlCeParameter("@现金", e.现金));
            参数列表.Add(new SqlCeParameter("@刷卡", e.刷卡));
            参数列表.Add(new SqlCeParameter("@日期", e.日期));
            参数列表.Add(new SqlCeParameter("@折扣额", e.折扣额));
            参数列表.Add(new SqlCeParameter("@挂单", e.挂单));
            参数列表.Add(new SqlCeParameter("@本店成本", e.成本));

            // Nothing is committed here; the row becomes permanent only when the caller commits
            // tr, and a rollback removes it.
            SqlCeCommandHelper.ExecuteNonQueryInTransaction(sql语句, 参数列表, tr);
        }
		
        internal void DeleteRecord(string e, SqlCeTransaction tr)
        {
            // Removes every row with this 单号, not just one; if none match, the statement affects
            // zero rows and no error is raised.
            string sql语句 = "DELETE FROM [最近交易记录] WHERE 单号 = @单号;";


            System.Collections.Generic.List<SqlCeParameter> 参数列表 = new System.Collections.Generic.List<SqlCeParameter>();
            // The string parameter e carries the 单号 value to match.
            参数列表.Add(new SqlCeParameter("@单号", e));
            // Runs inside tr like InsertRecord, so a delete followed by an insert on the same
            // transaction either both take effect or neither does.
            SqlCeCommandHelper.ExecuteNonQueryInTransaction(sql语句, 参数列表, tr);
        }
    }
}
