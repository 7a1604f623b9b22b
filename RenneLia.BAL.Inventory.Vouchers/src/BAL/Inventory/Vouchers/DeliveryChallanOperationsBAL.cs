/*
 * Creates, updates, reads and deletes delivery challans together with their line items, product
 * ledger entries and optional e-way bill detail, each method working inside a data context opened
 * by InitDataEntity. AddUpdate runs in a fixed order: it checks the future-date permission, writes
 * the header and any e-way bill, removes dropped lines, then upserts each submitted line and its
 * ledger entry through a ProductLedgerOperationsBAL that shares the same DataEntity. One
 * SaveChanges at the end commits all of it. New challans draw their sequence from
 * GetMaxChallanSequence, which GetMaxVoucherNumber also uses to build the display number. Delete
 * reports its outcome in a DeleteResult instead of throwing, and the read methods project rows
 * into entity types for challan screens and for sales entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

using FastMapper;

using RenneLia.Common.DeleteOperations;
using RenneLia.Common;
using RenneLia.Enums;

using RenneLia.BusinessLayer;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.VouchersDataContract;

using RenneLia.CommonEntities;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.BAL.Inventory.Vouchers
{
	/// <summary>
	/// Operation class for the Delivery Challan to perform CRUD Operations
	/// </summary>
	public class DeliveryChallanOperationsBAL : VoucherBaseClass, ICRUDVoucher<DeliveryChallanEntity, List<DeliveryChallanLineItemEntity>>
	{
		#region Constructors
		/// <summary>
		/// Takes no data context of its own, unlike the next constructor; each method opens one
		/// through InitDataEntity.
		/// </summary>
		public DeliveryChallanOperationsBAL(Guid userId, Guid businessId, Guid yearId)
			: base(userId, businessId, yearId)
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dataEntity">DataEntity object</param>
		/// <param name="userId">User Id</param>
		/// <param name="businessId">Business Id</param>
		/// <param name="yearId">Financial Year Id</param>
		public DeliveryChallanOperationsBAL(GistDBVoucherEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
			: base(dataEntity, userId, businessId, yearId)
		{
		}
		#endregion Constructors

		#region Private Methods
		/// <summary>
		/// Returns one more than the highest SequenceNumber among challans of the current YearId,
		/// or 1 when that year has none; for example, a highest value of 41 gives 42. The filter
		/// uses YearId only, not BusinessId.
		/// </summary>
		private long GetMaxChallanSequence()
		{
			using (InitDataEntity())
			{
				long nextchallanSequence = 1;

				// The Any check guards Max, which fails on an empty sequence of a non-nullable
				// value.
				if (DataEntity.DeliveryChallans.Any(w => w.YearId == YearId))
				{
					nextchallanSequence = DataEntity.DeliveryChallans.Where(w => w.YearId == YearId).Max(m => m.SequenceNumber) + 1;
				}

				return nextchallanSequence;
			}
		}
		#endregion Private Methods

		#region Public Methods
		/// <summary>
		/// The next challan number of the year: the challan sequence with the voucher type's prefix
		/// and suffix (challans are numbered by their own sequence, not by the account vouchers).
		/// </summary>
		public override string GetMaxVoucherNumber(short voucherTypeId, out long maxSequenceNumber)
		{
			// The sequence is computed first and returned through the out parameter, even when the
			// voucher type lookup below finds nothing.
			maxSequenceNumber = GetMaxChallanSequence();
			using (InitDataEntity())
			{
				VoucherType voucherType = DataEntity.VoucherTypes.FirstOrDefault(w => w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId);
				// The number is the prefix, then the sequence, then the suffix: prefix DC-,
				// sequence 42 and an empty suffix give DC-42. A voucher type id not found for this
				// business gives an empty string.
				return voucherType == null ? string.Empty : string.Format("{0}{1}{2}", voucherType.Prefix, maxSequenceNumber, voucherType.Sufix);
			}
		}

		/// <summary>
		/// Add or update a Delivery Challan record
		/// </summary>
		/// <param name="entity">Entity object of type <see cref="DeliveryChallanEntity"/></param>
		/// <param name="lineItemdetail">Line Item collection of type of <see cref="List&lt;DeliveryChallanLineItemEntity&gt;"/></param>
		/// <returns>Delivery Challan Id of type Guid</returns>
		public Guid AddUpdate(DeliveryChallanEntity entity, List<DeliveryChallanLineItemEntity> lineItemdetail)
		{
			// The check runs only when the permission key is present and set to true. It compares
			// dates without times, so any time on today's date passes. It throws before any
			// database work starts.
			if (GlobalVariables.UserPermissions.ContainsKey((int)BusinessPermissions.PreventFutureDateEntry))
			{
				if (GlobalVariables.UserPermissions[(int)BusinessPermissions.PreventFutureDateEntry])
				{
					if (entity.ChallanDate.Date > DateTime.Now.Date)
					{
						throw new Exception(@"Permission denied. Future date entry now allowed for user.");
					}
				}
			}

			#region EF Operations Core Block
			using (InitDataEntity())
			{
				DeliveryChallan deliveryChallan = null;

				// An empty ChallanId marks a new challan. Only inserts receive a sequence number,
				// so an existing challan keeps its own on update. ChallanNumber always comes from
				// the caller and is not generated here.
				if (entity.ChallanId == Guid.Empty)//Insert
				{
					deliveryChallan = new DeliveryChallan()
					{
						ChallanId = Guid.NewGuid(),
						BusinessId = BusinessId,
						YearId = YearId,
						SequenceNumber = this.GetMaxChallanSequence(),
						CreatedOn = DateTime.Now,
						CreatedBy = UserId
					};

					// Adding the new challan to the context now lets the e-way bill and the line
					// items below reference its ChallanId before the save.
					DataEntity.DeliveryChallans.Add(deliveryChallan);
				}
				else//Update
				{
					// An update looks up the challan by ChallanId alone, with no business or year
					// filter.
					deliveryChallan = DataEntity.DeliveryChallans.SingleOrDefault(w => w.ChallanId == entity.ChallanId);
				}

				#region Assignment
				// Header fields are copied the same way on insert and update, so the caller must
				// send every field, not only the changed ones.
				deliveryChallan.AccountId = entity.AccountId;
				deliveryChallan.VoucherTypeId = entity.VoucherTypeId;
				deliveryChallan.BillDiscount = entity.BillDiscount;
				deliveryChallan.ChallanDate = entity.ChallanDate;
				deliveryChallan.ChallanNumber = entity.ChallanNumber;
				deliveryChallan.GrandTotal = entity.GrandTotal;
				deliveryChallan.LineItemTotal = entity.LineItemTotal;
				deliveryChallan.Narration = entity.Narration;
				deliveryChallan.RoundOffAmount = entity.RoundOffAmount;
				deliveryChallan.TaxTotal = entity.TaxTotal;
				deliveryChallan.IsCompleted = entity.IsCompleted;
				deliveryChallan.IsInterstate = entity.IsInterstate;
				deliveryChallan.IsPurchaseChallan = entity.IsPurchaseChallan;
				deliveryChallan.IsRejection = entity.IsRejection;

				// The updated stamp is set on inserts as well, so a new challan's UpdatedOn
				// roughly equals its CreatedOn.
				deliveryChallan.UpdatedBy = UserId;
				deliveryChallan.UpdatedOn = DateTime.Now;

				#region Add/Update EWaybill
				// A null EWaybillDetailEntity leaves any stored e-way bill record untouched.
				// Otherwise the first record for the challan is updated, or a new one is created
				// with IsExported false.
				if (entity.EWaybillDetailEntity != null)
				{
					var eWayBillDetail = DataEntity.EWayBillDetails.Where(w => w.ChallanId == deliveryChallan.ChallanId).FirstOrDefault();
					if (eWayBillDetail == null)
					{
						eWayBillDetail = new EWayBillDetail()
						{
							Id = Guid.NewGuid(),
							ChallanId = deliveryChallan.ChallanId,
							IsExported = false
						};
						DataEntity.EWayBillDetails.Add(eWayBillDetail);
					}
					// Every e-way bill field is overwritten from the submitted entity. IsExported
					// is set only when the record is created and is never changed here.
					eWayBillDetail.AirWayBillNumber = entity.EWaybillDetailEntity.AirWayBillNumber;
					eWayBillDetail.Dated = entity.EWaybillDetailEntity.Dated;
					eWayBillDetail.Distance = entity.EWaybillDetailEntity.Distance;
					eWayBillDetail.EWayBillNumber = entity.EWaybillDetailEntity.EWayBillNumber;
					eWayBillDetail.EWayDates = entity.EWaybillDetailEntity.EWayDates;
					eWayBillDetail.TransportAccountId = entity.EWaybillDetailEntity.TransportAccountId;
					eWayBillDetail.TransportId = entity.EWaybillDetailEntity.TransportId;
					eWayBillDetail.TransportModeTypeId = entity.EWaybillDetailEntity.TransportModeTypeId;
					eWayBillDetail.TransportSubTypeId = entity.EWaybillDetailEntity.TransportSubTypeId;
					eWayBillDetail.VehicleNumber = entity.EWaybillDetailEntity.VehicleNumber;
				}
				#endregion Add/Update EWaybill

				#region Delete

				// Deletion runs before the upsert loop, so submitted ids are compared against the
				// lines as loaded. A line that was dropped from the list but is linked to a sales
				// line stays in place.
				if (deliveryChallan.DeliveryChallanLineItems != null)
				{
					// Only lines that are missing from the submitted list and have no linked sales
					// line item are removed. A null or an empty collection both count as no link.
					var deleteList = deliveryChallan.DeliveryChallanLineItems.Where(w => !(lineItemdetail.Select(s => s.Id).Contains(w.Id)) && (w.SalesLineItems == null || !w.SalesLineItems.Any())).ToList();

					if (deleteList != null)
					{
						foreach (DeliveryChallanLineItem deliveryChallanLineItem in deleteList)
						{
							if (deliveryChallanLineItem.ProductLedgers != null)
							{
								// The ledger entries are copied into a list before removal so that
								// the navigation collection is not changed while it is being
								// iterated. Each line's entries are removed before the line
								// itself.
								foreach (ProductLedger productLedger in deliveryChallanLineItem.ProductLedgers.ToList())
								{
									DataEntity.ProductLedgers.Remove(productLedger);
								}
							}

							DataEntity.DeliveryChallanLineItems.Remove(deliveryChallanLineItem);
						}
					}
				}

				#endregion Delete

				// A null list skips the line loop, so the header is saved without any line
				// changes.
				if (lineItemdetail != null)
				{
					ProductLedger productLedger = null;

					// The ledger helper is built on this same DataEntity, so its additions and
					// changes commit with the SaveChanges below.
					ProductLedgerOperationsBAL productLedgerOperationsBAL = new ProductLedgerOperationsBAL(DataEntity, UserId, BusinessId, YearId);

					// The counter increases for every submitted line, skipped ones included, so
					// SerialNumber follows list position: the third entry gets 3 even when the
					// second was skipped.
					int serialNumberCounter = 0;
					foreach (var deliveryChallanLineItemEntity in lineItemdetail)
					{
						DeliveryChallanLineItem lineItem = null;
						serialNumberCounter++;

						// An empty Id marks a new line. productLedger is reset to null so that
						// AddUpdateProductLedger receives no existing entry and does not reuse the
						// previous line's entry.
						if (deliveryChallanLineItemEntity.Id == Guid.Empty)//Insert
						{
							lineItem = new DeliveryChallanLineItem();
							lineItem.Id = Guid.NewGuid();
							lineItem.ChallanId = deliveryChallan.ChallanId;

							lineItem.CreatedBy = UserId;
							lineItem.CreatedOn = DateTime.Now;

							DataEntity.DeliveryChallanLineItems.Add(lineItem);

							productLedger = null;
						}
						else//Update
						{
							lineItem = DataEntity.DeliveryChallanLineItems.Where(w => w.Id == deliveryChallanLineItemEntity.Id).FirstOrDefault();
							// Only the first ledger entry of an existing line is passed on for
							// updating.
							productLedger = lineItem.ProductLedgers.FirstOrDefault();

							//if previous record is referenced by sale item---skip product ledger update
							if (lineItem.SalesLineItems != null && lineItem.SalesLineItems.Count() > 0)
							{
								// The skip leaves the line's fields, its ledger entry and the
								// caller's updated stamp unchanged. The serial counter has already
								// advanced, so the line keeps its old SerialNumber.
								continue;
							}
						}

						// The fields are copied from the caller. ProductId is not stored on the
						// line; it goes only to the ledger call below.
						lineItem.SerialNumber = serialNumberCounter;
						lineItem.Amount = deliveryChallanLineItemEntity.Amount;
						lineItem.BatchId = deliveryChallanLineItemEntity.BatchId;
						lineItem.DiscountPercentage = deliveryChallanLineItemEntity.DiscountPercentage;
						lineItem.GodownId = deliveryChallanLineItemEntity.GodownId;
						lineItem.Amount = deliveryChallanLineItemEntity.Amount;
						lineItem.MRP = deliveryChallanLineItemEntity.MRP;
						lineItem.Rack = deliveryChallanLineItemEntity.Rack;
						lineItem.PurchaseRate = deliveryChallanLineItemEntity.PurchaseRate;
						lineItem.Quantity = deliveryChallanLineItemEntity.Quantity;
						lineItem.SalesRate = deliveryChallanLineItemEntity.SalesRate;
						lineItem.BulkPurchaseRate = deliveryChallanLineItemEntity.BulkPurchaseRate;
						lineItem.BulkQuantity = deliveryChallanLineItemEntity.BulkQuantity;
						lineItem.BulkSalesRate = deliveryChallanLineItemEntity.BulkSalesRate;
						lineItem.TaxPercentage = deliveryChallanLineItemEntity.TaxPercentage;

						//call Product ledger to add the transaction

						productLedger = productLedgerOperationsBAL.AddUpdateProductLedger
							(
								productLedger,
								lineItem.GodownId,
								deliveryChallan.VoucherTypeId,
								deliveryChallan.ChallanId,
								deliveryChallan.ChallanDate,
								deliveryChallan.ChallanNumber,
								deliveryChallanLineItemEntity.ProductId,
								lineItem.BatchId,
								null,

								lineItem.BulkQuantity,
								lineItem.Quantity,
								lineItem.Rack,

								false,
								string.Empty,
								null,

								lineItem.BulkPurchaseRate,
								lineItem.PurchaseRate,
								lineItem.BulkSalesRate,
								lineItem.SalesRate,
								lineItem.MRP,
								lineItem.Amount,
								(lineItem.Quantity == 0 ? 0 : (lineItem.Amount / lineItem.Quantity)),

								deliveryChallan.Narration,
								false
							);

						// The ledger entry comes back from AddUpdateProductLedger, which receives
						// Amount divided by Quantity as the unit value: 500 over 4 gives 125, and
						// a quantity of 0 gives 0. That entry then replaces the line's ledger
						// collection with a single-item list.
						var listProductLedger = new List<ProductLedger>();
						listProductLedger.Add(productLedger);
						lineItem.ProductLedgers = listProductLedger;

						// The updated stamp goes on the submitted entity object, not on the stored
						// line.
						deliveryChallanLineItemEntity.UpdatedBy = UserId;
						deliveryChallanLineItemEntity.UpdatedOn = DateTime.Now;
					}
				}

				// A single save commits the header, the e-way bill, the deletions, the lines and
				// the ledger entries queued above.
				SaveChanges(MethodBase.GetCurrentMethod());

				// For an insert this returns the newly generated id, which callers need in order
				// to reload the challan.
				return deliveryChallan.ChallanId;
				#endregion Assignment
			}
			#endregion EF Operations Core Block
		}

		/// <summary>
		/// Delete a Delivery Challan record
		/// </summary>
		/// <param name="id">Delivery Challan Id of type <see cref="System.Guid"/></param>
		/// <returns>Operation record of type <see cref="DeleteResult"/></returns>
		public DeleteResult Delete(Guid id)
		{
			// Any exception, including one raised by the save, is caught and returned as
			// DeleteFail with its message, so callers must check the result instead of catching.
			DeleteResult response;
			try
			{
				#region EF Operations Core Block
				using (InitDataEntity())
				{
					// The challan is looked up by id alone, with no business or year filter.
					DeliveryChallan deliveryChallan = DataEntity.DeliveryChallans.Where(w => w.ChallanId == id).SingleOrDefault();

					// Removal runs in order: ledger entries first, then lines, then the header.
					// Every step is queued and committed by one save.
					List<DeliveryChallanLineItem> deliveryChallanLineItems = DataEntity.DeliveryChallanLineItems.Where(w => w.ChallanId == id).ToList();
					if (deliveryChallanLineItems != null)
					{
						foreach (var deliveryChallanLineItem in deliveryChallanLineItems)
						{
							if (deliveryChallanLineItem.ProductLedgers != null)
							{
								foreach (ProductLedger productLedger in deliveryChallanLineItem.ProductLedgers.ToList())
								{
									DataEntity.ProductLedgers.Remove(productLedger);
								}
							}
							DataEntity.DeliveryChallanLineItems.Remove(deliveryChallanLineItem);
						}
					}

					DataEntity.DeliveryChallans.Remove(deliveryChallan);

					SaveChanges(MethodBase.GetCurrentMethod());

					// A successful result carries the challan number so that callers can show
					// which challan was removed.
					response = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, deliveryChallan.ChallanNumber);
				}
				#endregion EF Operations Core Block
			}
			catch (Exception ex)
			{
				response = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, ex.Message);
			}
			return response;
		}

		/// <summary>
		/// Get a single Delivery Challan record matching the Id
		/// </summary>
		/// <param name="id">Id of type <see cref="System.Guid"/></param>
		/// <returns>Entity object of type <see cref="DeliveryChallanEntity"/></returns>
		public DeliveryChallanEntity Get(Guid id)
		{
			#region EF Operations Core Block
			using (InitDataEntity())
			{
				// A match also requires the current YearId and BusinessId, so a challan from
				// another year or business is not returned. The Select projects only header
				// fields; lines and the e-way bill are read separately below.
				DeliveryChallanEntity data = DataEntity.DeliveryChallans
					.Where(w => w.ChallanId == id && w.YearId == YearId && w.BusinessId == BusinessId)
					.Select(s => new DeliveryChallanEntity()
					{
						YearId = s.YearId,
						BusinessId = s.BusinessId,
						IsPurchaseChallan = s.IsPurchaseChallan,
						IsRejection = s.IsRejection,
						IsCompleted = s.IsCompleted,
						IsInterstate = s.IsInterstate,

						AccountName = s.Account.AccountName,

						VoucherTypeId = s.VoucherTypeId,
						VoucherTypeName = s.VoucherType.VoucherTypeName,

						BillDiscount = s.BillDiscount,
						ChallanDate = s.ChallanDate,
						ChallanId = s.ChallanId,
						ChallanNumber = s.ChallanNumber,
						AccountId = s.AccountId,
						GrandTotal = s.GrandTotal,
						LineItemTotal = s.LineItemTotal,
						Narration = s.Narration,
						RoundOffAmount = s.RoundOffAmount,
						TaxTotal = s.TaxTotal,
						CreatedBy = s.CreatedBy,
						CreatedOn = s.CreatedOn,
						SequenceNumber = s.SequenceNumber,
						UpdatedBy = s.UpdatedBy,
						UpdatedOn = s.UpdatedOn
					}).SingleOrDefault();

				// Lines are mapped with TypeAdapter in SerialNumber order, which is the list order
				// last saved by AddUpdate.
				data.DeliveryChallanLineItems = TypeAdapter.Adapt<List<DeliveryChallanLineItem>, List<DeliveryChallanLineItemEntity>>(DataEntity.DeliveryChallanLineItems.Where(w => w.ChallanId == data.ChallanId).OrderBy(o => o.SerialNumber).ToList());

				// FirstOrDefault takes at most one e-way bill record per challan and returns null
				// when there is none.
				data.EWaybillDetailEntity = TypeAdapter.Adapt<EWayBillDetail, EWaybillDetailEntity>(DataEntity.EWayBillDetails.Where(w => w.ChallanId == id).FirstOrDefault());
				return data;
			}
			#endregion EF Operations Core Block
		}

		/// <summary>
		/// Check for duplicate records
		/// </summary>
		/// <param name="id">Id of type <see cref="Guid"/></param>
		/// <param name="challanNumber">Delivery Challan Number of type <see cref="string"/></param>
		/// <returns>Boolean true for duplicate entities else false</returns>
		public bool IsDuplicate(Guid id, string challanNumber)
		{
			// A null or empty number is never treated as a duplicate, and no query runs.
			bool isDuplicate = false;

			if (!string.IsNullOrEmpty(challanNumber))
			{
				using (InitDataEntity())
				{
					// Excluding the challan's own id lets an update keep its current number. For
					// example, DC-42 counts as a duplicate only when another challan in this
					// business and year already uses it.
					isDuplicate = DataEntity.DeliveryChallans.Where(w => w.ChallanNumber == challanNumber && w.ChallanId != id && w.BusinessId == BusinessId && w.YearId == YearId).Any();
				}
			}
			return isDuplicate;
		}

		/// <summary>
		/// Retreive the list of Delivery Challan records
		/// </summary>
		/// <returns>Read only collection of result set</returns>
		public ReadOnlyCollection<DeliveryChallanEntity> List(short parentVoucherTypeId)
		{
			#region EF Operations Core Block
			using (InitDataEntity())
			{
				// Challans are chosen by the parent of their voucher type, so several child
				// voucher types can appear in one list. ToList runs the query before the context
				// is disposed, and results are sorted by ChallanDate.
				return
					new ReadOnlyCollection<DeliveryChallanEntity>
					(
						(from s
								in DataEntity.DeliveryChallans
									.Where(w => w.BusinessId == BusinessId && w.YearId == YearId &&
												w.VoucherType.ParentVoucherTypeId == parentVoucherTypeId)
							 select new DeliveryChallanEntity()
							 {
								 YearId = s.YearId,
								 BusinessId = s.BusinessId,

								 AccountName = s.Account.AccountName,

								 BillDiscount = s.BillDiscount,
								 ChallanDate = s.ChallanDate,
								 ChallanId = s.ChallanId,
								 ChallanNumber = s.ChallanNumber,
								 AccountId = s.AccountId,
								 GrandTotal = s.GrandTotal,
								 LineItemTotal = s.LineItemTotal,
								 Narration = s.Narration,
								 RoundOffAmount = s.RoundOffAmount,
								 TaxTotal = s.TaxTotal,
								 VoucherTypeId = s.VoucherTypeId,
								 VoucherTypeName = s.VoucherType.VoucherTypeName,

								 IsCompleted = s.IsCompleted,
								 IsRejection = s.IsRejection,
								 SequenceNumber = s.SequenceNumber,

								 IsPurchaseChallan = s.IsPurchaseChallan,
								 IsInterstate = s.IsInterstate
							 })
								.OrderBy(o => o.ChallanDate)
								.ToList()
					);
			}
			#endregion EF Operations Core Block
		}
		#endregion Public Methods

		#region SaleBAL Operation
		public List<SalesOrderChallanNumberEntity> GetCustomerChallanList(Guid customerId)
		{
			using (InitDataEntity())
			{
				// Only open challans qualify here: those not completed, not purchase challans, and
				// belonging to the given customer in the current business and year.
				var query = DataEntity.DeliveryChallans
					   .Where(w => w.BusinessId == BusinessId && w.YearId == YearId &&
								  w.IsCompleted == false && w.IsPurchaseChallan == false &&
								  w.AccountId == customerId
						   );

				// Both DueDate and Dated take ChallanDate, Status is the fixed text Challan, and
				// UserId is the current user, not the challan's creator. Rows are sorted by date.
				List<SalesOrderChallanNumberEntity> salesOrderChallanList = query.Select(s => new SalesOrderChallanNumberEntity()
				{
					YearId = s.YearId,
					BusinessId = s.BusinessId,

					DueDate = s.ChallanDate,
					Dated = s.ChallanDate,
					UniqueId = s.ChallanId,
					RefNumber = s.ChallanNumber,

					UserId = UserId,
					Status = "Challan",
					TotalValue = s.GrandTotal,
					IsChallan = true
				})
				.OrderBy(o => o.Dated)
				.ToList();
				return salesOrderChallanList;
			}
		}
		public List<SalesOrderChallanItemEntity> GetCustomerChallanItemList(Guid challanId)
		{
			using (InitDataEntity())
			{
				// The lines are filtered by challan id alone.
				var query = DataEntity.DeliveryChallanLineItems
					   .Where(w => w.ChallanId == challanId);

				// The product comes through the line's batch. DiscountPercentage is always 0
				// whatever the stored line holds, a missing godown becomes Guid.Empty, and rows
				// are sorted by product name.
				List<SalesOrderChallanItemEntity> salesOrderChallanItemList =
					query.Select(s => new SalesOrderChallanItemEntity()
					{
						ProductName = s.ProductBatch.Product.ProductName,
						Amount = s.Amount,
						ProductId = s.ProductBatch.ProductId,
						Quantity = s.Quantity,
						Rate = s.SalesRate,
						DiscountPercentage = 0,
						TaxPercentage = s.TaxPercentage,
						BatchId = s.BatchId,
						Id = s.Id,
						GodownId = s.GodownId.HasValue ? s.GodownId.Value : Guid.Empty,

						IsChallan = true,

						BulkQuantity = s.BulkQuantity,
						BulkRate = s.BulkSalesRate,
					}).OrderBy(o => o.ProductName).ToList();

				return salesOrderChallanItemList;
			}
		}
		#endregion
	}

}
