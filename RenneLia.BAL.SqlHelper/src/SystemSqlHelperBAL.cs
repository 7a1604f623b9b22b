/*
 * Reads master data (countries, the states of a country, and business types) into entity lists,
 * each method opening its own SqlHelperDAL and returning rows ordered by name.
 */
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using System;
using System.Collections.Generic;
using System.Data;

namespace RenneLia.BAL.SqlHelper
{
    /// <summary>
    /// makes all the direct Sql call for System Masters.
    /// </summary>
    public class SystemSqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// Hands the business and year ids to SqlHelperDALBase; none of the methods below read them
        /// directly.
        /// </summary>
        public SystemSqlHelperBAL(Guid businessId, Guid yearId)
            : base(businessId, yearId)
        { 
        }

        /// <summary>
        /// get the countries from the database.
        /// </summary>
        /// <returns>list of countries.</returns>
        public List<CountrySqlHelperEntity> GetCountryList()
        {
            string query = "SELECT CountryName,CountryId, DefaultCurrencyId FROM Country Order by CountryName";
            List<CountrySqlHelperEntity> countries = new List<CountrySqlHelperEntity>();
            using (DAL.SqlHelperDAL.SqlHelperDAL helper = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                using (IDataReader reader = helper.GetDataReader(query))
                {
                    while (reader.Read())
                    {
                        // reader[...].ToString() turns a DBNull into an empty string, which makes
                        // short.Parse throw. Ids above 32767 throw an OverflowException.
                        countries.Add(new CountrySqlHelperEntity()
                        {
                            CountryId = short.Parse(reader["CountryId"].ToString()),
                            CountryName = Convert.ToString(reader["CountryName"]),
                            DefaultCurrencyId = short.Parse(reader["DefaultCurrencyId"].ToString()),
                        });
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }

            return countries;
        }

        /// <summary>
        /// Get states of selected country.
        /// </summary>
        /// <param name="countryId">country id.</param>
        /// <returns>list of states.</returns>
        public List<StateSqlHelperEntity> GetStateForCountry(short countryId)
        {
            // countryId is formatted as a bare number, so no quotes are needed; an unknown country
            // returns an empty list.
            string query = string.Format("SELECT StateName,StateId,Code FROM States WHERE CountryId={0} Order by StateName", countryId);
            List<StateSqlHelperEntity> states = new List<StateSqlHelperEntity>();
            using (DAL.SqlHelperDAL.SqlHelperDAL helper = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                using (IDataReader reader = helper.GetDataReader(query))
                {
                    while (reader.Read())
                    {
                        states.Add(new StateSqlHelperEntity()
                        {
                            StateId = Convert.ToInt32(reader["StateId"]),
                            StateName = Convert.ToString(reader["StateName"]),
                            Code = Convert.ToString(reader["Code"])
                        });
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }

            return states;
        }

        /// <summary>
        /// A null argument lists only active types; a value adds that one type even when it is
        /// inactive.
        /// </summary>
        public List<BusinessSqlHelpEntity> GetBusinessTypes(short? includeInActiveType = null)
        {
            var businessTypes = new List<BusinessSqlHelpEntity>();
            using (DAL.SqlHelperDAL.SqlHelperDAL helper = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                string query = "SELECT BusinessTypeId, BusinessTypeName, IsActive, Description FROM BusinessType ";
                string condition = "";
                string orderBy = " ORDER BY BusinessTypeName ";

                if (includeInActiveType != null)
                {
                    // For includeInActiveType 5, the condition becomes " WHERE IsActive=1 OR
                    // BusinessTypeId=5".
                    condition = string.Format(" WHERE IsActive=1 OR BusinessTypeId={0}", includeInActiveType.Value);
                }
                else
                {
                    condition = " WHERE IsActive=1 ";
                }
                // The leading and trailing spaces in condition and orderBy keep the SQL keywords
                // apart when concatenated.
                query = query + condition + orderBy;

                using (IDataReader reader = helper.GetDataReader(query))
                {
                    while (reader.Read())
                    {
                        businessTypes.Add(new BusinessSqlHelpEntity()
                        {
                            BusinessTypeId = short.Parse(Convert.ToString(reader["BusinessTypeId"])),
                            BusinessTypeName = Convert.ToString(reader["BusinessTypeName"]),
                            Description = Convert.ToString(reader["Description"]),
                            IsActive = Convert.ToBoolean(reader["IsActive"])
                        });
                    }

                    reader.Close();
                    reader.Dispose();
                }
            }

            return businessTypes;
        }
    }
}
