/*
 * Groups the rows of a GSTR1 return by section, with one list per section and a row class for
 * each. Each section class holds only the fields its section needs. B2B and CDNR rows name a GSTIN
 * and an account, B2CL drops both, and B2CS has no invoice value. Advance, exempted and HSN rows
 * carry no document number at all. The invoice and note rows hold a tax percentage with a taxable
 * value rather than split tax amounts, while HSN rows store the IGST, CGST and SGST values
 * themselves.
 */
using System.Collections.Generic;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class GSTR1Entity
    {
        public List<GSTR1_B2B_Entity> B2B_Entity { get; set; }
        public List<GSTR1_B2CL_Entity> B2CL_Entity { get; set; }
        public List<GSTR1_B2CS_Entity> B2CS_Entity { get; set; }
        public List<GSTR1_CDNR_Entity> CDNR_Entity { get; set; }
        public List<GSTR1_CDNUR_Entity> CDNUR_Entity { get; set; }
        public List<GSTR1_Exempted_Entity> Exempted_Entity { get; set; }
        public List<GSTR1_HSN_Entity> HSN_Entity { get; set; }
        public List<GSTR1_Advance_Entity> Advance_Entity { get; set; }
        public List<GSTR1_Advance_Adjusted_Entity> Advance_Adjusted_Entity { get; set; }

        /// <summary>
        /// Starts every list empty, so callers can Add rows straight away; the setters are public,
        /// so a caller can still replace a list, including with null.
        /// </summary>
        public GSTR1Entity()
        {
            B2B_Entity = new List<GSTR1_B2B_Entity>();
            B2CL_Entity = new List<GSTR1_B2CL_Entity>();
            B2CS_Entity = new List<GSTR1_B2CS_Entity>();
            CDNR_Entity = new List<GSTR1_CDNR_Entity>();
            CDNUR_Entity = new List<GSTR1_CDNUR_Entity>();
            Exempted_Entity = new List<GSTR1_Exempted_Entity>();
            HSN_Entity = new List<GSTR1_HSN_Entity>();
            Advance_Entity = new List<GSTR1_Advance_Entity>();
            Advance_Adjusted_Entity = new List<GSTR1_Advance_Adjusted_Entity>();
        }
    }
    /// <summary>
    /// Holds no tax amount: with TaxPercentage 18 and TaxableValue 1000, the tax of 180 is not
    /// stored here and has to be worked out from these two fields.
    /// </summary>
    public class GSTR1_B2B_Entity
    {
        public string GSTIN { get; set; }
        public string InvoiceNumber { get; set; }
        public string AccountName { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public decimal InvoiceValue { get; set; }
        public string StateName { get; set; }
        /// <summary>
        /// IsReverseCharge and IsInterstate are independent flags that both default to false.
        /// </summary>
        public bool IsReverseCharge { get; set; }
        public bool IsInterstate { get; set; }
        public string InvoiceType { get; set; }
        public string ECommerceGSTIN { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal CessAmount { get; set; }
    }

    /// <summary>
    /// Has the same invoice fields as the B2B row, minus the GSTIN, account name, reverse-charge
    /// flag and invoice type.
    /// </summary>
    public class GSTR1_B2CL_Entity
    {
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public decimal InvoiceValue { get; set; }
        public string StateName { get; set; }
        public bool IsInterstate { get; set; }
        public string ECommerceGSTIN { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal CessAmount { get; set; }
    }

    /// <summary>
    /// Has an invoice number and date but no InvoiceValue, and marks e-commerce rows with
    /// IsEcommerceType alongside ECommerceGSTIN.
    /// </summary>
    public class GSTR1_B2CS_Entity
    {
        public bool IsEcommerceType { get; set; }
        public string StateName { get; set; }
        public string ECommerceGSTIN { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal CessAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }

        /// <summary>
        /// Spelled IsInterState here, unlike IsInterstate in the sibling classes, so any code that
        /// maps fields by property name must use this exact casing.
        /// </summary>
        public bool IsInterState { get; set; }
    }

    /// <summary>
    /// Links a note back to the invoice it adjusts through OriginalInvoiceNo and
    /// OrigialInvoiceDate; the date is nullable, so it can be left null when no original date is
    /// given.
    /// </summary>
    public class GSTR1_CDNR_Entity
    {
        public string GSTIN { get; set; }
        public string ReturnInvoiceNumber { get; set; }
        public string AccountName { get; set; }
        public System.DateTime ReturnInvoiceDate { get; set; }
        public string DocumentType { get; set; }
        /// <summary>
        /// A short code whose meaning is not defined in this class.
        /// </summary>
        public short ReasonOfReturn { get; set; }
        public decimal InvoiceValue { get; set; }
        public string StateName { get; set; }
        public bool IsInterstate { get; set; }
        public bool IsPreGST { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal CessAmount { get; set; }

        public System.DateTime? OrigialInvoiceDate { get; set; }
        public string OriginalInvoiceNo { get; set; }
    }

    /// <summary>
    /// Unlike the CDNR row, it names no GSTIN or account and carries URType, a free string,
    /// instead.
    /// </summary>
    public class GSTR1_CDNUR_Entity
    {
        public string URType { get; set; }
        public string ReturnInvoiceNumber { get; set; }
        public System.DateTime ReturnInvoiceDate { get; set; }
        public string DocumentType { get; set; }
        public bool IsInterstate { get; set; }

        /// <summary>
        /// The original invoice date is nullable here too, while the return date is always set.
        /// </summary>
        public string OriginalInvoiceNumber { get; set; }
        public System.DateTime? OriginalInvoiceDate { get; set; }

        public short ReasonOfReturn { get; set; }
        public decimal InvoiceValue { get; set; }
        public string StateName { get; set; }
        public bool IsPreGST { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal CessAmount { get; set; }
    }

    /// <summary>
    /// AdvanceValue takes the place of TaxableValue; with no document fields, state, interstate
    /// flag and rate are the only things that describe a row.
    /// </summary>
    public class GSTR1_Advance_Entity
    {
        public string StateName { get; set; }
        public bool IsInterstate { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal AdvanceValue { get; set; }
        public decimal CessAmount { get; set; }
    }

    /// <summary>
    /// Mirrors the advance row, but its amount sits in AdvanceAdjustedValue.
    /// </summary>
    public class GSTR1_Advance_Adjusted_Entity
    {
        public string StateName { get; set; }
        public decimal TaxPercentage { get; set; }
        public bool IsInterstate { get; set; }
        public decimal AdvanceAdjustedValue { get; set; }
        public decimal CessAmount { get; set; }
    }

    /// <summary>
    /// Splits one description's value into three separate decimal buckets: nil-rated, non-GST and
    /// exempted.
    /// </summary>
    public class GSTR1_Exempted_Entity
    {
        public string Description { get; set; }
        public decimal NilRatedValue { get; set; }
        public decimal NonGSTValue { get; set; }
        public decimal ExmptedValue { get; set; }
    }

    /// <summary>
    /// The only GSTR1 row that stores tax amounts, next to TotalQuantity in the named Unit and the
    /// total and taxable values.
    /// </summary>
    public class GSTR1_HSN_Entity
    {
        public string HSNCode { get; set; }
        public string ProductName { get; set; }
        public string Unit { get; set; }
        public decimal TotalQuantity { get; set; }
        public decimal TotalValue { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal IGSTValue { get; set; }
        public decimal CGSTValue { get; set; }
        public decimal SGSTValue { get; set; }
        public decimal CessAmount { get; set; }
    }
}
