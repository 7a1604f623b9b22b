namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// A row of table Country.
    /// </summary>
    public class CountrySqlHelperEntity
    {
        public short CountryId { get; set; }
        public string CountryName { get; set; }
        public short DefaultCurrencyId { get; set; }
    }
}
