/*
 * Reads and writes customer discount rows in a SQL Server Compact database, mapping each row to a
 * DiscountRecord with an integer ID, a name, two float amounts and remarks. Every operation builds
 * its SQL text and parameter names from StringTable, opens a new SqlCeConnection from
 * databaseManager's connection string and hands both to SqlCeCommandHelper. Reads copy reader
 * columns into new records, and writes read record fields through small static accessors and run a
 * non-query. The constructor calls the startup initializer and creates the manager that every
 * query needs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Runtime.CompilerServices;
using Data.Access;
using Data.Connections;
using Discounts;
using Localization;

namespace Customers
{
internal partial class CustomerRepository
{
/// <summary>
/// Created in the constructor and only read afterwards; each method asks it for a connection string
/// instead of keeping a connection open.
/// </summary>
private SqlCeDatabaseManager databaseManager;

/// <summary>
/// Returns every row of one of two queries, chosen by useAlternateQuery, as a new list; an empty
/// result set yields an empty list, not null. Columns are converted inline here, while the
/// single-row lookups go through the static helpers below.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal List<DiscountRecord> GetCustomers(bool useAlternateQuery)
{
string sql = useAlternateQuery ? StringTable.GetString(45822) : StringTable.GetString(45690);
using (SqlCeConnection connection = new SqlCeConnection(databaseManager.GetConnectionString()))
{
// The parameter list is empty, so both selectable queries must take no parameters.
SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, new List<SqlCeParameter>(), connection);
List<DiscountRecord> records = new List<DiscountRecord>();
while (reader.Read())
{
DiscountRecord record = new DiscountRecord();
record.ID = Convert.ToInt32(reader[StringTable.GetString(45992)]);
record.名称 = Convert.ToString(reader[StringTable.GetString(46000)]);
// Convert.ToSingle narrows to float, so a stored 1234.5678901 comes back as about 1234.568.
record.消费金额 = Convert.ToSingle(reader[StringTable.GetString(46008)]);
record.享受折扣 = Convert.ToSingle(reader[StringTable.GetString(46020)]);
record.备注 = Convert.ToString(reader[StringTable.GetString(46032)]);
records.Add(record);
}
// The reader is closed before the using block disposes the connection it reads from.
reader.Close();
return records;
}
}

/// <summary>
/// Looks up a customer by name and maps only the first row read; if no row matches, the result
/// stays null.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal DiscountRecord GetCustomer(string name)
{
string sql = StringTable.GetString(46040);
List<SqlCeParameter> parameters = new List<SqlCeParameter>();
parameters.Add(new SqlCeParameter(StringTable.GetString(46224), name));
using (SqlCeConnection connection = new SqlCeConnection((string)GetConnectionString(databaseManager)))
{
SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, parameters, connection);
DiscountRecord customer = null;
if (ReadRow(reader))
{
DiscountRecord record = new DiscountRecord();
SetId(record, ToInt(GetColumnValue(reader, StringTable.GetString(46234))));
SetName(record, ToText(GetColumnValue(reader, StringTable.GetString(46242))));
SetSpending(record, ToFloat(GetColumnValue(reader, StringTable.GetString(46250))));
SetDiscount(record, ToFloat(GetColumnValue(reader, StringTable.GetString(46262))));
SetRemarks(record, ToText(GetColumnValue(reader, StringTable.GetString(46274))));
customer = record;
}
CloseReader(reader);
return customer;
}
}

/// <summary>
/// Same single-row mapping as GetCustomer, but the query gets both an id and a name parameter, in
/// that order.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal DiscountRecord FindCustomer(int id, string name)
{
string sql = StringTable.GetString(46282);
List<SqlCeParameter> parameters = new List<SqlCeParameter>();
parameters.Add(new SqlCeParameter(StringTable.GetString(46456), id));
parameters.Add(new SqlCeParameter(StringTable.GetString(46466), name));
using (SqlCeConnection connection = new SqlCeConnection((string)GetConnectionString(databaseManager)))
{
SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(sql, parameters, connection);
DiscountRecord customer = null;
if (ReadRow(reader))
{
DiscountRecord record = new DiscountRecord();
SetId(record, ToInt(GetColumnValue(reader, StringTable.GetString(46476))));
SetName(record, ToText(GetColumnValue(reader, StringTable.GetString(46484))));
SetSpending(record, ToFloat(GetColumnValue(reader, StringTable.GetString(46492))));
SetDiscount(record, ToFloat(GetColumnValue(reader, StringTable.GetString(46504))));
SetRemarks(record, ToText(GetColumnValue(reader, StringTable.GetString(46516))));
customer = record;
}
CloseReader(reader);
return customer;
}
}

/// <summary>
/// Sends name, spending, discount and remarks; the record's ID is not passed to the insert.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal void AddCustomer(DiscountRecord customer)
{
// When this flag is false the method returns without touching the database, and the caller gets no
// sign that nothing was inserted.
if (!StringTable.GetFlag(312))
{
return;
}
string sql = StringTable.GetString(46524);
List<SqlCeParameter> parameters = new List<SqlCeParameter>();
parameters.Add(new SqlCeParameter(StringTable.GetString(46704), GetName(customer)));
parameters.Add(new SqlCeParameter(StringTable.GetString(46714), GetSpending(customer)));
parameters.Add(new SqlCeParameter(StringTable.GetString(46728), GetDiscount(customer)));
parameters.Add(new SqlCeParameter(StringTable.GetString(46742), GetRemarks(customer)));
using (SqlCeConnection connection = new SqlCeConnection((string)GetConnectionString(databaseManager)))
{
SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, parameters, connection);
}
}

/// <summary>
/// The id argument, not customer's own ID, is the value passed as the key parameter.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal void UpdateCustomer(int id, DiscountRecord customer)
{
// This guard is the reverse of AddCustomer's: a true flag skips the update.
if (StringTable.GetFlag(316))
{
return;
}
string sql = StringTable.GetString(46752);
List<SqlCeParameter> parameters = new List<SqlCeParameter>();
parameters.Add(new SqlCeParameter(StringTable.GetString(46968), GetName(customer)));
parameters.Add(new SqlCeParameter(StringTable.GetString(46978), GetSpending(customer)));
parameters.Add(new SqlCeParameter(StringTable.GetString(46992), GetDiscount(customer)));
parameters.Add(new SqlCeParameter(StringTable.GetString(47006), GetRemarks(customer)));
// The key parameter is added after the four field values.
parameters.Add(new SqlCeParameter(StringTable.GetString(47016), id));
using (SqlCeConnection connection = new SqlCeConnection((string)GetConnectionString(databaseManager)))
{
SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, parameters, connection);
}
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal void DeleteCustomer(int id)
{
string sql = StringTable.GetString(47026);
List<SqlCeParameter> parameters = new List<SqlCeParameter>();
parameters.Add(new SqlCeParameter(StringTable.GetString(47134), id));
using (SqlCeConnection connection = new SqlCeConnection((string)GetConnectionString(databaseManager)))
{
SqlCeCommandHelper.ExecuteNonQueryOnConnection(sql, parameters, connection);
}
}

/// <summary>
/// Runs the static startup initializer before creating the database manager, and runs it again for
/// each new repository.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public CustomerRepository()
{
Initialize();
databaseManager = new SqlCeDatabaseManager();
}

/// <summary>
/// These static helpers take and return object and cast inside, so a wrong argument type fails with
/// an InvalidCastException at run time, not at compile time.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetConnectionString(object manager) => ((SqlCeDatabaseManager)manager).GetConnectionString();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool ReadRow(object reader) => ((SqlCeDataReader)reader).Read();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetColumnValue(object reader, object column) => ((SqlCeDataReader)reader)[(string)column];

[MethodImpl(MethodImplOptions.NoInlining)]
internal static int ToInt(object value)
{
 return Convert.ToInt32(value);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetId(object record, int value) => ((DiscountRecord)record).ID = value;

/// <summary>
/// Convert.ToString turns a database null into an empty string, while ToInt would throw an
/// InvalidCastException on the same value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object ToText(object value)
{
 return Convert.ToString(value);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetName(object record, object value) => ((DiscountRecord)record).名称 = (string)value;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static float ToFloat(object value)
{
 return Convert.ToSingle(value);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetSpending(object record, float value) => ((DiscountRecord)record).消费金额 = value;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetDiscount(object record, float value) => ((DiscountRecord)record).享受折扣 = value;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetRemarks(object record, object value) => ((DiscountRecord)record).备注 = (string)value;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void CloseReader(object reader) => ((SqlCeDataReader)reader).Close();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetName(object record) => ((DiscountRecord)record).名称;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static float GetSpending(object record) => ((DiscountRecord)record).消费金额;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static float GetDiscount(object record) => ((DiscountRecord)record).享受折扣;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetRemarks(object record) => ((DiscountRecord)record).备注;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void Initialize()
{
Startup2.StartupHelper.Initialize();
}
}
}
