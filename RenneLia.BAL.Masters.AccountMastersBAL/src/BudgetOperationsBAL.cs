/*
 * Declares a partial budget operations class whose only constructor passes a supplied data context
 * and the user, business and year ids straight to the base constructor.
 */
using RenneLia.BAL.Master.InventoryMasters;
using RenneLia.BusinessLayer;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Master.AccountMasterEntities;
using System;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class BudgetOperationsBAL : AccMasterBaseClass, ICRUDMasters<BudgetMasterEntity>
    {
        public BudgetOperationsBAL(GistDBAccMasterEntities dataEntity, Guid userId, Guid businessId, Guid yearId) : base(dataEntity, userId, businessId, yearId)
        {

        }
    }
}
