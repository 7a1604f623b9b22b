/*
 * Reads and writes sales orders and their line items through the entity context exposed as
 * DataEntity. Each method opens that context with InitDataEntity in a using block. It filters rows
 * by the UserId, BusinessId and YearId held by the base class, then either projects rows into
 * SalesOrderEntity objects or edits tracked rows and persists them with a single SaveChanges.
 * AddUpdate is the main write path: it numbers new orders per table name through
 * MaxOrderNumberByTable and numbers new line items from a table-wide maximum.
 * GetRestaurantIncompleteTableOrder and OrderNumberByTable reuse Get and MaxOrderNumberByTable
 * from inside their own using blocks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.BAL.VouchersDataContract;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistOtherData.OtherEntities;
using RenneLia.Order.OrderEntities;
using RenneLia.Vouchers.InventoryEntities;
using FastMapper;

namespace RenneLia.BAL.OrderVouchers
{
    /// <summary>
    ///  Order Operations,Scope of work:Create,Read,Update and Delete(CRUD) Operations
    /// </summary>
    public class SalesOrderOperationsBAL : OtherBaseClass, ICRUDVoucher<SalesOrderEntity, List<SalesOrderLineItemEntity>>
    {
        #region Constructors

        /// <summary>
        /// Scopes the instance to one user, business and year. The base class keeps these ids, and
        /// the queries below filter on them and stamp CreatedBy and UpdatedBy with them.
        /// </summary>
        public SalesOrderOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        { }

        /// <summary>
        /// Same scoping, but hands an existing GistDBOtherEntities context to the base class
        /// instead of leaving it to create one.
        /// </summary>
        public SalesOrderOperationsBAL(GistDBOtherEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        { }

        #endregion Constructors

        #region Get


        /// <summary>
        /// Sets the restaurant status of one order in the current year and, only when salesId has a
        /// value, its SalesId. A null salesId leaves the stored SalesId unchanged. StatusId is not
        /// touched. The method returns true whether or not a matching order was found, so the
        /// result does not show that anything changed.
        /// </summary>
        public bool ChangeOrderStatus(Guid orderId, short statusId, Guid? salesId = null)
        {
            using (InitDataEntity())
            {
                // The YearId filter means an order id from another year matches nothing, and the
                // call silently does nothing.
                var order = DataEntity.SalesOrders.Where(w => w.YearId == YearId && w.OrderId == orderId).FirstOrDefault();

                if (order != null)
                {
                    order.RestaurantStatus = statusId;

                    if (salesId.HasValue)
                    {
                        order.SalesId = salesId;
                    }

                    // Saving happens only inside the found branch, so an unknown id causes no
                    // database write.
                    SaveChanges(MethodBase.GetCurrentMethod());
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a display number from the table name and the next per-table sequence. For
        /// example, table "T4" whose highest stored SequenceNumber in this year is 7 gives "T4-8",
        /// and a table with no orders gives "T4-1".
        /// </summary>
        public string OrderNumberByTable(string tableName)
        {
            try
            {
                using (InitDataEntity())
                {
                    return string.Format("{0}-{1}", tableName, MaxOrderNumberByTable(tableName));
                }
            }
            catch (Exception ex)
            { throw ex; }
        }
        /// <summary>
        /// Returns the highest SequenceNumber among this year's orders with the given table name,
        /// plus one, or 1 when there are none. Only YearId and TableName are filtered, so orders of
        /// every business share the count.
        /// </summary>
        private long MaxOrderNumberByTable(string tableName)
        {
            try
            {
                using (InitDataEntity())
                {
                    long max = 1;

                    // The Any check runs first because Max over an empty set of non-nullable
                    // values fails. The second query then recomputes the same filter to get the
                    // maximum.
                    if (DataEntity.SalesOrders.Where(w => w.YearId == YearId && w.TableName == tableName).Any())
                    {
                        max = DataEntity.SalesOrders.Where(w => w.YearId == YearId && w.TableName == tableName).Max(m => m.SequenceNumber) + 1;
                    }
                    return max;
                }
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Finds an unfinished order for a table in the current year, meaning one whose
        /// RestaurantStatus is none of 6, 5 or 2. It then reloads that order through Get so the
        /// caller receives header and line items. Returns null when no such order exists.
        /// </summary>
        public SalesOrderEntity GetRestaurantIncompleteTableOrder(string tableName)
        {
            using (InitDataEntity())
            {
                // FirstOrDefault is applied without any ordering, so when several open orders
                // share a table name, which one comes back is not fixed by this query.
                var order = DataEntity.SalesOrders.Where(w => w.YearId == YearId && w.TableName == tableName && w.RestaurantStatus != 6 && w.RestaurantStatus != 5 && w.RestaurantStatus != 2).FirstOrDefault();
                if (order != null)
                {
                    return this.Get(order.OrderId);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns only CustomerName, Address1 and Address2 from the latest order (by OrderDate)
        /// placed with this mobile number in the current business and year. Returns null when the
        /// number has no orders.
        /// </summary>
        public SalesOrderEntity GetLastOrderByMobileNumber(string mobileNumber)
        {
            using (InitDataEntity())
            {
                SalesOrderEntity salesOrderEntity = null;

                var order = DataEntity.SalesOrders.Where(w => w.YearId == YearId && w.BusinessId == BusinessId && w.MobileNumber == mobileNumber).OrderByDescending(o => o.OrderDate).Take(1);
                // The query object is never null. Count() sends one query to the database and
                // FirstOrDefault() sends a second.
                if (order != null && order.Count() > 0)
                {
                    var orderEntity = order.FirstOrDefault();

                    salesOrderEntity = new SalesOrderEntity
                    {
                        CustomerName = orderEntity.CustomerName,
                        Address1 = orderEntity.Address1,
                        Address2 = orderEntity.Address2
                    };
                }

                return salesOrderEntity;
            }
        }

        #endregion Get

        #region Add/Update

        /// <summary>
        /// Saves an order header plus its line items and returns the order's id. An empty OrderId
        /// creates a new row; any other id must already exist, because the loaded order is
        /// dereferenced right after. Line items are synchronised to match detail: stored items
        /// missing from detail are removed, items with an empty Id are inserted, and the rest are
        /// updated in place. Everything is committed together by one SaveChanges at the end.
        /// </summary>
        public Guid AddUpdate(SalesOrderEntity entity, List<SalesOrderLineItemEntity> detail)
        {
            using (InitDataEntity())
            {
                SalesOrder order;

                if (entity.OrderId == Guid.Empty)
                {
                    // A new order gets a fresh Guid, the instance's business, year and user, and a
                    // SequenceNumber counted per table name. OrderNumber itself is not generated
                    // here; it is copied from entity below.
                    order = new SalesOrder
                    {
                        OrderId = Guid.NewGuid(),
                        BusinessId = BusinessId,
                        YearId = YearId,
                        SequenceNumber = MaxOrderNumberByTable(entity.TableName),
                        CreatedOn = DateTime.Now,
                        CreatedBy = UserId
                    };

                    DataEntity.SalesOrders.Add(order);
                }
                else
                {
                    // The existing order is looked up by OrderId alone, without a business or year
                    // filter.
                    order = DataEntity.SalesOrders.Where(w => w.OrderId == entity.OrderId).FirstOrDefault();
                }

                // The same header fields are overwritten from entity for both new and existing
                // orders, so null or default values in entity replace stored values.
                order.DueDate = entity.DueDate;
                order.Narration = entity.Narration;
                order.OrderDate = entity.OrderDate;
                order.OrderNumber = entity.OrderNumber;
                order.OrderValue = entity.OrderValue;
                order.StatusId = entity.StatusId;
                order.RestaurantStatus = entity.RestaurantStatus;
                order.CustomerId = entity.CustomerId;
                order.Terms = entity.Terms;
                order.TaxTotal = entity.TaxTotal;
                order.CustomerName = entity.CustomerName;
                order.IsHomeDelivery = entity.IsHomeDelivery;
                order.Address1 = entity.Address1;
                order.Address2 = entity.Address2;
                order.MobileNumber = entity.MobileNumber;
                order.NetAmount = entity.NetAmount;
                order.SalesId = entity.SalesId;
                order.SalesManId = entity.SalesManId;
                order.TableName = entity.TableName;
                order.OrderTypeId = entity.OrderTypeId;
                order.UpdatedBy = UserId;
                order.UpdatedOn = DateTime.Now;

                // When the order has a line-item collection, every stored item whose Id is absent
                // from detail is removed. For example, stored items {A, B, C} and detail {A, C,
                // new} cause B to be deleted.
                if (order.SalesOrderLineItems != null)
                {
                    // delete deleted items
                    var deleteditems = order.SalesOrderLineItems.Where(w => !detail.Select(s => s.Id).Contains(w.Id)).ToList();
                    // ToList never returns null, so this check always passes and the loop simply
                    // runs zero times when nothing is to be deleted.
                    if (deleteditems != null)
                    {
                        foreach (var item in deleteditems)
                        {
                            DataEntity.SalesOrderLineItems.Remove(item);
                        }
                    }
                }

                // The counter starts at one more than the highest line-item SequenceNumber in the
                // whole table, and it is incremented before each use. With a stored maximum of 10,
                // the counter starts at 11, so the first detail row is given 12 and the second 13.
                // Updated items also advance the counter but keep their old SequenceNumber.
                var sequenceNumber = GetMaxOrderLineItemNumber();

                foreach (var lineItemEntity in detail)
                {
                    sequenceNumber++;
                    SalesOrderLineItem lineItem;
                    // A new row is created when the detail item has no Id, or when the order
                    // exposes no collection to search.
                    if (lineItemEntity.Id == Guid.Empty || order.SalesOrderLineItems == null)
                    {
                        lineItem = new SalesOrderLineItem
                        {
                            OrderId = order.OrderId,
                            Id = Guid.NewGuid(),
                            SequenceNumber = sequenceNumber,
                            CreatedBy = UserId,
                            CreatedOn = DateTime.Now
                        };
                        DataEntity.SalesOrderLineItems.Add(lineItem);
                    }
                    else
                    {
                        // A non-empty Id must belong to this order. Otherwise no match is found
                        // and the field copy below fails on the null line item.
                        lineItem = order.SalesOrderLineItems.Where(w => w.Id == lineItemEntity.Id).FirstOrDefault();
                    }

                    lineItem.BatchId = lineItemEntity.BatchId;
                    lineItem.GodownId = lineItemEntity.GodownId;
                    lineItem.MRP = lineItemEntity.MRP;
                    lineItem.NetAmount = lineItemEntity.NetAmount;
                    lineItem.PurchaseRate = lineItemEntity.PurchaseRate;
                    lineItem.SalesRate = lineItemEntity.SalesRate;
                    lineItem.TaxAmount = lineItemEntity.TaxAmount;
                    lineItem.Amount = lineItemEntity.Amount;
                    lineItem.Narration = lineItemEntity.Narration;
                    lineItem.ProductId = lineItemEntity.ProductId;
                    lineItem.Quantity = lineItemEntity.Quantity;
                    lineItem.Rate = lineItemEntity.Rate;
                    lineItem.Tax = lineItemEntity.Tax;
                    lineItem.UpdatedBy = UserId;
                    lineItem.UpdatedOn = DateTime.Now;
                }

                // Removals, inserts and field updates for header and lines are all persisted in
                // this single SaveChanges call.
                SaveChanges(MethodBase.GetCurrentMethod());
                return order.OrderId;
            }
        }       

        /// <summary>
        /// Next order sequence across every order in the current year, irrespective of table or
        /// business, or 1 when the year has no orders.
        /// </summary>
        public long GetMaxOrderSequence()
        {
            using (InitDataEntity())
            {
                long max = 1;

                if (DataEntity.SalesOrders.Where(w => w.YearId == YearId).Any())
                {
                    max = DataEntity.SalesOrders.Where(w => w.YearId == YearId).Max(m => m.SequenceNumber) + 1;
                }
                return max;
            }
        }

        /// <summary>
        /// Next line-item sequence across the entire line-item table, not limited to one order,
        /// business or year; returns 1 when the table is empty.
        /// </summary>
        private long GetMaxOrderLineItemNumber()
        {
            using (InitDataEntity())
            {
                long max = 1;

                if (DataEntity.SalesOrderLineItems.Any())
                {
                    max = DataEntity.SalesOrderLineItems.Max(m => m.SequenceNumber) + 1;
                }
                return max;
            }
        }

        #endregion Add/Update

        #region Delete

        /// <summary>
        /// Deletes an order and all its line items in one save and reports the outcome as a
        /// DeleteResult instead of throwing. Any exception is turned into DeleteFail carrying the
        /// exception message. That includes an unknown id (the removal of a null order) and more
        /// than one row matching, which SingleOrDefault rejects.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            try
            {
                using (InitDataEntity())
                {
                    var order = DataEntity.SalesOrders.Where(w => w.OrderId == id).SingleOrDefault();

                    // Line items are removed before the order itself, and both changes go out in
                    // the same SaveChanges.
                    var lineItemCollection = DataEntity.SalesOrderLineItems.Where(w => w.OrderId == id).ToList();
                    if (lineItemCollection != null)
                    {
                        foreach (var item in lineItemCollection)
                        {
                            DataEntity.SalesOrderLineItems.Remove(item);
                        }
                    }

                    DataEntity.SalesOrders.Remove(order);

                    SaveChanges(MethodBase.GetCurrentMethod());
                    // The success result carries the order number, which is read from the removed
                    // but still in-memory order object.
                    return new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, order.OrderNumber);
                }
            }
            catch (Exception ex)
            {
                return new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, ex.Message);
            }
        }

        #endregion Delete

        #region Select

        /// <summary>
        /// Loads one order by id, with no year or business filter, and copies it into a
        /// SalesOrderEntity with all its line items. The order must exist and must have an
        /// OrderStatu, because both are dereferenced. CustomerName falls back to the linked
        /// account's AccountName when the stored name is null or empty. OrderType and SalesMan are
        /// optional and map to "" when absent.
        /// </summary>
        public SalesOrderEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                var salesOrder = DataEntity.SalesOrders.Where(w => w.OrderId == id).FirstOrDefault();
                var result = new SalesOrderEntity
                {
                    BusinessId = salesOrder.BusinessId,
                    DueDate = salesOrder.DueDate,
                    SequenceNumber = salesOrder.SequenceNumber,
                    Narration = salesOrder.Narration,
                    OrderDate = salesOrder.OrderDate,
                    OrderId = salesOrder.OrderId,
                    OrderTypeId = salesOrder.OrderTypeId,
                    OrderTypeName = salesOrder.OrderType != null ? salesOrder.OrderType.TypeName : "",
                    OrderNumber = salesOrder.OrderNumber,
                    OrderValue = salesOrder.OrderValue,
                    StatusId = salesOrder.StatusId,
                    StatusName = salesOrder.OrderStatu.StatusName,
                    CustomerId = salesOrder.CustomerId,
                    CustomerName = string.IsNullOrEmpty(salesOrder.CustomerName) ? salesOrder.Account.AccountName : salesOrder.CustomerName,
                    YearId = salesOrder.YearId,
                    Terms = salesOrder.Terms,
                    TaxTotal = salesOrder.TaxTotal,
                    TableName = salesOrder.TableName,
                    Address1 = salesOrder.Address1,
                    Address2 = salesOrder.Address2,
                    CreatedBy = salesOrder.CreatedBy,
                    CreatedOn = salesOrder.CreatedOn,
                    IsHomeDelivery = salesOrder.IsHomeDelivery,
                    MobileNumber = salesOrder.MobileNumber,
                    NetAmount = salesOrder.NetAmount,
                    RestaurantStatus = salesOrder.RestaurantStatus,
                    SalesId = salesOrder.SalesId,
                    SalesManId = salesOrder.SalesManId,
                    SalesManName = salesOrder.SalesMan != null ? salesOrder.SalesMan.PersonName : "",
                    UpdatedBy = salesOrder.UpdatedBy,
                    UpdatedOn = salesOrder.UpdatedOn,
                };

                // Line items are mapped only when the collection exists. BatchNumber, ExpDate and
                // GodownName default to "" or null when there is no batch or godown. Unit comes
                // first from the batch's product unit, then from the product's own unit, and
                // otherwise is "".
                if (salesOrder.SalesOrderLineItems != null)
                {
                    result.SalesOrderLineItems = salesOrder.SalesOrderLineItems.Select(s => new SalesOrderLineItemEntity
                    {
                        Amount = s.Amount,
                        Narration = s.Narration,
                        BatchId = s.BatchId,
                        BatchNumber = s.ProductBatch != null ? s.ProductBatch.BatchNumber : "",
                        BulkQuantity = s.BulkQuantity,
                        BulkRate = s.BulkRate,
                        CreatedBy = s.CreatedBy,
                        CreatedOn = s.CreatedOn,
                        ExpDate = s.ProductBatch != null ? s.ProductBatch.ExpDate : null,
                        GodownId = s.GodownId,
                        GodownName = s.Godown != null ? s.Godown.GodownName : "",
                        Id = s.Id,
                        MRP = s.MRP,
                        NetAmount = s.NetAmount,
                        OrderId = s.OrderId,
                        ProductId = s.ProductId,
                        ProductName = s.Product.ProductName,
                        PurchaseRate = s.PurchaseRate,
                        Quantity = s.Quantity,
                        Rate = s.Rate,
                        SalesRate = s.SalesRate,
                        SequenceNumber = s.SequenceNumber,
                        Tax = s.Tax,
                        TaxAmount = s.TaxAmount,
                        UpdatedBy = s.UpdatedBy,
                        UpdatedOn = s.UpdatedOn,
                        Unit = s.ProductBatch != null && s.ProductBatch.Product.Unit != null ? s.ProductBatch.Product.Unit.UnitName : s.Product != null && s.Product.Unit != null ? s.Product.Unit.UnitName : ""
                    }).ToList();
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the order projected together with its customer account, or null when the id
        /// matches nothing. Unlike Get, CustomerName is always the account name, and Address1 and
        /// Address2 come from the account's mailing address when one exists, falling back to the
        /// order's stored addresses. The full Account object and the line items are attached
        /// afterwards by separate queries.
        /// </summary>
        public SalesOrderEntity GetWithAccount(Guid id)
        {
            using (InitDataEntity())
            {
                // This projection runs inside the query, so the null checks on navigation
                // properties are evaluated by the database rather than in memory.
                var salesOrder = DataEntity.SalesOrders.Where(w => w.OrderId == id).Select(s => new SalesOrderEntity
                {
                    BusinessId = s.BusinessId,
                    DueDate = s.DueDate,
                    SequenceNumber = s.SequenceNumber,
                    Narration = s.Narration,
                    OrderDate = s.OrderDate,
                    OrderId = s.OrderId,
                    OrderTypeId = s.OrderTypeId,
                    OrderTypeName = s.OrderType != null ? s.OrderType.TypeName : "",
                    OrderNumber = s.OrderNumber,
                    OrderValue = s.OrderValue,
                    StatusId = s.StatusId,
                    StatusName = s.OrderStatu.StatusName,
                    CustomerId = s.CustomerId,
                    CustomerName = s.Account.AccountName,
                    Address1 = s.Account.AccountMailingAddress == null ? s.Address1 : s.Account.AccountMailingAddress.Address1,
                    Address2 = s.Account.AccountMailingAddress == null ? s.Address2 : s.Account.AccountMailingAddress.Address2,
                    NetAmount = s.NetAmount,
                    Terms = s.Terms,
                    IsHomeDelivery = s.IsHomeDelivery,
                    MobileNumber = s.MobileNumber,
                    SalesManName = s.SalesMan != null ? s.SalesMan.PersonName : "",
                    SalesId = s.SalesId,
                    SalesManId = s.SalesManId,
                    TableName = s.TableName,
                    RestaurantStatus = s.RestaurantStatus,
                    YearId = s.YearId,
                    TaxTotal = s.TaxTotal,
                }).FirstOrDefault();

                if (salesOrder != null)
                {
                    // Copies the customer's Accounts row into an AccountEntity through
                    // FastMapper's TypeAdapter.Adapt, matching properties between the two types.
                    salesOrder.Account = TypeAdapter.Adapt<Account, RenneLia.Master.AccountMasterEntities.AccountEntity>(DataEntity.Accounts.Where(w => w.AccountId == salesOrder.CustomerId).FirstOrDefault());

                    // The order is loaded again as a tracked row to reach its line-item
                    // collection. These lines omit BatchNumber, GodownName and ExpDate, and take
                    // Unit from the product only.
                    salesOrder.SalesOrderLineItems = DataEntity.SalesOrders.Where(w => w.OrderId == id).FirstOrDefault().SalesOrderLineItems.Select(s => new SalesOrderLineItemEntity
                    {
                        Amount = s.Amount,
                        Narration = s.Narration,
                        BatchId = s.BatchId,
                        BulkQuantity = s.BulkQuantity,
                        BulkRate = s.BulkRate,
                        CreatedBy = s.CreatedBy,
                        CreatedOn = s.CreatedOn,
                        GodownId = s.GodownId,
                        Id = s.Id,
                        MRP = s.MRP,
                        NetAmount = s.NetAmount,
                        OrderId = s.OrderId,
                        ProductId = s.ProductId,
                        ProductName = s.Product.ProductName,
                        PurchaseRate = s.PurchaseRate,
                        Quantity = s.Quantity,
                        Rate = s.Rate,
                        SalesRate = s.SalesRate,
                        SequenceNumber = s.SequenceNumber,
                        Tax = s.Tax,
                        TaxAmount = s.TaxAmount,
                        UpdatedBy = s.UpdatedBy,
                        UpdatedOn = s.UpdatedOn,
                        Unit = s.Product != null && s.Product.Unit != null ? s.Product.Unit.UnitName : ""
                    }).ToList();
                }

                return salesOrder;
            }
        }

        /// <summary>
        /// True when some other order, with a different id, in the same business and year already
        /// uses orderNumber. A null or empty number returns false without querying. Passing
        /// Guid.Empty for a not-yet-saved order compares it against all existing orders.
        /// </summary>
        public bool IsDuplicate(Guid id, string orderNumber)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(orderNumber))
            {
                using (InitDataEntity())
                {
                    result = DataEntity.SalesOrders.Where(w => w.OrderNumber == orderNumber && w.OrderId != id && w.BusinessId == BusinessId && w.YearId == YearId).Any();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every order of the current business and year, newest OrderDate first, wrapped as
        /// a read-only collection of projected entities.
        /// </summary>
        public ReadOnlyCollection<SalesOrderEntity> List(Int16 voucherTypeId)
        {
            using (InitDataEntity())
            {
                // BusinessId and YearId in the result come from the instance, not the row; they
                // are equal anyway because of the filter.
                return new ReadOnlyCollection<SalesOrderEntity>(DataEntity.SalesOrders.Where(w => w.BusinessId == BusinessId && w.YearId == YearId).
                                        Select(s => new SalesOrderEntity
                                        {
                                            BusinessId = BusinessId,
                                            YearId = YearId,
                                            DueDate = s.DueDate,
                                            Narration = s.Narration,
                                            OrderDate = s.OrderDate,
                                            OrderId = s.OrderId,
                                            OrderTypeId = s.OrderTypeId,
                                            OrderTypeName = s.OrderType != null ? s.OrderType.TypeName : "",
                                            OrderNumber = s.OrderNumber,
                                            OrderValue = s.OrderValue,
                                            SequenceNumber = s.SequenceNumber,
                                            StatusId = s.StatusId,
                                            CustomerId = s.CustomerId,
                                            CustomerName = s.Account.AccountName,
                                            StatusName = s.OrderStatu.StatusName,
                                            Address1 = s.Address1,
                                            UpdatedOn = s.UpdatedOn,
                                            UpdatedBy = s.UpdatedBy,
                                            Address2 = s.Address2,
                                            CreatedOn = s.CreatedOn,
                                            CreatedBy = s.CreatedBy,
                                            IsHomeDelivery = s.IsHomeDelivery,
                                            MobileNumber = s.MobileNumber,
                                            NetAmount = s.NetAmount,
                                            RestaurantStatus = s.RestaurantStatus,
                                            SalesId = s.SalesId,
                                            SalesManId = s.SalesManId,
                                            SalesManName = s.SalesMan != null ? s.SalesMan.PersonName : "",
                                            TableName = s.TableName,
                                            TaxTotal = s.TaxTotal,
                                            Terms = s.Terms,
                                        }).OrderByDescending(o => o.OrderDate).ToList());
            }
        }

        /// <summary>
        /// Orders of the current business and year whose OrderDate lies between startDate and
        /// endDate, both ends inclusive. The results are sorted oldest first and then by TableName.
        /// Times are compared as given, so an endDate at midnight excludes later orders on that
        /// day.
        /// </summary>
        public ReadOnlyCollection<SalesOrderEntity> List(DateTime startDate, DateTime endDate)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SalesOrderEntity>(DataEntity.SalesOrders.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.OrderDate >= startDate && w.OrderDate <= endDate).
                                        Select(s => new SalesOrderEntity
                                        {
                                            BusinessId = BusinessId,
                                            YearId = YearId,
                                            DueDate = s.DueDate,
                                            Narration = s.Narration,
                                            OrderDate = s.OrderDate,
                                            OrderId = s.OrderId,
                                            OrderTypeId = s.OrderTypeId,
                                            OrderTypeName = s.OrderType != null ? s.OrderType.TypeName : "",
                                            OrderNumber = s.OrderNumber,
                                            OrderValue = s.OrderValue,
                                            SequenceNumber = s.SequenceNumber,
                                            StatusId = s.StatusId,
                                            CustomerId = s.CustomerId,
                                            CustomerName = s.Account.AccountName,
                                            StatusName = s.OrderStatu.StatusName,
                                            Address1 = s.Address1,
                                            UpdatedOn = s.UpdatedOn,
                                            UpdatedBy = s.UpdatedBy,
                                            Address2 = s.Address2,
                                            CreatedOn = s.CreatedOn,
                                            CreatedBy = s.CreatedBy,
                                            IsHomeDelivery = s.IsHomeDelivery,
                                            MobileNumber = s.MobileNumber,
                                            NetAmount = s.NetAmount,
                                            RestaurantStatus = s.RestaurantStatus,
                                            SalesId = s.SalesId,
                                            SalesManId = s.SalesManId,
                                            SalesManName = s.SalesMan != null ? s.SalesMan.PersonName : "",
                                            TableName = s.TableName,
                                            TaxTotal = s.TaxTotal,
                                            Terms = s.Terms,
                                        }).OrderBy(o => o.OrderDate).ThenBy(t => t.TableName).ToList());
            }
        }

        /// <summary>
        /// Lists a customer's orders in the current business and year as challan-number rows,
        /// oldest OrderDate first. UserId in each row is the caller's id, not the order's creator.
        /// </summary>
        public List<SalesOrderChallanNumberEntity> GetCustomerSalesOrderList(Guid customerId)
        {
            using (InitDataEntity())
            {
                var salesChallanNumberCollection = DataEntity.SalesOrders.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.CustomerId == customerId).
                   Select(s => new SalesOrderChallanNumberEntity
                   {
                       BusinessId = BusinessId,
                       YearId = YearId,
                       DueDate = s.DueDate,
                       Dated = s.OrderDate,
                       UniqueId = s.OrderId,
                       RefNumber = s.OrderNumber,
                       UserId = UserId,
                       Status = s.OrderStatu.StatusName,
                       TotalValue = s.OrderValue,
                       StatusId = s.StatusId,
                   }).OrderBy(o => o.Dated).ToList();

                return salesChallanNumberCollection;
            }
        }

        /// <summary>
        /// Returns the product, quantity, rate and amount of each line item of one order, sorted by
        /// product name. The query filters only by OrderId.
        /// </summary>
        public List<SalesOrderChallanItemEntity> GetCustomerSalesOrderItemList(Guid orderId)
        {
            using (InitDataEntity())
            {
                var salesOrderItemCollection = DataEntity.SalesOrderLineItems.Where(w => w.OrderId == orderId).Select(s => new SalesOrderChallanItemEntity
                {
                    ProductName = s.Product.ProductName,
                    Amount = s.Amount, ProductId = s.ProductId,
                    Quantity = s.Quantity,
                    Rate = s.Rate
                }).OrderBy(o => o.ProductName).ToList();

                return salesOrderItemCollection;
            }
        }




        #endregion Select
    }
}
