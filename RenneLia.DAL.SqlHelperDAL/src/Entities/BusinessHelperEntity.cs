using System;

namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// A business offered on the login screen. CompactDatabasePath and IsExternal are filled by the
    /// login screen, not by the query.
    /// </summary>
    public class BusinessHelperEntity
    {
        public Guid BusinessId { get; set; }
        public short CountryId { get; set; }
        public string BusinessName { get; set; }
        public DateTime CreatedOn { get; set; }
        public string DateFormat { get; set; }
        public string SelectedBusinessTypeName { get; set; }
        public bool EnableEstimate { get; set; }
        public bool IsExternal { get; set; }
        public string CompactDatabasePath { get; set; }
    }
}
