/*
 * Reads and writes sale records through the context that InitDataEntity sets up and DataEntity
 * exposes, and scopes queries by the class's YearId or BusinessId. A private helper finds or
 * creates the invoice other-details row for a sale or purchase and copies a DTO into it without
 * saving. The public readers load one sale with its line items and related records, turn an
 * invoice number into a sale id, find a customer's invoice and pass its id to GetSale, and list
 * sales for export. Each method runs inside its own using block around InitDataEntity, and maps
 * entities by hand-written projections or TypeAdapter.Adapt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.CommonEntities;
using RenneLia.DAL.GistSalesData.SalesEntities;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : SalesBaseClass
    {

        #region private functions

        /// <summary>
        /// Finds or creates the InvoiceOtherDetail row matching the DTO and copies the DTO's values
        /// onto it. A row created here gets only a new Id plus the copied fields. This method does
        /// not set its SalesId or PurchaseId, so any link to the sale or purchase has to be set by
        /// the caller. A caller that needs the row stored must also save the change itself.
        /// </summary>
        private InvoiceOtherDetail AddUpdateInvoiceOtherDetails(InvoiceOtherDetailEntity invoiceOtherDetailEntity)
        {
            // Every query and Add call below goes through DataEntity, so this block has to be open
            // before the lookups run. Ending the block disposes what InitDataEntity returned.
            using (InitDataEntity())
            {
                // Declared without a value, because each of the three branches below assigns it.
                // The lookup branches can assign null, which the check after them handles.
                InvoiceOtherDetail invoiceOtherDetail;
                // There are three lookup paths. When neither SalesId nor PurchaseId is set, a new
                // row is always created. When SalesId is set, the lookup is by sale, and SalesId
                // wins when both are set. Otherwise the lookup is by purchase.
                if (invoiceOtherDetailEntity.SalesId == Guid.Empty &&
                    invoiceOtherDetailEntity.PurchaseId == Guid.Empty)
                {
                    // The key is generated here with Guid.NewGuid, not by the database, so the row
                    // has a usable Id as soon as it is added.
                    invoiceOtherDetail = new InvoiceOtherDetail() {Id = Guid.NewGuid()};
                    // Add only marks the row as added in this context. No insert reaches the
                    // database until that context saves.
                    DataEntity.InvoiceOtherDetails.Add(invoiceOtherDetail);
                }
                else if (invoiceOtherDetailEntity.SalesId != Guid.Empty)
                {
                    // If several stored rows carry the same SalesId, only the first one the query
                    // returns is updated and the others are left as they were. For example, with
                    // two rows for sale X, just one of them gets the new values.
                    invoiceOtherDetail =
                        DataEntity.InvoiceOtherDetails.Where(
                            w => w.SalesId == invoiceOtherDetailEntity.SalesId).FirstOrDefault();
                }
                else
                {
                    // Reached only when SalesId is empty and PurchaseId is not. As with the sales
                    // lookup, only the first match is used when several rows share the PurchaseId.
                    invoiceOtherDetail =
                        DataEntity.InvoiceOtherDetails.Where(
                            w => w.PurchaseId == invoiceOtherDetailEntity.PurchaseId).FirstOrDefault
                            ();
                }

                // A lookup by sale or purchase id can find no row. In that case a new row is added
                // instead, so the method never returns null.
                if (invoiceOtherDetail == null)
                {
                    // Example: a DTO with SalesId X, where no row for X exists, gets null from the
                    // lookup above. It ends up here with a fresh Id and the copied fields, and no
                    // SalesId is set on it.
                    invoiceOtherDetail = new InvoiceOtherDetail() { Id = Guid.NewGuid() };
                    // The fallback row is added to the same context as any row found by the
                    // lookup, so the caller handles found and new rows the same way.
                    DataEntity.InvoiceOtherDetails.Add(invoiceOtherDetail);
                }



                // Every field is copied over from the entity, including nulls, so an existing row
                // is fully overwritten and not merged. The SalesId and PurchaseId keys are not
                // copied here.
                invoiceOtherDetail.AgainstForm = invoiceOtherDetailEntity.AgainstForm;
                invoiceOtherDetail.Amount = invoiceOtherDetailEntity.Amount;
                invoiceOtherDetail.Certificate = invoiceOtherDetailEntity.Certificate;
                invoiceOtherDetail.FormNumber = invoiceOtherDetailEntity.FormNumber;
                invoiceOtherDetail.IssueTime = invoiceOtherDetailEntity.IssueTime;
                invoiceOtherDetail.LRDate = invoiceOtherDetailEntity.LRDate;
                invoiceOtherDetail.LRNumber = invoiceOtherDetailEntity.LRNumber;
                invoiceOtherDetail.OrderDate = invoiceOtherDetailEntity.OrderDate;
                invoiceOtherDetail.OrderNumber = invoiceOtherDetailEntity.OrderNumber;
                invoiceOtherDetail.Remark = invoiceOtherDetailEntity.Remark;
                invoiceOtherDetail.RGNumber = invoiceOtherDetailEntity.RGNumber;
                invoiceOtherDetail.Station = invoiceOtherDetailEntity.Station;
                invoiceOtherDetail.TimeRemoval = invoiceOtherDetailEntity.TimeRemoval;
                invoiceOtherDetail.Transport = invoiceOtherDetailEntity.Transport;
                invoiceOtherDetail.VehicleNumber = invoiceOtherDetailEntity.VehicleNumber;
                // DeliveryNote through Destination follow the same overwrite rule as the fields
                // above. A new field on the DTO reaches the stored row only if it is also copied
                // in this list.
                invoiceOtherDetail.DeliveryNote = invoiceOtherDetailEntity.DeliveryNote;
                invoiceOtherDetail.ModePayment = invoiceOtherDetailEntity.ModePayment;
                invoiceOtherDetail.SupplierRefNumber = invoiceOtherDetailEntity.SupplierRefNumber;
                invoiceOtherDetail.OtherReferences = invoiceOtherDetailEntity.OtherReferences;
                invoiceOtherDetail.DispatchDocument = invoiceOtherDetailEntity.DispatchDocument;
                invoiceOtherDetail.DispatchDate = invoiceOtherDetailEntity.DispatchDate;
                invoiceOtherDetail.Destination = invoiceOtherDetailEntity.Destination;
                // Nothing is saved in this method. The returned row is tracked by the context that
                // InitDataEntity opened, and it is returned after that using block is disposed.
                return invoiceOtherDetail;
            }
        }

        #endregion

        /// <summary>
        /// Loads one sale, scoped to the current YearId. A sale id that belongs to a different year
        /// returns null, the same as an id that is unknown.
        /// </summary>
        public SaleEntity GetSale(Guid salesId)
        {
            // Everything that reads from the sale, including the navigation properties after the
            // projection, has to run before this block ends.
            using (InitDataEntity())
            {
                // The query is materialized first. The projection below and the navigation reads
                // after it run in memory, which relies on lazy loading while the context is still
                // open.
                var sales =
                    DataEntity.Sales
                        .Where(w => w.YearId == YearId && w.SalesId == salesId)
                        .ToList();

                // At most one row is expected, because SalesId identifies the sale. The list check
                // guards the zero-row case, which falls through to return null.
                if (sales != null && sales.Count > 0)
                {
                    // The tracked row is kept separately, because its navigation collections and
                    // references are read after the header projection.
                    var sale = sales.FirstOrDefault();
                    // This Select runs over the in-memory list, not as SQL, so its null checks run
                    // as ordinary C#. A missing SalesAccountAddress gives a null address DTO. A
                    // missing dealer type, state or ship state gives empty strings for those names
                    // rather than an exception. PurSalesId is filled from the address row's own
                    // SalesId. The list holds at most the one matched row, so FirstOrDefault here
                    // returns the DTO built from it.
                    var salesEntity = sales
                        .Select(s => new SaleEntity()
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
                            RefNumber = s.RefNumber,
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
                            DueDate = s.DueDate,

                            SalesAccountAddress = s.SalesAccountAddress == null
                                ? null
                                : new PurSalesAccountAddressEntity
                                {
                                    Address1 = s.SalesAccountAddress.Address1,
                                    Address2 = s.SalesAccountAddress.Address2,
                                    CashName = s.SalesAccountAddress.CashName,
                                    City = s.SalesAccountAddress.City,
                                    CSTNumber = s.SalesAccountAddress.CSTNumber,
                                    DealerTypeId = s.SalesAccountAddress.DealerTypeId,
                                    DealerTypeName =
                                        s.SalesAccountAddress.TaxDealerType != null
                                            ? s.SalesAccountAddress.TaxDealerType.TypeName
                                            : "",
                                    License1 = s.SalesAccountAddress.License1,
                                    License2 = s.SalesAccountAddress.License2,
                                    LstVatNumber = s.SalesAccountAddress.LstVatNumber,
                                    PanITNumber = s.SalesAccountAddress.PanITNumber,
                                    Phone1 = s.SalesAccountAddress.Phone1,
                                    Phone2 = s.SalesAccountAddress.Phone2,
                                    PinCode = s.SalesAccountAddress.PinCode,
                                    PurSalesId = s.SalesAccountAddress.SalesId,
                                    SeperateShipAddress = s.SalesAccountAddress.SeperateShipAddress,
                                    ShipAddress1 = s.SalesAccountAddress.ShipAddress1,
                                    ShipAddress2 = s.SalesAccountAddress.ShipAddress2,
                                    ShipCity = s.SalesAccountAddress.ShipCity,
                                    ShipDisplayName = s.SalesAccountAddress.ShipDisplayName,
                                    ShipGSTIN = s.SalesAccountAddress.ShipGSTIN,
                                    ShipPAN = s.SalesAccountAddress.ShipPAN,
                                    ShipPhone1 = s.SalesAccountAddress.ShipPhone1,
                                    ShipPhone2 = s.SalesAccountAddress.ShipPhone2,
                                    ShipPinCode = s.SalesAccountAddress.ShipPinCode,
                                    ShipStateId = s.SalesAccountAddress.ShipStateId,
                                    ShipStateCode =
                                        s.SalesAccountAddress.ShipState != null ? s.SalesAccountAddress.ShipState.Code : "",
                                    ShipStateName =
                                        s.SalesAccountAddress.ShipState != null
                                            ? s.SalesAccountAddress.ShipState.StateName
                                            : "",
                                    StateCode =
                                        s.SalesAccountAddress.State != null ? s.SalesAccountAddress.State.Code : "",
                                    StateName =
                                        s.SalesAccountAddress.State != null ? s.SalesAccountAddress.State.StateName : "",
                                    StateId = s.SalesAccountAddress.StateId
                                },
                        })
                        .FirstOrDefault();
                    // When SalesLineItems is null, the DTO's SalesLineItems keeps whatever
                    // SaleEntity starts with. In each item's ProductBatch DTO, BulkPurchaseRate
                    // and BulkSalesRate come from the line item, while PurchaseRate, SalesRate,
                    // MRP and PTR come from the batch. Nullable product percentages become 0 when
                    // absent: a product with no SalesTaxPercentage reports 0. WarrantyYears is 0
                    // without a WarrantyType, and unit names are empty strings without a unit.
                    // SalesSchemeLineItem is passed to the adapter without a null check. The
                    // serials are copied into a List before they are adapted.
                    if (sale.SalesLineItems != null)
                    {
                        // Line items are ordered by SerialNumber before returning, so callers get
                        // them in entry order and not in database order. Each item reads through
                        // ProductBatch, Product and ProductOption without null checks, so a line
                        // item whose batch, product or option is missing will throw here. Color
                        // and size are the exceptions: they are guarded, and ColorId/SizeId are
                        // read with .Value only when the matching master row is present.
                        salesEntity.SalesLineItems = sale.SalesLineItems.Select(s => new SalesLineItemEntity()
                        {
                            AdditionalDescription = s.AdditionalDescription,
                            BatchId = s.BatchId,
                            BatchNumber = s.ProductBatch.BatchNumber,
                            BulkPurchaseRate = s.BulkPurchaseRate,
                            ProductId = s.ProductBatch.ProductId,
                            PTR = s.PTR,
                            PurchaseRate = s.PurchaseRate,
                            Quantity = s.Quantity,
                            Rack = s.Rack,
                            SalesId = s.SalesId,
                            SalesManId = s.SalesManId,
                            SalesRate = s.SalesRate,
                            BulkQuantity = s.BulkQuantity,
                            BulkSalesRate = s.BulkSalesRate,
                            BulkUnitId = s.BulkUnitId,
                            ChallanItemId = s.ChallanItemId,
                            ChargePerQty = s.ChargePerQty,
                            ChargePerQtyAmount = s.ChargePerQtyAmount,
                            Deal = s.Deal,
                            DealQuantity = s.DealQuantity,
                            Discount1 = s.Discount1,
                            Discount1Amount = s.Discount1Amount,
                            Discount2 = s.Discount2,
                            Discount2Amount = s.Discount2Amount,
                            DiscountAccountId = s.DiscountAccountId,
                            ExciseAmount = s.ExciseAmount,
                            ExciseCess1Amount = s.ExciseCess1Amount,
                            ExciseCess1Per = s.ExciseCess1Per,
                            ExciseCess2Amount = s.ExciseCess2Amount,
                            ExciseCess2Per = s.ExciseCess2Per,
                            ExcisePer = s.ExcisePer,
                            ExcisePurLineItemId = s.ExcisePurLineItemId,
                            FixChargeAmount = s.FixChargeAmount,
                            GodownId = s.GodownId,
                            Id = s.Id,
                            LineItemAmount = s.LineItemAmount,
                            TaxableValue = s.TaxableValue,
                            MRP = s.MRP,
                            ProductAccountId = s.ProductAccountId,
                            SerialNumber = s.SerialNumber,
                            Tax = s.Tax,
                            Tax2 = s.Tax2,
                            Tax2AccountId = s.Tax2AccountId,
                            Tax2Amount = s.Tax2Amount,
                            Tax3 = s.Tax3,
                            Tax3AccountId = s.Tax3AccountId,
                            Tax3Amount = s.Tax3Amount,
                            TaxAccountId = s.TaxAccountId,
                            TaxAmount = s.TaxAmount,
                            UnitId = s.UnitId,
                            SUnit = s.Unit != null ? s.Unit.UnitName : "",
                            UpdatedOn = s.UpdatedOn,
                            ProductBatch = new ProductBatchEntity
                            {
                                Alias = s.ProductBatch.Product.Alias,
                                BarCode = s.ProductBatch.BarCode,
                                BatchId = s.BatchId,
                                BatchNumber = s.ProductBatch.BatchNumber,
                                BulkPurchaseRate = s.BulkPurchaseRate,
                                BulkSalesRate = s.BulkSalesRate,
                                BusinessId = s.ProductBatch.Product.BusinessId,
                                ColorId = s.ProductBatch.ColorId,
                                DiscountPercentage = s.ProductBatch.Product.DiscountPercentage != null ? s.ProductBatch.Product.DiscountPercentage.Value : 0,
                                EnableSerialNumber = s.ProductBatch.Product.ProductOption.EnableSerialNumber,
                                ExpDate = s.ProductBatch.ExpDate,
                                HSNCode = s.ProductBatch.Product.HSNCode,
                                IsActive = s.ProductBatch.Product.IsActive,
                                MfgDate = s.ProductBatch.MfgDate,
                                MRP = s.ProductBatch.MRP,
                                ProductId = s.ProductBatch.ProductId,
                                ProductName = s.ProductBatch.Product.ProductName,
                                PTR = s.ProductBatch.PTR,
                                PurchaseRate = s.ProductBatch.PurchaseRate,
                                PurchaseTaxPercentage =
                                    s.ProductBatch.Product.PurTaxPercentage != null
                                        ? s.ProductBatch.Product.PurTaxPercentage.Value
                                        : 0,
                                PurchaseTaxTypeId = s.ProductBatch.Product.PurTaxTypeId,
                                PurchaseUnitName =
                                    s.ProductBatch.Product.Unit1 != null ? s.ProductBatch.Product.Unit1.UnitName : "",
                                QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat,
                                SalesRate = s.ProductBatch.SalesRate,
                                SalesRateB = s.ProductBatch.SalesRateB,
                                SalesRateC = s.ProductBatch.SalesRateC,
                                SalesTaxPercentage =
                                    s.ProductBatch.Product.SalesTaxPercentage != null
                                        ? s.ProductBatch.Product.SalesTaxPercentage.Value
                                        : 0,
                                SalesTaxTypeId = s.ProductBatch.Product.SalesTaxTypeId,
                                SalesUnitName = s.ProductBatch.Product.Unit != null ? s.ProductBatch.Product.Unit.UnitName : "",
                                SizeId = s.ProductBatch.SizeId,
                                UnitConversionRate = s.ProductBatch.Product.UnitConversionRate,
                                WarrantyYears =
                                    s.ProductBatch.Product.ProductOption.WarrantyType == null
                                        ? 0
                                        : s.ProductBatch.Product.ProductOption.WarrantyType.WarrantyYear,
                                ColorMaster = s.ProductBatch.ColorMaster == null ? null : new ColorMasterEntity
                                {
                                    ColorId = s.ProductBatch.ColorId.Value,
                                    ColorName = s.ProductBatch.ColorMaster.ColorName
                                },
                                SizeMaster = s.ProductBatch.SizeMaster == null ? null : new SizeMasterEntity
                                {
                                    SizeId = s.ProductBatch.SizeId.Value,
                                    SizeName = s.ProductBatch.SizeMaster.SizeName
                                }

                            },


                            SalesSchemeLineItem = TypeAdapter.Adapt<SalesSchemeLineItem, SalesSchemeAdditionalInfo>(s.SalesSchemeLineItem),

                            ProductBatchSerials = s.ProductBatchSerials != null ? TypeAdapter.Adapt<List<ProductBatchSerial>,
                        List<ProductBatchSerialEntity>
                        >(s.ProductBatchSerials.ToList()) : null

                        })
                            .OrderBy(o => o.SerialNumber)
                            .ToList();
                    }

                    // Account and VoucherType are adapted without a null check, unlike the
                    // optional references below.
                    salesEntity.Account = TypeAdapter.Adapt<Account, AccountEntity>(sale.Account);
                    salesEntity.VoucherType = TypeAdapter.Adapt<VoucherType, CommonEntities.VoucherTypeEntity>(sale.VoucherType);
                    // Account1 and Account2 are separate navigation properties of the sale, mapped
                    // with the same Account adapter. Each stays null in the DTO when the sale has
                    // no such account.
                    salesEntity.Account1 = sale.Account1 == null ? null : TypeAdapter.Adapt<Account, AccountEntity>(sale.Account1);
                    salesEntity.Account2 = sale.Account2 == null ? null : TypeAdapter.Adapt<Account, AccountEntity>(sale.Account2);
                    // Counter follows the same rule: null when the sale has none, otherwise an
                    // adapted CounterEntity.
                    salesEntity.Counter = sale.Counter == null ? null : TypeAdapter.Adapt<Counter, CounterEntity>(sale.Counter);
                    // EWayBillDetails, SalesPOSPayments and TaxAdvanceAdjustments are set to null
                    // when the collection is empty, not to an empty collection. Callers must
                    // therefore check for null before iterating.
                    salesEntity.EWayBillDetails = sale.EWayBillDetails != null && sale.EWayBillDetails.Count > 0
                        ? TypeAdapter.Adapt<ICollection<EWayBillDetail>, ICollection<EWaybillDetailEntity>>(sale.EWayBillDetails)
                        : null;
                    // Only the first InvoiceOtherDetail row is mapped, and any further rows are
                    // ignored. If the collection exists but has no rows, FirstOrDefault gives null
                    // and that null is passed to the adapter.
                    salesEntity.InvoiceOtherDetails = sale.InvoiceOtherDetails == null
                        ? null
                        : TypeAdapter.Adapt
                            <InvoiceOtherDetail, InvoiceOtherDetailEntity>(sale.InvoiceOtherDetails.FirstOrDefault());
                    // SalesMan and SalesMode are optional in the same way. A missing reference
                    // leaves the DTO member null, and the adapter is not called for it.
                    salesEntity.SalesMan = sale.SalesMan == null ? null : TypeAdapter.Adapt<SalesMan, SalesManEntity>(sale.SalesMan);
                    salesEntity.SalesMode = sale.SalesMode == null ? null : TypeAdapter.Adapt<SalesMode, SalesModeEntity>(sale.SalesMode);
                    salesEntity.SalesPOSPayments = sale.SalesPOSPayments != null && sale.SalesPOSPayments.Count > 0
                        ? TypeAdapter.Adapt<ICollection<SalesPOSPayment>, ICollection<SalesPOSPaymentEntity>>(sale.SalesPOSPayments)
                        : null;
                    // Example: a sale with no advance adjustments gets null here. A sale with two
                    // gets an adapted collection of two AdvanceAdjustmentEntity items. The same
                    // count rule applies to POS payments and e-way bill details above.
                    salesEntity.TaxAdvanceAdjustments = sale.TaxAdvanceAdjustments != null &&
                                                        sale.TaxAdvanceAdjustments.Count > 0
                        ? TypeAdapter.Adapt<ICollection<TaxAdvanceAdjustment>,
                            ICollection<AdvanceAdjustmentEntity>>(sale.TaxAdvanceAdjustments)
                        : null;

                    // Every part of the DTO is filled while the context is still open, so its
                    // navigation reads all happen before the using block ends.
                    return salesEntity;
                }
                // Reached when the query matched no row, meaning the id is unknown or belongs to
                // another year.
                return null;
            }
        }

        /// <summary>
        /// Returns Guid.Empty when no sale in the current year has this invoice number. If several
        /// sales share the number, the first one the database returns is used.
        /// </summary>
        public Guid GetSaleByInvoiceNumber(string invoiceNumber)
        {
            // The single query below runs inside this block, and only the id leaves it.
            using (InitDataEntity())
            {
                // The invoice number is matched exactly and only within the current YearId. It is
                // not filtered by customer or business.
                var sale = DataEntity.Sales.Where(w => w.InvoiceNumber == invoiceNumber && w.YearId == YearId).FirstOrDefault();
                // Only the SalesId is taken from the loaded row. A caller that needs the full sale
                // calls GetSale with the returned id.
                if (sale != null)
                {
                    return sale.SalesId;
                }
                // Guid.Empty is the not-found value, so callers compare against Guid.Empty and not
                // null. Example: an invoice number that exists only in another year also returns
                // Guid.Empty.
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Narrows the invoice-number lookup to one customer and then reloads the full sale through
        /// GetSale. Returns null when no sale matches.
        /// </summary>
        public SaleEntity GetSaleByBuyerInvoiceNumber(Guid customerId, string invoiceNumber)
        {
            // This context only resolves the id. The full sale is loaded by GetSale in a context
            // of its own.
            using (InitDataEntity())
            {
                // Customer, invoice number and year must all match. When two of this customer's
                // sales in the year share the number, the first row the database returns is used.
                var sale =
                    DataEntity.Sales.Where(
                        w => w.CustomerId == customerId && w.InvoiceNumber == invoiceNumber && w.YearId == YearId).
                        FirstOrDefault();
                // GetSale applies the YearId filter again and builds the complete DTO, including
                // line items, so the row loaded here is used only for its SalesId.
                if (sale != null)
                {
                    // GetSale opens its own data context while this one is still in scope.
                    return GetSale(sale.SalesId);
                }
                // Null here means no sale for this customer and invoice number in the current
                // year. GetSale can also return null, which the caller receives unchanged.
                return null;
            }
        }

        /// <summary>
        /// Lists the current business's sales, newest invoice date first. Sales with the same date
        /// are ordered by SequenceNumber, highest first. The header fields and the account name are
        /// included; line items are not.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetAllSalesForExport()
        {
            // Unlike the other readers here, this one filters by BusinessId and not by YearId, so
            // it returns the business's sales from every year. Because the projection is
            // translated to SQL, s.Account.AccountName becomes part of the query rather than a
            // dereference in memory. Example: two sales on the same invoice date with
            // SequenceNumber 7 and 12 come out as 12, then 7.
            using (InitDataEntity())
            {
                // The Where and OrderBy run on the projected SaleEntity members, and EF translates
                // them into the single SQL query. The list is materialized inside the using block,
                // so the returned collection does not depend on the context.
                return
                    new ReadOnlyCollection<SaleEntity>(
                        DataEntity.Sales.Select(s => new SaleEntity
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
                        })
                            .Where(w => w.BusinessId == BusinessId)
                            .OrderByDescending(o => o.InvoiceDate)
                            .ThenByDescending(t => t.SequenceNumber)
                            .ToList());
            }
        }
    }
}
