/*
 * Print layout for one business and voucher type: header and footer text, logo and QR image bytes,
 * font names and sizes, colour strings, a column width string and many flags for what to print.
 * Its only navigation is VoucherType. BusinessId is a plain Guid here, unlike the other settings
 * classes, which also reference BusinessConfiguration.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class PrintVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public short VoucherTypeId { get; set; }
        public string HeaderExtraNote { get; set; }
        public string FooterNote { get; set; }
        public short BodyLines { get; set; }
        public bool ShowPrintDate { get; set; }
        public string ReportFileName { get; set; }
        public bool PrintLogo { get; set; }
        /// <summary>
        /// LogoFileContent and QRCode hold raw image bytes that load with the row, so reading many
        /// rows brings every image along.
        /// </summary>
        public byte[] LogoFileContent { get; set; }
        /// <summary>
        /// The logo size and the three font sizes are nullable; null means no value is stored, so
        /// readers need their own fallback.
        /// </summary>
        public Nullable<int> LogoWidth { get; set; }
        public Nullable<int> LogoHeight { get; set; }
        public short HeaderAlignment { get; set; }
        public bool PrintAssessValue { get; set; }
        public bool PrintHSNCode { get; set; }
        public bool PrintMRP { get; set; }
        public bool PrintDeal { get; set; }
        public bool PrintBatchNumber { get; set; }
        public bool PrintExpDate { get; set; }
        public string HeaderSloganText { get; set; }
        public bool PrintTaxPercentage { get; set; }
        public bool PrintOrderNumber { get; set; }
        public Nullable<short> TitleFontSize { get; set; }
        public Nullable<short> BodyFontSize { get; set; }
        public Nullable<short> OtherSmallFontSize { get; set; }
        public string TitleFontName { get; set; }
        public string BodyFontName { get; set; }
        public string OtherSmallFontName { get; set; }
        public bool PrintChargesTotal { get; set; }
        public short PrintTaxBreakUpMethod { get; set; }
        public bool PrintMSWithPartyName { get; set; }
        /// <summary>
        /// PrintOnLetterHead is a nullable bool with three states. Test it with == true or
        /// GetValueOrDefault rather than as a plain bool.
        /// </summary>
        public Nullable<bool> PrintOnLetterHead { get; set; }
        public Nullable<int> LetterHeadTopMargin { get; set; }
        /// <summary>
        /// Colour values are stored as strings, and this class enforces no format on them.
        /// </summary>
        public string CompanyNameColor { get; set; }
        public string BusinessNameColor { get; set; }
        public string AccountNameColor { get; set; }
        public string ProductNameColor { get; set; }
        public string NetAmountColor { get; set; }
        public bool PrintPTR { get; set; }
        public bool PritQRCode { get; set; }
        public byte[] QRCode { get; set; }
        public bool PritSerial { get; set; }
        public bool PrintPageNumber { get; set; }
        /// <summary>
        /// ColumnWidth is a single string, so any per-column structure inside it is not checked
        /// here.
        /// </summary>
        public string ColumnWidth { get; set; }
        public Nullable<short> PageSize { get; set; }
    
        public virtual VoucherType VoucherType { get; set; }
    }
}
