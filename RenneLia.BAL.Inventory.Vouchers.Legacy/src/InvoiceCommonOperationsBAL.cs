/*
 * Creates or finds the InvoiceOtherDetail row for a sales or purchase invoice and copies the
 * caller's field values onto it. The work happens on the DataEntity context passed in, and nothing
 * here calls SaveChanges, so the added or changed row stays pending until that context is saved
 * elsewhere.
 */
using System;
using System.Linq;
using System.Data.Entity;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistData;
using FastMapper;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.BAL.CommonOperations;


namespace RenneLia.BAL.Inventory.Vouchers
{
    public class InvoiceCommonOperationsBAL : BaseClass
    {

        /// <summary>
        /// Passes the given context and the user, business and year ids to BaseClass, so this class
        /// works inside the caller's context.
        /// </summary>
        public InvoiceCommonOperationsBAL(GistEntities dataEntity,Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity,userId,businessId,yearId)
        {
            
        }

        public InvoiceOtherDetail AddUpdateInvoiceOtherDetails(InvoiceOtherDetailEntity invoiceOtherDetailEntity)
        {
            InvoiceOtherDetail invoiceOtherDetail;

            // When neither SalesId nor PurchaseId is set, a new row with a fresh Id is staged for
            // insert; otherwise the existing row is looked up.
            if (invoiceOtherDetailEntity.SalesId == Guid.Empty && invoiceOtherDetailEntity.PurchaseId == Guid.Empty)
            {
                invoiceOtherDetail = new InvoiceOtherDetail() { Id = Guid.NewGuid() };

                DataEntity.InvoiceOtherDetails.Add(invoiceOtherDetail);
            }
            else
            {
                // SalesId wins when both ids are set; PurchaseId is used only when SalesId is
                // empty.
                if (invoiceOtherDetailEntity.SalesId != Guid.Empty)
                {
                    invoiceOtherDetail = DataEntity.InvoiceOtherDetails.Where(w => w.SalesId == invoiceOtherDetailEntity.SalesId).FirstOrDefault();
                }
                else
                {
                    invoiceOtherDetail = DataEntity.InvoiceOtherDetails.Where(w => w.PurchaseId == invoiceOtherDetailEntity.PurchaseId).FirstOrDefault();
                }

            }

            // The same field copy runs for new and found rows, so an update overwrites every
            // listed field with the caller's values.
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

            return invoiceOtherDetail;

        }

    }
}
