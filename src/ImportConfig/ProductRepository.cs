/*
 * Reads and writes product rows in a SQL Server Compact database and turns each row into an
 * Inventory6.Product. The constructor creates one SqlCeDatabaseManager. Most methods then ask it
 * for a connection string, open a fresh SqlCeConnection, run command text fetched from
 * Localization.StringTable through SqlCeCommandHelper, and dispose the connection before
 * returning. Read methods copy the same sixteen columns into a new Product per row: list methods
 * collect every row, while lookup methods keep the first row or return null. Write methods bind
 * Product fields as SqlCeParameters, and UpdateProductInTransaction alone runs on a transaction
 * the caller supplies instead of its own connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Runtime.CompilerServices;
namespace ImportConfig
{
	/// <summary>
	/// Caches no rows between calls, so every read goes back to the database and reflects the table
	/// as it is at call time. Callers get detached Product objects that have no link back to their
	/// rows.
	/// </summary>
	internal class ProductRepository
	{
		/// <summary>
		/// Declared as object but set only by the constructor, to a SqlCeDatabaseManager. That is
		/// why each data method casts it back before asking for the connection string, and why
		/// storing any other type here would make those casts throw InvalidCastException.
		/// </summary>
		private object databaseManager;
		/// <summary>
		/// Runs a parameterless query and builds one Product per returned row, in reader order. An
		/// empty result gives an empty list, not null. The connection exists only for this call, so
		/// the returned objects are plain copies that later database changes do not touch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<Inventory6.Product> LoadAllProducts()
		{
			string text = Localization.StringTable.GetString(29870);
			using (SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
			{
				// An empty parameter list is passed, so the fetched query text can contain no
				// placeholders that need values.
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(text, new List<SqlCeParameter>(), connection);
				List<Inventory6.Product> products = new List<Inventory6.Product>();
				// Each Read advances one row, and the loop ends when the reader has no more rows.
				while (reader.Read())
				{
					Inventory6.Product product = new Inventory6.Product();
					// Columns are looked up by name, so the query must return a column under every
					// fetched name. Convert.ToInt32 throws InvalidCastException on a DBNull value,
					// while Convert.ToString turns DBNull into an empty string.
					product.ID = Convert.ToInt32(reader[Localization.StringTable.GetString(30098)]);
					product.编码 = Convert.ToString(reader[Localization.StringTable.GetString(30106)]);
					product.名称 = Convert.ToString(reader[Localization.StringTable.GetString(30114)]);
					product.类别 = Convert.ToString(reader[Localization.StringTable.GetString(30122)]);
					product.规格型号 = Convert.ToString(reader[Localization.StringTable.GetString(30130)]);
					product.颜色 = Convert.ToString(reader[Localization.StringTable.GetString(30142)]);
					product.品牌 = Convert.ToString(reader[Localization.StringTable.GetString(30150)]);
					// The price and 折扣 fields are float, so a stored value with more significant
					// digits than single precision holds (about seven) is rounded while it is
					// copied in.
					product.进货价 = Convert.ToSingle(reader[Localization.StringTable.GetString(30158)]);
					product.单位 = Convert.ToString(reader[Localization.StringTable.GetString(30168)]);
					product.零售价 = Convert.ToSingle(reader[Localization.StringTable.GetString(30176)]);
					product.数量 = Convert.ToInt32(reader[Localization.StringTable.GetString(30186)]);
					product.下限 = Convert.ToInt32(reader[Localization.StringTable.GetString(30194)]);
					product.折扣 = Convert.ToSingle(reader[Localization.StringTable.GetString(30202)]);
					// Convert.ToBoolean takes a bool column value directly. If the column comes
					// back as a number instead, any non-zero value becomes true and zero becomes
					// false.
					product.赠品 = Convert.ToBoolean(reader[Localization.StringTable.GetString(30210)]);
					product.会员折扣 = Convert.ToBoolean(reader[Localization.StringTable.GetString(30218)]);
					product.会员积分 = Convert.ToBoolean(reader[Localization.StringTable.GetString(30230)]);
					products.Add(product);
				}
				// The reader is closed before the using block disposes the connection. Returning
				// from inside the using block still disposes the connection.
				reader.Close();
				return products;
			}
		}
		/// <summary>
		/// Looks up one row by an integer bound under a single parameter name. The row is mapped
		/// with the same sixteen assignments as LoadAllProducts. The method returns null when
		/// nothing matches, so callers must check the result before using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Inventory6.Product GetProductById(int 编码)
		{
			string text = Localization.StringTable.GetString(30242);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(30524), 编码));
			using (SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, connection);
				Inventory6.Product result = null;
				// An if rather than a loop, so only the first matching row is used and any further
				// matches are ignored.
				if (reader.Read())
				{
					Inventory6.Product product = new Inventory6.Product();
					// These are the same sixteen fields as in LoadAllProducts, but the column
					// names are fetched under different string-table keys. Each method's query
					// must therefore return the names that method asks for.
					product.ID = Convert.ToInt32(reader[Localization.StringTable.GetString(30534)]);
					product.编码 = Convert.ToString(reader[Localization.StringTable.GetString(30542)]);
					product.名称 = Convert.ToString(reader[Localization.StringTable.GetString(30550)]);
					product.类别 = Convert.ToString(reader[Localization.StringTable.GetString(30558)]);
					product.规格型号 = Convert.ToString(reader[Localization.StringTable.GetString(30566)]);
					product.颜色 = Convert.ToString(reader[Localization.StringTable.GetString(30578)]);
					product.品牌 = Convert.ToString(reader[Localization.StringTable.GetString(30586)]);
					product.进货价 = Convert.ToSingle(reader[Localization.StringTable.GetString(30594)]);
					product.单位 = Convert.ToString(reader[Localization.StringTable.GetString(30604)]);
					product.零售价 = Convert.ToSingle(reader[Localization.StringTable.GetString(30612)]);
					product.数量 = Convert.ToInt32(reader[Localization.StringTable.GetString(30622)]);
					product.下限 = Convert.ToInt32(reader[Localization.StringTable.GetString(30630)]);
					product.折扣 = Convert.ToSingle(reader[Localization.StringTable.GetString(30638)]);
					product.赠品 = Convert.ToBoolean(reader[Localization.StringTable.GetString(30646)]);
					product.会员折扣 = Convert.ToBoolean(reader[Localization.StringTable.GetString(30654)]);
					product.会员积分 = Convert.ToBoolean(reader[Localization.StringTable.GetString(30666)]);
					result = product;
				}
				reader.Close();
				return result;
			}
		}
		/// <summary>
		/// Matches on an integer and a string, bound in that order as two parameters. Like
		/// GetProductById, it returns a Product built from the first matching row, or null when
		/// there is none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Inventory6.Product FindProduct(int 序号, string 名称)
		{
			string cmdText = Localization.StringTable.GetString(30678);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(30984), 序号));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(30994), 名称));
			using (SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(cmdText, list, connection);
				Inventory6.Product result = null;
				if (reader.Read())
				{
					Inventory6.Product product = new Inventory6.Product();
					product.ID = Convert.ToInt32(reader[Localization.StringTable.GetString(31004)]);
					product.编码 = Convert.ToString(reader[Localization.StringTable.GetString(31012)]);
					product.名称 = Convert.ToString(reader[Localization.StringTable.GetString(31020)]);
					product.类别 = Convert.ToString(reader[Localization.StringTable.GetString(31028)]);
					product.规格型号 = Convert.ToString(reader[Localization.StringTable.GetString(31036)]);
					product.颜色 = Convert.ToString(reader[Localization.StringTable.GetString(31048)]);
					product.品牌 = Convert.ToString(reader[Localization.StringTable.GetString(31056)]);
					product.进货价 = Convert.ToSingle(reader[Localization.StringTable.GetString(31064)]);
					product.单位 = Convert.ToString(reader[Localization.StringTable.GetString(31074)]);
					product.零售价 = Convert.ToSingle(reader[Localization.StringTable.GetString(31082)]);
					product.数量 = Convert.ToInt32(reader[Localization.StringTable.GetString(31092)]);
					product.下限 = Convert.ToInt32(reader[Localization.StringTable.GetString(31100)]);
					product.折扣 = Convert.ToSingle(reader[Localization.StringTable.GetString(31108)]);
					product.赠品 = Convert.ToBoolean(reader[Localization.StringTable.GetString(31116)]);
					product.会员折扣 = Convert.ToBoolean(reader[Localization.StringTable.GetString(31124)]);
					product.会员积分 = Convert.ToBoolean(reader[Localization.StringTable.GetString(31136)]);
					result = product;
				}
				reader.Close();
				return result;
			}
		}
		/// <summary>
		/// Adds a row from the given Product using eleven bound values, 编码 through 下限, in the order
		/// the fields are declared. ID, 折扣, 赠品, 会员折扣 and 会员积分 are not sent, so those columns get
		/// whatever the insert text or table supplies. Nothing is returned, so the new row's ID is
		/// not known to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void InsertProduct(Inventory6.Product e)
		{
			string cmdText = Localization.StringTable.GetString(31174);
			List<SqlCeParameter> value = new List<SqlCeParameter>();
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31448), e.编码));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31458), e.名称));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31468), e.类别));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31478), e.规格型号));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31492), e.颜色));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31502), e.品牌));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31512), e.进货价));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31524), e.单位));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31534), e.零售价));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31546), e.数量));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(31556), e.下限));
			// The try/finally with Dispose is the expanded form of a using block. The connection
			// is released even if the command throws, and the exception still reaches the caller.
			SqlCeConnection sqlCeConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString());
			try
			{
				Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(cmdText, value, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}
		/// <summary>
		/// Rewrites a row from the given Product by binding fifteen fields, 编码 through 会员积分, and
		/// then 序号 last. The Product's own ID is never bound, so which row changes depends only on
		/// 序号 and the command text, not on the object passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateProduct(int 序号, Inventory6.Product m)
		{
			string cmdText = Localization.StringTable.GetString(31566);
			List<SqlCeParameter> value = new List<SqlCeParameter>();
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32004), m.编码));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32014), m.名称));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32024), m.类别));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32034), m.规格型号));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32048), m.颜色));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32058), m.品牌));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32068), m.进货价));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32080), m.单位));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32090), m.零售价));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32102), m.数量));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32112), m.下限));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32122), m.折扣));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32132), m.赠品));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32142), m.会员折扣));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32156), m.会员积分));
			value.Add(new SqlCeParameter(Localization.StringTable.GetString(32170), 序号));
			// The connection is created here and handed to the helper; the finally block below
			// releases it whether the update succeeds or throws.
			SqlCeConnection sqlCeConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString());
			try
			{
				Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(cmdText, value, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}
		/// <summary>
		/// Binds the same sixteen values as UpdateProduct, but runs on the caller's
		/// SqlCeTransaction and opens no connection of its own. The caller owns that transaction
		/// and its connection: it must keep both open across this call and decide on commit or
		/// rollback, so the change lasts only if the caller commits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateProductInTransaction(int 序号, Inventory6.Product m, SqlCeTransaction tran)
		{
			string cmdText = Localization.StringTable.GetString(32180);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32618), m.编码));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32628), m.名称));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32638), m.类别));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32648), m.规格型号));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32662), m.颜色));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32672), m.品牌));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32682), m.进货价));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32694), m.单位));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32704), m.零售价));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32716), m.数量));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32726), m.下限));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32736), m.折扣));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32746), m.赠品));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32756), m.会员折扣));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32770), m.会员积分));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32784), 序号));
			// There is no try/finally here because nothing is created that needs disposing. An
			// exception propagates with the transaction still open, so rolling it back is left to
			// the caller.
			Data.Access.SqlCeCommandHelper.ExecuteNonQueryInTransaction(cmdText, list, tran);
		}
		/// <summary>
		/// Removes the rows that the command text selects with the integer 序号. It uses the same
		/// open, execute, dispose pattern as InsertProduct.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DeleteProduct(int 序号)
		{
			string cmdText = Localization.StringTable.GetString(32794);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(32898), 序号));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString());
			try
			{
				Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(cmdText, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}
		/// <summary>
		/// Works like DeleteProduct but selects by a string. The value is bound under a parameter
		/// name fetched from its own key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DeleteProductByCode(string ID)
		{
			string cmdText = Localization.StringTable.GetString(32908);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(33012), ID));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString());
			try
			{
				Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(cmdText, list, sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}
		/// <summary>
		/// Runs a parameterless non-query, so the fetched command text alone decides which rows are
		/// affected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ClearProducts()
		{
			string cmdText = Localization.StringTable.GetString(33022);
			SqlCeConnection sqlCeConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString());
			try
			{
				Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(cmdText, new List<SqlCeParameter>(), sqlCeConnection);
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}
		/// <summary>
		/// String-keyed counterpart of GetProductById: it returns the first matching row as a
		/// Product, or null when the query returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Inventory6.Product GetProductByCode(string ID)
		{
			string cmdText = Localization.StringTable.GetString(33072);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(33354), ID));
			using (SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(cmdText, list, connection);
				Inventory6.Product result = null;
				if (reader.Read())
				{
					Inventory6.Product product = new Inventory6.Product();
					product.ID = Convert.ToInt32(reader[Localization.StringTable.GetString(33364)]);
					product.编码 = Convert.ToString(reader[Localization.StringTable.GetString(33372)]);
					product.名称 = Convert.ToString(reader[Localization.StringTable.GetString(33380)]);
					product.类别 = Convert.ToString(reader[Localization.StringTable.GetString(33388)]);
					product.规格型号 = Convert.ToString(reader[Localization.StringTable.GetString(33396)]);
					product.颜色 = Convert.ToString(reader[Localization.StringTable.GetString(33408)]);
					product.品牌 = Convert.ToString(reader[Localization.StringTable.GetString(33416)]);
					product.进货价 = Convert.ToSingle(reader[Localization.StringTable.GetString(33424)]);
					product.单位 = Convert.ToString(reader[Localization.StringTable.GetString(33434)]);
					product.零售价 = Convert.ToSingle(reader[Localization.StringTable.GetString(33442)]);
					product.数量 = Convert.ToInt32(reader[Localization.StringTable.GetString(33452)]);
					product.下限 = Convert.ToInt32(reader[Localization.StringTable.GetString(33460)]);
					product.折扣 = Convert.ToSingle(reader[Localization.StringTable.GetString(33468)]);
					product.赠品 = Convert.ToBoolean(reader[Localization.StringTable.GetString(33476)]);
					product.会员折扣 = Convert.ToBoolean(reader[Localization.StringTable.GetString(33484)]);
					product.会员积分 = Convert.ToBoolean(reader[Localization.StringTable.GetString(33496)]);
					result = product;
				}
				reader.Close();
				return result;
			}
		}
		/// <summary>
		/// Uses the same loop and mapping as LoadAllProducts with its own query text. The list is
		/// created before the connection opens, but it is returned only after the loop finishes, so
		/// an exception during reading leaves the caller with no partial list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<Inventory6.Product> LoadProductCatalog()
		{
			string text = Localization.StringTable.GetString(33508);
			List<Inventory6.Product> products = new List<Inventory6.Product>();
			using (SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(text, new List<SqlCeParameter>(), connection);
				while (reader.Read())
				{
					Inventory6.Product product = new Inventory6.Product();
					product.ID = Convert.ToInt32(reader[Localization.StringTable.GetString(33800)]);
					product.编码 = Convert.ToString(reader[Localization.StringTable.GetString(33808)]);
					product.名称 = Convert.ToString(reader[Localization.StringTable.GetString(33816)]);
					product.类别 = Convert.ToString(reader[Localization.StringTable.GetString(33824)]);
					product.规格型号 = Convert.ToString(reader[Localization.StringTable.GetString(33832)]);
					product.颜色 = Convert.ToString(reader[Localization.StringTable.GetString(33844)]);
					product.品牌 = Convert.ToString(reader[Localization.StringTable.GetString(33852)]);
					product.进货价 = Convert.ToSingle(reader[Localization.StringTable.GetString(33860)]);
					product.单位 = Convert.ToString(reader[Localization.StringTable.GetString(33870)]);
					product.零售价 = Convert.ToSingle(reader[Localization.StringTable.GetString(33878)]);
					product.数量 = Convert.ToInt32(reader[Localization.StringTable.GetString(33888)]);
					product.下限 = Convert.ToInt32(reader[Localization.StringTable.GetString(33896)]);
					product.折扣 = Convert.ToSingle(reader[Localization.StringTable.GetString(33904)]);
					product.赠品 = Convert.ToBoolean(reader[Localization.StringTable.GetString(33912)]);
					product.会员折扣 = Convert.ToBoolean(reader[Localization.StringTable.GetString(33920)]);
					product.会员积分 = Convert.ToBoolean(reader[Localization.StringTable.GetString(33932)]);
					products.Add(product);
				}
				reader.Close();
				return products;
			}
		}
		/// <summary>
		/// Builds four parameters, each from the same keyword passed through its own format string,
		/// so the query can test one search term in four different ways. Every matching row is
		/// returned in reader order; no match gives an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<Inventory6.Product> SearchProducts(string 关键字)
		{
			string text = Localization.StringTable.GetString(33944);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			// string.Format places 关键字 into the fetched pattern. A null keyword is formatted as an
			// empty string there rather than causing an exception.
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(34398), string.Format(Localization.StringTable.GetString(34408), 关键字)));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(34422), string.Format(Localization.StringTable.GetString(34432), 关键字)));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(34446), string.Format(Localization.StringTable.GetString(34460), 关键字)));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(34474), string.Format(Localization.StringTable.GetString(34484), 关键字)));
			// The connection is declared outside the try so that finally can dispose it, both
			// after the reader loop returns and after an exception thrown while reading.
			SqlCeConnection sqlCeConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString());
			try
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, sqlCeConnection);
				List<Inventory6.Product> products = new List<Inventory6.Product>();
				while (reader.Read())
				{
					Inventory6.Product product = new Inventory6.Product();
					product.ID = Convert.ToInt32(reader[Localization.StringTable.GetString(34498)]);
					product.编码 = Convert.ToString(reader[Localization.StringTable.GetString(34506)]);
					product.名称 = Convert.ToString(reader[Localization.StringTable.GetString(34514)]);
					product.类别 = Convert.ToString(reader[Localization.StringTable.GetString(34522)]);
					product.规格型号 = Convert.ToString(reader[Localization.StringTable.GetString(34530)]);
					product.颜色 = Convert.ToString(reader[Localization.StringTable.GetString(34542)]);
					product.品牌 = Convert.ToString(reader[Localization.StringTable.GetString(34550)]);
					product.进货价 = Convert.ToSingle(reader[Localization.StringTable.GetString(34558)]);
					product.单位 = Convert.ToString(reader[Localization.StringTable.GetString(34568)]);
					product.零售价 = Convert.ToSingle(reader[Localization.StringTable.GetString(34576)]);
					product.数量 = Convert.ToInt32(reader[Localization.StringTable.GetString(34586)]);
					product.下限 = Convert.ToInt32(reader[Localization.StringTable.GetString(34594)]);
					product.折扣 = Convert.ToSingle(reader[Localization.StringTable.GetString(34602)]);
					product.赠品 = Convert.ToBoolean(reader[Localization.StringTable.GetString(34610)]);
					product.会员折扣 = Convert.ToBoolean(reader[Localization.StringTable.GetString(34618)]);
					product.会员积分 = Convert.ToBoolean(reader[Localization.StringTable.GetString(34630)]);
					products.Add(product);
				}
				reader.Close();
				return products;
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}
		/// <summary>
		/// Binds the keyword unchanged as one parameter, unlike SearchProducts, which formats it
		/// four ways. Returns every matching row, or an empty list when none match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<Inventory6.Product> GetProductsByKeyword(string 关键字)
		{
			string text = Localization.StringTable.GetString(34642);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(34924), 关键字));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString());
			try
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, sqlCeConnection);
				List<Inventory6.Product> products = new List<Inventory6.Product>();
				while (reader.Read())
				{
					Inventory6.Product product = new Inventory6.Product();
					product.ID = Convert.ToInt32(reader[Localization.StringTable.GetString(34934)]);
					product.编码 = Convert.ToString(reader[Localization.StringTable.GetString(34942)]);
					product.名称 = Convert.ToString(reader[Localization.StringTable.GetString(34950)]);
					product.类别 = Convert.ToString(reader[Localization.StringTable.GetString(34958)]);
					product.规格型号 = Convert.ToString(reader[Localization.StringTable.GetString(34966)]);
					product.颜色 = Convert.ToString(reader[Localization.StringTable.GetString(34978)]);
					product.品牌 = Convert.ToString(reader[Localization.StringTable.GetString(34986)]);
					product.进货价 = Convert.ToSingle(reader[Localization.StringTable.GetString(34994)]);
					product.单位 = Convert.ToString(reader[Localization.StringTable.GetString(35004)]);
					product.零售价 = Convert.ToSingle(reader[Localization.StringTable.GetString(35012)]);
					product.数量 = Convert.ToInt32(reader[Localization.StringTable.GetString(35022)]);
					product.下限 = Convert.ToInt32(reader[Localization.StringTable.GetString(35030)]);
					product.折扣 = Convert.ToSingle(reader[Localization.StringTable.GetString(35038)]);
					product.赠品 = Convert.ToBoolean(reader[Localization.StringTable.GetString(35046)]);
					product.会员折扣 = Convert.ToBoolean(reader[Localization.StringTable.GetString(35054)]);
					product.会员积分 = Convert.ToBoolean(reader[Localization.StringTable.GetString(35066)]);
					products.Add(product);
				}
				reader.Close();
				return products;
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<Inventory6.Product> GetProductsByPrefix(string 类别)
		{
			// The command text is the fetched prefix followed directly by 类别, with nothing between
			// them, so 类别 has to complete the text into a valid statement. A null 类别 leaves just
			// the prefix, because concatenating null adds nothing.
			string cmdText = Localization.StringTable.GetString(35078) + 类别;
			using (SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(cmdText, new List<SqlCeParameter>(), connection);
				List<Inventory6.Product> products = new List<Inventory6.Product>();
				while (reader.Read())
				{
					Inventory6.Product product = new Inventory6.Product();
					product.ID = Convert.ToInt32(reader[Localization.StringTable.GetString(35348)]);
					product.编码 = Convert.ToString(reader[Localization.StringTable.GetString(35356)]);
					product.名称 = Convert.ToString(reader[Localization.StringTable.GetString(35364)]);
					product.类别 = Convert.ToString(reader[Localization.StringTable.GetString(35372)]);
					product.规格型号 = Convert.ToString(reader[Localization.StringTable.GetString(35380)]);
					product.颜色 = Convert.ToString(reader[Localization.StringTable.GetString(35392)]);
					product.品牌 = Convert.ToString(reader[Localization.StringTable.GetString(35400)]);
					product.进货价 = Convert.ToSingle(reader[Localization.StringTable.GetString(35408)]);
					product.单位 = Convert.ToString(reader[Localization.StringTable.GetString(35418)]);
					product.零售价 = Convert.ToSingle(reader[Localization.StringTable.GetString(35426)]);
					product.数量 = Convert.ToInt32(reader[Localization.StringTable.GetString(35436)]);
					product.下限 = Convert.ToInt32(reader[Localization.StringTable.GetString(35444)]);
					product.折扣 = Convert.ToSingle(reader[Localization.StringTable.GetString(35452)]);
					product.赠品 = Convert.ToBoolean(reader[Localization.StringTable.GetString(35460)]);
					product.会员折扣 = Convert.ToBoolean(reader[Localization.StringTable.GetString(35468)]);
					product.会员积分 = Convert.ToBoolean(reader[Localization.StringTable.GetString(35480)]);
					products.Add(product);
				}
				reader.Close();
				return products;
			}
		}
		/// <summary>
		/// Joins the items of xut_ID into one string and does not touch the database. The result is
		/// an opening piece, then each item wrapped in a fixed leading and trailing piece, then the
		/// last character dropped and a closing piece appended. The foreach casts each element to
		/// string, so a non-string element throws InvalidCastException, while a null element adds
		/// nothing between its two pieces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string JoinNames(ArrayList xut_ID)
		{
			string text = Localization.StringTable.GetString(35492);
			foreach (string name in xut_ID)
			{
				text = text + Localization.StringTable.GetString(35508) + name + Localization.StringTable.GetString(35514);
			}
			// Worked example: for items a and b, the text before trimming is opening + lead + a +
			// trail + lead + b + trail, so the trim removes the last character of the final trail
			// piece. With no items, the trim removes the last character of the opening piece
			// instead.
			return text.Substring(0, text.Length - 1) + Localization.StringTable.GetString(35522);
		}
		/// <summary>
		/// Has the same shape as SearchProducts: one term formatted four ways into four parameters,
		/// with every matching row returned. It differs only in the query, parameter names and
		/// format strings it fetches, so the two methods can return different rows for the same
		/// input.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<Inventory6.Product> SearchProductsByTerm(string 打印ID)
		{
			string text = Localization.StringTable.GetString(35528);
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(35922), string.Format(Localization.StringTable.GetString(35932), 打印ID)));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(35946), string.Format(Localization.StringTable.GetString(35956), 打印ID)));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(35970), string.Format(Localization.StringTable.GetString(35984), 打印ID)));
			list.Add(new SqlCeParameter(Localization.StringTable.GetString(35998), string.Format(Localization.StringTable.GetString(36008), 打印ID)));
			SqlCeConnection sqlCeConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString());
			try
			{
				// The reader is created inside the try, so a failure in the helper still reaches
				// finally and disposes the connection.
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, sqlCeConnection);
				List<Inventory6.Product> products = new List<Inventory6.Product>();
				while (reader.Read())
				{
					Inventory6.Product product = new Inventory6.Product();
					product.ID = Convert.ToInt32(reader[Localization.StringTable.GetString(36022)]);
					product.编码 = Convert.ToString(reader[Localization.StringTable.GetString(36030)]);
					product.名称 = Convert.ToString(reader[Localization.StringTable.GetString(36038)]);
					product.类别 = Convert.ToString(reader[Localization.StringTable.GetString(36046)]);
					product.规格型号 = Convert.ToString(reader[Localization.StringTable.GetString(36054)]);
					product.颜色 = Convert.ToString(reader[Localization.StringTable.GetString(36066)]);
					product.品牌 = Convert.ToString(reader[Localization.StringTable.GetString(36074)]);
					product.进货价 = Convert.ToSingle(reader[Localization.StringTable.GetString(36082)]);
					product.单位 = Convert.ToString(reader[Localization.StringTable.GetString(36092)]);
					product.零售价 = Convert.ToSingle(reader[Localization.StringTable.GetString(36100)]);
					product.数量 = Convert.ToInt32(reader[Localization.StringTable.GetString(36110)]);
					product.下限 = Convert.ToInt32(reader[Localization.StringTable.GetString(36118)]);
					product.折扣 = Convert.ToSingle(reader[Localization.StringTable.GetString(36126)]);
					product.赠品 = Convert.ToBoolean(reader[Localization.StringTable.GetString(36134)]);
					product.会员折扣 = Convert.ToBoolean(reader[Localization.StringTable.GetString(36142)]);
					product.会员积分 = Convert.ToBoolean(reader[Localization.StringTable.GetString(36154)]);
					products.Add(product);
				}
				reader.Close();
				return products;
			}
			finally
			{
				if (sqlCeConnection != null)
				{
					((IDisposable)sqlCeConnection).Dispose();
				}
			}
		}
		/// <summary>
		/// Another parameterless list load with its own query text. It still reads all sixteen
		/// columns by name, so that query must return every one of them; a missing name makes the
		/// reader's indexer throw on the first row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<Inventory6.Product> LoadProductSummaries()
		{
			string text = Localization.StringTable.GetString(36166);
			using (SqlCeConnection connection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)databaseManager).GetConnectionString()))
			{
				SqlCeDataReader reader = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(text, new List<SqlCeParameter>(), connection);
				List<Inventory6.Product> products = new List<Inventory6.Product>();
				while (reader.Read())
				{
					Inventory6.Product product = new Inventory6.Product();
					product.ID = Convert.ToInt32(reader[Localization.StringTable.GetString(36448)]);
					product.编码 = Convert.ToString(reader[Localization.StringTable.GetString(36456)]);
					product.名称 = Convert.ToString(reader[Localization.StringTable.GetString(36464)]);
					product.类别 = Convert.ToString(reader[Localization.StringTable.GetString(36472)]);
					product.规格型号 = Convert.ToString(reader[Localization.StringTable.GetString(36480)]);
					product.颜色 = Convert.ToString(reader[Localization.StringTable.GetString(36492)]);
					product.品牌 = Convert.ToString(reader[Localization.StringTable.GetString(36500)]);
					product.进货价 = Convert.ToSingle(reader[Localization.StringTable.GetString(36508)]);
					product.单位 = Convert.ToString(reader[Localization.StringTable.GetString(36518)]);
					product.零售价 = Convert.ToSingle(reader[Localization.StringTable.GetString(36526)]);
					product.数量 = Convert.ToInt32(reader[Localization.StringTable.GetString(36536)]);
					product.下限 = Convert.ToInt32(reader[Localization.StringTable.GetString(36544)]);
					product.折扣 = Convert.ToSingle(reader[Localization.StringTable.GetString(36552)]);
					product.赠品 = Convert.ToBoolean(reader[Localization.StringTable.GetString(36560)]);
					product.会员折扣 = Convert.ToBoolean(reader[Localization.StringTable.GetString(36568)]);
					product.会员积分 = Convert.ToBoolean(reader[Localization.StringTable.GetString(36580)]);
					products.Add(product);
				}
				reader.Close();
				return products;
			}
		}
		/// <summary>
		/// Creates the single database manager that every data method reads its connection string
		/// from. A repository is ready to use as soon as this constructor returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProductRepository()
		{
			databaseManager = new Data.Connections.SqlCeDatabaseManager();
		}
	}
}
