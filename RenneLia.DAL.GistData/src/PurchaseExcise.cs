/*
 * Holds the excise header of one purchase: the consignee's identity, address and tax numbers, the
 * RG23D numbers and the supplier's assessable value, with audit stamps. PurchaseId is also the
 * link to the Purchase navigation property.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    /// <summary>
    /// Excise header of a purchase (consignee and RG23D details); one optional row per purchase,
    /// sharing the PurchaseId key.
    /// </summary>
    public partial class PurchaseExcise
    {
        public System.Guid PurchaseId { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsigneeAddress1 { get; set; }
        public string ConsigneeAddress2 { get; set; }
        public string ConsigneeAddress3 { get; set; }
        public string ConsigneeCSTNo { get; set; }
        public string ConsigneeTinNo { get; set; }
        public string ConsigneeExciseNo { get; set; }
        public string ConsigneeRange { get; set; }
        public string ConsigneeDivision { get; set; }
        public string ConsigneeCommisionrate { get; set; }
        public string RG23DNumber { get; set; }
        public string SupplierRG23D { get; set; }
        /// <summary>
        /// Nullable, so "no value recorded" stays distinct from an assessable value of 0.
        /// </summary>
        public Nullable<decimal> SupplierAssessableValue { get; set; }
        /// <summary>
        /// The audit stamps are nullable, so rows that were never stamped still load.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        /// <summary>
        /// Virtual, so a generated proxy can override it, for example to load the purchase on
        /// demand.
        /// </summary>
        public virtual Purchase Purchase { get; set; }
    }
}
