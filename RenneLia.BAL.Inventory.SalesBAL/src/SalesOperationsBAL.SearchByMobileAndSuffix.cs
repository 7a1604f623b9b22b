/*
 * Searches the sale vouchers of the current business and year by a customer phone number, a
 * narration, an invoice number or an order number, and returns each match as a separate SaleEntity
 * copy, sorted so the newest invoice comes first. Every method opens its own data scope with
 * InitDataEntity, runs one query against DataEntity.Sales inside that scope, and finishes the list
 * with ToList before the scope is disposed. The four phone searches filter the stored Sales rows
 * first, load the matches, and then copy them in memory. The three suffix searches copy each row
 * into a SaleEntity first and then filter on the copied fields. All seven methods copy the same
 * set of fields, give Account only its AccountName, and wrap the result in a ReadOnlyCollection.
 */
using RenneLia.BusinessLayer;
using RenneLia.Enums;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.DAL.GistSalesData.SalesEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : SalesBaseClass
    {
        #region SearchSales

        /// <summary>
        /// Returns the current business and year's sales whose phone number equals the given number
        /// exactly. It checks two places: Phone1 of the account's mailing address and Phone1 of the
        /// sale's own account address, and a match on either one is enough. For example, searching
        /// 9876543210 finds a sale whose address phone is stored as 9876543210. It does not find
        /// one stored as 919876543210; only the Contains and EndsWith variants below match that
        /// record. A sale belonging to another BusinessId or YearId is never returned, even when
        /// its phone matches.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualMobileNumber(string mobileNumber)
        {
            // Everything that reads DataEntity happens inside this block. The ToList calls in the
            // return expression run before the block disposes what InitDataEntity returned, so the
            // caller gets a fully built list rather than a pending query that would need the scope
            // later. If the final ToList were removed, the returned collection would enumerate
            // after disposal.
            using (InitDataEntity())
            {
                // The query runs in three stages. First, the Where keeps rows whose phone matches
                // and whose BusinessId and YearId equal this instance's values. Second, the first
                // ToList loads those rows. Third, the Select copies them in memory, so the copying
                // is plain C# and is not part of the data query. Account becomes a new
                // AccountEntity holding only AccountName, read from s.Account on each loaded row;
                // its other fields keep their defaults. The final OrderByDescending is an
                // in-memory sort by InvoiceDate, newest first, and it is stable: sales with the
                // same InvoiceDate keep the order in which the rows were loaded.
                return new ReadOnlyCollection<SaleEntity>(
                        DataEntity.Sales.Where(
                            w => (w.Account.AccountMailingAddress.Phone1.Equals(mobileNumber) || w.SalesAccountAddress.Phone1.Equals(mobileNumber)) &&
                                w.BusinessId == BusinessId && w.YearId == YearId).
                                    ToList().
                                        Select(s => new SaleEntity()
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
                                            Account = new AccountEntity { AccountName = s.Account.AccountName }
                                        }).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Works the same way as the exact-match search, but a sale matches when either Phone1
        /// contains the given digits anywhere. For example, 98765 matches a phone stored as
        /// 919876543210, because the digits start at the third character. It also matches
        /// 9876512345 and 1298765. A short fragment can therefore return many sales across
        /// different customers, still limited to this instance's business and year.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherContainMobileNumber(string mobileNumber)
        {
            // The scope rules are the same as in the exact search: the list must be complete
            // before this block ends. That is why the ToList calls stay inside the using statement
            // and the collection is built here rather than returned as a query.
            using (InitDataEntity())
            {
                // Only the phone comparison differs from the exact search. The business and year
                // filter, the load before copying, the field-by-field copy and the newest-first
                // sort are all unchanged. A field added to SaleEntity has to be copied in all
                // seven methods, or results from different searches will carry different data.
                return new ReadOnlyCollection<SaleEntity>(
                        DataEntity.Sales.Where(
                            w => (w.Account.AccountMailingAddress.Phone1.Contains(mobileNumber) || w.SalesAccountAddress.Phone1.Contains(mobileNumber)) &&
                                w.BusinessId == BusinessId && w.YearId == YearId).
                                    ToList().
                                        Select(s => new SaleEntity()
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
                                            Account = new AccountEntity { AccountName = s.Account.AccountName }
                                        }).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Matches sales where either Phone1 begins with the given digits. For example, 98765
        /// matches 9876543210 and 9876512345, but not 919876543210, because that number begins with
        /// 91. Unlike the Contains variant, a stored country prefix stops a match here. Results are
        /// still limited to this instance's BusinessId and YearId and are sorted newest invoice
        /// first.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherStartWithMobileNumber(string mobileNumber)
        {
            // The same scoping applies: ToList runs inside the block, so nothing in the returned
            // collection depends on the disposed data scope.
            using (InitDataEntity())
            {
                // Apart from using StartsWith in the Where, the query is identical to the exact
                // search. Rows are filtered and loaded first, then copied in memory with an
                // Account that holds only its name, and then sorted by InvoiceDate descending.
                return new ReadOnlyCollection<SaleEntity>(
                        DataEntity.Sales.Where(
                            w => (w.Account.AccountMailingAddress.Phone1.StartsWith(mobileNumber) || w.SalesAccountAddress.Phone1.StartsWith(mobileNumber)) &&
                                w.BusinessId == BusinessId && w.YearId == YearId).
                                    ToList().
                                        Select(s => new SaleEntity()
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
                                            Account = new AccountEntity { AccountName = s.Account.AccountName }
                                        }).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Matches sales where either Phone1 ends with the given digits. This lets one search cover
        /// numbers stored with or without a leading prefix. For example, 3210 matches both
        /// 9876543210 and 919876543210, while 9876 matches neither, because it is not at the end. A
        /// short suffix can match phones of unrelated customers.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEndsWithMobileNumber(string mobileNumber)
        {
            // As in the other searches, the list is built and the query finished inside this
            // block, before disposal.
            using (InitDataEntity())
            {
                // Only the comparison differs from the other phone searches. The Where checks both
                // address phones together with BusinessId and YearId, the first ToList loads the
                // matching rows, the Select copies them, and the final ToList holds the
                // newest-first order.
                return new ReadOnlyCollection<SaleEntity>(
                        DataEntity.Sales.Where(
                            w => (w.Account.AccountMailingAddress.Phone1.EndsWith(mobileNumber) || w.SalesAccountAddress.Phone1.EndsWith(mobileNumber)) &&
                                w.BusinessId == BusinessId && w.YearId == YearId).
                                    ToList().
                                        Select(s => new SaleEntity()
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
                                            Account = new AccountEntity { AccountName = s.Account.AccountName }
                                        }).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Returns the current business and year's sales whose narration ends with the given text.
        /// For example, a narration of "Paid by cash" matches a search for "cash" or "by cash", but
        /// not a search for "Paid", because the text must sit at the end. Unlike the phone
        /// searches, this method projects before it filters, so the filter reads the copied
        /// Narration, BusinessId and YearId rather than the stored row. Those values are copied
        /// unchanged, so the selected rows are the same either way.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEndWithNarration(string narration)
        {
            // The Select, Where and OrderByDescending are only chained here and do not run on
            // their own. The single ToList at the end executes the whole chain inside this block,
            // before the scope is disposed.
            using (InitDataEntity())
            {
                // There is no ToList between the source and the Select, so projection, filtering
                // and sorting form one chain over DataEntity.Sales that runs once. The Where
                // refers to w, the new SaleEntity, so only fields copied in this Select are
                // available to filter on. If a copy line such as Narration = s.Narration were
                // removed, the filter would test the default value instead. Matches are ordered by
                // InvoiceDate, newest first.
                return new ReadOnlyCollection<SaleEntity>(
                        DataEntity.Sales.Select(s => new SaleEntity()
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
                                            Account = new AccountEntity { AccountName = s.Account.AccountName }
                                        }).Where(w => w.Narration.EndsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).
                                                OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Finds sales whose invoice number ends with the given text, limited to this instance's
        /// BusinessId and YearId. For example, for a stored invoice number of INV-0042, the
        /// searches 42, 0042 and -0042 all match, but INV does not. Because only the suffix is
        /// compared, searching 42 also returns INV-0142 and INV-1042, so callers can receive
        /// several sales for one short number.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEndWithInvoiceNo(string invoiceNo)
        {
            // The only ToList is the last call in the return expression, so the query runs here,
            // while the data scope is still open.
            using (InitDataEntity())
            {
                // The query has the same shape as the narration search: each row is copied into a
                // SaleEntity first, then filtered on the copied InvoiceNumber, BusinessId and
                // YearId, then sorted by InvoiceDate descending. InvoiceNumber is copied field for
                // field, so the suffix test sees the stored value. Account on each result holds
                // only the account name.
                return new ReadOnlyCollection<SaleEntity>(
                        DataEntity.Sales.Select(s => new SaleEntity()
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
                                            Account = new AccountEntity { AccountName = s.Account.AccountName }
                                        }).Where(w => w.InvoiceNumber.EndsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).
                                                OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Finds sales whose order number ends with the given text, within this instance's business
        /// and year, newest invoice first. For example, 7 matches order numbers SO/17 and SO/27,
        /// while SO/1 matches neither, because the text must sit at the end. Sales from other years
        /// are excluded even when their order numbers match.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEndWithOrderNo(string orderNo)
        {
            // As in the other searches, the chain runs at the final ToList inside this block, so
            // the returned collection is built before the scope ends.
            using (InitDataEntity())
            {
                // The copy is the same as in the other six methods. The filter runs on the copied
                // OrderNumber together with BusinessId and YearId, because the Where comes after
                // the Select. Keep the OrderNumber copy line in place, or the filter would no
                // longer see the stored order number.
                return new ReadOnlyCollection<SaleEntity>(
                        DataEntity.Sales.Select(s => new SaleEntity()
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
                            Account = new AccountEntity { AccountName = s.Account.AccountName }
                        }).Where(w => w.OrderNumber.EndsWith(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).
                                                OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }
        #endregion
    }
}
