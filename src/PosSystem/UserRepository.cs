/*
 * Keeps user accounts and their permission flags in a SQL Server Compact database and maps each
 * row to a CheckoutRecord. Every public operation follows the same path: it fetches its SQL text
 * and parameter names from StringTable by numeric key, builds a SqlCeParameter list, and opens a
 * fresh connection from the manager's connection string. It then hands the SQL, parameters and
 * connection to SqlCeCommandHelper. The four readers copy the same 26 columns (ID, 用户名, 密码 and 23
 * boolean flags) into a new record. The three writers bind values and run a non-query.
 */
namespace PosSystem
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlServerCe;
    using Data.Access;
    using Data.Connections;
    using Localization;
    using PosSystem;

    /// <summary>
    /// Data access for CheckoutRecord rows. Each method opens and disposes its own connection, so
    /// no connection or reader outlives a call. The only state shared between calls is the database
    /// manager that supplies the connection string.
    /// </summary>
    internal class UserRepository
    {
        /// <summary>
        /// Built once in the constructor and asked for a connection string on every call. The
        /// repository never caches that string, so the next operation picks up whatever the manager
        /// returns at that time.
        /// </summary>
        SqlCeDatabaseManager databaseManager;

        /// <summary>
        /// Needs no arguments. The manager is the only dependency, and it is created here.
        /// </summary>
        public UserRepository()
        {
            databaseManager = new SqlCeDatabaseManager();
        }

        /// <summary>
        /// Returns one CheckoutRecord per row the stored query yields, in reader order. If there
        /// are no rows, the result is an empty list, never null.
        /// </summary>
        internal List<CheckoutRecord> LoadAllUsers()
        {
            // The query text comes from StringTable under a numeric key and is not written in this
            // file, so the selected columns must match the column names read below.
            string sql = StringTable.P04V6YILE29(62328);
			// The using block disposes the connection when the method returns or throws. The
			// reader is closed by hand further down.
			using ( SqlCeConnection sqlConnection = new SqlCeConnection(databaseManager.GetConnectionString()) ) {
				// The query takes no parameters, so an empty list is passed rather than null.
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, new List<SqlCeParameter>(), sqlConnection);
				// Records are added one per Read() call, so the list's order is the order in which
				// the query returns rows.
				List<CheckoutRecord> list = new List<CheckoutRecord>();
				// Read() advances one row at a time and returns false after the last row. The loop
				// body therefore runs once per row.
				while ( sqlCeDataReader.Read() ) {
					// Each column is looked up by a name fetched from StringTable.
					// Convert.ToBoolean turns the stored flag value into a bool, and a NULL value
					// in an int or bool column makes Convert throw. A NULL name or password
					// becomes an empty string, because Convert.ToString maps DBNull to that.
					list.Add(new CheckoutRecord {
						ID = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(62754)]),
						用户名 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(62762)]),
						密码 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(62772)]),
						商品销售 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62780)]),
						会员管理 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62792)]),
						商品进货 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62804)]),
						商品管理 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62816)]),
						销售明细 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62828)]),
						库存盘点 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62840)]),
						库存变动 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62852)]),
						钱箱管理 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62864)]),
						员工供应商管理 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62876)]),
						基本设置 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62894)]),
						商品属性 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62906)]),
						权限管理 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62918)]),
						数据维护 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62930)]),
						会员等级管理 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62942)]),
						结帐修改应收款 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62958)]),
						选择销售日期 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62976)]),
						促销管理 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(62992)]),
						经营利润统计 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(63004)]),
						销售统计 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(63020)]),
						进货统计 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(63032)]),
						员工业绩统计 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(63044)]),
						会员升级 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(63060)]),
						商品进出明细 = Convert.ToBoolean(sqlCeDataReader[StringTable.P04V6YILE29(63072)])
					});
				}
				// Closes the reader before the list is returned and before the using block
				// disposes the connection it reads from.
				sqlCeDataReader.Close();
				return list;
			}
        }

        /// <summary>
        /// Looks up one record by numeric ID. Only the first row is mapped, and the method returns
        /// null when the query yields nothing, so callers must test the result before use.
        /// </summary>
        internal CheckoutRecord LoadUserById(int i_id)
        {
            // Uses its own stored query text. The column keys below are also separate from those
            // in LoadAllUsers, so a schema change has to be repeated in every reader.
            string sql = StringTable.P04V6YILE29(63088);
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            // The parameter name comes from StringTable and must match the placeholder in the
            // query text, or the value is not bound.
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(63566), i_id));
            using (SqlCeConnection sqlConnection = new SqlCeConnection(databaseManager.GetConnectionString()))
            {
                // Runs the query with the single ID parameter on this method's own connection.
                SqlCeDataReader dr = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, list, sqlConnection);
                // Stays null unless a row is read, and that null is the "not found" result.
                CheckoutRecord item = null;
                // Only one Read() call is made. If the query returns several rows, every row after
                // the first is ignored.
                if (dr.Read())
                {
                    // The mapping is the same as in LoadAllUsers: ID, 用户名 and 密码, then the 23
                    // flags, each read by a column name taken from StringTable.
                    item = new CheckoutRecord()
                    {
                        ID = Convert.ToInt32(dr[StringTable.P04V6YILE29(63576)]),
                        用户名 = Convert.ToString(dr[StringTable.P04V6YILE29(63584)]),
                        密码 = Convert.ToString(dr[StringTable.P04V6YILE29(63594)]),
                        商品销售 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63602)]),
                        会员管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63614)]),
                        商品进货 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63626)]),
                        商品管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63638)]),
                        销售明细 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63650)]),
                        库存盘点 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63662)]),
                        库存变动 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63674)]),
                        钱箱管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63686)]),
                        员工供应商管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63698)]),
                        基本设置 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63716)]),
                        商品属性 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63728)]),
                        权限管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63740)]),
                        数据维护 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63752)]),
                        会员等级管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63764)]),
                        结帐修改应收款 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63780)]),
                        选择销售日期 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63798)]),
                        促销管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63814)]),
                        经营利润统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63826)]),
                        销售统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63842)]),
                        进货统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63854)]),
                        员工业绩统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63866)]),
                        会员升级 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63882)]),
                        商品进出明细 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(63894)])
                    };
                }
                // The reader is closed whether or not a row was found, before the connection is
                // disposed.
                dr.Close();
                return item;
            }
        }
        /// <summary>
        /// Finds a record by the 用户名 value. The first matching row is returned, or null when there
        /// is none. The string is bound as a parameter, so it is never pasted into the SQL text.
        /// </summary>
        internal CheckoutRecord FindUserByName(string i_UserName)
        {
            // A separate stored query, selected by its own key.
            string sql = StringTable.P04V6YILE29(63910);
            List<SqlCeParameter> list= new List<SqlCeParameter>();
            // Passes i_UserName as given. Any trimming or case handling is left to the caller or
            // to the query itself.
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(64392), i_UserName));
            using (SqlCeConnection sqlConnection = new SqlCeConnection(databaseManager.GetConnectionString()))
            {
                // Same helper call as the other readers, with one string parameter.
                SqlCeDataReader dr = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, list, sqlConnection); 
                CheckoutRecord item = null;
                // A single Read(), so at most one record comes back even if several rows share the
                // name.
                if (dr.Read())
                {
                    item = new CheckoutRecord()
                    {
                        ID = Convert.ToInt32(dr[StringTable.P04V6YILE29(64404)]),
                        用户名 = Convert.ToString(dr[StringTable.P04V6YILE29(64412)]),
                        密码 = Convert.ToString(dr[StringTable.P04V6YILE29(64422)]),
                        商品销售 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64430)]),
                        会员管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64442)]),
                        商品进货 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64454)]),
                        商品管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64466)]),
                        销售明细 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64478)]),
                        库存盘点 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64490)]),
                        库存变动 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64502)]),
                        钱箱管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64514)]),
                        员工供应商管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64526)]),
                        基本设置 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64544)]),
                        商品属性 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64556)]),
                        权限管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64568)]),
                        数据维护 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64580)]),
                        会员等级管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64592)]),
                        结帐修改应收款 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64608)]),
                        选择销售日期 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64626)]),
                        促销管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64642)]),
                        经营利润统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64654)]),
                        销售统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64670)]),
                        进货统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64682)]),
                        员工业绩统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64694)]),
                        会员升级 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64710)]),
                        商品进出明细 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(64722)])
                    };
                }
                // Closed before return, as in the other readers.
                dr.Close();
                return item;
            }
        }
        /// <summary>
        /// Binds both the name and password strings and returns the first row the stored query
        /// yields for them, or null. A null result is the only "no match" signal the caller gets.
        /// </summary>
        internal CheckoutRecord FindUserByLogin(string i_UserName, string i_Password)
        {
            // The query text is stored under its own key and determines how the two parameters are
            // compared.
            string sql = StringTable.P04V6YILE29(64738);
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            // The first parameter is bound to the 用户名 argument.
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(65242), i_UserName));
            // The second parameter is bound to the 密码 argument. Both parameter names must match
            // placeholders in the query text.
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(65254), i_Password));
            using (SqlCeConnection sqlConnection = new SqlCeConnection(databaseManager.GetConnectionString()))
            {
                SqlCeDataReader dr = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, list, sqlConnection);
                CheckoutRecord item = null;
                // A null item is returned when no row is read. Otherwise only the first row is
                // mapped.
                if (dr.Read())
                {
                    item = new CheckoutRecord()
                    {
                        ID = Convert.ToInt32(dr[StringTable.P04V6YILE29(65264)]),
                        用户名 = Convert.ToString(dr[StringTable.P04V6YILE29(65272)]),
                        密码 = Convert.ToString(dr[StringTable.P04V6YILE29(65282)]),
                        商品销售 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65290)]),
                        会员管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65302)]),
                        商品进货 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65314)]),
                        商品管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65326)]),
                        销售明细 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65338)]),
                        库存盘点 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65350)]),
                        库存变动 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65362)]),
                        钱箱管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65374)]),
                        员工供应商管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65386)]),
                        基本设置 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65404)]),
                        商品属性 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65416)]),
                        权限管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65428)]),
                        数据维护 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65440)]),
                        会员等级管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65452)]),
                        结帐修改应收款 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65468)]),
                        选择销售日期 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65486)]),
                        促销管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65502)]),
                        经营利润统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65514)]),
                        销售统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65530)]),
                        进货统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65542)]),
                        员工业绩统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65554)]),
                        会员升级 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65570)]),
                        商品进出明细 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(65582)])
                    };
                }
                // The reader is closed before the record, or null, is returned.
                dr.Close();
                return item;
            }
        }
        /// <summary>
        /// Looks up a record using both an ID and a name. It returns the first row the stored query
        /// yields for the pair, or null when it yields none.
        /// </summary>
        internal CheckoutRecord FindUserByIdAndName(int i_id, string i_UserName)
        {
            string sql = StringTable.P04V6YILE29(65598);
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            // The ID and name are bound as two separate parameters under names taken from
            // StringTable.
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(66106), i_id));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(66116), i_UserName));
            // A new connection is used, as in every other method. No transaction spans this call
            // and any write.
            using (SqlCeConnection sqlConnection = new SqlCeConnection(databaseManager.GetConnectionString())) 
            {
                SqlCeDataReader dr = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, list, sqlConnection); 
                CheckoutRecord item = null;
                // Again, only the first row is considered.
                if (dr.Read())
                {
                    item = new CheckoutRecord()
                    {
                        ID = Convert.ToInt32(dr[StringTable.P04V6YILE29(66128)]),
                        用户名 = Convert.ToString(dr[StringTable.P04V6YILE29(66136)]),
                        密码 = Convert.ToString(dr[StringTable.P04V6YILE29(66146)]),
                        商品销售 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66154)]),
                        会员管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66166)]),
                        商品进货 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66178)]),
                        商品管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66190)]),
                        销售明细 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66202)]),
                        库存盘点 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66214)]),
                        库存变动 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66226)]),
                        钱箱管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66238)]),
                        员工供应商管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66250)]),
                        基本设置 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66268)]),
                        商品属性 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66280)]),
                        权限管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66292)]),
                        数据维护 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66304)]),
                        会员等级管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66316)]),
                        结帐修改应收款 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66332)]),
                        选择销售日期 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66350)]),
                        促销管理 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66366)]),
                        经营利润统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66378)]),
                        销售统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66394)]),
                        进货统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66406)]),
                        员工业绩统计 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66418)]),
                        会员升级 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66434)]),
                        商品进出明细 = Convert.ToBoolean(dr[StringTable.P04V6YILE29(66446)])
                    };
                }
                dr.Close();
                return item;
            }
        }
        /// <summary>
        /// Writes a new row from item. Twenty-five values are bound: 用户名, 密码 and the 23 flags.
        /// item.ID is never read, so any ID on the passed record is ignored here.
        /// </summary>
        internal void InsertUser(CheckoutRecord item)
        {
            // The insert text is stored under its own key. Its placeholders must match the 25
            // parameter names bound below.
            string sql = StringTable.P04V6YILE29(66462);
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            // A null 用户名 or 密码 on item is passed straight to SqlCeParameter, and no check is made
            // here.
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67280), item.用户名));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67292), item.密码));
            // The flags are bound as bool values in the same field order that the readers use.
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67302), item.商品销售));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67316), item.会员管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67330), item.商品进货));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67344), item.商品管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67358), item.销售明细));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67372), item.库存盘点));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67386), item.库存变动));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67400), item.钱箱管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67414), item.员工供应商管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67434), item.基本设置));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67448), item.商品属性));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67462), item.权限管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67476), item.数据维护));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67490), item.会员等级管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67508), item.结帐修改应收款));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67528), item.选择销售日期));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67546), item.促销管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67560), item.经营利润统计));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67578), item.销售统计));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67592), item.进货统计));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67606), item.员工业绩统计));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67624), item.会员升级));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(67638), item.商品进出明细));
			// The write runs on a connection that is opened for this call alone and disposed right
			// after it.
			using ( SqlCeConnection sqlConnection = new SqlCeConnection(databaseManager.GetConnectionString()) ) {
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, list, sqlConnection);
			}
        }
        /// <summary>
        /// Overwrites the stored fields of the row identified by i_id with the values from item.
        /// The key comes from the i_id argument, not from item.ID, so the two need not agree.
        /// </summary>
        internal void UpdateUser(int i_id, CheckoutRecord item)
        {
            // The update text is stored under its own key and has 26 placeholders: the 25 field
            // values plus the ID.
            string sql = StringTable.P04V6YILE29(67656);
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68538), item.用户名));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68550), item.密码));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68560), item.商品销售));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68574), item.会员管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68588), item.商品进货));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68602), item.商品管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68616), item.销售明细));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68630), item.库存盘点));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68644), item.库存变动));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68658), item.钱箱管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68672), item.员工供应商管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68692), item.基本设置));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68706), item.商品属性));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68720), item.权限管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68734), item.数据维护));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68748), item.会员等级管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68766), item.结帐修改应收款));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68786), item.选择销售日期));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68804), item.促销管理));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68818), item.经营利润统计));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68836), item.销售统计));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68850), item.进货统计));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68864), item.员工业绩统计));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68882), item.会员升级));
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68896), item.商品进出明细));
            // The ID parameter is added last, after all the field values, and names the row to
            // change.
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(68914), i_id));
			// The helper's return value is not kept, so the caller cannot tell from this method
			// whether any row matched i_id.
			using ( SqlCeConnection sqlConnection = new SqlCeConnection(databaseManager.GetConnectionString()) ) {
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, list, sqlConnection);
			}
        }
        /// <summary>
        /// Removes the row identified by i_id using a single bound parameter.
        /// </summary>
        internal void DeleteUser(int i_id)
        {
            // The delete text is fetched by key from StringTable, like every other statement here.
            string sql = StringTable.P04V6YILE29(68924);
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            // The ID is bound under a name from StringTable that must match the placeholder in the
            // delete text.
            list.Add(new SqlCeParameter(StringTable.P04V6YILE29(69028), i_id));
			// The command runs on its own connection. No result is returned, so deleting an ID
			// that does not exist produces no signal here.
			using ( SqlCeConnection sqlConnection = new SqlCeConnection(databaseManager.GetConnectionString()) ) {
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, list, sqlConnection);
			}
        }
    }
}
