/*
 * Looks up sales vouchers for the current business and year by a single search value. The value is
 * matched exactly against a reference, invoice or order number, or against the party account name
 * at its start, at its end, anywhere in it, or in full. Each method opens a data scope with
 * InitDataEntity and projects rows of DataEntity.Sales into SaleEntity copies that carry only the
 * account name from the linked account. It then filters, sorts by invoice date with the newest
 * first, and builds the list before the scope closes. Results come back as a ReadOnlyCollection,
 * which is empty when nothing matches. The methods share no state beyond DataEntity and the
 * class-level BusinessId and YearId.
 */
using System;
using RenneLia.BusinessLayer;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.DAL.GistSalesData.SalesEntities;
using System.Linq;
using RenneLia.Common;
using System.Collections.ObjectModel;
using FastMapper;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.BAL.Inventory.SalesBAL {
    public partial class SalesOperationsBAL : SalesBaseClass {
        /// <summary>
        /// Returns every sale whose RefNumber equals refNumber, limited to the current BusinessId
        /// and YearId. More than one voucher can carry the same reference, so the result is a list
        /// rather than a single item. Unlike the party-name searches below, the filter sits inside
        /// the query before the projection, so it tests the row's own columns rather than the
        /// copied SaleEntity.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualRefNumber(string refNumber) {
            // The using block disposes what InitDataEntity returns when the method leaves, by
            // return or by exception. The query therefore has to run completely inside the block.
            // A deferred query returned from here would only execute after the scope is gone,
            // which is why ToList is called before the return.
            using (InitDataEntity()) {
                // ToList runs the query and copies the rows into a list, which the
                // ReadOnlyCollection wraps so callers cannot add or remove entries. When no sale
                // matches, the caller gets an empty collection, never null. OrderByDescending on
                // InvoiceDate puts the newest invoice first and has no second key, so vouchers
                // sharing a date keep whatever order the source yields.
                return new ReadOnlyCollection<SaleEntity>((from s in DataEntity.Sales
                        where s.RefNumber.Equals(refNumber) && s.BusinessId == BusinessId && s.YearId == YearId
                        select new SaleEntity {
                            // Flat copy of the sale header fields into a new SaleEntity. This is
                            // the only projection in the file that also copies RefNumber. Account
                            // is a fresh AccountEntity holding only AccountName, so every other
                            // account field on the results stays at its default value.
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
                            RefNumber = s.RefNumber,
                            Account = new AccountEntity {
                                AccountName = s.Account.AccountName,
                            }
                        }).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Returns sales whose party account name begins with startPartyName. For example, "Ra"
        /// matches "Ram Traders" and "Rajan &amp; Co" but not "Bharat Ram". Only the current
        /// business and year are kept, and the newest invoice date comes first.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherStartPartyName(string startPartyName) {
            // Everything the caller needs is copied into the list by ToList before this scope is
            // disposed, so the returned entities do not depend on it.
            using (InitDataEntity()) {
                // Here the Where clause is applied after the projection, to the SaleEntity copies.
                // It can only test fields that the select below fills in. The AccountName test
                // works because the projection copies it from s.Account, and the BusinessId and
                // YearId checks read the copied values.
                return new ReadOnlyCollection<SaleEntity>((from s in DataEntity.Sales
                        select new SaleEntity {
                            // Same header copy as the reference search, but without RefNumber, so
                            // RefNumber on these results keeps its default value. Callers that
                            // need it must use GetVoucherEqualRefNumber or set the field here.
                            // Account is reduced to AccountName, which is the only account field
                            // the StartsWith test reads.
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
                            Account = new AccountEntity {
                                AccountName = s.Account.AccountName,
                            }
                        }).Where(w => w.Account.AccountName.StartsWith(startPartyName) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Suffix match on the party account name using EndsWith. For example, "Traders" matches
        /// "Ram Traders" but not "Traders Union". It uses the same business and year scope and the
        /// same newest-first order as the starts-with search.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEndsPartyName(string endsPartyName) {
            // The scope must outlive the query, so the ToList call that executes it stays inside
            // this block.
            using (InitDataEntity()) {
                // The filter, ordering and ToList are chained after the projection. The suffix
                // test therefore runs against the copied Account.AccountName, not the table row.
                return new ReadOnlyCollection<SaleEntity>((from s in DataEntity.Sales
                        select new SaleEntity {
                            // RefNumber is not copied here either, and Account again carries only
                            // AccountName. Adding a field to the result means adding it to this
                            // initializer, because the filter and callers see nothing beyond what
                            // is assigned.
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
                            Account = new AccountEntity {
                                AccountName = s.Account.AccountName,
                            }
                        }).Where(w => w.Account.AccountName.EndsWith(endsPartyName) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Substring search on the party account name. For example, "Tra" matches both "Ram
        /// Traders" and "Central Trading". This is the broadest of the name searches, so a short
        /// input can return the most rows. Results are still limited to the current business and
        /// year and sorted newest invoice first.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherContainsPartyName(string partyName) {
            // Kept open only while ToList reads the rows; the wrapped list is what leaves the
            // method.
            using (InitDataEntity()) {
                // As in the other name searches, Contains runs on the projected SaleEntity after
                // select. Changing the match to another field requires that field to be copied in
                // the initializer below.
                return new ReadOnlyCollection<SaleEntity>((from s in DataEntity.Sales
                        select new SaleEntity {
                            // Header copy without RefNumber. Of the linked account, only
                            // AccountName is filled, which is the value the Contains filter reads.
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
                            Account = new AccountEntity {
                                AccountName = s.Account.AccountName,
                            }
                        }).Where(w => w.Account.AccountName.Contains(partyName) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Whole-name match on the party account. Only accounts named exactly partyName qualify, so
        /// "Ram Traders" does not match "Ram Traders Ltd". Every voucher of that party in the
        /// current business and year is returned, newest invoice date first.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualPartyName(string partyName) {
            // ToList below runs the query while this scope is still open; the collection returned
            // afterwards holds plain copies.
            using (InitDataEntity()) {
                // Equals is applied to the copied AccountName after projection. The business and
                // year checks sit in the same predicate, so a party with the same name in another
                // year is left out.
                return new ReadOnlyCollection<SaleEntity>((from s in DataEntity.Sales
                        select new SaleEntity {
                            // Header copy without RefNumber, with Account reduced to its name for
                            // the equality filter.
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
                            Account = new AccountEntity {
                                AccountName = s.Account.AccountName,
                            }
                        }).Where(w => w.Account.AccountName.Equals(partyName) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Exact match of InvoiceNumber against invoiceNo within the current business and year. The
        /// ordering still applies, so if several vouchers share the number, the one with the latest
        /// invoice date is first.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualInvoiceNo(string invoiceNo) {
            // The query is executed by ToList before this block disposes its scope.
            using (InitDataEntity()) {
                // Filtering happens after projection on the copied InvoiceNumber, which the
                // initializer below fills from s.InvoiceNumber.
                return new ReadOnlyCollection<SaleEntity>((from s in DataEntity.Sales
                        select new SaleEntity {
                            // Header copy without RefNumber. InvoiceNumber, InvoiceDate,
                            // BusinessId and YearId must stay in this list, because the filter and
                            // sort read them from the copy.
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
                            Account = new AccountEntity {
                                AccountName = s.Account.AccountName,
                            }
                        }).Where(w => w.InvoiceNumber.Equals(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

        /// <summary>
        /// Exact match of OrderNumber against orderNo within the current business and year. Several
        /// invoices raised from one order would all be returned, with the latest invoice date
        /// first.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualOrderNo(string orderNo) {
            // As in the other searches, the result is materialized inside this scope.
            using (InitDataEntity()) {
                // The OrderNumber test runs on the projected SaleEntity, so it depends on the copy
                // of s.OrderNumber below.
                return new ReadOnlyCollection<SaleEntity>((from s in DataEntity.Sales
                        select new SaleEntity {
                            // Header copy without RefNumber. OrderNumber, InvoiceDate, BusinessId
                            // and YearId are required here for the filter and ordering that
                            // follow.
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
                            Account = new AccountEntity {
                                AccountName = s.Account.AccountName,
                            }
                        }).Where(w => w.OrderNumber.Equals(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }
    }
}
