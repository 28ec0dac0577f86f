/*
 * Runs SQL text against a SQL Server Compact database and returns a scalar, nothing, a data
 * reader, a DataSet or a DataTable. Each query shape has a connection form, and three also have a
 * transaction form. Command text and the connection or transaction arrive as object and are cast,
 * so a wrong type throws InvalidCastException. Connection forms open the connection first if
 * needed, while transaction forms use the transaction's connection as it is.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Runtime.CompilerServices;

namespace Data.Access
{
	internal partial class SqlCeCommandHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object ExecuteScalarOnConnection(object e, List<SqlCeParameter> paramList, object o)
		{
			// Opening only when the state is not Open lets callers pass either an already open or
			// a closed connection.
			var conn = (SqlCeConnection)o;

			if (conn.State != ConnectionState.Open)
				conn.Open();

			SqlCeCommand cmd = conn.CreateCommand();
			cmd.CommandText = (string)e;
			// Parameters are added in list order; a null list throws at ToArray, and an empty list
			// adds none.
			cmd.Parameters.AddRange(paramList.ToArray());

			// Returns the first column of the first row, or null when the query yields no rows.
			return cmd.ExecuteScalar();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object ExecuteScalarInTransaction(object e, List<SqlCeParameter> paramList, object o)
		{
			// The command is bound to the transaction so it runs as part of that transaction's
			// work.
			SqlCeCommand sqlCeCommand = (SqlCeCommand)((DbTransaction)o).Connection.CreateCommand();
			sqlCeCommand.Transaction = (SqlCeTransaction)o;
			sqlCeCommand.CommandText = (string)e;
			sqlCeCommand.Parameters.AddRange(paramList.ToArray());
			return sqlCeCommand.ExecuteScalar();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ExecuteNonQueryOnConnection(object e, List<SqlCeParameter> paramList, object o)
		{
			var conn = (SqlCeConnection)o;

			if (conn.State != ConnectionState.Open)
				conn.Open();

			SqlCeCommand cmd = conn.CreateCommand();
			cmd.CommandText = (string)e;
			cmd.Parameters.AddRange(paramList.ToArray());

			cmd.ExecuteNonQuery();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ExecuteNonQueryInTransaction(object e, List<SqlCeParameter> paramList, object o)
		{
			// The connection is not opened here, so the transaction's connection must already be
			// open.
			SqlCeCommand sqlCeCommand = (((DbTransaction)o).Connection as SqlCeConnection).CreateCommand();
			sqlCeCommand.Transaction = (SqlCeTransaction)o;
			sqlCeCommand.CommandText = (string)e;
			sqlCeCommand.Parameters.AddRange(paramList.ToArray());
			sqlCeCommand.ExecuteNonQuery();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SqlCeDataReader ExecuteReaderOnConnection(object e, List<SqlCeParameter> paramList, object o)
		{
			var conn = (SqlCeConnection)o;

			if (conn.State != ConnectionState.Open)
				conn.Open();

			SqlCeCommand cmd = conn.CreateCommand();
			cmd.CommandText = (string)e;
			cmd.Parameters.AddRange(paramList.ToArray());

			// CloseConnection makes closing the returned reader also close the connection, so the
			// caller must close the reader.
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SqlCeDataReader ExecuteReaderInTransaction(object e, List<SqlCeParameter> paramList, object o)
		{
			SqlCeCommand sqlCeCommand = (((DbTransaction)o).Connection as SqlCeConnection).CreateCommand();
			sqlCeCommand.Transaction = (SqlCeTransaction)o;
			sqlCeCommand.CommandText = (string)e;
			sqlCeCommand.Parameters.AddRange(paramList.ToArray());
			// Without CloseConnection, closing this reader leaves the connection open for the rest
			// of the transaction.
			return sqlCeCommand.ExecuteReader();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataSet ExecuteDataSet(object e, List<SqlCeParameter> paramList, object o)
		{
			var conn = (SqlCeConnection)o;

			if (conn.State != ConnectionState.Open)
				conn.Open();
			SqlCeCommand cmd = conn.CreateCommand();
			cmd.CommandText = (string)e;
			cmd.Parameters.AddRange(paramList.ToArray());

			DataSet dataSet = new DataSet();
			// Fill loads every result set into the DataSet, and since the connection is already
			// open, it leaves it open afterwards.
			new SqlCeDataAdapter(cmd).Fill(dataSet);
			return dataSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataTable ExecuteDataTable(object e, List<SqlCeParameter> paramList, object o)
		{
			var conn = (SqlCeConnection)o;

			if (conn.State != ConnectionState.Open)
				conn.Open();

			SqlCeCommand cmd = conn.CreateCommand();
			cmd.CommandText = (string)e;
			cmd.Parameters.AddRange(paramList.ToArray());

			DataTable dataTable = new DataTable();
			// Loads the first result set into a single table, again leaving the open connection
			// open.
			new SqlCeDataAdapter(cmd).Fill(dataTable);
			return dataTable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SqlCeCommandHelper()
		{
			// Every new instance calls InitializeDependencies before it is used.
			SqlCeCommandHelper.InitializeDependencies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
			Startup2.StartupHelper.t5eYH85z25HFt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAvailable()
		{
			// Returns true for every call.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsUnavailable()
		{
			// Returns false for every call.
			return false;
		}
	}
}
