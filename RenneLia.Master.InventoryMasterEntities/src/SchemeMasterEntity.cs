/*
 * Describes one scheme: its short type code, optional group, category and manufacturer Guids,
 * name, start and end dates, and the numeric terms for its discount. Two child collections hold
 * the scheme's line items and its bill-amount bands. SchemeType points to a type entity from
 * RenneLia.CommonEntities.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class SchemeMasterEntity : InventoryBaseEntity
    {
        public System.Guid SchemeId { get; set; }
        public short SchemeTypeId { get; set; }
        public System.Guid? GroupId { get; set; }
        public System.Guid? CategoryId { get; set; }
        public System.Guid? ManufacturerId { get; set; }
        public string SchemeName { get; set; }
        public System.DateTime StartDate { get; set; }
        public System.DateTime EndDate { get; set; }
        public decimal FlatDiscountPercent { get; set; }
        public decimal BuyXXQuantity1 { get; set; }
        public decimal GetXQuantity { get; set; }
        public decimal OnAmount { get; set; }
        public bool ApplicableOnTotalBill { get; set; }
        public decimal FlatDiscountAmount { get; set; }
        public decimal BuyXXQuantity2 { get; set; }
        public decimal GetXDiscount { get; set; }
        public decimal BuyXXQuantity3 { get; set; }
        public System.Guid? GetProductId { get; set; }
        /// <summary>
        /// These two are nullable, so a scheme can leave the free product and its quantity unset.
        /// The other decimal terms always hold a value, and default to zero.
        /// </summary>
        public decimal? GetProductQuantity { get; set; }        
        public bool IsActive { get; set; }
        /// <summary>
        /// Neither collection has an initializer, so each is null until it is assigned.
        /// </summary>
        public ICollection<SchemeLineItemEntity> SchemeLineItems { get; set; }
        public ICollection<SchemeBillDiscountEntity> SchemeBillDiscounts { get; set; }
        public RenneLia.CommonEntities.SchemeTypeEntity SchemeType { get; set; }
    }
}
