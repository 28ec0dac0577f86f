/*
 * Reads and writes rows of the [供应商管理] table in a SQL Server Compact database and maps each row to
 * a Contacts.ContactRecord. Each method builds its SQL text and a parameter list, then creates its
 * own SqlCeConnection from the connection string that the SqlCeDatabaseManager gives. It passes
 * these to SqlCeCommandHelper, which runs them as a reader or a non-query. A method's connection
 * is disposed when that method leaves, through using or try/finally. The only shared state is
 * connectionManager, and it is set in the constructor.
 */
using System.Collections.Generic;
using System;
using System.Data.SqlServerCe;
namespace ContactDataAccess
{
    internal class ContactRepository
    {
        /// <summary>
        /// Declared as object but cast to SqlCeDatabaseManager at every use, so it must hold that
        /// type. Only the constructor assigns it.
        /// </summary>
        private System.Object connectionManager;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<Contacts.ContactRecord> LoadContacts()
        {
            // SELECT * is read by column name below, not by position, so column order in the table
            // does not matter. Every named column must exist, though.
            string query = @"SELECT * FROM [供应商管理]";
            // The using block disposes the connection after the return value is built. The reader
            // is closed first, so the caller gets plain objects that do not depend on the
            // connection.
            using (SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)connectionManager).GetConnectionString()))
            {
                // There is no filter, so the parameter list is empty.
                SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(query, new List<SqlCeParameter>(), connection);
                List<Contacts.ContactRecord> contacts = new List<Contacts.ContactRecord>();
                // An empty table skips the loop and returns an empty list, not null.
                while (reader.Read())
                {
                    // Convert.ToString turns a NULL text column into an empty string.
                    // Convert.ToInt32 throws on a NULL ID, so every row needs an ID value.
                    Contacts.ContactRecord record = new Contacts.ContactRecord()
                    {
                        Id = Convert.ToInt32(reader["ID"]),
                        编号 = Convert.ToString(reader["编号"]),
                        姓名 = Convert.ToString(reader["姓名"]),
                        电话 = Convert.ToString(reader["电话"]),
                        地址 = Convert.ToString(reader["地址"]),
                        职务 = Convert.ToString(reader["职务"]),
                        备注 = Convert.ToString(reader["备注"])
                    };
                    contacts.Add(record);
                }
                // The reader is closed before the return, while the connection is still alive.
                reader.Close();
                return contacts;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Contacts.ContactRecord FindByNumber(string number)
        {
            string query;
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            query = @"SELECT * FROM [供应商管理] WHERE [编号]=@编号";
            parameters.Add(new SqlCeParameter("@编号", number));
            // The connection is created outside the try, so the finally only ever disposes a
            // constructed connection. If a query or mapping step throws, the connection is still
            // released.
            SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)connectionManager).GetConnectionString());
            try
            {
                SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(query, parameters, connection);
                Contacts.ContactRecord result = null;
                // At most one row is read. If several rows share the number, the first one the reader
                // returns wins. If no row matches, the method returns null rather than throwing,
                // so callers must check the result.
                if (reader.Read())
                {
                    Contacts.ContactRecord record = new Contacts.ContactRecord()
                    {
                        Id = Convert.ToInt32(reader["ID"]),
                        编号 = Convert.ToString(reader["编号"]),
                        姓名 = Convert.ToString(reader["姓名"]),
                        电话 = Convert.ToString(reader["电话"]),
                        地址 = Convert.ToString(reader["地址"]),
                        职务 = Convert.ToString(reader["职务"]),
                        备注 = Convert.ToString(reader["备注"])
                    };
                    result = record;
                }
                reader.Close();
                return result;
            }
            finally
            {
                if (connection != null) 
                    ((IDisposable)connection).Dispose();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Contacts.ContactRecord FindById(int id)
        {
            string query;
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            // Matches on the ID column alone. No match leaves result null, and at most the first
            // row is mapped.
            query = @"SELECT * FROM [供应商管理] WHERE [ID]=@ID";
            parameters.Add(new SqlCeParameter("@ID", id));
            SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)connectionManager).GetConnectionString());
            try
            {
                SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(query, parameters, connection);
                Contacts.ContactRecord result = null;
                if (reader.Read())
                {
                    Contacts.ContactRecord record = new Contacts.ContactRecord()
                    {
                        Id = Convert.ToInt32(reader["ID"]),
                        编号 = Convert.ToString(reader["编号"]),
                        姓名 = Convert.ToString(reader["姓名"]),
                        电话 = Convert.ToString(reader["电话"]),
                        地址 = Convert.ToString(reader["地址"]),
                        职务 = Convert.ToString(reader["职务"]),
                        备注 = Convert.ToString(reader["备注"])
                    };
                    result = record;
                }
                reader.Close();
                return result;
            }
            finally
            {
                if (connection != null) 
                    ((IDisposable)connection).Dispose();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Contacts.ContactRecord FindByIdAndNumber(int id, string number)
        {
            string query;
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter("@ID", id));
            parameters.Add(new SqlCeParameter("@UserName", number));
            // This returns a row that has the given 编号 but a different ID. For example, with id 5
            // and number "A01", row 5 itself is excluded even if it holds "A01", while row 8
            // holding "A01" is returned. A null result means no other record uses that 编号.
            query = @"SELECT * FROM [供应商管理] WHERE [ID]<>@ID AND [编号]=@UserName";
            SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)connectionManager).GetConnectionString());
            try
            {
                SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(query, parameters, connection);
                Contacts.ContactRecord result = null;
                if (reader.Read())
                {
                    Contacts.ContactRecord record = new Contacts.ContactRecord()
                    {
                        Id = Convert.ToInt32(reader["ID"]),
                        编号 = Convert.ToString(reader["编号"]),
                        姓名 = Convert.ToString(reader["姓名"]),
                        电话 = Convert.ToString(reader["电话"]),
                        地址 = Convert.ToString(reader["地址"]),
                        职务 = Convert.ToString(reader["职务"]),
                        备注 = Convert.ToString(reader["备注"])
                    };
                    result = record;
                }
                reader.Close();
                return result;
            }
            finally
            {
                if (connection != null) 
                    ((IDisposable)connection).Dispose();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InsertContact(Contacts.ContactRecord contact)
        {
            string query;
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            // The fields of contact are read before any connection is made. A null contact
            // therefore throws here, and no database work is done.
            parameters.Add(new SqlCeParameter("@编号", contact.编号));
            parameters.Add(new SqlCeParameter("@姓名", contact.姓名));
            parameters.Add(new SqlCeParameter("@电话", contact.电话));
            parameters.Add(new SqlCeParameter("@地址", contact.地址));
            parameters.Add(new SqlCeParameter("@职务", contact.职务));
            parameters.Add(new SqlCeParameter("@备注", contact.备注));
            // ID is not in the column list, so the record's Id property is ignored on insert.
            query = @"INSERT INTO [供应商管理]([编号],[姓名],[电话],[地址],[职务],[备注]) VALUES(@编号,@姓名,@电话,@地址,@职务,@备注)";
            SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)connectionManager).GetConnectionString());
            try
            {
                // Any value the helper returns is not read, so the caller gets no row count or new
                // ID.
                Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(query, parameters, connection);
            }
            finally
            {
                if (connection != null) ((IDisposable)connection).Dispose();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdateContact(int id, Contacts.ContactRecord contact)
        {
            string query;
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter("@编号", contact.编号));
            parameters.Add(new SqlCeParameter("@姓名", contact.姓名));
            parameters.Add(new SqlCeParameter("@电话", contact.电话));
            parameters.Add(new SqlCeParameter("@地址", contact.地址));
            parameters.Add(new SqlCeParameter("@职务", contact.职务));
            parameters.Add(new SqlCeParameter("@备注", contact.备注));
            // @ID is used only in the WHERE clause. It comes from the id argument, not from
            // contact.Id, so the two may differ and the argument decides which row changes.
            parameters.Add(new SqlCeParameter("@ID", id));
            query = @"UPDATE [供应商管理] SET [编号]=@编号,[姓名]=@姓名,[电话]=@电话,[地址]=@地址,[职务]=@职务,[备注]=@备注 WHERE [ID]=@ID";
            SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)connectionManager).GetConnectionString());
            try
            {
                // If no row has that ID, the statement changes nothing. Nothing here checks for
                // that, so the call still returns normally.
                Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(query, parameters, connection);
            }
            finally
            {
                if (connection != null) ((IDisposable)connection).Dispose();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DeleteContact(int id)
        {
            string query;
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter("@ID", id));
            // Removes at most the rows whose ID equals id. An unknown id deletes nothing and does
            // not throw here.
            query = @"DELETE FROM [供应商管理] WHERE [ID]=@ID";
            SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)connectionManager).GetConnectionString());
            try
            {
                Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(query, parameters, connection);
            }
            finally
            {
                if (connection != null) 
                    ((IDisposable)connection).Dispose();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ContactRepository()
        {
            // Each repository gets its own manager, and every method above gets its connection
            // string from it.
            connectionManager = new Data.Connections.SqlCeDatabaseManager();
        }
    }
}
