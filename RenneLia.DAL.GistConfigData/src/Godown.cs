/*
 * Godown entity: a named storage location of one business, with a free-text address, nullable
 * audit stamps, and flags for system-defined, purchase-allowed and default status.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class Godown
    {
        public System.Guid GodownId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GodownName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// State is a free-text string here, not a link to the State entity.
        /// </summary>
        public string State { get; set; }
        public string PinZipCode { get; set; }
        public bool IsSystemDefined { get; set; }
        /// <summary>
        /// The audit dates and user ids are nullable and are not filled by this class, so the code
        /// that saves the row must set them.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool AllowPurchaseInGodown { get; set; }
        /// <summary>
        /// DefaultGodown is a per-row flag, and nothing in this class limits it to one godown per
        /// business.
        /// </summary>
        public bool DefaultGodown { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
