/*
 * Manages repair vouchers for the current business and financial year: a voucher records goods
 * received from a buyer, and its line items track each batch's quantity, due date and later repair
 * outcome. AddUpdate creates or edits a voucher with its items, and UpdateRepaired records repair
 * results. Both save through SaveChanges and can then start a background thread that queues email
 * or phone alerts built from stored templates. Every query is scoped by the BusinessId held by the
 * base class, and most also by YearId; line items are checked through their parent voucher's
 * business. The remaining methods look up pending items, products sold earlier to the buyer, the
 * next voucher number, and vouchers by reference number, narration or date.
 */
using System;

using System.Collections.Generic;

using System.Linq;

using System.Text;


using RenneLia.BusinessLayer;

using RenneLia.Vouchers.InventoryEntities;

using RenneLia.Common.DeleteOperations;

using RenneLia.Common.CommonOperations;

using RenneLia.Common.Utilities;



using RenneLia.BAL.VouchersDataContract;

using RenneLia.DAL.GistData;

using System.Linq.Expressions;

using FastMapper;

using System.Collections.ObjectModel;

using System.Threading;

using RenneLia.Alerts.AlertBusinessLayer;

using System.Configuration;

using System.Reflection;



namespace RenneLia.BAL.Inventory.Vouchers

{
    /// <summary>

    /// business class with methods related to Voucher operations

    /// </summary>

    public class RepaireOperationsBAL : BaseClass, ICRUDVoucher<RepaireEntity, List<RepaireLineItemEntity>>, ICRUDVoucherSearch<RepaireEntity>

    {

        /// <summary>

        /// Default constructor with user informations

        /// </summary>

        /// <param name="userId">Current logedin user id continued from session</param>

        /// <param name="businessId">Current business id continued from session</param>

        /// <param name="yearId">Financial year id active</param>

        public RepaireOperationsBAL(Guid userId, Guid businessId, Guid yearId)

            : base(userId, businessId, yearId)

        {



        }



        //State Management required for Web

        /// <summary>

        /// Override constructor with user information and data entity information

        /// </summary>

        /// <param name="dataEntity">data object state from dbcontext</param>

        /// <param name="userId">current logged in user id</param>

        /// <param name="businessId">active and current business id</param>

        /// <param name="yearId">financial year id</param>

        public RepaireOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)

            : base(dataEntity, userId, businessId, yearId)

        {



        }



        /// <summary>
        /// Lists every line item still marked not repaired on vouchers of the current business and
        /// year, one row per line item, combining voucher fields (buyer, reference, receive date)
        /// with item fields.
        /// </summary>
        public ReadOnlyCollection<PendingRepaireEntity> GetPendingRepaireProducts()

        {

            // This is an inner join on RepaireId, so a voucher with no pending items contributes
            // no rows. ToList runs the query here, so the read-only wrapper holds rows that are
            // already loaded.
            var result = DataEntity.Repaires.Where(w => w.BusinessId == BusinessId && w.YearId == YearId).Join(DataEntity.RepaireLineItems.Where(w => w.IsRepaired == false), r => r.RepaireId, ri => ri.RepaireId

                , (r, ri)

          => new PendingRepaireEntity

          {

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

          }).ToList();



            return new ReadOnlyCollection<PendingRepaireEntity>(result);

        }



        /// <summary>
        /// Copies repair results onto existing line items matched by Id, saves once for the whole
        /// batch, then optionally queues completion alerts for the items touched. Only the six
        /// repair fields are written; quantity, batch and due date stay as they were.
        /// </summary>
        public bool UpdateRepaired(List<RepaireLineItemEntity> lstRepaireLineItem, bool sendAlert)

        {

            var lstIds = new List<Guid>();

            RepaireLineItem dtlCurrentEntity;

            // A null list still reaches SaveChanges and, when sendAlert is set, starts an alert
            // thread with an empty id list; the method returns true whenever nothing throws.
            if (lstRepaireLineItem != null)

                foreach (RepaireLineItemEntity repaireLineItemEntity in lstRepaireLineItem)

                {

                    // The Any subquery only matches line items whose parent voucher belongs to the
                    // current business, so an id from another business is not picked up;
                    // SingleOrDefault throws if more than one row matches.
                    dtlCurrentEntity = DataEntity.RepaireLineItems.Where(w => w.Id == repaireLineItemEntity.Id && DataEntity.Repaires.Any(r => r.RepaireId == w.RepaireId && r.BusinessId == BusinessId)).SingleOrDefault();

                    dtlCurrentEntity.FinalRepaireRemark = repaireLineItemEntity.FinalRepaireRemark;

                    dtlCurrentEntity.IsRepaired = repaireLineItemEntity.IsRepaired;

                    dtlCurrentEntity.RepaireCharges = repaireLineItemEntity.RepaireCharges;

                    dtlCurrentEntity.RepaireDate = repaireLineItemEntity.RepaireDate;

                    dtlCurrentEntity.RepaireQuantity = repaireLineItemEntity.RepaireQuantity;

                    dtlCurrentEntity.RepaireTypeId = repaireLineItemEntity.RepaireTypeId;

                    // The alert thread reloads items from these ids, so only items updated in this
                    // call are alerted.
                    lstIds.Add(dtlCurrentEntity.Id);



                }



            // A single SaveChanges covers all items and runs before the alert thread starts, so
            // the thread reads the saved values.
            SaveChanges(MethodBase.GetCurrentMethod());

            if (sendAlert)

            {

                // The thread method runs on a new instance built from the same user, business and
                // year ids rather than on this one. Thread.Start passes lstIds as the object
                // argument that the method casts back to List<Guid>.
                var threalAlert = new Thread(new RepaireOperationsBAL(UserId, BusinessId, YearId).AddRepaireCompletedAlertMessage);

                threalAlert.Start(lstIds);

            }

            return true;

        }

        /// <summary>

        /// Adds or updates the voucher with line items

        /// </summary>

        /// <param name="repaireEntity">master info of the voucher</param>

        /// <param name="lstRepaireLineItem">line items in the voucher</param>

        /// <returns>guid of the voucher just updated or created</returns>

        public Guid AddUpdate(RepaireEntity repaireEntity, List<RepaireLineItemEntity> lstRepaireLineItem)

        {

            // A null voucher writes nothing and returns Guid.Empty.
            if (repaireEntity != null)

            {

                Repaire objEntity = null;

                // Guid.Empty means a new voucher. A non-empty id that finds no voucher in the
                // current business also falls through to creation, and that voucher gets a fresh
                // id, not the one passed in.
                if (repaireEntity.RepaireId != Guid.Empty)

                    objEntity = DataEntity.Repaires.Where(w => w.RepaireId == repaireEntity.RepaireId && w.BusinessId == BusinessId).SingleOrDefault();

                if (objEntity == null)

                {

                    // Creator, business, year and voucher type are set only here, so editing an
                    // existing voucher never changes them.
                    objEntity = new Repaire();

                    objEntity.RepaireId = Guid.NewGuid();

                    objEntity.CreatedBy = UserId;

                    objEntity.CreatedOn = DateTime.Now;

                    objEntity.BusinessId = BusinessId;

                    objEntity.YearId = YearId;

                    objEntity.VoucherTypeId = repaireEntity.VoucherTypeId;

                    DataEntity.Repaires.Add(objEntity);

                }



                // These header fields and the update stamp are overwritten on every call, for new
                // and existing vouchers alike.
                objEntity.BuyerId = repaireEntity.BuyerId;

                objEntity.Narration = repaireEntity.Narration;

                objEntity.ReceiveDate = repaireEntity.ReceiveDate;

                objEntity.ReferenceNumber = repaireEntity.ReferenceNumber;

                objEntity.UpdatedBy = UserId;

                objEntity.UpdatedOn = DateTime.Now;



                // Line items are only added or updated; items of the voucher that are absent from
                // the list are left in place.
                if (lstRepaireLineItem != null)

                    foreach (RepaireLineItemEntity repaireLineItemEntity in lstRepaireLineItem)

                    {



                        RepaireLineItem dtlEntity;

                        // An Id of Guid.Empty marks a new item. It gets its own id and is tied to
                        // the header's RepaireId, which is already assigned even when the header
                        // itself is new.
                        if (repaireLineItemEntity.Id == Guid.Empty)

                        {

                            //new lineitem

                            dtlEntity = new RepaireLineItem();

                            dtlEntity.Id = Guid.NewGuid();

                            dtlEntity.RepaireId = objEntity.RepaireId;

                            DataEntity.RepaireLineItems.Add(dtlEntity);

                        }

                        else

                        {



                            // An existing item is found by Id only through a parent voucher in the
                            // current business, the same check UpdateRepaired uses.
                            dtlEntity = DataEntity.RepaireLineItems.Where(w => w.Id == repaireLineItemEntity.Id && DataEntity.Repaires.Any(r => r.RepaireId == w.RepaireId && r.BusinessId == BusinessId)).SingleOrDefault();

                        }

                        // Only batch, due date, quantity and remark are taken from input here;
                        // repair results are written through UpdateRepaired.
                        dtlEntity.BatchId = repaireLineItemEntity.BatchId;

                        dtlEntity.DueDate = repaireLineItemEntity.DueDate;

                        dtlEntity.Quantity = repaireLineItemEntity.Quantity;

                        dtlEntity.Remark = repaireLineItemEntity.Remark;

                    }



                // The header and all line items are saved together in one call.
                SaveChanges(MethodBase.GetCurrentMethod());



                if (repaireEntity.SendAlert)
                {
                    // The receive alert runs on a separate instance and thread after saving, and
                    // gets the voucher id as its object argument.
                    var thread = new Thread(new RepaireOperationsBAL(UserId, BusinessId, YearId).AddAlertRepaireReceiveMessage);
                    thread.Start(objEntity.RepaireId);
                }

                return objEntity.RepaireId;

            }

            return Guid.Empty;

        }





        /// <summary>

        /// Delete a voucher using the given voucher id

        /// </summary>

        /// <param name="id">voucher id</param>

        /// <returns>result of the delete operation</returns>

        public DeleteResult Delete(Guid id)

        {

            // The lookup is scoped to the current business, so an id belonging to another business
            // is not matched.
            var voucherEntityDelete = DataEntity.Repaires.Where(w => w.RepaireId == id && w.BusinessId == BusinessId).SingleOrDefault();



            DataEntity.Repaires.Remove(voucherEntityDelete);



            SaveChanges(MethodBase.GetCurrentMethod());



            // Reports DeleteSuccess with the requested id whenever SaveChanges returns without
            // throwing.
            return new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, string.Empty);

        }

        /// <summary>

        /// is there already a voucher exists with same reference number for the same voucher type

        /// </summary>

        /// <param name="id">id to exclude</param>

        /// <param name="voucherTypeId">id to filter voucher type</param>

        /// <param name="voucherReferenceNumber">reference number as entered or auto generated by hand</param>

        /// <returns>existance check result</returns>

        public bool IsDuplicate(Guid id, short voucherTypeId, string voucherReferenceNumber)
        {
            bool result = false;



            // Matches the reference number within the current business and year but skips the
            // voucher with the given id, so saving an edited voucher does not collide with its own
            // number. For a new voucher, passing Guid.Empty skips nothing, since stored ids come
            // from Guid.NewGuid.
            var repaire = DataEntity.Repaires.Where(w => w.ReferenceNumber == voucherReferenceNumber && w.RepaireId != id && w.BusinessId == BusinessId && w.YearId == YearId)
                .FirstOrDefault();



            result = (repaire == null ? false : true);



            return result;
        }

        /// <summary>
        /// Thread entry for receive alerts. It reloads the voucher by id, builds one text line per
        /// line item and fills the body of template 4 with it. It then queues one message for each
        /// alert configuration the buyer has a matching address for.
        /// </summary>
        public void AddAlertRepaireReceiveMessage(object repaireGuidId)
        {
            // Any exception in the body is swallowed, so a failed alert ends the thread quietly
            // and leaves the saved voucher as it is.
            try
            {
                // Parsing ToString() accepts either a boxed Guid or its string form.
                var repaireId = Guid.Parse(repaireGuidId.ToString());
                var repaire = DataEntity.Repaires.Where(w => w.RepaireId == repaireId).SingleOrDefault();
                var account = DataEntity.Accounts.Where(w => w.AccountId == repaire.BuyerId).SingleOrDefault();
                bool isToSend = false;

                // The buyer needs a mailing address with at least an email or a Phone1 before any
                // message is built.
                if (repaire != null && account.AccountMailingAddress != null)
                {

                    if ((!string.IsNullOrEmpty(account.AccountMailingAddress.Email) || !string.IsNullOrEmpty(account.AccountMailingAddress.Phone1)))
                    {

                        // All alert configuration rows are loaded, and each one yields at most one
                        // message below.
                        var lstAlerttype = this.DataEntity.AlertConfigs.ToList();
                        string message = string.Empty;

                        if (lstAlerttype != null)
                        {
                            StringBuilder sb = new StringBuilder();
                            var templateEntity = DataEntity.Templates.Where(w => w.TemplateId == 4).FirstOrDefault();
                            if (templateEntity != null)
                            {
                                if (repaire.RepaireLineItems != null)
                                {
                                    ProductBatch productBatch;
                                    foreach (RepaireLineItem item in repaire.RepaireLineItems)
                                    {
                                        productBatch = (DataEntity.ProductBatches.Where(w => w.BatchId == item.BatchId)).SingleOrDefault();
                                        // Each line is the product name followed by the quantity
                                        // in the product's QuantityFormat; for example, a quantity
                                        // of 2 with format "0.00" gives "Widget Qty:2.00".
                                        sb.Append(productBatch.Product.ProductName).AppendFormat(" Qty:{0}", item.Quantity.ToString(productBatch.Product.ProductOption.QuantityFormat));
                                        sb.AppendLine();
                                    }

                                }
                                // The joined lines replace {0} in the template body.
                                message = string.Format(templateEntity.TemplateBody, sb.ToString());
                                MessageOperations msg = new MessageOperations();
                                MessageEntity msgEntity;
                                foreach (AlertConfig alertConfig in lstAlerttype)
                                {
                                    // Alert type 1 is paired with the email address and type 2
                                    // with Phone1. Any other type, or a type whose address is
                                    // empty, produces no message.
                                    if (((1 == alertConfig.AlertTypeId) &&
                                        (!string.IsNullOrEmpty(account.AccountMailingAddress.Email))) ||
                                        ((2 == alertConfig.AlertTypeId)
                                            && (!string.IsNullOrEmpty(account.AccountMailingAddress.Phone1))))
                                    {

                                        msgEntity = new MessageEntity();

                                        msgEntity.AlertDate = DateTime.Now;
                                        msgEntity.AlertTypeId = alertConfig.AlertTypeId;
                                        msgEntity.ErrorMessage = string.Empty;
                                        // isToSend is never changed from false, so every message
                                        // is stored as not yet delivered.
                                        msgEntity.IsDelivered = isToSend;
                                        msgEntity.MessageBody = message;
                                        // Email goes to the stored address. A Phone1 of exactly 10
                                        // characters gets the DefaultCountryPhoneCode app setting
                                        // in front, so "9876543210" with setting "44" becomes
                                        // "449876543210"; an 11-character number is used
                                        // unchanged.
                                        msgEntity.SendTo = (1 == alertConfig.AlertTypeId) ? account.AccountMailingAddress.Email : account.AccountMailingAddress.Phone1.Length == 10 ? ConfigurationManager.AppSettings["DefaultCountryPhoneCode"] + account.AccountMailingAddress.Phone1 : account.AccountMailingAddress.Phone1;
                                        // The subject carries the voucher's reference number.
                                        msgEntity.Subject = string.Format("Item Received for Repaire# {0}", repaire.ReferenceNumber);
                                        msg.AddMessage(msgEntity);
                                    }
                                }

                            }


                        }
                    }
                }
            }
            catch (Exception)
            {
            }
           

        }

        /// <summary>
        /// Thread entry for completion alerts. It reloads the line items saved by UpdateRepaired
        /// and, using template 5, sends each repaired item to the buyer of its own voucher.
        /// </summary>
        public void AddRepaireCompletedAlertMessage(object lstRepairedIds)
        {

            // Any exception here is swallowed as well, so a failed completion alert never reaches
            // the thread that saved the items.
            try
            {
                // The as cast yields null for any argument other than a List<Guid>; the query then
                // throws inside the try and nothing is sent.
                var lstIds = lstRepairedIds as List<Guid>;
                // An empty id list loads no items and sends nothing.
                var lstRepaireLineItems = DataEntity.RepaireLineItems.Where(w => lstIds.Contains(w.Id)).ToList();
                bool isToSend = false;

                if (lstRepaireLineItems != null)
                {

                    string message = string.Empty;

                    var lstAlerttype = this.DataEntity.AlertConfigs.ToList();

                    if (lstAlerttype != null)
                    {
                        StringBuilder sb = new StringBuilder();
                        var templateEntity = DataEntity.Templates.Where(w => w.TemplateId == 5).FirstOrDefault();
                        if (templateEntity != null)
                        {
                            // The text builder is cleared for each item, so every repaired item is
                            // queued as its own message per alert type, holding only that item's
                            // line.
                            foreach (RepaireLineItem item in lstRepaireLineItems)
                            {
                                // Items without a repaired quantity are skipped. The quantity
                                // shown is RepaireQuantity, not the received Quantity.
                                if (item.RepaireQuantity != null && item.RepaireQuantity.HasValue)
                                {
                                    // The buyer is looked up again for each item, so items from
                                    // different vouchers go to their own buyers and carry only
                                    // their own line.
                                    var account = (DataEntity.Repaires.Where(w => w.RepaireId == item.RepaireId)).SingleOrDefault().Account;
                                    sb.Clear();
                                    var productBatch = DataEntity.ProductBatches.Where(w => w.BatchId == item.BatchId).SingleOrDefault();
                                    sb.Append(productBatch.Product.ProductName);
                                    sb.AppendFormat(" Qty:{0}", item.RepaireQuantity.Value.ToString(productBatch.Product.ProductOption.QuantityFormat));
                                    sb.AppendLine();
                                    // Passing the StringBuilder itself works because string.Format
                                    // calls its ToString.
                                    message = string.Format(templateEntity.TemplateBody, sb);
                                    MessageOperations msg = new MessageOperations();
                                    MessageEntity msgEntity;
                                    foreach (AlertConfig alertConfig in lstAlerttype)
                                    {
                                        if (((1 == alertConfig.AlertTypeId) && (!string.IsNullOrEmpty(account.AccountMailingAddress.Email))) || ((2 == alertConfig.AlertTypeId) && (!string.IsNullOrEmpty(account.AccountMailingAddress.Phone1))))
                                        {

                                            msgEntity = new MessageEntity();

                                            msgEntity.AlertDate = DateTime.Now;
                                            msgEntity.AlertTypeId = alertConfig.AlertTypeId;
                                            msgEntity.ErrorMessage = string.Empty;
                                            msgEntity.IsDelivered = isToSend;
                                            msgEntity.MessageBody = message;
                                            // Addresses follow the receive alert's rules: email
                                            // for type 1, and Phone1 for type 2, with the country
                                            // code added when it has 10 characters.
                                            msgEntity.SendTo = (1 == alertConfig.AlertTypeId) ? account.AccountMailingAddress.Email : account.AccountMailingAddress.Phone1.Length == 10 ? ConfigurationManager.AppSettings["DefaultCountryPhoneCode"] + account.AccountMailingAddress.Phone1 : account.AccountMailingAddress.Phone1;
                                            // Unlike the receive alert, the subject is fixed text
                                            // without the reference number.
                                            msgEntity.Subject = "Repairing Done";
                                            msg.AddMessage(msgEntity);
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

        /// get the voucher and its line item information

        /// </summary>

        /// <param name="id">id of the voucher to fetch</param>

        /// <returns>voucher and voucher line item information</returns>

        public RepaireEntity Get(Guid id)

        {

            // Scoped to the current business only, with no year filter, so a voucher from another
            // year of the same business can still be fetched by id.
            var repaire = DataEntity.Repaires.Where(w => w.RepaireId == id && w.BusinessId == BusinessId).SingleOrDefault();

            return TypeAdapter.Adapt<Repaire, RepaireEntity>(repaire);

        }



        /// <summary>

        /// list of all the vouchers of given type

        /// </summary>

        /// <param name="voucherTypeId">voucher id for filter</param>

        /// <returns>list of voucher entities</returns>

        public ReadOnlyCollection<RepaireEntity> List(Int16 voucherTypeId)

        {

            // Lists one voucher type for the current business and year, newest receive date first,
            // mapped to entities.
            return new ReadOnlyCollection<RepaireEntity>(TypeAdapter.Adapt<List<Repaire>, List<RepaireEntity>>(DataEntity.Repaires.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.VoucherTypeId == voucherTypeId).OrderByDescending(o => o.ReceiveDate).ToList()));



        }



        /// <summary>
        /// Returns the highest SequenceNumber among Vouchers rows (not Repaires) of the given type,
        /// year and business, or 0 when there are none.
        /// </summary>
        public long MaxVoucherNumber(short voucherTypeId)
        {
            // The existence check comes first because Max over no rows would fail rather than
            // return 0.
            var repaire = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId).FirstOrDefault();

            // For example, sequence numbers 3 and 7 give 7.
            var result = (repaire == null) ? 0 : DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId).Max(m => m.SequenceNumber);


            return result;
        }



        /// <summary>
        /// Finds an earlier sale to the buyer in the current business of the batch whose BarCode
        /// equals the given value, by joining sale headers, sale lines and batches.
        /// </summary>
        public RepaireProductSelectEntity GetProductsForSaleBarCode(Guid buyerId, string barCode)
        {
            // FirstOrDefault with no ordering returns one matching sale line, with no guarantee
            // which one when the buyer bought the batch more than once, and null when there is
            // none. WarrantyDuration falls back to 0 when the product has no warranty type.
            var result = DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.CustomerId == buyerId).Join(DataEntity.SalesLineItems
                , s => s.SalesId, d => d.SalesId,
                (s, d) => new { s, d })
                .Join(DataEntity.ProductBatches.Where(w => w.BarCode == barCode), h => h.d.BatchId, b => b.BatchId,
                (h, b) => new RepaireProductSelectEntity
                {
                    BatchId = h.d.BatchId,
                    BatchNumber = h.d.ProductBatch.BatchNumber,
                    ProductId = h.d.ProductBatch.ProductId,
                    ProductName = h.d.ProductBatch.Product.ProductName,
                    SoldDate = h.s.InvoiceDate,
                    InvoiceNo = h.s.InvoiceNumber,
                    SoldQuantity = h.d.Quantity,
                    WarrantyDuration = (b.Product.ProductOption.WarrantyType != null) ? b.Product.ProductOption.WarrantyType.WarrantyYear : 0,
                }).FirstOrDefault();



            return result;
        }



        /// <summary>
        /// Lists products sold to the buyer in the current business whose name starts with the
        /// given text, across all years. There is one row per sales line, so a product sold on two
        /// invoices appears twice.
        /// </summary>
        public ReadOnlyCollection<RepaireProductSelectEntity> GetProductsForBuyer(string productNameStartWith, Guid buyerId)
        {

            var result = DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.CustomerId == buyerId).Join(DataEntity.SalesLineItems.Where(w => w.ProductBatch.Product.ProductName.StartsWith(productNameStartWith))
                , p => p.SalesId, d => d.SalesId,
                (p, d) => new RepaireProductSelectEntity
                {
                    BatchId = d.BatchId,
                    BatchNumber = d.ProductBatch.BatchNumber,
                    ProductId = d.ProductBatch.ProductId,
                    ProductName = d.ProductBatch.Product.ProductName,
                    SoldDate = p.InvoiceDate,
                    InvoiceNo = p.InvoiceNumber,
                    SoldQuantity = d.Quantity,
                    WarrantyDuration = (d.ProductBatch.Product.ProductOption.WarrantyType != null) ? d.ProductBatch.Product.ProductOption.WarrantyType.WarrantyYear : 0,
                }).ToList();

            return new ReadOnlyCollection<RepaireProductSelectEntity>(result);

        }



        /// <summary>
        /// Builds the next reference number as the type's prefix, then max plus one, then its
        /// suffix. With max 7, prefix "RP-" and an empty suffix it gives "RP-8"; an unknown voucher
        /// type yields an empty string.
        /// </summary>
        public string MaxVoucherNumberString(short voucherTypeId)

        {

            var result = string.Empty;



            var maxVoucher = this.MaxVoucherNumber(voucherTypeId) + 1;



            var voucherType = this.DataEntity.VoucherTypes.Where(w => w.VoucherTypeId == voucherTypeId).FirstOrDefault();

            if (voucherType != null)

                result = string.Format("{0}{1}{2}", voucherType.Prefix, maxVoucher, voucherType.Sufix);



            return result;

        }



        /// <summary>
        /// The reference-number and narration searches differ only in the string test they apply.
        /// Each is limited to the voucher type, business and year and sorted by newest receive date
        /// first.
        /// </summary>
        public List<RepaireEntity> GetByReferenceNumberStartsWith(short voucherTypeId, string searchValue)
        {

            return DataEntity.Repaires.Where(w => w.ReferenceNumber.StartsWith(searchValue)&& w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReceiveDate).ToList().Adapt<List<Repaire>, List<RepaireEntity>>();



        }



        public List<RepaireEntity> GetByReferenceNumberEndsWith(short voucherTypeId, string searchValue)
        {

            return DataEntity.Repaires.Where(w => w.ReferenceNumber.EndsWith(searchValue) && w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReceiveDate).ToList().Adapt<List<Repaire>, List<RepaireEntity>>();



        }



        public List<RepaireEntity> GetByReferenceNumberContains(short voucherTypeId, string searchValue)
        {

            return DataEntity.Repaires.Where(w => w.ReferenceNumber.Contains(searchValue) && w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReceiveDate).ToList().Adapt<List<Repaire>, List<RepaireEntity>>();



        }



        /// <summary>
        /// Equals needs the whole reference number to match, unlike the StartsWith, EndsWith and
        /// Contains variants.
        /// </summary>
        public List<RepaireEntity> GetByReferenceNumberEquals(short voucherTypeId, string searchValue)
        {

            return DataEntity.Repaires.Where(w => w.ReferenceNumber.Equals(searchValue) && w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReceiveDate).ToList().Adapt<List<Repaire>, List<RepaireEntity>>();



        }



        /// <summary>
        /// The narration searches follow the same pattern as the reference searches, applied to
        /// Narration.
        /// </summary>
        public List<RepaireEntity> GetByNarrationStartsWith(short voucherTypeId, string searchValue)
        {

            return DataEntity.Repaires.Where(w => w.Narration.StartsWith(searchValue) && w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReceiveDate).ToList().Adapt<List<Repaire>, List<RepaireEntity>>();



        }



        public List<RepaireEntity> GetByNarrationEndsWith(short voucherTypeId, string searchValue)
        {

            return DataEntity.Repaires.Where(w => w.Narration.EndsWith(searchValue) && w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReceiveDate).ToList().Adapt<List<Repaire>, List<RepaireEntity>>();



        }



        public List<RepaireEntity> GetByNarrationContains(short voucherTypeId, string searchValue)
        {

            return DataEntity.Repaires.Where(w => w.Narration.Contains(searchValue) && w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReceiveDate).ToList().Adapt<List<Repaire>, List<RepaireEntity>>();



        }



        public List<RepaireEntity> GetByNarrationEquals(short voucherTypeId, string searchValue)
        {

            return DataEntity.Repaires.Where(w => w.Narration.Equals(searchValue) && w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReceiveDate).ToList().Adapt<List<Repaire>, List<RepaireEntity>>();



        }



        /// <summary>
        /// ReceiveDate is compared with ==, so the full DateTime must match; a stored value with a
        /// time of day is missed by a search value at midnight.
        /// </summary>
        public List<RepaireEntity> GetByDatedEquals(short voucherTypeId, DateTime searchValue)
        {

            return DataEntity.Repaires.Where(w => w.ReceiveDate == searchValue && w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReceiveDate).ToList().Adapt<List<Repaire>, List<RepaireEntity>>();



        }
    }

}
