// Stands in for SQL Server Compact 4.0's EF database creation (CreateDatabase / CreateDatabaseScript): turns the SSDL
// EntityContainer into SQLite CREATE TABLE statements, keeping the SQL CE type names as declared types (so
// System.Data.SQLite reads back Guid, Decimal, DateTime... as SQL CE did). String and Guid columns compare
// case-insensitively (COLLATE NOCASE) as in SQL CE; a single IDENTITY key becomes INTEGER PRIMARY KEY AUTOINCREMENT.
using System.Collections.Generic;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeSchemaDdl
    {
        public static List<string> Create(EntityContainer store)
        {
            List<string> statements = new List<string>();
            List<AssociationSet> associations = store.AssociationSets.ToList();
            foreach (EntitySet set in store.EntitySets)
            {
                EntityType entityType = set.ElementType;
                List<string> columns = new List<string>();
                bool rowidKey = false;
                IList<EdmMember> keys = entityType.KeyMembers;
                foreach (EdmProperty property in entityType.Properties)
                {
                    bool identity = property.StoreGeneratedPattern == StoreGeneratedPattern.Identity;
                    if (identity && keys.Count == 1 && keys[0] == property)
                    {
                        // only "INTEGER PRIMARY KEY" is the rowid, which last_insert_rowid() gives back
                        columns.Add(Quote(property.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL");
                        rowidKey = true;
                        continue;
                    }
                    string column = Quote(property.Name) + " " + ColumnType(property) + (property.Nullable ? string.Empty : " NOT NULL");
                    PrimitiveTypeKind kind = property.PrimitiveType.PrimitiveTypeKind;
                    if (kind == PrimitiveTypeKind.String || (kind == PrimitiveTypeKind.Guid && SqliteGlue.GuidAsText))
                    {
                        column += " COLLATE NOCASE";
                    }
                    if (property.DefaultValue != null)
                    {
                        column += " DEFAULT " + Literal(property.DefaultValue);
                    }
                    columns.Add(column);
                }
                if (!rowidKey)
                {
                    columns.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(k => Quote(k.Name))) + ")");
                }

                List<string> indexes = new List<string>();
                foreach (AssociationSet association in associations)
                {
                    ReferentialConstraint constraint = association.ElementType.ReferentialConstraints.FirstOrDefault();
                    if (constraint == null)
                    {
                        continue;
                    }
                    AssociationSetEnd dependent = association.AssociationSetEnds.First(e => e.CorrespondingAssociationEndMember == constraint.ToRole);
                    AssociationSetEnd principal = association.AssociationSetEnds.First(e => e.CorrespondingAssociationEndMember == constraint.FromRole);
                    if (dependent.EntitySet != set)
                    {
                        continue;
                    }
                    string onDelete = constraint.FromRole.DeleteBehavior == OperationAction.Cascade ? " ON DELETE CASCADE" : string.Empty;
                    string dependentColumns = string.Join(", ", constraint.ToProperties.Select(p => Quote(p.Name)));
                    columns.Add("FOREIGN KEY (" + dependentColumns + ") REFERENCES " + Quote(TableName(principal.EntitySet))
                        + " (" + string.Join(", ", constraint.FromProperties.Select(p => Quote(p.Name))) + ")" + onDelete);
                    indexes.Add("CREATE INDEX IF NOT EXISTS " + Quote("IX_" + association.Name) + " ON " + Quote(TableName(set)) + " (" + dependentColumns + ")");
                }
                // IF NOT EXISTS leaves an existing table of the same name as it is, where SQL
                // Server Compact's CREATE TABLE fails on an existing table.
                statements.Add("CREATE TABLE IF NOT EXISTS " + Quote(TableName(set)) + " (\n  " + string.Join(",\n  ", columns) + "\n)");
                statements.AddRange(indexes);
            }
            return statements;
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        // the SSDL's Table name, else the set name; SQLite has no schemas, so Schema is left out
        private static string TableName(EntitySet set)
        {
            return string.IsNullOrEmpty(set.Table) ? set.Name : set.Table;
        }

        private static string ColumnType(EdmProperty property)
        {
            StringBuilder type = new StringBuilder(property.TypeName);
            if (!property.IsMaxLengthConstant && property.MaxLength.HasValue && !property.IsMaxLength && property.MaxLength.Value < 1073741823)
            {
                type.Append("(").Append(property.MaxLength.Value).Append(")");
            }
            else if (!property.IsPrecisionConstant && property.Precision.HasValue && property.Scale.HasValue && property.PrimitiveType.PrimitiveTypeKind == PrimitiveTypeKind.Decimal)
            {
                type.Append("(").Append(property.Precision.Value).Append(",").Append(property.Scale.Value).Append(")");
            }
            return type.ToString();
        }

        private static string Literal(object value)
        {
            if (value is string text)
            {
                return "'" + text.Replace("'", "''") + "'";
            }
            if (value is bool flag)
            {
                return flag ? "1" : "0";
            }
            if (value is IFormattable formattable)
            {
                return formattable.ToString(null, CultureInfo.InvariantCulture);
            }
            return "'" + value + "'";
        }
    }
}
