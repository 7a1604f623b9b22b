/*
 * Manages a business's financial years: lookup, adding, deleting, closing, unlocking, marking one
 * year as selected, moving its dates, and opening a new year from an old one.
 * AddUpdateFinancialYear is the main path. It finds or creates the new year row and can close the
 * old one. It carries old-year account balances into the new year as openings through an
 * AccountOperationsBAL. It then sums old-year product ledger rows into batch openings saved
 * through a ProductOperationsBAL, raising OnProgress along the way. Both helpers are built with
 * the new year's id and their own data contexts, so their changes are saved after this class's own
 * SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessEntities;
using RenneLia.Enums;
using RenneLia.DAL.GistData;
using System.Collections.ObjectModel;
using System.Reflection;
using RenneLia.BusinessLayer.AccountManagement.Vouchers;


namespace RenneLia.BAL.BusinessBAL
{
    /// <summary>
    /// Uses the DataEntity context and SaveChanges inherited from BaseClass; each constructor
    /// passes Guid.Empty to the base in the last slot.
    /// </summary>
    public class FinancialYearOperationsBAL: BusinessLayer.BaseClass
    {
        /// <summary>
        /// Raised by AddUpdateFinancialYear at each stage of opening a year, with the percentage done.
        /// </summary>
        public event EventHandler<FinancialYearCloseEventArgs> OnProgress;


        public FinancialYearOperationsBAL()
        {

        }

        /// <summary>
        /// The base takes the user id before the business id, so the two arguments are passed in
        /// the opposite order to this constructor's own parameters.
        /// </summary>
        public FinancialYearOperationsBAL(DAL.GistData.GistEntities entity, Guid businessId, Guid userId)
            : base(entity, userId, businessId, Guid.Empty)
        {

        }

        public void SetSelectedYear(Guid yearId)
        {
            // Sets IsSelected true for yearId and false on every other year of the same business.
            // Saving once afterwards writes all the flags together.
            var yearBusinessId = DataEntity.FinancialYears.Where(w => w.YearId == yearId).Select(s => s.BusinessId).FirstOrDefault();
            foreach (var ye in DataEntity.FinancialYears.Where(w => w.BusinessId == yearBusinessId))
            {
                if (ye.YearId != yearId)
                {
                    ye.IsSelected = false;
                }
                else
                {
                    ye.IsSelected = true;
                }
            }
            SaveChanges(MethodBase.GetCurrentMethod());
        }

        /// <summary>
        /// Matches a year chained to previousYearId that lies wholly inside the range: it starts on
        /// or after startDate and ends on or before endDate. A year that only partly overlaps the
        /// range is not found.
        /// </summary>
        public bool IsFinancialYearExist(Guid businessId, Guid previousYearId, DateTime startDate, DateTime endDate)
        {
            bool flag = false;
            FinancialYear record = DataEntity.FinancialYears.Where(w => w.BusinessId == businessId && w.PreviousYearId == previousYearId && w.YearStart >= startDate && w.YearEnd <= endDate).FirstOrDefault();
            if (record != null)
            {
                flag = true;
            }
            return flag;
        }

        public ReadOnlyCollection<FinancialYearEntity> GetFinancialYears(Guid businessId)
        {
            // Years come back newest book start first, mapped to entities and wrapped so callers
            // cannot add or remove items.
            return new ReadOnlyCollection<FinancialYearEntity>(FastMapper.TypeAdapter.Adapt<List<FinancialYear>, List<FinancialYearEntity>>(DataEntity.FinancialYears.Where(w => w.BusinessId == businessId).OrderByDescending(o => o.BookStart).ToList()));

        }

        public FinancialYearEntity GetSelectedFinancialYear(Guid businessId)
        {
            // The query has no ordering, so if several years of the business are flagged, which
            // one is returned is not fixed.
            return FastMapper.TypeAdapter.Adapt<FinancialYear, FinancialYearEntity>(DataEntity.FinancialYears.Where(w => w.BusinessId == businessId && w.IsSelected == true).FirstOrDefault());
        }

        public FinancialYearEntity GetMaxFinancialYears(Guid businessId)
        {
            // The cast to DateTime? makes Max return null for a business with no years instead of
            // throwing; the next query then matches no year.
            DateTime? tillDate = DataEntity.FinancialYears.Where(w => w.BusinessId == businessId).Max(m => (DateTime?)m.YearEnd);
            return FastMapper.TypeAdapter.Adapt<FinancialYear, FinancialYearEntity>(DataEntity.FinancialYears.Where(w => w.BusinessId == businessId && w.YearEnd == tillDate).FirstOrDefault());

        }

        public FinancialYearEntity GetFinancialYear(Guid businessId,Guid yearId)
        {
            // SingleOrDefault throws if two rows share the same business and year id.
            return FastMapper.TypeAdapter.Adapt<FinancialYear, FinancialYearEntity>(DataEntity.FinancialYears.Where(w => w.BusinessId == businessId && w.YearId == yearId).SingleOrDefault());

        }

        public Guid AddFinancialYear(Guid businessId,DateTime yearStart,DateTime yearEnd,DateTime bookStart)
        {
            Guid Id;
            // All years are loaded before filtering. An existing year counts as a clash when it
            // lies inside the new range, e.g. a stored year running from the new start to the new
            // end, or any span within them. A year that only overlaps the edges is not a clash.
            bool exists = DataEntity.FinancialYears.ToList().Where(w => w.BusinessId == businessId && w.YearStart.Date >= yearStart.Date && w.YearEnd <= yearEnd.Date).Any();
            if (!exists)
            {
                Id = Guid.NewGuid();
                FinancialYear record = new FinancialYear();
                record.BusinessId = businessId;
                record.YearId = Id;
                record.BookStart = bookStart;
                record.YearStart = yearStart;
                record.YearEnd = yearEnd;
                record.IsClosed = false;
                DataEntity.FinancialYears.Add(record);
                SaveChanges(MethodBase.GetCurrentMethod());
            }
            else
            {
                // The format string has no placeholder, so the message is just the fixed text.
                throw new Exception(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Duplicate record", yearStart));
            }
            return Id;
        }

        public Guid AddUpdateFinancialYear(Guid businessId, Guid userId, Guid selectedOldYearId, bool markSelectedYearAsClosed, DateTime yearStart,DateTime yearEnd,DateTime bookStart, bool transferNegativeAndZeroStockProducts)
        {
            // An existing row chained to the old year and lying inside the new range is reused.
            // Calling again for the same range therefore does not add a second year row.
            DAL.GistData.FinancialYear selectedYear = DataEntity.FinancialYears.ToList().Where(w => w.BusinessId == businessId && w.PreviousYearId == selectedOldYearId && w.YearStart.Date >= yearStart.Date && w.YearEnd <= yearEnd.Date).FirstOrDefault();
            if (selectedYear == null)
            {
                selectedYear = new FinancialYear();
                selectedYear.BusinessId = businessId;
                selectedYear.YearId = Guid.NewGuid();
                selectedYear.BookStart = bookStart;
                selectedYear.YearStart = yearStart;
                selectedYear.YearEnd = yearEnd;
                selectedYear.PreviousYearId = selectedOldYearId;
                selectedYear.IsClosed = false;
                // The row is only queued here; it is written by the SaveChanges near the end,
                // together with the old year's closed flag.
                DataEntity.FinancialYears.Add(selectedYear);
            }

            if (markSelectedYearAsClosed)
            {
                // Closing uses this class's context, so it is saved with the new year row.
                var oldYear = DataEntity.FinancialYears.Where(w => w.YearId == selectedOldYearId).FirstOrDefault();
                if (oldYear != null)
                {
                    oldYear.IsClosed = markSelectedYearAsClosed;
                }
            }

            // Openings written through these helpers belong to the new year's id. The contexts
            // returned by InitDataEntity are disposed after their saves below.
            Masters.AccountMastersBAL.AccountOperationsBAL accountOperationsBAL = new Masters.AccountMastersBAL.AccountOperationsBAL(userId, businessId, selectedYear.YearId);
            var accountDataEntity = accountOperationsBAL.InitDataEntity();
            Masters.AccountMastersBAL.AccountGroupOperationsBAL accountGroupOperationsBAL = new Masters.AccountMastersBAL.AccountGroupOperationsBAL(userId,businessId,selectedYear.YearId);

            AccountHeadSystemIdEnum groupId;
            RaiseProgress(10, "Carrying account balances forward");
            // ToList materialises the mappings so that further queries can run inside the loop.
            foreach (var item in DataEntity.AccountFinancialYearMappings.Where(w => w.BusinessId == businessId && w.YearId == selectedOldYearId).ToList())
            {
                groupId = accountGroupOperationsBAL.GetHeadSystemDefinedIdForGroup(item.Account.AccountGroup.GroupId);
                // Accounts whose group maps to bank or bank overdraft heads get no opening from
                // this loop.
                if (groupId == AccountHeadSystemIdEnum.BankAccounts || groupId == AccountHeadSystemIdEnum.BankOdAccounts)
                {
                    continue;
                }
                IQueryable<AccountLedger> closingQuery = DataEntity.AccountLedgers.Where(w => w.AccountId == item.AccountId && w.YearId == selectedOldYearId);
                decimal balance =0;
                // The Count check keeps Sum off an empty set, which the database would return as
                // null for a non-nullable decimal.
                if (closingQuery.Count() > 0)
                {
                     balance= closingQuery.Sum(s => s.DebitAmount - s.CreditAmount);
                }
                // Example: debits 500 and credits 800 give a balance of -300, so the type is
                // Credit and the amount is 300. A zero balance is written as a Debit of 0.
                AmountTypeEnum type = balance >= 0 ? AmountTypeEnum.Debit : AmountTypeEnum.Credit;
                // The same type and amount go in both pairs of arguments. The opening is dated at
                // the new year's start and is then also posted to the ledger.
                accountOperationsBAL.AddUpdateOpening(item.AccountId, type, Math.Abs(balance), type, Math.Abs(balance), yearStart);
                accountOperationsBAL.AddUpdateAccountOpeningBalanceToLedger(item.AccountId, Math.Abs(balance), yearStart, type,false);
            }

            RaiseProgress(50, "Carrying product stock forward");
            var productOperationsBAL = new Master.ProductBAL.ProductOperationsBAL(userId, businessId, selectedYear.YearId);
            var productDataEntity = productOperationsBAL.InitDataEntity();
            var products = productOperationsBAL.GetActiveProducts();
            // Each old-year ledger row of an active product gives a net quantity (inward minus
            // outward) and an amount at that row's purchase rate, with a null rate counting as 0.
            // Rows are grouped by batch, godown, rack, rates and batch details, with quantity and
            // amount summed. Example: inward 10, outward 4 at rate 5 gives quantity 6 and amount
            // 30. Rows that differ only in rack stay in separate groups.
            var batches = DataEntity.ProductLedgers.Where(w => w.BusinessId == businessId && w.YearId==selectedOldYearId && w.Product.IsActive==true)
                .Select(s=> new { s.BatchId,YearId=selectedYear.YearId,BusinessId=businessId,

                  s.GodownId,
                  s.ProductBatch.PurchaseRate,
                  s.ProductBatch.SalesRate,
                  s.ProductBatch.MRP,
                  s.Rack,
                  OpeningQuantity = s.InwardQuantity - s.OutwardQuantity,
                  Amount=((s.InwardQuantity-s.OutwardQuantity) *(s.PurchaseRate??0)),
                  s.ProductId,
                  s.ProductBatch.SizeId,
                  s.ProductBatch.ColorId,
                  s.ProductBatch.BatchNumber,
                  s.ProductBatch.ExpDate,
                  s.ProductBatch.MfgDate,
                  s.ProductBatch.BarCode,
                 s.IsEstimate})
                 .GroupBy(g => new { g.BatchId,g.BusinessId,g.YearId, g.GodownId, g.MRP,g.ProductId,g.PurchaseRate,g.Rack,g.SalesRate,g.IsEstimate,g.SizeId,g.ColorId,g.BatchNumber,g.ExpDate,g.MfgDate,g.BarCode})
                 .Select(s => new RenneLia.Master.InventoryMasterEntities.ProductBatchOpeningEntity
                 {
                     BatchId = s.Key.BatchId,
                     BusinessId = s.Key.BusinessId,
                     GodownId = s.Key.GodownId.Value,
                     Rack = s.Key.Rack,
                     ProductId=s.Key.ProductId,
                     YearId=s.Key.YearId,
                     OpeningQuantity = s.Sum(sm => sm.OpeningQuantity),
                     Amount = s.Sum(sm => sm.Amount),
                     PurchaseRate=s.Key.PurchaseRate,
                     SalesRate=s.Key.SalesRate,
                     MRP=s.Key.MRP,
                     SizeId=s.Key.SizeId,
                     ColorId=s.Key.ColorId,
                     IsEstimate=s.Key.IsEstimate,
                     ExpDate=s.Key.ExpDate,
                     MfgDate=s.Key.MfgDate,
                     BarCode=s.Key.BarCode,
                     BatchNumber=s.Key.BatchNumber,
                     OpeningDate=yearStart
                 }).ToList();
            
            // Only products returned by GetActiveProducts get an opening, whatever batches exist
            // for other products.
            foreach (var product in products)
            {
                List<RenneLia.Master.InventoryMasterEntities.ProductBatchOpeningEntity> batch;
                if (transferNegativeAndZeroStockProducts)
                {
                    // With the flag set, every batch of the product is carried, including negative
                    // ones.
                    batch = batches.Where(w => w.ProductId == product.ProductId).ToList();
                }
                else
                {
                    // Without the flag, batches with negative quantity are dropped, but
                    // zero-quantity batches are still carried.
                    // A batch's rows in a godown can be split by rack (an opening writes " ", a
                    // sale none), so the batch's net quantity in the godown decides.
                    batch = batches.Where(w => w.ProductId == product.ProductId && batches.Where(b => b.BatchId == w.BatchId && b.GodownId == w.GodownId).Sum(b => b.OpeningQuantity) >= 0).ToList();
                }
                
                // A product with no batches left after filtering gets no opening record.
                if (batch != null && batch.Count()>0)
                {
                    // The totals are floored at zero while each batch keeps its own amount.
                    // Example: batch amounts 40 and -60 give a sum of -20, so both totals become
                    // 0.
                    decimal amount = batch.Sum(m => m.Amount);
                    productOperationsBAL.SaveProductOpening(product.ProductId, new RenneLia.Master.InventoryMasterEntities.ProductOpeningEntity()
                    {
                        BusinessId = businessId,
                        YearId = selectedYear.YearId,
                        VoucherTypeId=(short)VoucherTypeEnum.OpeningStock,
                        LineItemTotal = amount>=0?amount:0,
                        GrandTotal = amount>=0?amount:0,
                        BatchOpening=batch
                    }, false);
                }
            }

            // This class's context is saved first, writing the new year row and any closed flag
            // before the helpers' openings.
            RaiseProgress(90, "Saving the new year");
            SaveChanges(MethodBase.GetCurrentMethod());
            // The account and product openings sit on their own contexts, held open above.
            accountOperationsBAL.SaveChanges(MethodBase.GetCurrentMethod());
            productOperationsBAL.SaveChanges(MethodBase.GetCurrentMethod());
            accountDataEntity.Dispose();
            productDataEntity.Dispose();
            RaiseProgress(100, "Financial year created");
            return selectedYear.YearId;

        }

        /// <summary>
        /// Only the year row is removed through this context; it throws when the business has no
        /// such year.
        /// </summary>
        public bool DeleteFinancialYear(Guid businessId, Guid yearId)
        {
            bool flag = false;
            FinancialYear record = DataEntity.FinancialYears.Where(w => w.BusinessId == businessId && w.YearId == yearId).SingleOrDefault();
            if (record == null)
            {
                throw new Exception(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Record not found", yearId));
            }
            DataEntity.FinancialYears.Remove(record);
            SaveChanges(MethodBase.GetCurrentMethod());
            flag = true;
            return flag;
        }

        /// <summary>
        /// Sets the closed flag on one year; it throws when no row matches and also when more than
        /// one does.
        /// </summary>
        public bool CloseFinancialYear(Guid businessId, Guid yearId)
        {
            bool flag = false;
            FinancialYear record = DataEntity.FinancialYears.Where(w => w.BusinessId == businessId && w.YearId == yearId).SingleOrDefault();
            if (record == null)
            {
                throw new Exception(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Record not found", yearId));
            }
            record.IsClosed = true;
            SaveChanges(MethodBase.GetCurrentMethod());
            flag = true;
            return flag;
        }

        public bool UnlockFinancialYear(Guid businessId, Guid yearId)
        {
            bool flag = false;
            FinancialYear record = DataEntity.FinancialYears.Where(w => w.BusinessId == businessId && w.YearId == yearId).SingleOrDefault();
            if (record == null)
            {
                // Same lookup rule as close. Only the closed flag is cleared.
                throw new Exception(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Record not found", yearId));
            }
            record.IsClosed = false;
            SaveChanges(MethodBase.GetCurrentMethod());
            flag = true;
            return flag;
        }

        /// <summary>
        /// True when the business already has a year with the same start and end dates.
        /// </summary>
        public bool IsDuplicateFinancialYear(Guid businessId, Guid yearId, DateTime startDate, DateTime endDate)
        {
            // Only the day counts, so a start at midnight and one later the same day are equal.
            DateTime start = startDate.Date, end = endDate.Date;
            // The business's years are loaded before comparing, so the .Date comparison runs in
            // memory.
            return DataEntity.FinancialYears.Where(w => w.BusinessId == businessId).ToList().Any(w => w.YearStart.Date == start && w.YearEnd.Date == end);
        }

        /// <summary>
        /// Does nothing when no handler is attached; progress is a percentage from 0 to 100.
        /// </summary>
        private void RaiseProgress(int progress, string message)
        {
            if (OnProgress != null)
            {
                OnProgress(this, new FinancialYearCloseEventArgs { Message = message, Progress = progress });
            }
        }

    

        /// <summary>
        /// Unlike the other constructors, this one supplies no context, so the base class is left
        /// to set one up.
        /// </summary>
        public FinancialYearOperationsBAL(Guid businessId, Guid userId)
            : base(userId, businessId, Guid.Empty)
        {
        }

        /// <summary>
        /// Moves the start and end of a year of the business. Refused (false) when the new range
        /// is empty or overlaps another year of the business; the book start is kept inside the year.
        /// </summary>
        public bool UpdateFinancialYearStartEndDate(Guid businessId, Guid yearId, DateTime yearStart, DateTime yearEnd)
        {
            // An end on or before the start is refused, e.g. a year starting and ending on the
            // same day returns false.
            if (yearEnd.Date <= yearStart.Date)
                return false;
            FinancialYear record = DataEntity.FinancialYears.Where(w => w.BusinessId == businessId && w.YearId == yearId).SingleOrDefault();
            if (record == null)
            {
                throw new Exception(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Record not found", yearId));
            }
            DateTime start = yearStart.Date, end = yearEnd.Date;
            // Two ranges overlap when each starts no later than the other ends. A neighbouring
            // year that ends on the very day this one starts therefore blocks the change.
            bool overlaps = DataEntity.FinancialYears.Any(w => w.BusinessId == businessId && w.YearId != yearId && w.YearStart <= end && w.YearEnd >= start);
            if (overlaps)
                return false;
            record.YearStart = start;
            record.YearEnd = end;
            // A book start left outside the new range is moved to the new start; one inside is
            // kept.
            if (record.BookStart < start || record.BookStart > end)
                record.BookStart = start;
            SaveChanges(MethodBase.GetCurrentMethod());
            return true;
        }
}
}
