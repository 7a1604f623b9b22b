/*
 * Holds the settings that control how an invoice is printed: which columns and sections appear,
 * fonts, colours, margins, paper size and the party caption. The constructor presets a few values:
 * centred header, half-page A4, HSN code, unit and discount columns on, "0.00" amounts, sales type
 * and a 50 plain-paper top margin. Every other flag starts false, numbers start at zero, and
 * strings and the QR image start null. Two members are derived instead of stored: AccontCaption
 * from InvoiceType and PrintDoctorName, and BodyLines from PageSize.
 */
using RenneLia.Enums;

namespace RenneLia.Reports.Core
{
  public class InvoicePrintConfigEntity
  {
    /// <summary>
    /// Flags not set here keep the bool default of false, so the tax, batch, expiry, MRP and
    /// similar columns start hidden.
    /// </summary>
    public InvoicePrintConfigEntity()
    {
      this.HeaderAlignment = AlignmentEnum.Center;
      this.PageSize = PaperSizeEnum.HalfPageA4;
      this.PrintProductHSNCode = true;
      this.PrintUnit = true;
      this.PrintDiscColumn = true;
      this.AmountFormat = "0.00";
      this.InvoiceType = InvoiceTypeEnum.Sales;

      // Plain-paper printing is off by default, but the top margin is preset, so turning the flag
      // on alone already gives a margin of 50.
      PrintOnPlainPaper = false;
      PlainPaperTopMargin = 50;
    }

    public AlignmentEnum HeaderAlignment { get; set; }
    public PaperSizeEnum PageSize { get; set; }
    public InvoiceTypeEnum InvoiceType { get; set; }
    public int InvoiceWidth { get; set; }
    public int InvoiceHeight { get; set; }

    public bool PrintProductAdditionalDescription { get; set; }
    public bool PrintProductHSNCode { get; set; }
    public bool PrintBatchNumber { get; set; }
    public bool PrintExpDate { get; set; }
    public bool PrintDeal { get; set; }
    public bool PrintMRP { get; set; }
    public bool PrintUnit { get; set; }
    public bool PrintTaxColumn { get; set; }
    public bool PrintDiscColumn { get; set; }
    public bool PrintTaxAssessColumn { get; set; }
    public bool PrintTaxSummary { get; set; }
    public string BatchCaption { get; set; }
    public bool PrintPTR { get; set; }
    public bool PrintDateTime { get; set; }
    public bool PrintSerialNo { get; set; }
    public bool PrintCounterName { get; set; }
    public bool PrintOtherDetails { get; set; }
    public bool PrintOrderAndChallan { get; set; }
    public string ApprovedByName { get; set; }
    public string ApprovedByDesignation { get; set; }
    public string AuthorizedByName { get; set; }
    public string AuthorizedByDesignation { get; set; }
    public string PreAuthorizedByName { get; set; }
    public bool IsTaxTypeGST { get; set; }
    public bool PrintAccountBalance { get; set; }
    public bool ShowUnitConversation { get; set; }
    public bool EnableEWaybill { get; set; }
    public bool EnableChargePerQty { get; set; }
    public bool EnableFixCharge { get; set; }
    public bool PrintChargesTotal { get; set; }
    /// <summary>
    /// Standard .NET numeric format string; the default "0.00" turns 12.5 into "12.50".
    /// </summary>
    public string AmountFormat { get; set; }
    public bool PrintMSWithPartyName { get; set; }
    public bool PrintDoctorName { get; set; }

    public bool PrintRefNumber { get; set; }
    public string RefNumberCaption { get; set; }
    public bool DonotPrintBusinessDetails { get; set; }

    public short TitleFontSize { get; set; }
    public short BodyFontSize { get; set; }
    public short OtherSmallFontSize { get; set; }
    public string TitleFontName { get; set; }
    public string BodyFontName { get; set; }
    public string OtherSmallFontName { get; set; }
    public bool PrintOnPlainPaper { get; set; }
    public int PlainPaperTopMargin { get; set; }

    public string BusinessNameColor { get; set; }
    public string AccountNameColor { set; get; }
    public string ProductNameColor { get; set; }
    public string NetAmountColor { get; set; }
    public bool PritQRCode { get; set; }
    /// <summary>
    /// Null until assigned; PritQRCode is a separate flag and is not derived from whether these
    /// bytes exist.
    /// </summary>
    public byte[] QRCode { get; set; }

    public bool PrintPageNumber { get; set; }

    public string  ColumnWidth { get; set; }
    public int LeftMargin { get; set; }
    public int TopMargin { get; set; }

    /// <summary>
    /// Label for the party block, chosen from InvoiceType: Purchase gives "Supplier", Sales with
    /// PrintDoctorName gives "Buyer/Patient", and ThermalPrinter falls to the default and stays
    /// "Buyer".
    /// </summary>
    internal string AccontCaption
    {
      get
      {
        string strCaption = "Buyer";
        switch (this.InvoiceType)
        {
          case InvoiceTypeEnum.Sales:
          case InvoiceTypeEnum.SalesReturn:
          case InvoiceTypeEnum.DeliveryChallan:
            strCaption = this.PrintDoctorName ? "Buyer/Patient" : "Buyer";
            break;
          case InvoiceTypeEnum.Purchase:
          case InvoiceTypeEnum.PurchaseReturn:
            strCaption = "Supplier";
            break;
          default:
            break;
        }
        return strCaption;
      }
    }

    /// <summary>
    /// Backing field for BodyLines.
    /// </summary>
    int numberOfLines;
    public int BodyLines
    {
      // The getter recomputes the count from PageSize on every read: HalfPageA4 gives 38,
      // Thermal58mm 10, Thermal80mm 25, and any other size 45.
      get
      {
        switch (this.PageSize)
        {
          case Enums.PaperSizeEnum.HalfPageA4:
            this.numberOfLines = 38;
            break;

          case Enums.PaperSizeEnum.Thermal58mm:
            this.numberOfLines = 10;
            break;

          case Enums.PaperSizeEnum.Thermal80mm:
            this.numberOfLines = 25;
            break;

          default:
            this.numberOfLines = 45;
            break;
        }
        return this.numberOfLines;
      }
      set
      {  numberOfLines = value; }
    }


    /// <summary>
    /// Nested enums are referenced from outside as InvoicePrintConfigEntity.AlignmentEnum and so
    /// on; members start at 1, so a default value of 0 matches none of them.
    /// </summary>
    public enum AlignmentEnum
    {
      Left = 1,
      Center = 2,
      Right = 3
    }

    /// <summary>
    /// ThermalPrinter has no case in AccontCaption, so it gets "Buyer".
    /// </summary>
    public enum InvoiceTypeEnum
    {
      Sales = 1,
      SalesReturn = 2,
      Purchase = 3,
      PurchaseReturn = 4,
      DeliveryChallan=5,
      ThermalPrinter = 6
    }

    /// <summary>
    /// The font name properties are plain strings, so nothing in this class ties them to this enum.
    /// </summary>
    public enum FontNameEnum
    {
      Arial_Narrow = 1,
      Calibri = 2
    }
  }
}
