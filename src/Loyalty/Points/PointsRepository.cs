/*
 * Reads and writes rows of the tb_积分变动 table in a SQL Server Compact database and maps each row to
 * a PaymentEntry. The constructor stores a database manager in dp. Every method except the
 * transactional insert takes a connection string from it and opens a short-lived connection inside
 * a using block. Reads go through SqlCeCommandHelper and copy the whole reader into a list before
 * the connection is disposed, so callers get plain objects rather than an open reader.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using Loyalty.Points;

#endregion

namespace Loyalty.Points
{
    class PointsRepository
    {
        /// <summary>
        /// Held as object, so each use has to cast it back to SqlCeDatabaseManager before asking
        /// for the connection string.
        /// </summary>
        private object dp;

        public PointsRepository ()
        {
            dp = new Data.Connections.SqlCeDatabaseManager();
        }

        /// <summary>
        /// Returns the whole table unfiltered, one PaymentEntry per row in the order the reader
        /// yields them; an empty table gives an empty list, not null.
        /// </summary>
        internal List<PaymentEntry> GetAllPoints()
        {
            string php = "select * from tb_积分变动";

            using (SqlCeConnection mySqlConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)dp).GetConnectionString()))
            {
                SqlCeDataReader data = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(php, new List<SqlCeParameter>(),mySqlConnection);

                List<PaymentEntry> yhs = new List<PaymentEntry>();

                while (data.Read())
                {
                    // A NULL in an integer or date column makes Convert throw, while a NULL text
                    // column becomes an empty string.
                    PaymentEntry yh = new PaymentEntry
                    {
                        ID = Convert.ToInt32(data["ID"]),
                        卡号 = Convert.ToString(data["卡号"]),
                        姓名 = Convert.ToString(data["姓名"]),
                        原积分 = Convert.ToInt32(data["原积分"]),
                        变动积分 = Convert.ToInt32(data["变动积分"]),
                        日期 = Convert.ToDateTime(data["日期"]),
                        操作员 = Convert.ToString(data["操作员"]),
                        备注 = Convert.ToString(data["备注"])
                    };

                    yhs.Add(yh);
                }

                data.Close();

                return yhs;
            }
        }

        internal List<PaymentEntry> SearchPoints(string DM_或_XM,
                                                               DateTime start,
                                                               DateTime end)
        {
            // One term fills both card and name patterns, and they are ORed, so a row matches
            // if either its card number or its name contains the term; an empty term matches
            // every row in the date range.
            string php = "select * from tb_积分变动 " +
                            "WHERE ([卡号] LIKE @卡号 OR [姓名] LIKE @姓名) AND @START <= [日期] AND [日期] <= @END";
			// Both date bounds are inclusive, so if end is midnight on the 31st, a row stamped
			// 10:00 that day falls outside the range; a % or _ typed in the term also acts as a
			// LIKE wildcard.
			List<SqlCeParameter> parameters = new List<SqlCeParameter>()
			{
				new SqlCeParameter("@卡号",string.Format("%{0}%", DM_或_XM)),
                new SqlCeParameter("@姓名",string.Format("%{0}%", DM_或_XM)),
				new SqlCeParameter("@START",start),
				new SqlCeParameter("@END",end)
			};
			using (SqlCeConnection mySqlConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)dp).GetConnectionString()))
			{
				SqlCeDataReader data = Data.Access.SqlCeCommandHelper.ExecuteReaderOnConnection(php,parameters, mySqlConnection);

                List<PaymentEntry> yhs = new List<PaymentEntry>();

				while (data.Read())
                {
                    PaymentEntry yh = new PaymentEntry
					{
						ID = Convert.ToInt32(data["ID"]),
						卡号 = Convert.ToString(data["卡号"]),
						姓名 = Convert.ToString(data["姓名"]),
						原积分 = Convert.ToInt32(data["原积分"]),
						变动积分 = Convert.ToInt32(data["变动积分"]),
						日期 = Convert.ToDateTime(data["日期"]),
						操作员 = Convert.ToString(data["操作员"]),
						备注 = Convert.ToString(data["备注"])
					};
                    yhs.Add(yh);
                }
                // The reader is closed before returning while the using block still holds the
                // connection open, and the list is already complete at this point.
                data.Close();
                return yhs;

			}
		}


        /// <summary>
        /// Binds seven values by position with no column list and supplies no ID, so their order
        /// must follow the table's column order; the insert runs on its own connection, opened and
        /// disposed here.
        /// </summary>
        internal void SavePointRecord(PaymentEntry yh)
        {
            string php;
            List<SqlCeParameter> parameters;
            php = "INSERT INTO tb_积分变动 VALUES (@卡号 ,@姓名,@原积分,@变动积分,@日期,@操作员,@备注)";
            parameters = new List<SqlCeParameter>()
            {
                new SqlCeParameter("@卡号",yh.卡号),
                new SqlCeParameter("@姓名",yh.姓名),
                new SqlCeParameter("@原积分",yh.原积分),
                new SqlCeParameter("@变动积分",yh.变动积分),
                new SqlCeParameter("@日期",yh.日期),
                new SqlCeParameter("@操作员",yh.操作员),
                new SqlCeParameter("@备注",yh.备注)
            };

            using (SqlCeConnection mySqlConnection = new SqlCeConnection(((Data.Connections.SqlCeDatabaseManager)this.dp).GetConnectionString()))
            {
                Data.Access.SqlCeCommandHelper.ExecuteNonQueryOnConnection(php,parameters,mySqlConnection);
            }
        }

        /// <summary>
        /// Same insert as SavePointRecord, but it runs on trans instead of a new connection, so the
        /// row is kept only if the caller commits, and the caller owns the commit, the rollback and
        /// the disposal of trans.
        /// </summary>
        internal void SavePointRecordInTransaction(PaymentEntry yh,SqlCeTransaction trans)
        {
            string php = "INSERT INTO tb_积分变动 VALUES (@卡号 ,@姓名,@原积分,@变动积分,@日期,@操作员,@备注)";
            List<SqlCeParameter> parameters = new List<SqlCeParameter>()
            {
                new SqlCeParameter("@卡号",yh.卡号),
                new SqlCeParameter("@姓名",yh.姓名),
                new SqlCeParameter("@原积分",yh.原积分),
                new SqlCeParameter("@变动积分",yh.变动积分),
                new SqlCeParameter("@日期",yh.日期),
                new SqlCeParameter("@操作员",yh.操作员),
                new SqlCeParameter("@备注",yh.备注)
            };
            Data.Access.SqlCeCommandHelper.ExecuteNonQueryInTransaction(php, parameters, trans);
        }
    }
}
