/*
 * Reads and writes purchase receipt rows in a SQL Server Compact database and maps each row onto a
 * PurchaseRecord. Every SQL text, parameter name and column name is fetched at call time from
 * StringTable.P04V6YILE29 by an integer key, so the SQL itself is not visible here. The read
 * methods and the non-transactional writes each build a fresh SqlCeConnection from the string
 * databaseManager returns and dispose it when the call ends. The two InTransaction methods run on
 * a SqlCeTransaction supplied by the caller instead. The static helpers at the end each do one
 * reader, conversion or field operation on object-typed arguments.
 */
using System.Collections.Generic;
using DocumentModel;
using System.Runtime.CompilerServices;
using Data.Connections;
using System.Data.SqlServerCe;
using Data.Access;
using Localization;
using Startup2;
using System;
namespace Purchasing.Receipts
{
	internal partial class ReceiptRepository
	{
		/// <summary>
		/// The only source of connection strings. It is created once per repository, while each
		/// call builds its own connection from the string it returns.
		/// </summary>
		private SqlCeDatabaseManager databaseManager;

		/// <summary>
		/// InitializeStorage runs before databaseManager is assigned, so whatever StartupHelper
		/// does there has finished before any connection string can be requested.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReceiptRepository()
		{
			InitializeStorage();
			databaseManager = new SqlCeDatabaseManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<PurchaseRecord> GetAllReceipts()
		{
			// Each reader method looks up the eight column names under its own set of keys, so a
			// renamed column has to be updated in every reader's block.
			string strSql = StringTable.P04V6YILE29(126590);
			using (SqlCeConnection conn = new SqlCeConnection(this.databaseManager.GetConnectionString()))
			{
				// The parameter list is empty because this query binds nothing. The reader runs on
				// conn, so it must be consumed before the using block disposes the connection.
				SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(strSql, new List<SqlCeParameter>(), conn);
				List<PurchaseRecord> ret = new List<PurchaseRecord>();
				// Each row becomes a new PurchaseRecord. Convert.ToInt32, ToDateTime, ToSingle and
				// ToBoolean throw on a DBNull value, so a null in ID, 日期, 数量, 本单金额 or 审核 aborts
				// the whole read. 备注 is not read, so it keeps whatever value PurchaseRecord gives
				// it.
				while (reader.Read())
				{
					PurchaseRecord temp;
					{
						PurchaseRecord TEMPVARIABLE = new PurchaseRecord();
						TEMPVARIABLE.ID = Convert.ToInt32(reader[StringTable.P04V6YILE29(126744)]);
						TEMPVARIABLE.单号 = Convert.ToString(reader[StringTable.P04V6YILE29(126752)]);
						TEMPVARIABLE.日期 = Convert.ToDateTime(reader[StringTable.P04V6YILE29(126760)]);
						TEMPVARIABLE.操作员 = Convert.ToString(reader[StringTable.P04V6YILE29(126768)]);
						TEMPVARIABLE.数量 = Convert.ToInt32(reader[StringTable.P04V6YILE29(126778)]);
						// 本单金额 is held as a float, which keeps about seven significant digits. For
						// example, 123456.78 read this way becomes 123456.78125.
						TEMPVARIABLE.本单金额 = Convert.ToSingle(reader[StringTable.P04V6YILE29(126786)]);
						TEMPVARIABLE.供应商 = Convert.ToString(reader[StringTable.P04V6YILE29(126798)]);
						TEMPVARIABLE.审核 = Convert.ToBoolean(reader[StringTable.P04V6YILE29(126808)]);
						temp = TEMPVARIABLE;
					}
					ret.Add(temp);
				}

				// The reader is closed before the using block disposes the connection. If a
				// conversion above throws, the close is skipped, but the connection is still
				// disposed.
				reader.Close();
				return ret;
			}
		}

		/// <summary>
		/// Returns the first row produced by the keyed query for djh, or null when no row comes
		/// back. Any further rows are not read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PurchaseRecord GetReceiptByNumber(string djh)
		{
			string sql = StringTable.P04V6YILE29(126816);
			List<SqlCeParameter> pm = null;
			using (SqlCeConnection conn = new SqlCeConnection(this.databaseManager.GetConnectionString()))
			{
				pm = new List<SqlCeParameter>();
				// djh is bound as a parameter value rather than joined into the SQL text.
				pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(127024), djh));
				SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, pm, conn);
				PurchaseRecord temp = null;
				if (reader.Read())
				{
					PurchaseRecord rv = new PurchaseRecord();
					rv.ID = Convert.ToInt32(reader[StringTable.P04V6YILE29(127034)]);
					rv.单号 = Convert.ToString(reader[StringTable.P04V6YILE29(127042)]);
					rv.日期 = Convert.ToDateTime(reader[StringTable.P04V6YILE29(127050)]);
					rv.操作员 = Convert.ToString(reader[StringTable.P04V6YILE29(127058)]);
					rv.数量 = Convert.ToInt32(reader[StringTable.P04V6YILE29(127068)]);
					rv.本单金额 = Convert.ToSingle(reader[StringTable.P04V6YILE29(127076)]);
					rv.供应商 = Convert.ToString(reader[StringTable.P04V6YILE29(127088)]);
					rv.审核 = Convert.ToBoolean(reader[StringTable.P04V6YILE29(127098)]);
					temp = rv;
				}

				reader.Close();
				return temp;
			}
		}

		/// <summary>
		/// Both dates are bound as parameters. Which column they filter, and whether the bounds are
		/// inclusive, is decided by the keyed query text. Each row maps exactly as in
		/// GetAllReceipts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<PurchaseRecord> GetReceiptsBetween(DateTime begin_date, DateTime end_date)
		{
			string strSql = StringTable.P04V6YILE29(127106);
			List<SqlCeParameter> p = new List<SqlCeParameter>();
			p.Add(new SqlCeParameter(StringTable.P04V6YILE29(127352), begin_date));
			p.Add(new SqlCeParameter(StringTable.P04V6YILE29(127366), end_date));
			using (SqlCeConnection conn = new SqlCeConnection(this.databaseManager.GetConnectionString()))
			{
				SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(strSql, p, conn);
				List<PurchaseRecord> ret = new List<PurchaseRecord>();
				while (reader.Read())
				{
					PurchaseRecord temp = new PurchaseRecord();
					temp.ID = Convert.ToInt32(reader[StringTable.P04V6YILE29(127380)]);
					temp.单号 = Convert.ToString(reader[StringTable.P04V6YILE29(127388)]);
					temp.日期 = Convert.ToDateTime(reader[StringTable.P04V6YILE29(127396)]);
					temp.操作员 = Convert.ToString(reader[StringTable.P04V6YILE29(127404)]);
					temp.数量 = Convert.ToInt32(reader[StringTable.P04V6YILE29(127414)]);
					temp.本单金额 = Convert.ToSingle(reader[StringTable.P04V6YILE29(127422)]);
					temp.供应商 = Convert.ToString(reader[StringTable.P04V6YILE29(127434)]);
					temp.审核 = Convert.ToBoolean(reader[StringTable.P04V6YILE29(127444)]);
					ret.Add(temp);
				}

				reader.Close();
				return ret;
			}
		}

		/// <summary>
		/// Binds the audited flag ahead of the two dates. Each row maps exactly as in
		/// GetReceiptsBetween.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<PurchaseRecord> GetReceiptsByAuditAndDates(bool audited, DateTime begin_date, DateTime end_date)
		{
			string strSql = StringTable.P04V6YILE29(127452);
			List<SqlCeParameter> p = new List<SqlCeParameter>();
			p.Add(new SqlCeParameter(StringTable.P04V6YILE29(127728), audited));
			p.Add(new SqlCeParameter(StringTable.P04V6YILE29(127738), begin_date));
			p.Add(new SqlCeParameter(StringTable.P04V6YILE29(127752), end_date));
			using (SqlCeConnection conn = new SqlCeConnection(this.databaseManager.GetConnectionString()))
			{
				SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(strSql, p, conn);
				List<PurchaseRecord> ret = new List<PurchaseRecord>();
				while (reader.Read())
				{
					PurchaseRecord temp = new PurchaseRecord();
					temp.ID = Convert.ToInt32(reader[StringTable.P04V6YILE29(127766)]);
					temp.单号 = Convert.ToString(reader[StringTable.P04V6YILE29(127774)]);
					temp.日期 = Convert.ToDateTime(reader[StringTable.P04V6YILE29(127782)]);
					temp.操作员 = Convert.ToString(reader[StringTable.P04V6YILE29(127790)]);
					temp.数量 = Convert.ToInt32(reader[StringTable.P04V6YILE29(127800)]);
					temp.本单金额 = Convert.ToSingle(reader[StringTable.P04V6YILE29(127808)]);
					temp.供应商 = Convert.ToString(reader[StringTable.P04V6YILE29(127820)]);
					temp.审核 = Convert.ToBoolean(reader[StringTable.P04V6YILE29(127830)]);
					ret.Add(temp);
				}

				reader.Close();
				return ret;
			}
		}

		/// <summary>
		/// Binds eight fields, including 备注 but not ID. entity must not be null, because every
		/// field is read before the connection is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SaveReceipt(PurchaseRecord entity)
		{
			string sql = StringTable.P04V6YILE29(127838);
			List<SqlCeParameter> pm = new List<SqlCeParameter>();
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128072), entity.单号));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128082), entity.日期));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128092), entity.操作员));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128104), entity.数量));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128114), entity.本单金额));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128128), entity.供应商));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128140), entity.审核));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128150), entity.备注));

			using (SqlCeConnection conn = new SqlCeConnection(this.databaseManager.GetConnectionString()))
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, pm, conn);
			}
		}

		/// <summary>
		/// Binds the same parameters as SaveReceipt but executes on tran, so no connection is
		/// created here. The write becomes permanent only when the caller commits tran.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SaveReceiptInTransaction(PurchaseRecord entity, SqlCeTransaction tran)
		{
			string sql = StringTable.P04V6YILE29(128160);
			List<SqlCeParameter> pm = new List<SqlCeParameter>();
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128394), entity.单号));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128404), entity.日期));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128414), entity.操作员));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128426), entity.数量));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128436), entity.本单金额));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128450), entity.供应商));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128462), entity.审核));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128472), entity.备注));
			SqlCeCommandHelper.ExecuteNonQueryInTransaction(sql, pm, tran);
		}

		/// <summary>
		/// Sends every field of entity, including ones the caller did not change, and binds ID as a
		/// ninth parameter after them. A partly filled entity therefore sends its default values
		/// along with the changed ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateReceipt(int ID, PurchaseRecord entity)
		{
			string sql = StringTable.P04V6YILE29(128482);
			List<SqlCeParameter> pm = new List<SqlCeParameter>();
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128756), entity.单号));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128766), entity.日期));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128776), entity.操作员));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128788), entity.数量));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128798), entity.本单金额));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128812), entity.供应商));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128824), entity.审核));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128834), entity.备注));
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128844), ID));
			using (SqlCeConnection conn = new SqlCeConnection(this.databaseManager.GetConnectionString()))
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, pm, conn);
			}
		}

		/// <summary>
		/// Runs the keyed statement with djh as its only parameter on a fresh connection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DeleteReceipt(string djh)
		{
			string sql = StringTable.P04V6YILE29(128856);
			List<SqlCeParameter> pm = new List<SqlCeParameter>();
			pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(128962), djh));
			using (SqlCeConnection conn = new SqlCeConnection(this.databaseManager.GetConnectionString()))
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, pm, conn);
			}
		}

		/// <summary>
		/// Uses tran's connection, so this and SaveReceiptInTransaction can run under one
		/// transaction and commit or roll back together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DeleteReceiptInTransaction(string djh, SqlCeTransaction tran)
		{
			string sql = StringTable.P04V6YILE29(128972);
			List<SqlCeParameter> pm;
			{
				pm = new List<SqlCeParameter>();
				pm.Add(new SqlCeParameter(StringTable.P04V6YILE29(129078), djh));
			}

			SqlCeCommandHelper.ExecuteNonQueryInTransaction(sql, pm, tran);
		}

		/// <summary>
		/// Each static helper below casts its object arguments first. A wrong type throws
		/// InvalidCastException before anything else happens, and a null target throws when its
		/// member is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConnectionString(object P_0)
		{
			return ((SqlCeDatabaseManager)P_0).GetConnectionString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadRow(object P_0)
		{
			return ((System.Data.Common.DbDataReader)P_0).Read();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnValue(object P_0, object P_1)
		{
			// Looks up a column by name. P_1 must be a string, and a name the reader does not have
			// makes the indexer throw.
			return ((System.Data.Common.DbDataReader)P_0)[(string)P_1];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ConvertToInt(object P_0)
		{
			return System.Convert.ToInt32(P_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetId(object P_0, int P_1)
		{
			((PurchaseRecord)P_0).ID = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToString(object P_0)
		{
			return System.Convert.ToString(P_0);
		}

		/// <summary>
		/// P_1 is cast to string, so null is stored as null, but any other non-string value throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrderNo(object P_0, object P_1)
		{
			((PurchaseRecord)P_0).单号 = (string)P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.DateTime ConvertToDateTime(object P_0)
		{
			return System.Convert.ToDateTime(P_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDate(object P_0, System.DateTime P_1)
		{
			((PurchaseRecord)P_0).日期 = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOperator(object P_0, object P_1)
		{
			((PurchaseRecord)P_0).操作员 = (string)P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetQuantity(object P_0, int P_1)
		{
			((PurchaseRecord)P_0).数量 = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ConvertToFloat(object P_0)
		{
			return System.Convert.ToSingle(P_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTotalAmount(object P_0, float P_1)
		{
			((PurchaseRecord)P_0).本单金额 = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSupplier(object P_0, object P_1)
		{
			((PurchaseRecord)P_0).供应商 = (string)P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ConvertToBool(object P_0)
		{
			return System.Convert.ToBoolean(P_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAudited(object P_0, bool P_1)
		{
			((PurchaseRecord)P_0).审核 = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseReader(object P_0)
		{
			((System.Data.Common.DbDataReader)P_0).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// The getters return PurchaseRecord fields, with the string-valued ones typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOrderNo(object P_0)
		{
			return ((PurchaseRecord)P_0).单号;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.DateTime GetDate(object P_0)
		{
			return ((PurchaseRecord)P_0).日期;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOperator(object P_0)
		{
			return ((PurchaseRecord)P_0).操作员;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetQuantity(object P_0)
		{
			return ((PurchaseRecord)P_0).数量;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float GetTotalAmount(object P_0)
		{
			return ((PurchaseRecord)P_0).本单金额;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSupplier(object P_0)
		{
			return ((PurchaseRecord)P_0).供应商;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetAudited(object P_0)
		{
			return ((PurchaseRecord)P_0).审核;
		}

		/// <summary>
		/// 備注 has a getter here but no setter, matching the read methods, which never fill it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRemark(object P_0)
		{
			return ((PurchaseRecord)P_0).备注;
		}

		/// <summary>
		/// The cast to IDisposable lets a null argument through, and the Dispose call on it then
		/// throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object P_0)
		{
			((System.IDisposable)P_0).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStorage()
		{
			// Called by the constructor before databaseManager exists.
			StartupHelper.t5eYH85z25HFt();
		}
	}
}
