/*
 * Holds one record of manufacturer and invoice details tied to a purchase, as plain settable
 * properties with no logic of its own. Nothing in the class computes, checks or links values, so
 * every field keeps whatever the caller assigns.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public partial class PurchaseImporterMFD
    {
        public System.Guid PurchaseId { get; set; }
        public string MFDName { get; set; }
        public string MFDAddress1 { get; set; }
        public string MFDAddress2 { get; set; }
        public string MFDAddress3 { get; set; }
        public string MFDTinNo { get; set; }
        public string MFDCSTNo { get; set; }
        public string MFDExciseNo { get; set; }
        public string MFDRange { get; set; }
        public string MFDDivision { get; set; }
        public string MFDCommisionrate { get; set; }
        public string MFDInvoiceNo { get; set; }
        public Nullable<System.DateTime> MFDInvoiceDate { get; set; }
        public string PLARG23EntryNo { get; set; }
        public Nullable<decimal> BilledQty { get; set; }
        public Nullable<decimal> MFDAssessableValue { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Reference to the related Purchase; setting it does not change PurchaseId, or the
        /// reverse, so callers must keep both consistent.
        /// </summary>
        public virtual Purchase Purchase { get; set; }
    }
}
