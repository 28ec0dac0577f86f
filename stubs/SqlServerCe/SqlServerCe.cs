// Stand-in for System.Data.SqlServerCe (SQL Server Compact, a Windows-only engine). Each type wraps its
// Mono.Data.Sqlite counterpart: connection strings, SQL and parameters are passed through as given.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Both arguments are ignored here; SQL Server Compact's BeginTransaction(IsolationLevel)
    /// starts the transaction at the isolation level it is given.
    /// </summary>
    public class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Inner;
        public SqlCeConnection(string connectionString) { Inner = new SqliteConnection(connectionString); }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        public new SqlCeCommand CreateCommand() { return new SqlCeCommand(this); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
        public new SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(this, Inner.BeginTransaction()); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public class SqlCeTransaction : DbTransaction
    {
        readonly SqlCeConnection connection;
        internal readonly SqliteTransaction Inner;
        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public class SqlCeCommand : DbCommand
    {
        SqlCeConnection connection;
        SqlCeTransaction transaction;
        internal readonly SqliteCommand Inner;
        internal SqlCeCommand(SqlCeConnection connection)
        {
            this.connection = connection;
            Inner = connection.Inner.CreateCommand();
            Parameters = new SqlCeParameterCollection(Inner);
        }

        public override string CommandText { get { return Inner.CommandText; } set { Inner.CommandText = value; } }
        public override int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return Inner.CommandType; } set { Inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return Inner.UpdatedRowSource; } set { Inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (SqlCeConnection)value; Inner.Connection = connection.Inner; } }
        public new SqlCeParameterCollection Parameters { get; }
        protected override DbParameterCollection DbParameterCollection { get { return Inner.Parameters; } }
        public new SqlCeTransaction Transaction { get { return transaction; } set { transaction = value; Inner.Transaction = value == null ? null : value.Inner; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SqlCeTransaction)value; } }
        public override void Cancel() { Inner.Cancel(); }
        protected override DbParameter CreateDbParameter() { return Inner.CreateParameter(); }
        public override void Prepare() { Inner.Prepare(); }
        public override int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Inner.ExecuteScalar(); }
        public new SqlCeDataReader ExecuteReader() { return new SqlCeDataReader(Inner.ExecuteReader()); }
        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior) { return new SqlCeDataReader(Inner.ExecuteReader(behavior)); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Inner.ExecuteReader(behavior); }
    }

    /// <summary>
    /// This SqlCeParameter holds only a name and a value and is not a DbParameter; SQL Server
    /// Compact's SqlCeParameter derives from DbParameter and also carries a type, a size and a
    /// direction.
    /// </summary>
    public class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class SqlCeParameterCollection
    {
        readonly SqliteCommand command;
        internal SqlCeParameterCollection(SqliteCommand command) { this.command = command; }
        public void AddRange(SqlCeParameter[] values)
        {
            foreach (SqlCeParameter p in values)
                command.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
        }
    }

    /// <summary>
    /// This SqlCeDataReader offers only a string indexer, Read, Close and Dispose; SQL Server
    /// Compact's SqlCeDataReader is a full DbDataReader, with typed getters such as GetInt32 and
    /// GetString.
    /// </summary>
    public class SqlCeDataReader : IDisposable
    {
        readonly DbDataReader inner;
        internal SqlCeDataReader(DbDataReader inner) { this.inner = inner; }
        public object this[string name] { get { return inner[name]; } }
        public bool Read() { return inner.Read(); }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
    }

    public class SqlCeDataAdapter
    {
        readonly SqlCeCommand command;
        public SqlCeDataAdapter(SqlCeCommand command) { this.command = command; }
        public int Fill(DataSet dataSet) { return new SqliteDataAdapter(command.Inner).Fill(dataSet); }
        public int Fill(DataTable dataTable) { return new SqliteDataAdapter(command.Inner).Fill(dataTable); }
    }

    public enum RepairOption { DeleteCorruptedRows, RecoverCorruptedRows }

    /// <summary>Checks and compacts the database file that the connection string names.</summary>
    public class SqlCeEngine
    {
        readonly string connectionString;
        public SqlCeEngine(string connectionString) { this.connectionString = connectionString; }

        object Run(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return command.ExecuteScalar();
                }
            }
        }

        public bool Verify() { return "ok".Equals(Run("PRAGMA integrity_check")); }
        // SQLite rebuilds the whole file on VACUUM, keeping every row it can read.
        public void Repair(string connectionString, RepairOption option) { Run("VACUUM"); }
        /// <summary>
        /// Shrink ignores RepairOption as Repair does: SQL Server Compact's Repair uses the option
        /// to decide whether corrupted rows are deleted or recovered, while here both arguments are
        /// ignored and the file is vacuumed.
        /// </summary>
        public void Shrink() { Run("VACUUM"); }
    }
}
