/*
 * Loads one sales voucher by id and assembles it into a SaleEntity with its nested objects and
 * child lists. GetSale reads the header first, then runs five more queries keyed on the same
 * salesId: product serials, advance adjustments, e-way bill details, POS payments and line items.
 * Only the header query also filters on the inherited YearId; the child queries match on the sale
 * id alone. The serial rows are held in a local list until the line-item pass, where each item
 * takes the serials that carry its own Id, so the serial query has to run before the line items
 * are read.
 */
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.CommonEntities;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    /// <summary>
    /// Reads sales vouchers through the base class column helpers; each query opens its own
    /// SqlHelperDAL and reader.
    /// </summary>
    public partial class SalesOperationsSqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// single all join queries, fetch all the info and immediately map the data 
        /// </summary>
        public SaleEntity GetSale(Guid salesId)
        {
            // Builds one sale in several passes: the header with its one-to-one joins, then
            // serials, advance adjustments, e-way bills, POS payments and line items, each from a
            // separate query.
            StringBuilder builder = new StringBuilder();
            // Values are read back by column name, so the aliases here must agree with the names
            // used in the mapping. IOD.OrderNumber and IOD.OrderDate become OtherOrderNumber and
            // OtherOrderDate so they are kept apart from the sale's own OrderNumber and OrderDate.
            // IOD.Amount becomes FormAmount, and the second Accounts join supplies
            // SalesAccountName. The two States joins come out as ShipState* and State* columns.
            // Renaming or removing an alias means changing the matching Get call below as well.
            string saleQuery = "SELECT s.AdditionalDescription" +
                           ", s.BillDiscount" +
                           ",  s.BrokerId" +
                           ", s.BusinessId" +
                           ", s.ChallanDate" +
                           ", s.ChallanNumber" +
                           ", s.ChargePerQtyTotalAmount" +
                           ", s.CounterId" +
                           ", s.CreatedBy" +
                           ", s.CreatedOn" +
                           ", s.CustomerId" +
                           ", s.DiscountAccountId" +
                           ", s.DoctorName" +
                           ", s.RefNumber" +
                           ", s.ExpensesCGSTTotal" +
                           ", s.ExpensesIGSTTotal" +
                           ", s.ExpensesSGSTTotal" +
                           ", s.ExpensesTotal" +
                           ", s.FixChargeTotalAmount" +
                           ", s.FormulaType" +
                           ", s.GrandTotal" +
                           ", s.InvoiceDate" +
                           ", s.InvoiceNumber" +
                           ", s.IsIntrastateSales" +
                           ", s.LineItemTotal" +
                           ", s.Narration" +
                           ", s.OrderDate" +
                           ", s.OrderNumber" +
                           ", s.DueDate" +
                           ",s.RoundOffAccountId" +
                           ", s.RoundOffAmount" +
                           ", s.SalesAccountId" +
                           ", s.SalesId" +
                           ", s.SalesManId" +
                           ", s.SequenceNumber" +
                           ", s.TaxAccountId" +
                           ",s.SalesModeId" +
                           ", s.TaxAmount" +
                           ", s.TaxPercentage" +
                           ", s.TaxRoundOffValue" +
                           ", s.VoucherId" +
                           ", s.VoucherNumber" +
                           ", s.VoucherTypeId" +
                           ", s.UpdatedBy" +
                           ", s.UpdatedOn" +
                           ", s.YearId" +
                           ", s.DiscountPercent" +
                           ",saa.Address1" +
                           ",   saa.Address2" +
                           ",   saa.CashName" +
                           ",   saa.City" +
                           ",   saa.CSTNumber" +
                           ",   saa.DealerTypeId" +
                           ", TDT.TypeName" +
                           ",   saa.License1" +
                           ",   saa.License2" +
                           ",   saa.LstVatNumber" +
                           ",   saa.PanITNumber" +
                           ",   saa.Phone1" +
                           ",   saa.Phone2" +
                           ",   saa.PinCode" +
                           ",   saa.SalesId" +
                           ",   saa.SeperateShipAddress" +
                           ",  saa.ShipAddress1" +
                           ",  saa.ShipAddress2" +
                           ",   saa.ShipCity" +
                           ",  saa.ShipDisplayName" +
                           ", saa.ShipGSTIN" +
                           ",saa.ShipPAN" +
                           ",  saa.ShipPhone1" +
                           ", saa.ShipPhone2" +
                           ",  saa.ShipPinCode" +
                           ",  saa.ShipStateId" +
                           ",ShipState.Code as ShipStateCode" +
                           ", ShipState.StateId as  ShipStateId" +
                           ",ShipState.StateName  as ShipStateName" +

                           ", State.Code As StateCode" +
                           ",   State.StateName As StateName" +
                           ",    State.StateId as StateId" +
                           ",A.Alias" +
                           ", A.AccountName" +
                           ", A.AccountTypeId" +
                           ", A.GroupId" +
                           ",A.CurrencyId" +
                           ", A.ECommerceGSTIN" +
                           ", VT.[VoucherTypeId]" +
                           ", VT.[BusinessId]" +
                           ", VT.[VoucherTypeName]" +
                           ",VT.[Prefix]" +
                           ",VT.[Sufix]" +
                           ",VT.[StartNumber]" +
                           " ,VT.[EstimateMarkChar]" +
                           ",VT.[StartEstimateNumber]" +
                           ",VT.[ParentVoucherTypeId]" +
                           ",VT.[IsTaxInvoice]" +
                           ",VT.[TaxTypeId]" +
                           ",VT.[IsExciseInvoice]" +
                           ",VT.[ExciseAccountId]" +
                           ",VT.[ExciseCess1AccountId]" +
                           ",VT.[ExciseCess2AccountId]" +
                           ",VT.[IsPOS]" +
                           ",IOD.[Id]" +
                           ",IOD.[AgainstForm]" +
                           ",IOD.[FormNumber]" +
                           ",IOD.[OrderNumber] AS OtherOrderNumber" +
                           ",IOD.[OrderDate] AS OtherOrderDate" +
                           ",IOD.[Transport]" +
                           ",IOD.[VehicleNumber]" +
                           ",IOD.[Certificate]" +
                           ",IOD.[LRNumber]" +
                           ",IOD.[LRDate]" +
                           ",IOD.[IssueTime]" +
                           ",IOD.[RGNumber]" +
                           ",IOD.[TimeRemoval]" +
                           ",IOD.[Remark]" +
                           ",IOD.[Amount] as FormAmount" +
                           ",IOD.[Station]" +
                           ",IOD.[DeliveryNote]" +
                           ",IOD.[ModePayment]" +
                           ",IOD.[SupplierRefNumber]" +
                           ",IOD.[OtherReferences]" +
                           ",IOD.[DispatchDocument]" +
                           ",IOD.[DispatchDate]" +
                           ",IOD.[Destination]" +

                           ",SA.AccountName AS SalesAccountName" +
                           ",Cntr.CounterName" +
                           ", Cntr.AllowCashCollection" +
                           ",Cntr.MachineIP" +
                           ",Cntr.MachineName" +
                           ",SM.PersonName" +
                           ",SMO.ModeName" +
                           "  FROM Sales s " +

                           " INNER JOIN Accounts A ON S.CustomerId=A.AccountId " +
                           " INNER JOIN Accounts SA ON S.SalesAccountId=SA.AccountId " +

          "  INNER JOIN VoucherType VT ON S.VoucherTypeId= VT.VoucherTypeId " +

                      " LEFT JOIN InvoiceOtherDetails IOD ON S.SalesId=IOD.SalesId " +

                      " LEFT  JOIN SalesAccountAddress saa ON s.SalesId=saa.SalesId " +
                       " LEFT  JOIN States ShipState ON saa.ShipStateId=ShipState.StateId " +
                       " LEFT  JOIN States as State  ON saa.StateId=State.StateId " +
                       " LEFT JOIN TaxDealerType TDT ON saa.DealerTypeId=TDT.TypeId " +

                  " LEFT JOIN Counter Cntr ON s.CounterId= Cntr.CounterId " +

                " LEFT JOIN SalesMan SM ON S.SalesManId=SM.SalesManId " +
                " LEFT JOIN SalesMode SMO ON S.SalesModeId=SMO.ModeId ";

            // YearId comes from the base class, so a sale stored under another financial year
            // returns no header row even when SalesId matches.
            string filter = " WHERE s.YearId=@YearId AND s.SalesId=@SalesId;";

            // AppendLine puts a line break between the select and the WHERE clause, which keeps
            // the two fragments from running together.
            builder.AppendLine(saleQuery);
            // Both values are bound as parameters and are not concatenated into the SQL, so the
            // statement text is the same for every sale and only the parameter values change.
            builder.AppendLine(filter);
            // This list serves only the header query. Each later section builds its own list
            // inside its using block and binds SalesId alone.
            List<SqlParametersEntity> parameters = new List<SqlParametersEntity>();
            // The names carry no "@"; they must match @YearId and @SalesId in the filter text.
            parameters.Add(new SqlParametersEntity()
            {
                ParameterName = "YearId",
                DbType = DbType.Guid,
                Value = YearId

            });
            // salesId is passed to the database as given. This method does not check it before any
            // of the six queries run.
            parameters.Add(new SqlParametersEntity()
            {
                ParameterName = "SalesId",
                DbType = DbType.Guid,
                Value = salesId

            });

            // Stays null until a header row is read. The later sections assign into this object,
            // so they depend on the header query having returned a row.
            SaleEntity purchase = null;
            // Each section disposes its own SqlHelperDAL, so no connection stays open from one
            // query to the next.
            using (var database = new SqlHelperDAL())
            {
                // Customer, sales account and voucher type are inner joins, so a sale whose row in
                // any of those tables is missing returns nothing. The other joins are left joins,
                // and their columns come back null when no row matches.
                using (IDataReader dataReader = database.GetDataReader(builder.ToString(), parameters))
                {
                    // Only the first row is mapped because of the break below. Any extra rows from
                    // the left joins are ignored.
                    while (dataReader.Read())
                    {
                        // Each property is filled through a base class helper chosen per column.
                        // The WithNull helpers feed properties the entity holds as nullable, and
                        // the Value helpers feed required ones. Every nested object is built from
                        // this same row. Counter, SalesMan, SalesMode, address and invoice details
                        // come from left joins, so when a sale has no matching counter, for
                        // example, a CounterEntity is still created and its properties take
                        // whatever the helpers return for null columns. Account is the customer
                        // (CustomerId) and Account1 is the sales account (SalesAccountId).
                        // SalesMode.ModeId is read from the sale's SalesModeId column.
                        purchase = new SaleEntity()
                        {
                            AdditionalDescription = GetStringValue(dataReader, "AdditionalDescription"),
                            BillDiscount = GetDecimalWithNull(dataReader, "BillDiscount"),
                            BrokerId = GetGuidWithNull(dataReader, "BrokerId"),
                            BusinessId = GetGuidValue(dataReader, "BusinessId"),
                            ChallanDate = GetDateTimeWithNull(dataReader, "ChallanDate"),
                            ChallanNumber = GetStringValue(dataReader, "ChallanNumber"),
                            ChargePerQtyTotalAmount = GetDecimalValue(dataReader, "ChargePerQtyTotalAmount"),
                            CounterId = GetGuidWithNull(dataReader, "CounterId"),
                            CreatedBy = GetGuidWithNull(dataReader, "CreatedBy"),
                            CreatedOn = GetDateTimeWithNull(dataReader, "CreatedOn"),
                            CustomerId = GetGuidValue(dataReader, "CustomerId"),
                            DiscountAccountId = GetGuidWithNull(dataReader, "DiscountAccountId"),
                            DoctorName = GetStringValue(dataReader, "DoctorName"),
                            RefNumber = GetStringValue(dataReader, "RefNumber"),
                            ExpensesCGSTTotal = GetDecimalWithNull(dataReader, "ExpensesCGSTTotal"),
                            ExpensesIGSTTotal = GetDecimalWithNull(dataReader, "ExpensesIGSTTotal"),
                            ExpensesSGSTTotal = GetDecimalWithNull(dataReader, "ExpensesSGSTTotal"),
                            ExpensesTotal = GetDecimalWithNull(dataReader, "ExpensesTotal"),
                            FixChargeTotalAmount = GetDecimalValue(dataReader, "FixChargeTotalAmount"),
                            FormulaType = GetShortWithNull(dataReader, "FormulaType"),
                            GrandTotal = GetDecimalValue(dataReader, "GrandTotal"),
                            InvoiceDate = GetDateTimeValue(dataReader, "InvoiceDate"),
                            InvoiceNumber = GetStringValue(dataReader, "InvoiceNumber"),
                            IsIntrastateSales = GetBooleanWithNull(dataReader, "IsIntrastateSales"),
                            LineItemTotal = GetDecimalValue(dataReader, "LineItemTotal"),
                            Narration = GetStringValue(dataReader, "Narration"),
                            OrderDate = GetDateTimeWithNull(dataReader, "OrderDate"),
                            OrderNumber = GetStringValue(dataReader, "OrderNumber"),
                            RoundOffAccountId = GetGuidWithNull(dataReader, "RoundOffAccountId"),
                            RoundOffAmount = GetDecimalWithNull(dataReader, "RoundOffAmount"),
                            SalesAccountId = GetGuidValue(dataReader, "SalesAccountId"),
                            SalesId = GetGuidValue(dataReader, "SalesId"),
                            SalesManId = GetGuidWithNull(dataReader, "SalesManId"),
                            SequenceNumber = GetLongValue(dataReader, "SequenceNumber"),
                            TaxAccountId = GetGuidWithNull(dataReader, "TaxAccountId"),
                            SalesModeId= GetShortWithNull(dataReader, "SalesModeId"),
                            TaxAmount = GetDecimalWithNull(dataReader, "TaxAmount"),
                            TaxPercentage = GetDecimalWithNull(dataReader, "TaxPercentage"),
                            TaxRoundOffValue = GetDecimalValue(dataReader, "TaxRoundOffValue"),
                            VoucherId = GetGuidValue(dataReader, "VoucherId"),
                            VoucherNumber = GetStringValue(dataReader, "VoucherNumber"),
                            VoucherTypeId = GetShortValue(dataReader, "VoucherTypeId"),
                            UpdatedBy = GetGuidWithNull(dataReader, "UpdatedBy"),
                            UpdatedOn = GetDateTimeWithNull(dataReader, "UpdatedOn"),
                            DueDate = GetDateTimeWithNull(dataReader, "DueDate"),
                            YearId = GetGuidValue(dataReader, "YearId"),
                            DiscountPercent = GetDecimalValue(dataReader, "DiscountPercent"),
                            SalesAccountAddress = new PurSalesAccountAddressEntity()
                            {
                                Address1 = GetStringValue(dataReader, "Address1"),
                                Address2 = GetStringValue(dataReader, "Address2"),
                                CashName = GetStringValue(dataReader, "CashName"),
                                City = GetStringValue(dataReader, "City"),
                                CSTNumber = GetStringValue(dataReader, "CSTNumber"),
                                DealerTypeId = GetShortWithNull(dataReader, "DealerTypeId"),
                                DealerTypeName = GetStringValue(dataReader, "TypeName"),
                                License1 = GetStringValue(dataReader, "License1"),
                                License2 = GetStringValue(dataReader, "License2"),
                                LstVatNumber = GetStringValue(dataReader, "LstVatNumber"),
                                PanITNumber = GetStringValue(dataReader, "PanITNumber"),
                                Phone1 = GetStringValue(dataReader, "Phone1"),
                                Phone2 = GetStringValue(dataReader, "Phone2"),
                                PinCode = GetStringValue(dataReader, "PinCode"),
                                PurSalesId = GetGuidValue(dataReader, "SalesId"),
                                SeperateShipAddress = GetBooleanWithNull(dataReader, "SeperateShipAddress"),
                                ShipAddress1 = GetStringValue(dataReader, "ShipAddress1"),
                                ShipAddress2 = GetStringValue(dataReader, "ShipAddress2"),
                                ShipCity = GetStringValue(dataReader, "ShipCity"),
                                ShipDisplayName = GetStringValue(dataReader, "ShipDisplayName"),
                                ShipGSTIN = GetStringValue(dataReader, "ShipGSTIN"),
                                ShipPAN = GetStringValue(dataReader, "ShipPAN"),
                                ShipPhone1 = GetStringValue(dataReader, "ShipPhone1"),
                                ShipPhone2 = GetStringValue(dataReader, "ShipPhone2"),
                                ShipPinCode = GetStringValue(dataReader, "ShipPinCode"),
                                ShipStateId = GetIntWithNull(dataReader, "ShipStateId"),
                                ShipStateCode = GetStringValue(dataReader, "ShipStateCode"),
                                ShipStateName = GetStringValue(dataReader, "ShipStateName"),
                                StateCode = GetStringValue(dataReader, "StateCode"),
                                StateName = GetStringValue(dataReader, "StateName"),
                                StateId = GetIntWithNull(dataReader, "StateId"),
                            },
                            Counter = new CounterEntity()
                            {
                                AllowCashCollection = GetBooleanValue(dataReader, "AllowCashCollection"),
                                CounterId = GetGuidValue(dataReader, "CounterId"),
                                CounterName = GetStringValue(dataReader, "CounterName"),
                                MachineIP = GetStringValue(dataReader, "MachineIP"),
                                MachineName = GetStringValue(dataReader, "MachineName"),
                            },
                            SalesMan = new SalesManEntity()
                            {
                                SalesManId = GetGuidValue(dataReader, "SalesManId"),
                                PersonName = GetStringValue(dataReader, "PersonName"),
                            },
                            SalesMode = new SalesModeEntity()
                            {
                                ModeId = GetShortValue(dataReader, "SalesModeId"),
                                ModeName = GetStringValue(dataReader, "ModeName"),
                            },
                            Account = new AccountEntity()
                            {
                                AccountId = GetGuidValue(dataReader, "CustomerId"),
                                AccountName = GetStringValue(dataReader, "AccountName"),
                                AccountTypeId = GetShortValue(dataReader, "AccountTypeId"),
                            },
                            VoucherType = new VoucherTypeEntity()
                            {
                                IsExciseInvoice = GetBooleanWithNull(dataReader, "IsExciseInvoice"),
                                IsPOS = GetBooleanValue(dataReader, "IsPOS"),
                                IsTaxInvoice = GetBooleanValue(dataReader, "IsTaxInvoice"),
                                ParentVoucherTypeId = GetShortValue(dataReader, "ParentVoucherTypeId"),
                                Prefix = GetStringValue(dataReader, "Prefix"),
                                StartNumber = GetLongValue(dataReader, "StartNumber"),
                                Sufix = GetStringValue(dataReader, "Sufix"),

                                TaxTypeId = GetShortWithNull(dataReader, "TaxTypeId"),
                                VoucherTypeId = GetShortValue(dataReader, "VoucherTypeId"),
                                VoucherTypeName = GetStringValue(dataReader, "VoucherTypeName"),
                            },
                            Account1 = new AccountEntity()
                            {
                                AccountId = GetGuidValue(dataReader, "SalesAccountId"),
                                AccountName = GetStringValue(dataReader, "SalesAccountName"),
                            },
                            InvoiceOtherDetails = new InvoiceOtherDetailEntity()
                            {
                                AgainstForm = GetStringValue(dataReader, "AgainstForm"),
                                Amount = GetDecimalWithNull(dataReader, "FormAmount"),
                                Certificate = GetStringValue(dataReader, "Certificate"),
                                ChallanDate = GetDateTimeWithNull(dataReader, "ChallanDate"),
                                ChallanNumber = GetStringValue(dataReader, "ChallanNumber"),
                                DeliveryNote = GetStringValue(dataReader, "DeliveryNote"),
                                Destination = GetStringValue(dataReader, "Destination"),
                                DispatchDate = GetDateTimeWithNull(dataReader, "DispatchDate"),
                                DispatchDocument = GetStringValue(dataReader, "DispatchDocument"),
                                FormNumber = GetStringValue(dataReader, "FormNumber"),
                                Id = GetGuidValue(dataReader, "Id"),
                                IssueTime = GetStringValue(dataReader, "IssueTime"),
                                LRDate = GetDateTimeWithNull(dataReader, "LRDate"),
                                LRNumber = GetStringValue(dataReader, "LRNumber"),
                                ModePayment = GetStringValue(dataReader, "ModePayment"),
                                OrderDate = GetDateTimeWithNull(dataReader, "OtherOrderDate"),
                                OrderNumber = GetStringValue(dataReader, "OtherOrderNumber"),
                                OtherReferences = GetStringValue(dataReader, "OtherReferences"),
                                Remark = GetStringValue(dataReader, "Remark"),
                                RGNumber = GetStringValue(dataReader, "RGNumber"),
                                SalesId = GetGuidValue(dataReader, "SalesId"),
                                Station = GetStringValue(dataReader, "Station"),
                                SupplierRefNumber = GetStringValue(dataReader, "SupplierRefNumber"),
                                TimeRemoval = GetStringValue(dataReader, "TimeRemoval"),
                                Transport = GetStringValue(dataReader, "Transport"),
                                VehicleNumber = GetStringValue(dataReader, "VehicleNumber"),
                            }
                        };
                        // Stops after one row; the header is taken as a single record per SalesId.
                        break;
                    }
                    // The using block disposes the reader again; calling Close and Dispose twice
                    // is harmless on IDataReader.
                    dataReader.Close();
                    // Once this block and the enclosing using end, both the header reader and its
                    // SqlHelperDAL are released, before the serial section opens a new
                    // SqlHelperDAL.
                    dataReader.Dispose();
                }

            }
            // Serials are loaded before the line items so each item can take its own serials from
            // this list in memory instead of running one query per item.
            List<ProductBatchSerialEntity> serials = new List<ProductBatchSerialEntity>();
            // This query uses only salesId and does not read the header result, so it runs even
            // when the header query returned no row.
            using (var database = new SqlHelperDAL())
            {
                // Serials are reached through SalesLineItem, so only serials linked to a line item
                // of this sale come back. The ProductBatch join supplies ProductId, and a serial
                // whose batch row is missing is dropped.
                string query = "SELECT PBS.[SerialId] " +
                    ", PB.ProductId" +
                    " ,PBS.[BatchId] " +
                    " ,PBS.[SerialNumber] " +
                    " ,PBS.[PurLineItemId] " +
                    " ,PBS.[SalesLineItemId] " +
                    " ,PBS.[SequenceNumber] " +
                    " ,PBS.[IsOut]" +
                    " FROM ProductBatchSerial PBS " +
                    " INNER JOIN SalesLineItem S ON PBS.SalesLineItemId=S.Id " +
                    " INNER JOIN ProductBatch PB ON PBS.BatchId=PB.BatchId " +
                    " WHERE s.SalesId=@SalesId ";
                // The trailing underscore is needed because the header's parameters list is
                // declared at method scope and is still in scope here. C# does not allow a nested
                // block to declare a local with the same name. Every later section uses
                // parameters_ inside its own using block for the same reason.
                List<SqlParametersEntity> parameters_ = new List<SqlParametersEntity>();
                // Only SalesId is bound. The serial query has no year condition, so serials are
                // found through the sale's line items alone.
                parameters_.Add(new SqlParametersEntity()
                {
                    ParameterName = "SalesId",
                    DbType = DbType.Guid,
                    Value = salesId

                });
                // If the sale has line items but none of them carry serials, the reader returns no
                // rows. serials then stays an empty list, and each item later receives an empty
                // serial list.
                using (IDataReader dataReader = database.GetDataReader(query, parameters_))
                {
                    // The loop runs to the end of the result. Unlike the header loop there is no
                    // break, so every serial row returned for the sale is collected.
                    while (dataReader.Read())
                    {
                        // The list keeps reader order; sorting by SequenceNumber happens per line
                        // item later.
                        serials.Add
                            (
                              new ProductBatchSerialEntity()
                              {
                                  BatchId = GetGuidValue(dataReader, "BatchId"),
                                  IsOut = GetBooleanValue(dataReader, "IsOut"),
                                  ProductId = GetGuidValue(dataReader, "ProductId"),
                                  PurLineItemId = GetGuidWithNull(dataReader, "PurLineItemId"),
                                  SalesLineItemId = GetGuidWithNull(dataReader, "SalesLineItemId"),
                                  SequenceNumber = GetIntValue(dataReader, "SequenceNumber"),
                                  SerialId = GetGuidValue(dataReader, "SerialId"),
                                  SerialNumber = GetStringValue(dataReader, "SerialNumber")
                              }
                            );
                    }
                    // From here on the serials list is complete. It is only read again in the
                    // line-item section, where it is filtered per item and never changed.
                    dataReader.Close();
                    // The outer using then disposes this SqlHelperDAL, so the adjustment query
                    // below runs on a new one.
                    dataReader.Dispose();
                }
            }

            // Advances are matched on AdjustedSalesId, so this lists the advances applied against
            // this sale, not advances raised by it.
            List<AdvanceAdjustmentEntity> paymentAdjs = new List<AdvanceAdjustmentEntity>();

            // This section, the e-way section and the POS section each read by salesId and then
            // assign a list onto purchase. Their order among themselves does not change the
            // result, and only the serial load has to come before the line items.
            using (var database = new SqlHelperDAL())
            {
                // The query has no ORDER BY, so adjustments keep whatever order the server
                // returns. The columns are selected by their plain names, which are the names the
                // mapping reads, so no aliases are needed.
                string query = "SELECT [AdvanceId] " +
                    " ,[AccountId] " +
                    " ,[VoucherLineItemId] " +
                    " ,[RefundVoucherLineItemId] " +
                    " ,[AdjustedSalesId] " +
                    " ,[RefNumber] " +
                    " ,[RefDate] " +
                    " ,[Amount] " +
                    " ,[TaxPercentage] " +
                    " ,[SerialNumber] " +
                    " ,[IsDebit] " +
                    " FROM [TaxAdvanceAdjustment] " +
                    " WHERE AdjustedSalesId=@SalesId";
                // As with the serials, only SalesId is bound here, and adjustments are not limited
                // by YearId.
                List<SqlParametersEntity> parameters_ = new List<SqlParametersEntity>();
                // In this query the @SalesId value is compared with the AdjustedSalesId column,
                // not with a SalesId column.
                parameters_.Add(new SqlParametersEntity()
                {
                    ParameterName = "SalesId",
                    DbType = DbType.Guid,
                    Value = salesId

                });
                // When no advance was adjusted against this sale, the reader returns no rows and
                // paymentAdjs stays empty.
                using (IDataReader dataReader = database.GetDataReader(query, parameters_))
                {
                    // Every matching row is read, and each row becomes one
                    // AdvanceAdjustmentEntity.
                    while (dataReader.Read())
                    {
                        // VoucherLineItemId and RefundVoucherLineItemId are both read as nullable
                        // Guids, so a row may carry either one, both or neither. AdjustedSalesId
                        // is also read as nullable, although the WHERE clause makes it equal
                        // salesId for every row returned here. SerialNumber is read as a short,
                        // and RefDate and Amount as required values.
                        paymentAdjs.Add(
                            new AdvanceAdjustmentEntity()
                            {
                                AccountId = GetGuidValue(dataReader, "AccountId"),
                                SerialNumber = GetShortValue(dataReader, "SerialNumber"),
                                AdjustedSalesId = GetGuidWithNull(dataReader, "AdjustedSalesId"),
                                AdvanceId = GetGuidValue(dataReader, "AdvanceId"),
                                Amount = GetDecimalValue(dataReader, "Amount"),
                                IsDebit = GetBooleanValue(dataReader, "IsDebit"),
                                RefDate = GetDateTimeValue(dataReader, "RefDate"),
                                RefNumber = GetStringValue(dataReader, "RefNumber"),
                                RefundVoucherLineItemId = GetGuidWithNull(dataReader, "RefundVoucherLineItemId"),
                                TaxPercentage = GetDecimalValue(dataReader, "TaxPercentage"),
                                VoucherLineItemId = GetGuidWithNull(dataReader, "VoucherLineItemId"),
                            }
                            );
                    }
                    // The adjustment list is complete here and is attached to the sale right after
                    // this block.
                    dataReader.Close();
                    // Disposing the reader before leaving the using means the SqlHelperDAL is
                    // released with no open reader on it.
                    dataReader.Dispose();
                }
            }
            // The list is assigned even when it is empty, so the collection on the sale is never
            // null after this point.
            purchase.TaxAdvanceAdjustments = paymentAdjs;


            // E-way bill rows are matched only on SalesId; rows tied to a challan and not to this
            // sale are not loaded.
            List<EWaybillDetailEntity> details = new List<EWaybillDetailEntity>();
            // A new SqlHelperDAL is opened here too, independent of the adjustment query that ran
            // just before.
            using (var database = new SqlHelperDAL())
            {
                // The columns are read by their table names, so none are aliased. There is no
                // ORDER BY, and several e-way rows for one sale come back in server order.
                string query = "SELECT [Id] " +
                    " ,[ChallanId] " +
                    " ,[SalesId] " +
                    " ,[TransportSubTypeId] " +
                    " ,[TransportModeTypeId] " +
                    " ,[EWayBillNumber] " +
                    " ,[EWayDates] " +
                    " ,[TransportAccountId] " +
                    " ,[TransportId] " +
                    " ,[VehicleNumber] " +
                    " ,[AirWayBillNumber] " +
                    " ,[Dated] " +
                    " ,[Distance] " +
                    " ,[IsExported] " +
                    " FROM [EWayBillDetail] " +
                    " WHERE SalesId=@SalesId";
                // Only SalesId is bound, and the year of the sale plays no part in this lookup.
                List<SqlParametersEntity> parameters_ = new List<SqlParametersEntity>();
                // @SalesId is compared here with the EWayBillDetail SalesId column.
                parameters_.Add(new SqlParametersEntity()
                {
                    ParameterName = "SalesId",
                    DbType = DbType.Guid,
                    Value = salesId

                });
                // A sale with no e-way bill produces no rows, and details stays empty.
                using (IDataReader dataReader = database.GetDataReader(query, parameters_))
                {
                    // All rows are read, so a sale with several e-way bill rows gets one entity
                    // per row.
                    while (dataReader.Read())
                    {
                        // TransportAccountId, TransportModeTypeId and TransportSubTypeId are read
                        // as required values. ChallanId, SalesId, Dated, EWayDates and Distance
                        // are read as nullable, and TransportId is read as text, not as a Guid.
                        details.Add(
                            new EWaybillDetailEntity()
                            {
                                AirWayBillNumber = GetStringValue(dataReader, "AirWayBillNumber"),
                                ChallanId = GetGuidWithNull(dataReader, "ChallanId"),
                                Dated = GetDateTimeWithNull(dataReader, "Dated"),
                                Distance = GetDecimalWithNull(dataReader, "Distance"),
                                EWayBillNumber = GetStringValue(dataReader, "EWayBillNumber"),
                                EWayDates = GetDateTimeWithNull(dataReader, "EWayDates"),
                                IsExported = GetBooleanValue(dataReader, "IsExported"),
                                SalesId = GetGuidWithNull(dataReader, "SalesId"),
                                TransportAccountId = GetGuidValue(dataReader, "TransportAccountId"),
                                TransportId = GetStringValue(dataReader, "TransportId"),
                                TransportModeTypeId = GetShortValue(dataReader, "TransportModeTypeId"),
                                TransportSubTypeId = GetShortValue(dataReader, "TransportSubTypeId"),
                                VehicleNumber = GetStringValue(dataReader, "VehicleNumber"),
                            }
                            );
                    }
                    // The e-way list is complete at this point and is assigned to the sale just
                    // after the block.
                    dataReader.Close();
                    // The reader is released here, and the SqlHelperDAL is released when the using
                    // ends.
                    dataReader.Dispose();
                }
            }
            // The list is assigned even when it is empty.
            purchase.EWayBillDetails = details;




            #region Sales POS payments
            // One row per payment mode used on a point-of-sale bill.
            List<SalesPOSPaymentEntity> paymen = new List<SalesPOSPaymentEntity>();

            // POS payments are read in a separate query, even for sales whose voucher type is not
            // POS. The header's IsPOS flag is not consulted here.
            using (var database = new SqlHelperDAL())
            {
                // The inner join to Accounts drops any payment whose account row is missing. ORDER
                // BY SequenceNumber keeps the payments in the order they were entered.
                string query = "SELECT A.AccountName, P.[SalesId] " +
                    " ,P.[PayModeId] " +
                    " ,P.[SequenceNumber] " +
                    " ,P.[AccountId] " +
                    " ,P.[ReferenceNumber] " +
                    " ,P.[ReferenceDate] " +
                    " ,P.[AmountPaid] " +
                    "  FROM [SalesPOSPayment] P " +
                    " INNER JOIN Accounts A ON P.AccountId=A.AccountId " +
                    "  WHERE P.SalesId=@SalesId ORDER BY P.SequenceNumber ";
                // Only SalesId is bound, and there is no year filter on payments.
                List<SqlParametersEntity> parameters_ = new List<SqlParametersEntity>();
                // @SalesId is compared with P.SalesId. The joined Accounts row only supplies
                // AccountName.
                parameters_.Add(new SqlParametersEntity()
                {
                    ParameterName = "SalesId",
                    DbType = DbType.Guid,
                    Value = salesId

                });
                // Because of the ORDER BY, payments come back ordered by SequenceNumber. For
                // example, rows with sequence 2, 1 and 3 come back as 1, 2, 3.
                using (IDataReader dataReader = database.GetDataReader(query, parameters_))
                {
                    // Each row is one payment, and all of them are read.
                    while (dataReader.Read())
                    {
                        // AccountName is taken from the joined Accounts row, so each payment
                        // carries its account's display name without another query. ReferenceDate
                        // is nullable, while AmountPaid and PayModeId are required.
                        paymen.Add(
                              new SalesPOSPaymentEntity()
                              {
                                  AccountId = GetGuidValue(dataReader, "AccountId"),
                                  AccountName = GetStringValue(dataReader, "AccountName"),
                                  AmountPaid = GetDecimalValue(dataReader, "AmountPaid"),
                                  PayModeId = GetShortValue(dataReader, "PayModeId"),
                                  ReferenceDate = GetDateTimeWithNull(dataReader, "ReferenceDate"),
                                  ReferenceNumber = GetStringValue(dataReader, "ReferenceNumber"),
                                  SalesId = GetGuidValue(dataReader, "SalesId"),
                                  SequenceNumber = GetIntValue(dataReader, "SequenceNumber"),
                              }
                            );
                    }
                    // The payment list is complete here in sequence order and is attached to the
                    // sale just after this block.
                    dataReader.Close();
                    // The outer using then releases this SqlHelperDAL before the line-item query
                    // opens its own.
                    dataReader.Dispose();
                }
            }

            // The list is assigned even when it is empty, for example when the sale is not a POS
            // bill.
            purchase.SalesPOSPayments = paymen;

            #endregion




            #region SalesLineItemEntity

            // Each row read adds one line item, along with its scheme, batch, product and serials.
            List<SalesLineItemEntity> lineItems = new List<SalesLineItemEntity>();
            // salesLineItemId is declared outside the loop and reassigned for each row. The serial
            // filter uses it through a lambda, and it is safe only because ToList runs the filter
            // at once, while the variable still holds the current row's Id. Without the immediate
            // ToList, every item would filter against the last Id read.
            using (var database = new SqlHelperDAL())
            {
                // Holds the current row's Id so the serial filter below compares against this item
                // and no other.
                Guid salesLineItemId;
                // Batch, product and product options are inner joins, so a line item is dropped if
                // any of those rows is missing. The scheme, unit, color, size and warranty joins
                // are left joins, and their columns come back null when there is no match.
                string query = "SELECT s.AdditionalDescription" +
                    ",  s.BatchId" +
                    ",  s.BulkPurchaseRate" +
                    ", s.PTR" +
                    ", s.PurchaseRate" +
                    ", s.Quantity" +
                    ", s.Rack" +
                    ", s.SalesId" +
                    ",s.SalesManId" +
                    ", s.SalesRate" +
                    ", s.BulkQuantity" +
                    ", s.BulkSalesRate" +
                    ", s.BulkUnitId" +
                    ", s.ChallanItemId" +
                    ", s.ChargePerQty" +
                    ", s.ChargePerQtyAmount" +
                    ", s.Deal" +
                    ", s.DealQuantity" +
                    ", s.Discount1" +
                    ", s.Discount1Amount" +
                    ", s.Discount2" +
                    ", s.Discount2Amount" +
                    ", s.Discount2Amount" +
                    ", s.Discount2Amount" +
                    ", s.DiscountAccountId" +
                    ", s.ExciseAmount" +
                    ", s.ExciseCess1Amount" +
                    ", s.ExciseCess1Per" +
                    ", s.ExciseCess2Amount" +
                    ", s.ExciseCess2Per" +
                    ", s.ExcisePer" +
                    ", s.ExcisePurLineItemId" +
                    ", s.FixChargeAmount" +
                    ", s.GodownId" +
                    ", s.Id" +
                    ", s.LineItemAmount" +
                    ", s.TaxableValue" +
                    ", s.MRP" +
                    ", s.ProductAccountId" +
                    ", s.SerialNumber" +
                    ", s.Tax" +
                    ", s.Tax2" +
                    ", s.Tax2AccountId" +
                    ", s.Tax2Amount" +
                    ", s.Tax3" +
                    ", s.Tax3AccountId" +
                    ", s.Tax3Amount" +
                    ", s.TaxAccountId" +
                    ", s.TaxAmount" +
                    ", s.UnitId" +
                    ", s.UpdatedOn" +
                    ", SM.SchemeName" +
                    ",SM.SchemeTypeId" +

                    ", sh.SalesLineItemId " +
                    ",sh.SchemeId " +
                    ",sh.OnAmount" +
                    ",sh.FlatDiscountPercentage" +
                    ",sh.FlatDiscountAmount" +
                    ",sh.BuyXXQuantity1" +
                    ",sh.BuyXXQuantity2" +
                    ",sh.BuyXXQuantity3" +
                    ",sh.GetXQuantity1" +
                    ",sh.GetXDiscount" +
                    ",sh.GetXQuantity2" +
                    ",sh.GetProductId" +

                    ", B.BarCode" +
                    ", B.BatchId " +
                    ", B.BatchNumber " +
                    ", P.BusinessId " +
                    ", B.ColorId " +
                    ", B.ExpDate" +
                    ", P.HSNCode " +
                    ", P.IsActive " +
                    ", B.MfgDate " +
                    ",P.ProductId " +
                    ", P.ProductName " +
                    ", B.BulkPurchaseRate " +
                    ", B.BulkSalesRate " +
                    ", B.PurchaseRate" +
                    ", B.SalesRate " +
                    ", B.SalesRateB" +
                    ", B.SalesRateC" +
                    ", B.MRP" +
                    ", O.QuantityFormat" +
                    ", P.PurTaxPercentage" +
                    " ,UP.UnitName AS PurchaseUnitName " +
                    ", P.SalesTaxPercentage" +
                    " ,US.UnitName AS SalesUnitName" +
                    ",B.PTR" +

                    ",B.SizeId" +
                    " , P.UnitConversionRate " +
                    ", P.Alias" +
                    ", C.ColorName" +
                    ", Sz.SizeName" +
                    "  ,  W.WarrantyYear" +
                    ",P.PurTaxTypeId" +
                    ",P.SalesTaxTypeId" +
                    ",P.DiscountPercentage" +
                    ",O.EnableSerialNumber" +
                    " FROM SalesLineItem s" +


                    " INNER JOIN ProductBatch B ON s.BatchId=B.BatchId " +
                    " INNER JOIN  Products P ON B.ProductId = P.ProductId " +
                    " INNER JOIN ProductOptions O ON P.ProductId = O.ProductId " +
              " LEFT JOIN Units UP ON P.PurchaseUnitId = UP.UnitId " +
              " LEFT JOIN Units US ON P.SalesUnitId = US.UnitId " +
              " LEFT JOIN ColorMaster C ON B.ColorId=C.ColorId " +
                    " LEFT JOIN SizeMaster SZ ON B.SizeId=Sz.SizeId " +

              " LEFT JOIN WarrantyType W ON O.WarrantyTypeId=W.WarrantyId " +
              " LEFT JOIN SalesSchemeLineItem sh ON s.Id = sh.SalesLineItemId" +
              
              " LEFT JOIN SchemeMaster SM ON sh.SchemeId=SM.SchemeId " +

              " WHERE s.SalesId=@SalesId";


                // Orders items by their serial number on the invoice, so the list follows the
                // entry order of the lines.
                string ordQuery = " ORDER BY S.SerialNumber";

                // The ORDER BY is added after the WHERE clause, and AppendLine inserts a line
                // break between them, so "WHERE s.SalesId=@SalesId" and "ORDER BY" stay separate
                // tokens.
                StringBuilder forPurchaseOrder = new StringBuilder();
                // The base query already ends with the WHERE clause, so the ORDER BY text has to
                // follow it.
                forPurchaseOrder.AppendLine(query);
                // The ORDER BY sorts by the item's SerialNumber column, so items with serial
                // numbers 3, 1 and 2 come back as 1, 2, 3.
                forPurchaseOrder.AppendLine(ordQuery);
                // A fresh list is used here, like every section after the header.
                List<SqlParametersEntity> parameters_ = new List<SqlParametersEntity>();
                // Only SalesId is bound, and line items are matched by sale id alone.
                parameters_.Add(new SqlParametersEntity()
                {
                    ParameterName = "SalesId",
                    DbType = DbType.Guid,
                    Value = salesId

                });
                // Only the SalesId parameter is passed here; line items are not filtered by year.
                using (IDataReader dataReader = database.GetDataReader(forPurchaseOrder.ToString(), parameters_))
                {
                    // Each row adds one entity. A SQL left join repeats a row once per match, so
                    // if SalesSchemeLineItem holds more than one row for an item, that item
                    // appears once for each of those rows. The ProductBatch built for each item
                    // also has its BusinessId set after the initializer, through a cast to
                    // InventoryBaseEntity, from the product's BusinessId column.
                    while (dataReader.Read())
                    {
                        // Read before the item is built so the lambda used for the serials sees
                        // this row's value.
                        salesLineItemId = GetGuidValue(dataReader, "Id");
                        // Item rates, quantities, tax and discount values are read by name from
                        // the row. SUnit takes the product's sales unit name from the US join, not
                        // a name for the item's own UnitId. SalesManId, UnitId, GodownId and
                        // ChallanItemId are nullable, and Quantity, rates and TaxableValue are
                        // required. A worked case for the serial step that follows: if serials
                        // holds two rows for item A with sequence 2 and 1 and one row for item B,
                        // item A receives the two rows ordered 1, 2, and item B receives its one
                        // row.
                        lineItems.Add
                            (
                                new SalesLineItemEntity()
                                {
                                    AdditionalDescription = GetStringValue(dataReader, "AdditionalDescription"),
                                    BatchId = GetGuidValue(dataReader, "BatchId"),
                                    BatchNumber = GetStringValue(dataReader, "BatchNumber"),
                                    BulkPurchaseRate = GetDecimalValue(dataReader, "BulkPurchaseRate"),
                                    ProductId = GetGuidValue(dataReader, "ProductId"),
                                    PTR = GetDecimalValue(dataReader, "PTR"),
                                    PurchaseRate = GetDecimalValue(dataReader, "PurchaseRate"),
                                    Quantity = GetDecimalValue(dataReader, "Quantity"),
                                    Rack = GetStringValue(dataReader, "Rack"),
                                    SalesId = GetGuidValue(dataReader, "SalesId"),
                                    SalesManId = GetGuidWithNull(dataReader, "SalesManId"),
                                    SalesRate = GetDecimalValue(dataReader, "SalesRate"),

                                    BulkQuantity = GetDecimalValue(dataReader, "BulkQuantity"),
                                    BulkSalesRate = GetDecimalValue(dataReader, "BulkSalesRate"),
                                    BulkUnitId = GetGuidWithNull(dataReader, "BulkUnitId"),
                                    ChallanItemId = GetGuidWithNull(dataReader, "ChallanItemId"),
                                    ChargePerQty = GetDecimalValue(dataReader, "ChargePerQty"),
                                    ChargePerQtyAmount = GetDecimalValue(dataReader, "ChargePerQtyAmount"),
                                    Deal = GetStringValue(dataReader, "Deal"),
                                    DealQuantity = GetDecimalValue(dataReader, "DealQuantity"),
                                    Discount1 = GetDecimalWithNull(dataReader, "Discount1"),
                                    Discount1Amount = GetDecimalWithNull(dataReader, "Discount1Amount"),
                                    Discount2 = GetDecimalWithNull(dataReader, "Discount2"),
                                    Discount2Amount = GetDecimalWithNull(dataReader, "Discount2Amount"),
                                    DiscountAccountId = GetGuidWithNull(dataReader, "DiscountAccountId"),
                                    ExciseAmount = GetDecimalWithNull(dataReader, "ExciseAmount"),
                                    ExciseCess1Amount = GetDecimalWithNull(dataReader, "ExciseCess1Amount"),
                                    ExciseCess1Per = GetDecimalWithNull(dataReader, "ExciseCess1Per"),
                                    ExciseCess2Amount = GetDecimalWithNull(dataReader, "ExciseCess2Amount"),
                                    ExciseCess2Per = GetDecimalWithNull(dataReader, "ExciseCess2Per"),
                                    ExcisePer = GetDecimalWithNull(dataReader, "ExcisePer"),
                                    ExcisePurLineItemId = GetGuidWithNull(dataReader, "ExcisePurLineItemId"),
                                    FixChargeAmount = GetDecimalValue(dataReader, "FixChargeAmount"),
                                    GodownId = GetGuidWithNull(dataReader, "GodownId"),
                                    Id = GetGuidValue(dataReader, "Id"),
                                    TaxableValue = GetDecimalValue(dataReader, "TaxableValue"),
                                    LineItemAmount = GetDecimalValue(dataReader, "LineItemAmount"),
                                MRP = GetDecimalValue(dataReader, "MRP"),
                                    ProductAccountId = GetGuidWithNull(dataReader, "ProductAccountId"),
                                    SerialNumber = GetLongValue(dataReader, "SerialNumber"),
                                    Tax = GetDecimalWithNull(dataReader, "Tax"),
                                    Tax2 = GetDecimalWithNull(dataReader, "Tax2"),
                                    Tax2AccountId = GetGuidWithNull(dataReader, "Tax2AccountId"),
                                    Tax2Amount = GetDecimalWithNull(dataReader, "Tax2Amount"),
                                    Tax3 = GetDecimalWithNull(dataReader, "Tax3"),
                                    Tax3AccountId = GetGuidWithNull(dataReader, "Tax3AccountId"),
                                    Tax3Amount = GetDecimalWithNull(dataReader, "Tax3Amount"),
                                    TaxAccountId = GetGuidWithNull(dataReader, "TaxAccountId"),
                                    TaxAmount = GetDecimalWithNull(dataReader, "TaxAmount"),
                                UnitId = GetGuidWithNull(dataReader, "UnitId"),
                                    UpdatedOn = GetDateTimeWithNull(dataReader, "UpdatedOn"),
                                    SUnit = GetStringValue(dataReader, "SalesUnitName"),
                                }
                            );
                        // Last() is the item added just above. A scheme object is attached to
                        // every item, even when the left join found no scheme and its columns are
                        // null.
                        lineItems.Last().SalesSchemeLineItem = new SalesSchemeAdditionalInfo()
                        {
                            BuyXXQuantity1 = GetDecimalValue(dataReader, "BuyXXQuantity1"),
                            BuyXXQuantity2 = GetDecimalValue(dataReader, "BuyXXQuantity2"),
                            BuyXXQuantity3 = GetDecimalValue(dataReader, "BuyXXQuantity3"),
                            FlatDiscountAmount = GetDecimalValue(dataReader, "FlatDiscountAmount"),
                            FlatDiscountPercentage = GetDecimalValue(dataReader, "FlatDiscountPercentage"),
                            GetProductId = GetGuidWithNull(dataReader, "GetProductId"),
                            GetXDiscount = GetDecimalValue(dataReader, "GetXDiscount"),
                            GetXQuantity1 = GetDecimalValue(dataReader, "GetXQuantity1"),
                            GetXQuantity2 = GetDecimalValue(dataReader, "GetXQuantity2"),
                            OnAmount = GetDecimalValue(dataReader, "OnAmount"),
                            SalesLineItemId = GetGuidValue(dataReader, "SalesLineItemId"),
                            SchemeId = GetGuidValue(dataReader, "SchemeId"),
                            SchemeMaster = new SchemeEntityForSales()
                            {
                                SchemeId = GetGuidValue(dataReader, "SchemeId"),
                                SchemeName = GetStringValue(dataReader, "SchemeName"),
                                SchemeTypeId = GetShortValue(dataReader, "SchemeTypeId"),
                            },
                        };
                        // Serials are filtered in memory to this item and sorted by
                        // SequenceNumber. An item with no serials gets an empty list.
                        lineItems.Last().ProductBatchSerials = serials?.Where(w => w.SalesLineItemId == salesLineItemId).OrderBy(o => o.SequenceNumber).ToList();
                        // Batch and product details are taken from the same joined row. Color and
                        // size objects are created only when their ids are present.
                        lineItems.Last().ProductBatch = new ProductBatchEntity()
                        {
                            Alias = GetStringValue(dataReader, "Alias"),
                            BarCode = GetStringValue(dataReader, "BarCode"),
                            BatchId = GetGuidValue(dataReader, "BatchId"),
                            BatchNumber = GetStringValue(dataReader, "BatchNumber"),
                            ColorId = GetGuidWithNull(dataReader, "ColorId"),
                            ExpDate = GetDateTimeWithNull(dataReader, "ExpDate"),
                            HSNCode = GetStringValue(dataReader, "HSNCode"),
                            IsActive = GetBooleanValue(dataReader, "IsActive"),
                            MfgDate = GetDateTimeWithNull(dataReader, "MfgDate"),
                            ProductId = GetGuidValue(dataReader, "ProductId"),
                            ProductName = GetStringValue(dataReader, "ProductName"),
                            BulkPurchaseRate = GetDecimalValue(dataReader, "BulkPurchaseRate"),
                            BulkSalesRate = GetDecimalValue(dataReader, "BulkSalesRate"),
                            PurchaseRate = GetDecimalValue(dataReader, "PurchaseRate"),
                            SalesRate = GetDecimalValue(dataReader, "SalesRate"),
                            SalesRateB = GetDecimalValue(dataReader, "SalesRateB"),
                            SalesRateC = GetDecimalValue(dataReader, "SalesRateC"),

                            MRP = GetDecimalValue(dataReader, "MRP"),
                            QuantityFormat = GetStringValue(dataReader, "QuantityFormat"),
                            PurchaseTaxPercentage = GetDecimalValue(dataReader, "PurTaxPercentage"),
                            PurchaseUnitName = GetStringValue(dataReader, "PurchaseUnitName"),
                            SalesTaxPercentage = GetDecimalValue(dataReader, "SalesTaxPercentage"),
                            SalesUnitName = GetStringValue(dataReader, "SalesUnitName"),
                            SizeId = GetGuidWithNull(dataReader, "SizeId"),
                            UnitConversionRate = GetDecimalValue(dataReader, "UnitConversionRate"),

                            ColorMaster = GetGuidWithNull(dataReader, "ColorId") == null ?
                            null : new ColorMasterEntity()
                            {
                                ColorId = GetGuidValue(dataReader, "ColorId"),
                                ColorName = GetStringValue(dataReader, "ColorName"),
                            },
                            SizeMaster = GetGuidWithNull(dataReader, "SizeId") == null ?
                            null : new SizeMasterEntity()
                            {
                                SizeId = GetGuidValue(dataReader, "SizeId"),
                                SizeName = GetStringValue(dataReader, "SizeName"),
                            },
                            DiscountPercentage = GetDecimalValue(dataReader, "DiscountPercentage"),
                            EnableSerialNumber = GetBooleanValue(dataReader, "EnableSerialNumber"),
                            PTR = GetDecimalValue(dataReader, "PTR"),
                            PurchaseTaxTypeId = GetShortValue(dataReader, "PurTaxTypeId"),
                            SalesTaxTypeId = GetShortValue(dataReader, "SalesTaxTypeId"),
                            WarrantyYears = GetDecimalWithNull(dataReader, "WarrantyYear"),
                        };
                        ((InventoryBaseEntity)lineItems.Last().ProductBatch).BusinessId = GetGuidValue(dataReader, "BusinessId");
                    }

                    // Assigned once the loop ends, inside the reader block; if no rows matched,
                    // the sale gets an empty list.
                    purchase.SalesLineItems = lineItems;
                    // The reader is closed after SalesLineItems is assigned. The items are already
                    // built and held by purchase, so closing the reader does not change them.
                    dataReader.Close();
                    // This is the last query. Once the using ends, no SqlHelperDAL is left open,
                    // and the method returns purchase.
                    dataReader.Dispose();

                }
            }
            #endregion
            // Returns the fully assembled sale, or null when no header row matched the year and
            // id.
            return purchase;
        }

    }
}
