/*
 * Turns a list of sale records into saved sales vouchers for the business, year and user fixed at
 * construction. Import walks the list in order and skips records that already have an id, are
 * cancelled or lack a voucher type. For each remaining record, SaveVoucher builds the lines
 * through GetLineItem, adds the charges and totals, and passes the result to the sales BAL.
 * Buyers, charge accounts, batches and tax ledgers missing from the books are looked up through
 * the import data context and created on first use. The per-run dictionaries keep what was
 * resolved, so each name or SKU is handled once. Tax posting reads global settings that Import
 * loads before its loop, so SaveVoucher and its helpers depend on Import having run that step
 * first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.Enums;
using RenneLia.ExternalRecordImportEntity;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.BAL.Vouchers.ImportBAL
{
    /// <summary>
    /// Imports marketplace invoices as sales vouchers of the business, year and user given to the
    /// constructor. Lookups read the import model; buyers, products and charge accounts missing from
    /// the books are created through the master BALs, and each invoice is saved through
    /// SalesOperationsBAL the way the sales screen saves one.
    /// </summary>
    public class ImportSalesOperations : ImportBaseClass, IImportInventory<SaleImportEntity>
    {
        #region Fields

        /// <summary>
        /// Names and batch numbers resolved during one Import, so a buyer or SKU met on several
        /// invoices is created once.
        /// </summary>
        private Dictionary<string, Guid> parties;
        /// <summary>
        /// Charge (expense) account name to account id, filled by GetAccountId. Like the other two
        /// caches, it is replaced with an empty dictionary at the start of every Import call.
        /// </summary>
        private Dictionary<string, Guid> accounts;
        /// <summary>
        /// SKU or batch number to batch id, filled by GetBatchId. A blank SKU is stored under "-",
        /// so all lines without a SKU share one batch.
        /// </summary>
        private Dictionary<string, Guid> batches;

        #endregion

        #region Constructor

        /// <summary>
        /// All three ids go to the base class, and every BAL this class creates is built from the
        /// same three ids.
        /// </summary>
        public ImportSalesOperations(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        #endregion

        #region Events & Properties

        /// <summary>
        /// Raised after each voucher; sender is the number of vouchers handled so far (a boxed int).
        /// </summary>
        public event EventHandler<EventArgs> SaveAccountEvent;

        /// <summary>
        /// Set from another thread to stop Import before the next voucher.
        /// </summary>
        public Boolean Cancelled { get; set; }

        #endregion

        #region Masters

        /// <summary>
        /// Returns only the voucher types of the Sales kind. It is virtual so a subclass can supply
        /// a different list.
        /// </summary>
        public virtual ReadOnlyCollection<VoucherTypeEntity> GetVoucherTypes()
        {
            return new SystemOperationsBAL(UserId, BusinessId, YearId).GetVoucherTypes(VoucherTypeEnum.Sales);
        }

        /// <summary>
        /// Godowns of this business and year, as listed by the godown BAL.
        /// </summary>
        public ReadOnlyCollection<GodownEntity> GetGodowns()
        {
            return new GodownOperationsBAL(UserId, BusinessId, YearId).List();
        }

        /// <summary>
        /// Product groups as listed by the product group BAL.
        /// </summary>
        public ReadOnlyCollection<ProductGroupEntity> GetProductGroups()
        {
            return new ProductGroupOperationsBAL(UserId, BusinessId, YearId).List();
        }

        #endregion

        #region Lookups

        /// <summary>
        /// Maps each given invoice number to the id of a sale already saved under that number in
        /// this business. Numbers with no saved sale are simply absent from the result.
        /// </summary>
        public virtual Dictionary<string, Guid> CheckExistingVoucherIds(List<string> voucherNumbers)
        {
            // Null or empty numbers and repeats are dropped, so the Contains test in the query
            // only carries real values; a null list gives an empty filter and an empty result.
            List<string> numbers = Distinct(voucherNumbers);
            // InitDataEntity opens the data context that DataEntity refers to; the using block
            // disposes it when the query has run.
            using (InitDataEntity())
            {
                // ToList ends the database query, so the tuples are built in memory. When two
                // sales share an invoice number, ToDictionary keeps the first row returned.
                return ToDictionary(DataEntity.Sales.Where(w => w.BusinessId == BusinessId && numbers.Contains(w.InvoiceNumber))
                                    .Select(s => new { Key = s.InvoiceNumber, Id = s.SalesId }).ToList().Select(s => Tuple.Create(s.Key, s.Id)));
            }
        }

        /// <summary>
        /// Matches accounts of every type by exact name within this business; the result maps name
        /// to account id.
        /// </summary>
        public Dictionary<string, Guid> CheckExistingAccountIds(List<string> accountNames)
        {
            List<string> names = Distinct(accountNames);
            using (InitDataEntity())
            {
                return ToDictionary(DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && names.Contains(w.AccountName))
                                    .Select(s => new { Key = s.AccountName, Id = s.AccountId }).ToList().Select(s => Tuple.Create(s.Key, s.Id)));
            }
        }

        /// <summary>
        /// Only buyer (debtor) accounts count as parties.
        /// </summary>
        public Dictionary<string, Guid> CheckExistingPartyIds(List<string> accountNames)
        {
            List<string> names = Distinct(accountNames);
            // The enum is converted to short once and held in a local, so the query compares
            // AccountTypeId with a plain value.
            short debtor = (short)AccountTypeEnum.Debtor;
            using (InitDataEntity())
            {
                // An account of the same name but another type is not returned, so GetCustomerId
                // goes on to create a new debtor for that name.
                return ToDictionary(DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.AccountTypeId == debtor && names.Contains(w.AccountName))
                                    .Select(s => new { Key = s.AccountName, Id = s.AccountId }).ToList().Select(s => Tuple.Create(s.Key, s.Id)));
            }
        }

        /// <summary>
        /// Maps SKUs to the batch of that number among the business's products.
        /// </summary>
        public Dictionary<string, Guid> CheckExistingProductBatchIds(List<string> productCodes)
        {
            // Blank codes and repeats are removed before the query, as in the other lookups.
            List<string> codes = Distinct(productCodes);
            using (InitDataEntity())
            {
                // Batches are matched by BatchNumber, and the business is checked through each
                // batch's product.
                return ToDictionary(DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && codes.Contains(w.BatchNumber))
                                    .Select(s => new { Key = s.BatchNumber, Id = s.BatchId }).ToList().Select(s => Tuple.Create(s.Key, s.Id)));
            }
        }

        #endregion

        #region Import

        /// <summary>
        /// Saves each invoice that is not yet in the books and not cancelled, one voucher at a time;
        /// a failing invoice is reported in its result and the rest go on.
        /// </summary>
        public List<VoucherImportResultEntity> Import(List<SaleImportEntity> entity)
        {
            var results = new List<VoucherImportResultEntity>();
            // A null list returns an empty result without touching settings or caches.
            if (entity == null)
            {
                return results;
            }
            // The marketplace program runs without the main program's log-in and settings load, so
            // the voucher BALs get an unrestricted user and this business's tax settings.
            if (GlobalVariables.UserPermissions == null)
            {
                // Set only when null, so permissions already loaded by a host program are kept.
                GlobalVariables.UserPermissions = new Dictionary<int, bool>();
            }
            // This must run before the loop: SeperateGSTAccounts and the IGST, CGST and SGST
            // account ids read in GetLineItem and SaveVoucher come from these settings.
            LoadBusinessTaxSettings();
            // New caches on every call mean names and SKUs resolved in an earlier run are looked
            // up in the database again rather than trusted from memory.
            parties = new Dictionary<string, Guid>();
            accounts = new Dictionary<string, Guid>();
            batches = new Dictionary<string, Guid>();

            // Counts every handled record, including skipped and failed ones, so the number sent
            // with the event always equals results.Count.
            int count = 0;
            foreach (SaleImportEntity sale in entity)
            {
                // Checked before each record only; a voucher already being saved is finished, and
                // the results list then holds only the records handled before the stop.
                if (Cancelled)
                {
                    break;
                }
                var result = new VoucherImportResultEntity { VoucherNumber = sale.InvoiceNumber };
                try
                {
                    // A non-empty SalesId marks a sale already in the books. Its id is echoed back
                    // and IsImported stays false.
                    if (sale.SalesId.HasValue && sale.SalesId.Value != Guid.Empty)
                    {
                        result.VoucherId = sale.SalesId;
                        result.Message = "Already imported";
                    }
                    else if (sale.IsCancelled)
                    {
                        result.Message = "Cancelled invoice, not imported";
                    }
                    else if (sale.VoucherTypeId == 0)
                    {
                        // A VoucherTypeId of 0 means no voucher type was set for the record; the
                        // message shows the record's own transaction type text.
                        result.Message = "Undefined transaction type " + sale.TransactionType;
                    }
                    else
                    {
                        // IsImported and the message are set only after SaveVoucher returns, so an
                        // exception leaves IsImported false.
                        result.VoucherId = SaveVoucher(sale);
                        result.IsImported = true;
                        result.Message = "Imported";
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is kept. Buyers, accounts, products or batches created
                    // before the failure stay in the books and in the caches, so later records
                    // reuse them.
                    result.Message = ex.Message;
                }
                results.Add(result);
                count++;
                if (SaveAccountEvent != null)
                {
                    // The handler runs on the importing thread before the next record starts, with
                    // the running count boxed as sender.
                    SaveAccountEvent(count, EventArgs.Empty);
                }
            }
            return results;
        }

        /// <summary>
        /// Builds the sales voucher as the sales screen does and saves it; returns its id.
        /// </summary>
        protected virtual Guid SaveVoucher(SaleImportEntity sale)
        {
            // The buyer is resolved before any line, so a missing buyer is created even when a
            // later step of this voucher fails.
            Guid customerId = GetCustomerId(sale);
            // Keyed by tax account id, holding the total tax posted to that account; GetLineItem
            // adds to it for every line.
            var taxBreakup = new Dictionary<Guid, decimal>();
            var lineItems = new List<SalesLineItemEntity>();
            decimal net = 0, lineTax = 0;
            // A null product list gives a voucher with no lines, and net and lineTax stay 0.
            foreach (SaleImportLineItemEntity item in sale.Products ?? new List<SaleImportLineItemEntity>())
            {
                SalesLineItemEntity lineItem = GetLineItem(sale, item, taxBreakup, VoucherTypeEnum.Sales);
                lineItems.Add(lineItem);
                // For example, a line of amount 118 with tax 18 has a taxable value of 100, so net
                // grows by 100 and lineTax by 18.
                net += lineItem.TaxableValue;
                lineTax += lineItem.TaxAmount ?? 0;
            }

            var expenses = new List<PurchaseSalesExpenceEntity>();
            decimal expensesTotal = 0, expensesIGST = 0, expensesCGST = 0, expensesSGST = 0;
            // Pre-incremented in the loop, so the first charge gets serial number 1.
            short serialNumber = 0;
            foreach (SaleImportExpencesEntity expense in sale.Expenses ?? new List<SaleImportExpencesEntity>())
            {
                serialNumber++;
                var expenseEntity = new PurchaseSalesExpenceEntity
                {
                    AccountId = expense.AccountId ?? GetAccountId(expense.ExpenseName),
                    AccountName = expense.ExpenseName,
                    Amount = expense.ExpenseAmount,
                    IsTaxable = expense.IsTaxable,
                    TaxPercentage = expense.TaxPercentage,
                    TaxAmount = expense.TaxAmount,
                    VoucherTypeId = sale.VoucherTypeId,
                    SerialNumber = serialNumber,
                    FormulaType = sale.FormulaType
                };
                // Only taxable charges with non-zero tax add to the GST totals; other charges add
                // their amount alone.
                if (expense.IsTaxable && expense.TaxAmount != 0)
                {
                    if (SeperateGSTAccounts())
                    {
                        if (sale.IsInterStateSales)
                        {
                            expenseEntity.IGSTAccountId = SettingVariables.Business.BusinessTax.IGSTAccountId;
                            expensesIGST += expense.TaxAmount;
                        }
                        else
                        {
                            expenseEntity.CGSTAccountId = SettingVariables.Business.BusinessTax.CGSTAccountId;
                            expenseEntity.SGSTAccountId = SettingVariables.Business.BusinessTax.SGSTAccountId;
                            // The charge tax is split evenly: tax of 18 gives 9 to CGST and 9 to
                            // SGST. Decimal division keeps any half paisa, so 0.05 splits into
                            // 0.025 each, with no rounding here.
                            expensesCGST += expense.TaxAmount / 2;
                            expensesSGST += expense.TaxAmount / 2;
                        }
                    }
                    else
                    {
                        // Without separate GST accounts the whole charge tax goes to the sales tax
                        // account of its rate.
                        expenseEntity.IGSTAccountId = GetTaxAccountId(expense.TaxPercentage, sale.VoucherTypeId, VoucherTypeEnum.Sales);
                        // The tax is added to the IGST total even though it is posted to the
                        // rate's account, because the voucher's charge tax totals are held in
                        // these three fields.
                        expensesIGST += expense.TaxAmount;
                    }
                }
                // The charge amount is added without its tax; the tax is added to the grand total
                // separately through the three GST totals.
                expensesTotal += expense.ExpenseAmount;
                expenses.Add(expenseEntity);
            }

            // Example: one line of 118 (net 100, tax 18) and one taxable charge of 50 with tax 9
            // inside a state. totalTaxAmount is 18 + 4.5 + 4.5 = 27, and grandTotal is 100 + 18 +
            // 50 + 4.5 + 4.5 = 177.
            var saveEntity = new SalesSaveEntity()
            {
                salesId = Guid.Empty,
                voucherTypeId = sale.VoucherTypeId,
                invoiceDate = sale.InvoiceDate,
                invoiceNumber = sale.InvoiceNumber,
                customerId = customerId,
                additionalDescription = sale.AdditionalDescription,
                salesAccountId = GetSalesAccountId(),
                lineItemTotal = net,
                totalTaxAmount = lineTax + expensesIGST + expensesCGST + expensesSGST,
                grandTotal = net + lineTax + expensesTotal + expensesIGST + expensesCGST + expensesSGST,
                narration = sale.Narration,
                billEstimateType = 0,
                salesExpenceList = expenses,
                expensesTotal = expensesTotal,
                expensesIGSTTotal = expensesIGST,
                expensesCGSTTotal = expensesCGST,
                expensesSGSTTotal = expensesSGST,
                lstSalesLineitem = lineItems,
                taxBreakup = taxBreakup,
                salesAccountAddressEntity = GetAddress(sale),
                salesFormula = sale.FormulaType,
                isIntrastateSales = sale.IsInterStateSales,
                refNumber = sale.OrderNumber,
                advanceAdjustmentListEntities = new List<AdvanceAdjustmentEntity>()
            };
            // A salesId of Guid.Empty makes this a new sale, and the id returned by AddUpdateSales
            // becomes the result's VoucherId.
            return new SalesOperationsBAL(UserId, BusinessId, YearId).AddUpdateSales(saveEntity);
        }

        #endregion

        #region Voucher parts

        /// <summary>
        /// One voucher line from a report line: amounts are taken as positive, the taxable value is
        /// the amount less its tax, and the tax goes to the breakup as the sales screen books it.
        /// </summary>
        protected SalesLineItemEntity GetLineItem(SaleImportEntity sale, SaleImportLineItemEntity item, Dictionary<Guid, decimal> taxBreakup, VoucherTypeEnum parentVoucherType)
        {
            // A batch id already on the report line is used as is; otherwise GetBatchId resolves
            // or creates one and writes it back onto the line.
            Guid batchId = item.BatchId ?? GetBatchId(item);
            // Report values may carry a sign, so quantity, amount and tax are made positive: a
            // quantity of -2 is booked as 2.
            decimal quantity = Math.Abs(item.SoldQuantity);
            decimal amount = Math.Abs(item.Amount);
            decimal taxAmount = Math.Abs(item.TaxAmount);
            // The batch must exist in the import data. If it does not, the next property read
            // throws, and Import reports that record's failure.
            var batch = GetProductBatch(batchId);
            var lineItem = new SalesLineItemEntity
            {
                BatchId = batchId,
                ProductId = batch.ProductId,
                UnitId = batch.Product.SalesUnitId,
                PurchaseRate = batch.PurchaseRate,
                GodownId = item.GodownId == Guid.Empty ? (Guid?)null : item.GodownId,
                AdditionalDescription = item.Description,
                Quantity = quantity,
                SalesRate = Math.Abs(item.SalesRate),
                Tax = item.TaxPercentage,
                TaxAmount = taxAmount,
                LineItemAmount = amount,
                TaxableValue = amount - taxAmount,
                BatchNumber = item.BatchNumberOrSKUId
            };
            // Lines with no tax add nothing to the breakup and leave TaxAccountId unset.
            if (taxAmount != 0)
            {
                if (SeperateGSTAccounts())
                {
                    if (sale.IsInterStateSales)
                    {
                        // The account ids come from LoadBusinessTaxSettings; if the setting is
                        // null, reading Value throws and the record fails.
                        AddTax(taxBreakup, SettingVariables.Business.BusinessTax.IGSTAccountId.Value, taxAmount);
                    }
                    else
                    {
                        // Same even split as for charges: a line tax of 18 adds 9 to the CGST
                        // account and 9 to the SGST account.
                        AddTax(taxBreakup, SettingVariables.Business.BusinessTax.CGSTAccountId.Value, taxAmount / 2);
                        AddTax(taxBreakup, SettingVariables.Business.BusinessTax.SGSTAccountId.Value, taxAmount / 2);
                    }
                }
                else
                {
                    // The tax account is looked up again for every line and is not cached, so the
                    // first line of a new rate may create the account and later lines find it.
                    lineItem.TaxAccountId = GetTaxAccountId(item.TaxPercentage, sale.VoucherTypeId, parentVoucherType);
                    AddTax(taxBreakup, lineItem.TaxAccountId.Value, taxAmount);
                }
            }
            return lineItem;
        }

        protected PurSalesAccountAddressEntity GetAddress(SaleImportEntity sale)
        {
            // Without customer detail the voucher is saved with no address.
            if (sale.CustomerDetail == null)
            {
                return null;
            }
            string stateName = sale.CustomerDetail.StateName;
            int? stateId = null;
            if (!string.IsNullOrEmpty(stateName))
            {
                using (InitDataEntity())
                {
                    // The state is matched by exact name; an unknown or blank name leaves StateId
                    // null.
                    stateId = DataEntity.States.Where(w => w.StateName == stateName).Select(s => (int?)s.StateId).FirstOrDefault();
                }
            }
            return new PurSalesAccountAddressEntity
            {
                CashName = sale.CustomerDetail.CustomerName,
                Address1 = sale.CustomerDetail.Address1,
                City = sale.CustomerDetail.City,
                PinCode = sale.CustomerDetail.PinCode,
                StateId = stateId,
                LstVatNumber = sale.CustomerDetail.GSTIN
            };
        }

        /// <summary>
        /// The buyer's account, created as a sundry debtor when no party of that name exists.
        /// </summary>
        protected Guid GetCustomerId(SaleImportEntity sale)
        {
            // A null detail is replaced by an empty one, so its name is blank and the default
            // buyer name below is used.
            SaleImportCustomerEntity customer = sale.CustomerDetail ?? new SaleImportCustomerEntity();
            if (customer.CustomerId.HasValue && customer.CustomerId.Value != Guid.Empty)
            {
                return customer.CustomerId.Value;
            }
            // Every record without a buyer name posts to one shared buyer account under this fixed
            // name.
            string name = string.IsNullOrEmpty(customer.CustomerName) ? "Retail Buyer - Ecomm Buyer" : customer.CustomerName;
            if (!parties.ContainsKey(name))
            {
                // Only debtor accounts count here, and the cache is filled on the first lookup, so
                // later records with the same name cost no query.
                Dictionary<string, Guid> existing = CheckExistingPartyIds(new List<string> { name });
                if (existing.ContainsKey(name))
                {
                    parties.Add(name, existing[name]);
                }
                else
                {
                    // A new buyer is placed in the business's Sundry Debtors group; without that
                    // group the record fails.
                    var group = new AccountGroupOperationsBAL(UserId, BusinessId, YearId).GetAccountGroupBySystemDefinedId(AccountGroupSystemIdEnum.SundryDebtors);
                    if (group == null)
                    {
                        throw new Exception("The business has no Sundry Debtors group.");
                    }
                    // The new debtor is opened as of the invoice date, with the address, city, PIN
                    // code and GSTIN taken from the customer detail.
                    parties.Add(name, new AccountOperationsBAL(UserId, BusinessId, YearId).AddDebtorsCreditors(group.GroupId, name, string.Empty,
                        (short)AccountTypeEnum.Debtor, (short)DivisionStatusTypeEnum.Active, null, 0, sale.InvoiceDate, AmountTypeEnum.Dr, 0, AmountTypeEnum.Dr,
                        customer.Address1, string.Empty, customer.City, null, null, string.Empty, string.Empty, string.Empty,
                        customer.PinCode, string.Empty, string.Empty, false, 0, 0, 0, true,
                        string.Empty, false, string.Empty, string.Empty, string.Empty,
                        false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                        string.Empty, customer.GSTIN, null, false, string.Empty, string.Empty, true));
                }
            }
            // The id is written back onto the customer detail. When the record had no detail, this
            // write goes only to the temporary entity made above.
            customer.CustomerId = parties[name];
            return parties[name];
        }

        /// <summary>
        /// A charge account of that name, created under Sales Accounts when missing.
        /// </summary>
        private Guid GetAccountId(string accountName)
        {
            // A null name makes the dictionary throw ArgumentNullException, so a charge with
            // neither an account id nor a name fails its record.
            if (!accounts.ContainsKey(accountName))
            {
                Dictionary<string, Guid> existing = CheckExistingAccountIds(new List<string> { accountName });
                if (existing.ContainsKey(accountName))
                {
                    accounts.Add(accountName, existing[accountName]);
                }
                else
                {
                    // Charge accounts are created in the Sales Accounts group, with today's date
                    // as the opening date.
                    var group = new AccountGroupOperationsBAL(UserId, BusinessId, YearId).GetAccountGroupBySystemDefinedId(AccountGroupSystemIdEnum.SalesAccounts);
                    if (group == null)
                    {
                        throw new Exception("The business has no Sales Accounts group.");
                    }
                    accounts.Add(accountName, new AccountOperationsBAL(UserId, BusinessId, YearId).AddOtherAccounts(group.GroupId, accountName, string.Empty,
                        (short)AccountTypeEnum.Other, (short)DivisionStatusTypeEnum.Active, null, null, null, null,
                        0, DateTime.Now.Date, AmountTypeEnum.Cr, 0, AmountTypeEnum.Cr, true, false,
                        ReverseChargeTypeEnum.Not_Applicable, ITCEligibilityEnum.None, string.Empty, ProductTaxTypeEnum.Taxable));
                }
            }
            // Returns the cached id, whether it was found or just created.
            return accounts[accountName];
        }

        /// <summary>
        /// The batch numbered by the SKU; a product named by the report is created (or found by
        /// name) and given that batch when no such batch exists.
        /// </summary>
        private Guid GetBatchId(SaleImportLineItemEntity item)
        {
            // A missing SKU is stored under "-", so such lines share one batch and one product
            // named "-" unless the line gives a product name.
            string sku = string.IsNullOrEmpty(item.BatchNumberOrSKUId) ? "-" : item.BatchNumberOrSKUId;
            if (!batches.ContainsKey(sku))
            {
                // Any batch of this business with that number is used, whatever product it belongs
                // to.
                Dictionary<string, Guid> existing = CheckExistingProductBatchIds(new List<string> { sku });
                if (existing.ContainsKey(sku))
                {
                    batches.Add(sku, existing[sku]);
                }
                else
                {
                    var productsBal = new ProductOperationsBAL(UserId, BusinessId, YearId);
                    // The product name falls back to the SKU when the report gives none.
                    string productName = string.IsNullOrEmpty(item.ProductName) ? sku : item.ProductName;
                    decimal rate = Math.Abs(item.SalesRate);
                    // Products are matched by exact name; when several match, the first in the
                    // returned list is used.
                    var product = productsBal.GetProductNameEqual(productName);
                    Guid productId;
                    ProductBatchEntity defaultBatch = null;
                    if (product == null || product.Count == 0)
                    {
                        // Zero opening quantity and amount: the batch is recorded without stock.
                        var batchOpening = new List<ProductBatchOpeningEntity>();
                        // The opening row records the SKU as a batch of the new product in the
                        // line's godown and at the line's rate.
                        batchOpening.Add(new ProductBatchOpeningEntity()
                        {
                            BatchNumber = sku,
                            ExpDate = DateTime.Now.Date,
                            MfgDate = DateTime.Now.Date,
                            IsActive = true,
                            GodownId = item.GodownId,
                            SalesRate = rate,
                            YearId = YearId,
                            BusinessId = BusinessId,
                            OpeningDate = DateTime.Now,
                            OpeningQuantity = 0,
                            BarCode = string.Empty,
                            IsEstimate = false,
                            Amount = 0
                        });
                        // The opening voucher carries all totals as 0, in line with the zero-stock
                        // batch.
                        var openingEntity = new ProductOpeningEntity()
                        {
                            BusinessId = BusinessId,
                            YearId = YearId,
                            VoucherTypeId = (short)VoucherTypeEnum.OpeningStock,
                            GrandTotal = 0,
                            IsEstimate = false,
                            LineItemTotal = 0,
                            BatchOpening = batchOpening
                        };
                        // The new product takes the line's product group, description, tax rate
                        // and HSN code, and uses the opening entity built above.
                        productId = productsBal.AddUpdateProduct(Guid.Empty, productName, string.Empty, null, null, null, null, item.ProductGroupId, item.Description, string.Empty,
                            0, 0, true, true, null, null, null, 0, item.TaxPercentage, item.TaxPercentage, 0, true, false, false, false, false, 1,
                            (short)ProductTaxTypeEnum.Taxable, (short)TaxTypeEnum.TaxInclusive, (short)0, true, true, 0, null, 0, 0, 0, item.HSNCode, false,
                            (short)ProductRateMethodEnum.Product_Master, openingEntity, DateTime.Now.Date, null);
                    }
                    else
                    {
                        // The first product matching the name is the one used.
                        productId = product[0].ProductId;
                        // A known product sells from its default batch, whose stock and rates it already has.
                        defaultBatch = productsBal.GetProductDefaultBatch(productId);
                    }
                    // A new product has no default batch here, so a batch numbered by the SKU is
                    // added with the line's rate in every rate field. A known product maps the SKU
                    // to its default batch, or gets a new batch when it has none.
                    batches.Add(sku, defaultBatch?.BatchId ?? productsBal.AddUpdateBatch(productId, null, sku, null, null, null, null, 0, rate, 0, rate, rate, rate, rate, 0, string.Empty, true, true));
                }
            }
            // Written back onto the report line, so GetLineItem and later uses of this line skip
            // the lookup.
            item.BatchId = batches[sku];
            return batches[sku];
        }

        /// <summary>
        /// The batch with its product, whose purchase rate and sales unit the line carries as the sales screen's lines do.
        /// </summary>
        private RenneLia.DAL.ImportData.ImportEntities.ProductBatch GetProductBatch(Guid batchId)
        {
            // Include loads the product along with the batch before the context is disposed, so
            // the caller can still read batch.Product.
            using (InitDataEntity())
            {
                // Returns null when no batch has that id.
                return DataEntity.ProductBatches.Include("Product").Where(w => w.BatchId == batchId).FirstOrDefault();
            }
        }

        /// <summary>
        /// The tax account of the rate for the voucher type, else for its parent type.
        /// </summary>
        protected Guid GetTaxAccountId(decimal taxPercentage, short voucherTypeId, VoucherTypeEnum parentVoucherType)
        {
            var accountOperations = new AccountOperationsBAL(UserId, BusinessId, YearId);
            // Tries the voucher type's own id first, read as a VoucherTypeEnum, then the parent
            // type; a new account is created only when both lookups return Guid.Empty.
            Guid accountId = accountOperations.IsSalesTaxAccountExist(taxPercentage, (VoucherTypeEnum)voucherTypeId);
            if (accountId == Guid.Empty)
            {
                accountId = accountOperations.IsSalesTaxAccountExist(taxPercentage, parentVoucherType);
            }
            if (accountId == Guid.Empty)
            {
                accountId = AddTaxAccount(taxPercentage, voucherTypeId);
            }
            return accountId;
        }

        /// <summary>
        /// Creates the missing tax ledger of the rate, as the sales screen does on confirmation: under
        /// Duties &amp; Taxes, in the lowest sales tax class of the voucher type's tax type.
        /// </summary>
        private Guid AddTaxAccount(decimal taxPercentage, short voucherTypeId)
        {
            var systemOperations = new SystemOperationsBAL(UserId, BusinessId, YearId);
            VoucherTypeEntity voucherType = systemOperations.GetVoucherType(voucherTypeId);
            DutyTaxClassEntity taxClass = null;
            if (voucherType != null && voucherType.TaxTypeId.HasValue)
            {
                // Of the sales tax classes for the voucher type's tax type, the one with the
                // lowest ClassId is used.
                taxClass = systemOperations.GetDutyTaxClassesForSales(voucherType.TaxTypeId.Value).OrderBy(o => o.ClassId).FirstOrDefault();
            }
            var taxGroup = new AccountGroupOperationsBAL(UserId, BusinessId, YearId).GetAccountGroupBySystemDefinedId(AccountGroupSystemIdEnum.DutiesAndTaxes);
            // Without a tax type, a tax class or the Duties & Taxes group, the record fails with a
            // message naming the rate.
            if (taxClass == null || taxGroup == null)
            {
                throw new Exception(string.Format("No sales tax account for {0}%.", taxPercentage));
            }
            // The ledger name shows the rate with up to two decimals: 18 gives "Tax 18%", 12.5
            // gives "Tax 12.5%", and 5.00 gives "Tax 5%".
            return new AccountOperationsBAL(UserId, BusinessId, YearId).AddOtherAccounts(taxGroup.GroupId, string.Format("Tax {0}%", taxPercentage.ToString("0.##")), string.Empty,
                (short)AccountTypeEnum.Other, (short)DivisionStatusTypeEnum.Active, null, taxClass.TaxTypeId, taxClass.ClassId, taxPercentage,
                0, DateTime.Now.Date, AmountTypeEnum.Dr, 0, AmountTypeEnum.Dr, true, false,
                ReverseChargeTypeEnum.Not_Applicable, ITCEligibilityEnum.None, string.Empty, ProductTaxTypeEnum.Taxable);
        }

        /// <summary>
        /// Resolution order: the loaded sales setting, then the business's stored sales
        /// configuration, then the first account the BAL returns from GetSalesAccounts.
        /// </summary>
        private Guid GetSalesAccountId()
        {
            if (SettingVariables.Sales.DefaultSalesAccountId != Guid.Empty)
            {
                return SettingVariables.Sales.DefaultSalesAccountId;
            }
            // The business's sales settings, which the main program loads into SettingVariables.
            var configuration = new RenneLia.BAL.BusinessBAL.ConfigManagerOperationsBAL(UserId, BusinessId, YearId).GetSalesConfiguration();
            // An empty configured id counts as unset, and the search moves on to the next source.
            if (configuration != null && configuration.DefaultSalesAccountId != Guid.Empty)
            {
                return configuration.DefaultSalesAccountId;
            }
            var account = new AccountOperationsBAL(UserId, BusinessId, YearId).GetSalesAccounts().FirstOrDefault();
            if (account == null)
            {
                // With no account anywhere, every voucher fails with this message.
                throw new Exception("The business has no sales account.");
            }
            return account.AccountId;
        }

        /// <summary>
        /// Adds to the account's running total: two lines with tax 18 on the same IGST account
        /// leave 36.
        /// </summary>
        protected static void AddTax(Dictionary<Guid, decimal> taxBreakup, Guid accountId, decimal amount)
        {
            if (!taxBreakup.ContainsKey(accountId))
                taxBreakup.Add(accountId, amount);
            else
                taxBreakup[accountId] += amount;
        }

        protected static bool SeperateGSTAccounts()
        {
            // Separate GST accounts are used only when the business is on GST and its setting
            // turns them on; otherwise tax posts to the ledger of each rate.
            return SettingVariables.Business.BusinessTaxType == BusinessTaxTypeEnum.GST && SettingVariables.Business.BusinessTax.SeperateGSTAccounts;
        }

        /// <summary>
        /// Loads the business's tax regime and GST accounts into the settings the voucher BALs read,
        /// unless the settings already belong to this business.
        /// </summary>
        private void LoadBusinessTaxSettings()
        {
            // Only BusinessId is compared, so settings already held for this business are kept as
            // they are, even if they differ from the stored business.
            if (SettingVariables.Business.BusinessId == BusinessId)
            {
                return;
            }
            BusinessConfigurationEntity business = new RenneLia.BAL.BusinessConfigBAL.BusinessOperationsBAL().GetBusiness(BusinessId);
            if (business == null)
            {
                // An unknown business leaves the settings unchanged, and the tax posting falls
                // back to whatever they already hold.
                return;
            }
            // Only the business id, tax regime and the three GST account ids are set; other
            // settings, such as the sales ones, are not touched here.
            SettingVariables.Business.BusinessId = business.BusinessId;
            SettingVariables.Business.BusinessTaxType = (BusinessTaxTypeEnum)business.BusinessTaxType;
            SettingVariables.Business.BusinessTax.SeperateGSTAccounts = business.SeperateGSTAccounts;
            SettingVariables.Business.BusinessTax.IGSTAccountId = business.IGSTAccountId;
            SettingVariables.Business.BusinessTax.CGSTAccountId = business.CGSTAccountId;
            SettingVariables.Business.BusinessTax.SGSTAccountId = business.SGSTAccountId;
        }

        private static List<string> Distinct(List<string> values)
        {
            // A null list becomes an empty one; null and empty strings and repeats are removed,
            // keeping first-seen order.
            return values == null ? new List<string>() : values.Where(w => !string.IsNullOrEmpty(w)).Distinct().ToList();
        }

        private static Dictionary<string, Guid> ToDictionary(IEnumerable<Tuple<string, Guid>> rows)
        {
            // The dictionary uses the default string comparer, so keys are compared
            // case-sensitively.
            var dictionary = new Dictionary<string, Guid>();
            foreach (Tuple<string, Guid> row in rows)
            {
                // On a repeated key the first row wins and later rows are ignored, so no
                // duplicate-key exception is thrown.
                if (!dictionary.ContainsKey(row.Item1))
                {
                    dictionary.Add(row.Item1, row.Item2);
                }
            }
            return dictionary;
        }

        #endregion
    }
}
