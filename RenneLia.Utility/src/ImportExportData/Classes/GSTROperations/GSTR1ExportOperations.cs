/*
 * Fills a GSTR1 workbook and writes a JSON return file for one business, using the records for the
 * stored date range. GenerateGSRTR1 first loads the business and fetches every section list in one
 * call. It then writes the JSON file beside the workbook. Next it opens the workbook at the given
 * path, fills the b2b, b2cl, b2cs, cdnr, cdnur, exemp, at, atadj and hsn worksheets from row 5,
 * and saves the workbook in place. While writing, it counts rows whose state name is blank or "-",
 * and rows with a blank unit or HSN code, into the public Missing* properties, which callers read
 * after the call. The constructor only stores its arguments, so all reading and writing happens
 * inside the one generate call.
 */
using RenneLia.Common;
using RenneLia.Enums;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.Reports.BAL.TaxReportsBL;
using RenneLia.Reports.Entities.TaxEntity;
using SpreadsheetLight;
using System;
using System.IO;

namespace RenneLia.Utility.ImportExportData.Classes.GSTROperations
{
    /// <summary>
    /// Each instance serves one export request; the Missing* counters describe the last
    /// GenerateGSRTR1 call made on it.
    /// </summary>
    public class GSTR1ExportOperations
    {
        DateTime startDate, tillDate;
        /// <summary>
        /// folderName is the directory part of the workbook path and receives the JSON file;
        /// excelFileName is the full workbook path, which is both opened and saved back to.
        /// </summary>
        string folderName, excelFileName;
        Guid businessId, userId, yearId;
        /// <summary>
        /// Both totals go unchanged to the JSON generator and are not written to the workbook.
        /// </summary>
        long previousYearGrossTotal, currentYearTotal;
        /// <summary>
        /// Counts b2b rows whose StateName is null, empty or "-"; every Missing*State counter
        /// applies this same test to its own worksheet's rows.
        /// </summary>
        public int MissingB2BState { get; set; }
        public int MissingB2CLState { get; set; }

        public int MissingB2CSState { get; set; }

        public int MissingCDNRState { get; set; }

        public int MissingCDNURState { get; set; }

        /// <summary>
        /// Counts hsn rows with a null or empty Unit; MissingHSN counts those with a null or empty
        /// HSNCode, and one row can add to both.
        /// </summary>
        public int MissingUnit { get; set; }

        public int MissingHSN { get; set; }

        public int MissingAdvanceState { get; set; }

        public int MissingAdvanceAdjState { get; set; }

        /// <summary>
        /// Only stores the arguments; the workbook path and folder are not touched until
        /// GenerateGSRTR1 runs.
        /// </summary>
        public GSTR1ExportOperations(DateTime startDate, DateTime tillDate, string excelFilPath, Guid businessId, Guid yearId, Guid userId, long previousYearGrossTotal, long currentYearTotal)
        {
            this.startDate = startDate;
            this.tillDate = tillDate;
            this.previousYearGrossTotal = previousYearGrossTotal;
            this.currentYearTotal = currentYearTotal;
            // Path.GetDirectoryName keeps the folder part of the workbook path, so the JSON file
            // is created next to the workbook.
            this.folderName = Path.GetDirectoryName(excelFilPath);
            this.excelFileName = excelFilPath;
            this.businessId = businessId;
            this.yearId = yearId;
            this.userId = userId;
        }

        /// <summary>
        /// Runs the whole export; if the business lookup returns null, it writes no file and leaves
        /// the counters as they were just reset.
        /// </summary>
        public void GenerateGSRTR1()
        {
            // Missing state, HSN,Unit Count
            MissingB2BState = 0; MissingB2CLState = 0; MissingB2CSState = 0; MissingCDNRState = 0; MissingCDNURState = 0; MissingUnit = 0; MissingHSN = 0;

            // The report BAL is scoped to user, business and year; the period itself is passed as
            // startDate and tillDate on the next call.
            GSTR1ReportBAL bal = new GSTR1ReportBAL(userId, businessId, yearId);
            BusinessOperationsBAL businessBAL = new BusinessOperationsBAL();
            RenneLia.BusinessEntities.BusinessConfigurationEntity business = businessBAL.GetBusiness(businessId);

            if (business != null)
            {
                // StateId must have a value, because .Value on an empty nullable throws
                // InvalidOperationException, and that happens before any file is written.
                GSTR1Entity gstr1 = bal.GetGSTR1Records(startDate, tillDate, business.StateId.Value, business.CountryId);
                // The JSON file name is fixed, and File.WriteAllText replaces an existing file, so
                // each run overwrites the previous JSON in that folder.
                string jsonFilePath = Path.Combine(folderName, "GSTR1_JSON_Return_File.json");

                GSTR1JSONExportOperations jsonBAL = new GSTR1JSONExportOperations(gstr1);
                // Keeps only the last 15 characters of LSTNo, so a 17-character value yields its
                // characters 3 to 17; a value shorter than 15 characters gives an empty string
                // instead of reaching Substring.
                string liabilityRegNumber = (business.BusinessTax.LSTNo.Length >= 15) ? business.BusinessTax.LSTNo.Substring(business.BusinessTax.LSTNo.Length - 15) : string.Empty;
                string jsonValue = jsonBAL.GenerateJSON(liabilityRegNumber, tillDate, previousYearGrossTotal, currentYearTotal);
                // The JSON is written before the workbook is opened, so a failure while filling
                // the workbook still leaves the JSON file on disk.
                File.WriteAllText(jsonFilePath, jsonValue);


                // Opens the existing workbook; the using block disposes it, and the cells reach
                // disk only through the Save call at the end of the block.
                using (SLDocument excel = new SLDocument(excelFileName))
                {
                    excel.SelectWorksheet("b2b");

                    // Data starts at row 5 on every sheet, leaving rows 1 to 4 as the workbook
                    // already has them; each loop resets row to 5, so N records fill rows 5 to
                    // N+4.
                    int row = 5;

                    foreach (GSTR1_B2B_Entity item in gstr1.B2B_Entity)
                    {
                        excel.SetCellValue(row, 1, item.GSTIN);
                        excel.SetCellValue(row, 2, item.AccountName);
                        excel.SetCellValue(row, 3, item.InvoiceNumber);
                        // Dates are written as text (day, abbreviated month name, four-digit
                        // year), not as date cells, and the month name follows the current
                        // culture.
                        excel.SetCellValue(row, 4, item.InvoiceDate.ToString("dd-MMM-yyyy"));
                        // Amounts go through SetCellValueNumeric as two-decimal text, so 1234.5 is
                        // stored as the number 1234.50; every amount column in this method uses
                        // this pattern.
                        excel.SetCellValueNumeric(row, 5,item.InvoiceValue.ToString("0.00"));
                        excel.SetCellValue(row, 6, item.StateName);//Supply Place
                        excel.SetCellValue(row, 7, (item.IsReverseCharge ? "Y" : "N"));
                        // Column 8 is written blank on every row; the blank columns on b2cl (5),
                        // b2cs (3), cdnr (10), cdnur (9), at (2) and atadj (2) follow the same
                        // pattern.
                        excel.SetCellValue(row, 8, string.Empty);
                        excel.SetCellValue(row, 9, item.InvoiceType);
                        excel.SetCellValue(row, 10, item.ECommerceGSTIN);
                        excel.SetCellValueNumeric(row, 11, item.TaxPercentage.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 12,item.TaxableValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 13, item.CessAmount.ToString("0.00"));
                        // The check only counts; the row is still written with whatever StateName
                        // holds, including "-".
                        if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                        {
                            MissingB2BState++;
                        }
                        row++;
                    }

                    // b2cl rows carry no GSTIN or account name, so the layout begins with the
                    // invoice number.
                    excel.SelectWorksheet("b2cl");
                    row = 5;

                    foreach (GSTR1_B2CL_Entity item in gstr1.B2CL_Entity)
                    {
                        excel.SetCellValue(row, 1, item.InvoiceNumber);
                        excel.SetCellValue(row, 2, item.InvoiceDate.ToString("dd-MMM-yyyy"));
                        excel.SetCellValueNumeric(row, 3, item.InvoiceValue.ToString("0.00"));
                        excel.SetCellValue(row, 4, item.StateName);//Supply Place
                        excel.SetCellValue(row, 5, string.Empty);
                      
                        excel.SetCellValueNumeric(row, 6,item.TaxPercentage.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 7, item.TaxableValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 8, item.CessAmount.ToString("0.00"));
                        excel.SetCellValue(row, 9, item.ECommerceGSTIN);
                        if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                        {
                            MissingB2CLState++;
                        }
                        row++;
                    }

                    excel.SelectWorksheet("b2cs");
                    row = 5;

                    foreach (GSTR1_B2CS_Entity item in gstr1.B2CS_Entity)
                    {
                        // The first column is "E" when IsEcommerceType is true and "OE" otherwise.
                        excel.SetCellValue(row, 1, item.IsEcommerceType ? "E" : "OE");
                        excel.SetCellValue(row, 2, item.StateName);//Supply Place
                        excel.SetCellValue(row, 3, string.Empty);

                        excel.SetCellValueNumeric(row, 4,item.TaxPercentage.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 5, item.TaxableValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 6, item.CessAmount.ToString("0.00"));
                        excel.SetCellValue(row, 7, item.ECommerceGSTIN);
                        if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                        {
                            MissingB2CSState++;
                        }
                        row++;
                    }

                    excel.SelectWorksheet("cdnr");
                    row = 5;

                    foreach (GSTR1_CDNR_Entity item in gstr1.CDNR_Entity)
                    {
                        excel.SetCellValue(row, 1, item.GSTIN);
                        excel.SetCellValue(row, 2, item.AccountName);

                        excel.SetCellValue(row, 3, item.OriginalInvoiceNo);

                        // With no original invoice date, column 4 is not written at all, so the
                        // cell keeps whatever the workbook already holds there.
                        if (item.OrigialInvoiceDate.HasValue) { excel.SetCellValue(row, 4, item.OrigialInvoiceDate.Value.ToString("dd-MMM-yyyy")); }

                        excel.SetCellValue(row, 5, item.ReturnInvoiceNumber);
                        excel.SetCellValue(row, 6, item.ReturnInvoiceDate.ToString("dd-MMM-yyyy"));

                        excel.SetCellValue(row, 7, item.DocumentType);
                        excel.SetCellValue(row, 8, item.StateName);
                        excel.SetCellValueNumeric(row, 9,item.InvoiceValue.ToString("0.00"));
                        excel.SetCellValue(row, 10, string.Empty);
                        excel.SetCellValueNumeric(row, 11, item.TaxPercentage.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 12,item.TaxableValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 13, item.CessAmount.ToString("0.00"));
                        // IsPreGST becomes "Y" or "N"; cdnur repeats this in column 13.
                        excel.SetCellValue(row, 14, item.IsPreGST ? "Y" : "N");

                        if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                        {
                            MissingCDNRState++;
                        }
                        row++;
                    }

                    excel.SelectWorksheet("cdnur");
                    row = 5;

                    foreach (GSTR1_CDNUR_Entity item in gstr1.CDNUR_Entity)
                    {
                        // cdnur rows begin with URType instead of GSTIN and account name, and list
                        // the return note before the original invoice, the reverse of cdnr.
                        excel.SetCellValue(row, 1, item.URType);
                        excel.SetCellValue(row, 2, item.ReturnInvoiceNumber);
                        excel.SetCellValue(row, 3, item.ReturnInvoiceDate.ToString("dd-MMM-yyyy"));
                        excel.SetCellValue(row, 4, item.DocumentType);
                        excel.SetCellValue(row, 5, item.OriginalInvoiceNumber);
                        if (item.OriginalInvoiceDate.HasValue) { excel.SetCellValue(row, 6, item.OriginalInvoiceDate.Value.ToString("dd-MMM-yyyy")); }
                        excel.SetCellValue(row, 7, item.StateName);
                        excel.SetCellValueNumeric(row, 8,item.InvoiceValue.ToString("0.00"));
                        excel.SetCellValue(row, 9, string.Empty);
                        excel.SetCellValueNumeric(row, 10,item.TaxPercentage.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 11, item.TaxableValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 12, item.CessAmount.ToString("0.00"));
                        excel.SetCellValue(row, 13, item.IsPreGST ? "Y" : "N");
                        if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                        {
                            MissingCDNURState++;
                        }
                        row++;
                    }
                    excel.SelectWorksheet("exemp");
                    row = 5;

                    // Exempted rows carry no state name, so no counter changes on this sheet.
                    foreach (GSTR1_Exempted_Entity item in gstr1.Exempted_Entity)
                    {
                        excel.SetCellValue(row, 1, item.Description);

                        excel.SetCellValueNumeric(row, 2, item.NilRatedValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 3, item.ExmptedValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 4, item.NonGSTValue.ToString("0.00"));
                      
                        row++;

                    }

                    // The advance sheets are filled only when their lists are non-null; the other
                    // section lists are iterated with no such check, so GetGSTR1Records must
                    // return them non-null.
                    if (gstr1.Advance_Entity != null)
                    {
                        excel.SelectWorksheet("at");
                        row = 5;

                        foreach (GSTR1_Advance_Entity item in gstr1.Advance_Entity)
                        {
                            excel.SetCellValue(row, 1, item.StateName);//Supply Place
                            excel.SetCellValue(row, 2, string.Empty);
                            excel.SetCellValueNumeric(row, 3, item.TaxPercentage.ToString("0.00"));
                            excel.SetCellValueNumeric(row, 4, item.AdvanceValue.ToString("0.00"));
                            excel.SetCellValueNumeric(row, 5, item.CessAmount.ToString("0.00"));
                            if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                            {
                                MissingAdvanceState++;
                            }
                            row++;
                        }
                    }


                    // Same null guard as the at sheet; here AdvanceAdjustedValue goes in column 4.
                    if (gstr1.Advance_Adjusted_Entity != null)
                    {
                        excel.SelectWorksheet("atadj");
                        row = 5;

                        foreach (GSTR1_Advance_Adjusted_Entity item in gstr1.Advance_Adjusted_Entity)
                        {
                            excel.SetCellValue(row, 1, item.StateName);//Supply Place
                            excel.SetCellValue(row, 2, string.Empty);
                            excel.SetCellValueNumeric(row, 3,item.TaxPercentage.ToString("0.00"));
                            excel.SetCellValueNumeric(row, 4, item.AdvanceAdjustedValue.ToString("0.00"));
                            excel.SetCellValueNumeric(row, 5, item.CessAmount.ToString("0.00"));
                            if (string.IsNullOrEmpty(item.StateName) || item.StateName == "-")
                            {
                                MissingAdvanceAdjState++;
                            }
                            row++;
                        }
                    }

                    // The hsn sheet has a tax-percentage column 6 ahead of the amounts, so IGST,
                    // CGST, SGST and cess land in columns 8 to 11.
                    excel.SelectWorksheet("hsn");
                    row = 5;
                    foreach (GSTR1_HSN_Entity item in gstr1.HSN_Entity)
                    {
                        excel.SetCellValue(row, 1, item.HSNCode);

                        excel.SetCellValue(row, 2, item.ProductName);
                        excel.SetCellValue(row, 3, item.Unit);

                        excel.SetCellValueNumeric(row, 4,item.TotalQuantity.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 5,item.TotalValue.ToString("0.00"));

                        excel.SetCellValueNumeric(row, 6,item.TaxPercentage.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 7,item.TaxableValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 8,item.IGSTValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 9, item.CGSTValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 10, item.SGSTValue.ToString("0.00"));
                        excel.SetCellValueNumeric(row, 11, item.CessAmount.ToString("0.00"));

                        // Unit and HSN are checked independently, so a row missing both adds one
                        // to each counter.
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

                    // Writes the workbook back to the path it was opened from; without this call
                    // every cell written above is discarded.
                    excel.Save();
                }
            }
        }
    }
}
