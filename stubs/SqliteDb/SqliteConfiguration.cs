// Stand-in for SQL Server, for the tests only: SQL Server can't run on Linux, so Entity Framework
// works here on an SQLite file through System.Data.SQLite. The program itself runs on SQL Server.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace FillBlank.SqliteDb
{
    /// <summary>
    /// Registers the SQLite provider, named in the test App.config as codeConfigurationType.
    /// </summary>
    public class SqliteConfiguration : DbConfiguration, IDbProviderFactoryResolver
    {
        public const string ProviderName = "System.Data.SQLite";

        public SqliteConfiguration()
        {
            SetProviderFactory(ProviderName, SQLiteFactory.Instance);
            SetProviderServices(ProviderName, Services);
            SetProviderFactoryResolver(this);
            SetMigrationSqlGenerator(ProviderName, () => new SqliteMigrationSqlGenerator());
        }

        internal static DbProviderServices Services
        {
            get { return (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)); }
        }

        /// <summary>
        /// SQLite's netstandard connection reports no factory of its own.
        /// </summary>
        public DbProviderFactory ResolveProviderFactory(DbConnection connection)
        {
            return connection is SQLiteConnection ? SQLiteFactory.Instance : DbProviderFactories.GetFactory(connection);
        }
    }
}
