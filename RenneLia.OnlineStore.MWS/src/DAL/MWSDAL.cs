/*
 * Reads configuration data through MWSSqlHelper: one method lists businesses with their open
 * financial year and tax number, and two others each return a single id. Every method opens its
 * own MWSSqlHelper in a using block, builds SQL text line by line, and reads all rows from the
 * IDataReader before the helper's disposal closes the connection. The class has no fields, so no
 * state carries between calls and they may be called in any order.
 */
using RenneLia.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace RenneLia.OnlineStore.MWS.DAL
{

    public class MWSDAL
    {
        /// <summary>
        /// Returns one entity per row of the three-table join, ordered by business name. The list
        /// is created up front, so no matching row gives an empty list rather than null.
        /// </summary>
        public List<BusinessConfigurationEntity> GetBusinessList()
        {
            List<BusinessConfigurationEntity> items = new List<BusinessConfigurationEntity>();
            // The reader must be drained inside this block, because disposing the helper closes
            // and disposes the connection the reader runs on.
            using (MWSSqlHelper sqlHelper = new MWSSqlHelper())
            {
                StringBuilder query = new StringBuilder();
                string SelectOfQuery = @"SELECT B.BusinessName, B.BusinessId, B.IsSelected, F.YearStart, F.YearEnd,T.LstNo FROM BusinessConfiguration B";
                // Inner joins drop any business that lacks a FinancialYears or BusinessTax row. A
                // business with several matching rows is listed once per combination.
                string joinFinancialYearsQuery = @"INNER JOIN FinancialYears F ON F.BusinessId = B.BusinessId";
                string joinBusinessTaxQuery = @"INNER JOIN BusinessTax T ON T.BusinessId = B.BusinessId";
                // Only years that are not closed and have no NewYearId pass. A NULL IsClosed also
                // fails the <>1 test under SQL comparison rules.
                string weheKey = @"WHERE F.IsClosed <>1 AND F.NewYearId Is Null ";
                string orderByQuery = @" ORDER BY B.BusinessName";

                // AppendLine puts a line break after each piece, and that break is what separates
                // clauses such as "FROM BusinessConfiguration B" and "INNER JOIN". Plain Append
                // would run them together.
                query.AppendLine(SelectOfQuery);
                query.AppendLine(joinFinancialYearsQuery);
                query.AppendLine(joinBusinessTaxQuery);
                query.AppendLine(weheKey);
                query.AppendLine(orderByQuery);

                using (IDataReader reader = sqlHelper.GetDataReader(query.ToString()))
                {
                    while (reader.Read())
                    {
                        // The display name takes the form Name [start - end], with both dates in
                        // dd-MMM-yyyy. A NULL in BusinessId, IsSelected or either date becomes an
                        // empty string through Convert.ToString, and the parse then throws.
                        items.Add(new BusinessConfigurationEntity
                        {
                            BusinessId = Guid.Parse(Convert.ToString(reader["BusinessId"])),
                            BusinessName = string.Format("{0} [{1} - {2}]", Convert.ToString(reader["BusinessName"]),
                                                        DateTime.Parse(Convert.ToString(reader["YearStart"])).ToString("dd-MMM-yyyy"),
                                                        DateTime.Parse(Convert.ToString(reader["YearEnd"])).ToString("dd-MMM-yyyy")),
                            IsSelected = bool.Parse(Convert.ToString(reader["IsSelected"])),
                            BusinessTax = new BusinessTaxEntity { LSTNo = Convert.ToString(reader["LSTNo"]) }
                        });
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }
            return items;
        }

        /// <summary>
        /// Returns the YearId of the selected, unclosed year. It gives Guid.Empty when no row
        /// matches, and the last row read when several do.
        /// </summary>
        public Guid GetDefaultYearId()
        {
            Guid defaultYearId = Guid.Empty;
            using (MWSSqlHelper sqlHelper = new MWSSqlHelper())
            {
                StringBuilder query = new StringBuilder();
                string SelectQuery = @"SELECT Y.YearId FROM FinancialYears Y";
                string whereepKey = @"WHERE Y.IsCLosed <>1 AND Y.IsSelected =1";

                query.AppendLine(SelectQuery);
                query.AppendLine(whereepKey);
                using (IDataReader reader = sqlHelper.GetDataReader(query.ToString()))
                {
                    while (reader.Read())
                    {
                        defaultYearId = Guid.Parse(Convert.ToString(reader["YearId"]));
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }
            return defaultYearId;
        }

        /// <summary>
        /// Follows the same pattern as GetDefaultYearId over Users, keeping active, system-defined
        /// users. It gives Guid.Empty if none match and the last row read if several do.
        /// </summary>
        public Guid GetDefaultUserId()
        {
            Guid uid = Guid.Empty;
            using (MWSSqlHelper sqlHelper = new MWSSqlHelper())
            {
                StringBuilder query = new StringBuilder();
                string SelectQuery = @"SELECT Y.Uid FROM Users Y";
                string whereepKey = @"WHERE Y.IsActive <>0 AND Y.IsSystemDefined=1";

                query.AppendLine(SelectQuery);
                query.AppendLine(whereepKey);
                using (IDataReader reader = sqlHelper.GetDataReader(query.ToString()))
                {
                    while (reader.Read())
                    {
                        uid = Guid.Parse(Convert.ToString(reader["Uid"]));
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }
            return uid;
        }

    }
}
