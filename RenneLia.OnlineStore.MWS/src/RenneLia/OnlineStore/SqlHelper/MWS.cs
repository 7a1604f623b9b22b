/*
 * Two plain data classes each hold one order line, with public get/set properties and no logic, so
 * nothing checks or derives any value and callers fill and read every property themselves. Money,
 * rates and quantities are decimal, which keeps base-ten amounts exact. Dates appear either as
 * DateTime or as raw strings.
 */
using System;

namespace RenneLia.OnlineStore.SqlHelper
{
    /// <summary>
    /// Keeps the order date twice, as OrderDateStr text and as OrderDate, and nothing here keeps
    /// the two in step. OrderVerificationDate exists only as a string.
    /// </summary>
    public class MeeshoOrderB2CEntity
    {
        #region Public Properties
        public string Type { get; set; }
        public string Status { get; set; }
        public string SubOrderNo { get; set; }
        public string OrderVerificationDate { get; set; }
        public string OrderDateStr { get; set; }
        /// <summary>
        /// OrderDate is a non-nullable DateTime, so if it is never assigned it reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime OrderDate { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string ResellerState { get; set; }
        public string ProductName { get; set; }
        public string SKU { get; set; }
        public string Size { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal DeliveryRevenue { get; set; }
        /// <summary>
        /// GST figures are split between product and delivery. No property is computed from
        /// another, so NetAmount or GSTProductAmount hold whatever the caller stored.
        /// </summary>
        public decimal GSTPercentage { get; set; }
        public decimal ProductTaxableValue { get; set; }
        public decimal DeliveryTaxableValue { get; set; }
        public decimal GSTProductAmount { get; set; }
        public decimal GSTDeliveryAmount { get; set; }
        public decimal MeeshoCommission { get; set; }
        public decimal MeeshoCommissionGST { get; set; }
        public decimal DeliveryChargeWithoutGST { get; set; }
        public decimal DeliveryGSTAmount { get; set; }
        public string SupplierState { get; set; }
        public decimal TCS { get; set; }
        public decimal NetAmount { get; set; }
        /// <summary>
        /// IsIGST reads as false until a caller sets it.
        /// </summary>
        public bool IsIGST { get; set; }
        #endregion Public Properties
    }
    /// <summary>
    /// Holds one line with each tax as a percentage-rate and amount pair for IGST, CGST and SGST,
    /// then again for TCS. The class does not tie any amount to its rate or to Taxable_Value, nor
    /// Total_TCS_Deducted_Amount to the three TCS amounts.
    /// </summary>
    public class FlipkartOrderB2CEntity
    {
        #region Public Properties

        public string Seller_Gstin { get; set; }
        public string Order_Id { get; set; }
        public string Order_Item_Id { get; set; }
        public string Product_Description { get; set; }
        public string FSN { get; set; }
        public string SKU { get; set; }
        public string HSN { get; set; }
        public string Event_Type { get; set; }
        public string Event_Sub_Type { get; set; }
        public string Order_Type { get; set; }
        public string Fulfilment_Type { get; set; }
        /// <summary>
        /// Order_Date, Order_Approval_Date and Invoice_Date are non-nullable, so a date that is
        /// never set reads as DateTime.MinValue.
        /// </summary>
        public DateTime Order_Date { get; set; }
        public DateTime Order_Approval_Date { get; set; }
        public decimal Quantity { get; set; }
        public string Ship_From_State { get; set; }
        public decimal Price_Before_Discount { get; set; }
        public decimal Total_Discount { get; set; }
        public decimal Shipping_Charge { get; set; }
        public decimal Final_Invoice_Amount { get; set; }
        public decimal Taxable_Value { get; set; }
        public decimal IGST_Percentage_Rate { get; set; }
        public decimal IGST_Amount { get; set; }
        public decimal CGST_Percentage_Rate { get; set; }
        public decimal CGST_Amount { get; set; }
        public decimal SGST_Percentage_Rate { get; set; }
        public decimal SGST_Amount { get; set; }
        public decimal TCS_IGST_Percentage_Rate { get; set; }
        public decimal TCS_IGST_Amount { get; set; }
        public decimal TCS_CGST_Percentage_Rate { get; set; }
        public decimal TCS_CGST_Amount { get; set; }
        public decimal TCS_SGST_Percentage_Rate { get; set; }
        public decimal TCS_SGST_Amount { get; set; }
        public decimal Total_TCS_Deducted_Amount { get; set; }
        public string Invoice_Id { get; set; }
        public DateTime Invoice_Date { get; set; }
        public decimal InvoiceValue { get; set; }
        public string Customer_Name { get; set; }
        public string Custome_Address { get; set; }
        public string Customer_PinCode { get; set; }
        public string Customer_Billing_State { get; set; }

        #endregion Public Properties
    }
}
