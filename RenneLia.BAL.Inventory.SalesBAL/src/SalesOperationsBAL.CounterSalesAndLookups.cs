/*
 * Provides sales voucher searches, doctor-name suggestions, last-sale history and counter
 * bill-payment tracking. Each method opens a data context with InitDataEntity in a using block and
 * materializes its query with ToList or FirstOrDefault before the context is disposed. The voucher
 * searches copy Sales rows into SaleEntity objects and keep only those matching the base class's
 * BusinessId and YearId. The counter methods read and write CounterPendingBill rows, and a sale
 * counts as paid when such a row exists for it. AddUpdateCounterSales and DeleteCounterSales
 * persist through SaveChanges, passing their own MethodBase.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using RenneLia.CommonEntities;
using RenneLia.DAL.GistSalesData.SalesEntities;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.BusinessLayer;
using RenneLia.Common;
namespace RenneLia.BAL.Inventory.SalesBAL
{
	public partial class SalesOperationsBAL : SalesBaseClass
	{
		/// <summary>
		/// Returns sales of the current business and year whose OrderDate equals orderDate, newest
		/// invoice first; no match gives an empty collection. The comparison is on the whole
		/// DateTime value, so a stored order date with a time part matches only a caller value with
		/// the same time. From the linked Account, only AccountName is copied.
		/// </summary>
		public ReadOnlyCollection<SaleEntity> GetVoucherEqualOrderDate(DateTime orderDate)
		{
			using (InitDataEntity())
			{
				// Where runs after Select, so it filters on the copied SaleEntity properties,
				// which hold the same values as the source columns.
				return
					new ReadOnlyCollection<SaleEntity>(
						DataEntity.Sales.Select(
							s => new SaleEntity
							{
								AdditionalDescription = s.AdditionalDescription,
								BillDiscount = s.BillDiscount,
								BrokerId = s.BrokerId,
								BusinessId = s.BusinessId,
								ChallanDate = s.ChallanDate,
								ChallanNumber = s.ChallanNumber,
								ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
								CounterId = s.CounterId,
								CreatedBy = s.CreatedBy,
								CreatedOn = s.CreatedOn,
								CustomerId = s.CustomerId,
								DiscountAccountId = s.DiscountAccountId,
								DoctorName = s.DoctorName,
								ExpensesCGSTTotal = s.ExpensesCGSTTotal,
								ExpensesIGSTTotal = s.ExpensesIGSTTotal,
								ExpensesSGSTTotal = s.ExpensesSGSTTotal,
								ExpensesTotal = s.ExpensesTotal,
								FixChargeTotalAmount = s.FixChargeTotalAmount,
								FormulaType = s.FormulaType,
								GrandTotal = s.GrandTotal,
								InvoiceDate = s.InvoiceDate,
								InvoiceNumber = s.InvoiceNumber,
								IsIntrastateSales = s.IsIntrastateSales,
								LineItemTotal = s.LineItemTotal,
								Narration = s.Narration,
								OrderDate = s.OrderDate,
								OrderNumber = s.OrderNumber,
								RoundOffAccountId = s.RoundOffAccountId,
								RoundOffAmount = s.RoundOffAmount,
								SalesAccountId = s.SalesAccountId,
								SalesId = s.SalesId,
								SalesManId = s.SalesManId,
								SequenceNumber = s.SequenceNumber,
								TaxAccountId = s.TaxAccountId,
								SalesModeId = s.SalesModeId,
								TaxAmount = s.TaxAmount,
								TaxPercentage = s.TaxPercentage,
								TaxRoundOffValue = s.TaxRoundOffValue,
								VoucherId = s.VoucherId,
								VoucherNumber = s.VoucherNumber,
								VoucherTypeId = s.VoucherTypeId,
								UpdatedBy = s.UpdatedBy,
								UpdatedOn = s.UpdatedOn,
								YearId = s.YearId,
								DiscountPercent = s.DiscountPercent,
								Account = new AccountEntity
								{
									AccountName = s.Account.AccountName
								}
							})
							.Where(
								w =>
									w.OrderDate == orderDate &&
									w.BusinessId == BusinessId &&
									(w.YearId == YearId))
							.OrderByDescending(o => o.InvoiceDate).ToList());
			}
		}
		/// <summary>
		/// Same projection and ordering as GetVoucherEqualOrderDate, but a sale matches when
		/// GrandTotal equals netAmount exactly. Decimal equality ignores trailing zeros, so 250.00
		/// matches 250, while 250.01 does not.
		/// </summary>
		public ReadOnlyCollection<SaleEntity> GetVoucherEqualNetAmount(decimal netAmount)
		{
			using (InitDataEntity())
			{
				return
				new ReadOnlyCollection<SaleEntity>(
						DataEntity.Sales.Select(
							s => new SaleEntity
							{
								AdditionalDescription = s.AdditionalDescription,
								BillDiscount = s.BillDiscount,
								BrokerId = s.BrokerId,
								BusinessId = s.BusinessId,
								ChallanDate = s.ChallanDate,
								ChallanNumber = s.ChallanNumber,
								ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
								CounterId = s.CounterId,
								CreatedBy = s.CreatedBy,
								CreatedOn = s.CreatedOn,
								CustomerId = s.CustomerId,
								DiscountAccountId = s.DiscountAccountId,
								DoctorName = s.DoctorName,
								ExpensesCGSTTotal = s.ExpensesCGSTTotal,
								ExpensesIGSTTotal = s.ExpensesIGSTTotal,
								ExpensesSGSTTotal = s.ExpensesSGSTTotal,
								ExpensesTotal = s.ExpensesTotal,
								FixChargeTotalAmount = s.FixChargeTotalAmount,
								FormulaType = s.FormulaType,
								GrandTotal = s.GrandTotal,
								InvoiceDate = s.InvoiceDate,
								InvoiceNumber = s.InvoiceNumber,
								IsIntrastateSales = s.IsIntrastateSales,
								LineItemTotal = s.LineItemTotal,
								Narration = s.Narration,
								OrderDate = s.OrderDate,
								OrderNumber = s.OrderNumber,
								RoundOffAccountId = s.RoundOffAccountId,
								RoundOffAmount = s.RoundOffAmount,
								SalesAccountId = s.SalesAccountId,
								SalesId = s.SalesId,
								SalesManId = s.SalesManId,
								SequenceNumber = s.SequenceNumber,
								TaxAccountId = s.TaxAccountId,
								SalesModeId = s.SalesModeId,
								TaxAmount = s.TaxAmount,
								TaxPercentage = s.TaxPercentage,
								TaxRoundOffValue = s.TaxRoundOffValue,
								VoucherId = s.VoucherId,
								VoucherNumber = s.VoucherNumber,
								VoucherTypeId = s.VoucherTypeId,
								UpdatedBy = s.UpdatedBy,
								UpdatedOn = s.UpdatedOn,
								YearId = s.YearId,
								DiscountPercent = s.DiscountPercent,
								Account = new AccountEntity
								{
									AccountName = s.Account.AccountName
								}
							})
							.Where(
								w =>
									(w.GrandTotal == netAmount) && (w.BusinessId == BusinessId) &&
									(w.YearId == YearId))
							.OrderByDescending(o => o.InvoiceDate).ToList());
			}
		}
		/// <summary>
		/// Lists DoctorName values from this business's sales that start with startWith, in
		/// alphabetical order. No year filter or Distinct is applied, so a doctor named on four
		/// bills appears four times.
		/// </summary>
		public ReadOnlyCollection<string> GetDoctorFromSales(string startWith)
		{
			using (InitDataEntity())
			{
				return
					new ReadOnlyCollection<string>(DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.DoctorName.StartsWith(startWith))
						.OrderBy(o => o.DoctorName)
						.Select(s => s.DoctorName)
						.ToList());
			}
		}
		/// <summary>
		/// Finds the most recent line item selling productId to customerId in this business, or
		/// returns null if none exists. Each of the customer's sales is joined to its line items
		/// whose batch belongs to the product, ordered by InvoiceDate descending, and the first row
		/// is taken. The query has no year filter, so sales from earlier years also count. When two
		/// lines share the latest invoice date, the query does not fix which one is returned.
		/// </summary>
		public SalesHistoryLineItemEntity GetProductLastSalesDetail(Guid productId, Guid customerId)
		{
			using (InitDataEntity())
			{
				var salesHistory = from s in DataEntity.Sales
								   where s.CustomerId == customerId && s.BusinessId == BusinessId
								   join d in DataEntity.SalesLineItems.Where(w => w.ProductBatch.ProductId == productId)
								   on s.SalesId equals d.SalesId
								   orderby s.InvoiceDate descending
								   select new
								   {
									   s,
									   d
								   } into h
								   select new SalesHistoryLineItemEntity
								   {
									   BatchId = h.d.BatchId,
									   BatchNumber = h.d.ProductBatch.BatchNumber,
									   Color = (h.d.ProductBatch.ColorMaster != null) ? h.d.ProductBatch.ColorMaster.ColorName : " ",
									   Size = (h.d.ProductBatch.SizeMaster != null) ? h.d.ProductBatch.SizeMaster.SizeName : " ",
									   Deal = h.d.Deal,
									   Discount = h.d.Discount1,
									   ExpDate = h.d.ProductBatch.ExpDate,
									   InvoiceDate = h.s.InvoiceDate,
									   InvoiceNumber = h.s.InvoiceNumber,
									   LineItemId = h.d.Id,
									   MRP = h.d.MRP,
									   ProductId = h.d.ProductBatch.ProductId,
									   ProductName = h.d.ProductBatch.Product.ProductName,
									   Quantity = h.d.Quantity,
									   SalesRate = h.d.SalesRate,
									   Tax = h.d.Tax,
								   };
				return salesHistory.FirstOrDefault();
			}
		}
		/// <summary>
		/// Lists sales invoiced exactly on currentDate that have no CounterPendingBill row, all
		/// labelled Unpaid, sorted by customer name and then invoice number. No BusinessId or
		/// YearId filter is applied.
		/// </summary>
		public List<CounterPendingSalesEntity> GetPendingCounterSales(DateTime currentDate)
		{
			using (InitDataEntity())
			{
				var bills =
						DataEntity.Sales.Where(w => w.CounterPendingBill == null && w.InvoiceDate == currentDate).Select(s => new CounterPendingSalesEntity
						{
							CustomerId = s.CustomerId,
							CustomerName = s.Account.AccountName,
							InvoiceDate = s.InvoiceDate,
							InvoiceNumber = s.InvoiceNumber,
							SalesId = s.SalesId,
							TotalAmount = s.GrandTotal,
							CounterName = s.Counter != null ? s.Counter.CounterName : "",
							Status = "Unpaid",
						}).OrderBy(o => o.CustomerName).ThenBy(t => t.InvoiceNumber).ToList();
				return bills;
			}
		}
		/// <summary>
		/// Lists every sale invoiced on currentDate with the same fields and ordering as
		/// GetPendingCounterSales. Status is Paid whenever a CounterPendingBill row exists,
		/// whatever its ApproveBillPaid value, and Unpaid otherwise.
		/// </summary>
		public List<CounterPendingSalesEntity> GetCounterAllSales(DateTime currentDate)
		{
			using (InitDataEntity())
			{
				var bills =
						DataEntity.Sales.Where(w => w.InvoiceDate == currentDate).Select(s => new CounterPendingSalesEntity
						{
							CustomerId = s.CustomerId,
							CustomerName = s.Account.AccountName,
							InvoiceDate = s.InvoiceDate,
							InvoiceNumber = s.InvoiceNumber,
							SalesId = s.SalesId,
							TotalAmount = s.GrandTotal,
							CounterName = s.Counter != null ? s.Counter.CounterName : "",
							Status = s.CounterPendingBill != null ? "Paid" : "Unpaid",
						}).OrderBy(o => o.CustomerName).ThenBy(t => t.InvoiceNumber).ToList();
				return bills;
			}
		}
		/// <summary>
		/// Records counter approval for a sale by creating its CounterPendingBill or overwriting
		/// the existing one, so repeated calls update a single row. The current UserId is stored as
		/// approver either way. A row is written even when approveBillPaid is false, and that alone
		/// removes the sale from GetPendingCounterSales.
		/// </summary>
		public void AddUpdateCounterSales(Guid salesId, Guid counterId, bool approveBillPaid, DateTime approveDate)
		{
			using (InitDataEntity())
			{
				// Only the first row for this SalesId is looked at; updates touch that row alone.
				CounterPendingBill bill = DataEntity.CounterPendingBills.Where(w => w.SalesId == salesId).FirstOrDefault();
				if (bill == null)
				{
					bill = new CounterPendingBill
					{
						SalesId = salesId,
						CounterId = counterId,
						ApprovalUserId = UserId,
						ApproveDate = approveDate,
						ApproveBillPaid = approveBillPaid,
					};
					DataEntity.CounterPendingBills.Add(bill);
				}
				else
				{
					bill.ApprovalUserId = UserId;
					bill.ApproveBillPaid = approveBillPaid;
					bill.ApproveDate = approveDate;
					bill.CounterId = counterId;
				}
				// A single SaveChanges covers both the insert and the update paths.
				SaveChanges(MethodBase.GetCurrentMethod());
			}
		}
		/// <summary>
		/// Removes the sale's CounterPendingBill so it shows as Unpaid again and returns to the
		/// pending list. When no row exists, nothing is removed or saved.
		/// </summary>
		public void DeleteCounterSales(Guid salesId)
		{
			using (InitDataEntity())
			{
				CounterPendingBill bill = DataEntity.CounterPendingBills.Where(w => w.SalesId == salesId).FirstOrDefault();
				if (bill != null)
				{
					DataEntity.CounterPendingBills.Remove(bill);
					SaveChanges(MethodBase.GetCurrentMethod());
				}
			}
		}
	}
}
