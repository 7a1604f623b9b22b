/*
 * Fills the GSTR-3B sheet of an existing workbook with one business's return figures for a date
 * range. The constructor only stores the period, file path and three ids. GenerateGSRTR3B then
 * loads the business and fetches the report records for the range and the business's country. It
 * writes header values and section figures into fixed row and column positions, then saves to the
 * same file. Rows are picked by exact Particulars text, so a record whose text differs in any
 * character is skipped and its cells keep the template's content. If the business is not found,
 * the file is not opened.
 */
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.Reports.BAL.TaxReportsBL;
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Linq;

namespace RenneLia.Utility.ImportExportData.Classes.GSTROperations
{
    public class GSTR3BExportOperations
    {


        /// <summary>
        /// Set once in the constructor and only read by GenerateGSRTR3B, so one instance always
        /// exports the same period, file and business.
        /// </summary>
        DateTime startDate;
        DateTime endDate;
        string fileName;
        Guid businessId, userId, yearId;

        /// <summary>
        /// Parameters arrive as businessId, yearId, userId, whereas GSTR3BReportBAL takes userId,
        /// businessId, yearId; keep the two orders straight when adding callers.
        /// </summary>
        public GSTR3BExportOperations(DateTime start, DateTime end, string fileName,
            Guid businessId, Guid yearId, Guid userId)
        {
            startDate = start;
            endDate = end;
            this.fileName = fileName;
            this.businessId = businessId;
            this.yearId = yearId;
            this.userId = userId;
        }
        public void GenerateGSRTR3B()
        {
            var fileTemplatePath = string.Empty;
            GSTR3BReportBAL obgstr3BReportBAL = new GSTR3BReportBAL(userId, businessId, yearId);
            BusinessOperationsBAL businessOperationBAL = new BusinessOperationsBAL();
            var businessConfigEntity = businessOperationBAL.GetBusiness(businessId);
            // A null business ends the method here with the workbook untouched and no error
            // raised.
            if (businessConfigEntity != null)
            {
                // Records cover startDate to endDate and are selected using the business's
                // CountryId.
                GSTR3B_Entity gSTR3B_Entity = obgstr3BReportBAL.GetGSTR3BRecords(startDate, endDate, businessConfigEntity.CountryId);
                // GSTIN is the last 15 characters of LSTNo, so a longer value loses its prefix: an
                // 18-character LSTNo gives Substring(3), its final 15 characters. Anything shorter
                // than 15 leaves the GSTIN cell empty.
                var gstin = businessConfigEntity.BusinessTax.LSTNo.Length >= 15 ? businessConfigEntity.BusinessTax.LSTNo.Substring(businessConfigEntity.BusinessTax.LSTNo.Length - 15) : String.Empty;
                var legalName = businessConfigEntity.BusinessName;
                // Opens the existing file with the GSTR-3B sheet selected; cell writes stay in
                // memory until Save. Row and column numbers below are 1-based SpreadsheetLight
                // positions that must match the template layout.
                using (var oDoc = new SpreadsheetLight.SLDocument(fileName, "GSTR-3B"))
                {
                    // Header cells hold GSTIN and year on row 5, and legal name and month name on
                    // row 6. Both year and month come from startDate alone, so endDate does not
                    // affect the header.
                    oDoc.SetCellValue(5, 3, gstin);
                    oDoc.SetCellValue(5, 7, startDate.Year);
                    oDoc.SetCellValue(6, 3, legalName);
                    oDoc.SetCellValue(6, 7, startDate.ToString("MMMM"));
                    // Section 3.1 fills rows 11 to 15, one per category, with taxable value, IGST,
                    // CGST, SGST and cess in columns 3 to 7. FirstOrDefault means only the first
                    // record with a given Particulars is written; duplicates are ignored rather
                    // than summed.
                    if (gSTR3B_Entity.GSTR3B_31_Outward != null)
                    {
                        // The comparison is exact and case-sensitive, including the doubled spaces
                        // inside this text.
                        var aFilter = "(a) Outward Taxable  supplies  (other than zero rated, nil rated and exempted)";
                        var gstr3b_31_Entity_3a = gSTR3B_Entity.GSTR3B_31_Outward.Where(w => w.Particulars == aFilter).FirstOrDefault();
                        if (gstr3b_31_Entity_3a != null)
                        {
                            // Values are formatted to two decimals before writing, so 1234.567
                            // becomes "1234.57".
                            oDoc.SetCellValueNumeric(11, 3, gstr3b_31_Entity_3a.TotalTaxableValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(11, 4, gstr3b_31_Entity_3a.IGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(11, 5, gstr3b_31_Entity_3a.CGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(11, 6, gstr3b_31_Entity_3a.SGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(11, 7, gstr3b_31_Entity_3a.Cess.ToString("0.00"));
                        }
                        var bFilter = "(b) Outward Taxable  supplies  (zero rated )";
                        var gstr3b_31_Entity_3b = gSTR3B_Entity.GSTR3B_31_Outward.Where(w => w.Particulars == bFilter).FirstOrDefault();
                        if (gstr3b_31_Entity_3b != null)
                        {
                            oDoc.SetCellValueNumeric(12, 3, gstr3b_31_Entity_3b.TotalTaxableValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(12, 4, gstr3b_31_Entity_3b.IGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(12, 5, gstr3b_31_Entity_3b.CGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(12, 6, gstr3b_31_Entity_3b.SGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(12, 7, gstr3b_31_Entity_3b.Cess.ToString("0.00"));
                        }
                        var cFilter = "(c) Other Outward Taxable  supplies (Nil rated, exempted)";
                        var gstr3b_31_Entity_3c = gSTR3B_Entity.GSTR3B_31_Outward.Where(w => w.Particulars == cFilter).FirstOrDefault();
                        if (gstr3b_31_Entity_3c != null)
                        {
                            oDoc.SetCellValueNumeric(13, 3, gstr3b_31_Entity_3c.TotalTaxableValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(13, 4, gstr3b_31_Entity_3c.IGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(13, 5, gstr3b_31_Entity_3c.CGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(13, 6, gstr3b_31_Entity_3c.SGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(13, 7, gstr3b_31_Entity_3c.Cess.ToString("0.00"));
                        }
                        // Reverse-charge inward supplies are looked up in the outward list and use
                        // the same five-column layout, on row 14.
                        var dFilter = "(d) Inward supplies (liable to reverse charge)";
                        var gstr3b_31_Entity_3d = gSTR3B_Entity.GSTR3B_31_Outward.Where(w => w.Particulars == dFilter).FirstOrDefault();
                        if (gstr3b_31_Entity_3d != null)
                        {
                            oDoc.SetCellValueNumeric(14, 3, gstr3b_31_Entity_3d.TotalTaxableValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(14, 4, gstr3b_31_Entity_3d.IGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(14, 5, gstr3b_31_Entity_3d.CGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(14, 6, gstr3b_31_Entity_3d.SGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(14, 7, gstr3b_31_Entity_3d.Cess.ToString("0.00"));
                        }
                        var eFilter = "(e) Non-GST Outward supplies";
                        var gstr3b_31_Entity_3e = gSTR3B_Entity.GSTR3B_31_Outward.Where(w => w.Particulars == eFilter).FirstOrDefault();
                        if (gstr3b_31_Entity_3e != null)
                        {
                            oDoc.SetCellValueNumeric(15, 3, gstr3b_31_Entity_3e.TotalTaxableValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(15, 4, gstr3b_31_Entity_3e.IGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(15, 5, gstr3b_31_Entity_3e.CGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(15, 6, gstr3b_31_Entity_3e.SGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(15, 7, gstr3b_31_Entity_3e.Cess.ToString("0.00"));
                        }
                    }
                    // Section 4 uses a different column layout. Import of goods writes only IGST
                    // to column 3 and cess to column 6 on row 22. All other ITC fills columns 3 to
                    // 6 on row 26 with IGST, CGST, SGST and cess.
                    if (gSTR3B_Entity.GSTR3B_4_Inward != null)
                    {
                        // The two characters after the number are no-break spaces (U+00A0), so a
                        // record written with ordinary spaces will not match.
                        var a4Filter = "(1)\u00A0\u00A0 Import of goods";//Unicode for Space
                        var gstr3b_4_Entity_4a = gSTR3B_Entity.GSTR3B_4_Inward.Where(w => w.Particulars == a4Filter).FirstOrDefault();
                        if (gstr3b_4_Entity_4a != null)
                        {
                            oDoc.SetCellValueNumeric(22, 3, gstr3b_4_Entity_4a.IGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(22, 6, gstr3b_4_Entity_4a.Cess.ToString("0.00"));
                        }
                        var b4Filter = "(5)\u00A0\u00A0 All other ITC";//Unicode for Space
                        var gstr3b_4_Entity_4b = gSTR3B_Entity.GSTR3B_4_Inward.Where(w => w.Particulars == b4Filter).FirstOrDefault();
                        if (gstr3b_4_Entity_4b != null)
                        {
                            oDoc.SetCellValueNumeric(26, 3, gstr3b_4_Entity_4b.IGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(26, 4, gstr3b_4_Entity_4b.CGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(26, 5, gstr3b_4_Entity_4b.SGSTTaxValue.ToString("0.00"));
                            oDoc.SetCellValueNumeric(26, 6, gstr3b_4_Entity_4b.Cess.ToString("0.00"));
                        }
                    }
                    // Section 5 writes inter-state amounts to column 4 and within-state amounts to
                    // column 5. Composition, exempt and nil rated supply goes on row 39 and non
                    // GST supply on row 40.
                    if (gSTR3B_Entity.GSTR3B_5_Inward != null)
                    {
                        var a5Filter = "From a supplier under composition scheme, Exempt  and Nil rated supply";
                        var gstr3b_5_Entity_5a = gSTR3B_Entity.GSTR3B_5_Inward.Where(w => w.Particulars == a5Filter).FirstOrDefault();
                        if (gstr3b_5_Entity_5a != null)
                        {
                            oDoc.SetCellValueNumeric(39, 4, gstr3b_5_Entity_5a.InterstateAmount.ToString("0.00"));
                            oDoc.SetCellValueNumeric(39, 5, gstr3b_5_Entity_5a.WithinStateAmount.ToString("0.00"));
                        }
                        var b5Filter = "Non GST supply";
                        var gstr3b_5_Entity_5b = gSTR3B_Entity.GSTR3B_5_Inward.Where(w => w.Particulars == b5Filter).FirstOrDefault();
                        if (gstr3b_5_Entity_5b != null)
                        {
                            oDoc.SetCellValueNumeric(40, 4, gstr3b_5_Entity_5b.InterstateAmount.ToString("0.00"));
                            oDoc.SetCellValueNumeric(40, 5, gstr3b_5_Entity_5b.WithinStateAmount.ToString("0.00"));
                        }
                    }
                    // Section 3.2 gives each state its own row from row 79 downward, with the
                    // three recipient categories in column pairs: unregistered 3 and 4,
                    // composition 5 and 6, UIN holders 7 and 8. Each pair holds taxable value then
                    // IGST.
                    if (gSTR3B_Entity.GSTR3B_32_Outward != null)
                    {
                        var a32Filter = "Supplies made to Unregistered Persons";
                        var b32Filter = "Supplies made to Composition Taxable Persons";
                        var c32Filter = "Supplies made to UIN holders";
                        // Grouping reduces the records to distinct state names in the order each
                        // first appears, so records for states A, B, A make the loop run for A
                        // then B.
                        var stateforgstr3b = gSTR3B_Entity.GSTR3B_32_Outward.GroupBy(g => new { g.StateName }, (key, s) => new { State = key.StateName }).ToList();
                        var cellcount = 79;
                        foreach (var state3b in stateforgstr3b)
                        {
                            var toA = gSTR3B_Entity.GSTR3B_32_Outward.Where(w => w.Particulars == a32Filter && w.StateName == state3b.State).FirstOrDefault();
                            if (toA != null)
                            {
                                // Column 2 gets the state name from whichever categories exist for
                                // the state; later writes repeat the same value.
                                oDoc.SetCellValue(cellcount, 2, toA.StateName);
                                oDoc.SetCellValueNumeric(cellcount, 3, toA.TotalTaxableValue.ToString("0.00"));
                                oDoc.SetCellValueNumeric(cellcount, 4, toA.IGSTTaxValue.ToString("0.00"));
                            }
                            var toB = gSTR3B_Entity.GSTR3B_32_Outward.Where(w => w.Particulars == b32Filter && w.StateName == state3b.State).FirstOrDefault();
                            if (toB != null)
                            {
                                oDoc.SetCellValue(cellcount, 2, toB.StateName);
                                oDoc.SetCellValueNumeric(cellcount, 5, toB.TotalTaxableValue.ToString("0.00"));
                                oDoc.SetCellValueNumeric(cellcount, 6, toB.IGSTTaxValue.ToString("0.00"));
                            }
                            var toC = gSTR3B_Entity.GSTR3B_32_Outward.Where(w => w.Particulars == c32Filter && w.StateName == state3b.State).FirstOrDefault();
                            if (toC != null)
                            {
                                oDoc.SetCellValue(cellcount, 2, toC.StateName);
                                oDoc.SetCellValueNumeric(cellcount, 7, toC.TotalTaxableValue.ToString("0.00"));
                                oDoc.SetCellValueNumeric(cellcount, 8, toC.IGSTTaxValue.ToString("0.00"));
                            }
                            // The row advances once per state even if none of the three filters
                            // matched, in which case nothing is written to that row. With two
                            // states, rows 79 and 80 are used. Rows are not capped, so each extra
                            // state takes the next row down.
                            cellcount = cellcount + 1;
                        }
                    }
                    // The workbook is written back to fileName only here; if anything above
                    // throws, the file on disk keeps its previous contents.
                    oDoc.Save();
                }
            }
        }
    }
}
