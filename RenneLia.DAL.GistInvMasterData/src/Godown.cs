/*
 * Describes a godown for one business with its address, flags for system-defined, default and
 * purchase-allowed use, and audit fields. It lists the stock ledger lines and batch openings
 * recorded against it, both collections starting empty.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Godown
    {
        public Godown()
        {
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductBatchOpenings = new HashSet<ProductBatchOpening>();
        }
    
        public System.Guid GodownId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GodownName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PinZipCode { get; set; }
        /// <summary>
        /// Non-nullable bool, so it reads false on a new Godown unless set.
        /// </summary>
        public bool IsSystemDefined { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Both flags are non-nullable bools and read false on a new Godown unless set.
        /// </summary>
        public bool AllowPurchaseInGodown { get; set; }
        public bool DefaultGodown { get; set; }
    
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductBatchOpening> ProductBatchOpenings { get; set; }
    }
}
