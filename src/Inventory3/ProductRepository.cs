/*
 * Reads and writes rows of the 商品 table, where each row is one line of a sale grouped under a 单号.
 * Each read method opens its own connection from the manager's connection string, runs a query
 * through SqlCeCommandHelper and copies every row field by field into a Product. The insert and
 * delete methods instead run on a transaction the caller supplies, so committing or rolling back
 * is left to that caller. The column names in the SQL and in the reader lookups must match the
 * table exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using Inventory2;
using Data.Access;
using Data.Connections;

namespace Inventory3
{
    /// <summary>
    /// Holds no state besides the connection manager, so one instance can serve many calls in turn.
    /// </summary>
    class ProductRepository
    {
        /// <summary>
        /// Used only to get the connection string for the read methods; the write methods never
        /// touch it.
        /// </summary>
        SqlCeDatabaseManager dbHelper;

        public ProductRepository()
        {
            this.dbHelper = new SqlCeDatabaseManager();
        }

        /// <summary>
        /// 查询全部商品
        /// </summary>
        internal List<Product> GetAllProducts()
        {


            String SQL = @"select * from 商品
                             
                            ";

            // Disposing the connection at the end of this block ends access to the reader's data,
            // so the whole result is copied into the list before returning.
            using (SqlCeConnection conn = new SqlCeConnection(this.dbHelper.GetConnectionString()))
            {
                SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(SQL, new List<SqlCeParameter>(), conn);
                List<Product> list = new List<Product>();
                // Builds one Product per row; an empty table gives an empty list, not null.
                while (reader.Read())
                {
                    Product entity = new Product();
                    // Numeric columns go through Convert.ToInt32 or Convert.ToSingle, which throw
                    // on DBNull, while Convert.ToString turns DBNull into an empty string. So a
                    // NULL 备注 reads as "", but a NULL 数量 stops the whole query with an exception.
                    entity.ID = Convert.ToInt32(reader["ID"]);
                    entity.备注 = Convert.ToString(reader["备注"]);
                    entity.单号 = Convert.ToString(reader["单号"]);
                    entity.单位 = Convert.ToString(reader["单位"]);
                    // Money columns are narrowed to float, so a decimal 19.99 comes back as the
                    // nearest single-precision value.
                    entity.金额 = Convert.ToSingle(reader["金额"]);
                    entity.规格型号 = Convert.ToString(reader["规格型号"]);
                    entity.名称= Convert.ToString(reader["名称"]);
                    entity.商品编码 = Convert.ToString(reader["商品编码"]);
                    entity.售价 = Convert.ToSingle(reader["售价"]);
                    entity.数量 = Convert.ToInt32(reader["数量"]);
                    entity.颜色 = Convert.ToString(reader["颜色"]);
                    entity.原价 = Convert.ToSingle(reader["原价"]);
                    entity.折扣 = Convert.ToSingle(reader["折扣"]);
                    entity.类别 = Convert.ToString(reader["类别"]);
                    entity.品牌 = Convert.ToString(reader["品牌"]);
                    list.Add(entity);
                }
                // Releases the reader before the connection is disposed; the list already holds
                // every row.
                reader.Close();
                return list;
            }
        }
        /// <summary>
        /// 根据单号查询商品
        /// </summary>
        /// <param name="单号"></param>
        internal List<Product> GetProductsByKey(String 单号)
        {
            
            // Returns the lines of one sale. It is empty when no row has this 单号.
            String SQL = @"select * from 商品
                             where 单号=@单号
                            ";
            // The sale number is bound as a parameter rather than spliced into the SQL text, so
            // any characters in 单号 are matched literally.
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            list.Add(new SqlCeParameter("@单号",单号));

            using (SqlCeConnection conn = new SqlCeConnection(this.dbHelper.GetConnectionString()))
            {
                SqlCeDataReader reader = SqlCeCommandHelper.ExecuteReaderOnConnection(SQL, list, conn);
                List<Product> productList = new List<Product>();
                while (reader.Read())
                {
                    Product entity = new Product();
                    entity.ID = Convert.ToInt32(reader["ID"]);
                    entity.备注 = Convert.ToString(reader["备注"]);
                    entity.单号 = Convert.ToString(reader["单号"]);
                    entity.单位 = Convert.ToString(reader["单位"]);
                    entity.金额 = Convert.ToSingle(reader["金额"]);
                    entity.规格型号 = Convert.ToString(reader["规格型号"]);
                    entity.名称 = Convert.ToString(reader["名称"]);
                    entity.商品编码 = Convert.ToString(reader["商品编码"]);
                    entity.售价 = Convert.ToSingle(reader["售价"]);
                    entity.数量 = Convert.ToInt32(reader["数量"]);
                    entity.颜色 = Convert.ToString(reader["颜色"]);
                    entity.原价 = Convert.ToSingle(reader["原价"]);
                    entity.折扣 = Convert.ToSingle(reader["折扣"]);
                    entity.类别 = Convert.ToString(reader["类别"]);
                    entity.品牌 = Convert.ToString(reader["品牌"]);
                    productList.Add(entity);
                }
                reader.Close();
                return productList;
            }
        }

        /// <summary>
        /// 保存商品
        /// </summary>
        internal void SaveProduct(Product entity, SqlCeTransaction tran)
        {
            // ID is not in the column list, so its value comes from the table's own default or
            // identity.
            String SQL = @" insert into 商品(商品编码,名称,规格型号,颜色,单位,数量,售价,备注,单号,金额,原价,折扣,类别,品牌,成本)
                             values(@商品编码,@名称,@规格型号,@颜色,@单位,@数量,@售价,@备注,@单号,@金额,@原价,@折扣,@类别,@品牌,@成本
)
                             ";
            // Parameters are matched to the SQL by name, so adding them in a different order from
            // the column list is harmless. Each @name in the SQL needs exactly one entry here.
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            list.Add(new SqlCeParameter("@商品编码", entity.商品编码));
            list.Add(new SqlCeParameter("@名称", entity.名称));
            list.Add(new SqlCeParameter("@规格型号", entity.规格型号));
            list.Add(new SqlCeParameter("@颜色", entity.颜色));
            list.Add(new SqlCeParameter("@单位", entity.单位));
            list.Add(new SqlCeParameter("@数量", entity.数量));
            list.Add(new SqlCeParameter("@售价", entity.售价));
            list.Add(new SqlCeParameter("@备注", entity.备注));
            list.Add(new SqlCeParameter("@类别", entity.类别));
            list.Add(new SqlCeParameter("@金额", entity.金额));
            list.Add(new SqlCeParameter("@原价", entity.原价));
            list.Add(new SqlCeParameter("@折扣", entity.折扣));
            list.Add(new SqlCeParameter("@单号", entity.单号));
            list.Add(new SqlCeParameter("@品牌", entity.品牌));
            list.Add(new SqlCeParameter("@成本", entity.成本));



            // Runs on the transaction's connection and commits nothing, so the new row becomes
            // permanent only when the caller commits.
            SqlCeCommandHelper.ExecuteNonQueryInTransaction(SQL, list, tran);
        }

        internal void DeleteProduct(string 单号, SqlCeTransaction tran)
        {

            // Every line of the sale with this 单号 is removed. If no row matches, nothing is
            // deleted, and the affected-row count is never checked.
            string sql = @"delete from 商品 where 单号=@单号";
            // Runs on the caller's transaction, so a rollback by the caller restores the deleted
            // rows.
            List<SqlCeParameter> list = new List<SqlCeParameter>();
            list.Add(new SqlCeParameter("@单号", 单号));
            SqlCeCommandHelper.ExecuteNonQueryInTransaction(sql, list, tran);
        }
    }
}
