/*
 * Gathers what is needed to print one sales-type invoice into a single object: the seller's
 * details, logo and QR image, invoice and order references, bill-to and ship-to parties, decimal
 * totals, display text, and the line, expense and tax-breakup collections. The object is a flat
 * header holding three lists, with BillOtherDetailEntity adding further optional references. No
 * member has an initializer, so strings, lists and the nested entity start as null, and whoever
 * builds the invoice must set every value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace RenneLia.Reports.Core
{
    #region InvoiceEntity
    public class InvoiceEntity 
    {
        #region Business Details
        public string BusinessName { get; set; }
        public string BusinessAddress1 { get; set; }
        public string BusinessAddress2 { get; set; }
        public string BusinessCity { get; set; }
        public string BusinessState { get; set; }
        public string BusinessStateName { get; set; }
        public string BusinessStateCode { get; set; }
        public string BusinessPincode { get; set; }
        public string BusinessPhone { get; set; }
        public string BusinessEmail { get; set; }
        public string BusinessLicense1 { get; set; }
        public string BusinessLicense2 { get; set; }
        public string BusinessVAT { get; set; }
        public string BusinessPAN { get; set; }
        public string BusinessTin { get; set; }
        public string BusinessCST { get; set; }
        public string BusinessBankName { get; set; }
        public string BusinessBankAccountNumber { get; set; }
        public string BusinessBankIFSC { get; set; }
        /// <summary>
        /// PrintInvoiceLogo and PrintQRCode are flags kept apart from the images, so a flag can be
        /// true while its Bitmap is null. The class only references these Bitmaps and never
        /// disposes them, so their creator keeps ownership of their lifetime.
        /// </summary>
        public bool PrintInvoiceLogo { get; set; }
        public Bitmap InvoiceLogo { get; set; }
        /// <summary>
        /// InvoiceLogoHeight and InvoiceLogoWidth are stored apart from InvoiceLogo's own size, so
        /// they can differ from the bitmap's pixel dimensions.
        /// </summary>
        public int InvoiceLogoHeight { get; set; }
        public int InvoiceLogoWidth { get; set; }
        public bool PrintQRCode { get; set; }
        public Bitmap QRImage { get; set; }
        
        #endregion

        public string InvoiceType { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string OriginalInvoiceReturnNumber { get; set; }
        public DateTime? OriginalInvoiceReturnDate { get; set; }
        /// <summary>
        /// InvoiceDate, OrderDate and EWaybillDate are non-nullable, so when never set they hold
        /// DateTime.MinValue. DueDate, ChallanDate and OriginalInvoiceReturnDate can instead be
        /// null.
        /// </summary>
        public DateTime OrderDate { get; set; }
        public string OrderNumber { get; set; }
        public DateTime? DueDate { get; set; }
        public decimal ChargesAfterDue { get; set; }
        public Nullable<DateTime> ChallanDate { get; set; }
        public string ChallanNumber { get; set; }
        public string EInvoice_IRN { get; set; }
        public string EWaybillNumber { get; set; }
        public DateTime EWaybillDate { get; set; }
        public bool IsInterstate { get; set; }
        #region Customer Detials
        public string CustomerName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string CityState { get; set; }
        public string City { get; set; }
        public string StateWithCode { get; set; }
        public string State { get; set; }
        public string StateCode { get; set; }
        public string PinCode { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string TaxNumber { get; set; }
        public string Licence1 { get; set; }
        public string Licence2 { get; set; }
        public string CustomerPANNumber { get; set; }
        public string CustomerVATNumber { get; set; }
        public string CustomerCSTNumber { get; set; }
        
      
        #endregion
       
        #region Ship To
        /// <summary>
        /// SeperateShipAddress is a nullable bool with three states: true, false, and null when
        /// never set.
        /// </summary>
        public Nullable<bool> SeperateShipAddress { get; set; }
        public string ShipDisplayName { get; set; }
        public string ShipAddress1 { get; set; }
        public string ShipAddress2 { get; set; }
        public string ShipCity { get; set; }
        public string ShipState { get; set; }
        public string ShipPinCode { get; set; }
        public string ShipPhone { get; set; }
        public string ShipPAN { get; set; }
        public string ShipGSTIN { get; set; }
        #endregion
        public string DoctorName { get; set; }
        public string RefNumber { get; set; }
        /// <summary>
        /// The totals here are decimals, unlike the return-invoice entities, which hold theirs as
        /// strings. AmountFormat and AmountInWord carry display text separately from these numbers.
        /// </summary>
        public decimal ItemTotal { get; set; }
        public decimal BasicTotal { get; set; }
        public decimal BillDiscount { get; set; }
        public decimal BillDiscountWithoutLineItem { get; set; }
        public decimal RoundOff { get; set; }

        public decimal TaxRoundOff { get; set; }
        public decimal ItemDiscountTotal { get; set; }
        public decimal ItemTaxTotal { get; set; }
        public decimal BillTotal { get; set; }
        public decimal ChargePerQtyTotal { get; set; }
        public decimal FixChargeTotal { get; set; }
        public string AmountFormat { get; set; }
        public string Narration { get; set; }
        public string CounterName { get; set; }
        public string SalesPersonName { get; set; }
        
        /// <summary>
        /// ItemCount is stored apart from InvoiceItems, so it is not taken from the list's Count
        /// and can disagree with it.
        /// </summary>
        public int ItemCount { get; set; }
        public decimal TotalOfExpences { get; set; }
        
        #region PlainText
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string AmountInWord { get; set; }
        public string AccountBalance { get; set; }
        public string HeaderSlogan { get; set; }
        public string HeaderDuplicateTriplicateCopy { get; set; }
        #endregion

        #region Collection
        /// <summary>
        /// All three lists are null until assigned, so code that enumerates them must check for
        /// null, or the builder must set empty lists.
        /// </summary>
        public List<InvoiceExpencesEntity> Expences { get; set; }
        public List<InvoiceDetailEntity> InvoiceItems { get; set; }
        public List<TaxBreakup> TaxBreakup { get; set; }
        #endregion

        /// <summary>
        /// BillOtherDetailEntity is also null by default, and nothing here ties its InvoiceId to
        /// InvoiceNumber.
        /// </summary>
        public InvoiceBillOtherDetailEntity BillOtherDetailEntity { get; set; }
    }

    #endregion
}
