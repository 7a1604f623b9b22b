/*
 * Writes one tax assessable value row for a voucher and transaction. It reuses the first row
 * matching both ids, or creates a new row when asked to or when no match exists, then overwrites
 * its values and saves.
 */
using RenneLia.BusinessLayer;
using RenneLia.DAL.VoucherData.VoucherEntities;
using System;
using System.Linq;
using System.Reflection;

namespace RenneLia.BAL.CommonOperations
{
    public class TaxAssessOperationsBAL : VoucherBaseClass
    {
        #region Constructor
        public TaxAssessOperationsBAL(
            Guid userId
            , Guid businessId
            , Guid yearId
            ) : base(userId, businessId, yearId)
        {
        }

        public TaxAssessOperationsBAL(
            GistDBVoucherEntities dataEntity
            , Guid userId
            , Guid businessId
            , Guid yearId)
             : base(dataEntity, userId, businessId, yearId)
        {
        }

        #endregion Constructor

        public void AddUpdateTaxAssessValue(bool addNewRecord,
            Guid voucherId,
            Guid transactionId,
            decimal assessableValue,
            decimal taxValue,
            decimal taxPercentage,
            Guid taxAccountId)
        {
            // The lookup, add and save all happen inside this using block, which disposes what
            // InitDataEntity returns.
            using (InitDataEntity())
            {
                VoucherTaxAssessableValue o;

                // Because of short-circuiting, a true addNewRecord skips the query, so a further
                // row for the same voucher and transaction is added.
                if (addNewRecord ||
                    (o = DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == voucherId &&
                    w.TransactionId == transactionId).FirstOrDefault()) == null)
                {
                    // Only new rows get a fresh Id. TransactionId is set below, so it applies to
                    // both new and found rows.
                    o = new VoucherTaxAssessableValue();
                    o.VoucherId = voucherId;
                    o.Id = Guid.NewGuid();
                    DataEntity.VoucherTaxAssessableValues.Add(o);
                }

                // An existing row's values are replaced, not added to.
                o.AssessableValue = assessableValue;
                o.TaxAccountId = taxAccountId;
                o.TaxValue = taxValue;
                o.TaxPercentage = taxPercentage;
                o.TransactionId = transactionId;

                SaveChanges(MethodBase.GetCurrentMethod());
            }
        }
    }
}
