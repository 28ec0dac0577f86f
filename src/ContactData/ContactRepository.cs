/*
 * Reads and writes supplier rows in a SQL Server Compact database. Each method looks up its SQL
 * text and its parameter and column names in Localization.StringTable by numeric index. It then
 * opens a fresh SqlCeConnection from the connection string of the manager built in the constructor
 * and hands the SQL, a parameter list and that connection to Data.Access.SqlCeCommandHelper. The
 * read methods map result rows into SupplierModels.Supplier objects; the write methods return
 * nothing and report no row counts.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace ContactData
{
    class ContactRepository
    {
        /// <summary>
        /// Set only by the constructor in this class. It is declared as object, so every method
        /// casts it back to SqlCeDatabaseManager before asking for a connection string.
        /// </summary>
        object dbManager;
		
        	/// <summary>
        	/// Builds one Supplier per row the reader yields and returns them in reader order. No
        	/// rows gives an empty list, not null.
        	/// </summary>
        	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal List<SupplierModels.Supplier> GetAll()
        {
            string sql = Localization.StringTable.P04V6YILE29(36592);

			// The using block disposes the connection even if the query or a conversion throws.
			// Because of that, all rows must be consumed inside the block.
			using (var conn = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)dbManager).GetConnectionString()))
			{
				// The parameter list is empty but not null, since this SQL takes no arguments from
				// the caller.
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(sql, new List<SqlCeParameter>(), conn);
				var list = new List<SupplierModels.Supplier> ();
				while (reader.Read())
				{
					// Convert.ToString turns a DBNull column into an empty string, so text fields
					// are never null here. Convert.ToInt32 throws InvalidCastException on DBNull,
					// so a row without an ID value aborts the whole call.
					var item = new SupplierModels.Supplier
					{
						ID = Convert.ToInt32(reader[Localization.StringTable.P04V6YILE29(36722)]),
						名称 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(36730)]),
						联系人 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(36738)]),
						电话 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(36748)]),
						地址 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(36756)]),
						备注 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(36764)])
					};
					list.Add(item);
				}
				// The reader is closed before the connection is disposed. Returning inside the
				// using still runs that disposal after the list is built.
				reader.Close();
				return list;
			}
        }

		
			/// <summary>
			/// Returns a Supplier built from the first row only, or null when the query yields no
			/// row. If several rows come back, the extras are ignored.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]			internal SupplierModels.Supplier GetById(int id)
        {
            string sql = Localization.StringTable.P04V6YILE29(36772);
			List<SqlCeParameter> pars = new List<SqlCeParameter>();
			// The id is passed as a SqlCeParameter, not spliced into the SQL text.
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(36954), id));

			using (var conn = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)dbManager).GetConnectionString()))
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(sql, pars, conn);
				SupplierModels.Supplier item = null;
				// A single Read call decides between a mapped item and the null initialised above.
				if (reader.Read())
				{
					item = new SupplierModels.Supplier
					{
						ID = Convert.ToInt32(reader[Localization.StringTable.P04V6YILE29(36964)]),
						名称 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(36972)]),
						联系人 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(36980)]),
						电话 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(36990)]),
						地址 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(36998)]),
						备注 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37006)])
					};
				}
				reader.Close();
				return item;
			}
        }

		
			/// <summary>
			/// Same first-row-or-null pattern as GetById, keyed by the 名称 string. That string is
			/// sent as a parameter value.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]			internal SupplierModels.Supplier GetByName(string 名称)
        {
            string sql = Localization.StringTable.P04V6YILE29(37014);
			List<SqlCeParameter> pars = new List<SqlCeParameter>();
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37196), 名称));

			using (var conn = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)dbManager).GetConnectionString()))
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(sql, pars, conn);
				SupplierModels.Supplier item = null;
				if (reader.Read())
				{
					item = new SupplierModels.Supplier
					{
						ID = Convert.ToInt32(reader[Localization.StringTable.P04V6YILE29(37206)]),
						名称 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37214)]),
						联系人 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37222)]),
						电话 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37232)]),
						地址 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37240)]),
						备注 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37248)])
					};
				}
				reader.Close();
				return item;
			}
        }

		
			/// <summary>
			/// Sends two parameters, 不等于的ID and 名称, and returns the first matching row as a
			/// Supplier, or null when none matches. The matching rule lives in the SQL text from
			/// the string table.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]			internal SupplierModels.Supplier FindByIdAndName(int 不等于的ID, string 名称)
        {
            string sql = Localization.StringTable.P04V6YILE29(37256);
			List<SqlCeParameter> pars = new List<SqlCeParameter>();
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37428), 不等于的ID));
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37438), 名称));

			using (var conn = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)dbManager).GetConnectionString()))
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(sql, pars, conn);
				SupplierModels.Supplier item = null;
				if (reader.Read())
				{
					item = new SupplierModels.Supplier
					{
						ID = Convert.ToInt32(reader[Localization.StringTable.P04V6YILE29(37448)]),
						名称 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37456)]),
						联系人 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37464)]),
						电话 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37474)]),
						地址 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37482)]),
						备注 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(37490)])
					};
				}
				reader.Close();
				return item;
			}
        }

		
			/// <summary>
			/// Passes five fields of 项 as parameters; 项.ID is never read. A null 项 throws
			/// NullReferenceException while the parameters are built, before any connection is
			/// created.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]			internal void Save(SupplierModels.Supplier 项)
        {
            string sql = Localization.StringTable.P04V6YILE29(37498);
			List<SqlCeParameter> pars = new List<SqlCeParameter>();
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37678), 项.名称));
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37688), 项.联系人));
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37700), 项.电话));
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37710), 项.地址));
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37720), 项.备注));

			using (var conn = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)dbManager).GetConnectionString()))
			{
				// The helper's result is discarded, so callers cannot tell from this method how
				// many rows were affected.
				Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, pars, conn);
			}
        }

		
			/// <summary>
			/// The key comes from 主ID, not from 子项.ID, which this method never reads. For example,
			/// Update(5, s) sends s's five text fields together with 5 as the last parameter.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]			internal void Update(int 主ID, SupplierModels.Supplier 子项)
        {
            string sql = Localization.StringTable.P04V6YILE29(37730);
			List<SqlCeParameter> pars = new List<SqlCeParameter>();
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37946), 子项.名称));
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37956), 子项.联系人));
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37968), 子项.电话));
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37978), 子项.地址));
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37988), 子项.备注));
			// The key parameter is added after the five field parameters.
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(37998), 主ID));

			using (var conn = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)dbManager).GetConnectionString()))
			{
				Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, pars, conn);
			}
        }

		
			/// <summary>
			/// Sends only the id and ignores the helper's result, so deleting an id with no row
			/// gives no signal to the caller.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]			internal void Delete(int id)
        {
            string sql = Localization.StringTable.P04V6YILE29(38008);
			List<SqlCeParameter> pars = new List<SqlCeParameter>();
			pars.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(38114), id));

			using (var conn = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)dbManager).GetConnectionString()))
			{
				Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, pars, conn);
			}
        }

		
			/// <summary>
			/// Creates one SqlCeDatabaseManager per repository instance. Every method relies on
			/// this field being set and opens its own short-lived connection through it, so no
			/// connection is shared between calls.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]			public ContactRepository()
        {
            dbManager = new Data.Connections.SqlCeDatabaseManager();
        }
    }
}
