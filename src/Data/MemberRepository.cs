/*
 * Reads and writes member rows in a SQL Server Compact database and maps each row to a
 * MemberRecord. Each query or command method except UpdateMemberInTransaction builds a fresh
 * SqlCeConnection from the connection string of databaseManager, passes SQL text and a
 * SqlCeParameter list to SqlCeCommandHelper, and disposes the connection when the call ends, so no
 * connection is shared between calls. SQL text, parameter names and column names all come from
 * StringTable.P04V6YILE29 by integer key. The two DateTime fields 办卡日期 and 最后消费日期 are read only
 * when their column is not DBNull, and on writes DateTime.MinValue is sent as DBNull. The static
 * helpers at the end wrap single casts, Convert calls and field accesses that several methods
 * reuse.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Runtime.CompilerServices;
using Data.Access;
using Data.Connections;
using Localization;
using Membership;
namespace Data
{
	internal partial class MemberRepository
	{
		/// <summary>
		/// Created once in the constructor and used only for its connection string;
		/// UpdateMemberInTransaction never touches it.
		/// </summary>
		private SqlCeDatabaseManager databaseManager;

		/// <summary>
		/// RunStartupTask is static and runs before databaseManager is assigned, so the field is
		/// still null while it executes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MemberRepository()
		{
			RunStartupTask();
			this.databaseManager = new SqlCeDatabaseManager();
		}

		/// <summary>
		/// Returns one MemberRecord per row the query yields, in reader order; no rows gives an
		/// empty list, never null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<MemberRecord> GetAllMembers()
		{
			string text = StringTable.P04V6YILE29(80988);
			List<MemberRecord> result;
			// The using block disposes the connection even when a conversion below throws partway
			// through the rows.
			using (SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString()))
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, new List<SqlCeParameter>(), sqlCeConnection);
				List<MemberRecord> list = new List<MemberRecord>();
				while (sqlCeDataReader.Read())
				{
					MemberRecord memberRecord = new MemberRecord();
					// Only the two date columns are checked for DBNull; Convert.ToInt32 and
					// Convert.ToSingle throw InvalidCastException on DBNull, so the id, 消费金额 and
					// 积分 columns must hold values for every row.
					memberRecord.MemberId = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(81158)]);
					// Convert.ToString turns DBNull into String.Empty rather than null, so text
					// fields never come back null from a NULL column.
					memberRecord.卡号 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81166)]);
					memberRecord.姓名 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81174)]);
					memberRecord.等级 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81182)]);
					memberRecord.消费金额 = Convert.ToSingle(sqlCeDataReader[StringTable.P04V6YILE29(81190)]);
					memberRecord.积分 = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(81202)]);
					memberRecord.电话 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81210)]);
					memberRecord.生日 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81218)]);
					// The null check and the read use separate StringTable keys; when the column
					// is NULL, 办卡日期 keeps whatever value the new MemberRecord starts with.
					if (!(sqlCeDataReader[StringTable.P04V6YILE29(81226)] == DBNull.Value))
					{
						memberRecord.办卡日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.P04V6YILE29(81238)]);
					}
					if (!(sqlCeDataReader[StringTable.P04V6YILE29(81250)] == DBNull.Value))
					{
						memberRecord.最后消费日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.P04V6YILE29(81266)]);
					}
					memberRecord.备注 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81282)]);
					list.Add(memberRecord);
				}
				// The reader is closed inside the using block, before the connection it reads from
				// is disposed.
				sqlCeDataReader.Close();
				result = list;
			}
			return result;
		}

		/// <summary>
		/// Runs a single parameterised query with value bound unchanged, then maps rows exactly as
		/// GetAllMembers does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<MemberRecord> FindMembers(string value)
		{
			string text = StringTable.P04V6YILE29(81290);
			List<SqlCeParameter> list = new List<SqlCeParameter>
			{
				new SqlCeParameter(StringTable.P04V6YILE29(81514), value)
			};
			List<MemberRecord> result;
			using (SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString()))
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, sqlCeConnection);
				List<MemberRecord> list2 = new List<MemberRecord>();
				while (sqlCeDataReader.Read())
				{
					MemberRecord memberRecord = new MemberRecord();
					memberRecord.MemberId = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(81524)]);
					memberRecord.卡号 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81532)]);
					memberRecord.姓名 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81540)]);
					memberRecord.等级 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81548)]);
					memberRecord.消费金额 = Convert.ToSingle(sqlCeDataReader[StringTable.P04V6YILE29(81556)]);
					memberRecord.积分 = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(81568)]);
					memberRecord.电话 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81576)]);
					memberRecord.生日 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81584)]);
					if (!(sqlCeDataReader[StringTable.P04V6YILE29(81592)] == DBNull.Value))
					{
						memberRecord.办卡日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.P04V6YILE29(81604)]);
					}
					if (!(sqlCeDataReader[StringTable.P04V6YILE29(81616)] == DBNull.Value))
					{
						memberRecord.最后消费日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.P04V6YILE29(81632)]);
					}
					memberRecord.备注 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(81648)]);
					list2.Add(memberRecord);
				}
				sqlCeDataReader.Close();
				result = list2;
			}
			return result;
		}

		/// <summary>
		/// Returns the single scalar the query yields as a float, or 0 when it is DBNull.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float GetTotalAmount()
		{
			string text = StringTable.P04V6YILE29(81656);
			object obj;
			// Opened through the static GetConnectionString wrapper; the try/finally below does
			// the same job as a using block.
			SqlCeConnection sqlCeConnection = new SqlCeConnection((string)GetConnectionString(this.databaseManager));
			try
			{
				obj = SqlCeCommandHelper.ExecuteScalarOnConnection(text, new List<SqlCeParameter>(), sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					DisposeObject(sqlCeConnection);
				}
			}
			// The conversion happens after the connection is disposed, which works because obj is
			// already a materialised value. A null obj is not DBNull and reaches ToFloat, where
			// Convert.ToSingle(null) also yields 0, so both null and DBNull give 0f.
			if (!(obj == DBNull.Value))
			{
				return ToFloat(obj);
			}
			return 0f;
		}

		/// <summary>
		/// Returns the first matching row only, or null when the query yields none; any further
		/// rows are ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MemberRecord GetMemberByCardNo(string cardNo)
		{
			string text = StringTable.P04V6YILE29(81762);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(81986), cardNo));
			using (SqlCeConnection sqlCeConnection = new SqlCeConnection((string)GetConnectionString(this.databaseManager)))
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, sqlCeConnection);
				MemberRecord result;
				// A single Read call means at most one row is mapped, even if several members
				// share the card number.
				if (sqlCeDataReader.Read())
				{
					MemberRecord memberRecord = new MemberRecord();
					memberRecord.MemberId = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(81996)]);
					memberRecord.卡号 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82004)]);
					memberRecord.姓名 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82012)]);
					memberRecord.等级 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82020)]);
					memberRecord.消费金额 = Convert.ToSingle(sqlCeDataReader[StringTable.P04V6YILE29(82028)]);
					memberRecord.积分 = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(82040)]);
					memberRecord.电话 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82048)]);
					memberRecord.生日 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82056)]);
					if (!(sqlCeDataReader[StringTable.P04V6YILE29(82064)] == DBNull.Value))
					{
						memberRecord.办卡日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.P04V6YILE29(82076)]);
					}
					if (!(sqlCeDataReader[StringTable.P04V6YILE29(82088)] == DBNull.Value))
					{
						memberRecord.最后消费日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.P04V6YILE29(82104)]);
					}
					memberRecord.备注 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82120)]);
					result = memberRecord;
				}
				else
				{
					result = null;
				}
				// Reached on both branches, so the reader is closed whether or not a row was
				// found.
				sqlCeDataReader.Close();
				return result;
			}
		}

		/// <summary>
		/// Binds the same keyword into three parameters, each built by string.Format with its own
		/// format string from StringTable; keyword is passed as a format argument, so braces inside
		/// it are copied literally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<MemberRecord> SearchMembers(string keyword)
		{
			string text = StringTable.P04V6YILE29(82128);
			List<SqlCeParameter> list = new List<SqlCeParameter>
			{
				new SqlCeParameter(StringTable.P04V6YILE29(82426), string.Format(StringTable.P04V6YILE29(82436), keyword)),
				new SqlCeParameter(StringTable.P04V6YILE29(82450), string.Format(StringTable.P04V6YILE29(82460), keyword)),
				new SqlCeParameter(StringTable.P04V6YILE29(82474), string.Format(StringTable.P04V6YILE29(82484), keyword))
			};
			List<MemberRecord> result;
			using (SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString()))
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, sqlCeConnection);
				List<MemberRecord> list2 = new List<MemberRecord>();
				while (sqlCeDataReader.Read())
				{
					MemberRecord memberRecord = new MemberRecord();
					memberRecord.MemberId = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(82498)]);
					memberRecord.卡号 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82506)]);
					memberRecord.姓名 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82514)]);
					memberRecord.等级 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82522)]);
					memberRecord.消费金额 = Convert.ToSingle(sqlCeDataReader[StringTable.P04V6YILE29(82530)]);
					memberRecord.积分 = Convert.ToInt32(sqlCeDataReader[StringTable.P04V6YILE29(82542)]);
					memberRecord.电话 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82550)]);
					memberRecord.生日 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82558)]);
					if (!(sqlCeDataReader[StringTable.P04V6YILE29(82566)] == DBNull.Value))
					{
						memberRecord.办卡日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.P04V6YILE29(82578)]);
					}
					if (!(sqlCeDataReader[StringTable.P04V6YILE29(82590)] == DBNull.Value))
					{
						memberRecord.最后消费日期 = Convert.ToDateTime(sqlCeDataReader[StringTable.P04V6YILE29(82606)]);
					}
					memberRecord.备注 = Convert.ToString(sqlCeDataReader[StringTable.P04V6YILE29(82622)]);
					list2.Add(memberRecord);
				}
				sqlCeDataReader.Close();
				result = list2;
			}
			return result;
		}

		/// <summary>
		/// Looks up one member by both an integer id and a string key, returning null when no row
		/// matches; the mapping matches GetMemberByCardNo but runs through the static helper
		/// wrappers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MemberRecord LoadMember(int id, string key)
		{
			string text = StringTable.P04V6YILE29(82630);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(82800), id));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(82810), key));
			SqlCeConnection sqlCeConnection = new SqlCeConnection((string)GetConnectionString(this.databaseManager));
			try
			{
				SqlCeDataReader sqlCeDataReader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, sqlCeConnection);
				// Starts as null so the no-row case returns null without an else branch.
				MemberRecord result = null;
				if (ReadRecord(sqlCeDataReader))
				{
					MemberRecord memberRecord = new MemberRecord();
					// Each column value goes through GetColumnValue, a Convert wrapper and a
					// setter; ToText returns a string boxed as object, which the string cast in
					// each text setter relies on.
					SetId(memberRecord, ToInt(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82820))));
					SetCardNo(memberRecord, ToText(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82828))));
					SetName(memberRecord, ToText(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82836))));
					SetLevel(memberRecord, ToText(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82844))));
					SetConsumption(memberRecord, ToFloat(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82852))));
					SetPoints(memberRecord, ToInt(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82864))));
					SetPhone(memberRecord, ToText(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82872))));
					SetBirthday(memberRecord, ToText(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82880))));
					// As in the other readers, a NULL date column leaves the date field unset
					// instead of throwing in Convert.ToDateTime.
					if (!(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82888)) == DBNull.Value))
					{
						SetCardIssueDate(memberRecord, ToDateTime(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82900))));
					}
					if (!(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82912)) == DBNull.Value))
					{
						SetLastConsumeDate(memberRecord, ToDateTime(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82928))));
					}
					SetRemark(memberRecord, ToText(GetColumnValue(sqlCeDataReader, StringTable.P04V6YILE29(82944))));
					result = memberRecord;
				}
				// Closed before returning so the reader finishes ahead of the connection disposal
				// in the finally block.
				CloseReader(sqlCeDataReader);
				return result;
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					DisposeObject(sqlCeConnection);
				}
			}
		}

		/// <summary>
		/// Inserts one member; no id parameter is sent, and the last-consumption date is stored as
		/// DBNull on every insert, whatever the record holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddMember(MemberRecord member)
		{
			string text = StringTable.P04V6YILE29(82952);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83228), GetCardNo(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83238), GetName(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83248), GetLevel(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83258), GetConsumption(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83272), GetPoints(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83282), GetPhone(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83292), GetBirthday(member)));
			// IsDateDifferent returns false when 办卡日期 equals DateTime.MinValue, so the negation
			// selects DBNull; e.g. an unset date of MinValue is stored as NULL, while any other
			// date is sent as is.
			if (!IsDateDifferent(GetCardIssueDate(member), DateTime.MinValue))
			{
				list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83316), DBNull.Value));
			}
			else
			{
				list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83302), GetCardIssueDate(member)));
			}
			// Bound to DBNull unconditionally; GetLastConsumeDate is not consulted in this method.
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83330), DBNull.Value));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83348), GetRemark(member)));
			// The statement runs on its own connection, so it is committed independently of any
			// transaction a caller holds.
			SqlCeConnection sqlCeConnection = new SqlCeConnection((string)GetConnectionString(this.databaseManager));
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(text, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					DisposeObject(sqlCeConnection);
				}
			}
		}

		/// <summary>
		/// Writes every field of member onto the row whose id matches; the id is bound last, after
		/// the ten value parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateMember(int id, MemberRecord member)
		{
			string text = StringTable.P04V6YILE29(83358);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83698), GetCardNo(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83708), GetName(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83718), GetLevel(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83728), GetConsumption(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83742), GetPoints(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83752), GetPhone(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83762), GetBirthday(member)));
			if (!IsDateDifferent(GetCardIssueDate(member), DateTime.MinValue))
			{
				list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83786), DBNull.Value));
			}
			else
			{
				list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83772), GetCardIssueDate(member)));
			}
			// Same MinValue-to-DBNull rule as the card issue date, applied here to 最后消费日期, which
			// AddMember never writes.
			if (!IsDateDifferent(GetLastConsumeDate(member), DateTime.MinValue))
			{
				list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83818), DBNull.Value));
			}
			else
			{
				list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83800), GetLastConsumeDate(member)));
			}
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83836), GetRemark(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(83846), id));
			SqlCeConnection sqlCeConnection = new SqlCeConnection((string)GetConnectionString(this.databaseManager));
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(text, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					DisposeObject(sqlCeConnection);
				}
			}
		}

		/// <summary>
		/// Builds the same parameters as UpdateMember but executes on the caller's transaction, so
		/// this method opens and disposes no connection; committing, rolling back and closing
		/// belong to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateMemberInTransaction(int id, MemberRecord member, SqlCeTransaction transaction)
		{
			string text = StringTable.P04V6YILE29(83856);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84196), GetCardNo(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84206), GetName(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84216), GetLevel(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84226), GetConsumption(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84240), GetPoints(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84250), GetPhone(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84260), GetBirthday(member)));
			if (!IsDateDifferent(GetCardIssueDate(member), DateTime.MinValue))
			{
				list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84284), DBNull.Value));
			}
			else
			{
				list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84270), GetCardIssueDate(member)));
			}
			if (!IsDateDifferent(GetLastConsumeDate(member), DateTime.MinValue))
			{
				list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84316), DBNull.Value));
			}
			else
			{
				list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84298), GetLastConsumeDate(member)));
			}
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84334), GetRemark(member)));
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84344), id));
			// Any exception propagates to the caller, which decides whether to roll the
			// transaction back.
			SqlCeCommandHelper.ExecuteNonQueryInTransaction(text, list, transaction);
		}

		/// <summary>
		/// Deletes by id with a single parameter; matching no row does not raise an error in the
		/// code shown here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DeleteMember(int id)
		{
			string text = StringTable.P04V6YILE29(84354);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(StringTable.P04V6YILE29(84458), id));
			SqlCeConnection sqlCeConnection = new SqlCeConnection((string)GetConnectionString(this.databaseManager));
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(text, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					DisposeObject(sqlCeConnection);
				}
			}
		}

		/// <summary>
		/// Executes one fixed statement from StringTable with an empty parameter list and no
		/// result, on its own connection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RunStatement()
		{
			string text = StringTable.P04V6YILE29(84468);
			SqlCeConnection sqlCeConnection = new SqlCeConnection((string)GetConnectionString(this.databaseManager));
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(text, new List<SqlCeParameter>(), sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					DisposeObject(sqlCeConnection);
				}
			}
		}

		/// <summary>
		/// Casts manager to SqlCeDatabaseManager, throwing InvalidCastException for any other type,
		/// and returns its connection string boxed as object; callers cast it back to string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConnectionString(object manager)
		{
			return ((SqlCeDatabaseManager)manager).GetConnectionString();
		}

		/// <summary>
		/// Disposes through IDisposable; the callers null-check before calling, and a
		/// non-disposable argument throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		/// <summary>
		/// Convert.ToSingle wrapper; null yields 0, DBNull throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ToFloat(object value)
		{
			return Convert.ToSingle(value);
		}

		/// <summary>
		/// Advances a DbDataReader one row and returns whether a row is now current;
		/// SqlCeDataReader derives from DbDataReader, so the cast succeeds for the readers used
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadRecord(object reader)
		{
			return ((System.Data.Common.DbDataReader)reader).Read();
		}

		/// <summary>
		/// Reads the named column of the current row; column must be a string, and the reader must
		/// already be on a row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnValue(object reader, object column)
		{
			return ((System.Data.Common.DbDataReader)reader)[(string)column];
		}

		/// <summary>
		/// Convert.ToInt32 wrapper with the same null and DBNull behaviour as ToFloat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt(object value)
		{
			return Convert.ToInt32(value);
		}

		/// <summary>
		/// Writes MemberId; record must be a MemberRecord or the cast throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetId(object record, int value)
		{
			((MemberRecord)record).MemberId = value;
		}

		/// <summary>
		/// Returns Convert.ToString's result as object; DBNull becomes String.Empty, and the string
		/// setters cast it back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToText(object value)
		{
			return Convert.ToString(value);
		}

		/// <summary>
		/// Text setters cast value to string, so passing anything but a string or null throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCardNo(object record, object value)
		{
			((MemberRecord)record).卡号 = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object record, object value)
		{
			((MemberRecord)record).姓名 = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLevel(object record, object value)
		{
			((MemberRecord)record).等级 = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetConsumption(object record, float value)
		{
			((MemberRecord)record).消费金额 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPoints(object record, int value)
		{
			((MemberRecord)record).积分 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPhone(object record, object value)
		{
			((MemberRecord)record).电话 = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBirthday(object record, object value)
		{
			((MemberRecord)record).生日 = (string)value;
		}

		/// <summary>
		/// Convert.ToDateTime wrapper; callers check for DBNull first because it throws on DBNull.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime ToDateTime(object value)
		{
			return Convert.ToDateTime(value);
		}

		/// <summary>
		/// Used only when the column is not DBNull, so the field is never assigned a converted
		/// NULL.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCardIssueDate(object record, DateTime value)
		{
			((MemberRecord)record).办卡日期 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLastConsumeDate(object record, DateTime value)
		{
			((MemberRecord)record).最后消费日期 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRemark(object record, object value)
		{
			((MemberRecord)record).备注 = (string)value;
		}

		/// <summary>
		/// Closes the reader without disposing the connection; connection disposal stays with the
		/// caller's finally block.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseReader(object reader)
		{
			((System.Data.Common.DbDataReader)reader).Close();
		}

		/// <summary>
		/// Getters return the field boxed as object so the value can go straight into a
		/// SqlCeParameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCardNo(object record)
		{
			return ((MemberRecord)record).卡号;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetName(object record)
		{
			return ((MemberRecord)record).姓名;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLevel(object record)
		{
			return ((MemberRecord)record).等级;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float GetConsumption(object record)
		{
			return ((MemberRecord)record).消费金额;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPoints(object record)
		{
			return ((MemberRecord)record).积分;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPhone(object record)
		{
			return ((MemberRecord)record).电话;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBirthday(object record)
		{
			return ((MemberRecord)record).生日;
		}

		/// <summary>
		/// The returned date is compared against DateTime.MinValue to decide between the real value
		/// and DBNull.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCardIssueDate(object record)
		{
			return ((MemberRecord)record).办卡日期;
		}

		/// <summary>
		/// True when the two dates differ; callers pass DateTime.MinValue as second and negate the
		/// result, so false means "treat as NULL".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDateDifferent(DateTime first, DateTime second)
		{
			return first != second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRemark(object record)
		{
			return ((MemberRecord)record).备注;
		}

		/// <summary>
		/// Read only by the two update methods; AddMember does not call it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetLastConsumeDate(object record)
		{
			return ((MemberRecord)record).最后消费日期;
		}

		/// <summary>
		/// Called only from the constructor, before databaseManager is assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupTask()
		{
			Startup2.StartupHelper.t5eYH85z25HFt();
		}
	}
}
