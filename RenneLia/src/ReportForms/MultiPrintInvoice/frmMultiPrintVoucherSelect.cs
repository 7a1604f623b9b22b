/*
 * Lists the sales vouchers in the report's date range as checkable rows and writes the checked
 * ones into one PDF file. The constructor builds the list control, sets the range to the current
 * year and calls RefreshReport, which starts an async load: DoLoadReportAsyncRecords fetches the
 * rows into voucherPrintEntityList, and LoadReportAsyncRecords_Completed binds them to the list.
 * Print, reached from the toolbar button or the base form, gathers the checked rows, refetches
 * full print records for them, maps those to invoice entities and hands them with the
 * GetPrintConfig settings to the PDF engine. Double-clicking a row opens that voucher in the sales
 * window and closes this form.
 */
#region AppFile Namespace(s)

using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;


using BrightIdeasSoftware;

using PdfSharp.Pdf;

using RenneLia;
using RenneLia.UI;
using RenneLia.CustomControls;


using RenneLia.Common;
using RenneLia.Common.Settings;

using RenneLia.CommonEntities;
using RenneLia.BusinessEntities;
using RenneLia.Vouchers.InventoryEntities;

using RenneLia.Reports.Core;
using RenneLia.Reports.BAL.VoucherReportsBL;

using RenneLia.CoreControls;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.UserControls;
using RenneLia.CoreControls.ReportControls;

using RenneLia.InventoryForms.SalesForm;

#endregion

namespace RenneLia.ReportForms.MultiPrintInvoice
{
    public partial class frmMultiPrintVoucherSelect : BaseReportForm
    {
        #region Private Variables

        /// <summary>
        /// Created and docked in the constructor; it is also handed to the base form as
        /// ReportListViewControl, and its OLVListControl holds the rows, columns and check states
        /// that Print reads.
        /// </summary>
        private ctlCustomObjectListViewControl voucherListListviewControl;
        /// <summary>
        /// Only assigned on a row double-click, just before this form closes.
        /// </summary>
        private frmSales salesForm;

        /// <summary>
        /// Recreated for each load and each print with the current user, business and year ids from
        /// GlobalVariables.
        /// </summary>
        private IMultiVoucherPrintReportBAL multiVoucherPrintReportBAL;
        /// <summary>
        /// Holds the list rows after a load, but Print overwrites it with the detailed print
        /// records; the list view keeps the objects it was given in SetObjects.
        /// </summary>
        private List<MultiVoucherPrintEntity> voucherPrintEntityList;

        #endregion

        #region Constructor

        /// <summary>
        /// The order matters: the list control must exist and be assigned to ReportListViewControl,
        /// and StartDate and EndDate must be set, before RefreshReport starts the first load.
        /// </summary>
        public frmMultiPrintVoucherSelect()
        {
            InitializeComponent();
            HideShortKeyActions = false;
            CanPrint = true;
            DateFilter = DateFilterTypeEnum.Year;

            voucherListListviewControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(voucherListListviewControl);
            voucherListListviewControl.Dock = DockStyle.Fill;
            voucherListListviewControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            voucherListListviewControl.OLVListControl.BackColor = BackColor;
            voucherListListviewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            voucherListListviewControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            voucherListListviewControl.BringToFront();
            ReportListViewControl = voucherListListviewControl;
            // Starts the form on the whole current year, matching the Year date filter set above.
            StartDate = GlobalVariables.YearStartDate;
            EndDate = GlobalVariables.YearEndDate;
            // Loads immediately, so the form shows records as soon as it opens.
            RefreshReport();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// LoadReportAsync returns before the data arrives; the list is filled later in
        /// LoadReportAsyncRecords_Completed.
        /// </summary>
        public override void RefreshReport()
        {
            SetDateCaption();
            LoadReportAsync();
            base.RefreshReport();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Runs as the DoWork handler of the async load, so it only fetches and stores the list;
        /// binding to controls waits for the completed handler on the UI thread.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            multiVoucherPrintReportBAL = new MultiVoucherSalesPrintReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Uses the StartDate and EndDate in effect when the load started.
            voucherPrintEntityList = multiVoucherPrintReportBAL.GetSelectRecords(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }
        /// <summary>
        /// On cancellation it returns without calling the base handler, leaving the previous rows
        /// in place.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            SetDateCaption();
            // Columns are rebuilt from MultiVoucherPrintEntity on each load, so a refresh resets
            // any column changes the user made.
            Generator.GenerateColumns(voucherListListviewControl.OLVListControl, typeof(MultiVoucherPrintEntity));
            voucherListListviewControl.OLVListControl.RebuildColumns();
            voucherListListviewControl.OLVListControl.ShowGroups = false;
            voucherListListviewControl.OLVListControl.SetObjects(voucherPrintEntityList);
            // Checkboxes are turned on after binding; Print and Select/Unselect All both depend on
            // these check states.
            voucherListListviewControl.OLVListControl.CheckBoxes = true;
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        #endregion

        #region Private Events

        /// <summary>
        /// The cell arguments are cast to FormatRowEventArgs to reach the row's model object. Only
        /// the NetAmount and VoucherDate columns are reformatted, with the business amount and date
        /// formats; every other column keeps its default text.
        /// </summary>
        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            var item = (MultiVoucherPrintEntity)((FormatRowEventArgs)e).Model;
            if (e.Column.Name == "NetAmount")
            {
                e.SubItem.Text = item.NetAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "VoucherDate")
            {
                e.SubItem.Text = item.VoucherDate.ToString(SettingVariables.Business.DateFormat);
            }
        }

        /// <summary>
        /// Rows with no row object are ignored; otherwise the voucher is loaded into the sales
        /// window by its VoucherId and this form closes.
        /// </summary>
        void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            var item = (MultiVoucherPrintEntity)e.SelectedItem.RowObject;
            if (item != null)
            {
                salesForm = (frmSales)WindowManager.OpenWindow(WindowManager.WindowInstances.Sales);
                salesForm.LoadSales(item.VoucherId);
                Close();
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// The base Print runs at the end in every case, including when nothing is loaded or
        /// nothing is checked.
        /// </summary>
        public override void Print()
        {
            if (voucherPrintEntityList != null)
            {
                var selectedRecords = new List<MultiVoucherPrintEntity>();
                // Walks the list view items in display order, so selectedRecords follows the
                // on-screen order, not the order the records were loaded in.
                for (int i = 0; i < voucherListListviewControl.OLVListControl.Items.Count; i++)
                {
                    if (voucherListListviewControl.OLVListControl.Items[i].Checked)
                    {
                        var item = voucherListListviewControl.OLVListControl.Items[i] as OLVListItem;
                        selectedRecords.Add((MultiVoucherPrintEntity)item.RowObject);
                    }
                }
                if (selectedRecords != null && selectedRecords.Count > 0)
                {
                    List<InvoiceEntity> invoiceEntityList = new List<InvoiceEntity>();
                    // One configuration, taken from the first checked row's voucher type, is used
                    // for every invoice in the PDF; with checked vouchers of two types, all print
                    // with the settings of whichever type comes first in the list.
                    var config = GetPrintConfig(selectedRecords.FirstOrDefault().VoucherTypeId);
                    multiVoucherPrintReportBAL = new MultiVoucherSalesPrintReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    // The list rows are only a summary; the ids are sent back to fetch full print
                    // records, which this field now holds in place of the rows shown.
                    voucherPrintEntityList = multiVoucherPrintReportBAL.GetPrintRecords(selectedRecords.Select(s => s.VoucherId).ToList());
                    // Each print record becomes one InvoiceEntity: business details come from the
                    // settings, and customer, totals, lines and taxes come from the record.
                    // CityState reads as city, space, comma, state code, dash, state, so "A", "07"
                    // and "B" give "A , 07 - B". A record with no Products gets null InvoiceItems.
                    // Expiry dates print as two-digit month, dash, two-digit year, or empty when
                    // absent. The invoices are sorted by date, then by number, before printing.
                    invoiceEntityList = voucherPrintEntityList
                                      .Select(s => new InvoiceEntity
                                      {
                                          //Default Business Info
                                          BusinessName = SettingVariables.Business.BusinessDetail.BusinessName,
                                          BusinessAddress1 = SettingVariables.Business.BusinessDetail.Address1,
                                          BusinessAddress2 = SettingVariables.Business.BusinessDetail.Address2,
                                          BusinessCity = SettingVariables.Business.BusinessDetail.City,
                                          BusinessEmail = SettingVariables.Business.BusinessDetail.Email,
                                          BusinessPhone = SettingVariables.Business.BusinessDetail.Phone1,
                                          BusinessState = SettingVariables.Business.BusinessDetail.State,
                                          BusinessVAT = SettingVariables.Business.BusinessTax != null ? SettingVariables.Business.BusinessTax.LSTNo : string.Empty,

                                          Address1 = s.Address1,
                                          Address2 = s.Address2,
                                          TaxNumber = s.CustomerVATNumber,
                                          CustomerVATNumber = s.CustomerVATNumber,
                                          CityState = string.Format("{0} , {1} - {2}",s.City,s.StateCode,s.State),
                                          AmountFormat = SettingVariables.Business.AmountFormat,
                                          BasicTotal = s.BasicAmount,
                                          BillDiscount = s.TotalDiscountAmount,
                                          RoundOff = s.RoundOff,
                                          BillTotal = s.NetAmount,
                                          City = s.City,
                                          StateWithCode = s.State,
                                          CustomerName = s.AccountName,
                                          Phone = s.Phone,
                                          PinCode = s.PinCode,
                                          InvoiceDate = s.VoucherDate,
                                          InvoiceNumber = s.VoucherNumber,
                                          InvoiceType = s.VoucherType,
                                          IsInterstate = s.IsInterstate,
                                          ItemTaxTotal = s.TotalTaxAmount,
                                          TotalOfExpences = s.TotalExpenses,
                                          InvoiceItems = s.Products != null? s.Products.Select(p => new InvoiceDetailEntity
                                          {
                                              AdditionalDescription = p.Description,
                                              BatchNumber = p.BatchNumber,
                                              ProductName = p.ProductName,
                                              Quantity = p.Quantity,
                                              Price = p.Rate,
                                              StrExpDate = p.ExpDate.HasValue == true ? p.ExpDate.Value.ToString("MM-yy") : String.Empty,
                                              MRP = p.MRP,
                                              Unit = p.Unit,
                                              LineItemTotal = p.Amount,
                                              QuantityFormat = p.QuantityFormat,
                                              TaxPercentage = p.TaxPercentage,
                                              StrMRP = p.MRP.ToString(SettingVariables.Business.AmountFormat),
                                              StrPrice = p.Rate.ToString(SettingVariables.Business.AmountFormat),
                                              StrQuantity = p.Quantity.ToString(p.QuantityFormat),
                                              HSNCode = p.HSNCode,
                                              AssessValue = p.AssessValue,
                                              Deal = p.Deal,
                                              Discount1Percentage = p.DiscountPercentage
                                          }).ToList() : null,
                                          TaxBreakup = s.Taxes.Select(t => new TaxBreakup()
                                          {
                                              StrTaxPercentage = t.Description,
                                              TaxPercentage = t.TaxPercentage,
                                              TaxAmount = t.TaxAmount,
                                              TaxAssessAmount = t.AssessValue
                                          }).ToList(),
                                      }).OrderBy(o => o.InvoiceDate).ThenBy(t=>t.InvoiceNumber).ToList();

                    // These fixed sizes replace the width and height that GetPrintConfig reads
                    // from the window settings.
                    config.InvoiceWidth = 580;
                    config.InvoiceHeight = 850;
                    PDFMultiVoucherInvoiceEngine invoice = new PDFMultiVoucherInvoiceEngine(config, invoiceEntityList);
                    // No file dialog opens unless the engine returns a document.
                    PdfDocument document = invoice.GetDocument();
                    if (document != null)
                    {
                        using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                        {
                            DialogResult result = saveFileDialog.ShowDialog();
                            // Both OK and Yes count as confirming the save.
                            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
                            {
                                string fileName = saveFileDialog.FileName.Trim();
                                // The check ignores case, so "report.PDF" is kept as it is, while
                                // "report" becomes "report.pdf".
                                if (!fileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                                {
                                    fileName += ".pdf";
                                }
                                document.Save(fileName);
                            }
                        }
                    }
                }
            }
            base.Print();
        }

        /// <summary>
        /// Combines the stored print setup for the sales voucher type with global settings. Item2
        /// supplies the layout and print flags and Item3 supplies the window size and margins. A
        /// BodyLines value of 0 falls back to 38 lines and a missing PageSize falls back to A4.
        /// HeaderAlignment is converted between the two enums through its int value, so both must
        /// keep matching numbers. Some flags need both a global setting and the stored setup, such
        /// as the tax column; others need either one, such as the additional product description.
        /// </summary>
        private InvoicePrintConfigEntity GetPrintConfig(short voucherTypeId)
        {
            var configRecord = RenneLia.UI.clsVoucherPrintConfirmation.GetVoucherPrintConfiguration(VoucherTypeEnum.Sales, voucherTypeId);
            InvoicePrintConfigEntity config = new InvoicePrintConfigEntity
            {
                InvoiceType = InvoicePrintConfigEntity.InvoiceTypeEnum.ThermalPrinter,
                HeaderAlignment = (InvoicePrintConfigEntity.AlignmentEnum)(int)configRecord.Item2.HeaderAlignment,
                ShowUnitConversation = SettingVariables.Product.ShowUnitConversation,
                AmountFormat = SettingVariables.Business.AmountFormat,
                BatchCaption = SettingVariables.Product.BatchCaption,
                BodyLines = configRecord.Item2.BodyLines == 0 ? 38 : configRecord.Item2.BodyLines,
                PageSize = configRecord.Item2.PageSize == null ? PaperSizeEnum.A4 : (PaperSizeEnum)configRecord.Item2.PageSize.Value,
                InvoiceHeight = (int)configRecord.Item3.WinHeight,
                InvoiceWidth = (int)configRecord.Item3.WinWidth,
                PrintBatchNumber = configRecord.Item2.PrintBatchNumber,
                PrintDiscColumn = SettingVariables.Sales.ShowDiscountColumn,
                PrintExpDate = configRecord.Item2.PrintExpDate,
                PrintCounterName = SettingVariables.Sales.CounterWiseSalesAllowed,
                PrintUnit = true,
                PrintMRP = configRecord.Item2.PrintMRP,
                PrintTaxColumn = SettingVariables.Sales.ShowTaxColumn && configRecord.Item2.PrintTaxPercentage,
                PrintProductAdditionalDescription = SettingVariables.Sales.ShowAdditionalProductDescription || SettingVariables.Product.EnableSerialNumber,
                PrintProductHSNCode = configRecord.Item2.PrintHSNCode,
                PrintDateTime = configRecord.Item2.ShowPrintDate,
                PrintChargesTotal = configRecord.Item2.PrintChargesTotal,
                PrintMSWithPartyName = configRecord.Item2.PrintMSWithPartyName,
                PrintDeal = configRecord.Item2.PrintDeal,
                PrintOrderAndChallan = configRecord.Item2.PrintOrderNumber || SettingVariables.Business.ShowOrder,
                PrintAccountBalance = SettingVariables.Sales.PrintBalanceOnInvoice,
                IsTaxTypeGST = SettingVariables.Business.BusinessTaxType == BusinessTaxTypeEnum.GST ? true : false,
                PrintTaxAssessColumn = configRecord.Item2.PrintAssessValue,
                AuthorizedByName = SettingVariables.Business.BusinessOptions.AuthorizedBy,
                ApprovedByName = SettingVariables.Business.BusinessOptions.ApprovedBy,
                AuthorizedByDesignation = SettingVariables.Business.BusinessOptions.AuthorizedByDesignation,
                ApprovedByDesignation = SettingVariables.Business.BusinessOptions.ApprovedByDesignation,
                PreAuthorizedByName = SettingVariables.Business.BusinessOptions.PreAuthorizedBy,
                EnableEWaybill = SettingVariables.Business.BusinessTax != null && SettingVariables.Business.BusinessTax.EnableEWayBill,
                EnableChargePerQty = SettingVariables.Sales.EnableItemChargePerQty,
                EnableFixCharge = SettingVariables.Sales.EnableItemChargeFixAmount,
                PrintPTR = SettingVariables.Product.EnablePTR,
                BodyFontName = configRecord.Item2.BodyFontName,
                BodyFontSize = configRecord.Item2.BodyFontSize,
                OtherSmallFontName = configRecord.Item2.OtherSmallFontName,
                OtherSmallFontSize = configRecord.Item2.OtherSmallFontSize,
                TitleFontName = configRecord.Item2.TitleFontName,
                TitleFontSize = configRecord.Item2.TitleFontSize,
                PrintOnPlainPaper = configRecord.Item2.PrintOnLetterHead,
                PlainPaperTopMargin = configRecord.Item2.LetterHeadTopMargin,
                PrintDoctorName = SettingVariables.Sales.ShowDoctor,
                PrintSerialNo = configRecord.Item2.PritSerial,
                PrintRefNumber = SettingVariables.Sales.PrintRefNumber,
                RefNumberCaption = SettingVariables.Sales.RefNumberCaption,
                AccountNameColor = configRecord.Item2.AccountNameColor,
                BusinessNameColor = configRecord.Item2.BusinessNameColor,
                ProductNameColor = configRecord.Item2.ProductNameColor,
                NetAmountColor = configRecord.Item2.NetAmountColor,
                ColumnWidth = configRecord.Item2.ColumnWidth,
                PrintPageNumber = configRecord.Item2.PrintPageNumber,
                PritQRCode = configRecord.Item2.PritQRCode,
                QRCode = configRecord.Item2.QRCode,
                LeftMargin = configRecord.Item3.LeftMargin,
                TopMargin = configRecord.Item3.TopMargin,
            };
            return config;
        }
        #endregion

        /// <summary>
        /// Toggles each row on its own instead of setting all rows the same way: with 2 of 5 rows
        /// checked, a click leaves the other 3 checked, not all 5.
        /// </summary>
        private void tsbSelectUnselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < voucherListListviewControl.OLVListControl.Items.Count; i++)
            {
                voucherListListviewControl.OLVListControl.Items[i].Checked = !voucherListListviewControl.OLVListControl.Items[i].Checked;
            }
        }

        /// <summary>
        /// Runs the same path as the base form's print action, including the base Print call.
        /// </summary>
        private void tsbPrintSelected_Click(object sender, EventArgs e)
        {
            Print();
        }
    }
}
