/*
 * Stores one salesperson of a business with contact and address text, a free-form narration, an
 * active flag and audit stamps. State is plain text here, unlike the numeric state ids on purchase
 * addresses.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalesMan
    {
        public System.Guid SalesManId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string PersonName { get; set; }
        public string Emailid { get; set; }
        public string ContactNo { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Narration { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    }
}
