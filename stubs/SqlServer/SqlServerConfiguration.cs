// Stand-in for SQL Server: EF's SqlProviderServices writes the T-SQL, run with SQLite's changes on a file made from BaseInfo.sql.
using Microsoft.Data.Sqlite;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.IO;
using System.Text.RegularExpressions;

namespace Rose.Stubs.SqlServer
{
    public class SqlServerConfiguration : DbConfiguration
    {
        public SqlServerConfiguration()
        {
            SetProviderFactory("System.Data.SqlClient", SqliteFactory.Instance);
            SetProviderServices("System.Data.SqlClient", new SqliteProviderServices());
        }

        public static void CreateDatabase(string path)
        {
            SqliteConnection.ClearAllPools();
            File.Delete(path);
            using (var connection = new SqliteConnection("Data Source=" + path))
            using (var script = new StreamReader(typeof(SqlServerConfiguration).Assembly.GetManifestResourceStream("BaseInfo.sql")))
            {
                connection.Open();
                new SqliteCommand(script.ReadToEnd(), connection).ExecuteNonQuery();
            }
        }
    }

    class SqliteProviderServices : DbProviderServices
    {
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return new SqliteCommandDefinition(SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand());
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Returns a fixed token without using the connection, whereas SqlProviderServices asks
            // the server for its version.
            return "2012";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }
    }

    class SqliteCommandDefinition : DbCommandDefinition
    {
        readonly DbCommand prototype;

        public SqliteCommandDefinition(DbCommand prototype)
        {
            this.prototype = prototype;
        }

        public override DbCommand CreateCommand()
        {
            var sql = prototype.CommandText.Replace("[dbo].", "").Replace("INSERT [", "INSERT INTO [").Replace("DELETE [", "DELETE FROM [")
                .Replace(")\nSELECT", ");\nSELECT").Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
            var command = new SqliteCommand(Regex.Replace(sql, @"^SELECT TOP \((\d+)\)(.*)$", "SELECT$2 LIMIT $1", RegexOptions.Singleline));
            // Only each parameter's name and value are copied; the type, size and direction set by
            // SqlProviderServices are dropped, and SQLite infers them from the value.
            foreach (DbParameter parameter in prototype.Parameters)
                command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
            return command;
        }
    }
}
