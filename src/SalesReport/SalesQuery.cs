/*
 * Reads rows for a start–end date range from a SQL Server Compact database and copies them into
 * summary or detail objects. Both queries follow the same steps. Each cleans the caller's column
 * name, inserts it into SQL text from StringTable, binds the dates as parameters, runs the command
 * through SqlCeCommandHelper on a new connection, copies the rows into a list and disposes the
 * connection in a finally block. The only state kept between calls is the database manager that
 * supplies the connection string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Summaries;
using Sales.Models;
using Data.Access;
using Data.Connections;
using Localization;

namespace SalesReport
{
    internal class SalesQuery
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<ItemSummary> GetCategorySummaries(DateTime start, DateTime end, string column)
        {
            // The column name goes into the SQL text as an identifier rather than as a bound
            // parameter, so it is cut down to letters, digits and underscores first.
            column = ToSafeIdentifier(column);
            var text = string.Format(StringTable.GetString(119814), column);
            List<SqlCeParameter> list = new List<SqlCeParameter>
			{
                new(StringTable.GetString(120396), start),
                new(StringTable.GetString(120410), end)
			};
            var mode = list;
            // Each call gets a new connection, and the finally block disposes it whether reading
            // completes or throws.
            SqlCeConnection sqlCeConnection = new(this.databaseManager.GetConnectionString());
            SqlCeDataReader reader;
            List<ItemSummary> result;
            try
            {
                reader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, mode, sqlCeConnection);
                List<ItemSummary> list2 = new();
                while (reader.Read())
                {
                    // The grouping value is read back under the same cleaned column name, so the
                    // SQL text must return that column under that name. Convert.ToInt32 and
                    // Convert.ToSingle throw on DBNull, so the count and total columns must not be
                    // null.
                    var item = new ItemSummary
                    {
                        类型名 = Convert.ToString(reader[column]),
                        数量 = Convert.ToInt32(reader[StringTable.GetString(120424)]),
                        金额合计 = Convert.ToSingle(reader[StringTable.GetString(120432)])
                    };
                    list2.Add(item);
                }
                reader.Close();
                result = list2;
            }
            finally
            {
                if (sqlCeConnection != null)
                {
                    sqlCeConnection.Dispose();
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<SalesRecord> GetSalesRecords(DateTime start, DateTime end, string column, string value)
        {
            column = ToSafeIdentifier(column);
            var text = string.Format(StringTable.GetString(120444), column);
            // The third parameter's name is also built from the cleaned column. The filter value
            // is bound as a parameter, while only the column choice is placed into the SQL text.
            List<SqlCeParameter> list = new List<SqlCeParameter>
			{
                new(StringTable.GetString(121600), start),
                new(StringTable.GetString(121614), end),
                new(string.Format(StringTable.GetString(121628), column), value)
			};
            var mode = list;
            SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
            SqlCeDataReader sqlCeDataReader;
            List<SalesRecord> result;
            try
            {
                sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, mode, sqlCeConnection);
                var list2 = new List<SalesRecord>();
                while (sqlCeDataReader.Read())
                {
                    // A DBNull in a text column becomes an empty string through Convert.ToString,
                    // but a null in any numeric or date column throws. Convert.ToSingle narrows
                    // whatever numeric type the reader returns to float.
                    var item = new SalesRecord
                    {
                        单号 = Convert.ToString(sqlCeDataReader[StringTable.GetString(121640)]),
                        商品编码 = Convert.ToString(sqlCeDataReader[StringTable.GetString(121648)]),
                        名称 = Convert.ToString(sqlCeDataReader[StringTable.GetString(121660)]),
                        规格型号 = Convert.ToString(sqlCeDataReader[StringTable.GetString(121668)]),
                        颜色 = Convert.ToString(sqlCeDataReader[StringTable.GetString(121680)]),
                        数量 = Convert.ToInt32(sqlCeDataReader[StringTable.GetString(121688)]),
                        单位 = Convert.ToString(sqlCeDataReader[StringTable.GetString(121696)]),
                        原价 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(121704)]),
                        折扣 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(121712)]),
                        售价 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(121720)]),
                        金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(121728)]),
                        备注 = Convert.ToString(sqlCeDataReader[StringTable.GetString(121736)]),
                        日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.GetString(121744)])
                    };
                    var record = item;
                    list2.Add(record);
                }
                sqlCeDataReader.Close();
                result = list2;
            }
            finally
            {
                if (sqlCeConnection != null)
                {
                    sqlCeConnection.Dispose();
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SalesQuery()
        {
            // Each SalesQuery owns one manager, and every query asks it for the connection string
            // again.
            this.databaseManager = new();
        }

        /// <summary>
        /// Keeps only the characters for which char.IsLetterOrDigit is true, plus underscore. That
        /// includes non-Latin letters, so "类型 名;--" becomes "类型名". Null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string ToSafeIdentifier(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            return new string(name.Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
        }

        private SqlCeDatabaseManager databaseManager;
    }
}
