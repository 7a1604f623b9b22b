/*
 * Reads the cost centre allocations recorded for one voucher, filtered to the business and year
 * this object was built with, and returns them in serial order as entities carrying the cost
 * centre's name.
 */
using RenneLia.BusinessLayer;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Master.AccountMasterEntities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    /// <summary>
    /// Cost centre allocations written against voucher lines.
    /// </summary>
    public class CostCenterTransactionOperationsBAL : AccMasterBaseClass
    {
        public CostCenterTransactionOperationsBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {

        }

        /// <summary>
        /// The allocations of one voucher in the current business and year, in serial order, with
        /// the cost centre names.
        /// </summary>
        public List<CostCenterTransactionEntity> GetCostCenterTransactions(Guid voucherId, short voucherTypeId)
        {
            // The data context is opened and closed around the query. ToList runs the query before
            // the context is disposed, so the returned list no longer needs the context.
            using (InitDataEntity())
            {
                // The name is read through the CostCenterMaster navigation inside the same query
                // rather than with a separate lookup per row.
                return DataEntity.CostCenterTransactions.Where(w => w.BusinessId == BusinessId && w.YearId == YearId
                                                                   && w.VoucherId == voucherId && w.VoucherTypeId == voucherTypeId)
                    .OrderBy(o => o.SerialNumber)
                    .Select(s => new CostCenterTransactionEntity
                    {
                        Id = s.Id,
                        CostCenterId = s.CostCenterId,
                        BusinessId = s.BusinessId,
                        YearId = s.YearId,
                        VoucherTypeId = s.VoucherTypeId,
                        VoucherId = s.VoucherId,
                        LineItemId = s.LineItemId,
                        ReferenceDated = s.ReferenceDated,
                        ReferenceNumber = s.ReferenceNumber,
                        CostCenterName = s.CostCenterMaster.CostCenterName,
                        SerialNumber = s.SerialNumber,
                        DebitAmount = s.DebitAmount,
                        CreditAmount = s.CreditAmount
                    }).ToList();
            }
        }
    }
}
