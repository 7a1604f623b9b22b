/*
 * Saves a new sales invoice with hand-written, parameterised SQL run through SqlHelperDAL.
 * AddSales checks the user's back-date and future-date permissions, generates one id, and reads
 * the next voucher number and sequence. It then opens a transaction on a single helper and writes,
 * in order: the voucher and ledger rows; the Sales header; optional other-detail, address, e-way
 * bill, POS payment and advance adjustment rows; the customer's pending bill; each line with its
 * scheme, stock ledger, batch serial and tax rows; and the expense rows. It commits at the end or
 * rolls back on any exception.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using Enums = RenneLia.Enums;
using DataTypeConversion = RenneLia.Common.DataTypeConversion;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.CommonEntities;
using ValidateInput = RenneLia.Common.ValidateInput;
using GlobalVariables = RenneLia.Common.GlobalVariables;
using SettingVariables = RenneLia.Common.Settings.SettingVariables;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    /// <summary>
    /// Business-layer writer for sales vouchers. It builds parameterised SQL and runs it through
    /// SqlHelperDAL. BusinessId, YearId and UserId come from the base class and stamp every row
    /// written here.
    /// </summary>
    public partial class SalesOperationsSqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// Keys into GlobalVariables.UserPermissions. When a key is present and set to true, the
        /// matching date restriction applies to the current user.
        /// </summary>
        private const short BackDateEntryPermission = -3006;
        /// <summary>
        /// This key is read the same way as the back-date key: the restriction applies only when
        /// the key is present and true. Both keys can be true for the same user.
        /// </summary>
        private const short FutureDateEntryPermission = -3007;

        #region DALMethods

        /// <summary>
        /// Saves one new sales invoice and everything hanging off it, and returns the new sales id.
        /// The date-permission checks and voucher numbering run before the transaction opens. Every
        /// insert and update after that shares one transaction, so a failure at any step leaves no
        /// part of the invoice saved.
        /// </summary>
        public Guid AddSales(SalesSaveEntity salesSaveEntity)
        {
            // The back-date check runs only when the permission key exists and is true. A missing
            // key or a false value lets any earlier date through.
            if (GlobalVariables.UserPermissions.ContainsKey(BackDateEntryPermission) && GlobalVariables.UserPermissions[BackDateEntryPermission])
            {
                // The latest voucher date already recorded for this voucher type is the reference
                // point. When it is null, as on a type with no vouchers yet, the back-date check
                // is skipped.
                var today = GetMaxVoucherDate(salesSaveEntity.voucherTypeId);
                // IsBackDateEntry receives the reference date, the new invoice date, the Sales
                // voucher type and the permission key. A true result throws here, before salesId
                // is generated or any write begins, so a rejected invoice leaves nothing behind.
                if (today != null && ValidateInput.IsBackDateEntry(today, salesSaveEntity.invoiceDate, Enums.VoucherTypeEnum.Sales, BackDateEntryPermission))
                {
                    // This is a plain Exception with only a message, so a caller can tell this
                    // rejection from other failures only by its text.
                    throw new Exception("Permission denied. Back date entry now allowed for user.");
                }
            }
            // This check runs independently of the back-date check, so one user can be held to
            // both restrictions at once.
            if (GlobalVariables.UserPermissions.ContainsKey(FutureDateEntryPermission) && GlobalVariables.UserPermissions[FutureDateEntryPermission])
            {
                // Only the date parts are compared, so an invoice dated today at any time still
                // passes. A date one day ahead of the local clock is rejected.
                if (salesSaveEntity.invoiceDate.Date > DateTime.Now.Date)
                {
                    // This is also thrown before the transaction opens, so no rollback is
                    // involved.
                    throw new Exception("Permission denied. Future date entry now allowed for user.");
                }
            }

            // This one id is reused as the Sales key, the VoucherId, the PendingBillId and
            // RefUniqueId, and the TransactionId in the stock, tax and expense rows. Those tables
            // are tied back to the invoice through this value.
            var salesId = Guid.NewGuid();
            // The voucher number and sequence are read before the transaction starts and before
            // the entity's own invoice number is looked at. The generated number is always stored
            // as VoucherNumber, even when the caller supplied an invoice number.
            var voucherNumber = this.GetMaxSalesVoucherNumber(salesSaveEntity.voucherTypeId, out long sequenceNumber);
            // This is passed to the voucher and ledger step. It is read separately from the
            // sequence number returned above.
            var maxSequenceNumber = GetMaxVoucherSequenceNumber(salesSaveEntity.voucherTypeId);


            // One helper instance serves every write below and is disposed when this block ends,
            // after either the commit or the rollback.
            using (var sqlHelper = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                // Only the statements from BeginTransaction onward are covered. The number and
                // sequence reads above ran earlier, so if they throw, nothing has been opened that
                // would need undoing.
                try
                {
                    // Every statement from here to the commit must run through this same sqlHelper
                    // so that it shares the transaction.
                    sqlHelper.BeginTransaction();
                    // A non-empty invoice number from the caller is kept. An empty or null one is
                    // replaced by the generated voucher number. The result is written back to the
                    // entity so the pending bill and stock ledger below carry the same number.
                    salesSaveEntity.invoiceNumber = !string.IsNullOrEmpty(salesSaveEntity.invoiceNumber) ? salesSaveEntity.invoiceNumber : voucherNumber;
                    // The voucher and account ledger rows are written first, inside the
                    // transaction, using the same salesId.
                    this.AddVoucherAndAccountLedger(salesSaveEntity, salesId, sqlHelper, maxSequenceNumber);
                    // The column list and the VALUES list run in the same order. Adding a column
                    // means adding its name, a matching @ placeholder and a parameter with that
                    // name below.
                    string queryString = "INSERT INTO Sales (SalesId, VoucherId, BusinessId, YearId, SequenceNumber, VoucherNumber," +
                        "CreatedBy, CreatedOn, InvoiceNumber, CounterId, VoucherTypeId, IsIntrastateSales, CustomerId, InvoiceDate, BillDiscount, " +
                        "TaxPercentage, DiscountPercent, DiscountAccountId, RoundOffAccountId, Narration, RoundOffAmount, SalesAccountId, SalesModeId, " +
                        "DoctorName, RefNumber, UpdatedBy, UpdatedOn, LineItemTotal, FormulaType, GrandTotal, SalesManId, ChargePerQtyTotalAmount, FixChargeTotalAmount, " +
                        "ExpensesTotal, ExpensesIGSTTotal, ExpensesCGSTTotal, ExpensesSGSTTotal, TaxAmount, TaxRoundOffValue, ChallanNumber, ChallanDate, DueDate) " +
                        "VALUES (@SalesId, @VoucherId, @BusinessId, @YearId, @SequenceNumber, @VoucherNumber,@CreatedBy, @CreatedOn, " +
                        "@InvoiceNumber, @CounterId, @VoucherTypeId, @IsIntrastateSales, @CustomerId, @InvoiceDate, @BillDiscount, @TaxPercentage, @DiscountPercent, " +
                        "@DiscountAccountId, @RoundOffAccountId, @Narration, @RoundOffAmount, @SalesAccountId, @SalesModeId, @DoctorName, @RefNumber, @UpdatedBy, @UpdatedOn," +
                        " @LineItemTotal, @FormulaType, @GrandTotal, @SalesManId, @ChargePerQtyTotalAmount, @FixChargeTotalAmount, @ExpensesTotal, @ExpensesIGSTTotal, " +
                        "@ExpensesCGSTTotal, @ExpensesSGSTTotal, @TaxAmount, @TaxRoundOffValue, @ChallanNumber, @ChallanDate, @DueDate)";


                    // Each ParameterName is the placeholder's name without the leading @ sign.
                    // Every parameter list in this method follows the same naming.
                    var parameters = new List<SqlParametersEntity>();
                    parameters.Add(new SqlParametersEntity { ParameterName = "SalesId", DbType = DbType.Guid, Value = salesId });
                    parameters.Add(new SqlParametersEntity { ParameterName = "VoucherId", DbType = DbType.Guid, Value = salesId });
                    parameters.Add(new SqlParametersEntity { ParameterName = "BusinessId", DbType = DbType.Guid, Value = this.BusinessId });
                    parameters.Add(new SqlParametersEntity { ParameterName = "YearId", DbType = DbType.Guid, Value = this.YearId });
                    // The header's SequenceNumber is the value GetMaxSalesVoucherNumber returned
                    // together with voucherNumber, so the stored number and sequence come from the
                    // same call.
                    parameters.Add(new SqlParametersEntity { ParameterName = "SequenceNumber", DbType = DbType.Int64, Value = sequenceNumber });
                    parameters.Add(new SqlParametersEntity { ParameterName = "VoucherNumber", DbType = DbType.String, Value = voucherNumber });
                    parameters.Add(new SqlParametersEntity { ParameterName = "CreatedBy", DbType = DbType.Guid, Value = UserId });
                    // CreatedOn takes the local clock of the machine running this code, not the
                    // database server's time.
                    parameters.Add(new SqlParametersEntity { ParameterName = "CreatedOn", DbType = DbType.DateTime, Value = DateTime.Now });

                    // After the assignment above this always resolves to
                    // salesSaveEntity.invoiceNumber. The fallback only matters if that assignment
                    // is removed.
                    parameters.Add(new SqlParametersEntity { ParameterName = "InvoiceNumber", DbType = DbType.String, Value = !string.IsNullOrEmpty(salesSaveEntity.invoiceNumber) ? salesSaveEntity.invoiceNumber : voucherNumber });
                    // A counter id of Guid.Empty is treated the same as no counter and stored as
                    // NULL.
                    if (salesSaveEntity.counterId.HasValue && salesSaveEntity.counterId.Value != Guid.Empty)
                        parameters.Add(new SqlParametersEntity { ParameterName = "CounterId", DbType = DbType.Guid, Value = salesSaveEntity.counterId.Value });
                    else
                        parameters.Add(new SqlParametersEntity { ParameterName = "CounterId", DbType = DbType.Guid, Value = System.DBNull.Value });

                    // voucherTypeId goes in as Int16 here and in the pending bill, stock ledger
                    // and expense rows below. All of them read the same field, so those rows
                    // always agree on the type.
                    parameters.Add(new SqlParametersEntity { ParameterName = "VoucherTypeId", DbType = DbType.Int16, Value = salesSaveEntity.voucherTypeId });
                    // The header only stores this flag. Further down, in bill-wise tax mode with
                    // separate GST accounts, the same value chooses between one IGST tax row and a
                    // halved CGST and SGST pair for each line.
                    parameters.Add(new SqlParametersEntity { ParameterName = "IsIntrastateSales", DbType = DbType.Boolean, Value = salesSaveEntity.isIntrastateSales });
                    // The same customerId becomes the account of the pending bill and of every
                    // advance adjustment written below.
                    parameters.Add(new SqlParametersEntity { ParameterName = "CustomerId", DbType = DbType.Guid, Value = salesSaveEntity.customerId });
                    // The full invoice date, time included, is stored here; only the future-date
                    // check above compared date parts. The payment, pending bill and stock rows
                    // below reuse this same value.
                    parameters.Add(new SqlParametersEntity { ParameterName = "InvoiceDate", DbType = DbType.DateTime, Value = salesSaveEntity.invoiceDate });
                    // Entity and column names differ here and further down. billDiscountAmount
                    // goes to BillDiscount, billRoundOffAmount to RoundOffAmount, salesFormula to
                    // FormulaType and totalTaxAmount to TaxAmount, so match on the parameter name
                    // when tracing a column.
                    parameters.Add(new SqlParametersEntity { ParameterName = "BillDiscount", DbType = DbType.Decimal, Value = salesSaveEntity.billDiscountAmount });

                    parameters.Add(new SqlParametersEntity { ParameterName = "TaxPercentage", DbType = DbType.Decimal, Value = salesSaveEntity.taxPercent });
                    parameters.Add(new SqlParametersEntity { ParameterName = "DiscountPercent", DbType = DbType.Decimal, Value = salesSaveEntity.discountPercent });
                    // Optional ids and text are sent as DBNull when null, so the columns hold NULL
                    // rather than an empty value.
                    parameters.Add(new SqlParametersEntity { ParameterName = "DiscountAccountId", DbType = DbType.Guid, Value = salesSaveEntity.discountAccountId ?? (object)System.DBNull.Value });
                    parameters.Add(new SqlParametersEntity { ParameterName = "RoundOffAccountId", DbType = DbType.Guid, Value = salesSaveEntity.roundOffAccountId ?? (object)System.DBNull.Value });
                    // GetVoucherEqualNarration compares this header narration column for exact
                    // equality.
                    parameters.Add(new SqlParametersEntity { ParameterName = "Narration", DbType = DbType.String, Value = salesSaveEntity.narration ?? (object)System.DBNull.Value });
                    parameters.Add(new SqlParametersEntity { ParameterName = "RoundOffAmount", DbType = DbType.Decimal, Value = salesSaveEntity.billRoundOffAmount });

                    // Unlike the optional account ids around it, salesAccountId has no DBNull
                    // fallback, so the header always carries the value the entity holds.
                    parameters.Add(new SqlParametersEntity { ParameterName = "SalesAccountId", DbType = DbType.Guid, Value = salesSaveEntity.salesAccountId });
                    parameters.Add(new SqlParametersEntity { ParameterName = "SalesModeId", DbType = DbType.Int16, Value = salesSaveEntity.salesModeId ?? (object)System.DBNull.Value });
                    parameters.Add(new SqlParametersEntity { ParameterName = "DoctorName", DbType = System.Data.DbType.String, Value = salesSaveEntity.doctorName ?? (object)System.DBNull.Value });
                    parameters.Add(new SqlParametersEntity { ParameterName = "RefNumber", DbType = System.Data.DbType.String, Value = salesSaveEntity.refNumber ?? (object)System.DBNull.Value });
                    // UpdatedBy is set to the creating user, so a new invoice already shows its
                    // creator as the last updater.
                    parameters.Add(new SqlParametersEntity { ParameterName = "UpdatedBy", DbType = DbType.Guid, Value = UserId });
                    // CreatedOn and UpdatedOn each read DateTime.Now separately, so they can
                    // differ by a few ticks.
                    parameters.Add(new SqlParametersEntity { ParameterName = "UpdatedOn", DbType = DbType.DateTime, Value = DateTime.Now });
                    // Totals are stored exactly as passed in. This method never recomputes
                    // lineItemTotal, grandTotal or the tax totals from the lines it writes further
                    // down.
                    parameters.Add(new SqlParametersEntity { ParameterName = "LineItemTotal", DbType = DbType.Decimal, Value = salesSaveEntity.lineItemTotal });
                    parameters.Add(new SqlParametersEntity { ParameterName = "FormulaType", DbType = DbType.Int16, Value = salesSaveEntity.salesFormula });
                    // grandTotal is also the Amount of the pending bill written below, which is
                    // the figure GetOverdueAmount starts from when it works out what the customer
                    // still owes.
                    parameters.Add(new SqlParametersEntity { ParameterName = "GrandTotal", DbType = DbType.Decimal, Value = salesSaveEntity.grandTotal });
                    parameters.Add(new SqlParametersEntity { ParameterName = "SalesManId", DbType = DbType.Guid, Value = salesSaveEntity.salesmanId ?? (object)System.DBNull.Value });
                    parameters.Add(new SqlParametersEntity { ParameterName = "ChargePerQtyTotalAmount", DbType = DbType.Decimal, Value = salesSaveEntity.chargePerQtyTotal });
                    parameters.Add(new SqlParametersEntity { ParameterName = "FixChargeTotalAmount", DbType = DbType.Decimal, Value = salesSaveEntity.fixChargeTotal });
                    parameters.Add(new SqlParametersEntity { ParameterName = "ExpensesTotal", DbType = DbType.Decimal, Value = salesSaveEntity.expensesTotal });
                    parameters.Add(new SqlParametersEntity { ParameterName = "ExpensesIGSTTotal", DbType = DbType.Decimal, Value = salesSaveEntity.expensesIGSTTotal });
                    parameters.Add(new SqlParametersEntity { ParameterName = "ExpensesCGSTTotal", DbType = DbType.Decimal, Value = salesSaveEntity.expensesCGSTTotal });
                    parameters.Add(new SqlParametersEntity { ParameterName = "ExpensesSGSTTotal", DbType = DbType.Decimal, Value = salesSaveEntity.expensesSGSTTotal });
                    parameters.Add(new SqlParametersEntity { ParameterName = "TaxAmount", DbType = DbType.Decimal, Value = salesSaveEntity.totalTaxAmount });
                    parameters.Add(new SqlParametersEntity { ParameterName = "TaxRoundOffValue", DbType = DbType.Decimal, Value = salesSaveEntity.taxRoundOffAmount });

                    // ChallanNumber and ChallanDate live on the Sales row but are taken from the
                    // other-details entity. With no other details, the number is an empty string
                    // while the date is NULL.
                    if (salesSaveEntity.salesOtherDetailEntity != null)
                    {
                        // When the other-details entity exists, ChallanNumber goes in as the
                        // entity holds it, with no DBNull fallback. ChallanDate falls back to
                        // DBNull when it is null.
                        parameters.Add(new SqlParametersEntity { ParameterName = "ChallanNumber", DbType = System.Data.DbType.String, Value = salesSaveEntity.salesOtherDetailEntity.ChallanNumber });
                        parameters.Add(new SqlParametersEntity { ParameterName = "ChallanDate", DbType = System.Data.DbType.DateTime, Value = salesSaveEntity.salesOtherDetailEntity.ChallanDate ?? (object)System.DBNull.Value });
                    }
                    else
                    {
                        parameters.Add(new SqlParametersEntity { ParameterName = "ChallanNumber", DbType = System.Data.DbType.String, Value = string.Empty });
                        parameters.Add(new SqlParametersEntity { ParameterName = "ChallanDate", DbType = System.Data.DbType.DateTime, Value = System.DBNull.Value });
                    }
                    // A null due date is stored as NULL. The same rule is applied again on the
                    // pending bill.
                    parameters.Add(new SqlParametersEntity { ParameterName = "DueDate", DbType = System.Data.DbType.DateTime, Value = (salesSaveEntity.dueDate == null) ? System.DBNull.Value : (object)salesSaveEntity.dueDate });

                    // The header goes in before any child row. Every insert after this one refers
                    // back to it through salesId.
                    sqlHelper.ExecuteNoneQuery(queryString, parameters, false);

                    // The other-details row is written only when the entity is present. Its Id is
                    // generated by the database, and this row links to the invoice only through
                    // SalesId.
                    if (salesSaveEntity.salesOtherDetailEntity != null)
                    {
                        var _salesOtherDetailEntity = salesSaveEntity.salesOtherDetailEntity;
                        var query = "INSERT INTO InvoiceOtherDetails (Id,SalesId,AgainstForm, Amount, Certificate, FormNumber, IssueTime, LRDate, LRNumber, OrderDate, OrderNumber, Remark, RGNumber, Station, TimeRemoval, Transport, VehicleNumber, DeliveryNote, ModePayment, SupplierRefNumber, OtherReferences, DispatchDocument, DispatchDate, Destination) VALUES (NewID(),@SalesId,@AgainstForm, @Amount, @Certificate, @FormNumber, @IssueTime, @LRDate, @LRNumber, @OrderDate, @OrderNumber, @Remark, @RGNumber, @Station, @TimeRemoval, @Transport, @VehicleNumber, @DeliveryNote, @ModePayment, @SupplierRefNumber, @OtherReferences, @DispatchDocument, @DispatchDate, @Destination)";
                        var sqlParameters = new List<SqlParametersEntity>();
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "SalesId", DbType = System.Data.DbType.Guid, Value = salesId });
                        // Text fields in this row go in as the entity holds them, with no DBNull
                        // fallback. The nullable Amount and the three dates fall back to DBNull.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "AgainstForm", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.AgainstForm });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Amount", DbType = System.Data.DbType.Decimal, Value = _salesOtherDetailEntity.Amount ?? (object)System.DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Certificate", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.Certificate });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "FormNumber", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.FormNumber });
                        // IssueTime and TimeRemoval are sent as strings, not DateTime values, so
                        // their format is whatever the entity holds.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "IssueTime", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.IssueTime });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "LRDate", DbType = System.Data.DbType.DateTime, Value = _salesOtherDetailEntity.LRDate ?? (object)System.DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "LRNumber", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.LRNumber });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "OrderDate", DbType = System.Data.DbType.DateTime, Value = _salesOtherDetailEntity.OrderDate ?? (object)System.DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "OrderNumber", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.OrderNumber });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Remark", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.Remark });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "RGNumber", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.RGNumber });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Station", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.Station });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "TimeRemoval", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.TimeRemoval });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Transport", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.Transport });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "VehicleNumber", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.VehicleNumber });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "DeliveryNote", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.DeliveryNote });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ModePayment", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.ModePayment });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "SupplierRefNumber", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.SupplierRefNumber });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "OtherReferences", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.OtherReferences });

                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "DispatchDocument", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.DispatchDocument });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "DispatchDate", DbType = System.Data.DbType.DateTime, Value = _salesOtherDetailEntity.DispatchDate ?? (object)System.DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Destination", DbType = System.Data.DbType.String, Value = _salesOtherDetailEntity.Destination });
                        sqlHelper.ExecuteNoneQuery(query, sqlParameters, false);
                    }

                    // The address row has no id of its own. It is keyed by SalesId alone, so one
                    // address row is written per invoice.
                    if (salesSaveEntity.salesAccountAddressEntity != null)
                    {
                        // The column list keeps the SeperateShipAddress spelling. The column name,
                        // the placeholder and the parameter name must all use it for the insert to
                        // match.
                        var query = "INSERT INTO SalesAccountAddress (SalesId,Address1,Address2,CashName,City,CSTNumber,DealerTypeId,LstVatNumber,PanITNumber,Phone1,Phone2,PinCode,StateId,License1,License2," +
                            " ShipAddress1,ShipAddress2,ShipDisplayName,ShipCity,ShipGSTIN,ShipPAN,ShipPhone1,ShipPhone2,ShipPinCode, ShipStateId,SeperateShipAddress)  VALUES " +
                            "( @SalesId,@Address1,@Address2,@CashName,@City,@CSTNumber,@DealerTypeId,@LstVatNumber,@PanITNumber, @Phone1,@Phone2,@PinCode,@StateId,@License1,@License2," +
                            " @ShipAddress1,@ShipAddress2,@ShipDisplayName,@ShipCity,@ShipGSTIN,@ShipPAN,@ShipPhone1,@ShipPhone2,@ShipPinCode, @ShipStateId,@SeperateShipAddress)";

                        var sqlParameters = new List<SqlParametersEntity>();
                        // SalesId is the only link to the invoice. The row holds its own copy of
                        // the address and ship details rather than a reference to an account.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "SalesId", DbType = DbType.Guid, Value = salesId });
                        // Every text field of the address falls back to DBNull, so an absent value
                        // is stored as NULL rather than an empty string, unlike the header's
                        // ChallanNumber when no other details are given.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Address1", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.Address1 ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Address2", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.Address2 ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "CashName", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.CashName ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "City", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.City ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "CSTNumber", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.CSTNumber ?? (object)DBNull.Value });
                        // DealerTypeId is sent as Int16, while StateId and ShipStateId below are
                        // Int32. Keep each DbType when copying one of these lines.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "DealerTypeId", DbType = DbType.Int16, Value = salesSaveEntity.salesAccountAddressEntity.DealerTypeId ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "LstVatNumber", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.LstVatNumber ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "PanITNumber", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.PanITNumber ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Phone1", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.Phone1 ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Phone2", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.Phone2 ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "PinCode", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.PinCode ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "StateId", DbType = DbType.Int32, Value = salesSaveEntity.salesAccountAddressEntity.StateId ?? (object)System.DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "License1", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.License1 ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "License2", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.License2 ?? (object)DBNull.Value });

                        // The ship fields are written whatever SeperateShipAddress holds. The flag
                        // is only stored, and nothing here copies the billing address into the
                        // ship fields.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ShipAddress1", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.ShipAddress1 ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ShipAddress2", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.ShipAddress2 ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ShipDisplayName", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.ShipDisplayName ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ShipCity", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.ShipCity ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ShipGSTIN", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.ShipGSTIN ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ShipPAN", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.ShipPAN ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ShipPhone1", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.ShipPhone1 ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ShipPhone2", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.ShipPhone2 ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ShipPinCode", DbType = DbType.String, Value = salesSaveEntity.salesAccountAddressEntity.ShipPinCode ?? (object)DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "ShipStateId", DbType = DbType.Int32, Value = salesSaveEntity.salesAccountAddressEntity.ShipStateId ?? (object)System.DBNull.Value });
                        // A null SeperateShipAddress is stored as NULL, not false.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "SeperateShipAddress", DbType = DbType.Boolean, Value = salesSaveEntity.salesAccountAddressEntity.SeperateShipAddress ?? (object)System.DBNull.Value });
                        sqlHelper.ExecuteNoneQuery(query, sqlParameters, false);
                    }

                    // An e-way bill row is written only when there is an air way bill number and a
                    // non-empty transport account. Filling in other e-way fields alone saves
                    // nothing.
                    if (salesSaveEntity.ewaybillDetailEntity != null &&
                        !string.IsNullOrEmpty(salesSaveEntity.ewaybillDetailEntity.AirWayBillNumber) &&
                        salesSaveEntity.ewaybillDetailEntity.TransportAccountId != Guid.Empty)
                    {
                        // IsExported is always inserted as 0, so a new e-way bill starts as not
                        // exported.
                        var query = "INSERT INTO EWayBillDetail (Id, SalesId, IsExported,AirWayBillNumber,Dated,Distance,EWayBillNumber,EWayDates,TransportAccountId,TransportId,TransportModeTypeId,TransportSubTypeId,VehicleNumber) VALUES (newid(), @SalesId, "
                        + "0,"
                        + "@AirWayBillNumber,@Dated,@Distance,@EWayBillNumber,@EWayDates,@TransportAccountId,@TransportId,@TransportModeTypeId,@TransportSubTypeId,@VehicleNumber"
                        + ")";
                        var sqlParameters = new List<SqlParametersEntity>();
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "SalesId", DbType = System.Data.DbType.Guid, Value = salesId });
                        // Because the guard above required both, AirWayBillNumber is non-empty and
                        // TransportAccountId is not Guid.Empty at this point.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "AirWayBillNumber", DbType = System.Data.DbType.String, Value = salesSaveEntity.ewaybillDetailEntity.AirWayBillNumber });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Dated", DbType = System.Data.DbType.DateTime, Value = salesSaveEntity.ewaybillDetailEntity.Dated ?? (object)System.DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "Distance", DbType = System.Data.DbType.Decimal, Value = salesSaveEntity.ewaybillDetailEntity.Distance ?? (object)System.DBNull.Value });
                        // The guard does not require EWayBillNumber, so a row can be saved with it
                        // empty or null.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "EWayBillNumber", DbType = System.Data.DbType.String, Value = salesSaveEntity.ewaybillDetailEntity.EWayBillNumber });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "EWayDates", DbType = System.Data.DbType.DateTime, Value = salesSaveEntity.ewaybillDetailEntity.EWayDates ?? (object)System.DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "TransportAccountId", DbType = System.Data.DbType.Guid, Value = salesSaveEntity.ewaybillDetailEntity.TransportAccountId });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "TransportId", DbType = System.Data.DbType.String, Value = salesSaveEntity.ewaybillDetailEntity.TransportId });
                        // The cast to short? lets a null fall back to DBNull while a value goes in
                        // as Int16. TransportSubTypeId below follows the same pattern.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "TransportModeTypeId", DbType = System.Data.DbType.Int16, Value = (short?)salesSaveEntity.ewaybillDetailEntity.TransportModeTypeId ?? (object)System.DBNull.Value });
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "TransportSubTypeId", DbType = System.Data.DbType.Int16, Value = (short?)salesSaveEntity.ewaybillDetailEntity.TransportSubTypeId ?? (object)System.DBNull.Value });
                        // VehicleNumber has no DBNull fallback and goes in as the entity holds it.
                        sqlParameters.Add(new SqlParametersEntity { ParameterName = "VehicleNumber", DbType = System.Data.DbType.String, Value = salesSaveEntity.ewaybillDetailEntity.VehicleNumber });
                        sqlHelper.ExecuteNoneQuery(query, sqlParameters, false);
                    }
                    if (salesSaveEntity.POSAccountDetails != null && salesSaveEntity.POSAccountDetails.Count > 0)
                    {
                        // Payment rows are numbered 1, 2, 3 in list order within this invoice. An
                        // empty or null list writes no payment rows.
                        var sequence = 0;
                        foreach (SalesPOSPaymentEntity item in salesSaveEntity.POSAccountDetails)
                        {
                            ++sequence;
                            var sqlQuery = "INSERT INTO SalesPOSPayment ([SalesId],[PayModeId],[SequenceNumber],[AccountId],[ReferenceNumber],[ReferenceDate],[AmountPaid]) " +
                                            "VALUES (@SalesId,@PayModeId,@SequenceNumber,@AccountId,@ReferenceNumber,@ReferenceDate,@AmountPaid)";
                            // Only the mode, account, reference number and amount come from the
                            // payment item. SalesId and ReferenceDate come from the invoice, so
                            // every payment row carries the invoice date.
                            var sqlParams = new List<SqlParametersEntity>
                            {
                                new SqlParametersEntity{ParameterName="SalesId",DbType=DbType.Guid,Value=salesId},
                                new SqlParametersEntity{ParameterName="PayModeId",DbType=DbType.Int16,Value=item.PayModeId},
                                new SqlParametersEntity{ParameterName="SequenceNumber",DbType=DbType.Int32,Value=sequence},
                                new SqlParametersEntity{ParameterName="AccountId",DbType=DbType.Guid,Value=item.AccountId},
                                new SqlParametersEntity{ParameterName="ReferenceNumber",DbType=DbType.String,Value=item.ReferenceNumber},
                                new SqlParametersEntity{ParameterName="ReferenceDate",DbType=DbType.DateTime,Value=salesSaveEntity.invoiceDate},
                                new SqlParametersEntity{ParameterName="AmountPaid",DbType=DbType.Decimal,Value=item.AmountPaid},
                            };

                            sqlHelper.ExecuteNoneQuery(sqlQuery, sqlParams, false);
                        }

                    }
                    // Unlike the POS block, there is no Count check here. An empty list just runs
                    // the loop zero times.
                    if (salesSaveEntity.advanceAdjustmentListEntities != null)
                    {
                        // The serial number goes up only for new adjustments. An update reuses the
                        // last value assigned. For example, the sequence new, existing, new gives
                        // serials 1, 1, 2, and an existing item before any new one gets 0.
                        short serialNumber = 0;
                        // New and existing adjustments can be mixed in one list. They are handled
                        // in list order, and that order decides the serial numbers.
                        foreach (AdvanceAdjustmentEntity item in salesSaveEntity.advanceAdjustmentListEntities)
                        {
                            // An AdvanceId of Guid.Empty marks a new adjustment that gets a
                            // database-generated id. Any other id updates that existing row,
                            // relinks it to this invoice and overwrites its fields.
                            if (item.AdvanceId == Guid.Empty)
                            {
                                // The cast back to short is needed because adding to a short gives
                                // an int in C#.
                                serialNumber = (short)(serialNumber + 1);
                                // AdvanceId is produced by newid() inside the statement, so the
                                // new id is not known to this code afterwards.
                                string query = "INSERT INTO TaxAdvanceAdjustment (AdvanceId,AccountId,Amount,IsDebit,RefNumber,RefDate,TaxPercentage,SerialNumber,AdjustedSalesId,VoucherLineItemId,RefundVoucherLineItemId) " +
                                     " VALUES (newid(),@AccountId,@Amount,@IsDebit,@RefNumber,@RefDate,@TaxPercentage,@SerialNumber,@AdjustedSalesId,@VoucherLineItemId,@RefundVoucherLineItemId)";
                                var adjustmentParameters = new List<SqlParametersEntity>();
                                // The adjustment account is always the invoice customer, whatever
                                // account the item carried.
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "AccountId", DbType = System.Data.DbType.Guid, Value = salesSaveEntity.customerId });
                                // Amount, IsDebit, the reference fields and TaxPercentage come
                                // from the item as given. Nothing here checks them against the
                                // invoice totals.
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "Amount", DbType = System.Data.DbType.Decimal, Value = item.Amount });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "IsDebit", DbType = System.Data.DbType.Boolean, Value = item.IsDebit });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "RefNumber", DbType = System.Data.DbType.String, Value = item.RefNumber });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "RefDate", DbType = System.Data.DbType.DateTime, Value = item.RefDate });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "TaxPercentage", DbType = System.Data.DbType.Decimal, Value = item.TaxPercentage });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "SerialNumber", DbType = System.Data.DbType.Int16, Value = serialNumber });
                                // AdjustedSalesId points the adjustment at the new invoice through
                                // salesId.
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "AdjustedSalesId", DbType = System.Data.DbType.Guid, Value = salesId });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "VoucherLineItemId", DbType = System.Data.DbType.Guid, Value = item.VoucherLineItemId ?? (object)System.DBNull.Value });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "RefundVoucherLineItemId", DbType = System.Data.DbType.Guid, Value = item.RefundVoucherLineItemId ?? (object)System.DBNull.Value });
                                sqlHelper.ExecuteNoneQuery(query, adjustmentParameters, false);
                                // The list is local to this iteration, so clearing it only empties
                                // a list that is about to go out of scope.
                                adjustmentParameters.Clear();
                            }
                            else
                            {
                                // The update matches on AdvanceId alone, and the return of
                                // ExecuteNoneQuery is not checked. An id that matches no row
                                // changes nothing, and the save carries on.
                                string query = "UPDATE TaxAdvanceAdjustment SET AccountId=@AccountId,Amount=@Amount,IsDebit=@IsDebit,RefNumber=@RefNumber,RefDate=@RefDate,TaxPercentage=@TaxPercentage,SerialNumber=@SerialNumber,AdjustedSalesId=@AdjustedSalesId,VoucherLineItemId=@VoucherLineItemId,RefundVoucherLineItemId=@RefundVoucherLineItemId WHERE AdvanceId=@AdvanceId";
                                var adjustmentParameters = new List<SqlParametersEntity>();
                                // As with new adjustments, the account is overwritten with the
                                // invoice customer, so an updated row moves to this customer even
                                // if it held another account before.
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "AccountId", DbType = System.Data.DbType.Guid, Value = salesSaveEntity.customerId });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "Amount", DbType = System.Data.DbType.Decimal, Value = item.Amount });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "IsDebit", DbType = System.Data.DbType.Boolean, Value = item.IsDebit });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "RefNumber", DbType = System.Data.DbType.String, Value = item.RefNumber });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "RefDate", DbType = System.Data.DbType.DateTime, Value = item.RefDate });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "TaxPercentage", DbType = System.Data.DbType.Decimal, Value = item.TaxPercentage });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "SerialNumber", DbType = System.Data.DbType.Int16, Value = serialNumber });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "AdjustedSalesId", DbType = System.Data.DbType.Guid, Value = salesId });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "VoucherLineItemId", DbType = System.Data.DbType.Guid, Value = item.VoucherLineItemId ?? (object)System.DBNull.Value });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "RefundVoucherLineItemId", DbType = System.Data.DbType.Guid, Value = item.RefundVoucherLineItemId ?? (object)System.DBNull.Value });
                                adjustmentParameters.Add(new SqlParametersEntity { ParameterName = "AdvanceId", DbType = System.Data.DbType.Guid, Value = item.AdvanceId });
                                sqlHelper.ExecuteNoneQuery(query, adjustmentParameters, false);
                                adjustmentParameters.Clear();
                            }
                        }
                    }

                    // Every invoice opens one pending bill for the customer for the full grand
                    // total. It is marked as a debit, not opening, and unpaid. Its id equals
                    // salesId, so a second save with the same id would fail on the key.
                    queryString = "INSERT INTO PendingBills (PendingBillId,AccountId,Amount,BillNumber,Dated,DueDate,IsDebit,IsOpening,RefUniqueId,VoucherTypeId, IsPaid) " +
                        "VALUES (@PendingBillId,@AccountId,@Amount,@BillNumber,@Dated,@DueDate,1,0,@RefUniqueId,@VoucherTypeId,0)";
                    var parameter = new List<SqlParametersEntity>();
                    // Because PendingBillId is salesId, any VoucherBillAdjustments row for this
                    // bill holds salesId as its PendingBillId. That is the key GetOverdueAmount
                    // uses to group and subtract part-payments.
                    parameter.Add(new SqlParametersEntity { ParameterName = "PendingBillId", DbType = System.Data.DbType.Guid, Value = salesId });
                    parameter.Add(new SqlParametersEntity { ParameterName = "AccountId", DbType = System.Data.DbType.Guid, Value = salesSaveEntity.customerId });
                    // The bill amount is the full grandTotal. The advance adjustments and POS
                    // payments written above do not reduce it here.
                    parameter.Add(new SqlParametersEntity { ParameterName = "Amount", DbType = System.Data.DbType.Decimal, Value = salesSaveEntity.grandTotal });
                    // BillNumber reads invoiceNumber after the fallback assignment, so it matches
                    // the header's InvoiceNumber whether the number came from the caller or was
                    // generated.
                    parameter.Add(new SqlParametersEntity { ParameterName = "BillNumber", DbType = System.Data.DbType.String, Value = salesSaveEntity.invoiceNumber });
                    parameter.Add(new SqlParametersEntity { ParameterName = "Dated", DbType = System.Data.DbType.DateTime, Value = salesSaveEntity.invoiceDate });
                    // When dueDate is left empty, GetOverdueAmount later uses Dated plus the
                    // account's credit days in place of this NULL, so the due date then follows
                    // the account settings.
                    parameter.Add(new SqlParametersEntity { ParameterName = "DueDate", DbType = System.Data.DbType.DateTime, Value = salesSaveEntity.dueDate == null ? System.DBNull.Value : (object)salesSaveEntity.dueDate.Value });
                    parameter.Add(new SqlParametersEntity { ParameterName = "RefUniqueId", DbType = System.Data.DbType.Guid, Value = salesId });
                    parameter.Add(new SqlParametersEntity { ParameterName = "VoucherTypeId", DbType = System.Data.DbType.Int16, Value = salesSaveEntity.voucherTypeId });
                    sqlHelper.ExecuteNoneQuery(queryString, parameter, false);

                    // A null line list writes no line, stock or tax rows, yet the header and
                    // pending bill above are still committed. Nothing here requires at least one
                    // line.
                    if (salesSaveEntity.lstSalesLineitem != null)
                    {
                        // Line serial numbers start at 1 in list order. The same number is reused
                        // as the stock ledger SerialNumber for that line.
                        var serialNumber = 0;
                        // Lines are handled strictly one at a time. Each line's scheme, stock,
                        // serial and tax rows are written before the next line starts.
                        foreach (var item in salesSaveEntity.lstSalesLineitem)
                        {
                            ++serialNumber;
                            // A fresh id per line links the scheme row, the stock ledger link, the
                            // batch serials and the tax rows to this line.
                            var lineItemId = Guid.NewGuid();
                            // The line row takes BatchId and GodownId, but ProductId is not among
                            // its columns. The product is recorded only in the stock ledger row
                            // below.
                            queryString = "INSERT INTO SalesLineItem (Id, CreatedBy, CreatedOn,SerialNumber,BatchId,GodownId,ChallanItemId,SalesId, AdditionalDescription,Amount,LineItemAmount,TaxableValue,Deal,DealQuantity,Discount1,Discount1Amount,Discount2,Discount2Amount,DiscountAccountId  , MRP, " +
                                "ProductAccountId,Rack, Quantity,PurchaseRate,SalesRate,BulkQuantity,BulkPurchaseRate,BulkSalesRate, " +
                                "Tax, TaxAccountId,TaxAmount,Tax2,Tax2AccountId,Tax2Amount,Tax3,Tax3AccountId,Tax3Amount,PTR, " +
                                "ExciseAmount, ExciseCess1Amount,ExciseCess1Per,ExciseCess2Amount,ExciseCess2Per,ExcisePer,ExcisePurLineItemId " +
                                ", ChargePerQty,ChargePerQtyAmount,FixChargeAmount,UnitId,SalesManId,UpdatedBy, UpdatedOn) VALUES " +
                                "(@Id,@CreatedBy, @CreatedOn,@SerialNumber,@BatchId,@GodownId,@ChallanItemId,@SalesId, @AdditionalDescription,@Amount,@LineItemAmount,@TaxableValue,@Deal,@DealQuantity,@Discount1,@Discount1Amount,@Discount2,@Discount2Amount," +
                                "@DiscountAccountId, @MRP, @ProductAccountId,@Rack, @Quantity,@PurchaseRate,@SalesRate,@BulkQuantity,@BulkPurchaseRate,@BulkSalesRate, " +
                                "@Tax, @TaxAccountId,@TaxAmount,@Tax2,@Tax2AccountId,@Tax2Amount,@Tax3,@Tax3AccountId,@Tax3Amount,@PTR, @ExciseAmount, @ExciseCess1Amount,@ExciseCess1Per,@ExciseCess2Amount,@ExciseCess2Per,"
                        + "@ExcisePer,@ExcisePurLineItemId, @ChargePerQty,"
                        + "@ChargePerQtyAmount,@FixChargeAmount,@UnitId,@SalesManId,@UpdatedBy, @UpdatedOn)";
                            var sqlParameters = new List<SqlParametersEntity>();
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Id", DbType = System.Data.DbType.Guid, Value = lineItemId });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "CreatedBy", DbType = DbType.Guid, Value = UserId });
                            // Each line reads DateTime.Now anew, so the lines of one invoice can
                            // carry timestamps slightly apart from each other and from the header.
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "CreatedOn", DbType = DbType.DateTime, Value = DateTime.Now });
                            // The line's serial number goes in as Int32 here and as Int64 in the
                            // stock ledger row, but it is the same value.
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "SerialNumber", DbType = DbType.Int32, Value = serialNumber });
                            // BatchId has no DBNull fallback, so every line carries a batch id.
                            // The same id later picks the serials that are updated for this line.
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "BatchId", DbType = DbType.Guid, Value = item.BatchId });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "GodownId", DbType = DbType.Guid,  Value = item.GodownId ?? (object)System.DBNull.Value });
                            // The challan item id is stored here and also decides below whether
                            // this line moves stock.
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ChallanItemId", DbType = DbType.Guid, Value = item.ChallanItemId ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "SalesId", DbType = DbType.Guid, Value = salesId });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "AdditionalDescription", DbType = DbType.String, Value = item.AdditionalDescription ?? (object)System.DBNull.Value });
                            // Amount and LineItemAmount are both filled from item.LineItemAmount.
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Amount", DbType = DbType.Decimal, Value = item.LineItemAmount });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "LineItemAmount", DbType = DbType.Decimal, Value = item.LineItemAmount });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "TaxableValue", DbType = DbType.Decimal, Value = item.TaxableValue });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Deal", DbType = DbType.String, Value = item.Deal ?? (object)System.DBNull.Value });
                            // DealQuantity is stored as given. The stock ledger's free quantity is
                            // parsed from the Deal text instead, so the two are taken from
                            // different fields.
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "DealQuantity", DbType = DbType.Decimal, Value = item.DealQuantity });

                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Discount1", DbType = DbType.Decimal, Value = item.Discount1 ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Discount1Amount", DbType = DbType.Decimal, Value = item.Discount1Amount ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Discount2", DbType = DbType.Decimal, Value = item.Discount2 ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Discount2Amount", DbType = DbType.Decimal, Value = item.Discount2Amount ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "DiscountAccountId", DbType = DbType.Guid, Value = item.DiscountAccountId ?? (object)System.DBNull.Value });

                            // MRP, PTR and the rates have no DBNull fallback, unlike the discounts
                            // and the tax fields.
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "MRP", DbType = DbType.Decimal, Value = item.MRP });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ProductAccountId", DbType = DbType.Guid, Value = item.ProductAccountId ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Rack", DbType = DbType.String, Value = item.Rack ?? (object)System.DBNull.Value });
                            // Quantity here is the billed quantity only. The free quantity from
                            // Deal is added only to the stock ledger's outward quantity.
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Quantity", DbType = DbType.Decimal, Value = item.Quantity });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "PurchaseRate", DbType = DbType.Decimal, Value = item.PurchaseRate });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "SalesRate", DbType = DbType.Decimal, Value = item.SalesRate });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "BulkQuantity", DbType = DbType.Decimal, Value = item.BulkQuantity });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "BulkPurchaseRate", DbType = DbType.Decimal, Value = item.BulkPurchaseRate });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "BulkSalesRate", DbType = DbType.Decimal, Value = item.BulkSalesRate });
                            // Tax, TaxAccountId and TaxAmount may each be null here. Which of them
                            // are set decides below whether the line gets tax rows.
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Tax", DbType = DbType.Decimal, Value = item.Tax ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "TaxAccountId", DbType = DbType.Guid, Value = item.TaxAccountId ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "TaxAmount", DbType = DbType.Decimal, Value = item.TaxAmount ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Tax2", DbType = DbType.Decimal, Value = item.Tax2 ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Tax2AccountId", DbType = DbType.Guid, Value = item.Tax2AccountId ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Tax2Amount", DbType = DbType.Decimal, Value = item.Tax2Amount ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Tax3", DbType = DbType.Decimal, Value = item.Tax3 ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Tax3AccountId", DbType = DbType.Guid, Value = item.Tax3AccountId ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "Tax3Amount", DbType = DbType.Decimal, Value = item.Tax3Amount ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "PTR", DbType = DbType.Decimal, Value = item.PTR });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ExciseAmount", DbType = DbType.Decimal, Value = item.ExciseAmount ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ExciseCess1Amount", DbType = DbType.Decimal, Value = item.ExciseCess1Amount ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ExciseCess1Per", DbType = DbType.Decimal, Value = item.ExciseCess1Per ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ExciseCess2Amount", DbType = DbType.Decimal, Value = item.ExciseCess2Amount ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ExciseCess2Per", DbType = DbType.Decimal, Value = item.ExciseCess2Per ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ExcisePer", DbType = DbType.Decimal, Value = item.ExcisePer ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ExcisePurLineItemId", DbType = DbType.Guid, Value = item.ExcisePurLineItemId ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ChargePerQty", DbType = DbType.Decimal, Value = item.ChargePerQty });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "ChargePerQtyAmount", DbType = DbType.Decimal, Value = item.ChargePerQtyAmount });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "FixChargeAmount", DbType = DbType.Decimal, Value = item.FixChargeAmount });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "UnitId", DbType = DbType.Guid, Value = item.UnitId ?? (object)System.DBNull.Value });
                            // The header salesman is stamped on every line. No per-line salesman
                            // is read.
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "SalesManId", DbType = DbType.Guid, Value = salesSaveEntity.salesmanId ?? (object)System.DBNull.Value });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "UpdatedBy", DbType = DbType.Guid, Value = UserId });
                            sqlParameters.Add(new SqlParametersEntity { ParameterName = "UpdatedOn", DbType = DbType.DateTime, Value = DateTime.Now });
                            sqlHelper.ExecuteNoneQuery(queryString, sqlParameters, false);
                            // Clearing the list is safe only because ExecuteNoneQuery has already
                            // run. The list is replaced before its next use.
                            sqlParameters.Clear();

                            // A scheme row is written only when a scheme is attached with a
                            // non-empty SchemeId.
                            if (item.SalesSchemeLineItem != null && item.SalesSchemeLineItem.SchemeId != Guid.Empty)
                            {
                                // The scheme row has no id column in this insert and is tied to
                                // the line only through SalesLineItemId.
                                queryString = "INSERT INTO SalesSchemeLineItem (SalesLineItemId,BuyXXQuantity1,BuyXXQuantity2,BuyXXQuantity3,FlatDiscountAmount," +
                                    "FlatDiscountPercentage,GetProductId,GetXDiscount,GetXQuantity1,GetXQuantity2,SchemeId, OnAmount ) " +
                                    "VALUES (@SalesLineItemId,@BuyXXQuantity1,@BuyXXQuantity2,@BuyXXQuantity3,@FlatDiscountAmount,@FlatDiscountPercentage,@GetProductId,@GetXDiscount,@GetXQuantity1,@GetXQuantity2,@SchemeId, @OnAmount)";
                                // A new list is made for this statement, because the previous one
                                // was cleared right after its insert.
                                sqlParameters = new List<SqlParametersEntity>();
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "SalesLineItemId", DbType = System.Data.DbType.Guid, Value = lineItemId });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "BuyXXQuantity1", DbType = DbType.Decimal, Value = item.SalesSchemeLineItem.BuyXXQuantity1 });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "BuyXXQuantity2", DbType = DbType.Decimal, Value = item.SalesSchemeLineItem.BuyXXQuantity2 });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "BuyXXQuantity3", DbType = DbType.Decimal, Value = item.SalesSchemeLineItem.BuyXXQuantity3 });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "FlatDiscountAmount", DbType = DbType.Decimal, Value = item.SalesSchemeLineItem.FlatDiscountAmount });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "FlatDiscountPercentage", DbType = DbType.Decimal, Value = item.SalesSchemeLineItem.FlatDiscountPercentage });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "GetProductId", DbType = DbType.Guid, Value = item.SalesSchemeLineItem.GetProductId ?? (object)System.DBNull.Value });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "GetXDiscount", DbType = DbType.Decimal, Value = item.SalesSchemeLineItem.GetXDiscount });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "GetXQuantity1", DbType = DbType.Decimal, Value = item.SalesSchemeLineItem.GetXQuantity1 });
                                // Of the scheme's quantities, only GetXQuantity2 falls back to
                                // DBNull. The other quantities and discounts are always sent as
                                // numbers.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "GetXQuantity2", DbType = DbType.Decimal, Value = item.SalesSchemeLineItem.GetXQuantity2 ?? (object)System.DBNull.Value });
                                // OnAmount records the line amount the scheme was applied to.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "OnAmount", DbType = DbType.Decimal, Value = item.LineItemAmount });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "SchemeId", DbType = DbType.Guid, Value = item.SalesSchemeLineItem.SchemeId });
                                sqlHelper.ExecuteNoneQuery(queryString, sqlParameters, false);
                                sqlParameters.Clear();
                            }



                            // Lines that carry a challan item id get no ProductLedger or
                            // SalesProductLedger row here. Only lines without a challan, or with
                            // Guid.Empty, move stock in this method.
                            if (!item.ChallanItemId.HasValue || item.ChallanItemId.Value == Guid.Empty)
                            {
                                // The id is generated here rather than in SQL, so the link row
                                // below can refer to it.
                                var productLedgerId = Guid.NewGuid();
                                queryString = "INSERT INTO ProductLedger (Id,VoucherTypeId,TransactionId,BusinessId,YearId, CreatedBy, GodownId, ReferenceNumber,BatchId,InwardQuantity,OutwardQuantity,BulkInwardQuantity,BulkOutwardQuantity,Rack,ProductId,Deal,UnitId,PurchaseRate,SalesRate,BulkPurchaseRate,BulkSalesRate,MRP,Amount,ActualCostPerQty,Narration,ProductAccountId,UpdatedBy,ReferenceDated,CreatedOn,UpdatedOn, SerialNumber) " +
                                    "VALUES (@Id,@VoucherTypeId,@TransactionId,@BusinessId,@YearId, @CreatedBy,@GodownId, @ReferenceNumber,@BatchId,@InwardQuantity,@OutwardQuantity,@BulkInwardQuantity,@BulkOutwardQuantity,@Rack,@ProductId,@Deal,@UnitId,@PurchaseRate,@SalesRate,@BulkPurchaseRate,@BulkSalesRate,@MRP,@Amount,@ActualCostPerQty,@Narration,@ProductAccountId,@UpdatedBy,@ReferenceDated,@CreatedOn,@UpdatedOn, @SerialNumber)";
                                sqlParameters = new List<SqlParametersEntity>();
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "Id", DbType = DbType.Guid, Value = productLedgerId });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "VoucherTypeId", DbType = DbType.Int16, Value = salesSaveEntity.voucherTypeId });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "TransactionId", DbType = DbType.Guid, Value = salesId });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "BusinessId", DbType = DbType.Guid, Value = this.BusinessId });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "YearId", DbType = DbType.Guid, Value = this.YearId });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "CreatedBy", DbType = DbType.Guid, Value = UserId });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "GodownId", DbType = DbType.Guid, Value = item.GodownId ?? (object)System.DBNull.Value });
                                // ReferenceNumber is the invoice number after the fallback, so a
                                // stock movement can be traced by the printed number as well as by
                                // salesId.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "ReferenceNumber", DbType = DbType.String, Value = salesSaveEntity.invoiceNumber });
                                // A sale only moves stock out, so both inward quantities are
                                // always 0.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "InwardQuantity", DbType = DbType.Decimal, Value = 0 });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "BulkInwardQuantity", DbType = DbType.Decimal, Value = 0 });
                                // The outward quantity is the billed quantity plus the free
                                // quantity that DataTypeConversion.FreeQuantityOnly derives from
                                // the Deal text.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "OutwardQuantity", DbType = DbType.Decimal, Value = item.Quantity + DataTypeConversion.FreeQuantityOnly(item.Deal) });
                                // The bulk outward quantity is BulkQuantity alone; no free
                                // quantity from Deal is added to it.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "BulkOutwardQuantity", DbType = DbType.Decimal, Value = item.BulkQuantity });
                                // An empty or null rack goes in as a single space here, while the
                                // line row above stored NULL for a null rack.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "Rack", DbType = DbType.String, Value = string.IsNullOrEmpty(item.Rack) ? " " : item.Rack });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "BatchId", DbType = DbType.Guid, Value = item.BatchId });
                                // ProductId has no DBNull fallback. The line's product reaches the
                                // database only through this stock row.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "ProductId", DbType = DbType.Guid, Value = item.ProductId });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "Deal", DbType = DbType.String, Value = item.Deal ?? (object)System.DBNull.Value });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "UnitId", DbType = DbType.Guid, Value = item.UnitId ?? (object)System.DBNull.Value });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "PurchaseRate", DbType = DbType.Decimal, Value = item.PurchaseRate });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "SalesRate", DbType = DbType.Decimal, Value = item.SalesRate });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "BulkPurchaseRate", DbType = DbType.Decimal, Value = item.BulkPurchaseRate });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "BulkSalesRate", DbType = DbType.Decimal, Value = item.BulkSalesRate });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "MRP", DbType = DbType.Decimal, Value = item.MRP });
                                // Amount is the whole line amount, and ActualCostPerQty below is
                                // derived from it.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "Amount", DbType = DbType.Decimal, Value = item.LineItemAmount });
                                // Cost per unit is the line amount divided by quantity. A zero
                                // quantity gives 0 instead of a divide-by-zero error. For example,
                                // an amount of 250 with a quantity of 10 gives 25.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "ActualCostPerQty", DbType = DbType.Decimal, Value = item.Quantity != default(decimal) ? (item.LineItemAmount / item.Quantity) : default(decimal) });
                                // Unlike the Sales header, a null narration here is passed through
                                // without being converted to DBNull.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "Narration", DbType = DbType.String, Value = salesSaveEntity.narration });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "ProductAccountId", DbType = DbType.Guid, Value = item.ProductAccountId ?? (object)System.DBNull.Value });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "UpdatedBy", DbType = DbType.Guid, Value = UserId });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "UpdatedOn", DbType = DbType.DateTime, Value = DateTime.Now });
                                // CreatedOn and UpdatedOn read the clock separately, so they can
                                // differ slightly.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "CreatedOn", DbType = DbType.DateTime, Value = DateTime.Now });
                                // The stock movement is dated with the invoice date, not the
                                // moment of saving, so a back-dated invoice moves stock on its own
                                // date.
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "ReferenceDated", DbType = DbType.DateTime, Value = salesSaveEntity.invoiceDate });
                                sqlParameters.Add(new SqlParametersEntity { ParameterName = "SerialNumber", DbType = DbType.Int64, Value = serialNumber });
                                sqlHelper.ExecuteNoneQuery(queryString, sqlParameters, false);
                                sqlParameters.Clear();
                                // The link row uses its own list, created fresh for each
                                // stock-moving line.
                                List<SqlParametersEntity> sqlParametersList = new List<SqlParametersEntity>();
                                // This link row ties the stock movement to the sales line so both
                                // can be found from either side.
                                string sqlQuery = "INSERT INTO SalesProductLedger (ProductLedgerId, SalesLineItemId) VALUES (@ProductLedgerId, @SalesLineItemId)";
                                sqlParametersList.Add(new SqlParametersEntity { ParameterName = "ProductLedgerId", DbType = System.Data.DbType.Guid, Value = productLedgerId });
                                sqlParametersList.Add(new SqlParametersEntity { ParameterName = "SalesLineItemId", DbType = System.Data.DbType.Guid, Value = lineItemId });
                                sqlHelper.ExecuteNoneQuery(sqlQuery, sqlParametersList, false);
                                sqlParametersList.Clear();
                            }
                            // Each listed serial of this batch is marked as out and bound to the
                            // new line. A serial not present for the batch matches no row and
                            // raises no error.
                            if (item.ProductBatchSerials != null && item.ProductBatchSerials.Count() > 0)
                            {
                                // Each serial is its own update. The WHERE clause does not look at
                                // IsOut, so a serial already marked out is updated again and
                                // rebound to this line.
                                foreach (var serialItem in item.ProductBatchSerials.ToList())
                                {
                                    queryString = "UPDATE ProductBatchSerial SET SalesLineItemId=@SalesLineItemId, IsOut=1 WHERE BatchId=@BatchId AND SerialNumber=@SerialNumber";
                                    sqlParameters = new List<SqlParametersEntity>();
                                    // BatchId comes from the line, so only serials of that line's
                                    // batch can match.
                                    sqlParameters.Add(new SqlParametersEntity { ParameterName = "BatchId", DbType = DbType.Guid, Value = item.BatchId });
                                    sqlParameters.Add(new SqlParametersEntity { ParameterName = "SalesLineItemId", DbType = DbType.Guid, Value = lineItemId });
                                    sqlParameters.Add(new SqlParametersEntity { ParameterName = "SerialNumber", DbType = System.Data.DbType.String, Value = serialItem.SerialNumber });
                                    // As with the adjustment update, the row count is not checked.
                                    sqlHelper.ExecuteNoneQuery(queryString, sqlParameters, false);
                                    sqlParameters.Clear();
                                }
                            }
                            // VoucherId carries salesId while TransactionId carries lineItemId, so
                            // tax rows can be found per invoice or per line. The row's own Id is
                            // created in SQL.
                            queryString = "INSERT INTO VoucherTaxAssessableValue (Id, VoucherId, AssessableValue, TaxAccountId, TaxValue, TaxPercentage, TransactionId) " +
                                " VALUES (newid(), @VoucherId, @AssessableValue, @TaxAccountId, @TaxValue, @TaxPercentage, @TransactionId)";
                            // One list serves every tax row of this line and is cleared after each
                            // statement.
                            var list = new List<SqlParametersEntity>();
                            // The taxable value is the assessable base for every tax row of this
                            // line, including both halves of a split.
                            var assessableValue = item.TaxableValue;

                            // Taxes are not split when tax is not bill-wise or when separate GST
                            // accounts are off. In that case one row goes to the line's own tax
                            // account.
                            if (SettingVariables.Business.BusinessTaxType != Enums.BusinessTaxTypeEnum.BILLWISE || !SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                            {
                                // The row is written only when the line has both a tax account and
                                // a tax amount. A line missing either gets no assessable-value
                                // row.
                                if (item.TaxAccountId.HasValue && item.TaxAmount.HasValue)
                                {

                                    list.Add(new SqlParametersEntity { ParameterName = "VoucherId", DbType = DbType.Guid, Value = salesId });
                                    list.Add(new SqlParametersEntity { ParameterName = "AssessableValue", DbType = DbType.Decimal, Value = assessableValue });
                                    // HasValue was checked just above, so .Value here always has a
                                    // value.
                                    list.Add(new SqlParametersEntity { ParameterName = "TaxAccountId", DbType = DbType.Guid, Value = item.TaxAccountId.Value });
                                    list.Add(new SqlParametersEntity { ParameterName = "TaxValue", DbType = DbType.Decimal, Value = item.TaxAmount ?? (object)System.DBNull.Value });
                                    // Tax may still be null at this point, so the percentage can
                                    // be stored as NULL even though the amount is set.
                                    list.Add(new SqlParametersEntity { ParameterName = "TaxPercentage", DbType = DbType.Decimal, Value = item.Tax ?? (object)System.DBNull.Value });
                                    list.Add(new SqlParametersEntity { ParameterName = "TransactionId", DbType = System.Data.DbType.Guid, Value = lineItemId });
                                    sqlHelper.ExecuteNoneQuery(queryString, list, false);
                                    list.Clear();
                                }

                            }
                            else if (SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.BILLWISE)
                            {
                                // In the bill-wise branch a line with no tax amount gets no tax
                                // rows at all.
                                if (item.TaxAmount.HasValue)
                                {
                                    // When isIntrastateSales is true, the whole tax goes in one
                                    // row against the configured IGST account. Otherwise it is
                                    // halved into a CGST row and an SGST row.
                                    if (salesSaveEntity.isIntrastateSales)
                                    {
                                        // Only the account comes from the business settings here.
                                        // The amount and rate are the line's own, unsplit.
                                        list.Add(new SqlParametersEntity { ParameterName = "VoucherId", DbType = DbType.Guid, Value = salesId });
                                        list.Add(new SqlParametersEntity { ParameterName = "AssessableValue", DbType = DbType.Decimal, Value = assessableValue });
                                        // .Value throws when the account setting is empty. That
                                        // exception rolls back the whole invoice.
                                        list.Add(new SqlParametersEntity { ParameterName = "TaxAccountId", DbType = DbType.Guid, Value = SettingVariables.Business.BusinessTax.IGSTAccountId.Value });
                                        list.Add(new SqlParametersEntity { ParameterName = "TaxValue", DbType = DbType.Decimal, Value = item.TaxAmount ?? (object)System.DBNull.Value });
                                        list.Add(new SqlParametersEntity { ParameterName = "TaxPercentage", DbType = DbType.Decimal, Value = item.Tax ?? (object)System.DBNull.Value });
                                        list.Add(new SqlParametersEntity { ParameterName = "TransactionId", DbType = System.Data.DbType.Guid, Value = lineItemId });
                                        sqlHelper.ExecuteNoneQuery(queryString, list, false);
                                        list.Clear();
                                    }
                                    else
                                    {
                                        list.Add(new SqlParametersEntity { ParameterName = "VoucherId", DbType = DbType.Guid, Value = salesId });
                                        list.Add(new SqlParametersEntity { ParameterName = "AssessableValue", DbType = DbType.Decimal, Value = assessableValue });
                                        // The CGST and SGST account settings are both read with
                                        // .Value, so either one being empty stops the save in the
                                        // same way as the IGST account does.
                                        list.Add(new SqlParametersEntity { ParameterName = "TaxAccountId", DbType = DbType.Guid, Value = SettingVariables.Business.BusinessTax.CGSTAccountId.Value });
                                        // The amount and rate are split in half. For example, 180
                                        // at 18% becomes 90 at 9% on CGST and 90 at 9% on SGST.
                                        // Decimal division keeps odd amounts exact: 181 gives 90.5
                                        // on each side.
                                        list.Add(new SqlParametersEntity { ParameterName = "TaxValue", DbType = DbType.Decimal, Value = item.TaxAmount != null ? (item.TaxAmount.Value / 2) : decimal.Zero });
                                        // When Tax is null, each half gets 0 rather than NULL,
                                        // unlike the single-row branches above, which store NULL
                                        // for a missing rate.
                                        list.Add(new SqlParametersEntity { ParameterName = "TaxPercentage", DbType = DbType.Decimal, Value = item.Tax != null ? (item.Tax.Value / 2) : decimal.Zero });
                                        list.Add(new SqlParametersEntity { ParameterName = "TransactionId", DbType = System.Data.DbType.Guid, Value = lineItemId });
                                        sqlHelper.ExecuteNoneQuery(queryString, list, false);
                                        list.Clear();

                                        // This second row repeats the first with the SGST account.
                                        // Both halves carry the same assessable value, so summing
                                        // AssessableValue over a line's tax rows counts it twice.
                                        list.Add(new SqlParametersEntity { ParameterName = "VoucherId", DbType = DbType.Guid, Value = salesId });
                                        list.Add(new SqlParametersEntity { ParameterName = "AssessableValue", DbType = DbType.Decimal, Value = assessableValue });
                                        list.Add(new SqlParametersEntity { ParameterName = "TaxAccountId", DbType = DbType.Guid, Value = SettingVariables.Business.BusinessTax.SGSTAccountId.Value });
                                        list.Add(new SqlParametersEntity { ParameterName = "TaxValue", DbType = DbType.Decimal, Value = item.TaxAmount != null ? (item.TaxAmount.Value / 2) : decimal.Zero });
                                        list.Add(new SqlParametersEntity { ParameterName = "TaxPercentage", DbType = DbType.Decimal, Value = item.Tax != null ? (item.Tax.Value / 2) : decimal.Zero });
                                        list.Add(new SqlParametersEntity { ParameterName = "TransactionId", DbType = System.Data.DbType.Guid, Value = lineItemId });

                                        sqlHelper.ExecuteNoneQuery(queryString, list, false);
                                        list.Clear();
                                    }
                                }
                            }
                        }
                    }
                    // Expense rows are numbered 1, 2, 3 in list order. A null list writes none.
                    if (salesSaveEntity.salesExpenceList != null)
                    {
                        short serialNumber = 0;
                        foreach (PurchaseSalesExpenceEntity item in salesSaveEntity.salesExpenceList)
                        {
                            // The cast back to short is needed because adding to a short gives an
                            // int in C#.
                            serialNumber = (short)(serialNumber + 1);
                            // Each expense row gets its own id from newid() and is tied to the
                            // invoice through VoucherTypeId and TransactionId.
                            string query = "INSERT INTO PurchaseSalesExpences (Id, VoucherTypeId, TransactionId, SerialNumber, CreatedBy, CreatedOn, BusinessId," +
                                "AccountId, Amount, LessAmount, IsPercentage, Percentage, FormulaType, IsTaxable, TaxPercentage, TaxAmount, UpdatedBy, UpdatedOn) VALUES (newid(), @VoucherTypeId, @TransactionId, @SerialNumber, @CreatedBy, @CreatedOn, @BusinessId,"
                                + "@AccountId, @Amount, @LessAmount, @IsPercentage, @Percentage, @FormulaType, @IsTaxable, @TaxPercentage, @TaxAmount, @UpdatedBy, @UpdatedOn)";
                            var expenseParameters = new List<SqlParametersEntity>();
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "VoucherTypeId", DbType = System.Data.DbType.Int16, Value = salesSaveEntity.voucherTypeId });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "TransactionId", DbType = System.Data.DbType.Guid, Value = salesId });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "SerialNumber", DbType = System.Data.DbType.Int16, Value = serialNumber });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "CreatedBy", DbType = System.Data.DbType.Guid, Value = this.UserId });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "CreatedOn", DbType = System.Data.DbType.DateTime, Value = DateTime.Now });
                            // BusinessId is taken from the base class, like the header and stock
                            // rows.
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "BusinessId", DbType = System.Data.DbType.Guid, Value = this.BusinessId });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "AccountId", DbType = System.Data.DbType.Guid, Value = item.AccountId });
                            // Amount, IsTaxable, TaxPercentage and TaxAmount are stored as given.
                            // The header's expense totals are not recomputed from these rows.
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "Amount", DbType = System.Data.DbType.Decimal, Value = item.Amount });
                            // LessAmount is filled from item.IsLess.
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "LessAmount", DbType = System.Data.DbType.Decimal, Value = item.IsLess });
                            // IsPercentage and Percentage are the only optional fields of the
                            // expense row and fall back to DBNull.
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "IsPercentage", DbType = System.Data.DbType.Boolean, Value = item.IsPercentage ?? (object)System.DBNull.Value });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "Percentage", DbType = System.Data.DbType.Decimal, Value = item.Percentage ?? (object)System.DBNull.Value });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "FormulaType", DbType = System.Data.DbType.Int16, Value = item.FormulaType });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "IsTaxable", DbType = System.Data.DbType.Boolean, Value = item.IsTaxable });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "TaxPercentage", DbType = System.Data.DbType.Decimal, Value = item.TaxPercentage });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "TaxAmount", DbType = System.Data.DbType.Decimal, Value = item.TaxAmount });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "UpdatedBy", DbType = System.Data.DbType.Guid, Value = this.UserId });
                            expenseParameters.Add(new SqlParametersEntity { ParameterName = "UpdatedOn", DbType = System.Data.DbType.DateTime, Value = DateTime.Now });
                            sqlHelper.ExecuteNoneQuery(query, expenseParameters, false);
                            expenseParameters.Clear();
                        }
                    }
                    // The commit is reached only when every statement above has succeeded.
                    sqlHelper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // On any failure every row written in this call is rolled back, including the
                    // voucher and ledger rows. The exception then goes back to the caller.
                    sqlHelper.RollbackTransaction();
                    // The same exception object is thrown again after the rollback, so the caller
                    // receives the original exception type and message.
                    throw ex;
                }
            }


            // The returned id is the key for the Sales row and all the rows linked to it above.
            return salesId;
        }





        #endregion
    }
}
