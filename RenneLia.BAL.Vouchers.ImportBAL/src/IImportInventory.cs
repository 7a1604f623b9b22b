/*
 * Declares the contract for importing inventory vouchers from records of type T. Getters return
 * voucher types, godowns and product groups, check methods map strings to Guids, and Import takes
 * a list of T and returns VoucherImportResultEntity items.
 */
using System;
using System.Collections.Generic;
using RenneLia.CommonEntities;
using RenneLia.BusinessEntities;
using RenneLia.Master.InventoryMasterEntities;
using System.Collections.ObjectModel;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.ExternalRecordImportEntity;

namespace RenneLia.BAL.Vouchers.ImportBAL
{
    internal interface IImportInventory<T>
    {
        /// <summary>
        /// Business, year and user Guids are settable context for implementations.
        /// </summary>
        Guid BusinessId { set; get; }
        Guid YearId { set; get; }
        Guid UserId { set; get; }
        Boolean Cancelled { get; set; }
        ReadOnlyCollection<VoucherTypeEntity> GetVoucherTypes();
        ReadOnlyCollection<GodownEntity> GetGodowns();
        ReadOnlyCollection<ProductGroupEntity> GetProductGroups();
        /// <summary>
        /// Each check method takes a list of strings and returns a string-to-Guid dictionary.
        /// </summary>
        Dictionary<string, Guid> CheckExistingVoucherIds(List<string> voucherNumbers);
        Dictionary<string, Guid> CheckExistingAccountIds(List<string> accountNames);
        Dictionary<string, Guid> CheckExistingPartyIds(List<string> accountNames);
        Dictionary<string, Guid> CheckExistingProductBatchIds(List<string> productCodes);
        List<VoucherImportResultEntity> Import(List<T> entity);
    }
}
