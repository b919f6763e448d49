// Stand-in for SQL Server, for the tests only: turns the automatic migrations of BlankContext into
// SQLite statements. Foreign keys are left out, SQLite can't add them to an existing table.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Globalization;
using System.Linq;

namespace FillBlank.SqliteDb
{
    /// <summary>
    /// Only table creation, index creation and history operations produce SQL here. Any other
    /// operation, such as an added foreign key or a dropped table, is skipped without a statement,
    /// whereas Entity Framework's SQL Server generator emits one for it.
    /// </summary>
    public class SqliteMigrationSqlGenerator : MigrationSqlGenerator
    {
        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            ProviderManifest = SqliteConfiguration.Services.GetProviderManifest(providerManifestToken);
            List<MigrationStatement> statements = new List<MigrationStatement>();
            foreach (MigrationOperation operation in migrationOperations)
            {
                if (operation is CreateTableOperation table)
                {
                    statements.Add(Statement(CreateTable(table)));
                }
                else if (operation is CreateIndexOperation index)
                {
                    statements.Add(Statement(string.Format("CREATE {0}INDEX \"{1}_{2}\" ON \"{1}\" ({3})", index.IsUnique ? "UNIQUE " : "",
                        Name(index.Table), index.Name, string.Join(", ", index.Columns.Select(c => "\"" + c + "\"")))));
                }
                else if (operation is HistoryOperation history)
                {
                    statements.AddRange(history.CommandTrees.Select(tree =>
                        Statement(WithLiterals(SqliteConfiguration.Services.CreateCommandDefinition(ProviderManifest, tree).CreateCommand()))));
                }
            }
            return statements;
        }

        private static MigrationStatement Statement(string sql)
        {
            return new MigrationStatement { Sql = sql };
        }

        /// <summary>
        /// SQLite has no schemas: dbo.Diploms becomes Diploms, as the provider's queries name it.
        /// </summary>
        private static string Name(string name)
        {
            return name.Substring(name.LastIndexOf('.') + 1);
        }

        private string CreateTable(CreateTableOperation table)
        {
            List<string> parts = new List<string>();
            bool identityKey = false;
            foreach (ColumnModel column in table.Columns)
            {
                string part = "\"" + column.Name + "\" " + ProviderManifest.GetStoreType(column.TypeUsage).EdmType.Name;
                if (column.IsIdentity && table.PrimaryKey.Columns.SequenceEqual(new[] { column.Name }))
                {
                    part = "\"" + column.Name + "\" INTEGER PRIMARY KEY AUTOINCREMENT";
                    identityKey = true;
                }
                else if (column.IsNullable == false)
                {
                    part += " NOT NULL";
                }
                parts.Add(part);
            }
            if (!identityKey)
            {
                parts.Add("PRIMARY KEY (" + string.Join(", ", table.PrimaryKey.Columns.Select(c => "\"" + c + "\"")) + ")");
            }
            return "CREATE TABLE \"" + Name(table.Name) + "\" (" + string.Join(", ", parts) + ")";
        }

        /// <summary>
        /// A migration statement carries no parameters, so their values are written into the text.
        /// </summary>
        private static string WithLiterals(DbCommand command)
        {
            string sql = command.CommandText;
            foreach (DbParameter parameter in command.Parameters.Cast<DbParameter>().OrderByDescending(p => p.ParameterName.Length))
            {
                object value = parameter.Value;
                string literal = value == null || value is DBNull ? "NULL"
                    : value is string text ? "'" + text.Replace("'", "''") + "'"
                    : value is byte[] bytes ? "X'" + BitConverter.ToString(bytes).Replace("-", "") + "'"
                    : Convert.ToString(value, CultureInfo.InvariantCulture);
                sql = sql.Replace(parameter.ParameterName, literal);
            }
            return sql;
        }
    }
}
