/*
 * Records a saved sales invoice as a voucher with debit and credit line items, and writes it to
 * the Vouchers, VoucherLineItems and AccountLedger tables. AddVoucherAndAccountLedger first builds
 * the voucher header and a list of line items in memory from the SalesSaveEntity: customer or POS
 * payment debits, the sales credit, and discount, round-off, tax, excise, expense and charge
 * lines. Only after that does it insert one Vouchers row, then one VoucherLineItems row and one
 * AccountLedger row for each item, all through the SqlHelperDAL passed in. BusinessId, YearId and
 * UserId come from the class instance and are stamped on the rows. The caller supplies the sales
 * id used as VoucherId and the current highest voucher sequence.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Enums;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;

#endregion

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsSqlHelperBAL : SqlHelperDALBase
    {

        /// <summary>
        /// Nothing reaches the database until every line item has been built. The header is
        /// inserted first, then a line-item row and a ledger row for each item, in the order the
        /// items were added. salesId becomes the VoucherId of every row. The new SequenceNumber is
        /// maxVoucherSequence + 1, so passing 41 stores 42.
        /// </summary>
        private void AddVoucherAndAccountLedger(SalesSaveEntity salesSaveEntity, Guid salesId, SqlHelperDAL sqlHelperDAL, long maxVoucherSequence)
        {
            // This variable is reused for every line item. Each block assigns a fresh instance
            // before filling it, so an item already added to the list is never changed afterwards.
            VoucherLineItemCustomEntity newItem;
            // TotalAmount is the invoice grand total. Both VoucherNumber and ManualNumber take the
            // invoice number, and the ledger rows later reuse it as both ReferenceNumber and
            // VoucherNumber.
            var newVoucher = new VoucherCustomEntity
            {
                BusinessId = BusinessId,
                YearId = YearId,
                CreatedOn = DateTime.Now,
                Dated = salesSaveEntity.invoiceDate,
                ManualNumber = salesSaveEntity.invoiceNumber,
                Narration = salesSaveEntity.narration,
                TotalAmount = salesSaveEntity.grandTotal,
                UserId = UserId,
                VoucherId = salesId,
                VoucherNumber = salesSaveEntity.invoiceNumber,
                VoucherTypeId = salesSaveEntity.voucherTypeId,
                SequenceNumber = maxVoucherSequence + 1,
                IsInterstate = salesSaveEntity.isIntrastateSales
            };
            // The insert loop at the end walks this list, so the order in which blocks add lines
            // is the order rows are written.
            newVoucher.VoucherLineItems = new List<VoucherLineItemCustomEntity>();
            // When POS payment details are present, each payment account is debited for its own
            // amount paid, and only a remaining balance is debited to the customer. When the list
            // is null or empty, the customer is debited the whole grand total.
            if (salesSaveEntity.POSAccountDetails != null && salesSaveEntity.POSAccountDetails.Count > 0)
            {
                // Nothing increments this inside the loop, so every POS payment line carries
                // SerialNumber 0, the same value the sales credit line gets below.
                var serialNumber = 0;
                foreach (var posAccount in salesSaveEntity.POSAccountDetails)
                {
                    newItem = new VoucherLineItemCustomEntity();
                    newItem.AccountId = posAccount.AccountId;
                    newItem.Amount = posAccount.AmountPaid;
                    newItem.BusinessId = BusinessId;
                    newItem.DrCr = AmountTypeEnum.Dr.ToString();
                    newItem.Id = Guid.NewGuid();
                    // A payment line takes its reference number as narration instead of the
                    // invoice narration. That text reaches the VoucherLineItems row only, because
                    // the ledger rows use the voucher narration.
                    newItem.Narration = posAccount.ReferenceNumber;
                    // Every debit line names the sales account as its particular account, while
                    // the sales credit line names the customer instead.
                    newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                    newItem.VoucherId = salesId;
                    newItem.YearId = YearId;
                    newItem.SerialNumber = serialNumber;
                    newVoucher.VoucherLineItems.Add(newItem);
                }

                // A zero or negative posBalance adds no customer line, so only the payment
                // accounts are debited. Example: a card payment of 700 with posBalance 300 gives
                // two debits, 700 to the card account and 300 to the customer.
                if (salesSaveEntity.posBalance > 0)
                {
                    newItem = new VoucherLineItemCustomEntity();
                    newItem.AccountId = salesSaveEntity.customerId;
                    newItem.Amount = salesSaveEntity.posBalance;
                    newItem.BusinessId = BusinessId;
                    newItem.DrCr = AmountTypeEnum.Dr.ToString();
                    newItem.Id = Guid.NewGuid();
                    newItem.Narration = salesSaveEntity.narration;
                    newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                    newItem.VoucherId = salesId;
                    newItem.YearId = YearId;
                    newItem.SerialNumber = -1;
                    newVoucher.VoucherLineItems.Add(newItem);
                }
                        
            }
            else
            {
                // This branch runs when POSAccountDetails is null or empty. It debits the customer
                // account with grandTotal and uses SerialNumber -1, like the POS balance line.
                newItem = new VoucherLineItemCustomEntity();
                newItem.AccountId = salesSaveEntity.customerId;
                newItem.Amount = salesSaveEntity.grandTotal;
                newItem.BusinessId = BusinessId;
                newItem.DrCr = AmountTypeEnum.Dr.ToString();
                newItem.Id = Guid.NewGuid();
                newItem.Narration = salesSaveEntity.narration;
                newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                newItem.VoucherId = salesId;
                newItem.YearId = YearId;
                newItem.SerialNumber = -1;
                newVoucher.VoucherLineItems.Add(newItem);
            }

            // The sales account is credited with lineItemTotal rather than grandTotal. Discount,
            // round-off, taxes, excise and charges each get lines of their own below.
            newItem = new VoucherLineItemCustomEntity();
            newItem.AccountId = salesSaveEntity.salesAccountId;
            newItem.Amount = salesSaveEntity.lineItemTotal;
            newItem.BusinessId = BusinessId;
            newItem.DrCr = AmountTypeEnum.Cr.ToString();
            newItem.Id = Guid.NewGuid();
            newItem.Narration = salesSaveEntity.narration;
            newItem.ParticularAccountId = salesSaveEntity.customerId;
            newItem.VoucherId = salesId;
            newItem.YearId = YearId;
            newItem.SerialNumber = 0;
            newVoucher.VoucherLineItems.Add(newItem);

            // A discount line needs a discount account, plus either a non-zero bill discount or a
            // positive item-level discount. Both amounts are summed into one debit: item discounts
            // of 50 and a bill discount of 20 give a single Dr line of 70.
            if (salesSaveEntity.discountAccountId != null)
            {
                if (salesSaveEntity.billDiscountAmount != 0 || salesSaveEntity.lineItemTotalDiscount > 0)
                {
                    newItem = new VoucherLineItemCustomEntity();
                    newItem.AccountId = salesSaveEntity.discountAccountId.Value;
                    newItem.Amount = salesSaveEntity.lineItemTotalDiscount + salesSaveEntity.billDiscountAmount;
                    newItem.BusinessId = BusinessId;
                    newItem.DrCr = AmountTypeEnum.Dr.ToString();
                    newItem.Id = Guid.NewGuid();
                    newItem.Narration = salesSaveEntity.narration;
                    newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                    newItem.VoucherId = salesId;
                    newItem.YearId = YearId;
                    newItem.SerialNumber = 1;
                    newVoucher.VoucherLineItems.Add(newItem);

                }
            }


            // Round-off is posted at its absolute value, as a credit when positive and a debit
            // when negative. Example: +0.40 gives Cr 0.40 and -0.30 gives Dr 0.30, and an amount
            // of zero adds no line.
            if (salesSaveEntity.roundOffAccountId != null && salesSaveEntity.billRoundOffAmount != 0)
            {
                newItem = new VoucherLineItemCustomEntity();
                newItem.AccountId = salesSaveEntity.roundOffAccountId.Value;
                newItem.Amount = Math.Abs(salesSaveEntity.billRoundOffAmount);
                newItem.BusinessId = BusinessId;
                newItem.DrCr = salesSaveEntity.billRoundOffAmount > 0 ? AmountTypeEnum.Cr.ToString() : AmountTypeEnum.Dr.ToString();
                newItem.Id = Guid.NewGuid();
                newItem.Narration = salesSaveEntity.narration;
                newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                newItem.VoucherId = salesId;
                newItem.YearId = YearId;
                newItem.SerialNumber = 2;
                newVoucher.VoucherLineItems.Add(newItem);
            }

            // This is the running serial for every line from here on. It starts at 2, so the first
            // tax line gets 3, after the fixed serials of the sales line (0), discount (1) and
            // round-off (2).
            var serial = 2;
            // Each breakup maps a tax account id to an amount. Every entry becomes a credit to
            // that account, in the order the keys enumerate.
            if (salesSaveEntity.taxBreakup != null)
            {
                foreach (var taxId in salesSaveEntity.taxBreakup.Keys)
                {
                    // The serial is incremented before use, so lines from here on get consecutive,
                    // distinct serials across the tax breakups, excise, expenses and charges.
                    serial++;
                    newItem = new VoucherLineItemCustomEntity();
                    newItem.AccountId = taxId;
                    newItem.Amount = salesSaveEntity.taxBreakup[taxId];
                    newItem.BusinessId = BusinessId;
                    newItem.DrCr = AmountTypeEnum.Cr.ToString();
                    newItem.Id = Guid.NewGuid();
                    newItem.Narration = salesSaveEntity.narration;
                    newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                    newItem.VoucherId = salesId;
                    newItem.YearId = YearId;
                    newItem.SerialNumber = serial;
                    newVoucher.VoucherLineItems.Add(newItem);
                }
            }
                

            // This second breakup is posted the same way and continues the same serial count.
            if (salesSaveEntity.tax2Breakup != null)
            {
                foreach (var tax2Id in salesSaveEntity.tax2Breakup.Keys)
                {
                    serial++;
                    newItem = new VoucherLineItemCustomEntity();
                    newItem.AccountId = tax2Id;
                    newItem.Amount = salesSaveEntity.tax2Breakup[tax2Id];
                    newItem.BusinessId = BusinessId;
                    newItem.DrCr = AmountTypeEnum.Cr.ToString();
                    newItem.Id = Guid.NewGuid();
                    newItem.Narration = salesSaveEntity.narration;
                    newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                    newItem.VoucherId = salesId;
                    newItem.YearId = YearId;
                    newItem.SerialNumber = serial;
                    newVoucher.VoucherLineItems.Add(newItem);
                }
            }

            // This third breakup is handled like the other two, so a tax account present in more
            // than one breakup gets a separate credit line for each.
            if (salesSaveEntity.tax3Breakup != null)
            {
                foreach (var tax3Id in salesSaveEntity.tax3Breakup.Keys)
                {
                    serial++;
                    newItem = new VoucherLineItemCustomEntity();
                    newItem.AccountId = tax3Id;
                    newItem.Amount = salesSaveEntity.tax3Breakup[tax3Id];
                    newItem.BusinessId = BusinessId;
                    newItem.DrCr = AmountTypeEnum.Cr.ToString();
                    newItem.Id = Guid.NewGuid();
                    newItem.Narration = salesSaveEntity.narration;
                    newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                    newItem.VoucherId = salesId;
                    newItem.YearId = YearId;
                    newItem.SerialNumber = serial;
                    newVoucher.VoucherLineItems.Add(newItem);
                }
            }

            // When an excise account is set, three credit lines are added: excise, cess 1 and cess
            // 2. Each is added even if its total is zero.
            if (salesSaveEntity.exciseAccountId != null)
            {
                //New Excise Entry
                serial++;
                newItem = new VoucherLineItemCustomEntity();
                newItem.AccountId = salesSaveEntity.exciseAccountId.Value;
                newItem.Amount = salesSaveEntity.exciseTotal;
                newItem.BusinessId = BusinessId;
                newItem.DrCr = AmountTypeEnum.Cr.ToString();
                newItem.Id = Guid.NewGuid();
                newItem.Narration = salesSaveEntity.narration;
                newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                newItem.VoucherId = salesId;
                newItem.YearId = YearId;
                newItem.SerialNumber = serial;
                newVoucher.VoucherLineItems.Add(newItem);

                serial++;
                newItem = new VoucherLineItemCustomEntity();
                // The cess account ids must also be set whenever exciseAccountId is, because
                // .Value on a null nullable throws InvalidOperationException.
                newItem.AccountId = salesSaveEntity.exciseCess1AccountId.Value;
                newItem.Amount = salesSaveEntity.exciseCess1Total;
                newItem.BusinessId = BusinessId;
                newItem.DrCr = AmountTypeEnum.Cr.ToString();
                newItem.Id = Guid.NewGuid();
                newItem.Narration = salesSaveEntity.narration;
                newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                newItem.VoucherId = salesId;
                newItem.YearId = YearId;
                newItem.SerialNumber = serial;
                newVoucher.VoucherLineItems.Add(newItem);

                serial++;
                newItem = new VoucherLineItemCustomEntity();
                newItem.AccountId = salesSaveEntity.exciseCess2AccountId.Value;
                newItem.Amount = salesSaveEntity.exciseCess2Total;
                newItem.BusinessId = BusinessId;
                newItem.DrCr = AmountTypeEnum.Cr.ToString();
                newItem.Id = Guid.NewGuid();
                newItem.Narration = salesSaveEntity.narration;
                newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                newItem.VoucherId = salesId;
                newItem.YearId = YearId;
                newItem.SerialNumber = serial;
                newVoucher.VoucherLineItems.Add(newItem);
            }

            // Each expense is posted at its absolute amount. It is credited when IsLess is false
            // and debited otherwise, and its tax lines follow directly after it in the same
            // direction.
            if (salesSaveEntity.salesExpenceList != null)
            {
                foreach (var charge in salesSaveEntity.salesExpenceList)
                {
                    serial++;
                    newItem = new VoucherLineItemCustomEntity();
                    newItem.AccountId = charge.AccountId;
                    // Math.Abs drops the sign, so the direction comes only from IsLess. Example:
                    // an Amount of -150 with IsLess false is still a credit of 150.
                    newItem.Amount = Math.Abs(charge.Amount);
                    newItem.BusinessId = BusinessId;
                    newItem.DrCr = charge.IsLess == false ? AmountTypeEnum.Cr.ToString() : AmountTypeEnum.Dr.ToString();
                    newItem.Id = charge.Id == Guid.Empty ? Guid.NewGuid() : charge.Id;
                    newItem.Narration = salesSaveEntity.narration;
                    newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                    newItem.VoucherId = salesId;
                    newItem.YearId = YearId;
                    newItem.SerialNumber = serial;
                    newVoucher.VoucherLineItems.Add(newItem);

                    // Each tax line is added when its own account id is set and TaxAmount is
                    // non-zero, independently of the other two. IGST receives the full TaxAmount.
                    if (charge.IGSTAccountId != null && charge.TaxAmount != 0)
                    {
                        serial++;
                        newItem = new VoucherLineItemCustomEntity();
                        newItem.AccountId = charge.IGSTAccountId.Value;
                        newItem.Amount = Math.Abs(charge.TaxAmount);
                        newItem.BusinessId = BusinessId;
                        newItem.DrCr = charge.IsLess == false ? AmountTypeEnum.Cr.ToString() : AmountTypeEnum.Dr.ToString();
                        newItem.Id = Guid.NewGuid();
                        newItem.Narration = salesSaveEntity.narration;
                        newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                        newItem.VoucherId = salesId;
                        newItem.YearId = YearId;
                        newItem.SerialNumber = serial;
                        newVoucher.VoucherLineItems.Add(newItem);
                    }

                    if (charge.CGSTAccountId != null && charge.TaxAmount != 0)
                    {
                        serial++;
                        newItem = new VoucherLineItemCustomEntity();
                        newItem.AccountId = charge.CGSTAccountId.Value;
                        // The tax is halved before Math.Abs is applied, so a TaxAmount of 18 or
                        // -18 gives 9 to CGST here and 9 to SGST below. The direction follows
                        // IsLess, not the sign of the tax.
                        newItem.Amount = Math.Abs(charge.TaxAmount / 2);
                        newItem.BusinessId = BusinessId;
                        newItem.DrCr = charge.IsLess == false ? AmountTypeEnum.Cr.ToString() : AmountTypeEnum.Dr.ToString();
                        newItem.Id = Guid.NewGuid();
                        newItem.Narration = salesSaveEntity.narration;
                        newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                        newItem.VoucherId = salesId;
                        newItem.YearId = YearId;
                        newItem.SerialNumber = serial;
                        newVoucher.VoucherLineItems.Add(newItem);
                    }

                    if (charge.SGSTAccountId != null && charge.TaxAmount != 0)
                    {
                        serial++;
                        newItem = new VoucherLineItemCustomEntity();
                        newItem.AccountId = charge.SGSTAccountId.Value;
                        newItem.Amount = Math.Abs(charge.TaxAmount / 2);
                        newItem.BusinessId = BusinessId;
                        newItem.DrCr = charge.IsLess == false ? AmountTypeEnum.Cr.ToString() : AmountTypeEnum.Dr.ToString();
                        newItem.Id = Guid.NewGuid();
                        newItem.Narration = salesSaveEntity.narration;
                        newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                        newItem.VoucherId = salesId;
                        newItem.YearId = YearId;
                        newItem.SerialNumber = serial;
                        newVoucher.VoucherLineItems.Add(newItem);
                    }
                }
            }


            //charge per qty
            if (salesSaveEntity.chargePerQtyAccountId != null && salesSaveEntity.chargePerQtyAccountId != Guid.Empty)
            {
                // This line is skipped when the account id is null or Guid.Empty. Otherwise
                // chargePerQtyTotal is credited as given, with no sign handling.
                serial++;
                newItem = new VoucherLineItemCustomEntity();
                newItem.AccountId = salesSaveEntity.chargePerQtyAccountId.Value;
                newItem.Amount = salesSaveEntity.chargePerQtyTotal;
                newItem.BusinessId = BusinessId;
                newItem.DrCr = AmountTypeEnum.Cr.ToString();
                newItem.Id = Guid.NewGuid();
                newItem.Narration = salesSaveEntity.narration;
                newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                newItem.VoucherId = salesId;
                newItem.YearId = YearId;
                newItem.SerialNumber = serial;
                newVoucher.VoucherLineItems.Add(newItem);
            }

            //fix charge
            if (salesSaveEntity.fixChargeAccountId != null && salesSaveEntity.fixChargeAccountId != Guid.Empty)
            {
                // Like the per-quantity charge, this is skipped for a null or empty account id,
                // and fixChargeTotal is credited as given.
                serial++;
                newItem = new VoucherLineItemCustomEntity();
                newItem.AccountId = salesSaveEntity.fixChargeAccountId.Value;
                newItem.Amount = salesSaveEntity.fixChargeTotal;
                newItem.BusinessId = BusinessId;
                newItem.DrCr = AmountTypeEnum.Cr.ToString();
                newItem.Id = Guid.NewGuid();
                newItem.Narration = salesSaveEntity.narration;
                newItem.ParticularAccountId = salesSaveEntity.salesAccountId;
                newItem.VoucherId = salesId;
                newItem.YearId = YearId;
                newItem.SerialNumber = serial;
                newVoucher.VoucherLineItems.Add(newItem);
            }

            // The header row is written before any line-item or ledger row. Its VoucherId is
            // salesId, the same value every later row carries.
            string voucherQuery = "INSERT INTO Vouchers (VoucherId, BusinessId, YearId, CreatedOn, CreatedBy, VoucherNumber, ManualNumber, SequenceNumber, VoucherTypeId, Dated, Narration, TotalAmount, IsInterstate, SalesManId) VALUES (@VoucherId,@BusinessId, @YearId, @CreatedOn, @CreatedBy, @VoucherNumber, @ManualNumber, @SequenceNumber, @VoucherTypeId, @Dated, @Narration, @TotalAmount, @IsInterstate, @SalesManId)";
            // SalesManId becomes DBNull when no salesman is set. IsInterstate is read directly
            // from the save entity, just as it is on the in-memory header.
            var voucherParameters = new List<SqlParametersEntity>
           {
               new SqlParametersEntity { ParameterName = "VoucherId", DbType = DbType.Guid, Value = salesId },
               new SqlParametersEntity { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId },
               new SqlParametersEntity { ParameterName = "YearId", DbType = DbType.Guid, Value = YearId },
               new SqlParametersEntity { ParameterName = "CreatedOn", DbType = DbType.DateTime, Value = DateTime.Now },
               new SqlParametersEntity { ParameterName = "CreatedBy", DbType = DbType.Guid, Value = UserId },
               new SqlParametersEntity { ParameterName = "VoucherNumber", DbType = DbType.String, Value = newVoucher.VoucherNumber },
               new SqlParametersEntity { ParameterName = "ManualNumber", DbType = DbType.String, Value = newVoucher.ManualNumber },
               new SqlParametersEntity { ParameterName = "SequenceNumber", DbType = DbType.Int64, Value = newVoucher.SequenceNumber },
               new SqlParametersEntity { ParameterName = "VoucherTypeId", DbType = DbType.Int16, Value = newVoucher.VoucherTypeId },
               new SqlParametersEntity { ParameterName = "Dated", DbType = DbType.DateTime, Value = newVoucher.Dated },
               new SqlParametersEntity { ParameterName = "Narration", DbType = DbType.String, Value = newVoucher.Narration },
               new SqlParametersEntity { ParameterName = "TotalAmount", DbType = DbType.Decimal, Value = newVoucher.TotalAmount },
               new SqlParametersEntity { ParameterName = "IsInterstate", DbType = DbType.Boolean, Value = salesSaveEntity.isIntrastateSales },
               new SqlParametersEntity { ParameterName = "SalesManId", DbType = DbType.Guid, Value = salesSaveEntity.salesmanId ?? (object)DBNull.Value },
           };
            // This insert and all later ones in the method run on the caller's sqlHelperDAL
            // instance.
            sqlHelperDAL.ExecuteNoneQuery(voucherQuery, voucherParameters, false);

            // Each item produces exactly two inserts, a VoucherLineItems row and an AccountLedger
            // row, in list order.
            if (newVoucher.VoucherLineItems != null)
                foreach (var item in newVoucher.VoucherLineItems)
                {
                    // A fresh id is made for each row. It is stored as the VoucherLineItems Id and
                    // reused as the ledger TransactionId, which links each ledger row to its line
                    // item.
                    var lineItemId = Guid.NewGuid();
                    // This method never sets the bank, cheque, assess-value or amount-in-words
                    // fields on its items, so whatever the entity holds by default is written,
                    // with null sent as DBNull.
                    var voucherLineItemQuery = "INSERT INTO VoucherLineItems (Id, VoucherId, AccountId, BankName, ChequeDate, ChequeNo, DrCr, Amount, Narration, SerialNumber, AssessValue, AmountInWords ) " +
                                               "VALUES (@Id, @VoucherId, @AccountId, @BankName, @ChequeDate, @ChequeNo, @DrCr, @Amount, @Narration, @SerialNumber, @AssessValue, @AmountInWords)";
                    // The Narration bound here is the item's own, so POS payment lines keep their
                    // reference number in this table.
                    var voucherLinePatameters = new List<SqlParametersEntity>
                  {
                        new SqlParametersEntity {ParameterName = "Id", DbType = DbType.Guid, Value = lineItemId},
                        new SqlParametersEntity {ParameterName = "VoucherId", DbType = DbType.Guid, Value = salesId},
                        new SqlParametersEntity {ParameterName = "AccountId", DbType = DbType.Guid, Value = item.AccountId},
                        new SqlParametersEntity {ParameterName = "BankName", DbType = DbType.String, Value = (object)item.BankName ?? DBNull.Value},
                        new SqlParametersEntity {ParameterName = "ChequeDate", DbType = DbType.DateTime, Value = (object)item.ChequeDate ?? DBNull.Value},
                        new SqlParametersEntity {ParameterName = "ChequeNo", DbType = DbType.String, Value = (object)item.ChequeNo ?? DBNull.Value},
                        new SqlParametersEntity {ParameterName = "DrCr", DbType = DbType.String, Value = item.DrCr},
                        new SqlParametersEntity {ParameterName = "Amount", DbType = DbType.String, Value = item.Amount},
                        new SqlParametersEntity {ParameterName = "Narration", DbType = DbType.String, Value = (object)item.Narration ?? DBNull.Value},
                        new SqlParametersEntity {ParameterName = "SerialNumber", DbType = DbType.Int32, Value = item.SerialNumber},
                        new SqlParametersEntity {ParameterName = "AssessValue", DbType = DbType.Decimal, Value = (object)item.AssessValue ?? DBNull.Value},
                        new SqlParametersEntity {ParameterName = "AmountInWords", DbType = DbType.String, Value = (object)item.AmountInWords ?? DBNull.Value},
                  };
                    // The line-item row is written before its ledger row, and both use the same
                    // lineItemId.
                    sqlHelperDAL.ExecuteNoneQuery(voucherLineItemQuery, voucherLinePatameters, false);

                    // SQL Server's newid() generates LedgerId, and IsEstimateEntry is fixed at 0,
                    // so neither is passed as a parameter.
                    var accountLedgerQuery = "INSERT INTO AccountLedger (LedgerId, BusinessId, CreatedOn, CreatedBy, YearId, Narration,ReferenceNumber,VoucherNumber, TransactionDate," +
                                             "VoucherTypeId, VoucherId, TransactionId, AccountId, ParticularAccountId, SerialNumber, BankName, ChequeDate, ChequeNumber, UpdatedOn, UpdatedBy, DebitAmount, CreditAmount, IsEstimateEntry) " +
                                             " VALUES (newid(), @BusinessId, @CreatedOn, @CreatedBy, @YearId, @Narration,@ReferenceNumber,@VoucherNumber, @TransactionDate," +
                                             "@VoucherTypeId, @VoucherId, @TransactionId, @AccountId, @ParticularAccountId, @SerialNumber, @BankName, @ChequeDate, @ChequeNumber, @UpdatedOn, @UpdatedBy, @DebitAmount, @CreditAmount, 0) ";
                    // Narration, ReferenceNumber, VoucherNumber and TransactionDate come from the
                    // voucher header, so every ledger row of this invoice shares them.
                    // SerialNumber and the accounts come from the item.
                    var ledgerParameters = new List<SqlParametersEntity>
                   {
                       new SqlParametersEntity { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId },
                       new SqlParametersEntity { ParameterName = "CreatedOn", DbType = DbType.DateTime, Value = DateTime.Now },
                       new SqlParametersEntity { ParameterName = "CreatedBy", DbType = DbType.Guid, Value = UserId },
                       new SqlParametersEntity { ParameterName = "YearId", DbType = DbType.Guid, Value = YearId },
                       new SqlParametersEntity { ParameterName = "Narration", DbType = DbType.String, Value = newVoucher.Narration },
                       new SqlParametersEntity { ParameterName = "ReferenceNumber", DbType = DbType.String, Value = newVoucher.ManualNumber },
                       new SqlParametersEntity { ParameterName = "VoucherNumber", DbType = DbType.String, Value = newVoucher.VoucherNumber },
                       new SqlParametersEntity { ParameterName = "TransactionDate", DbType = DbType.DateTime, Value = newVoucher.Dated },
                       new SqlParametersEntity { ParameterName = "VoucherTypeId", DbType = DbType.Int16, Value = newVoucher.VoucherTypeId },
                       new SqlParametersEntity { ParameterName = "VoucherId", DbType = DbType.Guid, Value = salesId },
                       new SqlParametersEntity { ParameterName = "TransactionId", DbType = DbType.Guid, Value = lineItemId },
                       new SqlParametersEntity { ParameterName = "AccountId", DbType = DbType.Guid, Value = item.AccountId },
                       new SqlParametersEntity { ParameterName = "ParticularAccountId", DbType = DbType.Guid, Value = item.ParticularAccountId },
                       new SqlParametersEntity { ParameterName = "SerialNumber", DbType = DbType.Int32, Value = item.SerialNumber },
                       new SqlParametersEntity { ParameterName = "BankName", DbType = DbType.String, Value = (object)item.BankName ?? DBNull.Value },
                       new SqlParametersEntity { ParameterName = "ChequeDate", DbType = DbType.DateTime, Value = (object)item.ChequeDate ?? DBNull.Value },
                       new SqlParametersEntity { ParameterName = "ChequeNumber", DbType = DbType.String, Value = (object)item.ChequeNo ?? DBNull.Value },
                       new SqlParametersEntity { ParameterName = "UpdatedOn", DbType = DbType.DateTime, Value = DateTime.Now },
                       new SqlParametersEntity { ParameterName = "UpdatedBy", DbType = DbType.Guid, Value = UserId },
                       new SqlParametersEntity { ParameterName = "DebitAmount", DbType = DbType.Decimal, Value = item.DrCr == AmountTypeEnum.Dr.ToString() ? item.Amount : 0 },
                       new SqlParametersEntity { ParameterName = "CreditAmount", DbType = DbType.Decimal, Value = item.DrCr == AmountTypeEnum.Cr.ToString() ? item.Amount : 0 }
                   };
                    // DrCr places Amount in exactly one of the two columns. A Dr line of 500
                    // stores DebitAmount 500 and CreditAmount 0, and a Cr line stores the reverse.
                    sqlHelperDAL.ExecuteNoneQuery(accountLedgerQuery, ledgerParameters, false);
                }
        }

    }
}
