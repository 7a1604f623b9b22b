/*
 * Registers FastMapper rules that turn data-layer records into business entities by flattening
 * linked records, such as parent groups, products, batches, vouchers, states and dealer types,
 * into plain name, date and id fields. One static method sets up every source–destination pair
 * through the library's static per-pair configuration, so the rules live in the library rather
 * than in this class. Missing links mostly become empty strings, and missing batch dates become
 * DateTime.MinValue.
 */
using System;
using FastMapper;
using System.Linq.Expressions;
using RenneLia.DAL.GistData;

//---inventory masters---
using RenneLia.Master.InventoryMasterEntities;
//---account masters---
using RenneLia.Master.AccountMasterEntities;
//---vouchers---
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;


namespace RenneLia.BAL.EntityMappingOperations
{
    public static class MapEntityOperations
    {
        /// <summary>
        /// Each NewConfig call starts the rules for one source–destination pair, and the MapFrom
        /// calls chained onto it pick the source value for each named destination member.
        /// </summary>
        public static void MapEntities()
        {
            #region Group Masters
            #region "Account Group"
            // Groups nest through the self-link AccountGroup1, so a top-level group with no parent
            // gets an empty ParentGroupName rather than a null.
            TypeAdapterConfig<AccountGroup, AccountGroupEntity>.NewConfig()
                .MapFrom(dst => dst.ParentGroupName, src => src.AccountGroup1 != null ? src.AccountGroup1.GroupName : string.Empty);
            #endregion
            #region "Product Group"
            // Same rule as account groups: a product group whose ProductGroup1 link is null maps
            // to an empty ParentGroupName.
            TypeAdapterConfig<ProductGroup, ProductGroupEntity>.NewConfig()
                .MapFrom(dst => dst.ParentGroupName, src => src.ProductGroup1 != null ? src.ProductGroup1.GroupName : string.Empty);
            #endregion
            #endregion
            #region "Product Batch"
            // ProductName and Alias are read from the linked Product. An Alias that is null or ""
            // becomes "", and QuantityFormat becomes "" when the product has no ProductOption.
            TypeAdapterConfig<ProductBatch, ProductBatchEntity>.NewConfig().MapFrom(dst => dst.ProductName, src => src.Product.ProductName)
                .MapFrom(dst => dst.QuantityFormat, src => src.Product.ProductOption != null ? src.Product.ProductOption.QuantityFormat : "")
                .MapFrom(dst => dst.Alias, src => !string.IsNullOrEmpty(src.Product.Alias) ? src.Product.Alias : "");
            #endregion
            #region "Cost Center Master"
            // CostCategoryName is copied from the linked CostCategory's CategoryName, with no
            // fallback for a missing category.
            TypeAdapterConfig<CostCenterMaster, CostCenterMasterEntity>.NewConfig().MapFrom(dst => dst.CostCategoryName, src => src.CostCategory.CategoryName);
            #endregion
            #region "Product Batch Opening"
            // Unset batch dates become DateTime.MinValue rather than null. ColorName and SizeName
            // fall back to "" when no colour or size is linked, and QuantityFormat falls back to ""
            // when no product option is set, as in the ProductBatch mapping.
            TypeAdapterConfig<ProductBatchOpening, ProductBatchOpeningEntity>.NewConfig()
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
                .MapFrom(dst => dst.QuantityFormat, src => src.ProductBatch.Product.ProductOption != null ? src.ProductBatch.Product.ProductOption.QuantityFormat : "");
            #endregion
            #region "Vouchers"
            // Each line item takes Dated and ManualNumber from its parent Voucher, so a lone line
            // row still shows the voucher's date and number.
            TypeAdapterConfig<VoucherLineItem, VoucherLineItemCustomEntity>.NewConfig()
                .MapFrom(dst => dst.Dated, src => src.Voucher.Dated)
                .MapFrom(dst => dst.ManualNumber, src => src.Voucher.ManualNumber);
            #endregion
            #region "Accts. Sales and Purchase Addresses"
            // StateName is "" when no State is linked. DealerTypeName is chosen by testing
            // DealerTypeId rather than the TaxDealerType link itself.
            TypeAdapterConfig<SalesAccountAddress, PurSalesAccountAddressEntity>.NewConfig()
                .MapFrom(dst => dst.StateName, src => src.State != null ? src.State.StateName : "")
                .MapFrom(dst => dst.DealerTypeName, src => src.DealerTypeId != null ? src.TaxDealerType.TypeName : "");
            // Purchase addresses use the same rules as sales addresses and map to the same entity
            // type, so both kinds come out in one shape.
            TypeAdapterConfig<PurchaseAccountAddress, PurSalesAccountAddressEntity>.NewConfig()
                .MapFrom(dst => dst.StateName, src => src.State != null ? src.State.StateName : "")
                .MapFrom(dst => dst.DealerTypeName, src => src.DealerTypeId != null ? src.TaxDealerType.TypeName : "");
            #endregion
        }
    }
}
