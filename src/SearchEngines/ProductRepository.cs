/*
 * Reads and writes product rows in a SQL Server Compact database, mapping each row to a
 * ProductItem. The constructor runs StartupHelper.Initialize and then creates the
 * SqlCeDatabaseManager held in connectionManager. Every method that does not take a transaction
 * opens its own short-lived SqlCeConnection from that manager's connection string. SQL text,
 * parameter names and column names are all fetched from StringTable by number, so each number must
 * stay in step with the SQL it belongs to. The InTransaction variants run on a caller-supplied
 * SqlCeTransaction instead of opening a connection.
 */
using ProductModels;
using Data.Connections;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Data.SqlServerCe;
using Data.Access;
using Localization;
using Startup2;

namespace SearchEngines
{
    partial class ProductRepository
    {
        /// <summary>
        /// Typed as object and cast to SqlCeDatabaseManager at each use. Only the constructor
        /// assigns it, so every method relies on the constructor having run.
        /// </summary>
        object connectionManager;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<ProductItem> GetAllProducts()
        {
            // The query text comes from StringTable and is run with an empty parameter list.
            string str = StringTable.GetString(26040);
            // A new connection is created for each call and disposed when the using block ends,
            // including when a conversion below throws.
            using (SqlCeConnection sqlCeConnection = new SqlCeConnection(((SqlCeDatabaseManager)connectionManager).GetConnectionString()))
            {
                SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(str, new List<SqlCeParameter>(), sqlCeConnection);
                List<ProductItem> list = new List<ProductItem>();
                // Rows are added in the order the reader returns them, so three rows give a list
                // of three items. No rows gives an empty list, not null.
                while (sqlCeDataReader.Read())
                {
                    // Each column is read by a name from StringTable and converted.
                    // Convert.ToInt32 and Convert.ToSingle throw InvalidCastException on a DBNull
                    // value, so a null in ID, 进货价, 数量, 金额 or 零售价 ends the whole read with an
                    // exception.
                    ProductItem item = new ProductItem
                    {
                        ID = Convert.ToInt32(sqlCeDataReader[StringTable.GetString(26222)]),
                        单号 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26230)]),
                        编码 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26238)]),
                        名称 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26246)]),
                        规格型号 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26254)]),
                        颜色 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26266)]),
                        进货价 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(26274)]),
                        单位 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26284)]),
                        数量 = Convert.ToInt32(sqlCeDataReader[StringTable.GetString(26292)]),
                        金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(26300)]),
                        零售价 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(26308)]),
                        类别 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26318)]),
                        品牌 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26326)])
                    };
                    list.Add(item);
                }
                // The reader is closed while the connection is still open; the connection itself
                // is disposed on leaving the using block.
                sqlCeDataReader.Close();
                return list;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<ProductItem> FindProducts(string str2)
        {
            // Uses the same mapping as GetAllProducts but with its own StringTable numbers for the
            // SQL and the column names. A column change made in one method has to be repeated in
            // the other.
            string str = StringTable.GetString(26334);
            // str2 is bound as the only parameter. Its name, taken from StringTable, has to match
            // the placeholder in the query text.
            List<SqlCeParameter> list = new List<SqlCeParameter>
            {
                new SqlCeParameter(StringTable.GetString(26570), str2)
            };
            using (SqlCeConnection sqlCeConnection = new SqlCeConnection(((SqlCeDatabaseManager)connectionManager).GetConnectionString()))
            {
                SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(str, list, sqlCeConnection);
                List<ProductItem> list2 = new List<ProductItem>();
                while (sqlCeDataReader.Read())
                {
                    ProductItem item = new ProductItem
                    {
                        ID = Convert.ToInt32(sqlCeDataReader[StringTable.GetString(26580)]),
                        单号 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26588)]),
                        编码 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26596)]),
                        名称 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26604)]),
                        规格型号 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26612)]),
                        颜色 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26624)]),
                        进货价 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(26632)]),
                        单位 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26642)]),
                        数量 = Convert.ToInt32(sqlCeDataReader[StringTable.GetString(26650)]),
                        金额 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(26658)]),
                        零售价 = Convert.ToSingle(sqlCeDataReader[StringTable.GetString(26666)]),
                        类别 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26676)]),
                        品牌 = Convert.ToString(sqlCeDataReader[StringTable.GetString(26684)])
                    };
                    list2.Add(item);
                }
                sqlCeDataReader.Close();
                return list2;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveProduct(ProductItem 对象)
        {
            // When StringTable.CheckFlag(184) is true, the method returns at once and nothing is
            // written. The caller gets no sign that the save was skipped.
            if (StringTable.CheckFlag(184))
            {
                return;
            }
            string str = StringTable.GetString(26692);
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            // Parameters are added in field order and ID is not bound, so the insert never sets it
            // from 对象.
            list.Add(new SqlCeParameter(StringTable.GetString(26986), 对象.单号));
            list.Add(new SqlCeParameter(StringTable.GetString(26996), 对象.编码));
            list.Add(new SqlCeParameter(StringTable.GetString(27006), 对象.名称));
            list.Add(new SqlCeParameter(StringTable.GetString(27016), 对象.规格型号));
            list.Add(new SqlCeParameter(StringTable.GetString(27030), 对象.颜色));
            list.Add(new SqlCeParameter(StringTable.GetString(27040), 对象.进货价));
            list.Add(new SqlCeParameter(StringTable.GetString(27052), 对象.单位));
            list.Add(new SqlCeParameter(StringTable.GetString(27062), 对象.数量));
            list.Add(new SqlCeParameter(StringTable.GetString(27072), 对象.金额));
            list.Add(new SqlCeParameter(StringTable.GetString(27082), 对象.零售价));
            list.Add(new SqlCeParameter(StringTable.GetString(27094), 对象.类别));
            list.Add(new SqlCeParameter(StringTable.GetString(27104), 对象.品牌));
            using (SqlCeConnection sqlCeConnection = new SqlCeConnection(((SqlCeDatabaseManager)connectionManager).GetConnectionString()))
            {
                // The statement runs on this method's own connection, so it is not part of any
                // transaction the caller may have open.
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(str, list, sqlCeConnection);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveProductInTransaction(ProductItem 对象, SqlCeTransaction ts)
        {
            // Skips the insert when StringTable.CheckFlag(188) is true, a different flag from the
            // one SaveProduct checks.
            if (StringTable.CheckFlag(188))
            {
                return;
            }
            string str = StringTable.GetString(27114);
            // Binds the same twelve fields as SaveProduct, each under its own StringTable number.
            List<SqlCeParameter> list = new List<SqlCeParameter>()
            {
                new SqlCeParameter(StringTable.GetString(27408), 对象.单号),
                new SqlCeParameter(StringTable.GetString(27418), 对象.编码),
                new SqlCeParameter(StringTable.GetString(27428), 对象.名称),
                new SqlCeParameter(StringTable.GetString(27438), 对象.规格型号),
                new SqlCeParameter(StringTable.GetString(27452), 对象.颜色),
                new SqlCeParameter(StringTable.GetString(27462), 对象.进货价),
                new SqlCeParameter(StringTable.GetString(27474), 对象.单位),
                new SqlCeParameter(StringTable.GetString(27484), 对象.数量),
                new SqlCeParameter(StringTable.GetString(27494), 对象.金额),
                new SqlCeParameter(StringTable.GetString(27504), 对象.零售价),
                new SqlCeParameter(StringTable.GetString(27516), 对象.类别),
                new SqlCeParameter(StringTable.GetString(27526), 对象.品牌)
            };
            // No connection is opened here. The statement runs under ts, so the caller owns the
            // connection, the commit and the rollback.
            SqlCeCommandHelper.ExecuteNonQueryInTransaction(str, list, ts);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateProduct(int 存货ID, ProductItem 对象)
        {
            // Guarded by CheckFlag(192); when it is true, the update is skipped without any
            // signal.
            if (StringTable.CheckFlag(192))
            {
                return;
            }
            string str = StringTable.GetString(27536);
            // 存货ID is added last, after the twelve field values. 对象.ID is not used, so the row
            // affected is chosen only by 存货ID.
            List<SqlCeParameter> list = new List<SqlCeParameter>
            {
                new SqlCeParameter(StringTable.GetString(27898), 对象.单号),
                new SqlCeParameter(StringTable.GetString(27908), 对象.编码),
                new SqlCeParameter(StringTable.GetString(27918), 对象.名称),
                new SqlCeParameter(StringTable.GetString(27928), 对象.规格型号),
                new SqlCeParameter(StringTable.GetString(27942), 对象.颜色),
                new SqlCeParameter(StringTable.GetString(27952), 对象.进货价),
                new SqlCeParameter(StringTable.GetString(27964), 对象.单位),
                new SqlCeParameter(StringTable.GetString(27974), 对象.数量),
                new SqlCeParameter(StringTable.GetString(27984), 对象.金额),
                new SqlCeParameter(StringTable.GetString(27994), 对象.零售价),
                new SqlCeParameter(StringTable.GetString(28006), 对象.类别),
                new SqlCeParameter(StringTable.GetString(28016), 对象.品牌),
                new SqlCeParameter(StringTable.GetString(28026), 存货ID)
            };
            using (SqlCeConnection sqlCeConnection = new SqlCeConnection(((SqlCeDatabaseManager)connectionManager).GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(str, list, sqlCeConnection);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DeleteProduct(string 存货ID)
        {
            // Unlike the save and update methods, no flag is checked before deleting. The id
            // arrives as a string here, whereas UpdateProduct takes an int.
            string str = StringTable.GetString(28038);
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter(StringTable.GetString(28148), 存货ID));
            using (SqlCeConnection sqlCeConnection = new SqlCeConnection(((SqlCeDatabaseManager)connectionManager).GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(str, parameters, sqlCeConnection);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DeleteProductInTransaction(string 存货ID, SqlCeTransaction ts)
        {
            // This is the transaction counterpart of DeleteProduct, with its own SQL and parameter
            // name. As with SaveProductInTransaction, nothing is committed here.
            string str = StringTable.GetString(28158);
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            list.Add(new SqlCeParameter(StringTable.GetString(28268), 存货ID));
            SqlCeCommandHelper.ExecuteNonQueryInTransaction(str, list, ts);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProductRepository()
        {
            // Bootstrap runs before the manager is created, so StartupHelper.Initialize has
            // finished by the time connectionManager is set.
            Bootstrap();
            this.connectionManager = new SqlCeDatabaseManager();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Bootstrap()
        {
            StartupHelper.Initialize();
        }
    }
}
