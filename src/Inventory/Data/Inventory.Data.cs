/*
 * Reads and writes rows of the [店铺] table in a SQL Server Compact database and maps each row's ID
 * and 名称 columns onto Inventory.Item objects. Every method opens its own SqlCeConnection from the
 * SqlCeDatabaseManager created in the constructor and runs its statement through
 * SqlCeCommandHelper. GetAll takes its statement from a string table lookup rather than a literal.
 * Insert calls GetById first, so the name lookup decides whether a row is added.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using Data.Access;
using Data.Connections;

namespace Inventory.Data
{
    class ProductRepository
    {
        // sqlce数据库连接字符串
        object _连接字符串;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<Inventory.Item> GetAll()
        {
            string 语句 = Localization.StringTable.P04V6YILE29(148576);
            // The field is declared as object, so it is cast back to SqlCeDatabaseManager on every
            // use. The using block disposes the connection when the method returns.
            using (SqlCeConnection connection = new SqlCeConnection(((SqlCeDatabaseManager)_连接字符串).GetConnectionString()))
            {
                // The parameter list is empty, so the looked-up statement must not expect any
                // parameters.
                SqlCeDataReader 数据 = SqlCeCommandHelper.ExecuteReaderOnConnection(语句, new List<SqlCeParameter>(), connection);
                List<Inventory.Item> 集 = new List<Inventory.Item>();
                // Each row read becomes one Item. No rows gives an empty list, not null.
                while (数据.Read())
                {
                    集.Add(new Inventory.Item()
                    {
                        ID = Convert.ToInt32(数据["ID"]),
                        名称 = Convert.ToString(数据["名称"])
                    });
                }
                // The reader is closed here, before the using block disposes the connection under
                // it.
                数据.Close();
                return 集;

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Inventory.Item GetById(string 名称)
        {
            // The match is on the 名称 column, not on ID. The value goes in as a parameter rather
            // than being joined into the SQL text.
            string 语句 = "SELECT * FROM [店铺] WHERE [名称] = @名称";
            using (SqlCeConnection connection = new SqlCeConnection(((SqlCeDatabaseManager)_连接字符串).GetConnectionString()))
            {
                List<SqlCeParameter> parameters = new List<SqlCeParameter> { new SqlCeParameter("@名称", 名称) };
                SqlCeDataReader 数据 = SqlCeCommandHelper.ExecuteReaderOnConnection(语句, parameters, connection);

                Inventory.Item 实 = null;
                // Only the first matching row is read. With no match the method returns null, and
                // Insert relies on that null to decide whether to add the row.
                if (数据.Read())
                {
                    实 = new Inventory.Item
                    {
                        ID = Convert.ToInt32(数据["ID"]),
                        名称 = Convert.ToString(数据["名称"])
                    };
                }

                数据.Close();
                return 实;

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Insert(Inventory.Item 实)
        {
            // The existence check runs before the insert. A name that already exists
            // adds no row and raises no error.
            if (GetById(实.名称) != null)
                return;
            // Only 名称 is supplied, and no ID value is written by this statement.
            string 语句 = "INSERT INTO [店铺] ( [名称] ) " +
                     "VALUES (@名称) ";
            List<SqlCeParameter> 参数 = new List<SqlCeParameter>();
            参数.Add(new SqlCeParameter("@名称", 实.名称));
            using (SqlCeConnection connection = new SqlCeConnection(((SqlCeDatabaseManager)_连接字符串).GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(语句, 参数, connection);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Delete(Inventory.Item 实)
        {
            // Removes the row whose ID matches. An ID with no row changes nothing.
            string 语句 = "DELETE FROM [店铺] " +
                        "WHERE [ID] = @ID";
            List<SqlCeParameter> 参数 = new List<SqlCeParameter>();
            // Only the item's ID is used, so its 名称 has no effect on which row is removed.
            参数.Add(new SqlCeParameter("@ID", 实.ID));
            using (SqlCeConnection connection = new SqlCeConnection(((SqlCeDatabaseManager)_连接字符串).GetConnectionString()))
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(语句, 参数, connection);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProductRepository()
        {
            // Every method casts this field to SqlCeDatabaseManager, so assigning any other type
            // would make those casts throw InvalidCastException.
            _连接字符串 = new SqlCeDatabaseManager();
        }
    }
}
