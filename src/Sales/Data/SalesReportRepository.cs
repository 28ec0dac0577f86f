/*
 * Reads sales report data from a SQL Server Compact database for a date range and maps each row
 * into a list of typed records. All three query methods follow the same path. Each fetches its
 * query text and parameter names from StringTable and binds startDate and endDate. It then builds
 * a connection from the string databaseManager supplies, reads every row through
 * SqlCeCommandHelper and converts each column with Convert. The only shared state is
 * databaseManager, set once in the constructor after RunStartupChecks has run.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using Data.Access;
using Data.Connections;
using Localization;
using MonthlySales;
using Sales.Daily;
using Sales.Orders;
using Startup2;

namespace Sales.Data
{
	/*
	 * 本类用于获取销售数量、销售金额报表数据信息。
	 * 
	 */
	internal partial class SalesReportRepository
	{
		/// <summary>
		/// Declared as object, but the constructor always stores a SqlCeDatabaseManager, so the
		/// casts in the query methods succeed; storing any other type would make them throw
		/// InvalidCastException.
		/// </summary>
		private object databaseManager ;
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SalesReportRepository()
		{
			// Runs before databaseManager is assigned, so nothing it does can rely on that field.
			RunStartupChecks() ;
			databaseManager = new SqlCeDatabaseManager() ;
		}

		//获取销售金额统计
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal List<MonthlySalesRecord> GetMonthlySales(DateTime startDate,
		DateTime endDate)
		{
			string sql =
			StringTable.P04V6YILE29(135464) ;
			// Only the two dates are bound; whether the end date is inclusive is decided by the
			// query text, not here.
			List<SqlCeParameter> parameters = new List<SqlCeParameter>()
			{
				new SqlCeParameter(StringTable.P04V6YILE29(136070),
				startDate),
				new SqlCeParameter(StringTable.P04V6YILE29(136084),
				endDate)
			} ;
			// The using block disposes the connection on every exit, including when a conversion
			// inside the loop throws.
			using (SqlCeConnection connection = new SqlCeConnection((
			(SqlCeDatabaseManager) databaseManager
			).GetConnectionString()))
			{
				SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql,
				parameters, connection) ;
				List<MonthlySalesRecord> result = new List<MonthlySalesRecord>() ;
				// Each row becomes one record; with no rows the method returns an empty list, not
				// null.
				while (reader.Read())
				{
					// 利润合计 is the difference of two columns read from the same row, e.g. 150.5 and
					// 100.0 give 50.5, held as float. A DBNull column becomes an empty string
					// through Convert.ToString but throws InvalidCastException through
					// Convert.ToInt32 or Convert.ToSingle, so one null count or amount aborts the
					// whole read.
					MonthlySalesRecord record = new MonthlySalesRecord
					{
						月份 = Convert.ToString(reader[
						StringTable.P04V6YILE29(136098)]),
						数量 = Convert.ToInt32(reader[
						StringTable.P04V6YILE29(136106)]),
						销售金额 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(136114)]),
						成本合计 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(136126)]),
						利润合计 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(136138)]) -
						Convert.ToSingle(reader[
						StringTable.P04V6YILE29(136150)])
					} ;
					result.Add(record) ;
				}

				// Closes the reader before the using block disposes the connection.
				reader.Close() ;
				return result ;
			}
		}

		//获取商品销售统计
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal List<SalesRecord> GetDailySales(DateTime startDate, DateTime endDate)
		{
			string sql =
			StringTable.P04V6YILE29(136162) ;
			List<SqlCeParameter> parameters =
			new List<SqlCeParameter>() {
				new SqlCeParameter(StringTable.P04V6YILE29(136776),
				startDate),
				new SqlCeParameter(StringTable.P04V6YILE29(136790),
				endDate)
			} ;
			using (SqlCeConnection connection =
			new SqlCeConnection((
			(SqlCeDatabaseManager) databaseManager
			).GetConnectionString()))
			{
				SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql,
				parameters, connection) ;
				List<SalesRecord> result = new List<SalesRecord>() ;
				while (reader.Read())
				{
					// Same mapping shape as GetMonthlySales, except that 日期 goes through
					// Convert.ToDateTime, which throws InvalidCastException on DBNull; 利润合计 is
					// again the difference of two columns.
					SalesRecord record = new SalesRecord
					{
						日期 = Convert.ToDateTime(reader[
						StringTable.P04V6YILE29(136804)]),
						数量 = Convert.ToInt32(reader[
						StringTable.P04V6YILE29(136816)]),
						销售金额 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(136824)]),
						成本合计 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(136836)]),
						利润合计 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(136848)]) -
						Convert.ToSingle(reader[
						StringTable.P04V6YILE29(136860)])
					} ;
					result.Add(record) ;
				}

				reader.Close() ;
				return result ;
			}
		}

		//获取销售单明细
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal List<SaleRecord> GetOrderLines(DateTime startDate, DateTime endDate)
		{
			string sql =
			StringTable.P04V6YILE29(136872) ;
			List<SqlCeParameter> parameters = new List<SqlCeParameter>()
			{
				new SqlCeParameter(StringTable.P04V6YILE29(137854),
				startDate),
				new SqlCeParameter(StringTable.P04V6YILE29(137868),
				endDate)
			} ;
			using (SqlCeConnection connection = new SqlCeConnection((
			(SqlCeDatabaseManager) databaseManager
			).GetConnectionString()))
			{
				SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql,
				parameters, connection) ;
				List<SaleRecord> result = new List<SaleRecord>() ;
				while (reader.Read())
				{
					// Maps fifteen columns one to one with no derived values; the text fields turn
					// DBNull into empty strings, while 数量, the float fields and 日期 throw on it.
					SaleRecord record = new SaleRecord
					{
						单号 = Convert.ToString(reader[
						StringTable.P04V6YILE29(137882)]),
						商品编码 = Convert.ToString(reader[
						StringTable.P04V6YILE29(137890)]),
						名称 = Convert.ToString(reader[
						StringTable.P04V6YILE29(137902)]),
						规格型号 = Convert.ToString(reader[
						StringTable.P04V6YILE29(137910)]),
						颜色 = Convert.ToString(reader[
						StringTable.P04V6YILE29(137922)]),
						数量 = Convert.ToInt32(reader[
						StringTable.P04V6YILE29(137930)]),
						单位 = Convert.ToString(reader[
						StringTable.P04V6YILE29(137938)]),
						原价 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(137946)]),
						折扣 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(137954)]),
						售价 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(137962)]),
						金额 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(137970)]),
						成本 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(137978)]),
						利润 = Convert.ToSingle(reader[
						StringTable.P04V6YILE29(137986)]),
						备注 = Convert.ToString(reader[
						StringTable.P04V6YILE29(137994)]),
						日期 = Convert.ToDateTime(reader[
						StringTable.P04V6YILE29(138002)])
					} ;
					result.Add(record) ;
				}

				reader.Close() ;
				return result ;
			}
		}
		/// <summary>
		/// Static, so the constructor can call it before any instance field is set; it only
		/// forwards to StartupHelper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunStartupChecks()
		{
			StartupHelper.t5eYH85z25HFt() ;
		}
	}
}
