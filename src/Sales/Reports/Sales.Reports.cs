/*
 * Builds sales reports from the [流水] table of a SQL Server Compact database for a date range.
 * GetPerformance sums 收入 per salesperson, and GetSalesRecords returns one salesperson's individual
 * rows. Both use the same half-open range, which includes 开始 and excludes 结束. Each method opens
 * its own connection from the SqlCeDatabaseManager created in the constructor, reads every row
 * into a new list and closes the reader before the connection is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using Data.Access;
using Data.Connections;

namespace Sales.Reports
{
    class SalesReportService
    {
        // sqlce数据库连接字符串
        object _连接字符串;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<EmployeePerformance.PerformanceRecord> GetPerformance(DateTime 开始, DateTime 结束)
        {
            // Passing 1 March and 1 April covers all of March, and a row dated exactly 1 April is
            // left out. Grouping gives one row per 营业员, so salespeople with no sales in the range
            // do not appear at all. A group summing to 12.3456 is reported as 12.35.
            string 语句 = "SELECT [营业员], ROUND( SUM( [收入] ), 2 ) AS [业绩] FROM [流水] " +
                            "WHERE [日期] >= @开始 " +
                            "AND [日期] < @结束 " +
                            "GROUP BY [营业员]";
            List<SqlCeParameter> 参数 = new List<SqlCeParameter>();
            参数.Add(new SqlCeParameter("@开始", 开始));
            参数.Add(new SqlCeParameter("@结束", 结束));
            using (SqlCeConnection connection = new SqlCeConnection(((SqlCeDatabaseManager)_连接字符串).GetConnectionString()))
            {
                SqlCeDataReader 数据 = SqlCeCommandHelper.ExecuteReaderOnConnection(语句, 参数, connection);
                List<EmployeePerformance.PerformanceRecord> 结果 = new List<EmployeePerformance.PerformanceRecord>();
                while (数据.Read())
                {
                    结果.Add(new EmployeePerformance.PerformanceRecord()
                    {
                        员工 = Convert.ToString(数据["营业员"]),
                        业绩 = Convert.ToSingle(数据["业绩"])
                    });
                }
                数据.Close();
                return 结果;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<Sales2.SalesRecord> GetSalesRecords(DateTime 开始, DateTime 结束, string 员工)
        {
            // This uses the same bounds as GetPerformance, so for one salesperson it returns
            // exactly the rows that went into that salesperson's 业绩 total.
            string 语句 = "SELECT * FROM [流水] " +
                            "WHERE [日期] >= @开始 " +
                            "AND [日期] < @结束 " +
                            "AND [营业员] = @员工";
            List<SqlCeParameter> 参数 = new List<SqlCeParameter>();
            参数.Add(new SqlCeParameter("@开始", 开始));
            参数.Add(new SqlCeParameter("@结束", 结束));
            参数.Add(new SqlCeParameter("@员工", 员工));
            using (SqlCeConnection connection = new SqlCeConnection(((SqlCeDatabaseManager)_连接字符串).GetConnectionString()))
            {
                SqlCeDataReader 数据 = SqlCeCommandHelper.ExecuteReaderOnConnection(语句, 参数, connection);
                List<Sales2.SalesRecord> 结果 = new List<Sales2.SalesRecord>();
                while (数据.Read())
                {
                    结果.Add(new Sales2.SalesRecord()
                    {
                        单号 = Convert.ToString(数据["单号"]),
                        商品编码 = Convert.ToString(数据["商品编码"]),
                        名称 = Convert.ToString(数据["名称"]),
                        规格型号 = Convert.ToString(数据["规格型号"]),
                        颜色 = Convert.ToString(数据["颜色"]),
                        数量 = Convert.ToInt32(数据["数量"]),
                        单位 = Convert.ToString(数据["单位"]),
                        原价 = Convert.ToSingle(数据["原价"]),
                        折扣 = Convert.ToSingle(数据["折扣"]),
                        售价 = Convert.ToSingle(数据["售价"]),
                        金额 = Convert.ToSingle(数据["收入"]),
                        备注 = Convert.ToString(数据["备注"]),
                        日期 = Convert.ToDateTime(数据["日期"]),
                        营业员 = Convert.ToString(数据["营业员"])
                    });
                }
                // The reader is closed here, before the using block disposes its connection.
                数据.Close();
                return 结果;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SalesReportService()
        {
            // Both report methods cast this field to SqlCeDatabaseManager, so it must hold that
            // type.
            _连接字符串 = new SqlCeDatabaseManager();
        }
    }
}
