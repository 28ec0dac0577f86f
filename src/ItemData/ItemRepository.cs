/*
 * Reads and writes Partner records in a SQL Server Compact database. Each method opens its own
 * connection from the connection string that the 设置 manager supplies, and disposes it before
 * returning. Command text and column and parameter names are fetched from StringTable.P04V6YILE29
 * by numeric key. Queries run through SqlCeCommandHelper.ExecuteReaderOnConnection and are mapped
 * field by field into Partner objects holding ID, 编号 and 名称. Writes run through
 * ExecuteNonQueryOnConnection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Runtime.CompilerServices;
using App.Partners;
using Data.Access;
using Data.Connections;
using Localization;

namespace ItemData
{
	internal class ItemRepository
	{
		/// <summary>
		/// Created in the constructor. Every method asks it for a connection string, so it must be
		/// set before any query runs.
		/// </summary>
		private SqlCeDatabaseManager 设置;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<Partner> GetAllItems()
		{
			string cmdText = StringTable.P04V6YILE29(141444);
			using (SqlCeConnection connection = new SqlCeConnection(设置.GetConnectionString()))
			{
				// The reader is closed explicitly below. The using block disposes the connection
				// even if a Convert call throws on a bad column value.
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(cmdText, new List<SqlCeParameter>(), connection);
				List<Partner> list = new List<Partner>();
				while (sqlCeDataReader.Read())
				{
					// Each row becomes one Partner. Convert.ToInt32 on a DBNull ID throws, while
					// Convert.ToString turns DBNull into an empty string.
					Partner item = new Partner
					{
						ID = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(141554)]),
						编号 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(141562)]),
						名称 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(141570)])
					};
					list.Add(item);
				}
				sqlCeDataReader.Close();
				// An empty result set gives an empty list, not null.
				return list;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Partner FindItemByCode(string 名称)
		{
			string commandText = StringTable.P04V6YILE29(141578);
			List<SqlCeParameter> sqlParams = new List<SqlCeParameter>
			{
				new SqlCeParameter(StringTable.P04V6YILE29(141742), 名称)
			};
			SqlCeConnection sqlCeConnection = new SqlCeConnection(设置.GetConnectionString());
			try
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(commandText, sqlParams, sqlCeConnection);
				// Only the first returned row is mapped and any further rows are ignored. If no
				// row comes back the result is null, so callers must check for null.
				Partner result = ((!sqlCeDataReader.Read()) ? null : new Partner
				{
					ID = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(141752)]),
					编号 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(141760)]),
					名称 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(141768)])
				});
				sqlCeDataReader.Close();
				return result;
			}
			finally
			{
				// The connection is disposed whether the query succeeds or throws, as a using
				// block would do.
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Partner FindItemByName(string 名称)
		{
			string commandText = StringTable.P04V6YILE29(141776);
			List<SqlCeParameter> sqlParams = new List<SqlCeParameter>
			{
				new SqlCeParameter(StringTable.P04V6YILE29(141940), 名称)
			};
			SqlCeConnection sqlCeConnection = new SqlCeConnection(设置.GetConnectionString());
			try
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(commandText, sqlParams, sqlCeConnection);
				// Same mapping as FindItemByCode: the first row only, or null when nothing
				// matches.
				Partner result = ((!sqlCeDataReader.Read()) ? null : new Partner
				{
					ID = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(141950)]),
					编号 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(141958)]),
					名称 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(141966)])
				});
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsCodeInUse(int 编号, string 名称)
		{
			string cmdText = StringTable.P04V6YILE29(141974);
			List<SqlCeParameter> list = new List<SqlCeParameter>
			{
				new SqlCeParameter(StringTable.P04V6YILE29(142162), 编号)
			};
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(142172), 名称));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(设置.GetConnectionString());
			try
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(cmdText, list, sqlCeConnection);
				// The result is just whether the query returned at least one row. No column value
				// is read.
				bool result = sqlCeDataReader.Read();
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void InsertItem(Partner fModel)
		{
			string commandText = StringTable.P04V6YILE29(142182);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			// Only 编号 and 名称 are sent. The ID of fModel is not passed to this command.
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(142318), fModel.编号));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(142328), fModel.名称));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(设置.GetConnectionString());
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(commandText, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateItem(Partner fModel)
		{
			// When this StringTable check returns false, the update is skipped silently. No
			// exception or return value tells the caller that nothing was written.
			if (!StringTable.EKBV6bsmKGk(1120))
			{
				return;
			}
			string cmdText = StringTable.P04V6YILE29(142338);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(142510), fModel.编号));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(142520), fModel.名称));
			// Unlike InsertItem, the ID is sent as well, alongside the 编号 and 名称 values.
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(142530), fModel.ID));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(设置.GetConnectionString());
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(cmdText, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DeleteItem(Partner fModel)
		{
			// Only fModel.ID is passed to the command, so the other fields of the Partner have no
			// effect here.
			string commandText = StringTable.P04V6YILE29(142540);
			List<SqlCeParameter> list = new List<SqlCeParameter>
			{
				new SqlCeParameter(StringTable.P04V6YILE29(142648), fModel.ID)
			};
			SqlCeConnection sqlCeConnection = new SqlCeConnection(设置.GetConnectionString());
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(commandText, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ItemRepository()
		{
			// Each repository gets its own manager instance, which all its methods share.
			设置 = new SqlCeDatabaseManager();
		}
	}
}
