/*
 * Reads and changes which business and financial year are marked selected, lists businesses, and
 * reads or writes the installed database version. Each method opens its own SqlHelperDAL in a
 * using block, builds the SQL as text, and either reads rows through a data reader or runs a
 * non-query. SetSelectedCompany writes the IsSelected flags that GetSelectedCompanies and
 * GetSelectedYear later read, so a selection only shows up in those reads after it has been made.
 */
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;

namespace RenneLia.BAL.SqlHelper
{
    public class CompanySqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// Returns null when no BusinessConfiguration row has IsSelected=1; otherwise the tuple
        /// holds BusinessId, BusinessName, CountryId and CreatedOn, in that order.
        /// </summary>
        public Tuple<Guid, string, short, DateTime> GetSelectedCompanies()
        {
            Tuple<Guid, string, short, DateTime> tuple = null;
            DateTime createdOn = DateTime.MinValue;
            using (var helper = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                var query = "SELECT BusinessId,BusinessName,CountryId,CreatedOn FROM BusinessConfiguration WHERE IsSelected=1";
                using (IDataReader reader = helper.GetDataReader(query))
                {
                    while (reader.Read())
                    {
                        // TryParse sets createdOn to DateTime.MinValue when CreatedOn is null or
                        // not parseable, so a bad date does not throw here, while Guid.Parse and
                        // short.Parse below do throw on bad values.
                        DateTime.TryParse(Convert.ToString(reader["CreatedOn"]), out createdOn);
                        tuple = new Tuple<Guid, string, short, DateTime>(Guid.Parse(Convert.ToString(reader["BusinessId"])),
                                                                         Convert.ToString(reader["BusinessName"]),
                                                                         short.Parse(Convert.ToString(reader["CountryId"])),
                                                                         createdOn);
                        // Only the first selected row is used, even if several rows carry
                        // IsSelected=1.
                        break;
                    }

                    reader.Close();
                    reader.Dispose();
                }
            }

            return tuple;
        }

        /// <summary>
        /// Builds one entity per business joined to its business type name and returns them as a
        /// read-only list; any failure is rethrown with the CreatedOn text of the row being read.
        /// </summary>
        public ReadOnlyCollection<BusinessHelperEntity> GetAllBusiness(bool showEstimate)
        {
            // Declared outside the try so the catch can report the last CreatedOn text read; it
            // stays empty when the failure happens before the first row.
            string date = string.Empty;
            try
            {
                BusinessHelperEntity businessConfiguration;
                var businessConfigurations = new List<BusinessHelperEntity>();
                using (var sqlHelperDAL = new DAL.SqlHelperDAL.SqlHelperDAL())
                {
                    // With showEstimate true the filter is "EnableEstimate=0 OR EnableEstimate=1",
                    // which matches every row; with false it becomes "EnableEstimate=0 OR
                    // EnableEstimate=0", so only businesses without estimates are returned.
                    var estimateStatus = "WHERE B.EnableEstimate=0 OR B.EnableEstimate=" + (showEstimate ? "1" : "0");

                    var query = "SELECT B.BusinessId,B.BusinessName,B.BusinessTypeId,B.CountryId,B.CreatedOn,B.EnableEstimate,B.DateFormat, "
                            + "BT.BusinessTypeName FROM BusinessConfiguration B "
                            + "INNER JOIN BusinessType BT ON BT.BusinessTypeId = B.BusinessTypeId " + estimateStatus;
                    using (IDataReader reader = sqlHelperDAL.GetDataReader(query))
                    {
                        while (reader.Read())
                        {
                            date = Convert.ToString(reader["CreatedOn"]);
                            // Unlike GetSelectedCompanies, CreatedOn is parsed with
                            // DateTime.Parse, so an empty or unparseable date throws.
                            // EnableEstimate must convert to the text "True" or "False" for
                            // bool.Parse to accept it.
                            businessConfiguration = new BusinessHelperEntity
                            {
                                BusinessId = Guid.Parse(Convert.ToString(reader["BusinessId"])),
                                CountryId = short.Parse(Convert.ToString(reader["CountryId"])),
                                BusinessName = Convert.ToString(reader["BusinessName"]),
                                CreatedOn = DateTime.Parse(date),
                                DateFormat = Convert.ToString(reader["DateFormat"]),
                                SelectedBusinessTypeName = Convert.ToString(reader["BusinessTypeName"]),
                                EnableEstimate = bool.Parse(Convert.ToString(reader["EnableEstimate"])),
                            };

                            businessConfigurations.Add(businessConfiguration);
                        }

                        reader.Close();
                        reader.Dispose();
                    }

                    return new ReadOnlyCollection<BusinessHelperEntity>(businessConfigurations);
                }
            }
            catch (Exception error)
            {
                // Every failure, including parse errors, surfaces as a plain Exception whose inner
                // exception is the original.
                throw new Exception("Failed to get record " + date, error);
            }
        }

        /// <summary>
        /// Matches the business by its Guid text inside quotes and returns YearId, YearStart,
        /// YearEnd and IsClosed of the first selected year, or null when that business has no
        /// selected year.
        /// </summary>
        public Tuple<Guid, DateTime, DateTime, bool> GetSelectedYear(Guid businessId)
        {
            Tuple<Guid, DateTime, DateTime, bool> tuple = null;
            using (var helper = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                var query = string.Format("SELECT YearId,YearStart,YearEnd,IsClosed FROM FinancialYears WHERE IsSelected=1 AND BusinessId='{0}'", businessId);
                using (IDataReader reader = helper.GetDataReader(query))
                {
                    while (reader.Read())
                    {
                        tuple = new Tuple<Guid, DateTime, DateTime, bool>(Guid.Parse(Convert.ToString(reader["YearId"])),
                                                                          Convert.ToDateTime(reader["YearStart"]),
                                                                          Convert.ToDateTime(reader["YearEnd"]),
                                                                          Convert.ToBoolean(reader["IsClosed"]));
                        break;
                    }

                    reader.Close();
                    reader.Dispose();
                }
            }

            return tuple;
        }

        /// <summary>
        /// Returns the Version of the first VersionInstalled row, or an empty string when the table
        /// has no rows.
        /// </summary>
        public string GetDatabaseVersion()
        {
            var version = string.Empty;
            using (var sqlHelperDAL = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                var query = "SELECT Version FROM VersionInstalled";
                using (IDataReader reader = sqlHelperDAL.GetDataReader(query))
                {
                    while (reader.Read())
                    {
                        version = Convert.ToString(reader["Version"]);
                        break;
                    }

                    reader.Close();
                    reader.Dispose();
                }
            }

            return version;
        }

        public void UpdateDatabaseVersion(string version)
        {
            using (var sqlHelperDAL = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                // Null becomes empty, and each single quote is doubled so a version such as 1'2
                // stays one SQL literal. With no WHERE clause, every VersionInstalled row gets the
                // new value.
                var query = string.Format("UPDATE VersionInstalled SET Version='{0}'", (version ?? string.Empty).Replace("'", "''"));
                sqlHelperDAL.ExecuteNoneQuery(query);
            }
        }

        /// <summary>
        /// Clears the flag on all other rows before setting it on the chosen one, so exactly one
        /// business row and one FinancialYears row stay selected. The year flags are cleared across
        /// all businesses, not only the chosen one. The four statements run one by one, so if a
        /// later one fails, the earlier flag changes remain.
        /// </summary>
        public void SetSelectedCompany(Guid companyId, Guid yearId)
        {
            using (var helper = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                var query = string.Format("UPDATE BusinessConfiguration SET IsSelected=0 WHERE BusinessId!='{0}'", companyId);
                helper.ExecuteNoneQuery(query);
                query = string.Format("UPDATE BusinessConfiguration SET IsSelected=1 WHERE BusinessId='{0}'", companyId);
                helper.ExecuteNoneQuery(query);
                query = string.Format("UPDATE FinancialYears SET IsSelected=0 WHERE YearId!='{0}'", yearId);
                helper.ExecuteNoneQuery(query);
                query = string.Format("UPDATE FinancialYears SET IsSelected=1 WHERE YearId='{0}'", yearId);
                helper.ExecuteNoneQuery(query);
            }
        }
    }
}
