/*
 * Describes the database schema from the information_schema views, reads column metadata of any
 * query, and runs read queries after swapping {@GLOBAL!...} placeholders for the current business
 * and year values. GetTables folds column rows into table entities and relies on rows being sorted
 * by table name. GetQueryData screens the query text and then calls ReplaceValue, which reads
 * GlobalVariables and SettingVariables.Business.DateFormat, so those must be set before it runs.
 */
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace RenneLia.BAL.SqlHelper
{
    public class SqlObjectSchemaHelperBAL : SqlHelperDALBase
    {        
        /// <summary>
        /// A new table entity starts whenever TABLE_NAME differs from the previous row, so the
        /// ORDER BY is what keeps each table's columns together. For example, rows
        /// (A,Id),(A,Name),(B,Id) yield table A with two fields and table B with one. Same-named
        /// tables in different schemas merge into one entry.
        /// </summary>
        public List<TableHelperEntity> GetTables()
        {
            var tables = new List<TableHelperEntity>();
            TableHelperEntity table = null;
            FieldHelperEntity field;
            var tableName = string.Empty;
            using (var sqlHelperDAL = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                var query = "select TABLE_NAME,COLUMN_NAME,DATA_TYPE from information_schema.columns ORDER BY TABLE_NAME";
                using (IDataReader reader = sqlHelperDAL.GetDataReader(query))
                {
                    while (reader.Read())
                    {
                        if (tableName != Convert.ToString(reader["TABLE_NAME"]))
                        {
                            table = new TableHelperEntity();
                            tableName = Convert.ToString(reader["TABLE_NAME"]);
                            table.TableName = Convert.ToString(reader["TABLE_NAME"]);
                            table.AliasName = Convert.ToString(reader["TABLE_NAME"]);
                            table.Fields = new List<FieldHelperEntity>();
                            tables.Add(table);
                        }
                        // Stays null only while the rows carry an empty TABLE_NAME before any
                        // named table, since tableName starts empty; such rows are skipped.
                        if (table != null)
                        {
                            field = new FieldHelperEntity
                            {
                                TableName = table.TableName,
                                FieldName = Convert.ToString(reader["COLUMN_NAME"]),
                                DataType = Convert.ToString(reader["DATA_TYPE"])
                            };
                            table.Fields.Add(field);
                        }
                    }

                    reader.Close();
                    reader.Dispose();
                }
            }

            return tables;
        }

        /// <summary>
        /// Produces schema-qualified names such as "dbo.Orders", falling back to the bare name when
        /// the schema is empty.
        /// </summary>
        public List<string> GetTableList()
        {
            var tables = new List<string>();
            using (var sqlHelperDAL = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                var query = "SELECT TABLE_NAME,TABLE_SCHEMA FROM information_schema.tables ORDER BY TABLE_SCHEMA,TABLE_NAME";
                using (IDataReader reader = sqlHelperDAL.GetDataReader(query))
                {
                    while (reader.Read())
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(reader["TABLE_SCHEMA"])))
                        {
                            tables.Add(Convert.ToString(reader["TABLE_SCHEMA"]) + "." + Convert.ToString(reader["TABLE_NAME"]));
                        }
                        else
                        {
                            tables.Add(Convert.ToString(Convert.ToString(reader["TABLE_NAME"])));
                        }
                    }

                    reader.Close();
                    reader.Dispose();
                }
            }

            return tables;
        }

        /// <summary>
        /// Reads only the reader's column names and type names and never calls Read, so no rows are
        /// consumed. Every field is tagged with the given table name, not with its source table.
        /// </summary>
        public List<FieldHelperEntity> GetFieldsFromQuery(string table, string query)
        {
            var tables = new List<FieldHelperEntity>();
            FieldHelperEntity field;
            using (var sqlHelperDAL = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                using (IDataReader reader = sqlHelperDAL.GetDataReader(query))
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        field = new FieldHelperEntity();
                        field.TableName = table;
                        field.FieldName = reader.GetName(i);
                        field.DataType = reader.GetDataTypeName(i);
                        tables.Add(field);
                    }

                    reader.Close();
                    reader.Dispose();
                }
            }

            return tables;
        }

        public DataSet GetQueryData(string query)
        {
            // Returns null for an empty query or for one containing DELETE, TRUNCATE, DROP, UPDATE
            // or INSERT as a whole word in any case. A literal like 'insert' is therefore
            // rejected, while a column named UpdateDate passes because no word boundary follows
            // UPDATE.
            if (string.IsNullOrEmpty(query) || Regex.IsMatch(query, @"\b(DELETE|TRUNCATE|DROP|UPDATE|INSERT)\b", RegexOptions.IgnoreCase))
            {
                return null;
            }

            query = ReplaceValue(query);
            using (var sqlHelperDAL = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                return sqlHelperDAL.ExecuteDataSet(query);
            }
        }

        /// <summary>
        /// The whole query is uppercased first so placeholders match in any case; this also
        /// uppercases string literals in the query. Dates are formatted with the business
        /// DateFormat and wrapped in single quotes. The Guids are inserted after uppercasing, so
        /// they keep their lowercase ToString form.
        /// </summary>
        private string ReplaceValue(string inputValue)
        {
            return inputValue.ToUpper().Replace("{@GLOBAL!YEARSTARTDATE}", "'" + GlobalVariables.YearStartDate.ToString(SettingVariables.Business.DateFormat) + "'")
                  .Replace("{@GLOBAL!YEARENDDATE}", "'" + GlobalVariables.YearEndDate.ToString(SettingVariables.Business.DateFormat) + "'")
                  .Replace("{@GLOBAL!BUSINESSID}", "'" + GlobalVariables.BusinessId.ToString() + "'")
                  .Replace("{@GLOBAL!YEARID}", "'" + GlobalVariables.YearId.ToString() + "'");
        }
    }
}
