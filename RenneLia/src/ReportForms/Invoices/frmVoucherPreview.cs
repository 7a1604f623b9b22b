using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.DialogControls;
using RenneLia.Reports.Core.Invoices.VoucherPrint;
using RenneLia.Vouchers.AccountEntities;

namespace RenneLia.ReportForms.Invoices
{
    /// <summary>
    /// Preview and print of one account voucher (receipt, payment, journal, contra, notes): the
    /// voucher read through VoucherOperationsBAL, one line per account with its debit or credit.
    /// </summary>
    public class frmVoucherPreview : BaseInvoiceForm
    {
        private readonly ReportViewer reportViewer1;

        public frmVoucherPreview()
        {
            Text = "Voucher Print";
            WindowState = FormWindowState.Maximized;
            reportViewer1 = new ReportViewer { Dock = DockStyle.Fill };
            pnlMain.Controls.Add(reportViewer1);
            FormClosed += (s, e) => WindowManager.WindowClosed(WindowManager.WindowInstances.VoucherInvoicePreview);
        }

        /// <summary>
        /// Shows the voucher; without preview it goes straight to the print dialog. An id that is
        /// not found leaves the viewer unchanged.
        /// </summary>
        public void PrintVoucher(Guid voucherId, bool preview)
        {
            Id = new IdValue { Id = voucherId };
            List<VoucherPrintLineItemsEntity> lines;
            VoucherPrintEntity voucher = PrepareVoucher(voucherId, out lines);
            if (voucher == null)
                return;
            reportViewer1.LocalReport.DataSources.Clear();
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("VoucherPrintDataSet", new List<VoucherPrintEntity> { voucher }));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("VoucherPrintLineItemsDataSet", lines));
            reportViewer1.LocalReport.ReportPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Invoices"), "VoucherPrint.rdlc");
            reportViewer1.RefreshReport();
            if (!preview)
            {
                reportViewer1.PrintDialog();
            }
        }

        /// <summary>
        /// A line is a debit when its DrCr text is "Debit" or "Dr" (any case), as the voucher
        /// save reads it.
        /// </summary>
        private static bool IsDebit(string drCr)
        {
            return !string.IsNullOrEmpty(drCr) && (drCr.Equals("Debit", StringComparison.OrdinalIgnoreCase) || drCr.Equals("Dr", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The voucher header and its lines, debit lines first; null when not found. The totals
        /// are the sums of the lines.
        /// </summary>
        internal VoucherPrintEntity PrepareVoucher(Guid voucherId, out List<VoucherPrintLineItemsEntity> lines)
        {
            lines = new List<VoucherPrintLineItemsEntity>();
            VoucherCustomEntity voucher = new VoucherOperationsBAL(Enums.EstimateTypeEnum.Bill, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetVoucher(voucherId);
            if (voucher == null)
                return null;
            string dateFormat = SettingVariables.Business.DateFormat ?? "dd/MM/yyyy";
            int serial = 0;
            foreach (var line in (voucher.VoucherLineItems ?? new List<VoucherLineItemCustomEntity>()).OrderByDescending(o => IsDebit(o.DrCr)))
            {
                bool isDebit = IsDebit(line.DrCr);
                serial++;
                lines.Add(new VoucherPrintLineItemsEntity
                {
                    SrNo = serial,
                    AccountName = line.Account != null ? line.Account.AccountName : string.Empty,
                    DebitAmount = isDebit ? line.Amount : 0,
                    CreditAmount = isDebit ? 0 : line.Amount,
                    ChequeNumber = line.ChequeNo,
                    ChequeDate = line.ChequeDate,
                    strChequeDate = line.ChequeDate.HasValue ? line.ChequeDate.Value.ToString(dateFormat) : string.Empty,
                    BankName = line.BankName,
                    Narration = line.Narration
                });
            }
            var business = SettingVariables.Business.BusinessDetail ?? new BusinessDetail();
            return new VoucherPrintEntity
            {
                BusinessName = business.BusinessName,
                BusinessAddress1 = business.Address1,
                BusinessAddress2 = business.Address2,
                BusinessCity = business.City,
                BusinessState = business.State,
                BusinessPhone = business.Phone1,
                BusinessEmail = business.Email,
                VoucherTypeName = voucher.VoucherType != null ? voucher.VoucherType.VoucherTypeName : string.Empty,
                VoucherDate = voucher.Dated,
                VoucherRefrenceNumber = string.IsNullOrEmpty(voucher.ManualNumber) ? voucher.VoucherNumber : voucher.ManualNumber,
                TotalDebit = lines.Sum(s => s.DebitAmount),
                TotalCredit = lines.Sum(s => s.CreditAmount),
                Narration = voucher.Narration
            };
        }
    }
}
