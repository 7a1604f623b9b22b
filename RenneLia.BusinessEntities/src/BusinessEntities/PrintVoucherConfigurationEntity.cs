namespace RenneLia.BusinessEntities
{
    using System;

    /// <summary>
    /// Print layout of one voucher type for a business: notes, logo, fonts, colours and which
    /// columns to show.
    /// </summary>
    public class PrintVoucherConfigurationEntity
    {
        public Guid BusinessId { get; set; }
        /// <summary>
        /// Together with BusinessId, this selects the layout, so there is one record per business
        /// and voucher type.
        /// </summary>
        public short VoucherTypeId { get; set; }
        /// <summary>
        /// This flag stores the text entered by user to print note on bill header.
        /// </summary>
        public string HeaderExtraNote { get; set; }
        /// <summary>
        /// This flag stores the text entered by user to print as note on bill footer.
        /// </summary>
        public string FooterNote { get; set; }
        /// <summary>
        /// This flag indicates the maximum number rows to print one page of voucher.
        /// </summary>
        public short BodyLines { get; set; }
        /// <summary>
        /// This flag indicates to print the current date in the format dd-MM-yyyy on invoice.
        /// </summary>
        public bool ShowPrintDate { get; set; }
        /// <summary>
        /// This flag indicates the name of report file used to print vouchers.
        /// </summary>
        public string ReportFileName { get; set; }

        /// <summary>
        /// Specifies Whether Print Logo in Sales registered or not.
        /// </summary>
        public bool PrintLogo { get; set; }
        /// <summary>
        /// Gets or sets Logo File Content
        /// </summary>
        public byte[] LogoFileContent { get; set; }
        /// <summary>
        /// Logo size in pixels. Null leaves the size to the report.
        /// </summary>
        public int? LogoWidth { get; set; }
        /// <summary>
        /// Logo height in pixels. Null leaves the height to the report.
        /// </summary>
        public int? LogoHeight { get; set; }
        /// <summary>
        /// 1: Left , 2:Right, 3:Center
        /// </summary>
        public short HeaderAlignment { get; set; }
        /// <summary>
        /// Specifies whether to print assesvalue column or not.
        /// </summary>
        public bool PrintAssessValue { get; set; }
        /// <summary>
        /// Specifies whether to print HSNCode column or not.
        /// </summary>
        public bool PrintHSNCode { get; set; }
        /// <summary>
        /// Specifies whether to print MRP column or not.
        /// </summary>
        public bool PrintMRP { get; set; }
        /// <summary>
        /// Specifies whether to print deal column or not.
        /// </summary>
        public bool PrintDeal { get; set; }
        /// <summary>
        /// Specifies whether to print BatchNumber column or not.
        /// </summary>
        public bool PrintBatchNumber { get; set; }
        /// <summary>
        /// Specifies whether to print expdate column or not.
        /// </summary>
        public bool PrintExpDate { get; set; }
        /// <summary>
        /// Specifies whether to tax percentage with tax name or not.
        /// </summary>
        public bool PrintTaxPercentage { get; set; }
        /// <summary>
        /// Specifies whether to print charges column or not.
        /// </summary>
        public bool PrintChargesTotal { get; set; }
        /// <summary>
        /// Specifies Header Slogan Text
        /// </summary>
        public string HeaderSloganText { get; set; }
        /// <summary>
        /// Specifies whether Print Order Number Column or not on voucher.
        /// </summary>
        public bool PrintOrderNumber { get; set; }
        /// <summary>
        /// Specifies whether print MaterialConterNumber column with Buyer Name.
        /// </summary>
        public bool PrintMSWithPartyName { get; set; }
        /// <summary>
        /// Specifies Title Font Size
        /// </summary>
        public short TitleFontSize { get; set; }
        /// <summary>
        /// Specifies Body Font Size
        /// </summary>
        public short BodyFontSize { get; set; }
        /// <summary>
        /// Specifies Other Small Font Size
        /// </summary>
        public short OtherSmallFontSize { get; set; }
        /// <summary>
        /// Specifies Title Font Name
        /// </summary>
        public string TitleFontName { get; set; }
        /// <summary>
        /// Specifies Body Font Name
        /// </summary>
        public string BodyFontName { get; set; }
        /// <summary>
        /// Specifies Other Small Font Name
        /// </summary>
        public string OtherSmallFontName { get; set; }
        /// <summary>
        /// Specifies whether print voucher on letter head or not
        /// </summary>
        public bool PrintOnLetterHead { get; set; }
        /// <summary>
        /// Specifies Letter Head Top Margin
        /// </summary>
        public int LetterHeadTopMargin { get; set; }
        /// <summary>
        /// Specifies whether print serial number or not.
        /// </summary>
        public bool PritSerial { get; set; }
        /// <summary>
        /// Specifies company name color
        /// </summary>
        public string CompanyNameColor { get; set; }
        /// <summary>
        /// Specifies business name color
        /// </summary>
        public string BusinessNameColor { get; set; }
        /// <summary>
        /// Specifies account name color
        /// </summary>
        public string AccountNameColor { get; set; }
        /// <summary>
        /// Specifies product name color
        /// </summary>
        public string ProductNameColor { get; set; }
        /// <summary>
        /// Specifies net amount color
        /// </summary>
        public string NetAmountColor { get; set; }
        /// <summary>
        /// Specifies whether print PTR column or not.
        /// </summary>
        public bool PrintPTR { get; set; }
        /// <summary>
        ///  Print QR Code on Bill or not.
        /// </summary>
        public bool PritQRCode { get; set; }
        /// <summary>
        /// QR Code Content
        /// </summary>
        public byte[] QRCode { get; set; }
        /// <summary>
        ///  Print Page Number on Bill or not.
        /// </summary>
        public bool PrintPageNumber { get; set; }

        /// <summary>
        /// Gets or sets ColumnWidth
        /// </summary>
        public string ColumnWidth { get; set; }

        /// <summary>
        /// Nullable page size code. Null means no page size was stored.
        /// </summary>
        public short? PageSize { get; set; }
    }
}
