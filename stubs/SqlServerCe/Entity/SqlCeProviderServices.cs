// Stands in for SQL Server Compact 4.0's Entity Framework 6 provider (invariant name "System.Data.SqlServerCe.4.0").
// Hands on to System.Data.SQLite.EF6 1.0.115.5 (its SQL generator) over System.Data.SQLite 2.0.4:
//  - builds System.Data.SQLite.EF6's provider manifest without its constructor, which calls
//    SQLiteConnection.ParseConnectionString(string, bool, bool), a method that 2.0.4 replaced (MissingMethodException);
//  - gives EF the SQL CE store type names and manifest token "4.0" (SqlCeProviderManifest);
//  - divides decimals as decimals and compares decimal parameters as numbers, as SQL CE does (DecimalDivision);
//  - turns last_rows_affected() (a function only SQLite.Interop defines) into changes() in INSERT/UPDATE;
//  - creates the tables from the SSDL (CreateDatabase, CreateDatabaseScript, DatabaseExists, DeleteDatabase).
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderServices : DbProviderServices
    {
        /// <summary>The instance EF takes (config: type="System.Data.SqlServerCe.SqlCeProviderServices, System.Data.SqlServerCe").</summary>
        public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

        internal const string SqliteManifestResource = "System.Data.SQLite.SQLiteProviderServices.ProviderManifest.xml";
        internal static readonly Type SqliteManifestType = typeof(SQLiteProviderFactory).Assembly.GetType("System.Data.SQLite.EF6.SQLiteProviderManifest", true);

        private static readonly DbProviderServices Sqlite = (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));
        private readonly ConcurrentDictionary<string, SqlCeProviderManifest> manifests = new ConcurrentDictionary<string, SqlCeProviderManifest>();

        private SqlCeProviderServices()
        {
            SqliteGlue.Register();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree commandTree)
        {
            SqlCeProviderManifest sqlCeManifest = manifest as SqlCeProviderManifest;
            if (commandTree is DbQueryCommandTree)
            {
                commandTree = DecimalDivision.Rewrite((DbQueryCommandTree)commandTree);
            }
            DbCommandDefinition definition = Sqlite.CreateCommandDefinition(sqlCeManifest != null ? sqlCeManifest.SqliteManifest : manifest, commandTree);
            if (!(commandTree is DbInsertCommandTree || commandTree is DbUpdateCommandTree))
            {
                return definition;
            }
            // Generated values are read back "WHERE last_rows_affected() > 0 AND rowid = last_insert_rowid()".
            DbCommand command = definition.CreateCommand();
            if (command.CommandText.IndexOf("last_rows_affected()", StringComparison.Ordinal) < 0)
            {
                return definition;
            }
            command.CommandText = command.CommandText.Replace("last_rows_affected()", "changes()");
            return this.CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "4.0";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return this.manifests.GetOrAdd(manifestToken ?? string.Empty, token => new SqlCeProviderManifest(CreateSqliteManifest(token)));
        }

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            return string.Join(";\n", SqlCeSchemaDdl.Create(storeItemCollection.GetItems<EntityContainer>().Single())) + ";\n";
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            bool wasOpen = connection.State == ConnectionState.Open;
            if (!wasOpen)
            {
                connection.Open();
            }
            try
            {
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    foreach (string sql in SqlCeSchemaDdl.Create(storeItemCollection.GetItems<EntityContainer>().Single()))
                    {
                        using (DbCommand command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandText = sql;
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
            finally
            {
                if (!wasOpen)
                {
                    connection.Close();
                }
            }
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            string file = DataSourceFile(connection);
            if (file == null)
            {
                return true;
            }
            if (!File.Exists(file) || new FileInfo(file).Length == 0)
            {
                return false;
            }
            // a file without any table (SQL CE's empty template) counts as no database
            bool wasOpen = connection.State == ConnectionState.Open;
            if (!wasOpen)
            {
                connection.Open();
            }
            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'";
                    return Convert.ToInt64(command.ExecuteScalar()) > 0;
                }
            }
            finally
            {
                if (!wasOpen)
                {
                    connection.Close();
                }
            }
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            string file = DataSourceFile(connection);
            if (connection.State != ConnectionState.Closed)
            {
                connection.Close();
            }
            SQLiteConnection.ClearAllPools();
            if (file != null && File.Exists(file))
            {
                File.Delete(file);
            }
        }

        private static string DataSourceFile(DbConnection connection)
        {
            string dataSource = new SQLiteConnectionStringBuilder(SqliteGlue.Rewrite(connection.ConnectionString)).DataSource;
            if (string.IsNullOrEmpty(dataSource) || dataSource == ":memory:")
            {
                return null;
            }
            if (dataSource.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
            {
                string directory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                dataSource = Path.Combine(directory, dataSource.Substring("|DataDirectory|".Length).TrimStart('\\', '/'));
            }
            return dataSource;
        }

        // SQL CE divides decimal by decimal with a decimal result; SQLite divides two whole values as integers (a numeric
        // column holds a whole value as INTEGER), so 50 / 250 gives 0. A decimal division's dividend is multiplied by
        // 1.0, which SQLite computes as REAL, so the quotient keeps its fraction.
        private sealed class DecimalDivision : DefaultExpressionVisitor
        {
            internal static DbQueryCommandTree Rewrite(DbQueryCommandTree tree)
            {
                DbExpression query = new DecimalDivision().VisitExpression(tree.Query);
                return query == tree.Query ? tree : new DbQueryCommandTree(tree.MetadataWorkspace, tree.DataSpace, query, true,
                    tree.UseDatabaseNullSemantics, tree.DisableFilterOverProjectionSimplificationForCustomFunctions);
            }

            public override DbExpression Visit(DbArithmeticExpression expression)
            {
                DbArithmeticExpression visited = (DbArithmeticExpression)base.Visit(expression);
                PrimitiveType type = visited.ResultType.EdmType as PrimitiveType;
                if (visited.ExpressionKind != DbExpressionKind.Divide || type == null || type.PrimitiveTypeKind != PrimitiveTypeKind.Decimal)
                {
                    return visited;
                }
                return visited.Arguments[0].Multiply(DbExpression.FromDecimal(1.0m)).Divide(visited.Arguments[1]);
            }

            // System.Data.SQLite binds a decimal parameter as text, which equals no number where no column affinity
            // converts it (e.g. "CASE WHEN Tax IS NULL THEN 0 ELSE Tax END = @p"); times 1.0 it is a number.
            public override DbExpression Visit(DbParameterReferenceExpression expression)
            {
                PrimitiveType type = expression.ResultType.EdmType as PrimitiveType;
                return type != null && type.PrimitiveTypeKind == PrimitiveTypeKind.Decimal ? expression.Multiply(DbExpression.FromDecimal(1.0m)) : expression;
            }
        }

        // System.Data.SQLite.EF6's own manifest, built without its constructor: the base
        // DbXmlEnabledProviderManifest(XmlReader) constructor, then SQLiteProviderManifest.SetFromOptions(options).
        private static DbProviderManifest CreateSqliteManifest(string token)
        {
            object manifest = FormatterServices.GetUninitializedObject(SqliteManifestType);
            ConstructorInfo baseConstructor = typeof(DbXmlEnabledProviderManifest).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(XmlReader) }, null);
            using (XmlReader reader = XmlReader.Create(SqliteManifestType.Assembly.GetManifestResourceStream(SqliteManifestResource)))
            {
                baseConstructor.Invoke(manifest, new object[] { reader });
            }
            // the token is "4.0", optionally followed by ";key=value" options
            SortedList<string, string> options = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in (token ?? string.Empty).Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0)
                {
                    options[part.Substring(0, equals).Trim()] = part.Substring(equals + 1).Trim();
                }
            }
            if (!options.ContainsKey("BinaryGUID"))
            {
                options["BinaryGUID"] = SqliteGlue.GuidAsText ? "False" : "True";
            }
            SqliteManifestType.GetMethod("SetFromOptions", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manifest, new object[] { options });
            return (DbProviderManifest)manifest;
        }
    }
}
