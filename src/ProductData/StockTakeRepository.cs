/*
 * Reads and writes stock-take rows as ProductDraft objects in a SQL Server Compact database. Each
 * operation gets its SQL text and parameter names from StringTable.P04V6YILE29 by numeric key. It
 * fills a SqlCeParameter list through the small static getters at the end of the class and passes
 * the list to SqlCeCommandHelper. Connections are built from the connection string of the
 * SqlCeDatabaseManager created in the constructor, one per call, and disposed before the call
 * returns. The transactional update is the exception: it runs on a transaction the caller owns.
 */
using System;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using Data.Connections;
using Startup2;
using System.Runtime.CompilerServices;
using Models7;
using Data.Access;
using Localization;

namespace ProductData
{
    internal partial class StockTakeRepository
    {
        /// <summary>
        /// Created once in the constructor and shared by every instance method; it is the only
        /// source of connection strings in this class.
        /// </summary>
        SqlCeDatabaseManager databaseManager;

        /// <summary>
        /// StartupHelper.t5eYH85z25HFt runs before the manager is created, so a failure there stops
        /// construction before any database object exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public StockTakeRepository()
        {
            RunStartupTask();
            databaseManager = new SqlCeDatabaseManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal List<ProductDraft> LoadStockItems()
        {
            // Runs a statement with an empty parameter list and maps each returned row to one
            // ProductDraft. The columns are named by keys 147140 to 147236, so the query must
            // return a column for each of the eleven keys.
            string sql = StringTable.P04V6YILE29(146966);
            using (SqlCeConnection connection = new SqlCeConnection(databaseManager.GetConnectionString()))
            {
                SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, new List<SqlCeParameter>(), connection);
                List<ProductDraft> items = new List<ProductDraft>();
                while (reader.Read())
                {
                    // Convert.ToString turns a DBNull column into an empty string. Convert.ToInt32
                    // and Convert.ToSingle throw InvalidCastException on DBNull, so a null in a
                    // numeric column ends the load with an exception and no list.
                    items.Add(new ProductDraft
                    {
                        ID = Convert.ToInt32(reader[StringTable.P04V6YILE29(147140)]),
                        规格型号 = Convert.ToString(reader[StringTable.P04V6YILE29(147148)]),
                        商品编码 = Convert.ToString(reader[StringTable.P04V6YILE29(147160)]),
                        名称 = Convert.ToString(reader[StringTable.P04V6YILE29(147172)]),
                        颜色 = Convert.ToString(reader[StringTable.P04V6YILE29(147180)]),
                        零售价 = Convert.ToSingle(reader[StringTable.P04V6YILE29(147188)]),
                        库存数 = Convert.ToInt32(reader[StringTable.P04V6YILE29(147198)]),
                        实盘数 = Convert.ToInt32(reader[StringTable.P04V6YILE29(147208)]),
                        差异数 = Convert.ToInt32(reader[StringTable.P04V6YILE29(147218)]),
                        状态 = Convert.ToString(reader[StringTable.P04V6YILE29(147228)]),
                        备注 = Convert.ToString(reader[StringTable.P04V6YILE29(147236)])
                    });
                }
                // The reader is closed before the using block disposes the connection it reads
                // from. An empty result set returns an empty list, not null.
                reader.Close();
                return items;
            }
        }

        /// <summary>
        /// Inserts one row from ten values taken through the getters. A null item gets past the
        /// cast inside each getter and then throws NullReferenceException when the property is
        /// read, before any connection is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal void InsertStockItem(ProductDraft item)
        {
            string sql = StringTable.P04V6YILE29(147244);
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147524), GetSpecification(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147538), GetProductCode(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147552), GetName(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147562), GetColor(item)));
            // GetRetailPrice, GetStockQuantity, GetActualCount and GetDifferenceCount return float
            // or int. These are boxed into the object argument of SqlCeParameter, unlike the
            // reference-typed text values.
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147572), GetRetailPrice(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147584), GetStockQuantity(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147596), GetActualCount(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147608), GetDifferenceCount(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147620), GetStatus(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147630), GetRemark(item)));
            // GetConnectionString returns object, and "as string" yields null for anything that is
            // not a string. The connection is therefore built with whatever string the manager
            // returned, or with null.
            SqlCeConnection connection = new SqlCeConnection(GetConnectionString(databaseManager) as string);
            try
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, parameters, connection);
            }
            finally
            {
                // The connection is disposed on success and on failure alike, so each call leaves
                // no connection behind. Any exception from the helper still reaches the caller.
                if (connection != null) DisposeObject(connection);
            }
        }

        /// <summary>
        /// Works like InsertStockItem with the same ten values, plus an eleventh parameter holding
        /// id. id takes no part in the values written; it is only the last parameter added, for the
        /// statement to use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal void UpdateStockItem(int id, ProductDraft item)
        {
            string sql = StringTable.P04V6YILE29(147640);
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147954), GetSpecification(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147968), GetProductCode(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147982), GetName(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(147992), GetColor(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148002), GetRetailPrice(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148014), GetStockQuantity(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148026), GetActualCount(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148038), GetDifferenceCount(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148050), GetStatus(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148060), GetRemark(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148070), id));
            SqlCeConnection connection = new SqlCeConnection(GetConnectionString(databaseManager) as string);
            try
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, parameters, connection);
            }
            finally
            {
                if (connection != null) DisposeObject(connection);
            }
        }

        /// <summary>
        /// Sends the same eleven parameters as UpdateStockItem but creates and disposes no
        /// connection. The caller owns the transaction, its connection, and the commit or rollback.
        /// Several updates made through one transaction therefore succeed or fail together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal void UpdateStockItemInTransaction(int id, ProductDraft item, SqlCeTransaction transaction)
        {
            string sql = StringTable.P04V6YILE29(148080);
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148396), GetSpecification(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148410), GetProductCode(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148424), GetName(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148434), GetColor(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148444), GetRetailPrice(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148456), GetStockQuantity(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148468), GetActualCount(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148480), GetDifferenceCount(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148492), GetStatus(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148502), GetRemark(item)));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(148512), id));
            SqlCeCommandHelper.ExecuteNonQueryInTransaction(sql, parameters, transaction);
        }

        /// <summary>
        /// Runs one fixed statement with no parameters on a fresh connection and returns nothing.
        /// Any row count or result is discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal void ExecuteStatement()
        {
            string sql = StringTable.P04V6YILE29(148522);
            SqlCeConnection connection = new SqlCeConnection(GetConnectionString(databaseManager) as string);
            try
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, new List<SqlCeParameter>(), connection);
            }
            finally
            {
                if (connection != null) DisposeObject(connection);
            }
        }

        /// <summary>
        /// Each getter takes object and casts it to ProductDraft. An argument of another type
        /// throws InvalidCastException, and a null argument throws NullReferenceException when the
        /// property is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetSpecification(object item) => ((ProductDraft)item).规格型号;

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetProductCode(object item) => ((ProductDraft)item).商品编码;

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetName(object item) => ((ProductDraft)item).名称;

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetColor(object item) => ((ProductDraft)item).颜色;

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static float GetRetailPrice(object item) => ((ProductDraft)item).零售价;

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static int GetStockQuantity(object item) => ((ProductDraft)item).库存数;

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static int GetActualCount(object item) => ((ProductDraft)item).实盘数;

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static int GetDifferenceCount(object item) => ((ProductDraft)item).差异数;

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetStatus(object item) => ((ProductDraft)item).状态;

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetRemark(object item) => ((ProductDraft)item).备注;

        /// <summary>
        /// Casts the argument to SqlCeDatabaseManager and returns its connection string typed as
        /// object, which is why callers apply "as string".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetConnectionString(object manager) => ((SqlCeDatabaseManager)manager).GetConnectionString();

        /// <summary>
        /// Casts to IDisposable and calls Dispose. It has no null check of its own; each caller
        /// tests for null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void DisposeObject(object value) => ((IDisposable)value).Dispose();

        /// <summary>
        /// Called only from the constructor, so the helper runs once per StockTakeRepository
        /// created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void RunStartupTask() { StartupHelper.t5eYH85z25HFt(); }
    }
}
