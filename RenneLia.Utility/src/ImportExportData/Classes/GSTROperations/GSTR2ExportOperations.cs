/*
 * Fills a GSTR2 workbook in place for one business, using the records for the stored date range;
 * no JSON file is produced. GenerateGSRTR2 looks up the business and fetches all section lists in
 * one call. It then opens the workbook at the given path, writes the b2b, b2bur, cdnr, cdnur,
 * exemp, at, atadj and hsnsum worksheets from row 5, and saves the workbook. On b2b, b2bur, cdnr
 * and cdnur, IsInterstate decides where tax paid goes: the whole amount in one column, or half in
 * each of the next two. While writing, it counts rows with a blank or "-" state, and rows with a
 * blank unit or HSN code, into the public Missing* properties, which callers read afterwards.
 */
using RenneLia.Common;
using RenneLia.Enums;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.Reports.BAL.TaxReportsBL;
using RenneLia.Reports.Entities.TaxEntity;
using SpreadsheetLight;
using System;

namespace RenneLia.Utility.ImportExportData.Classes.GSTROperations
{
    /// <summary>
    /// Each instance serves one export; the counters reflect the latest GenerateGSRTR2 call made on
    /// it.
    /// </summary>
    public class GSTR2ExportOperations
    {
        DateTime startDate, tillDate;
        /// <summary>
        /// excelFileName is both read and overwritten: the workbook is opened from this path and
        /// saved back to it.
        /// </summary>
        string excelFileName; Guid businessId, userId,yearId;

        public int MissingB2BState { get; set; }
        /// <summary>
        /// Despite its name, this counter is incremented by the b2bur loop for rows with a missing
        /// state.
        /// </summary>
        public int MissingB2CLState { get; set; }

        /// <summary>
        /// Nothing in GenerateGSRTR2 increments this counter; it is only reset to zero, as this
        /// workbook has no b2cs sheet.
        /// </summary>
        public int MissingB2CSState { get; set; }

        public int MissingCDNRState { get; set; }

        public int MissingCDNURState { get; set; }

        public int MissingUnit { get; set; }

        public int MissingHSN { get; set; }

        public int MissingAdvanceState { get; set; }

        public int MissingAdvanceAdjState { get; set; }

        /// <summary>
        /// Only stores the arguments; unlike the GSTR1 export, it takes no gross totals or folder,
        /// since nothing here writes JSON.
        /// </summary>
        public GSTR2ExportOperations(DateTime startDate,DateTime tillDate,string fileName,Guid businessId,Guid yearId,Guid userId)
        { 
            this.startDate = startDate;
            this.tillDate = tillDate;
            this.excelFileName = fileName;
            this.businessId = businessId;
            this.yearId = yearId;
            this.userId = userId;
        }

        /// <summary>
        /// If GetBusiness returns null, the method returns without opening the workbook, and the
        /// counters stay as they were just reset.
        /// </summary>
        public void GenerateGSRTR2()
        {
            // Missing state, HSN,Unit Count
            MissingB2BState = 0;MissingB2CLState = 0; MissingB2CSState = 0;MissingCDNRState = 0; MissingCDNURState = 0; MissingUnit = 0; MissingHSN = 0;

            GSTR2ReportBAL bal = new GSTR2ReportBAL(userId, businessId, yearId);
            BusinessOperationsBAL businessBAL = new BusinessOperationsBAL();
            RenneLia.BusinessEntities.BusinessConfigurationEntity business = businessBAL.GetBusiness(businessId);

            if (business != null)
            {
                // StateId must have a value, because .Value on an empty nullable throws
                // InvalidOperationException, and that happens before the workbook is opened.
                GSTR2Entity gstr2 = bal.GetGSTR2Records(startDate, tillDate, business.StateId.Value, business.CountryId);


                // The using block disposes the document; only the Save call at the end persists
                // the cells.
                using (SLDocument excel = new SLDocument(excelFileName))
                {
                    excel.SelectWorksheet("b2b");

                    // Rows 1 to 4 of each sheet are left as the workbook has them; each loop
                    // resets row to 5, so N records fill rows 5 to N+4.
                    int row = 5;

                    foreach (GSTR2_B2B_Entity item in gstr2.B2B_Entity)
                    {
                        excel.SetCellValue(row, 1, item.GSTIN);
                        excel.SetCellValue(row, 2, item.InvoiceNumber);
                        // Dates are written as text (day, abbreviated month name, four-digit year)
                        // in the current culture.
                        excel.SetCellValue(row, 3, item.InvoiceDate.ToString("dd-MMM-yyyy"));
                        excel.SetCellValueNumeric(row, 4,item.InvoiceValue.ToString("0.00"));
                        excel.SetCellValue(row, 5, item.StateName);//Supply Place
                        excel.SetCellValue(row, 6, (item.IsReverseCharge ? "Y" : "N"));
                        excel.SetCellValue(row, 7, item.InvoiceType);
                        excel.SetCellValueNumeric(row, 8, item.TaxPercentage.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 9,item.TaxableValue.ToString("0.00"));
                        // Interstate rows put all of TaxPaidValue in column 10 and "0.00" in
                        // columns 11 and 12; intrastate rows put "0.00" in column 10 and half in
                        // each of the other two. For example, an intrastate TaxPaidValue of 180
                        // gives 0.00, 90.00 and 90.00.
                        excel.SetCellValueNumeric(row, 10, item.IsInterstate ? item.TaxPaidValue.ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 11, !item.IsInterstate ? (item.TaxPaidValue / 2).ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 12, !item.IsInterstate ? (item.TaxPaidValue / 2).ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 13, item.CessAmount.ToString("0.00"));
                        // The last column is the literal "Ineligible" on every b2b row, whatever
                        // the record holds; b2bur and cdnur do the same.
                        excel.SetCellValue(row, 14, "Ineligible");
                        if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                        {
                            MissingB2BState++;
                        }
                        row++;
                    }

                    excel.SelectWorksheet("b2bur");
                    row = 5;

                    // b2bur rows begin with SupplierName instead of a GSTIN, and add a text column
                    // reading "Inter State" or "Intra State".
                    foreach (GSTR2_B2BUR_Entity item in gstr2.B2BUR_Entity)
                    {
                        excel.SetCellValue(row, 1, item.SupplierName);
                        excel.SetCellValue(row, 2, item.InvoiceNumber);
                        excel.SetCellValue(row, 3, item.InvoiceDate.ToString("dd-MMM-yyyy"));
                        excel.SetCellValueNumeric(row, 4, item.InvoiceValue.ToString("0.00"));
                        excel.SetCellValue(row, 5, item.StateName);//Supply Place
                        excel.SetCellValue(row, 6, (item.IsInterstate ? "Inter State" : "Intra State"));
                        excel.SetCellValueNumeric(row, 7, item.TaxPercentage.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 8, item.TaxableValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 9, item.IsInterstate ? item.TaxPaidValue.ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 10, !item.IsInterstate ? (item.TaxPaidValue / 2).ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 11, !item.IsInterstate ? (item.TaxPaidValue / 2).ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 12, item.CessAmount.ToString("0.00"));
                     

                        excel.SetCellValue(row, 13, "Ineligible");
                        // Missing states on b2bur are added to MissingB2CLState.
                        if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                        {
                            MissingB2CLState++;
                        }

                        row++;
                    }

                    excel.SelectWorksheet("cdnr");
                    row = 5;

                    foreach (GSTR2_CDNR_Entity item in gstr2.CDNR_Entity)
                    {
                        excel.SetCellValue(row, 1, item.GSTIN);

                        excel.SetCellValue(row, 2, item.ReturnInvoiceNumber);
                        excel.SetCellValue(row, 3, item.ReturnInvoiceDate.ToString("dd-MMM-yyyy"));

                        excel.SetCellValue(row, 4, item.RefundVoucherNumber);
                        // When OriginalInvoiceDate is null, the return note's own date is written
                        // instead, so column 5 is never blank; GSTR1's cdnr sheet leaves that cell
                        // unwritten.
                        excel.SetCellValue(row, 5, (item.OriginalInvoiceDate ?? item.ReturnInvoiceDate).ToString("dd-MMM-yyyy"));

                        excel.SetCellValue(row, 6, item.IsPreGST ? "Y" : "N");    // Pre GST
                        excel.SetCellValue(row, 7, item.DocumentType);// Note type dr/Cr/Refund
                        // A ReasonOfReturn of 0 becomes 1 only for the enum lookup; the cast does
                        // no range check, so any other value is used as it stands.
                        ReturnTypeEnum subTypeEnum = (ReturnTypeEnum)(item.ReasonOfReturn != 0 ? item.ReasonOfReturn : 1);
                        // The label is "0", then the raw reason number, a hyphen, and the enum
                        // name with underscores turned into spaces. Reason 3 gives "03-" plus the
                        // name of value 3, while reason 0 gives "00-" plus the name of value 1.
                        excel.SetCellValue(row, 8, "0" + item.ReasonOfReturn.ToString().Trim() + "-" + DataTypeConversion.ReplaceUnderScoreWithSpace(subTypeEnum.ToString()));
                        excel.SetCellValue(row, 9, item.StateName);
                        excel.SetCellValueNumeric(row, 10, item.InvoiceValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 11, item.TaxPercentage.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 12, item.TaxableValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 13, item.IsInterstate ? item.TaxPaidValue.ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 14, !item.IsInterstate ? (item.TaxPaidValue / 2).ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 15, !item.IsInterstate ? (item.TaxPaidValue / 2).ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 16, item.CessAmount.ToString("0.00"));

                        if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                        {
                            MissingCDNRState++;
                        }

                        row++;
                    }

                    excel.SelectWorksheet("cdnur");
                    row = 5;

                    foreach (GSTR2_CDNUR_Entity item in gstr2.CDNUR_Entity)
                    {
                        excel.SetCellValue(row, 1, item.ReturnInvoiceNumber);
                        excel.SetCellValue(row, 2, item.ReturnInvoiceDate.ToString("dd-MMM-yyyy"));
                        // Where cdnr writes the refund voucher number and the original invoice
                        // date, cdnur writes the advance voucher number and date;
                        // AdvanceVoucherDate is written directly, with no fallback.
                        excel.SetCellValue(row, 3, item.AdvanceVoucherNumber);
                        excel.SetCellValue(row, 4, item.AdvanceVoucherDate.ToString("dd-MMM-yyyy"));
                        excel.SetCellValue(row, 5, item.IsPreGST ? "Y" : "N");
                        excel.SetCellValue(row, 6, item.DocumentType);// Note type dr/Cr/Refund
                        // Builds the same reason label as cdnr, written in column 7 here.
                        ReturnTypeEnum subTypeEnum = (ReturnTypeEnum)(item.ReasonOfReturn != 0 ? item.ReasonOfReturn : 1);
                        excel.SetCellValue(row, 7, "0" + item.ReasonOfReturn.ToString().Trim() + "-" + DataTypeConversion.ReplaceUnderScoreWithSpace(subTypeEnum.ToString()));


                        excel.SetCellValue(row, 8, item.IsInterstate ? "Inter State" : "Intra State");
                        // Column 9 is "B2BUR" on every row of this sheet.
                        excel.SetCellValue(row, 9, "B2BUR");
                        excel.SetCellValueNumeric(row, 10, item.InvoiceValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 11, item.TaxPercentage.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 12, item.TaxableValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 13, item.IsInterstate ? item.TaxPaidValue.ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 14, !item.IsInterstate ? (item.TaxPaidValue / 2).ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 15, !item.IsInterstate ? (item.TaxPaidValue / 2).ToString("0.00") : "0.00");
                        excel.SetCellValueNumeric(row, 16, item.CessAmount.ToString("0.00"));
                        excel.SetCellValue(row, 17, "Ineligible");
                        if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                        {
                            MissingCDNURState++;
                        }
                        row++;
                    }


                    excel.SelectWorksheet("exemp");
                    row = 5;

                    foreach (GSTR2_Exempted_Entity item in gstr2.Exempted_Entity)
                    {
                        excel.SetCellValue(row, 1, item.Description);

                        // Column 2 is always "0.00", so the nil-rated, exempted and non-GST values
                        // sit one column further right than on GSTR1's exemp sheet.
                        excel.SetCellValueNumeric(row, 2, "0.00");
                        excel.SetCellValueNumeric(row, 3, item.NilRatedValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 4, item.ExmptedValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 5, item.NonGSTValue.ToString("0.00"));
                       
                        row++;
                    }

                    // The at and atadj sheets are filled only when their lists are non-null; the
                    // other section lists are iterated with no check, so they must be non-null.
                    if (gstr2.Advance_Entity != null)
                    {
                        excel.SelectWorksheet("at");
                        row = 5;

                        foreach (GSTR2_Advance_Entity item in gstr2.Advance_Entity)
                        {
                            excel.SetCellValue(row, 1, item.StateName);//Supply Place
                            // There is no blank second column here, unlike GSTR1's at sheet, so
                            // the tax percentage sits in column 2.
                            excel.SetCellValueNumeric(row, 2, item.TaxPercentage.ToString("0.00"));
                            excel.SetCellValueNumeric(row, 3, item.AdvanceValue.ToString("0.00"));
                            excel.SetCellValueNumeric(row, 4, item.CessAmount.ToString("0.00"));
                            if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                            {
                                MissingAdvanceState++;
                            }
                            row++;
                        }
                    }


                    if (gstr2.Advance_Adjusted_Entity != null)
                    {
                        excel.SelectWorksheet("atadj");
                        row = 5;

                        foreach (GSTR2_Advance_Adjusted_Entity item in gstr2.Advance_Adjusted_Entity)
                        {
                            excel.SetCellValue(row, 1, item.StateName);//Supply Place
                            excel.SetCellValueNumeric(row, 2, item.TaxPercentage.ToString("0.00"));
                            excel.SetCellValueNumeric(row, 3, item.AdvanceAdjustedValue.ToString("0.00"));
                            excel.SetCellValueNumeric(row, 4, item.CessAmount.ToString("0.00"));
                            if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                            {
                                MissingAdvanceAdjState++;
                            }
                            row++;
                        }
                    }



                    // This sheet is named hsnsum and has no tax-percentage column, so the taxable
                    // value starts in column 6.
                    excel.SelectWorksheet("hsnsum");
                    row = 5;

                    foreach (GSTR2_HSN_Entity item in gstr2.HSN_Entity)
                    {
                        excel.SetCellValue(row, 1, item.HSNCode);

                        excel.SetCellValue(row, 2, item.ProductName);
                        excel.SetCellValue(row, 3, item.Unit);

                        excel.SetCellValueNumeric(row, 4, item.TotalQuantity.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 5, item.TotalValue.ToString("0.00"));

                        excel.SetCellValueNumeric(row, 6, item.TaxableValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 7, item.IGSTValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 8, item.CGSTValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 9, item.SGSTValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 10, item.CessAmount.ToString("0.00"));

                        // Unit and HSN are checked separately, so a row missing both adds to both
                        // counters.
                        if (string.IsNullOrEmpty(item.Unit))
                        {
                            MissingUnit++;
                        }

                        if (string.IsNullOrEmpty(item.HSNCode))
                        {
                            MissingHSN++;
                        }
                        row++;
                    }

                    // Writes every filled sheet back to the file it was opened from.
                    excel.Save();
                }
            }
        }

    }
}
