/*
 * Reads and writes rows of the 库存报损原因 table in a SQL Server Compact database, mapping the ID, 原因名称
 * and 性质 columns to and from RefundRecord objects. Each method builds its own SQL text and
 * parameter list, creates a new connection from the connection string given by the shared
 * SqlCeDatabaseManager, and passes both to SqlCeCommandHelper. The connection is disposed in a
 * finally block whether or not the command throws. No other state is kept between calls, so the
 * methods need no particular call order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using Data.Access;
using Data.Connections;
using Refunds;

namespace ReasonData
{
	internal class ReasonRepository
	{
		public ReasonRepository()
		{
			// One manager is created per repository and is used only to supply the connection
			// string on each call.
			this.databaseManager = new SqlCeDatabaseManager();
		}

		internal List<RefundRecord> GetReasons()
		{
			// With no ORDER BY, rows come back in no guaranteed order; an empty table gives an
			// empty list, not null.
			string text = "SELECT * FROM 库存报损原因 ";
			SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
			try
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, new List<SqlCeParameter>(), sqlCeConnection);
				List<RefundRecord> list = new List<RefundRecord>();
				while (sqlCeDataReader.Read())
				{
					// The reader is indexed by column name, so the table's columns must be named
					// exactly ID, 原因名称 and 性质.
					RefundRecord record = new RefundRecord
					{
						ID = Convert.ToInt32(sqlCeDataReader["ID"]),
						原因名称 = Convert.ToString(sqlCeDataReader["原因名称"]),
						性质 = Convert.ToString(sqlCeDataReader["性质"])
					};
					list.Add(record);
				}
				// The reader is closed here, before the connection is disposed in the finally
				// block.
				sqlCeDataReader.Close();
				return list;
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}

		internal void InsertReason(RefundRecord 指定对象)
		{
			// ID is not in the column list, so any ID set on 指定对象 is not written.
			string text = "Insert Into 库存报损原因 (原因名称,性质) VALUES (@原因名称,@性质)";
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter("@原因名称", 指定对象.原因名称));
			list.Add(new SqlCeParameter("@性质", 指定对象.性质));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(text, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}

		internal void UpdateReason(int ID, RefundRecord 指定对象)
		{
			string text = "Update 库存报损原因 Set 原因名称=@原因名称,性质=@性质 WHERE ID=@ID";
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter("@原因名称", 指定对象.原因名称));
			list.Add(new SqlCeParameter("@性质", 指定对象.性质));
			// The row to change is picked by the ID argument, not by 指定对象.ID, so the two may
			// differ.
			list.Add(new SqlCeParameter("@ID", ID));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(text, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}

		internal void DeleteReason(int ID)
		{
			// IN with one parameter matches only that single ID; an ID with no row deletes
			// nothing.
			string text = "DELETE FROM  库存报损原因  WHERE ID IN (@ID);";
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter("@ID", ID));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(text, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}

		internal RefundRecord FindReasonByName(string 原因名称)
		{
			string text = "SELECT *  FROM 库存报损原因  WHERE 原因名称=@原因名称 ";
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter("@原因名称", 原因名称));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
			try
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, sqlCeConnection);
				RefundRecord result = null;
				// Only the first row read is returned, and the query does not fix which row comes
				// first when several share the name; no match returns null.
				if (sqlCeDataReader.Read())
				{
					RefundRecord record = new RefundRecord
					{
						ID = Convert.ToInt32(sqlCeDataReader["ID"]),
						原因名称 = Convert.ToString(sqlCeDataReader["原因名称"]),
						性质 = Convert.ToString(sqlCeDataReader["性质"])
					};
					result = record;
				}
				sqlCeDataReader.Close();
				return result;
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}

		internal RefundRecord LoadReason(int ID, string 原因名称)
		{
			// Finds a different row that already uses the name: if rows 3 and 7 are both named X,
			// LoadReason(3, "X") returns row 7, and if only row 3 is named X it returns null.
			string text = "SELECT *  FROM 库存报损原因  WHERE 原因名称=@原因名称 AND ID<>@ID";
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter("@原因名称", 原因名称));
			list.Add(new SqlCeParameter("@ID", ID));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
			try
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, sqlCeConnection);
				RefundRecord result = null;
				if (sqlCeDataReader.Read())
				{
					RefundRecord record = new RefundRecord
					{
						ID = Convert.ToInt32(sqlCeDataReader["ID"]),
						原因名称 = Convert.ToString(sqlCeDataReader["原因名称"]),
						性质 = Convert.ToString(sqlCeDataReader["性质"])
					};
					result = record;
				}
				sqlCeDataReader.Close();
				return result;
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}

		private SqlCeDatabaseManager databaseManager;
	}
}
