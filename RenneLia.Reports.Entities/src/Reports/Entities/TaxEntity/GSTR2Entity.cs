/*
 * Groups the rows of a GSTR2 return by section, with one list per section, in the same shape as
 * the GSTR1 container. The invoice and note rows add TaxPaidValue next to the rate and taxable
 * value. B2BUR rows name a SupplierName instead of a GSTIN, and exempted rows add a
 * CompositionValue bucket. The advance and HSN rows are leaner than their GSTR1 counterparts:
 * advances have no interstate flag, and HSN rows have no tax percentage.
 */
using System.Collections.Generic;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class GSTR2Entity
    {
        public List<GSTR2_B2B_Entity> B2B_Entity { get; set; }
        public List<GSTR2_B2BUR_Entity> B2BUR_Entity { get; set; }
        public List<GSTR2_CDNR_Entity> CDNR_Entity { get; set; }
        public List<GSTR2_CDNUR_Entity> CDNUR_Entity { get; set; }
        public List<GSTR2_Exempted_Entity> Exempted_Entity { get; set; }
        public List<GSTR2_HSN_Entity> HSN_Entity { get; set; }
        public List<GSTR2_Advance_Entity> Advance_Entity { get; set; }
        public List<GSTR2_Advance_Adjusted_Entity> Advance_Adjusted_Entity { get; set; }


        /// <summary>
        /// Every list starts empty, so rows can be added at once without null checks.
        /// </summary>
        public GSTR2Entity()
        {
            B2B_Entity = new List<GSTR2_B2B_Entity>();
            B2BUR_Entity = new List<GSTR2_B2BUR_Entity>();
            CDNR_Entity = new List<GSTR2_CDNR_Entity>();
            CDNUR_Entity = new List<GSTR2_CDNUR_Entity>();
            Exempted_Entity = new List<GSTR2_Exempted_Entity>();
            HSN_Entity = new List<GSTR2_HSN_Entity>();
            Advance_Entity = new List<GSTR2_Advance_Entity>();
            Advance_Adjusted_Entity = new List<GSTR2_Advance_Adjusted_Entity>();
        }
    }

    /// <summary>
    /// Compared with the GSTR1 B2B row, it drops AccountName and ECommerceGSTIN and adds
    /// TaxPaidValue.
    /// </summary>
    public class GSTR2_B2B_Entity
    {
        public string GSTIN { get; set; }
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public decimal InvoiceValue { get; set; }
        public string StateName { get; set; }
        public bool IsReverseCharge { get; set; }
        public bool IsInterstate { get; set; }
        public string InvoiceType { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxableValue { get; set; }
        /// <summary>
        /// Stored on its own; this class does not tie it to TaxPercentage times TaxableValue, so
        /// the two can differ.
        /// </summary>
        public decimal TaxPaidValue { get; set; }
        public decimal CessAmount { get; set; }
    }

    /// <summary>
    /// Identifies the counterparty only by SupplierName, since there is no GSTIN field.
    /// </summary>
    public class GSTR2_B2BUR_Entity
    {
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public decimal InvoiceValue { get; set; }
        public string SupplierName { get; set; }
        public string StateName { get; set; }
        public bool IsInterstate { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal TaxPaidValue { get; set; }
        public decimal CessAmount { get; set; }
    }

    /// <summary>
    /// RefundVoucherNumber and a nullable OriginalInvoiceDate link the note to another document; a
    /// null date means no date was given.
    /// </summary>
    public class GSTR2_CDNR_Entity
    {
        public string GSTIN { get; set; }
        public string ReturnInvoiceNumber { get; set; }
        public System.DateTime ReturnInvoiceDate { get; set; }
        public string RefundVoucherNumber { get; set; }
        public System.DateTime? OriginalInvoiceDate { get; set; }
        public string DocumentType { get; set; }
        public short ReasonOfReturn { get; set; }
        public decimal InvoiceValue { get; set; }
        public string StateName { get; set; }
        public bool IsPreGST { get; set; }
        public bool IsInterstate { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal CessAmount { get; set; }
        public decimal TaxPaidValue { get; set; }
    }

    /// <summary>
    /// AdvanceVoucherDate is non-nullable, so a row with no advance voucher still holds a date,
    /// DateTime.MinValue by default.
    /// </summary>
    public class GSTR2_CDNUR_Entity
    {
        public string URType { get; set; }
        public string ReturnInvoiceNumber { get; set; }
        public System.DateTime ReturnInvoiceDate { get; set; }
        public string DocumentType { get; set; }
        public string AdvanceVoucherNumber { get; set; }
        public System.DateTime AdvanceVoucherDate { get; set; }
        public short ReasonOfReturn { get; set; }
        public decimal InvoiceValue { get; set; }
        public string StateName { get; set; }
        public bool IsPreGST { get; set; }
        public bool IsInterstate { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal CessAmount { get; set; }
        public decimal TaxPaidValue { get; set; }
    }

    /// <summary>
    /// Has no interstate flag, unlike the GSTR1 advance row, so only state and rate describe each
    /// row.
    /// </summary>
    public class GSTR2_Advance_Entity
    {
        public string StateName { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal AdvanceValue { get; set; }
        public decimal CessAmount { get; set; }
    }

    public class GSTR2_Advance_Adjusted_Entity
    {
        public string StateName { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal AdvanceAdjustedValue { get; set; }
        public decimal CessAmount { get; set; }
    }

    /// <summary>
    /// Holds four value buckets per description: composition, nil-rated, non-GST and exempted.
    /// </summary>
    public class GSTR2_Exempted_Entity
    {
        public string Description { get; set; }
        public decimal CompositionValue { get; set; }
        public decimal NilRatedValue { get; set; }
        public decimal NonGSTValue { get; set; }
        public decimal ExmptedValue { get; set; }
    }

    /// <summary>
    /// Has no TaxPercentage, so nothing here records which rate produced the IGST, CGST and SGST
    /// values.
    /// </summary>
    public class GSTR2_HSN_Entity
    {
        public string HSNCode { get; set; }
        public string ProductName { get; set; }
        public string Unit { get; set; }
        public decimal TotalQuantity { get; set; }
        public decimal TotalValue { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal IGSTValue { get; set; }
        public decimal CGSTValue { get; set; }
        public decimal SGSTValue { get; set; }
        public decimal CessAmount { get; set; }

    }

    
}
