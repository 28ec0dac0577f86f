/*
 * Reads and writes rows of the table 库存变动记录 in a SQL Server Compact database, mapping each row to
 * a FieldEntry. Every method builds one SQL statement with named parameters and passes it to
 * SqlCeCommandHelper. The standalone methods open a fresh connection from the shared
 * databaseManager and dispose it when they finish. The InTransaction variants instead run on a
 * transaction the caller supplies, so their insert or delete can be grouped with other statements.
 * No state is kept between calls apart from the manager instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using Values;
using Data.Access;
using Data.Connections;
using Properties;

namespace ImportSheets
{
    /// <summary>
    /// Holds no cached data, so results always reflect the database at the moment of the call.
    /// </summary>
    class InventoryChangeRepository
    {//DAL

        /// <summary>
        /// Used only for GetConnectionString; each method builds its own SqlCeConnection from the
        /// string, so no connection is held open between calls.
        /// </summary>
        private SqlCeDatabaseManager databaseManager = new SqlCeDatabaseManager();

        #region 查询       
        /// <summary>
        /// NoInlining keeps this method as a separate call for the JIT, so it shows as its own
        /// frame in stack traces; the same attribute sits on every method here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<FieldEntry> GetAllChanges()
        {
            // Only this query has ORDER BY, giving newest 日期 first; the date-range queries leave
            // row order to the engine.
            string BC= @"SELECT * FROM 库存变动记录 ORDER BY 日期 DESC";
            // The using block disposes the connection when the method returns or throws; if a
            // conversion throws mid-loop, dr.Close is skipped and only this disposal runs.
            using (SqlCeConnection con = new SqlCeConnection(databaseManager.GetConnectionString()))
            {
                // The parameter list is empty because the statement has no placeholders.
                SqlCeDataReader dr = SqlCeCommandHelper.ExecuteReaderOnConnection(BC, new List<SqlCeParameter>(), con);
                List<FieldEntry> lstM = new List<FieldEntry>();
                while (dr.Read())
                {
                    // Convert.ToString turns a NULL column into an empty string, but
                    // Convert.ToInt32 and Convert.ToDateTime throw on NULL, so a row with NULL ID,
                    // 数量 or 日期 aborts the whole read.
                    FieldEntry m = new FieldEntry()
                    {
                        ID = Convert.ToInt32(dr["ID"]),
                        变动原因 = Convert.ToString(dr["变动原因"]),
                        商品编码 = Convert.ToString(dr["商品编码"]),
                        名称 = Convert.ToString(dr["名称"]),
                        数量 = Convert.ToInt32(dr["数量"]),
                        性质 = Convert.ToString(dr["性质"]),
                        日期 = Convert.ToDateTime(dr["日期"]),
                        操作员 = Convert.ToString(dr["操作员"]),
                        备注 = Convert.ToString(dr["备注"]),
                    };
                    lstM.Add(m);
                }
                // The reader is closed before the list is returned, so callers get plain objects
                // with no link to the open reader.
                dr.Close();
                return lstM;
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<FieldEntry> GetChangesByCodeAndDateRange(string 商品编码, DateTime 开始, DateTime 终止)
        {
            // BETWEEN includes both ends; a 终止 at midnight matches rows on that day only if their
            // time is exactly midnight, so callers wanting whole days must pass the end of the
            // day.
            string BC = @"SELECT * FROM 库存变动记录 WHERE 商品编码 = @商品编码 AND 日期 BETWEEN @开始 AND @终止";
            List<SqlCeParameter> par = new List<SqlCeParameter>();
            // string.Format turns a null 商品编码 into an empty string, so a null code searches for
            // rows whose code is empty rather than passing a database NULL.
            par.Add(new SqlCeParameter("@商品编码", string.Format("{0}", 商品编码)));
            par.Add(new SqlCeParameter("@开始", 开始));
            par.Add(new SqlCeParameter("@终止", 终止));
            using (SqlCeConnection con = new SqlCeConnection(databaseManager.GetConnectionString()))
            {
                // Mapping below matches GetAllChanges field for field; changing the column set
                // means editing all three query methods.
                SqlCeDataReader dr = SqlCeCommandHelper.ExecuteReaderOnConnection(BC, par, con);
                List<FieldEntry> lstM = new List<FieldEntry>();
                while (dr.Read())
                {
                    FieldEntry m = new FieldEntry()
                    {
                        ID = Convert.ToInt32(dr["ID"]),
                        变动原因 = Convert.ToString(dr["变动原因"]),
                        商品编码 = Convert.ToString(dr["商品编码"]),
                        名称 = Convert.ToString(dr["名称"]),
                        数量 = Convert.ToInt32(dr["数量"]),
                        性质 = Convert.ToString(dr["性质"]),
                        日期 = Convert.ToDateTime(dr["日期"]),
                        操作员 = Convert.ToString(dr["操作员"]),
                        备注 = Convert.ToString(dr["备注"]),
                    };
                    lstM.Add(m);
                }
                dr.Close();
                return lstM;
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<FieldEntry> GetChangesByDateRange(DateTime 开始, DateTime 终止)
        {
            // Same inclusive range as the code-filtered query, over every product; an 开始 later
            // than 终止 returns an empty list.
            string BC = @"SELECT * FROM 库存变动记录 WHERE 日期 BETWEEN @开始 AND @终止";
            List<SqlCeParameter> par = new List<SqlCeParameter>();
            par.Add(new SqlCeParameter("@开始", 开始));
            par.Add(new SqlCeParameter("@终止", 终止));
            using (SqlCeConnection con = new SqlCeConnection(databaseManager.GetConnectionString()))
            {
                SqlCeDataReader dr = SqlCeCommandHelper.ExecuteReaderOnConnection(BC, par, con);
                List<FieldEntry> lstM = new List<FieldEntry>();
                while (dr.Read())
                {
                    FieldEntry m = new FieldEntry()
                    {
                        ID = Convert.ToInt32(dr["ID"]),
                        变动原因 = Convert.ToString(dr["变动原因"]),
                        商品编码 = Convert.ToString(dr["商品编码"]),
                        名称 = Convert.ToString(dr["名称"]),
                        数量 = Convert.ToInt32(dr["数量"]),
                        性质 = Convert.ToString(dr["性质"]),
                        日期 = Convert.ToDateTime(dr["日期"]),
                        操作员 = Convert.ToString(dr["操作员"]),
                        备注 = Convert.ToString(dr["备注"]),
                    };
                    lstM.Add(m);
                }
                dr.Close();
                return lstM;
            }
        }
        #endregion
        #region 新增
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SaveChange(FieldEntry fieldEntry)
        {
            // ID is left out of the column list, so this insert never sets it and fieldEntry.ID is
            // ignored.
            string BC = @"INSERT INTO 库存变动记录 (变动原因, 商品编码, 名称, 数量, 性质, 日期, 操作员, 备注) 
                                                VALUES (@变动原因, @商品编码, @名称, @数量, @性质, @日期, @操作员, @备注)";

            //生成一个参数数组
            List<SqlCeParameter> par = new List<SqlCeParameter>();
            par.Add(new SqlCeParameter("@变动原因", fieldEntry.变动原因));
            par.Add(new SqlCeParameter("@商品编码", fieldEntry.商品编码));
            par.Add(new SqlCeParameter("@名称", fieldEntry.名称));
            par.Add(new SqlCeParameter("@数量", fieldEntry.数量));
            par.Add(new SqlCeParameter("@性质", fieldEntry.性质));
            par.Add(new SqlCeParameter("@日期", fieldEntry.日期));
            par.Add(new SqlCeParameter("@操作员", fieldEntry.操作员));
            par.Add(new SqlCeParameter("@备注", fieldEntry.备注));

            // A new connection is opened for this one insert, so it commits on its own and cannot
            // be rolled back with other writes.
            using (SqlCeConnection con = new SqlCeConnection(databaseManager.GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(BC, par, con);
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SaveChangeInTransaction(FieldEntry fieldEntry, SqlCeTransaction trans)
        {
            // Same statement and parameters as SaveChange; the two must be kept in step when
            // columns change.
            string BC = @"INSERT INTO 库存变动记录 (变动原因, 商品编码, 名称, 数量, 性质, 日期, 操作员, 备注)
                                                VALUES (@变动原因, @商品编码, @名称, @数量, @性质, @日期, @操作员, @备注)";

            //重新构造参数组
            List<SqlCeParameter> par = new List<SqlCeParameter>();
            par.Add(new SqlCeParameter("@变动原因", fieldEntry.变动原因));
            par.Add(new SqlCeParameter("@商品编码", fieldEntry.商品编码));
            par.Add(new SqlCeParameter("@名称", fieldEntry.名称));
            par.Add(new SqlCeParameter("@数量", fieldEntry.数量));
            par.Add(new SqlCeParameter("@性质", fieldEntry.性质));
            par.Add(new SqlCeParameter("@日期", fieldEntry.日期));
            par.Add(new SqlCeParameter("@操作员", fieldEntry.操作员));
            par.Add(new SqlCeParameter("@备注", fieldEntry.备注));


            // No connection is opened here; the statement goes through trans, so it joins whatever
            // work the caller groups in that transaction.
            SqlCeCommandHelper.ExecuteNonQueryInTransaction(BC, par, trans);
        }
        #endregion
        #region 修改
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdateChange(int ID, FieldEntry fieldEntry)
        {
            // Every column except ID is overwritten, so a caller changing one field must pass a
            // fully filled FieldEntry or the others are blanked.
            string BC = @"UPDATE 库存变动记录 SET 变动原因 = @变动原因, 商品编码 = @商品编码, 名称 = @名称, 数量 = @数量, 性质 = @性质,
                          日期 = @日期, 操作员 = @操作员, 备注 = @备注 WHERE ID = @ID";

            //重新构造参数组
            List<SqlCeParameter> par = new List<SqlCeParameter>();
            par.Add(new SqlCeParameter("@变动原因", fieldEntry.变动原因));
            par.Add(new SqlCeParameter("@商品编码", fieldEntry.商品编码));
            par.Add(new SqlCeParameter("@名称", fieldEntry.名称));
            par.Add(new SqlCeParameter("@数量", fieldEntry.数量));
            par.Add(new SqlCeParameter("@性质", fieldEntry.性质));
            par.Add(new SqlCeParameter("@日期", fieldEntry.日期));
            par.Add(new SqlCeParameter("@操作员", fieldEntry.操作员));
            par.Add(new SqlCeParameter("@备注", fieldEntry.备注));
            // The row is chosen by the ID argument, not fieldEntry.ID; an ID with no matching row
            // updates zero rows at the SQL level.
            par.Add(new SqlCeParameter("@ID", ID));

            using (SqlCeConnection con = new SqlCeConnection(databaseManager.GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(BC, par, con);
            }
        }
        #endregion
        #region 删除
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DeleteChange(int ID)
        {
            // Deletes at most one row when ID is the table key; an unknown ID deletes nothing.
            string BC = @"DELETE FROM 库存变动记录 WHERE ID = @ID";

            //重新构造参数组
            List<SqlCeParameter> par = new List<SqlCeParameter>();
            par.Add(new SqlCeParameter("@ID", ID));
            using (SqlCeConnection con = new SqlCeConnection(databaseManager.GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(BC, par, con);
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DeleteChangeInTransaction(int ID, SqlCeTransaction trans)
        {
            string BC = @"DELETE FROM 库存变动记录 WHERE ID = @ID";

            //重新构造参数组
            List<SqlCeParameter> par = new List<SqlCeParameter>();
            par.Add(new SqlCeParameter("@ID", ID));

            // Like SaveChangeInTransaction, this runs inside the caller's transaction, so an
            // insert and a delete passed the same trans share its outcome.
            SqlCeCommandHelper.ExecuteNonQueryInTransaction(BC, par, trans);
        }
        #endregion

    }
}
