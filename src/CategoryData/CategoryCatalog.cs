using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using Categories;
using Data.Access;
using Data.Connections;

namespace CategoryData
{
	/// <summary>
	/// The product categories (序号, 父编号, 类别名). Like its sibling repositories, each method opens its
	/// own connection from the manager's connection string and disposes it in finally.
	/// </summary>
	internal class CategoryCatalog
	{
		private const string 表名 = "商品类别";

		public CategoryCatalog()
		{
			this.databaseManager = new SqlCeDatabaseManager();
		}

		/// <summary>The highest value of the column in the table, under the given condition; 0 for no rows.</summary>
		internal int GetMaxValue(string 字段, string 表, string 条件)
		{
			// Column and table names can't be parameters: the caller's own names are spliced in.
			string text = "SELECT MAX(" + 字段 + ") FROM " + 表 + " " + 条件;
			SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
			try
			{
				object value = SqlCeCommandHelper.ExecuteScalarOnConnection(text, new List<SqlCeParameter>(), sqlCeConnection);
				return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
			}
			finally
			{
				((IDisposable)sqlCeConnection).Dispose();
			}
		}

		/// <summary>Runs the caller's query and returns the values of its first row, or null when it has none.</summary>
		internal object[] QueryRow(string 查询)
		{
			SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
			try
			{
				DataTable table = SqlCeCommandHelper.ExecuteDataTable(查询, new List<SqlCeParameter>(), sqlCeConnection);
				return table.Rows.Count == 0 ? null : table.Rows[0].ItemArray;
			}
			finally
			{
				((IDisposable)sqlCeConnection).Dispose();
			}
		}

		internal List<CategoryItem> GetAll()
		{
			return this.Read("SELECT 序号, 父编号, 类别名 FROM " + 表名, new List<SqlCeParameter>());
		}

		internal CategoryItem FindByName(string 类别名)
		{
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter("@类别名", 类别名));
			List<CategoryItem> found = this.Read("SELECT 序号, 父编号, 类别名 FROM " + 表名 + " WHERE 类别名=@类别名", list);
			return found.Count == 0 ? null : found[0];
		}

		internal void Insert(CategoryItem 类别)
		{
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter("@序号", 类别.序号));
			list.Add(new SqlCeParameter("@父编号", 类别.父编号));
			list.Add(new SqlCeParameter("@类别名", 类别.类别名));
			this.Execute("INSERT INTO " + 表名 + " (序号, 父编号, 类别名) VALUES (@序号, @父编号, @类别名)", list);
		}

		internal void Update(int 序号, CategoryItem 类别)
		{
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter("@父编号", 类别.父编号));
			list.Add(new SqlCeParameter("@类别名", 类别.类别名));
			list.Add(new SqlCeParameter("@序号", 序号));
			this.Execute("UPDATE " + 表名 + " SET 父编号=@父编号, 类别名=@类别名 WHERE 序号=@序号", list);
		}

		internal void Delete(int 序号)
		{
			List<SqlCeParameter> list = new List<SqlCeParameter>();
			list.Add(new SqlCeParameter("@序号", 序号));
			this.Execute("DELETE FROM " + 表名 + " WHERE 序号=@序号", list);
		}

		private List<CategoryItem> Read(string text, List<SqlCeParameter> list)
		{
			SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
			try
			{
				SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(text, list, sqlCeConnection);
				List<CategoryItem> items = new List<CategoryItem>();
				while (reader.Read())
				{
					items.Add(new CategoryItem
					{
						序号 = Convert.ToInt32(reader["序号"]),
						父编号 = Convert.ToInt32(reader["父编号"]),
						类别名 = Convert.ToString(reader["类别名"])
					});
				}
				reader.Close();
				return items;
			}
			finally
			{
				((IDisposable)sqlCeConnection).Dispose();
			}
		}

		private void Execute(string text, List<SqlCeParameter> list)
		{
			SqlCeConnection sqlCeConnection = new SqlCeConnection(this.databaseManager.GetConnectionString());
			try
			{
				SqlCeCommandHelper.ExecuteNonQueryOnConnection(text, list, sqlCeConnection);
			}
			finally
			{
				((IDisposable)sqlCeConnection).Dispose();
			}
		}

		private SqlCeDatabaseManager databaseManager;
	}
}
