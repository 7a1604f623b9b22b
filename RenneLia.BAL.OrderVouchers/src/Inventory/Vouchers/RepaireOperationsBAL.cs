/*
 * Records items a buyer brings back for repair, tracks each line until it is marked repaired, and
 * queues email or SMS alerts when items are received and when repairs finish. Each data method
 * wraps its work in a using block over InitDataEntity() and works on the Repaires and
 * RepaireLineItems sets, most of them filtered to the BusinessId and YearId given at construction.
 * AddUpdate and UpdateRepaired commit their changes with one SaveChanges. Only then do they pass
 * the repair id or the touched line ids to the two alert methods. Those methods read templates and
 * alert settings and hand messages to MessageOperations. The remaining methods handle voucher
 * numbering, picking products from the buyer's past sales, and reference, narration and date
 * searches.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using FastMapper;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.BAL.VouchersDataContract;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistOtherData.OtherEntities;
using RenneLia.Alerts.AlertBusinessLayer;

#endregion

namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// Repair voucher operations that rely on DataEntity, InitDataEntity, SaveChanges and the
    /// UserId, BusinessId and YearId members inherited from OtherBaseClass. The class meets both
    /// the voucher CRUD contract and the voucher search contract for RepaireEntity.
    /// </summary>
    public class RepaireOperationsBAL : OtherBaseClass,
        ICRUDVoucher<RepaireEntity, List<RepaireLineItemEntity>>,
        ICRUDVoucherSearch<RepaireEntity>
    {
        #region public Constructor_Repaire

        /// <summary>
        /// Intiallizes with current sesssion
        /// </summary>
        /// <param name="userId">Client Id</param> 
        public RepaireOperationsBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId) { }

        /// <summary>
        /// Overload that passes an existing GistDBOtherEntities instance to the base class along
        /// with the session ids, instead of the ids alone.
        /// </summary>
        public RepaireOperationsBAL(GistDBOtherEntities dataEntity, Guid userId, Guid businessId, Guid yearId) : base(dataEntity, userId, businessId, yearId) { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lists every line item not yet marked repaired whose parent repair belongs to the current
        /// business and year, one row per line item. A repair with three open lines yields three
        /// rows that share ReferenceNumber and ReceiveDate.
        /// </summary>
        public ReadOnlyCollection<PendingRepaireEntity> GetPendingRepaireProducts()
        {
            using (InitDataEntity())
            {
                // ToList runs the query while the using block is still open, and the rows are
                // wrapped read-only so callers cannot add or remove any.
                return new ReadOnlyCollection<PendingRepaireEntity>(
                    (from r in DataEntity.Repaires.Where(w => w.BusinessId == this.BusinessId && w.YearId == this.YearId)
                     join ri in DataEntity.RepaireLineItems.Where(w => !w.IsRepaired)
                     on r.RepaireId equals ri.RepaireId
                     select new PendingRepaireEntity()
                     {
                         // Buyer, product and batch values are read through navigation properties
                         // inside the projection rather than copied from the line itself.
                         BuyerName = r.Account.AccountName,
                         DueDate = ri.DueDate,
                         ProductName = ri.ProductBatch.Product.ProductName,
                         Remark = ri.Remark,
                         Id = ri.Id,
                         ReceiveQuantity = ri.Quantity,
                         ReferenceNumber = r.ReferenceNumber,
                         ReceiveDate = r.ReceiveDate,
                         RepaireQuantity = ri.RepaireQuantity,
                         RepaireCharges = ri.RepaireCharges
                     }
                ).ToList());
            }
        }

        /// <summary>
        /// Update RepaireTypeId,Repaire Quantity,Repaire Charges for a repaire item and complete the repaire item
        /// </summary>
        public bool UpdateRepaired(List<RepaireLineItemEntity> lstRepaireLineItem, bool sendAlert)
        {
            using (InitDataEntity())
            {
                // Ids of every line touched in this call, collected so the completion alert can
                // find the same lines after the save.
                List<Guid> lstIds = new List<Guid>();
                // With a null list nothing is changed, SaveChanges still runs, and the alert (when
                // requested) receives an empty id list.
                if (lstRepaireLineItem != null)
                {                    
                    foreach (RepaireLineItemEntity repaireLineItemEntity in lstRepaireLineItem)
                    {
                        // Each entity is matched to its stored line by Id, and the six repair
                        // fields below overwrite the stored values. IsRepaired is included, so
                        // passing false reopens a line and it shows up again in
                        // GetPendingRepaireProducts.
                        RepaireLineItem item = DataEntity.RepaireLineItems.Where(w => w.Id == repaireLineItemEntity.Id).SingleOrDefault();

                        item.FinalRepaireRemark = repaireLineItemEntity.FinalRepaireRemark;
                        item.IsRepaired = repaireLineItemEntity.IsRepaired;
                        item.RepaireCharges = repaireLineItemEntity.RepaireCharges;
                        item.RepaireDate = repaireLineItemEntity.RepaireDate;
                        item.RepaireQuantity = repaireLineItemEntity.RepaireQuantity;
                        item.RepaireTypeId = repaireLineItemEntity.RepaireTypeId;

                        lstIds.Add(item.Id);
                    }
                }

                // All updates are committed together in one save, and the alert runs only
                // afterwards, so it reads the committed repair values.
                SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());

                if (sendAlert)
                {
                    // The completion alert covers only the ids from this call. It catches its own
                    // exceptions, so this method still returns true when alerting fails.
                    AddRepaireCompletedAlertMessage(lstIds);
                }

                return true;
            }
        }
        
        /// <summary>
        /// AddUpdate a Repaire
        /// </summary>
        /// <param name="repaireEntity">Entity with Repaire Details</param>
        /// <param name="lstRepaireLineItem">List of Line Item Details</param>
        public Guid AddUpdate(RepaireEntity repaireEntity, List<RepaireLineItemEntity> lstRepaireLineItem)
        {
            using (InitDataEntity())
            {
                // Upserts a repair header and its lines in a single save and returns the header
                // id. It returns Guid.Empty when repaireEntity is null.
                Repaire repaire = null;
                if (repaireEntity != null)
                {
                    // An empty RepaireId means a new repair. A non-empty id that matches no stored
                    // row also falls through to creation, and the new row gets a fresh Guid, not
                    // the one supplied.
                    if (repaireEntity.RepaireId != Guid.Empty)
                    {
                        repaire = DataEntity.Repaires.Where(w => w.RepaireId == repaireEntity.RepaireId).SingleOrDefault();
                    }

                    if (repaire == null)
                    {
                        //Add New
                        repaire = new Repaire()
                        {
                            RepaireId = Guid.NewGuid()
                            ,CreatedBy = UserId
                            ,CreatedOn = DateTime.Now
                        };

                        // BusinessId, YearId and VoucherTypeId are set only on creation, so later
                        // updates never move a repair to another business, year or voucher type.
                        repaire.BusinessId = BusinessId;
                        repaire.YearId = YearId;
                        repaire.VoucherTypeId = repaireEntity.VoucherTypeId;
                            
                        DataEntity.Repaires.Add(repaire);
                    }

                    // These header fields and the Updated audit fields below are written on both
                    // add and update, while CreatedBy and CreatedOn stay as first set.
                    repaire.BuyerId = repaireEntity.BuyerId;
                    repaire.Narration = repaireEntity.Narration;
                    repaire.ReceiveDate = repaireEntity.ReceiveDate;
                    repaire.ReferenceNumber = repaireEntity.ReferenceNumber;

                    repaire.UpdatedBy = UserId;
                    repaire.UpdatedOn = DateTime.Now;


                    // Lines missing from the list are left as they are; this method adds and
                    // updates lines but never removes them.
                    if (lstRepaireLineItem != null)
                    {
                        // New lines are numbered after the highest SequenceNumber in the whole
                        // RepaireLineItems set, not just this repair's lines. The Any check keeps
                        // Max off an empty set, so numbering then starts at 1. Example: a stored
                        // maximum of 41 and two new lines gives them 42 and 43, while existing
                        // lines keep their numbers.
                        long index = 0;
                        if (DataEntity.RepaireLineItems.Any())
                        {
                            index = DataEntity.RepaireLineItems.Max(m => m.SequenceNumber);
                        }

                        foreach (RepaireLineItemEntity repaireLineItemEntity in lstRepaireLineItem)
                        {
                            RepaireLineItem repaireLineItem = null;
                            if (repaireLineItemEntity.Id == Guid.Empty)
                            {
                                index++;

                                repaireLineItem = new RepaireLineItem()
                                {
                                    Id = Guid.NewGuid()
                                    , SequenceNumber = index
                                };

                                // The header link uses repaire.RepaireId, which for a new repair
                                // is the Guid generated above, so lines can be attached before
                                // anything is saved.
                                repaireLineItem.RepaireId = repaire.RepaireId;

                                DataEntity.RepaireLineItems.Add(repaireLineItem);
                            }
                            else
                            {
                                // A line with a non-empty Id is looked up by that Id and updated
                                // in place.
                                repaireLineItem = DataEntity.RepaireLineItems.Where(w => w.Id == repaireLineItemEntity.Id).SingleOrDefault();
                            }

                            // Only batch, due date, quantity and remark come from the caller here;
                            // the repair outcome fields are set through UpdateRepaired.
                            repaireLineItem.BatchId = repaireLineItemEntity.BatchId;
                            repaireLineItem.DueDate = repaireLineItemEntity.DueDate;
                            repaireLineItem.Quantity = repaireLineItemEntity.Quantity;
                            repaireLineItem.Remark = repaireLineItemEntity.Remark;
                        }
                    }

                    // One save commits the header and all lines together. The receive alert runs
                    // afterwards and reads the repair back by id.
                    SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());

                    if( repaireEntity.SendAlert)
                    {
                        // The alert catches any exception itself, so a failed alert does not
                        // change the id returned to the caller.
                        AddAlertRepaireReceiveMessage(repaire.RepaireId);
                    }

                    return repaire.RepaireId;
                }


                return Guid.Empty;
            }
        }

        /// <summary>
        /// Removes the repair with the given id, saves, and returns DeleteSuccess with an empty
        /// message. Line items are not removed explicitly here.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            using (InitDataEntity())
            {
                Repaire repaire = DataEntity.Repaires.Where(w => w.RepaireId == id).SingleOrDefault();
                DataEntity.Repaires.Remove(repaire);
                SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
                return new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, string.Empty);
            }
        }

        /// <summary>
        /// Check for Repaire duplicay
        /// </summary>
        /// <param name="id"></param>
        /// <param name="voucherReferenceNumber"></param>
        public bool IsDuplicate(Guid id, string voucherReferenceNumber)
        {
            using (InitDataEntity())
            {
                // True when another repair in the current business and year already uses the
                // reference number. Excluding id stops a record from clashing with itself when
                // edited, and passing Guid.Empty for a new record checks against all of them.
                // Example: editing repair A with reference R-5 returns false unless a different
                // repair also has R-5.
                return (DataEntity.Repaires.Where(w => w.ReferenceNumber == voucherReferenceNumber &&
                   w.RepaireId != id && w.BusinessId == BusinessId && w.YearId == YearId).FirstOrDefault() != null);
            }
        }

        /// <summary>
        /// Send Alerts when any item is received back from customer for repaire
        /// </summary>
        /// <param name="repaireGuidId"></param>
        public void AddAlertRepaireReceiveMessage(object repaireGuidId)
        {
            // Any exception inside is caught and discarded, so missing account, template or
            // product data ends the alert quietly instead of failing the caller.
            try
            {
                using (InitDataEntity())
                {
                    // The id arrives as object and is parsed from its string form, so either a
                    // Guid or its text representation works.
                    Guid repaireId = Guid.Parse(repaireGuidId.ToString());

                    Repaire repaire = DataEntity.Repaires.Where(w => w.RepaireId == repaireId).SingleOrDefault();
                    Account account = DataEntity.Accounts.Where(w => w.AccountId == repaire.BuyerId).SingleOrDefault();

                    // Messages are built only when the buyer has a mailing address with an email
                    // or a first phone number.
                    if (repaire != null && account.AccountMailingAddress != null)
                    {
                        if (!string.IsNullOrEmpty(account.AccountMailingAddress.Email) ||
                            !string.IsNullOrEmpty(account.AccountMailingAddress.Phone1))
                        {
                            string strMessage = string.Empty;

                            // All alert configuration rows are read. Each email or SMS row
                            // produces its own message when the matching contact is present, so
                            // two matching rows give two messages.
                            List<AlertConfig> lstAlertConfig = DataEntity.AlertConfigs.ToList();
                            
                            if (lstAlertConfig != null)
                            {
                                StringBuilder sbProductNames = new StringBuilder();

                                // Without the receive template nothing is sent, even when contacts
                                // and configs exist.
                                Template template = DataEntity.Templates.Where(w => w.TemplateId == (int)TemplateTypes.RepaireReceive).FirstOrDefault();
                                
                                if(template != null)
                                {
                                    if(repaire.RepaireLineItems != null)
                                    {
                                        foreach(RepaireLineItem item in repaire.RepaireLineItems)
                                        {
                                            ProductBatch productBatch = DataEntity.ProductBatches.Where(w => w.BatchId == item.BatchId).SingleOrDefault();
                                            // Each line becomes "name Qty:quantity", with the
                                            // received quantity formatted by the product's
                                            // QuantityFormat. With format "0.00", a quantity of 2
                                            // prints as "Qty:2.00".
                                            sbProductNames.AppendLine(string.Format("{0} Qty:{1}", productBatch.Product.ProductName, item.Quantity.ToString(productBatch.Product.ProductOption.QuantityFormat)));
                                        }
                                    }

                                    // The template body is a composite format string whose {0}
                                    // placeholder receives the whole product list, one line per
                                    // item.
                                    strMessage = string.Format(template.TemplateBody, sbProductNames.ToString());

                                    MessageOperations messageBAL = new MessageOperations();

                                    foreach (AlertConfig alertConfig in lstAlertConfig)
                                    {
                                        // An email config needs an email address and an SMS config
                                        // needs a phone number; any other alert type is skipped.
                                        if ((((int)AlertType.EmailAlert == alertConfig.AlertTypeId) && (!string.IsNullOrEmpty(account.AccountMailingAddress.Email)))
                                           || (((int)AlertType.SMSAlert == alertConfig.AlertTypeId) && (!string.IsNullOrEmpty(account.AccountMailingAddress.Phone1))))
                                        {
                                            MessageEntity messageEntity = new MessageEntity();

                                            messageEntity.AlertDate = DateTime.Now;
                                            messageEntity.AlertTypeId = alertConfig.AlertTypeId;
                                            messageEntity.ErrorMessage = string.Empty;
                                            messageEntity.IsDelivered = false;
                                            messageEntity.MessageBody = strMessage;
                                            // Email goes to the email address. SMS goes to Phone1,
                                            // and a number of exactly ten characters is prefixed
                                            // with the DefaultCountryPhoneCode app setting, while
                                            // numbers of any other length are used as stored.
                                            messageEntity.SendTo =
                                                ((int)AlertType.EmailAlert == alertConfig.AlertTypeId) ? account.AccountMailingAddress.Email
                                                : ((account.AccountMailingAddress.Phone1.Length == 10) ? System.Configuration.ConfigurationManager.AppSettings["DefaultCountryPhoneCode"] + account.AccountMailingAddress.Phone1
                                                : account.AccountMailingAddress.Phone1);

                                            // The subject carries the repair's reference number so
                                            // the recipient can tell which receipt it refers to.
                                            messageEntity.Subject = string.Format("Item Received for Repaire# {0}", repaire.ReferenceNumber);

                                            // Each message is stored through AddMessage marked
                                            // undelivered with an empty error message.
                                            messageBAL.AddMessage(messageEntity);
                                        }
                                    }
                                }
                            }
                        }                        
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds repair-completed alerts for the given line ids, one round of messages per parent
        /// repair. The argument is cast with as to List&lt;Guid&gt;, and any exception is caught
        /// and discarded. Example: ids from two lines of repair A and one of repair B form two
        /// groups. With an email and an SMS config and both contacts present, that sends four
        /// messages.
        /// </summary>
        public void AddRepaireCompletedAlertMessage(object lstRepairedIds)
        {
            try
            {
                using (InitDataEntity())
                {
                    List<Guid> lstIds = lstRepairedIds as List<Guid>;
                    // Loads the stored lines whose Id is in the list; ids that match no line are
                    // simply absent from the result.
                    List<RepaireLineItem> lstRepireItems = DataEntity.RepaireLineItems.Where(w => lstIds.Contains(w.Id)).ToList();

                    if (lstRepireItems != null)
                    {
                        string strMessage = string.Empty;

                        List<AlertConfig> lstAlertConfig = DataEntity.AlertConfigs.ToList();

                        if (lstAlertConfig != null)
                        {
                            StringBuilder sbProductNames = new StringBuilder();

                            // Without the completed template nothing is sent for any group.
                            Template template = DataEntity.Templates.Where(w => w.TemplateId == (int)TemplateTypes.RepaireCompleted).FirstOrDefault();

                            if (template != null)
                            {                                
                                foreach (var repaireGroup in lstRepireItems.GroupBy(g => g.RepaireId))
                                {
                                    // The product list is built per repair, so each buyer gets
                                    // one round of messages listing only that repair's lines.
                                    sbProductNames.Clear();
                                    foreach (RepaireLineItem item in repaireGroup)
                                    {
                                    // Only lines with a RepaireQuantity are listed, and the
                                    // repaired quantity, not the received one, is printed using
                                    // the product's QuantityFormat.
                                    if(item.RepaireQuantity != null)
                                    {
                                        ProductBatch productBatch = DataEntity.ProductBatches.Where(w => w.BatchId == item.BatchId).SingleOrDefault();
                                        sbProductNames.AppendLine(string.Format("{0} Qty:{1}", productBatch.Product.ProductName, item.RepaireQuantity.Value.ToString(productBatch.Product.ProductOption.QuantityFormat)));
                                    }
                                    }

                                    // A group whose lines all lack RepaireQuantity produces no
                                    // message at all.
                                    if (sbProductNames.Length > 0)
                                    {
                                        // The recipient is the account on the parent repair.
                                        Account account = DataEntity.Repaires.Where(w => w.RepaireId == repaireGroup.Key).SingleOrDefault().Account;

                                        // The body is rebuilt for each group from that group's
                                        // product list, using the same {0} placeholder as the
                                        // receive alert.
                                        strMessage = string.Format(template.TemplateBody, sbProductNames.ToString());

                                        RenneLia.Alerts.AlertBusinessLayer.MessageOperations messageBAL = new RenneLia.Alerts.AlertBusinessLayer.MessageOperations();

                                        foreach (var alertConfig in lstAlertConfig)
                                        {
                                            if ((((int)AlertType.EmailAlert == alertConfig.AlertTypeId) && (!string.IsNullOrEmpty(account.AccountMailingAddress.Email)))
                                               || (((int)AlertType.SMSAlert == alertConfig.AlertTypeId) && (!string.IsNullOrEmpty(account.AccountMailingAddress.Phone1))))
                                            {
                                                MessageEntity messageEntity = new MessageEntity();

                                                messageEntity.AlertDate = DateTime.Now;
                                                messageEntity.AlertTypeId = alertConfig.AlertTypeId;
                                                messageEntity.ErrorMessage = string.Empty;
                                                messageEntity.IsDelivered = false;
                                                messageEntity.MessageBody = strMessage;
                                                messageEntity.SendTo =
                                                    ((int)AlertType.EmailAlert == alertConfig.AlertTypeId) ? account.AccountMailingAddress.Email
                                                    : ((account.AccountMailingAddress.Phone1.Length == 10) ? System.Configuration.ConfigurationManager.AppSettings["DefaultCountryPhoneCode"] + account.AccountMailingAddress.Phone1
                                                    : account.AccountMailingAddress.Phone1);

                                                // A fixed subject is used here, unlike the receive
                                                // alert, which includes the reference number.
                                                messageEntity.Subject = "Repairing Done";

                                                messageBAL.AddMessage(messageEntity);
                                            }
                                        }
                                    }
                                }                                
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public RepaireEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                // Maps the repair with the given id to a RepaireEntity through FastMapper's
                // TypeAdapter. No business or year filter is applied here.
                return TypeAdapter.Adapt<Repaire, RepaireEntity>
                    (
                        DataEntity.Repaires.Where(w => w.RepaireId == id).SingleOrDefault()
                    );
            }
        }

        public ReadOnlyCollection<RepaireEntity> List(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                // Repairs of one voucher type in the current business and year, newest ReceiveDate
                // first, mapped and wrapped read-only.
                return new ReadOnlyCollection<RepaireEntity>(
                       TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>(
                           DataEntity.Repaires.Where(w => w.BusinessId == this.BusinessId 
                               && w.YearId == this.YearId && w.VoucherTypeId == voucherTypeId)
                               .OrderByDescending(o => o.ReceiveDate)
                               .ToList()));
            }
        }

        public Int64 MaxVoucherNumber(short voucherTypeId)
        {
            using (InitDataEntity())
            {   
                // Highest SequenceNumber among Vouchers, not Repaires, of this type in the current
                // business and year, or 0 when none exist. The FirstOrDefault test keeps Max off
                // an empty set, at the cost of running the filter twice.
                return
                    (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == this.YearId
                       && w.BusinessId == this.BusinessId).FirstOrDefault() == null ? 
                            (0)
                            : DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == this.YearId
                       && w.BusinessId == this.BusinessId).Max(m => m.SequenceNumber));  
            }
        }

        public RepaireProductSelectEntity GetProductsForSaleBarCode(Guid buyerId,string barCode)
        {
            using (InitDataEntity())
            {
                // Finds one sales line to this buyer whose batch carries the bar code and returns
                // it as a selectable product. It returns null when no sale matches, and with no
                // ordering applied, any matching line may be returned. WarrantyDuration is the
                // WarrantyYear of the product's warranty type, or 0 without one.
                return (from s in DataEntity.Sales.Where(w => w.CustomerId == buyerId)
                        join d in DataEntity.SalesLineItems
                            on s.SalesId equals d.SalesId
                        join b in DataEntity.ProductBatches.Where(w=>w.BarCode==barCode)
                            on d.BatchId equals b.BatchId
                        select new RepaireProductSelectEntity
                        {
                            BatchId = d.BatchId,
                            BatchNumber = d.ProductBatch.BatchNumber,
                            ProductId = d.ProductBatch.ProductId,
                            ProductName = d.ProductBatch.Product.ProductName,
                            SoldDate = s.InvoiceDate,
                            InvoiceNo = s.InvoiceNumber,
                            SoldQuantity = d.Quantity,
                            WarrantyDuration= (d.ProductBatch.Product.ProductOption.WarrantyType != null? d.ProductBatch.Product.ProductOption.WarrantyType.WarrantyYear :0.0M)
                        }).FirstOrDefault();
            }
        }

        public ReadOnlyCollection<RepaireProductSelectEntity> GetProductsForBuyer(string productNameStartWith, Guid buyerId)
        {
            using (InitDataEntity())
            {
                // Products this buyer bought in the current business whose name starts with the
                // given text. There is one row per sales line, so a product bought on two invoices
                // appears twice.
                return new ReadOnlyCollection<RepaireProductSelectEntity>(
                    (from s in DataEntity.Sales.Where(w => w.BusinessId == this.BusinessId && w.CustomerId == buyerId)
                     join d in DataEntity.SalesLineItems.Where(w=> w.ProductBatch.Product.ProductName.StartsWith(productNameStartWith))
                         on s.SalesId equals d.SalesId
                     select new RepaireProductSelectEntity
                     {
                         BatchId = d.BatchId,
                         BatchNumber = d.ProductBatch.BatchNumber,
                         ProductId = d.ProductBatch.ProductId,
                         ProductName = d.ProductBatch.Product.ProductName,
                         SoldDate = s.InvoiceDate,                        
                         InvoiceNo = s.InvoiceNumber,
                         SoldQuantity = d.Quantity,
                         WarrantyDuration = (d.ProductBatch.Product.ProductOption.WarrantyType != null ? d.ProductBatch.Product.ProductOption.WarrantyType.WarrantyYear : 0.0M)
                     }
                ).ToList());
            }
        }
        public string MaxVoucherNumberString(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                string text = string.Empty;
                // The next number is the stored maximum plus one. It is only computed here, not
                // reserved or saved.
                Int64 voucherNumber = MaxVoucherNumber(voucherTypeId) + 1;

                VoucherType voucherType =
                    DataEntity.VoucherTypes.Where(w => w.VoucherTypeId == voucherTypeId).FirstOrDefault();

                if (voucherType != null)
                {
                    // Example: a maximum of 7 with Prefix "RP-" and Sufix "/S" yields "RP-8/S". An
                    // unknown voucher type yields an empty string.
                    text = string.Format("{0}{1}{2}", voucherType.Prefix, voucherNumber, voucherType.Sufix);
                }

                return text;
            }
        }

        public List<RepaireEntity> GetByReferenceNumberStartsWith(short voucherTypeId, string searchValue)
        {
            using (InitDataEntity())
            {
                // Like every search method below, this filters by voucher type, business and year
                // and orders by ReceiveDate, newest first. The methods differ only in which field
                // is tested and how; here the reference number must begin with searchValue.
                return TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>
                    (DataEntity.Repaires.Where(w => w.ReferenceNumber.StartsWith(searchValue)
                        && w.VoucherTypeId == voucherTypeId
                        && w.BusinessId == this.BusinessId
                        && w.YearId == this.YearId).OrderByDescending(o => o.ReceiveDate).ToList());
            }
        }

        public List<RepaireEntity> GetByReferenceNumberEndsWith(short voucherTypeId, string searchValue)
        {
            using (InitDataEntity())
            {
                // Reference number must end with searchValue.
                return TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>
                    (DataEntity.Repaires.Where(w => w.ReferenceNumber.EndsWith(searchValue)
                        && w.VoucherTypeId == voucherTypeId
                        && w.BusinessId == this.BusinessId
                        && w.YearId == this.YearId).OrderByDescending(o => o.ReceiveDate).ToList());
            }
        }

        public List<RepaireEntity> GetByReferenceNumberContains(short voucherTypeId, string searchValue)
        {
            using (InitDataEntity())
            {
                // Reference number must contain searchValue anywhere.
                return TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>
                    (DataEntity.Repaires.Where(w => w.ReferenceNumber.Contains(searchValue)
                        && w.VoucherTypeId == voucherTypeId
                        && w.BusinessId == this.BusinessId
                        && w.YearId == this.YearId).OrderByDescending(o => o.ReceiveDate).ToList());
            }
        }

        public List<RepaireEntity> GetByReferenceNumberEquals(short voucherTypeId, string searchValue)
        {
            using (InitDataEntity())
            {
                // Reference number must equal searchValue exactly.
                return TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>
                    (DataEntity.Repaires.Where(w => w.ReferenceNumber.Equals(searchValue)
                        && w.VoucherTypeId == voucherTypeId
                        && w.BusinessId == this.BusinessId
                        && w.YearId == this.YearId).OrderByDescending(o => o.ReceiveDate).ToList());
            }
        }

        public List<RepaireEntity> GetByNarrationStartsWith(short voucherTypeId, string searchValue)
        {
            using (InitDataEntity())
            {
                // Narration must begin with searchValue.
                return TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>
                    (DataEntity.Repaires.Where(w => w.Narration.StartsWith(searchValue)
                        && w.VoucherTypeId == voucherTypeId
                        && w.BusinessId == this.BusinessId
                        && w.YearId == this.YearId).OrderByDescending(o => o.ReceiveDate).ToList());
            }
        }

        public List<RepaireEntity> GetByNarrationEndsWith(short voucherTypeId, string searchValue)
        {
            using (InitDataEntity())
            {
                // Narration must end with searchValue.
                return TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>
                    (DataEntity.Repaires.Where(w => w.Narration.EndsWith(searchValue)
                        && w.VoucherTypeId == voucherTypeId
                        && w.BusinessId == this.BusinessId
                        && w.YearId == this.YearId).OrderByDescending(o => o.ReceiveDate).ToList());
            }
        }

        public List<RepaireEntity> GetByNarrationContains(short voucherTypeId, string searchValue)
        {
            using (InitDataEntity())
            {
                // Narration must contain searchValue anywhere.
                return TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>
                    (DataEntity.Repaires.Where(w => w.Narration.Contains(searchValue)
                        && w.VoucherTypeId == voucherTypeId
                        && w.BusinessId == this.BusinessId
                        && w.YearId == this.YearId).OrderByDescending(o => o.ReceiveDate).ToList());
            }
        }

        public List<RepaireEntity> GetByNarrationEquals(short voucherTypeId, string searchValue)
        {
            using (InitDataEntity())
            {
                // Narration must equal searchValue exactly.
                return TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>
                    (DataEntity.Repaires.Where(w => w.Narration.Equals(searchValue)
                        && w.VoucherTypeId == voucherTypeId
                        && w.BusinessId == this.BusinessId
                        && w.YearId == this.YearId).OrderByDescending(o => o.ReceiveDate).ToList());
            }
        }

        public System.DateTime DatedOnMin
        {
            // Recomputed on every read as one month before the current local time. AddMonths
            // clamps the day to the last day of a shorter month.
            get { return System.DateTime.Now.AddMonths(-1); }
        }
        public List<RepaireEntity> GetByDatedEquals(short voucherTypeId, System.DateTime searchValue)
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>
                    (DataEntity.Repaires.Where(w => w.ReceiveDate == searchValue
                        && w.VoucherTypeId == voucherTypeId
                        && w.BusinessId == this.BusinessId
                        && w.YearId == this.YearId).OrderByDescending(o => o.ReceiveDate).ToList());
            }
        }

        #endregion
    }
}
