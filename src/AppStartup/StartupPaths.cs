using System.Data.Common;
using System.IO;
using Data.Connections;

namespace AppStartup
{
    /// <summary>
    /// Where the live database file lies: the file that SqlCeDatabaseManager's connection string opens.
    /// </summary>
    internal class StartupPaths
    {
        internal string GetStartupFilePath()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = new SqlCeDatabaseManager().GetConnectionString();
            return (string)builder["Data Source"];
        }

        internal string GetConfigValueB()
        {
            return Path.GetFileName(this.GetStartupFilePath());
        }
    }
}
