/*
 * Wraps a SQL Server Compact database file whose connection string is rebuilt on each call from
 * the application's startup folder and a DES-decrypted value. Each operation creates its own
 * SqlCeConnection or SqlCeEngine from GetConnectionString and lets it go before returning, so no
 * connection is shared between calls. The instance itself holds only a StartupPaths and a
 * SkSecurity object, both made in the constructor. It runs formatted SQL text, builds the next
 * dated number for sales and purchase orders, verifies, repairs and shrinks the file, copies it
 * for backup, and runs date-filtered batches inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SkenuoBlocs;
using System.IO;
using System.Collections;
using System.Data.SqlServerCe;
using System.Data;
using Data.Access;
using AppStartup;
using Localization;
using Codes;

namespace Data.Connections
{
    /// <summary>
    /// 数据库操作类

    /// </summary>
    class SqlCeDatabaseManager
    {
        #region 字段

        //路径与密钥
        private StartupPaths myPaths;
        /// <summary>
        /// Used only to decrypt the second value placed into the connection string.
        /// </summary>
        private SkSecurity mySecurity;

        #endregion

        #region 构造体

        /// <summary>
        /// 初始化SqlCeDatabaseManager的新实例

        /// </summary>
        public SqlCeDatabaseManager()
        {
            //初始化路径
            this.myPaths = new StartupPaths();

            //初始化密钥
            this.mySecurity = new SkSecurity();
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 返回数据库连接字符串

        /// </summary>
        internal string GetConnectionString()
        {
            // The looked-up format gets Application.StartupPath as its first argument and the
            // decrypted looked-up string as its second.
            return string.Format(StringTable.GetString(153996), Application.StartupPath, this.mySecurity.DES解密字符串(StringTable.GetString(154156)));
        }

        /// <summary>
        /// 关闭数据库连接

        /// </summary>
        internal void ReleaseConnection()
        {
            SqlCeConnection mySqlCeConnection = null;

            mySqlCeConnection = new SqlCeConnection(this.GetConnectionString());

            if (mySqlCeConnection.State != ConnectionState.Open) { return; }

            mySqlCeConnection.Close();
        }

        /// <summary>
        /// 返回下一个代码

        /// </summary>
        internal string BuildBackupName(NumberFormat type)
        {
            string mCode = string.Empty;
            string mPrefix = string.Empty;
            string mSql = string.Empty;

            List<SqlCeParameter> mlists = new List<SqlCeParameter>();

            // Only the two order types produce a number; any other NumberFormat returns the empty
            // string before the database is touched.
            switch (type)
            {
                case NumberFormat.销售单:
                    // The prefix is a looked-up text followed by today's date, written with a
                    // looked-up pattern, and it is passed into the query as a parameter.
                    mPrefix = string.Concat(StringTable.GetString(154264), DateTime.Now.Date.ToString(StringTable.GetString(154272)));
                    mSql = StringTable.GetString(154292);
                    mlists.Add(new SqlCeParameter(StringTable.GetString(154370), string.Format(StringTable.GetString(154380), mPrefix)));
                    break;
                case NumberFormat.采购单:
                    mPrefix = string.Concat(StringTable.GetString(154424), DateTime.Now.Date.ToString(StringTable.GetString(154432)));
                    mSql = StringTable.GetString(154452);
                    mlists.Add(new SqlCeParameter(StringTable.GetString(154530), string.Format(StringTable.GetString(154540), mPrefix)));
                    break;
                default:
                    return mCode;
            }


            Int32 mLength = 0;
            SqlCeDataReader mReader = null;
            SqlCeConnection mySqlCeConnection = new SqlCeConnection(this.GetConnectionString());
            try
            {
                mReader = SqlCeCommandHelper.ExecuteReaderOnConnection(mSql, mlists, mySqlCeConnection);
                ArrayList mTemp = new ArrayList();
                while (mReader.Read())
                {
                    // Both order types read the 出货编号 column, and the sequence is taken as the four
                    // characters from index 10, so every returned value must have exactly ten
                    // characters before a four-digit counter or Substring throws.
                    mTemp.Add(mReader["出货编号"].ToString().Substring(10, 4));
                }
                mReader.Close();

                // With no matching rows for today, numbering starts at 0001.
                if (mTemp.Count == 0)
                {
                    mCode = string.Concat(mPrefix, "0001");
                }
                else
                {
                    // The counters are sorted as strings, which matches numeric order only because
                    // each is zero-padded to four digits. For example, "0003", "0012" and "0007"
                    // sort with "0012" last, so 12 + 1 gives the code prefix + "0013". The "0000"
                    // format pads to at least four digits, so 10000 would be written with five.
                    mTemp.Sort();

                    mLength = Convert.ToInt32(mTemp[mTemp.Count - 1]) + 1;
                    mCode = string.Concat(mPrefix, mLength.ToString("0000"));
                }
            }
            finally
            {
                if (mySqlCeConnection != null)
                    mySqlCeConnection.Dispose();
            }
            return mCode;
        }

        /// <summary>
        /// 修复数据库

        /// </summary>
        internal void RepairDatabase()
        {
            SqlCeEngine mEngine = new SqlCeEngine(this.GetConnectionString());
            // Repair only runs when Verify reports a problem.
            if (mEngine.Verify()) { return; }

            // A null connection string makes the engine reuse the one it was built with, and
            // RecoverCorruptedRows keeps whatever rows can be read back.
            mEngine.Repair(null, RepairOption.RecoverCorruptedRows);
        }

        /// <summary>
        /// 压缩数据库

        /// </summary>
        internal void ShrinkDatabase()
        {
            SqlCeEngine mEngine = new SqlCeEngine(this.GetConnectionString());

            // Shrink reclaims unused space in the same file rather than writing a copy.
            mEngine.Shrink();
        }

        /// <summary>
        /// 验证数据库

        /// </summary>
        internal bool VerifyDatabase()
        {
            SqlCeEngine mEngine = new SqlCeEngine(this.GetConnectionString());
            return mEngine.Verify();
        }
        /// <summary>        
        /// 执行SQL语句        
        /// </summary>         
        /// <param name="pSql"> SQL语句 </param>         
        internal void ExecuteQuery(string pSql)
        {
            // pSql is placed into a looked-up template and run with no parameters, so its text
            // becomes part of the command as it stands.
            string mSql = string.Format(StringTable.GetString(154584), pSql);
            SqlCeConnection mySqlCeConnection = new SqlCeConnection(this.GetConnectionString());
            try
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(mSql, new List<SqlCeParameter>(), mySqlCeConnection);
            }
            finally
            {
                if (mySqlCeConnection != null)
                    mySqlCeConnection.Dispose();
            }
        }
        internal void ExecuteStatement(String pSql, String Value)
        {
            // Same pattern as ExecuteQuery, with two values filling the template.
            string mSql = string.Format(StringTable.GetString(154618), pSql, Value);
            SqlCeConnection mySqlCeConnection = new SqlCeConnection(this.GetConnectionString());
            try
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(mSql, new List<SqlCeParameter>(), mySqlCeConnection);
            }
            finally
            {
                if (mySqlCeConnection != null)
                    mySqlCeConnection.Dispose();
            }
        }

        internal void ExecuteFormatted(string pValue1, string pValue2, string pValue3, string pValue4)
        {
            // The four values fill placeholders {0} to {3} of the looked-up template in order.
            string mSql = string.Format(StringTable.GetString(155106), new object[] { pValue1, pValue2, pValue3, pValue4 });
            SqlCeConnection mySqlCeConnection = new SqlCeConnection(this.GetConnectionString());
            try
            {
                SqlCeCommandHelper.ExecuteNonQueryOnConnection(mSql, new List<SqlCeParameter>(), mySqlCeConnection);
            }
            finally
            {
                if (mySqlCeConnection != null)
                    mySqlCeConnection.Dispose();
            }
        }

        /// <summary>
        /// 备份数据库

        /// </summary>
        internal void BackupDatabase(string pPath)
        {
            this.ReleaseConnection();
            // The database file is copied to pPath plus a looked-up string plus GetConfigValueB.
            // The overwrite flag replaces any earlier backup that has the same name.
            File.Copy(this.myPaths.GetStartupFilePath(), string.Concat(pPath, StringTable.GetString(155100), this.myPaths.GetConfigValueB()), true);
        }

        internal void PurgeOldRecords(DateTime dateTime)
        {
            // This batch is skipped when flag 1200 is set, while ArchiveOldRecords below runs only
            // when flag 1204 is set.
            if (StringTable.GetFlag(1200)) { return; }

            SqlCeConnection connection = new SqlCeConnection(this.GetConnectionString());
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();
            SqlCeTransaction transaction;
            SqlCeDataReader reader;

            // Open and BeginTransaction sit outside the try, so a failure there reaches the caller
            // instead of being rolled back.
            transaction = connection.BeginTransaction();
            command.Transaction = transaction;

            try
            {
                // The DateTime is formatted with string.Format's default, so its text follows the
                // current culture's date format.
                command.CommandText = string.Format(StringTable.GetString(154672), dateTime);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    using (SqlCeCommand itemCommand = connection.CreateCommand())
                    {
                        // Each per-row command joins the same transaction, so one Commit or
                        // Rollback covers every row statement and the final statement.
                        itemCommand.Transaction = transaction;
                        // The row statement is built from the value of a looked-up column of the
                        // current reader row.
                        itemCommand.CommandText = string.Format(StringTable.GetString(154744), reader[StringTable.GetString(154812)]);
                        itemCommand.ExecuteNonQuery();
                    }
                }
                reader.Close();

                // The final statement reuses the same command object after the reader is closed
                // and is formatted with the same date.
                command.CommandText = string.Format(StringTable.GetString(154820), dateTime);
                command.ExecuteNonQuery();

                transaction.Commit();
            }
            catch
            {
                // Any exception after the transaction starts is swallowed here: the work is undone
                // and the caller gets no error.
                transaction.Rollback();
            }
            finally
            {
                connection.Dispose();
            }
        }
        /// <summary>
        /// 调整数据

        /// </summary>
        internal void ArchiveOldRecords(DateTime dateTime)
        {
            // Runs only when flag 1204 is set, the reverse of the check in PurgeOldRecords.
            if (!StringTable.GetFlag(1204)) { return; }

            SqlCeConnection connection = new SqlCeConnection(this.GetConnectionString());
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();
            SqlCeTransaction transaction;
            SqlCeDataReader reader;

            transaction = connection.BeginTransaction();
            command.Transaction = transaction;

            try
            {
                // Same three-stage flow as PurgeOldRecords, with a different set of templates:
                // select rows by date, run one statement per row, then one statement for the date.
                command.CommandText = string.Format(StringTable.GetString(154886), dateTime);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    using (SqlCeCommand itemCommand = connection.CreateCommand())
                    {
                        itemCommand.Transaction = transaction;
                        itemCommand.CommandText = string.Format(StringTable.GetString(154958), reader[StringTable.GetString(155026)]);
                        itemCommand.ExecuteNonQuery();
                    }
                }
                reader.Close();

                command.CommandText = string.Format(StringTable.GetString(155034), dateTime);
                command.ExecuteNonQuery();

                transaction.Commit();
            }
            catch
            {
                // As above, a failure after the transaction starts rolls back every statement and
                // raises nothing to the caller.
                transaction.Rollback();
            }
            finally
            {
                connection.Dispose();
            }
        }
        #endregion

    }
}
