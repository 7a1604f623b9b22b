/*
 * Describes one godown of a business: its name, address parts, whether it is system defined,
 * whether purchases may go into it, and who created or last updated it and when.
 */
namespace RenneLia.BusinessEntities
{
    using System;

    public class GodownEntity : BusinessBaseEntity
    {
        public Guid GodownId { get; set; }
        public string GodownName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PinZipCode { get; set; }
        public bool IsSystemDefined { get; set; }
        public bool AllowPurchaseInGodown { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
