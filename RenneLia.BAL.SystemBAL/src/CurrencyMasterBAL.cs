/*
 * Reads and maintains currency rows and each country's default currency, copying database rows
 * into CurrencyEntity objects for callers. Every public method opens its own data scope with
 * InitDataEntity in a using block and works with DataEntity only inside it, so no query or tracked
 * row carries over between calls. Writes go through the inherited SaveChanges, which is passed the
 * calling method's reflection info. Inserts work out their own id from the current highest id.
 */
namespace RenneLia.BAL.SystemBAL
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using RenneLia.BusinessLayer;
    using RenneLia.CommonEntities;
    public class CurrencyMasterBAL:SystemBaseClass
    {
        #region construtor

        /// <summary>
        /// Only passes the user, business and year ids on to SystemBaseClass; no fields are
        /// declared here.
        /// </summary>
        public CurrencyMasterBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId) { }
        #endregion
        #region accessors

        /// <summary>
        /// Gets the Currency entity by Currency id.
        /// </summary>
        /// <param name="currencyId">The Currency id.</param>
        public CurrencyEntity GetCurrenciesByCurrencyId(short currencyId)
        {
            using (this.InitDataEntity())
            {
                // Returns null when no currency has the id. Only the four listed columns are
                // copied into the entity.
                return this.DataEntity.Currencies.Where(w => w.CurrencyId == currencyId).Select(c => new CurrencyEntity
                {
                    CurrencyId = c.CurrencyId,
                    CurrencyName = c.CurrencyName,
                    ShortName = c.ShortName,
                    LooseCurrencyName = c.LooseCurrencyName
                }).FirstOrDefault();

            }
        }
        /// <summary>
        /// Sets default Currency for given Country
        /// </summary>
        /// <param name="currencyId">Currency id</param>
        /// <param name="countryId">Country id</param>
        public bool SetDefaultCurrency(short currencyId, int countryId)
        {
            using (this.InitDataEntity())
            {
                // A missing country returns false with nothing saved. The currency id is stored as
                // given and is not checked against Currencies here.
                var country = this.DataEntity.Countries.Where(w => w.CountryId == countryId).FirstOrDefault();
                if (country != null)
                {
                    country.DefaultCurrencyId = currencyId;
                    this.SaveChanges(MethodBase.GetCurrentMethod());
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Gets the Currencies.
        /// </summary>
        public ReadOnlyCollection<CurrencyEntity> GetCurrencies()
        {
            using (this.InitDataEntity())
            {
                // Sorting happens after projection, by currency name. An empty table gives an
                // empty read-only list rather than null.
                return new ReadOnlyCollection<CurrencyEntity>(this.DataEntity.Currencies.Select
                        (c => new CurrencyEntity
                        {
                            CurrencyId = c.CurrencyId,
                            CurrencyName = c.CurrencyName,
                            ShortName = c.ShortName,
                            LooseCurrencyName = c.LooseCurrencyName
                        }).OrderBy(o => o.CurrencyName).ToList());
            }
        }
        /// <summary>
        /// Gets the Currencies by CountryId.
        /// </summary>
        public ReadOnlyCollection<CurrencyEntity> GetCurrencies(short countryId)
        {
            using (this.InitDataEntity())
            {
                // The join keeps each currency that is the default of the requested country or of
                // the fixed country 205, giving one row per matching country. For example, if
                // country 7 defaults to currency 3 and country 205 to currency 5, both currencies
                // are returned. If both countries default to 3, currency 3 appears once for each
                // country, since no Distinct is applied to this query.
                List<CurrencyEntity> currencies =
                        (from c in this.DataEntity.Currencies
                         join cntry in this.DataEntity.Countries.Where(w => w.CountryId == countryId || w.CountryId == 205)
                         on c.CurrencyId equals cntry.DefaultCurrencyId
                         select new CurrencyEntity
                         {
                             CurrencyId = c.CurrencyId,
                             CurrencyName = c.CurrencyName,
                             ShortName = c.ShortName,
                             LooseCurrencyName = c.LooseCurrencyName
                         }).OrderBy(o => o.CurrencyName).ToList();
                // When neither country exists, or neither default matches a currency, the method
                // falls back to every currency. The result is therefore empty only if the
                // Currencies table is empty.
                if (currencies == null || currencies.Count == 0)
                    currencies = this.DataEntity.Currencies.Select
                         (c => new CurrencyEntity
                         {
                             CurrencyId = c.CurrencyId,
                             CurrencyName = c.CurrencyName,
                             ShortName = c.ShortName,
                             LooseCurrencyName = c.LooseCurrencyName
                         }).Distinct().OrderBy(o => o.CurrencyName).ToList();

                return new ReadOnlyCollection<CurrencyEntity>(currencies);
            }
        }
        /// <summary>
        /// Determines whether [is duplicate Currency].
        /// </summary>
        /// <param name="currencyName">Name of the Currency.</param>
        /// <returns>
        /// 	<c>true</c> if [is duplicate Currency] [the specified Currency name]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDuplicateCurrency(string shortName, string currencyName)
        {
            using (this.InitDataEntity())
            {
                // A match on either field is enough, so a new name paired with a short name
                // already in use still counts as a duplicate.
                return this.DataEntity.Currencies.Where(w => (w.CurrencyName == currencyName || w.ShortName == shortName)).Any();
            }
        }
        #endregion
        #region manupulators
        /// <summary>
        /// Adds the Currency.
        /// </summary>
        /// <param name="currencyEntity">The Currency entity.</param>
        public short AddUpdateCurrency(CurrencyEntity currencyEntity)
        {
            using (this.InitDataEntity())
            {
                short id;
                DAL.SystemData.SystemEntities.Currency _currency = null;
                // Id 0 means a new currency. Any other id is looked up, and an id that matches no
                // row also falls through to the insert with a newly computed id, not the one
                // passed in.
                if (currencyEntity.CurrencyId != 0)
                {
                    _currency = this.DataEntity.Currencies.Where(w => w.CurrencyId == currencyEntity.CurrencyId).FirstOrDefault();
                }
                if (_currency == null)
                {
                    // The new id is one past the current highest id, for example 41 when the
                    // highest is 40. An empty table starts the ids at 1, and two concurrent
                    // inserts can compute the same id.
                    id = this.DataEntity.Currencies.Max(m => (short?)m.CurrencyId) ?? 0; id++;

                    _currency = new DAL.SystemData.SystemEntities.Currency
                    {
                        CurrencyId = id,
                        CurrencyName = currencyEntity.CurrencyName,
                        LooseCurrencyName = currencyEntity.LooseCurrencyName,
                        ShortName = currencyEntity.ShortName
                    };
                    this.DataEntity.Currencies.Add(_currency);
                }
                // These assignments run on both paths, so a row found above is updated with the
                // same three fields. The id itself is never changed on update.
                _currency.CurrencyName = currencyEntity.CurrencyName;
                _currency.LooseCurrencyName = currencyEntity.LooseCurrencyName;
                _currency.ShortName = currencyEntity.ShortName;
                this.SaveChanges(MethodBase.GetCurrentMethod());

                // This is the stored id, either the existing one or the new highest-plus-one.
                return _currency.CurrencyId;
            }

        }
        /// <summary>
        /// Deletes the Currency by Currency id.
        /// </summary>
        /// <param name="currencyID">The Currency id.</param>
        public bool DeleteCurrency(int currencyID)
        {
            using (this.InitDataEntity())
            {
                // An id that matches no currency throws here instead of returning false. The int
                // argument is compared with the short column after widening.
                if (this.DataEntity.Currencies.Where(w => w.CurrencyId == currencyID).Any() == false)
                {
                    throw new Exception("Unable to delete state");
                }
                var currency = this.DataEntity.Currencies.Where(w => w.CurrencyId == currencyID).FirstOrDefault();
                if (currency != null)
                {
                    // The row is taken out of the set, and SaveChanges on the next line writes the
                    // removal.
                    this.DataEntity.Currencies.Remove(currency);
                    this.SaveChanges(MethodBase.GetCurrentMethod());
                    return true;
                }
                else
                    return false;
            }
        }
        #endregion
    }
}
