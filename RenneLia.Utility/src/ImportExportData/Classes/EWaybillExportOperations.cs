/*
 * Writes e-way bill rows for one business and date range into the "eWayBill" sheet of a
 * spreadsheet file, then saves that file. The constructor only stores the date range, file path
 * and the business, year and user ids. GenerateEWaybill loads the business record and the report
 * rows, then writes one row per report item, starting at row 4. The seller's tax number and
 * address are read once and repeated on every row. Buyer, item, tax and transport values come from
 * each item. Nothing is written when the business is not found.
 */
using RenneLia.Reports.BAL.TaxReportsBL;
using RenneLia.Reports.Entities.TaxEntity;
using SpreadsheetLight;
using System;

using Enums = RenneLia.Enums;

namespace RenneLia.Utility.ImportExportData.Classes
{
    public class EWaybillExportOperations
    {
        private DateTime startDate;
        private DateTime endDate;
        private string fileName;
        private Guid businessId;
        private Guid userId;
        private Guid yearId;
        /// <summary>
        /// Only stores the values it is given. No data or file is touched until GenerateEWaybill
        /// runs, so the file path is not checked here.
        /// </summary>
        public EWaybillExportOperations(DateTime start, DateTime end, string fileName, Guid businessId, Guid yearId, Guid userId)
        {
            startDate = start;
            endDate = end;
            this.fileName = fileName;
            this.businessId = businessId;
            this.yearId = yearId;
            this.userId = userId;
        }

        /// <summary>
        /// The report BAL is built from the stored user, business and year ids, and the rows are
        /// fetched for startDate to endDate. When the business lookup returns null, the method
        /// returns without opening or saving the file.
        /// </summary>
        public void GenerateEWaybill()
        {
            EWayBillReportBAL bal = new EWayBillReportBAL(userId, businessId, yearId);
            var business = new RenneLia.BAL.BusinessConfigBAL.BusinessOperationsBAL().GetBusiness(businessId);
            if (business != null)
            {
                string businessAddress1 = business.Address1;
                string businessAddress2 = business.Address2;
                string businessAddress3 = business.City;
                string businessPin = business.PinZipCode;
                string businessState = business.StrStateName;
                // Keeps only the last 15 characters of the stored tax number, so a 17-character
                // value loses its first two characters. A value shorter than 15 characters gives
                // an empty column 8 on every row.
                string businessGstn = business.BusinessTax.LSTNo.Length >= 15 ? business.BusinessTax.LSTNo.Substring(business.BusinessTax.LSTNo.Length - 15) : string.Empty;
                var list = bal.GetEwayBill(startDate, endDate);

                // The file is opened on the named sheet, and Save writes back to that same file.
                // Save runs even when the list is null, so the file is then rewritten with no new
                // rows.
                using (SLDocument document = new SLDocument(fileName,"eWayBill"))
                {
                if (list != null)
                    {
                        // Row 4 is the first data row, and the rows above it are left as they are
                        // in the file. Each item takes the next row, so a list of 10 items fills
                        // rows 4 to 13.
                        int rowIndex = 4;
                        string unitName = string.Empty;
                        Enums.VoucherTypeEnum CurrentVoucherType;
                        foreach (var item in list)
                        {
                            // The parent voucher type decides only column 3. Delivery challans are
                            // written as "Challan", and every other type is written as "Tax
                            // Invoice".
                            CurrentVoucherType = (Enums.VoucherTypeEnum)item.ParentVoucherTypeId;
                            document.SetCellValue(rowIndex, 1, "Outward");
                            document.SetCellValue(rowIndex, 2, ((Enums.TransportSubTypeEnum)item.SubType).ToString());
                            document.SetCellValue(rowIndex, 3, CurrentVoucherType == Enums.VoucherTypeEnum.DeliveryChallan ? "Challan" : "Tax Invoice");
                            document.SetCellValue(rowIndex, 4, item.DocNumber);
                            document.SetCellValue(rowIndex, 5, item.DocDate.ToString("dd-MM-yyyy"));
                            document.SetCellValue(rowIndex, 6, "Regular");
                            document.SetCellValue(rowIndex, 7, string.Empty);
                            document.SetCellValue(rowIndex, 8, businessGstn);
                            document.SetCellValue(rowIndex, 9, businessAddress1);
                            document.SetCellValue(rowIndex, 10, businessAddress2);
                            document.SetCellValue(rowIndex, 11, businessAddress3);
                            document.SetCellValue(rowIndex, 12, businessPin);
                            document.SetCellValue(rowIndex, 13, businessState.ToUpper());
                            document.SetCellValue(rowIndex, 14, businessState.ToUpper());
                            document.SetCellValue(rowIndex, 15, string.Empty);
                            document.SetCellValue(rowIndex, 16, item.BuyerGSTIN);
                            document.SetCellValue(rowIndex, 17, item.BuyerAddress1);
                            document.SetCellValue(rowIndex, 18, item.BuyerAddress2);
                            document.SetCellValue(rowIndex, 19, item.BuyerCity);
                            document.SetCellValue(rowIndex, 20, item.BuyerPin);
                            document.SetCellValue(rowIndex, 21, item.BuyerState.ToUpper());
                            document.SetCellValue(rowIndex, 22, item.BuyerState.ToUpper());
                            document.SetCellValue(rowIndex, 23, item.ProductName);
                            document.SetCellValue(rowIndex, 24, item.Description);
                            document.SetCellValue(rowIndex, 25, item.HSNCode);

                            // Only the text after the first hyphen is kept, in upper case, so
                            // "Nos-pcs" becomes "PCS". A name with no hyphen is upper-cased whole.
                            // The variable is set on every pass, so no value carries over between
                            // rows.
                            int index = item.UnitName.IndexOf("-");
                            if (index != -1)
                            {
                                unitName = item.UnitName.Substring(index + 1, item.UnitName.Length - index - 1).ToUpper();
                            }
                            else
                            {
                                unitName = item.UnitName.ToUpper();
                            }

                            document.SetCellValue(rowIndex, 26, unitName);
                            document.SetCellValueNumeric(rowIndex, 27, item.Quantity.ToString("0.00"));
                            document.SetCellValueNumeric(rowIndex, 28, item.AssessValue.ToString("0.00"));
                            // Column 29 holds four rates joined by plus signs. Interstate items
                            // put the whole rate in the third place, and other items split it
                            // equally between the first two, so a rate of 18 gives "9+9+0+0". A
                            // missing rate counts as 0.
                            if (item.IsInterstate)
                            {
                                document.SetCellValue(rowIndex, 29, string.Format("0+0+{0}+0", item.TaxRate.HasValue ? item.TaxRate.Value.ToString() : "0"));
                            }
                            else
                            {
                                document.SetCellValue(rowIndex, 29, string.Format("{0}+{1}+0+0",
                                    (item.TaxRate.HasValue ? item.TaxRate.Value : 0) / 2, (item.TaxRate.HasValue ? item.TaxRate.Value : 0) / 2));
                            }
                            document.SetCellValueNumeric(rowIndex, 30, item.CGSTAmount.ToString("0.00"));
                            document.SetCellValueNumeric(rowIndex, 31, item.SGSTAmount.ToString("0.00"));
                            document.SetCellValueNumeric(rowIndex, 32, item.IGSTAmount.ToString("0.00"));
                            document.SetCellValueNumeric(rowIndex, 33, item.CessAmount.ToString("0.00"));
                            document.SetCellValueNumeric(rowIndex, 34, string.Empty);
                            document.SetCellValueNumeric(rowIndex, 35, string.Empty);
                            document.SetCellValueNumeric(rowIndex, 36, item.BillTotal.ToString("0.00"));
                            document.SetCellValue(rowIndex, 37, ((Enums.ShipModeTypeEnum)item.TransportMode).ToString());
                            // A missing distance is written as 0 instead of being left blank.
                            document.SetCellValueNumeric(rowIndex, 38, item.Distance.HasValue ? item.Distance.Value.ToString() : "0");
                            document.SetCellValue(rowIndex, 39, item.TransportName);
                            document.SetCellValue(rowIndex, 40, item.TransportId);
                            document.SetCellValue(rowIndex, 41, string.Empty);

                            // When there is no transport date, column 42 is not written, so any
                            // value already in that cell of the sheet stays.
                            if (item.TransportDate.HasValue)
                            {
                                document.SetCellValue(rowIndex, 42, item.TransportDate.Value.ToString("dd-MM-yyyy"));
                            }
                            document.SetCellValue(rowIndex, 43, item.VehicleNumber);
                            document.SetCellValue(rowIndex, 44, "Regular");
                            rowIndex++;
                        }
                    }
                    document.Save();
                }
            }
        }
    }

}
