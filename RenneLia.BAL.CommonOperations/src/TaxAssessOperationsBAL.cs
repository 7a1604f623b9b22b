/*
 * Creates or updates the tax assessable value row for one voucher transaction, setting its
 * assessable value, tax account and tax amount, then saves it. The constructors forward the user,
 * business and year ids, plus an optional data context, to the base class.
 */
using System;
using System.Linq;
using RenneLia.DAL;
using System.Reflection;using RenneLia.BusinessLayer;using RenneLia.DAL.GistData;
using RenneLia.CommonEntities;

namespace RenneLia.BAL.CommonOperations
{
    public class TaxAssessOperationsBAL : BaseClass
    {
        #region Constructors
        public TaxAssessOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }
        public TaxAssessOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }
        #endregion


        /// <summary>
        /// This function adds tax assessable value and and addition of tax value in sales/purchase/journal
        /// </summary>
        public void AddUpdateTaxAssessValue(bool addNewRecord, Guid voucherId, Guid transactionId, decimal assessableValue,
                      Guid taxAccountId, decimal taxValue)
        {
            VoucherTaxAssessableValue vta;
            // With addNewRecord true the lookup is skipped, so a new row is added even if one
            // already exists for this voucher and transaction; otherwise the first match is
            // reused.
            if (addNewRecord || (vta = DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == voucherId && w.TransactionId == transactionId).FirstOrDefault()) == null)
            {
                vta = new VoucherTaxAssessableValue();
                vta.VoucherId = voucherId;
                vta.Id = Guid.NewGuid();
                DataEntity.VoucherTaxAssessableValues.Add(vta);
            }
            // Set after the branch so new and reused rows get the same values.
            vta.AssessableValue = assessableValue;
            vta.TaxAccountId = taxAccountId;
            vta.TaxValue = taxValue;
            vta.TransactionId = transactionId;
            SaveChanges(MethodBase.GetCurrentMethod());
        }
    }
}
