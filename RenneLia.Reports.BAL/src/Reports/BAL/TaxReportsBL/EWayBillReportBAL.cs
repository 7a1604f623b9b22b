/*
 * Builds e-way bill rows from the sales invoices and delivery challans of the current business and
 * year that have an e-way bill record and fall within the inclusive date range. Each source joins
 * the e-way bill record to its document's line items, projects plain values and materialises them.
 * The rows are then mapped in memory to EWayBillEntity, with fallbacks for address, GSTIN and tax.
 * The two lists are concatenated and ordered by document date and number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.TaxEntity;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    /// <summary>
    /// E-way bill rows for export: one row per product line of each sales invoice and delivery
    /// challan of the current business and year that carries e-way bill details, dated within an
    /// inclusive range.
    /// </summary>
    public class EWayBillReportBAL : ReportBaseClass
    {
        public EWayBillReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Only documents with an e-way bill record appear. Every line becomes its own row,
        /// repeating the document's header, transport and total values. InvoiceValue and BillTotal
        /// both carry the document's GrandTotal, and the supply type is always Outward.
        /// </summary>
        public List<EWayBillEntity> GetEwayBill(DateTime startDate, DateTime endDate)
        {
            // In the sales rows below, the buyer address, city, PIN and state come from the
            // invoice's own sales address when there is one, else from the account's mailing
            // address, else empty. The GSTIN likewise prefers the address's LstVatNumber over the
            // account option's LstVATNo. When a line has no stored CGST, SGST or IGST amount, its
            // TaxAmount is split by the row's IsInterstate flag: 180 gives CGST 90 and SGST 90
            // when the flag is false, or IGST 180 when it is true. A missing TaxAmount or cess
            // counts as 0.
            using (InitDataEntity())
            {
                // Read from the e-way bill rows outward (a plain join per line), so no
                // per-row sub-select is needed.
                var sales = (from way in DataEntity.EWayBillDetails
                             where way.SalesId != null && way.Sale.BusinessId == BusinessId && way.Sale.YearId == YearId
                                 && way.Sale.InvoiceDate >= startDate && way.Sale.InvoiceDate <= endDate
                             from l in way.Sale.SalesLineItems
                             select new { way, l })
                    .Select(z => new
                    {
                        Way = z.way,
                        z.l.Sale.VoucherType.ParentVoucherTypeId,
                        DocNumber = z.l.Sale.InvoiceNumber,
                        DocDate = z.l.Sale.InvoiceDate,
                        InvoiceValue = z.l.Sale.GrandTotal,
                        BuyerName = z.l.Sale.Account.AccountName,
                        Address = z.l.Sale.SalesAccountAddress,
                        AddressState = z.l.Sale.SalesAccountAddress.State,
                        MailingAddress = z.l.Sale.Account.AccountMailingAddress,
                        MailingState = z.l.Sale.Account.AccountMailingAddress.State,
                        GSTIN = z.l.Sale.SalesAccountAddress != null ? z.l.Sale.SalesAccountAddress.LstVatNumber : z.l.Sale.Account.AccountOption != null ? z.l.Sale.Account.AccountOption.LstVATNo : "",
                        IsInterstate = z.l.Sale.IsIntrastateSales.HasValue && z.l.Sale.IsIntrastateSales.Value,
                        z.l.ProductBatch.Product.ProductName,
                        z.l.AdditionalDescription,
                        z.l.ProductBatch.Product.HSNCode,
                        UnitName = z.l.Unit != null ? z.l.Unit.UnitName : "",
                        z.l.SerialNumber,
                        z.l.Quantity,
                        z.l.TaxableValue,
                        z.l.Tax,
                        z.l.CGSTAmount,
                        z.l.SGSTAmount,
                        z.l.IGSTTaxAmount,
                        z.l.Tax2Amount,
                        z.l.TaxAmount,
                        TransportName = z.way.Account.AccountName
                    }).ToList()
                    .Select(s => new EWayBillEntity
                    {
                        ParentVoucherTypeId = s.ParentVoucherTypeId,
                        EWayBillSupplyType = "Outward",
                        SubType = s.Way.TransportSubTypeId,
                        DocType = "Tax Invoice",
                        DocNumber = s.DocNumber,
                        DocDate = s.DocDate,
                        InvoiceValue = s.InvoiceValue,
                        BillTotal = s.InvoiceValue,
                        BuyerName = s.BuyerName,
                        BuyerGSTIN = s.GSTIN ?? "",
                        BuyerAddress1 = (s.Address != null ? s.Address.Address1 : s.MailingAddress != null ? s.MailingAddress.Address1 : "") ?? "",
                        BuyerAddress2 = (s.Address != null ? s.Address.Address2 : s.MailingAddress != null ? s.MailingAddress.Address2 : "") ?? "",
                        BuyerCity = (s.Address != null ? s.Address.City : s.MailingAddress != null ? s.MailingAddress.City : "") ?? "",
                        BuyerPin = (s.Address != null ? s.Address.PinCode : s.MailingAddress != null ? s.MailingAddress.PinCode : "") ?? "",
                        BuyerState = (s.Address != null ? (s.AddressState != null ? s.AddressState.StateName : "") : s.MailingState != null ? s.MailingState.StateName : "") ?? "",
                        ProductName = s.ProductName,
                        Description = s.AdditionalDescription,
                        HSNCode = s.HSNCode,
                        UnitName = s.UnitName ?? "",
                        Quantity = s.Quantity,
                        AssessValue = s.TaxableValue,
                        TaxRate = s.Tax,
                        CGSTAmount = s.CGSTAmount ?? (s.IsInterstate ? 0 : (s.TaxAmount ?? 0) / 2),
                        SGSTAmount = s.SGSTAmount ?? (s.IsInterstate ? 0 : (s.TaxAmount ?? 0) / 2),
                        IGSTAmount = s.IGSTTaxAmount ?? (s.IsInterstate ? s.TaxAmount ?? 0 : 0),
                        CessAmount = s.Tax2Amount ?? 0,
                        IsInterstate = s.IsInterstate,
                        TransportMode = s.Way.TransportModeTypeId,
                        Distance = s.Way.Distance,
                        TransportName = s.TransportName,
                        TransportId = s.Way.TransportId,
                        TransportDate = s.Way.Dated,
                        VehicleNumber = s.Way.VehicleNumber
                    }).ToList();

                // Challans are read the same way but have no separate delivery address, so buyer
                // details and the GSTIN come only from the account's mailing address and option,
                // and DocType is Challan. Challan lines hold no tax amounts, so the tax is worked
                // out from Amount and TaxPercentage below.
                var challans = (from way in DataEntity.EWayBillDetails
                                where way.ChallanId != null && way.DeliveryChallan.BusinessId == BusinessId && way.DeliveryChallan.YearId == YearId
                                    && way.DeliveryChallan.ChallanDate >= startDate && way.DeliveryChallan.ChallanDate <= endDate
                                from l in way.DeliveryChallan.DeliveryChallanLineItems
                                select new { way, l })
                    .Select(z => new
                    {
                        Way = z.way,
                        TransportName = z.way.Account.AccountName,
                        z.l.DeliveryChallan.VoucherType.ParentVoucherTypeId,
                        DocNumber = z.l.DeliveryChallan.ChallanNumber,
                        DocDate = z.l.DeliveryChallan.ChallanDate,
                        InvoiceValue = z.l.DeliveryChallan.GrandTotal,
                        BuyerName = z.l.DeliveryChallan.Account.AccountName,
                        MailingAddress = z.l.DeliveryChallan.Account.AccountMailingAddress,
                        MailingState = z.l.DeliveryChallan.Account.AccountMailingAddress.State,
                        GSTIN = z.l.DeliveryChallan.Account.AccountOption != null ? z.l.DeliveryChallan.Account.AccountOption.LstVATNo : "",
                        z.l.DeliveryChallan.IsInterstate,
                        z.l.ProductBatch.Product.ProductName,
                        z.l.AdditionalDescription,
                        z.l.ProductBatch.Product.HSNCode,
                        UnitName = z.l.Unit != null ? z.l.Unit.UnitName : "",
                        z.l.Quantity,
                        z.l.Amount,
                        z.l.TaxPercentage,
                    }).ToList()
                    .Select(s =>
                    {
                        // The tax is rounded to two places from the line amount: 200 at 18% gives
                        // 36.00, which becomes IGST 36 when IsInterstate is true, or CGST 18 and
                        // SGST 18 otherwise.
                        var tax = Math.Round(s.Amount * s.TaxPercentage / 100, 2);
                        // SGST is the tax less the rounded CGST, not a second rounding, so the two
                        // halves always add up to the tax, even when it ends in an odd last digit
                        // such as 0.05.
                        return new EWayBillEntity
                        {
                            ParentVoucherTypeId = s.ParentVoucherTypeId,
                            EWayBillSupplyType = "Outward",
                            SubType = s.Way.TransportSubTypeId,
                            DocType = "Challan",
                            DocNumber = s.DocNumber,
                            DocDate = s.DocDate,
                            InvoiceValue = s.InvoiceValue,
                            BillTotal = s.InvoiceValue,
                            BuyerName = s.BuyerName,
                            BuyerGSTIN = s.GSTIN ?? "",
                            BuyerAddress1 = (s.MailingAddress != null ? s.MailingAddress.Address1 : "") ?? "",
                            BuyerAddress2 = (s.MailingAddress != null ? s.MailingAddress.Address2 : "") ?? "",
                            BuyerCity = (s.MailingAddress != null ? s.MailingAddress.City : "") ?? "",
                            BuyerPin = (s.MailingAddress != null ? s.MailingAddress.PinCode : "") ?? "",
                            BuyerState = (s.MailingState != null ? s.MailingState.StateName : "") ?? "",
                            ProductName = s.ProductName,
                            Description = s.AdditionalDescription,
                            HSNCode = s.HSNCode,
                            UnitName = s.UnitName ?? "",
                            Quantity = s.Quantity,
                            AssessValue = s.Amount,
                            TaxRate = s.TaxPercentage,
                            IGSTAmount = s.IsInterstate ? tax : 0,
                            CGSTAmount = s.IsInterstate ? 0 : Math.Round(tax / 2, 2),
                            SGSTAmount = s.IsInterstate ? 0 : tax - Math.Round(tax / 2, 2),
                            IsInterstate = s.IsInterstate,
                            TransportMode = s.Way.TransportModeTypeId,
                            Distance = s.Way.Distance,
                            TransportName = s.TransportName,
                            TransportId = s.Way.TransportId,
                            TransportDate = s.Way.Dated,
                            VehicleNumber = s.Way.VehicleNumber
                        };
                    }).ToList();

                // Sales and challan rows are merged and sorted by document date, then document
                // number, so invoices and challans of the same day interleave by number.
                return sales.Concat(challans).OrderBy(o => o.DocDate).ThenBy(o => o.DocNumber).ToList();
            }
        }
    }
}
