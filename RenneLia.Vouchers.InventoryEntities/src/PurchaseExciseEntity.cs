/*
 * Holds optional strings and one nullable decimal. The class has no key of its own and no link to
 * PurchaseEntity, so the object alone does not say which purchase it belongs to.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Excise consignee and supplier details of a purchase invoice.
    /// </summary>
    public class PurchaseExciseEntity
    {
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
        public decimal? SupplierAssessableValue { get; set; }
    }
}
