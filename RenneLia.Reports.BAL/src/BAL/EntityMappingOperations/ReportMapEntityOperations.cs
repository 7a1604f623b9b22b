/*
 * Registers FastMapper rules that turn account master objects into report entities, filling name
 * and address fields from related objects, with an empty string wherever the checked related
 * object is null. MapEntities must run before these types are mapped for the rules to apply.
 */
using FastMapper;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.BAL.EntityMappingOperations
{
    public class ReportMapEntityOperations
    {
        #region MapReportEntities
        /// <summary>
        /// Mapping Entity
        /// </summary>
        public static void MapEntities()
        {
            // A group without an AccountGroup1 gets an empty ParentGroupName.
            TypeAdapterConfig<AccountGroup, AccountGroupEntity>.NewConfig().
                MapFrom(dst => dst.ParentGroupName, src => src.AccountGroup1 != null ? src.AccountGroup1.GroupName : string.Empty);
            // State needs both the mailing address and its State to be present, while the address
            // lines and City check only the address.
            TypeAdapterConfig<Account, AccountListReportEntity>.NewConfig().
                MapFrom(dst => dst.GroupName, src => src.AccountGroup != null ? src.AccountGroup.GroupName : string.Empty).
            MapFrom(dst => dst.State, src => src.AccountMailingAddress != null && src.AccountMailingAddress.State != null ? src.AccountMailingAddress.State.StateName : string.Empty).
            MapFrom(dst => dst.Address1, src => src.AccountMailingAddress != null ? src.AccountMailingAddress.Address1 : string.Empty).
            MapFrom(dst => dst.Address2, src => src.AccountMailingAddress != null ? src.AccountMailingAddress.Address2 : string.Empty).
            MapFrom(dst => dst.City, src => src.AccountMailingAddress != null ? src.AccountMailingAddress.City : string.Empty);
			
			// CostCategoryName is read directly from CostCategory.CategoryName.
			TypeAdapterConfig<CostCenterMaster, CostCenterMasterEntity>.NewConfig().
                MapFrom(dst => dst.CostCategoryName, src => src.CostCategory.CategoryName);
        }
        #endregion
    }
}
