// Stands in for the SQL dialect of SQL Server Compact 4.0: turns the SQL CE text that the program's SqlCeCommands
// carry into SQLite text. Only what the program's own SQL uses: SELECT TOP n, ISNULL(, INFORMATION_SCHEMA.TABLES /
// .COLUMNS, '+' joining a string literal (@p + '%'), and "int IDENTITY(1,1)" in CREATE TABLE (SQLite's INTEGER key
// column, which numbers new rows). In CREATE / ALTER TABLE, text and Guid columns get COLLATE NOCASE: SQL CE compares
// them case-insensitively. GETDATE() and NEWID() are SQL functions (SqliteGlue).
// String literals, [bracketed] and "quoted" names are never touched.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        private const string InformationSchemaTables =
            "(SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE"
            + " FROM sqlite_master WHERE type = 'table' AND substr(name, 1, 7) <> 'sqlite_')";

        private const string InformationSchemaColumns =
            "(SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, m.name AS TABLE_NAME, c.name AS COLUMN_NAME, c.cid + 1 AS ORDINAL_POSITION,"
            + " CASE c.\"notnull\" WHEN 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE,"
            + " lower(trim(CASE WHEN instr(c.type, '(') > 0 THEN substr(c.type, 1, instr(c.type, '(') - 1) ELSE c.type END)) AS DATA_TYPE"
            + " FROM sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table' AND substr(m.name, 1, 7) <> 'sqlite_')";

        private static readonly Regex InformationSchema = new Regex(@"\bINFORMATION_SCHEMA\s*\.\s*(TABLES|COLUMNS)\b", RegexOptions.IgnoreCase);
        private static readonly Regex IsNull = new Regex(@"\bISNULL(\s*\()", RegexOptions.IgnoreCase);
        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s", RegexOptions.IgnoreCase);
        private static readonly Regex Identity = new Regex(@"\b(?:big)?int\s+IDENTITY\b(?:\s*\(\s*\d+\s*,\s*\d+\s*\))?", RegexOptions.IgnoreCase);
        private static readonly Regex TableDdl = new Regex(@"^\s*(CREATE|ALTER)\s+TABLE\b", RegexOptions.IgnoreCase);
        private static readonly Regex TextColumn = new Regex(@"\b(?:n?varchar\s*\(\s*(?:\d+|max)\s*\)|n?char\s*\(\s*\d+\s*\)|ntext|uniqueidentifier)(?!\s*COLLATE\b)", RegexOptions.IgnoreCase);
        private static readonly Regex PlusBefore = new Regex(@"\+(\s*)$");
        private static readonly Regex PlusAfter = new Regex(@"^(\s*)\+");
        private static readonly Regex TrailingSemicolons = new Regex(@"[\s;]*$");

        public static string ToSqlite(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }

            List<string> parts = Split(sql);
            string limit = null;
            bool tableDdl = TableDdl.IsMatch(parts[0]);
            for (int i = 0; i < parts.Count; i++)
            {
                string part = parts[i];
                if (IsQuoted(part))
                {
                    continue;
                }
                if (i == 0)
                {
                    Match top = Top.Match(part);
                    if (top.Success)
                    {
                        limit = top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value;
                        part = top.Groups[1].Value + part.Substring(top.Length - 1);
                    }
                }
                part = InformationSchema.Replace(part, m => m.Groups[1].Value.ToUpperInvariant() == "TABLES" ? InformationSchemaTables : InformationSchemaColumns);
                part = IsNull.Replace(part, "IFNULL$1");
                if (tableDdl)
                {
                    part = Identity.Replace(part, "INTEGER");
                    part = TextColumn.Replace(part, "$0 COLLATE NOCASE");
                }
                // T-SQL joins strings with '+'; in SQLite '+' is numeric only. A '+' next to a string literal is a join.
                if (i + 1 < parts.Count && parts[i + 1].StartsWith("'", StringComparison.Ordinal))
                {
                    part = PlusBefore.Replace(part, "||$1");
                }
                if (i > 0 && parts[i - 1].StartsWith("'", StringComparison.Ordinal))
                {
                    part = PlusAfter.Replace(part, "$1||");
                }
                parts[i] = part;
            }

            string result = string.Concat(parts);
            if (limit != null)
            {
                Match tail = TrailingSemicolons.Match(result);
                result = result.Substring(0, tail.Index) + " LIMIT " + limit + result.Substring(tail.Index);
            }
            return result;
        }

        private static bool IsQuoted(string part)
        {
            return part.Length > 0 && (part[0] == '\'' || part[0] == '[' || part[0] == '"');
        }

        // Splits the text into runs of plain SQL and whole quoted tokens ('...', [...], "...").
        private static List<string> Split(string sql)
        {
            List<string> parts = new List<string>();
            StringBuilder plain = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    int end = i + 1;
                    while (end < sql.Length)
                    {
                        if (sql[end] == close)
                        {
                            // a doubled quote inside the literal is one quote
                            if (close != ']' && end + 1 < sql.Length && sql[end + 1] == close)
                            {
                                end += 2;
                                continue;
                            }
                            break;
                        }
                        end++;
                    }
                    end = Math.Min(end, sql.Length - 1);
                    if (plain.Length > 0)
                    {
                        parts.Add(plain.ToString());
                        plain.Clear();
                    }
                    parts.Add(sql.Substring(i, end - i + 1));
                    i = end + 1;
                }
                else
                {
                    plain.Append(c);
                    i++;
                }
            }
            if (plain.Length > 0)
            {
                parts.Add(plain.ToString());
            }
            return parts;
        }
    }
}
