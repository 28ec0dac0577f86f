/*
 * Stores and reads entry records in a SQL Server Compact database, with each method opening its
 * own connection from the connection string of a database manager built in the constructor. The
 * SQL text, parameter names and column names all come from the string table by number, so the
 * statements are not visible here. Inserts send only the name and removals only the ID, while
 * reads map the ID and name columns onto new EntryRecord objects. Connections are disposed by
 * using blocks, and readers are closed explicitly after reading.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Data.SqlServerCe;
namespace Storage
{
    internal partial class SqlEntryRepository
    {
        /// <summary>
        /// Held as object and cast to SqlCeDatabaseManager on each call; it is set in the
        /// constructor, so every method depends on construction having completed.
        /// </summary>
        object databaseManager;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InsertEntry(Models2.EntryRecord e)
        {
            String sql;
            List<SqlCeParameter> parameter;
            // The connection lives only for this insert, and the using block disposes it even if
            // the command throws.
            using (var connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
            {
                List<SqlCeParameter> list = new List<SqlCeParameter>();
                // Only the name is sent; e.ID is neither passed to the statement nor updated
                // afterwards.
                list.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(158716),e.名称));
                parameter = list;
                sql = Localization.StringTable.P04V6YILE29(158594);
                Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, parameter, connection);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<Models2.EntryRecord> LoadEntries()
        {
        var sql = Localization.StringTable.P04V6YILE29(158726);
        using (var connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
        {
            var list = new List<SqlCeParameter>();
            // The empty parameter list means this query takes no parameters.
            SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(sql, list, connection);

               List<Models2.EntryRecord> list1 = new List<Models2.EntryRecord>();
            // A table with no rows yields an empty list, not null.
            while (reader.Read())
                {
                    var model = new Models2.EntryRecord()
                    {
                        ID = Convert.ToInt32(reader[Localization.StringTable.P04V6YILE29(158830)]),
                        名称 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(158838)])
                    };

                    list1.Add(model);
                }
                // The reader is closed before the using block disposes its connection.
                reader.Close();
            
            return list1;
        }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Models2.EntryRecord FindEntry(string e)
        {
            string sql = Localization.StringTable.P04V6YILE29(158846);
            using (var connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
            {
                List<SqlCeParameter> list = new List<SqlCeParameter>();
                // The lookup value travels as a parameter, not as part of the SQL text.
                list.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(159004),  e));
                SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(sql, list, connection);

                Models2.EntryRecord model = null;
                // Only the first row is read; when nothing matches, the method returns null.
                if (reader.Read())
                {
                    model = new Models2.EntryRecord()
                    {
                        ID = Convert.ToInt32(reader[Localization.StringTable.P04V6YILE29(159014)]),
                        名称 = Convert.ToString(reader[Localization.StringTable.P04V6YILE29(159022)])
                    };
                }
                reader.Close();

                return model;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveEntry(Models2.EntryRecord e)
        {
            String sql;
            List<SqlCeParameter> parameter;
            using (var connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
            {
                List<SqlCeParameter> list = new List<SqlCeParameter>();
                // Removal matches on ID alone, so the record's name plays no part.
                list.Add(new SqlCeParameter(Localization.StringTable.P04V6YILE29(159138),e.ID));
                parameter = list;
                sql = Localization.StringTable.P04V6YILE29(159030);
                Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, parameter, connection);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SqlEntryRepository()
        {
            // The startup hook runs before the database manager is created.
            InitializeStore();
            databaseManager = new Data.Connections.SqlCeDatabaseManager();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStore()
        {
            Startup2.StartupHelper.t5eYH85z25HFt();
        }
    }
}
