/*
 * Reads inventory rows for a date range from a SQL Server Compact database and maps each row to an
 * in-memory object. Each query method first checks the column name the caller passes, formats it
 * into SQL text taken from the string table, and passes the dates (and in one case a filter value)
 * as parameters. It then reads the rows on a new connection built from the manager's connection
 * string and disposes that connection when done.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using CostRecords;
using App.Inventory;
using Data.Access;
using Data.Connections;
using StringTable = Localization.StringTable;

namespace PurchaseData
{
    class InventoryRepository
    {
        /// <summary>
        /// Set in the constructor; the query methods use it only to get a connection string.
        /// </summary>
        SqlCeDatabaseManager databaseManager;
        /// <summary>
        /// Returns one summary per value of categoryColumn, with a count and a cost total, for rows
        /// between startDate and endDate. If the column name is rejected, it returns an empty list
        /// without opening a connection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<CategorySummary> SummarizeByCategory(DateTime startDate, DateTime endDate, string categoryColumn)
        {
            if (!IsSafeColumnName(categoryColumn))
                return new List<CategorySummary>();
            // A column name cannot be passed as a parameter, so it is formatted into the SQL text.
            // Only names that passed the check above reach this line.
            string sql = string.Format(StringTable.P04V6YILE29(124752), categoryColumn);
            List<System.Data.SqlServerCe.SqlCeParameter> parameters = new List<System.Data.SqlServerCe.SqlCeParameter>() { new System.Data.SqlServerCe.SqlCeParameter(StringTable.P04V6YILE29(125332), startDate), new System.Data.SqlServerCe.SqlCeParameter(StringTable.P04V6YILE29(125346), endDate), };
            using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databaseManager.GetConnectionString()))
            {
                // The reader depends on this connection, so every row must be read before the
                // using block disposes it.
                System.Data.SqlServerCe.SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, parameters, connection);
                List<CategorySummary> result = new List<CategorySummary>();
                while (reader.Read())
                {
                    // The group value is read back under the same column name that was formatted
                    // into the SQL. A DBNull in the count or total column makes Convert throw.
                    CategorySummary item = new CategorySummary
                     {
                         类型名 = Convert.ToString(reader[categoryColumn]),
                         数量 = Convert.ToInt32(reader[StringTable.P04V6YILE29(125360)]),
                         成本合计 = Convert.ToSingle(reader[StringTable.P04V6YILE29(125368)]),
                     };
                    result.Add(item);
                }
                reader.Close();
                return result;
            }
        }
        /// <summary>
        /// Returns each row between the two dates whose filterColumn matches filterValue, mapped to
        /// a Product. A rejected column name gives an empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<Product> QueryStockTransactions(DateTime startDate, DateTime endDate, string filterColumn, string filterValue)
        {
            if (!IsSafeColumnName(filterColumn))
                return new List<Product>();
            string sql = string.Format(StringTable.P04V6YILE29(125380), filterColumn);
            // The third parameter's name is built from filterColumn, so it must match the
            // placeholder that the formatted SQL contains for that column.
            List<System.Data.SqlServerCe.SqlCeParameter> parameters = new List<System.Data.SqlServerCe.SqlCeParameter>() { new System.Data.SqlServerCe.SqlCeParameter(StringTable.P04V6YILE29(126454), startDate), new System.Data.SqlServerCe.SqlCeParameter(StringTable.P04V6YILE29(126468), endDate),     new System.Data.SqlServerCe.SqlCeParameter(string.Format(StringTable.P04V6YILE29(126482), filterColumn), filterValue), };
            using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(databaseManager.GetConnectionString()))
            {
                System.Data.SqlServerCe.SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, parameters, connection);
                List<Product> result = new List<Product>();
                while (reader.Read())
                {
                    Product item = new Product
                     {
                         单号 = Convert.ToString(reader[StringTable.P04V6YILE29(126494)]),
                         编码 = Convert.ToString(reader[StringTable.P04V6YILE29(126502)]),
                         名称 = Convert.ToString(reader[StringTable.P04V6YILE29(126510)]),
                         规格型号 = Convert.ToString(reader[StringTable.P04V6YILE29(126518)]),
                         颜色 = Convert.ToString(reader[StringTable.P04V6YILE29(126530)]),
                         进货价 = Convert.ToSingle(reader[StringTable.P04V6YILE29(126538)]),
                         单位 = Convert.ToString(reader[StringTable.P04V6YILE29(126548)]),
                         数量 = Convert.ToInt32(reader[StringTable.P04V6YILE29(126556)]),
                         金额 = Convert.ToSingle(reader[StringTable.P04V6YILE29(126564)]),
                         零售价 = Convert.ToSingle(reader[StringTable.P04V6YILE29(126572)]),
                         日期 = Convert.ToDateTime(reader[StringTable.P04V6YILE29(126582)]),
                     };
                    result.Add(item);
                }
                reader.Close();
                return result;
            }
        }
        /// <summary>
        /// Accepts only non-null strings of one or more word characters, which in .NET include
        /// Unicode letters, digits and the underscore. For example, "Category" passes, while
        /// "Category, x" or an empty string fails.
        /// </summary>
        private static bool IsSafeColumnName(string column)
        {
            return column != null && Regex.IsMatch(column, @"^\w+$");
        }
        /// <summary>
        /// Creates the database manager that the query methods rely on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InventoryRepository()
        {
            databaseManager = new SqlCeDatabaseManager();
        }
    }
}
