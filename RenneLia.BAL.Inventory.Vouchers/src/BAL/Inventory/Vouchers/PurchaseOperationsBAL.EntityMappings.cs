/*
 * Registers FastMapper conversion rules that turn data-layer voucher and master records into the
 * business entities used by purchase operations. One static method builds every rule. The rules
 * only take effect for mappings made after it runs, so it must be called before any of these type
 * pairs is mapped. Each rule flattens related records into plain fields, and many missing links
 * become empty strings, zeros or DateTime.MinValue.
 */
using FastMapper;
using RenneLia.BAL.VouchersDataContract;
using RenneLia.BusinessLayer;
using RenneLia.CommonEntities;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Data.Entity;

namespace RenneLia.BAL.Inventory.Vouchers
{
    public partial class PurchaseOperationsBAL : VoucherBaseClass
    {
        /// <summary>
        /// Takes no input and holds no state beyond the configurations it registers. Each NewConfig
        /// call covers one source and destination pair, and each MapFrom computes one destination
        /// member from an expression over the source.
        /// </summary>
        public static void MapEntities()
        {
            // Flattens the parent group link into a name. A group with no AccountGroup1 gets an
            // empty ParentGroupName rather than null.
            TypeAdapterConfig<DAL.VoucherData.VoucherEntities.AccountGroup, AccountGroupEntity>.NewConfig()
                .MapFrom(dst => dst.ParentGroupName, src => src.AccountGroup1 != null ? src.AccountGroup1.GroupName : string.Empty);

            // Each address field falls back to an empty string when the account has no mailing
            // address. State and country names also need their own links to be present.
            TypeAdapterConfig<DAL.VoucherData.VoucherEntities.Account, AccountListReportEntity>.NewConfig()
                .MapFrom(dst => dst.GroupName, src => src.AccountGroup != null ? src.AccountGroup.GroupName : string.Empty)
                .MapFrom(dst => dst.State, src => src.AccountMailingAddress != null && src.AccountMailingAddress.State != null ? src.AccountMailingAddress.State.StateName : string.Empty)
                .MapFrom(dst => dst.Address1, src => src.AccountMailingAddress != null ? src.AccountMailingAddress.Address1 : string.Empty)
                .MapFrom(dst => dst.Address2, src => src.AccountMailingAddress != null ? src.AccountMailingAddress.Address2 : string.Empty)
                .MapFrom(dst => dst.City, src => src.AccountMailingAddress != null ? src.AccountMailingAddress.City : string.Empty)
                .MapFrom(dst => dst.CountryName, src => src.AccountMailingAddress != null && src.AccountMailingAddress.Country != null ? src.AccountMailingAddress.Country.CountryName : string.Empty);

            // Product is read without a null check, so every batch mapped here must have its
            // Product loaded. Nullable tax and discount percentages become 0: a missing
            // PurTaxPercentage gives 0, while a stored 18 gives 18. Unit1 supplies the purchase
            // unit name and Unit supplies the sales unit name. Missing units, options and aliases
            // become empty strings, false or 0.
            TypeAdapterConfig<DAL.VoucherData.VoucherEntities.ProductBatch, ProductBatchEntity>.NewConfig()
                .MapFrom(dst => dst.ProductName, src => src.Product.ProductName)
                .MapFrom(dst => dst.HSNCode, src => src.Product.HSNCode)
                .MapFrom(dst => dst.SalesTaxPercentage, src => src.Product.SalesTaxPercentage != null ? src.Product.SalesTaxPercentage.Value : 0)
                .MapFrom(dst => dst.PurchaseTaxPercentage, src => src.Product.PurTaxPercentage != null ? src.Product.PurTaxPercentage.Value : 0)
                .MapFrom(dst => dst.DiscountPercentage, src => src.Product.DiscountPercentage != null ? src.Product.DiscountPercentage.Value : 0)
                .MapFrom(dst => dst.PurchaseTaxTypeId, src => src.Product.PurTaxTypeId)
                .MapFrom(dst => dst.SalesTaxTypeId, src => src.Product.SalesTaxTypeId)
                .MapFrom(dst => dst.PurchaseUnitName, src => src.Product.Unit1 != null ? src.Product.Unit1.UnitName : "")
                .MapFrom(dst => dst.SalesUnitName, src => src.Product.Unit != null ? src.Product.Unit.UnitName : "")
                .MapFrom(dst => dst.UnitConversionRate, src => src.Product.UnitConversionRate)
                .MapFrom(dst => dst.WarrantyYears, src => src.Product.ProductOption != null && src.Product.ProductOption.WarrantyType != null ? src.Product.ProductOption.WarrantyType.WarrantyYear : 0)
                .MapFrom(dst => dst.QuantityFormat, src => src.Product.ProductOption != null ? src.Product.ProductOption.QuantityFormat : "")
                .MapFrom(dst => dst.EnableSerialNumber, src => src.Product.ProductOption != null ? src.Product.ProductOption.EnableSerialNumber : false)
                .MapFrom(dst => dst.Alias, src => !string.IsNullOrEmpty(src.Product.Alias) ? src.Product.Alias : "");

            // Godown, ProductBatch and the batch's Product.ProductOption are dereferenced
            // directly, so each must be present. Missing manufacturing or expiry dates become
            // DateTime.MinValue. Missing colour or size links give empty names, while the raw ids
            // are still copied.
            TypeAdapterConfig<DAL.VoucherData.VoucherEntities.ProductBatchOpening, ProductBatchOpeningEntity>.NewConfig()
                .MapFrom(dst => dst.GodownName, src => src.Godown.GodownName)
                .MapFrom(dst => dst.ProductId, src => src.ProductBatch.ProductId)
                .MapFrom(dst => dst.MfgDate, src => src.ProductBatch.MfgDate.HasValue ? src.ProductBatch.MfgDate : DateTime.MinValue)
                .MapFrom(dst => dst.ExpDate, src => src.ProductBatch.ExpDate.HasValue ? src.ProductBatch.ExpDate : DateTime.MinValue)
                .MapFrom(dst => dst.BatchNumber, src => src.ProductBatch.BatchNumber)
                .MapFrom(dst => dst.BarCode, src => src.ProductBatch.BarCode)
                .MapFrom(dst => dst.ColorName, src => src.ProductBatch.ColorMaster != null ? src.ProductBatch.ColorMaster.ColorName : "")
                .MapFrom(dst => dst.SizeName, src => src.ProductBatch.SizeMaster != null ? src.ProductBatch.SizeMaster.SizeName : "")
                .MapFrom(dst => dst.SizeId, src => src.ProductBatch.SizeId)
                .MapFrom(dst => dst.ColorId, src => src.ProductBatch.ColorId)
                .MapFrom(dst => dst.QuantityFormat, src => src.ProductBatch.Product.ProductOption.QuantityFormat);

            // Copies the date and manual number from the owning Voucher, which must be loaded for
            // each line.
            TypeAdapterConfig<DAL.VoucherData.VoucherEntities.VoucherLineItem, VoucherLineItemCustomEntity>.NewConfig()
                .MapFrom(dst => dst.Dated, src => src.Voucher.Dated)
                .MapFrom(dst => dst.ManualNumber, src => src.Voucher.ManualNumber);

            // A null DealerTypeId gives an empty DealerTypeName. When it is set, the TaxDealerType
            // link is read directly, so that link must be loaded as well. Billing and shipping
            // state names and codes fall back to empty strings independently.
            TypeAdapterConfig<DAL.VoucherData.VoucherEntities.PurchaseAccountAddress, PurSalesAccountAddressEntity>.NewConfig()
                .MapFrom(dst => dst.StateName, src => src.State != null ? src.State.StateName : "")
                .MapFrom(dst => dst.StateCode, src => src.State != null ? src.State.Code : "")
                .MapFrom(dst => dst.ShipStateName, src => src.ShipState != null ? src.ShipState.StateName : "")
                .MapFrom(dst => dst.ShipStateCode, src => src.ShipState != null ? src.ShipState.Code : "")
                .MapFrom(dst => dst.DealerTypeName, src => src.DealerTypeId != null ? src.TaxDealerType.TypeName : "");

            // Return addresses map into the same PurSalesAccountAddressEntity with the same
            // fallbacks as purchase addresses, so both produce the same field values.
            TypeAdapterConfig<DAL.VoucherData.VoucherEntities.PurchaseReturnAccountAddress, PurSalesAccountAddressEntity>.NewConfig()
                .MapFrom(dst => dst.ShipStateName, src => src.ShipState != null ? src.ShipState.StateName : "")
                .MapFrom(dst => dst.ShipStateCode, src => src.ShipState != null ? src.ShipState.Code : "")
                .MapFrom(dst => dst.StateName, src => src.State != null ? src.State.StateName : "")
                .MapFrom(dst => dst.StateCode, src => src.State != null ? src.State.Code : "")
                .MapFrom(dst => dst.DealerTypeName, src => src.DealerTypeId != null ? src.TaxDealerType.TypeName : "");

            // A sales line with no Unit gets an empty SUnit.
            TypeAdapterConfig<DAL.VoucherData.VoucherEntities.SalesLineItem, SalesLineItemEntity>.NewConfig()
                .MapFrom(dst => dst.SUnit, src => src.Unit != null ? src.Unit.UnitName : "");
        }
    }
}
