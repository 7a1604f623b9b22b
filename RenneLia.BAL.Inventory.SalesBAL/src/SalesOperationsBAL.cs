/*
 * Registers FastMapper mappings from the sales data entities to voucher and master entities,
 * changes an existing sale's invoice number along with its matching voucher row, and works out the
 * next voucher number for a voucher type. The instance methods each open the data context through
 * InitDataEntity in a using block and work through DataEntity. GetMaxVoucherNumber calls
 * GetMaxSequenceNumber, which opens the context again inside the outer block. MapEntities is
 * static and only registers configuration, so it has to run before any adaptation that relies on
 * these member mappings.
 */
using System;
using System.Linq;
using System.Reflection;

using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistSalesData.SalesEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;

using Account = RenneLia.DAL.GistSalesData.SalesEntities.Account;
using Product = RenneLia.DAL.GistSalesData.SalesEntities.Product;
using PurSalesAccountAddressEntity = RenneLia.Vouchers.InventoryEntities.PurSalesAccountAddressEntity;
using SalesAccountAddress = RenneLia.DAL.GistSalesData.SalesEntities.SalesAccountAddress;
using SalesLineItemEntity = RenneLia.Vouchers.InventoryEntities.SalesLineItemEntity;
using SalesPOSPayment = RenneLia.DAL.GistSalesData.SalesEntities.SalesPOSPayment;
using SalesPOSPaymentEntity = RenneLia.Vouchers.InventoryEntities.SalesPOSPaymentEntity;
using Voucher = RenneLia.DAL.GistSalesData.SalesEntities.Voucher;
using VoucherCustomEntity = RenneLia.Vouchers.AccountEntities.VoucherCustomEntity;
using VoucherLineItem = RenneLia.DAL.GistSalesData.SalesEntities.VoucherLineItem;
using VoucherLineItemCustomEntity = RenneLia.Vouchers.AccountEntities.VoucherLineItemCustomEntity;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : SalesBaseClass
    {
        #region Constructors

        public SalesOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Hands the supplied GistDBSaleEntities context to the base constructor along with the
        /// user, business and year ids.
        /// </summary>
        public SalesOperationsBAL(GistDBSaleEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each NewConfig call sets custom member mappings for one source and destination pair, and
        /// members not listed here are left to the mapper's own matching. Nullable navigation
        /// properties are guarded, so missing related rows map to empty strings, zero or false
        /// instead of throwing.
        /// </summary>
        public static void MapEntities()
        {
            // Flattens the mailing address onto the report row; when there is no mailing address,
            // or no state on it, the fields become empty strings.
            TypeAdapterConfig<Account, AccountListReportEntity>.NewConfig()
                .MapFrom(dst => dst.State, src => src.AccountMailingAddress != null && src.AccountMailingAddress.State != null ? src.AccountMailingAddress.State.StateName : string.Empty)
                .MapFrom(dst => dst.Address1, src => src.AccountMailingAddress != null ? src.AccountMailingAddress.Address1 : string.Empty)
                .MapFrom(dst => dst.Address2, src => src.AccountMailingAddress != null ? src.AccountMailingAddress.Address2 : string.Empty)
                .MapFrom(dst => dst.City, src => src.AccountMailingAddress != null ? src.AccountMailingAddress.City : string.Empty);

            // src.Product is dereferenced without a check, so every batch being mapped needs its
            // Product loaded. Nullable tax and discount percentages fall back to 0M, Unit1
            // supplies the purchase unit name and Unit the sales unit name, and WarrantyYears is 0
            // unless both ProductOption and its WarrantyType exist.
            TypeAdapterConfig<ProductBatch, RenneLia.Master.InventoryMasterEntities.ProductBatchEntity>.NewConfig()
                .MapFrom(dst => dst.ProductName, src => src.Product.ProductName)
                .MapFrom(dst => dst.HSNCode, src => src.Product.HSNCode)
                .MapFrom(dst => dst.SalesTaxPercentage, src => src.Product.SalesTaxPercentage != null ? src.Product.SalesTaxPercentage.Value : 0M)
                .MapFrom(dst => dst.PurchaseTaxPercentage, src => src.Product.PurTaxPercentage != null ? src.Product.PurTaxPercentage.Value : 0M)
                .MapFrom(dst => dst.DiscountPercentage, src => src.Product.DiscountPercentage != null ? src.Product.DiscountPercentage.Value : 0M)
                .MapFrom(dst => dst.PurchaseTaxTypeId, src => src.Product.PurTaxTypeId)
                .MapFrom(dst => dst.SalesTaxTypeId, src => src.Product.SalesTaxTypeId)
                .MapFrom(dst => dst.PurchaseUnitName, src => src.Product.Unit1 != null ? src.Product.Unit1.UnitName : "")
                .MapFrom(dst => dst.SalesUnitName, src => src.Product.Unit != null ? src.Product.Unit.UnitName : "")
                .MapFrom(dst => dst.UnitConversionRate, src => src.Product.UnitConversionRate)
                .MapFrom(dst => dst.QuantityFormat, src => src.Product.ProductOption != null ? src.Product.ProductOption.QuantityFormat : "")
                .MapFrom(dst => dst.WarrantyYears, src => src.Product.ProductOption != null && src.Product.ProductOption.WarrantyType != null ? src.Product.ProductOption.WarrantyType.WarrantyYear : 0)
                .MapFrom(dst => dst.EnableSerialNumber, src => src.Product.ProductOption != null ? src.Product.ProductOption.EnableSerialNumber : false)
                .MapFrom(dst => dst.Alias, src => !string.IsNullOrEmpty(src.Product.Alias) ? src.Product.Alias : "");

            // Copies the date and manual number from the parent Voucher onto each line item, so
            // the Voucher navigation must be present.
            TypeAdapterConfig<VoucherLineItem, VoucherLineItemCustomEntity>.NewConfig()
                .MapFrom(dst => dst.Dated, src => src.Voucher.Dated)
                .MapFrom(dst => dst.ManualNumber, src => src.Voucher.ManualNumber);

            // DealerTypeName tests DealerTypeId rather than the TaxDealerType navigation, so
            // whenever the id is set the related dealer type must be loaded.
            TypeAdapterConfig<SalesAccountAddress, PurSalesAccountAddressEntity>.NewConfig()
                .MapFrom(dst => dst.StateName, src => src.State != null ? src.State.StateName : "")
                .MapFrom(dst => dst.StateCode, src => src.State != null ? src.State.Code : "")
                .MapFrom(dst => dst.ShipStateName, src => src.ShipState != null ? src.ShipState.StateName : "")
                .MapFrom(dst => dst.ShipStateCode, src => src.ShipState != null ? src.ShipState.Code : "")
                .MapFrom(dst => dst.DealerTypeName, src => src.DealerTypeId != null ? src.TaxDealerType.TypeName : "");

            TypeAdapterConfig<SalesLineItem, SalesLineItemEntity>.NewConfig()
                .MapFrom(dst => dst.SUnit, src => src.Unit != null ? src.Unit.UnitName : "");

            TypeAdapterConfig<SalesPOSPayment, SalesPOSPaymentEntity>.NewConfig()
                .MapFrom(dst => dst.AccountName, src => src.Account != null ? src.Account.AccountName : "");

            TypeAdapterConfig<Voucher, VoucherCustomEntity>.NewConfig()
                .MapFrom(dst => dst.SalesManName, src => src.SalesMan != null ? src.SalesMan.PersonName : "")
                .MapFrom(dst => dst.SupplierName, src => src.Account != null ? src.Account.AccountName : "");
        }

        /// <summary>
        /// Returns false when no sale has salesId. Otherwise it writes the number and sequence on
        /// the sale and, when present, on the voucher that shares the sale's id, then commits both
        /// in one save.
        /// </summary>
        public bool UpdateInvoiceNumber(Guid salesId, string invoiceNumber, long sequenceNumber)
        {
            using (InitDataEntity())
            {
                // SingleOrDefault throws if more than one sale carries this id.
                var salesEntity = DataEntity.Sales.Where(w => w.SalesId == salesId).SingleOrDefault();
                if (salesEntity != null)
                {
                    // The voucher is matched on the sale's own id and voucher type; if none is
                    // found, the sale is still updated.
                    var voucherEntity = DataEntity.Vouchers.Where(w => w.VoucherId == salesId && w.VoucherTypeId == salesEntity.VoucherTypeId).FirstOrDefault();
                    if (voucherEntity != null)
                    {
                        voucherEntity.SequenceNumber = sequenceNumber;
                        voucherEntity.VoucherNumber = invoiceNumber;
                    }
                    salesEntity.InvoiceNumber = invoiceNumber;
                    salesEntity.SequenceNumber = sequenceNumber;
                    SaveChanges(MethodBase.GetCurrentMethod());

                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns prefix + sequence + suffix and passes the sequence out separately. When the
        /// voucher type is not found for this business, the result is an empty string, but
        /// maxSequenceNumber is still set.
        /// </summary>
        public string GetMaxVoucherNumber(short voucherTypeId, out long maxSequenceNumber)
        {
            using (InitDataEntity())
            {
                string voucherNumber = string.Empty;
                maxSequenceNumber = this.GetMaxSequenceNumber(voucherTypeId);
                var voucherType = DataEntity.VoucherTypes.Where(w => w.VoucherTypeId == voucherTypeId && w.BusinessId == this.BusinessId).FirstOrDefault();

                // With StartNumber 100: no sales (0) gives 100; a highest existing value of 57
                // gives 100, because the start number wins; 150 gives 151. Without a voucher type,
                // the highest existing number is kept unchanged.
                if (voucherType != null)
                    maxSequenceNumber = maxSequenceNumber == 0 ? voucherType.StartNumber : (voucherType.StartNumber > maxSequenceNumber ? voucherType.StartNumber : maxSequenceNumber + 1);
                // Covers no voucher type with no sales, or a non-positive StartNumber, so
                // numbering never starts below 1.
                if (maxSequenceNumber <= 0)
                    maxSequenceNumber = 1;

                if (voucherType != null)
                    voucherNumber = $"{voucherType.Prefix}{maxSequenceNumber}{voucherType.Sufix}";

                return voucherNumber;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Finds the highest SequenceNumber among sales of this voucher type in the current year
        /// and business, or 0 when there are none. Because the year is part of the filter,
        /// numbering starts again from StartNumber in each new year.
        /// </summary>
        private long GetMaxSequenceNumber(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                // The Any check avoids calling Max on an empty set; the query runs twice when rows
                // exist.
                if (DataEntity.Sales.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == this.YearId && w.BusinessId == this.BusinessId).Any())
                    return DataEntity.Sales.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == this.YearId && w.BusinessId == this.BusinessId).Max(m => m.SequenceNumber);
                else return 0;
            }
        }
        #endregion
    }
}
