// Stand-in for SQL Server: an EF6 provider that lets EF's own SQL Server generator write the SQL
// and runs it on SQLite through Mono's Mono.Data.Sqlite, with the touch-ups that SQLite needs.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;

namespace PelleNex
{
    public class SqliteConfiguration : DbConfiguration
    {
        public SqliteConfiguration()
        {
            SetProviderServices("Mono.Data.Sqlite", new SqliteProviderServices());
        }
    }

    public class SqliteProviderServices : DbProviderServices
    {
        static readonly DbProviderServices SqlServer = SqlProviderServices.Instance;
        static readonly DbProviderFactory Sqlite = DbProviderFactories.GetFactory("Mono.Data.Sqlite");

        /// <summary>
        /// Gives a fixed token without opening the connection, unlike EF's SqlProviderServices,
        /// which derives the token from the connected server's version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => "2008";

        protected override DbProviderManifest GetDbProviderManifest(string token) => SqlServer.GetProviderManifest(token);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            DbCommand source = SqlServer.CreateCommandDefinition(manifest, tree).CreateCommand();
            DbCommand command = Sqlite.CreateCommand();
            command.CommandText = Regex.Replace(source.CommandText, @"^SELECT TOP \((\d+)\) ([\s\S]*)$", "SELECT $2 LIMIT $1")
                .Replace("INSERT [", "INSERT INTO [").Replace("DELETE [", "DELETE FROM [").Replace(")\nSELECT", ");\nSELECT")
                .Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
            foreach (DbParameter p in source.Parameters)
            {
                DbParameter copy = command.CreateParameter();
                copy.ParameterName = p.ParameterName;
                copy.DbType = p.DbType;
                copy.Value = p.Value;
                command.Parameters.Add(copy);
            }
            return CreateCommandDefinition(command);
        }
    }
}
