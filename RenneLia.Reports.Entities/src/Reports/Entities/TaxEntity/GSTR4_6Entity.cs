/*
 * Groups rows for GSTR4-style returns into six lists: supplier invoices with a GSTIN and without
 * one, GSTR4D_IMPS rows, note rows for both kinds of supplier, and rate-wise CGST and SGST rows.
 * Unlike the other return containers, GSTR4Entity has no constructor, so every list stays null
 * until a caller assigns it. Each list property has the same name as its row class.
 */
using System.Collections.Generic;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class GSTR4Entity
    {
        public List<GSTR4B_B2B> GSTR4B_B2B { get; set; }
        public List<GSTR4C_B2BUR> GSTR4C_B2BUR { get; set; }
        public List<GSTR4D_IMPS> GSTR4D_IMPS { get; set; }

        public List<GSTR5B_CDNR> GSTR5B_CDNR { get; set; }
        public List<GSTR5B_CDNUR> GSTR5B_CDNUR { get; set; }
        public List<GSTR4_6TXOS> GSTR4_6TXOS { get; set; }
    }

    /// <summary>
    /// Stores both the rate and the split amounts, with IGST, CGST, SGST and CESS next to TaxRate
    /// and TaxableValue.
    /// </summary>
    public class GSTR4B_B2B
    {
        public string GSTIN_Of_Supplier { get; set; }
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public decimal InvoiceValue { get; set; }
        /// <summary>
        /// PlaceOfSupply is one free string, not the state name plus interstate flag used in the
        /// GSTR1 and GSTR2 rows.
        /// </summary>
        public string PlaceOfSupply { get; set; }
        public bool ReverseCharge { get; set; }
        public string InvoiceType { get; set; }
        public decimal TaxRate { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal IGST { get; set; }
        public decimal CGST { get; set; }
        public decimal SGST { get; set; }
        public decimal CESS { get; set; }
    }

    /// <summary>
    /// Has the same fields as the B2B row, minus the supplier GSTIN, reverse-charge flag and
    /// invoice type.
    /// </summary>
    public class GSTR4C_B2BUR
    {
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public decimal InvoiceValue { get; set; }
        public string PlaceOfSupply { get; set; }
        public decimal TaxRate { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal IGST { get; set; }
        public decimal CGST { get; set; }
        public decimal SGST { get; set; }
        public decimal CESS { get; set; }
    }

    /// <summary>
    /// Keeps only IGST and CESS among the tax amounts.
    /// </summary>
    public class GSTR4D_IMPS
    {
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public decimal InvoiceValue { get; set; }
        public string PlaceOfSupply { get; set; }
        public decimal TaxRate { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal IGST { get; set; }
        public decimal CESS { get; set; }
    }

    /// <summary>
    /// IsDebitNote is a string, not a bool, so callers store whatever text marks the note kind;
    /// ReverseCharge, by contrast, is a bool.
    /// </summary>
    public class GSTR5B_CDNR
    {
        public string GSTIN_Of_Supplier { get; set; }
        public string RefundNumber { get; set; }
        public System.DateTime RefundDate { get; set; }
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public bool IsPreGST { get; set; }
        public string IsDebitNote { get; set; }
        public string ReasonOfIssuingDocument { get; set; }
        public string SupplyType { get; set; }
        public bool ReverseCharge { get; set; }
        public decimal RefundValue { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal IGST { get; set; }
        public decimal CGST { get; set; }
        public decimal SGST { get; set; }
        public decimal CESS { get; set; }
    }

    /// <summary>
    /// Same as the CDNR row, minus the supplier GSTIN and reverse-charge flag, plus
    /// InwardSupplyType and a TaxRate.
    /// </summary>
    public class GSTR5B_CDNUR
    {
        public string RefundNumber { get; set; }
        public System.DateTime RefundDate { get; set; }
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public bool IsPreGST { get; set; }
        public string IsDebitNote { get; set; }
        public string ReasonOfIssuingDocument { get; set; }
        public string SupplyType { get; set; }
        public string InwardSupplyType { get; set; }
        public decimal RefundValue { get; set; }
        public decimal TaxRate { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal IGST { get; set; }
        public decimal CGST { get; set; }
        public decimal SGST { get; set; }
        public decimal CESS { get; set; }
    }

    /// <summary>
    /// Holds only the rate, the taxable value and the CGST and SGST shares, with no IGST or cess
    /// fields.
    /// </summary>
    public class GSTR4_6TXOS
    {
        public decimal TaxRate { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal CGST { get; set; }
        public decimal SGST { get; set; }
    }
}
