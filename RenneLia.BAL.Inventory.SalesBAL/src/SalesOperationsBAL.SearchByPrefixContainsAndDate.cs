/*
 * Searches the sales vouchers of the current business and year by narration, invoice number, order
 * number or invoice date, and returns matches newest first. Each public method follows the same
 * path: it opens a data scope with InitDataEntity, projects every row of DataEntity.Sales into a
 * fresh SaleEntity, keeps rows whose BusinessId and YearId equal this object's BusinessId and
 * YearId and that pass one field test, sorts by InvoiceDate descending, and wraps the list in a
 * ReadOnlyCollection. The methods share no state beyond the inherited data context and those two
 * scope values, so they can be called in any order. The prefix and substring methods differ only
 * in StartsWith versus Contains, and the date method uses exact equality.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Vouchers.InventoryEntities;



namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : SalesBaseClass
    {
        /// <summary>
        /// Returns the sales vouchers in the current business and year whose Narration begins with
        /// the given text, newest invoice first. For example, a prefix of "Cash" keeps narrations
        /// such as "Cash sale" and "Cash received", but drops "Paid in cash", because the match is
        /// anchored at the first character. The caller gets a read-only view, so the result cannot
        /// be altered through the returned collection.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherStartWithNarration(string narration)
        {
            // The query runs inside this using block, so the rows are read before whatever
            // InitDataEntity returned is disposed at the closing brace.
            using (InitDataEntity())
            { 
                    // Each row becomes a new SaleEntity that copies the voucher's own columns.
                    // Account is a new AccountEntity that carries only AccountName, so its other
                    // members keep their defaults and should not be relied on by callers. The
                    // Where clause tests the projected properties, and it keeps a row only if all
                    // three conditions hold: the narration prefix matches, BusinessId matches, and
                    // YearId matches. ToList forces execution at this point, while the data scope
                    // is still open.
                    return new ReadOnlyCollection<SaleEntity>(DataEntity.Sales.Select(s => new SaleEntity
                     {
                        AdditionalDescription = s.AdditionalDescription,
                        BillDiscount = s.BillDiscount,
                        BrokerId = s.BrokerId,
                        BusinessId = s.BusinessId,
                        ChallanDate = s.ChallanDate,
                        ChallanNumber = s.ChallanNumber,
                        ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                        CounterId = s.CounterId,
                        CreatedBy = s.CreatedBy,
                        CreatedOn = s.CreatedOn,
                        CustomerId = s.CustomerId,
                        DiscountAccountId = s.DiscountAccountId,      
                        DoctorName = s.DoctorName,
                        ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                        ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                        ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                        ExpensesTotal = s.ExpensesTotal,
                        FixChargeTotalAmount = s.FixChargeTotalAmount,
                        FormulaType = s.FormulaType,
                        GrandTotal = s.GrandTotal,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        IsIntrastateSales = s.IsIntrastateSales,
                        LineItemTotal = s.LineItemTotal,
                        Narration = s.Narration,
                        OrderDate = s.OrderDate,
                        OrderNumber = s.OrderNumber,
                        RoundOffAccountId = s.RoundOffAccountId,
                        RoundOffAmount = s.RoundOffAmount,
                        SalesAccountId = s.SalesAccountId,
                        SalesId = s.SalesId,
                        SalesManId = s.SalesManId,
                        SequenceNumber = s.SequenceNumber,
                        TaxAccountId = s.TaxAccountId,
                        SalesModeId = s.SalesModeId,  
                        TaxAmount = s.TaxAmount,
                        TaxPercentage = s.TaxPercentage,
                        TaxRoundOffValue = s.TaxRoundOffValue,
                        VoucherId = s.VoucherId,
                        VoucherNumber = s.VoucherNumber,
                        VoucherTypeId = s.VoucherTypeId,
                        UpdatedBy = s.UpdatedBy,
                        UpdatedOn = s.UpdatedOn,
                        YearId = s.YearId,
                        DiscountPercent = s.DiscountPercent,
                        Account =new RenneLia.Master.AccountMasterEntities.AccountEntity()
                        {
                            AccountName = s.Account.AccountName, 
                        }
                    }).Where(w=>w.Narration.StartsWith(narration) && w.BusinessId == BusinessId && w.YearId==YearId).OrderByDescending(o=>o.InvoiceDate).ToList());
            }
            
        }
                /// <summary>
                /// Returns the sales vouchers in the current business and year whose InvoiceNumber
                /// begins with invoiceNo, sorted by InvoiceDate with the latest first. For example,
                /// "INV-1" matches "INV-1", "INV-10" and "INV-125", but not "A-INV-1". Callers that
                /// need to match anywhere in the number should use GetVoucherContainInvoiceNo
                /// instead.
                /// </summary>
                public ReadOnlyCollection<SaleEntity> GetVoucherStartWithInvoiceNo(string invoiceNo)
        {
            // Opening the scope here and calling ToList inside it means the full result list
            // exists before disposal, so no deferred query escapes the block.
            using (InitDataEntity())
            {
                    // The projection is the same field-for-field copy used by the other searches
                    // in this class, and Account again receives only AccountName. The filter
                    // compares InvoiceNumber against the given prefix and also restricts rows to
                    // this object's BusinessId and YearId. Vouchers from other businesses or years
                    // are never returned, even when their invoice numbers match.
                    return new ReadOnlyCollection<SaleEntity>(DataEntity.Sales.Select(s => new SaleEntity
                     {
                        AdditionalDescription = s.AdditionalDescription,
                        BillDiscount = s.BillDiscount,
                        BrokerId = s.BrokerId,
                        BusinessId = s.BusinessId,
                        ChallanDate = s.ChallanDate,
                        ChallanNumber = s.ChallanNumber,
                        ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                        CounterId = s.CounterId,
                        CreatedBy = s.CreatedBy,
                        CreatedOn = s.CreatedOn,
                        CustomerId = s.CustomerId,
                        DiscountAccountId = s.DiscountAccountId,      
                        DoctorName = s.DoctorName,
                        ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                        ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                        ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                        ExpensesTotal = s.ExpensesTotal,
                        FixChargeTotalAmount = s.FixChargeTotalAmount,
                        FormulaType = s.FormulaType,
                        GrandTotal = s.GrandTotal,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        IsIntrastateSales = s.IsIntrastateSales,
                        LineItemTotal = s.LineItemTotal,
                        Narration = s.Narration,
                        OrderDate = s.OrderDate,
                        OrderNumber = s.OrderNumber,
                        RoundOffAccountId = s.RoundOffAccountId,
                        RoundOffAmount = s.RoundOffAmount,
                        SalesAccountId = s.SalesAccountId,
                        SalesId = s.SalesId,
                        SalesManId = s.SalesManId,
                        SequenceNumber = s.SequenceNumber,
                        TaxAccountId = s.TaxAccountId,
                        SalesModeId = s.SalesModeId,  
                        TaxAmount = s.TaxAmount,
                        TaxPercentage = s.TaxPercentage,
                        TaxRoundOffValue = s.TaxRoundOffValue,
                        VoucherId = s.VoucherId,
                        VoucherNumber = s.VoucherNumber,
                        VoucherTypeId = s.VoucherTypeId,
                        UpdatedBy = s.UpdatedBy,
                        UpdatedOn = s.UpdatedOn,
                        YearId = s.YearId,
                        DiscountPercent = s.DiscountPercent,
                        Account =new RenneLia.Master.AccountMasterEntities.AccountEntity()
                        {
                            AccountName = s.Account.AccountName, 
                        }
                    }).Where(w=>w.InvoiceNumber.StartsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId==YearId).OrderByDescending(o=>o.InvoiceDate).ToList());
            }
            
        }

                /// <summary>
                /// Returns the sales vouchers in the current business and year whose OrderNumber
                /// starts with orderNo, newest invoice first. The sort key is InvoiceDate, not
                /// OrderDate, so two orders are ranked by when they were invoiced. For example, an
                /// order placed earlier but invoiced later appears above one placed later but
                /// invoiced earlier.
                /// </summary>
                public ReadOnlyCollection<SaleEntity> GetVoucherStartWithOrderNo(string orderNo)
        {
            // InitDataEntity is called first so that DataEntity.Sales can be queried within this
            // scope. The list is built before the scope ends.
            using (InitDataEntity())
            {
                    // The filter tests OrderNumber with StartsWith: "SO-2" keeps "SO-2" and
                    // "SO-21" but not "XSO-2". BusinessId and YearId must both equal the values
                    // held by this instance. The projection copies the voucher columns and only
                    // AccountName from the related account.
                    return new ReadOnlyCollection<SaleEntity>(DataEntity.Sales.Select(s => new SaleEntity
                     {
                        AdditionalDescription = s.AdditionalDescription,
                        BillDiscount = s.BillDiscount,
                        BrokerId = s.BrokerId,
                        BusinessId = s.BusinessId,
                        ChallanDate = s.ChallanDate,
                        ChallanNumber = s.ChallanNumber,
                        ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                        CounterId = s.CounterId,
                        CreatedBy = s.CreatedBy,
                        CreatedOn = s.CreatedOn,
                        CustomerId = s.CustomerId,
                        DiscountAccountId = s.DiscountAccountId,      
                        DoctorName = s.DoctorName,
                        ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                        ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                        ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                        ExpensesTotal = s.ExpensesTotal,
                        FixChargeTotalAmount = s.FixChargeTotalAmount,
                        FormulaType = s.FormulaType,
                        GrandTotal = s.GrandTotal,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        IsIntrastateSales = s.IsIntrastateSales,
                        LineItemTotal = s.LineItemTotal,
                        Narration = s.Narration,
                        OrderDate = s.OrderDate,
                        OrderNumber = s.OrderNumber,
                        RoundOffAccountId = s.RoundOffAccountId,
                        RoundOffAmount = s.RoundOffAmount,
                        SalesAccountId = s.SalesAccountId,
                        SalesId = s.SalesId,
                        SalesManId = s.SalesManId,
                        SequenceNumber = s.SequenceNumber,
                        TaxAccountId = s.TaxAccountId,
                        SalesModeId = s.SalesModeId,  
                        TaxAmount = s.TaxAmount,
                        TaxPercentage = s.TaxPercentage,
                        TaxRoundOffValue = s.TaxRoundOffValue,
                        VoucherId = s.VoucherId,
                        VoucherNumber = s.VoucherNumber,
                        VoucherTypeId = s.VoucherTypeId,
                        UpdatedBy = s.UpdatedBy,
                        UpdatedOn = s.UpdatedOn,
                        YearId = s.YearId,
                        DiscountPercent = s.DiscountPercent,
                        Account =new RenneLia.Master.AccountMasterEntities.AccountEntity()
                        {
                            AccountName = s.Account.AccountName, 
                        }
                    }).Where(w=>w.OrderNumber.StartsWith(orderNo) && w.BusinessId == BusinessId && w.YearId==YearId).OrderByDescending(o=>o.InvoiceDate).ToList());
            }
            
        }

          /// <summary>
          /// Returns the sales vouchers in the current business and year whose Narration contains
          /// the given text at any position, newest invoice first. Unlike
          /// GetVoucherStartWithNarration, a search for "cash" also matches "Paid in cash". This
          /// means it can return a superset of the prefix search for the same input.
          /// </summary>
          public ReadOnlyCollection<SaleEntity> GetVoucherContainNarration(string narration)
        {
            // As in the prefix searches, the scope wraps the whole query so the rows are read
            // while it is open.
            using (InitDataEntity())
            {
                    // The only difference from the narration prefix query is Contains in place of
                    // StartsWith. Any match must still belong to this instance's BusinessId and
                    // YearId. The results are ordered by InvoiceDate descending, and ToList runs
                    // the query here.
                    return new ReadOnlyCollection<SaleEntity>(DataEntity.Sales.Select(s => new SaleEntity
                     {
                        AdditionalDescription = s.AdditionalDescription,
                        BillDiscount = s.BillDiscount,
                        BrokerId = s.BrokerId,
                        BusinessId = s.BusinessId,
                        ChallanDate = s.ChallanDate,
                        ChallanNumber = s.ChallanNumber,
                        ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                        CounterId = s.CounterId,
                        CreatedBy = s.CreatedBy,
                        CreatedOn = s.CreatedOn,
                        CustomerId = s.CustomerId,
                        DiscountAccountId = s.DiscountAccountId,      
                        DoctorName = s.DoctorName,
                        ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                        ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                        ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                        ExpensesTotal = s.ExpensesTotal,
                        FixChargeTotalAmount = s.FixChargeTotalAmount,
                        FormulaType = s.FormulaType,
                        GrandTotal = s.GrandTotal,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        IsIntrastateSales = s.IsIntrastateSales,
                        LineItemTotal = s.LineItemTotal,
                        Narration = s.Narration,
                        OrderDate = s.OrderDate,
                        OrderNumber = s.OrderNumber,
                        RoundOffAccountId = s.RoundOffAccountId,
                        RoundOffAmount = s.RoundOffAmount,
                        SalesAccountId = s.SalesAccountId,
                        SalesId = s.SalesId,
                        SalesManId = s.SalesManId,
                        SequenceNumber = s.SequenceNumber,
                        TaxAccountId = s.TaxAccountId,
                        SalesModeId = s.SalesModeId,   
                        TaxAmount = s.TaxAmount,
                        TaxPercentage = s.TaxPercentage,
                        TaxRoundOffValue = s.TaxRoundOffValue,
                        VoucherId = s.VoucherId,
                        VoucherNumber = s.VoucherNumber,
                        VoucherTypeId = s.VoucherTypeId,
                        UpdatedBy = s.UpdatedBy,
                        UpdatedOn = s.UpdatedOn,
                        YearId = s.YearId,
                        DiscountPercent = s.DiscountPercent,
                        Account =new RenneLia.Master.AccountMasterEntities.AccountEntity()
                        {
                            AccountName = s.Account.AccountName, 
                        }
                    }).Where(w=>w.Narration.Contains(narration) && w.BusinessId == BusinessId && w.YearId==YearId).OrderByDescending(o=>o.InvoiceDate).ToList());
            }
            
        }

                /// <summary>
                /// Returns the sales vouchers in the current business and year whose InvoiceNumber
                /// contains invoiceNo anywhere, latest InvoiceDate first. For example, "15" matches
                /// "INV-15", "INV-150" and "A15-INV". A short search term can therefore match many
                /// vouchers in a busy year.
                /// </summary>
                public ReadOnlyCollection<SaleEntity> GetVoucherContainInvoiceNo(string invoiceNo)
        {
            // The result list is materialised before this using block disposes the data scope.
            using (InitDataEntity())
            {
                    // In this copy of the projection, TaxAmount is assigned before SalesModeId.
                    // Because object-initializer assignments here only copy values, the order of
                    // these lines does not change the result. The filter pairs Contains on
                    // InvoiceNumber with the same BusinessId and YearId checks that the other
                    // methods use.
                    return new ReadOnlyCollection<SaleEntity>(DataEntity.Sales.Select(s => new SaleEntity
                     {
                        AdditionalDescription = s.AdditionalDescription,
                        BillDiscount = s.BillDiscount,
                        BrokerId = s.BrokerId,
                        BusinessId = s.BusinessId,
                        ChallanDate = s.ChallanDate,
                        ChallanNumber = s.ChallanNumber,
                        ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                        CounterId = s.CounterId,
                        CreatedBy = s.CreatedBy,
                        CreatedOn = s.CreatedOn,
                        CustomerId = s.CustomerId,
                        DiscountAccountId = s.DiscountAccountId,      
                        DoctorName = s.DoctorName,
                        ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                        ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                        ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                        ExpensesTotal = s.ExpensesTotal,
                        FixChargeTotalAmount = s.FixChargeTotalAmount,
                        FormulaType = s.FormulaType,
                        GrandTotal = s.GrandTotal,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        IsIntrastateSales = s.IsIntrastateSales,
                        LineItemTotal = s.LineItemTotal,
                        Narration = s.Narration,
                        OrderDate = s.OrderDate,
                        OrderNumber = s.OrderNumber,
                        RoundOffAccountId = s.RoundOffAccountId,
                        RoundOffAmount = s.RoundOffAmount,
                        SalesAccountId = s.SalesAccountId,
                        SalesId = s.SalesId,
                        SalesManId = s.SalesManId,
                        SequenceNumber = s.SequenceNumber,
                        TaxAccountId = s.TaxAccountId,
                        TaxAmount = s.TaxAmount,
                        SalesModeId = s.SalesModeId,   
                        TaxPercentage = s.TaxPercentage,
                        TaxRoundOffValue = s.TaxRoundOffValue,
                        VoucherId = s.VoucherId,
                        VoucherNumber = s.VoucherNumber,
                        VoucherTypeId = s.VoucherTypeId,
                        UpdatedBy = s.UpdatedBy,
                        UpdatedOn = s.UpdatedOn,
                        YearId = s.YearId,
                        DiscountPercent = s.DiscountPercent,
                        Account =new RenneLia.Master.AccountMasterEntities.AccountEntity()
                        {
                            AccountName = s.Account.AccountName, 
                        }
                    }).Where(w=>w.InvoiceNumber.Contains(invoiceNo) && w.BusinessId == BusinessId && w.YearId==YearId).OrderByDescending(o=>o.InvoiceDate).ToList());
            }
            
        }

                /// <summary>
                /// Returns the sales vouchers in the current business and year whose OrderNumber
                /// contains orderNo at any position, sorted newest invoice first. For example, "7"
                /// matches "SO-7", "SO-17" and "7-A". The sort uses InvoiceDate, so the order of
                /// results does not follow OrderDate.
                /// </summary>
                public ReadOnlyCollection<SaleEntity> GetVoucherContainOrderNo(string orderNo)
        {
            // The scope is opened before the query and closed after ToList. No unevaluated query
            // is handed to the caller.
            using (InitDataEntity())
            {
                    // The projection, the scope checks and the sort are the same as in the other
                    // searches. The only field test is OrderNumber.Contains(orderNo).
                    return new ReadOnlyCollection<SaleEntity>(DataEntity.Sales.Select(s => new SaleEntity
                     {
                        AdditionalDescription = s.AdditionalDescription,
                        BillDiscount = s.BillDiscount,
                        BrokerId = s.BrokerId,
                        BusinessId = s.BusinessId,
                        ChallanDate = s.ChallanDate,
                        ChallanNumber = s.ChallanNumber,
                        ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                        CounterId = s.CounterId,
                        CreatedBy = s.CreatedBy,
                        CreatedOn = s.CreatedOn,
                        CustomerId = s.CustomerId,
                        DiscountAccountId = s.DiscountAccountId,      
                        DoctorName = s.DoctorName,
                        ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                        ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                        ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                        ExpensesTotal = s.ExpensesTotal,
                        FixChargeTotalAmount = s.FixChargeTotalAmount,
                        FormulaType = s.FormulaType,
                        GrandTotal = s.GrandTotal,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        IsIntrastateSales = s.IsIntrastateSales,
                        LineItemTotal = s.LineItemTotal,
                        Narration = s.Narration,
                        OrderDate = s.OrderDate,
                        OrderNumber = s.OrderNumber,
                        RoundOffAccountId = s.RoundOffAccountId,
                        RoundOffAmount = s.RoundOffAmount,
                        SalesAccountId = s.SalesAccountId,
                        SalesId = s.SalesId,
                        SalesManId = s.SalesManId,
                        SequenceNumber = s.SequenceNumber,
                        TaxAccountId = s.TaxAccountId,
                        SalesModeId = s.SalesModeId,   
                        TaxAmount = s.TaxAmount,
                        TaxPercentage = s.TaxPercentage,
                        TaxRoundOffValue = s.TaxRoundOffValue,
                        VoucherId = s.VoucherId,
                        VoucherNumber = s.VoucherNumber,
                        VoucherTypeId = s.VoucherTypeId,
                        UpdatedBy = s.UpdatedBy,
                        UpdatedOn = s.UpdatedOn,
                        YearId = s.YearId,
                        DiscountPercent = s.DiscountPercent,
                        Account =new RenneLia.Master.AccountMasterEntities.AccountEntity()
                        {
                            AccountName = s.Account.AccountName, 
                        }
                    }).Where(w=>w.OrderNumber.Contains(orderNo) && w.BusinessId == BusinessId && w.YearId==YearId).OrderByDescending(o=>o.InvoiceDate).ToList());
            }
            
        }
          /// <summary>
          /// Returns the sales vouchers in the current business and year whose InvoiceDate equals
          /// invoiceDate exactly. DateTime equality compares the full value, including the time of
          /// day. A midnight value therefore does not match a voucher stored with a time later that
          /// same day, unless the stored dates also carry no time part.
          /// </summary>
          public ReadOnlyCollection<SaleEntity> GetVoucherEqualInvoiceDate(DateTime invoiceDate)
        {
            // As in the other searches, the rows are read into a list while the scope from
            // InitDataEntity is still open.
            using (InitDataEntity())
            {
                    // Every row that passes this filter has the same InvoiceDate, so
                    // OrderByDescending on that field does not rank the matches against each
                    // other. Their relative order is whatever the underlying source yields.
                    // BusinessId and YearId must still equal this instance's values, and Account
                    // again receives only AccountName.
                    return new ReadOnlyCollection<SaleEntity>(DataEntity.Sales.Select(s => new SaleEntity
                     {
                        AdditionalDescription = s.AdditionalDescription,
                        BillDiscount = s.BillDiscount,
                        BrokerId = s.BrokerId,
                        BusinessId = s.BusinessId,
                        ChallanDate = s.ChallanDate,
                        ChallanNumber = s.ChallanNumber,
                        ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                        CounterId = s.CounterId,
                        CreatedBy = s.CreatedBy,
                        CreatedOn = s.CreatedOn,
                        CustomerId = s.CustomerId,
                        DiscountAccountId = s.DiscountAccountId,      
                        DoctorName = s.DoctorName,
                        ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                        ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                        ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                        ExpensesTotal = s.ExpensesTotal,
                        FixChargeTotalAmount = s.FixChargeTotalAmount,
                        FormulaType = s.FormulaType,
                        GrandTotal = s.GrandTotal,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        IsIntrastateSales = s.IsIntrastateSales,
                        LineItemTotal = s.LineItemTotal,
                        Narration = s.Narration,
                        OrderDate = s.OrderDate,
                        OrderNumber = s.OrderNumber,
                        RoundOffAccountId = s.RoundOffAccountId,
                        RoundOffAmount = s.RoundOffAmount,
                        SalesAccountId = s.SalesAccountId,
                        SalesId = s.SalesId,
                        SalesManId = s.SalesManId,
                        SequenceNumber = s.SequenceNumber,
                        TaxAccountId = s.TaxAccountId,
                        SalesModeId = s.SalesModeId,  
                        TaxAmount = s.TaxAmount,
                        TaxPercentage = s.TaxPercentage,
                        TaxRoundOffValue = s.TaxRoundOffValue,
                        VoucherId = s.VoucherId,
                        VoucherNumber = s.VoucherNumber,
                        VoucherTypeId = s.VoucherTypeId,
                        UpdatedBy = s.UpdatedBy,
                        UpdatedOn = s.UpdatedOn,
                        YearId = s.YearId,
                        DiscountPercent = s.DiscountPercent,
                        Account =new RenneLia.Master.AccountMasterEntities.AccountEntity()
                        {
                            AccountName = s.Account.AccountName, 
                        }
                    }).Where(w=>w.InvoiceDate==invoiceDate && w.BusinessId == BusinessId && w.YearId==YearId).OrderByDescending(o=>o.InvoiceDate).ToList());
            }
            
        }
    }
}
