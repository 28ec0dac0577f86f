/*
 * Reads, adds, updates and clears AccountBalance rows in a SQL Server Compact database through
 * SqlCeCommandHelper. Every SQL text and every column and parameter name is fetched from
 * StringTable by numeric key. LedgerRepository builds one SqlCeDatabaseManager and asks it for a
 * connection string on each call. Insert and update can join a caller's SqlCeTransaction, while
 * load and delete-all always run on their own connection. Amounts travel as float values.
 */
namespace LedgerData
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlServerCe;
    using System.Runtime.CompilerServices;
    using Accounting;
    using Data.Access;
    using Data.Connections;
    using Localization;

    /// <summary>
    /// Each method opens its own connection from the manager's connection string and disposes it
    /// before returning, so no connection is held between calls; a write handed a transaction runs
    /// on that transaction's connection instead.
    /// </summary>
    internal class LedgerRepository
    {
        /// <summary>
        /// Built once in the constructor and only read afterwards, to get the connection string for
        /// each call that is not given a transaction.
        /// </summary>
        private SqlCeDatabaseManager _databaseManager;

        #region 构造
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LedgerRepository()
        {   
            this._databaseManager = new SqlCeDatabaseManager();
        }
#endregion

#region 方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AccountBalance LoadRecord()
        {
            string sql = StringTable.P04V6YILE29(0x17f8e);
            using (SqlCeConnection sqlCeConnection = new SqlCeConnection(this._databaseManager.GetConnectionString()))
            {
                // The reader runs on sqlCeConnection, so it has to be read and closed before the
                // using block disposes that connection.
                SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, 
                    new List<SqlCeParameter>(), sqlCeConnection);
                AccountBalance result = null;
                // With no rows, result stays null and null is returned.
                if (reader.Read())
                {
                    AccountBalance record = new AccountBalance();
                    {
                        // Convert throws on a DBNull value, so a NULL in any of these four columns
                        // ends the load with an exception rather than a zero.
                        record.ID = Convert.ToInt32(reader[StringTable.P04V6YILE29(0x1800c)]);
                        record.预留金额 = Convert.ToSingle(reader[StringTable.P04V6YILE29(0x18014)]);
                        record.进帐金额 = Convert.ToSingle(reader[StringTable.P04V6YILE29(0x18020)]);
                        record.取走金额 = Convert.ToSingle(reader[StringTable.P04V6YILE29(0x1802c)]);
                    }
                    result = record;
                }
                reader.Close();
                return result;
            }
        }

        /// <summary>
        /// Every call adds a new row. LoadRecord reads only the first row, so a second insert is
        /// never seen by it. Given a transaction, the row is added in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InsertRecord(AccountBalance e, SqlCeTransaction tran = null)
        {
            string sql = StringTable.P04V6YILE29(0x18038);
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            // e.ID is not passed, so the inserted row's ID does not come from e.
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(0x180e2), e.预留金额));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(0x180f0), e.进帐金额));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(0x180fe), e.取走金额));
            // Here no connection is opened or disposed, and nothing is committed; the caller owns
            // the transaction and must commit or roll it back.
            if (tran != null)
            {
                SqlCeCommandHelper.ExecuteNonQueryInTransaction(sql, parameters, tran);
                return;
            }
            using (SqlCeConnection sqlCeConnection = new SqlCeConnection(this._databaseManager.GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, parameters, sqlCeConnection);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateRecord(int id, AccountBalance e, SqlCeTransaction tran = null)
        {
            string sql = StringTable.P04V6YILE29(0x1810c);
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(0x181da), e.预留金额));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(0x181e8), e.进帐金额));
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(0x181f6), e.取走金额));
            // The target row comes from the id argument alone; e.ID is never read, so a record
            // returned by LoadRecord still needs its ID passed separately.
            parameters.Add(new SqlCeParameter(StringTable.P04V6YILE29(0x18204), id));
            // Given a transaction, the change commits or rolls back with it.
            if (tran != null)
            {
                SqlCeCommandHelper.ExecuteNonQueryInTransaction(sql, parameters, tran);
                return;
            }
            using (SqlCeConnection sqlCeConnection = new SqlCeConnection(this._databaseManager.GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, parameters, sqlCeConnection);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DeleteAll()
        {
            // There is no transaction parameter, so this always runs on its own connection and
            // cannot roll back together with an InsertRecord or UpdateRecord transaction.
            string sql = StringTable.P04V6YILE29(0x1820e);
            using (SqlCeConnection sqlCeConnection = new SqlCeConnection(this._databaseManager.GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, new List<SqlCeParameter>(), sqlCeConnection);
            }
        }
#endregion
    }
}
