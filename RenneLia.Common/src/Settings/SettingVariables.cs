/*
 * Keeps one shared instance of each settings type in static properties, so every caller reads and
 * changes the same objects. All of them are built by the static constructor before any member is
 * first used, so none starts null. The setters are public, so code can swap in a whole object, and
 * every later reader then sees the replacement.
 */
namespace RenneLia.Common.Settings
{
    public class SettingVariables
    {
        #region Constructors

        /// <summary>
        /// A static constructor runs once, before the first access to any static member, which
        /// guarantees fresh default instances everywhere.
        /// </summary>
        static SettingVariables()
        {
            Business = new BusinessSettings();
            Excise = new ExciseSettings();
            Product = new ProductSettings();
            Account = new AccountSettings();
            Purchase = new PurchaseVoucherSettings();
            Sales = new SalesVoucherSettings();
            Payment = new PaymentVoucherSettings();
            Receipt = new ReceiptVoucherSettings();
            Contra = new ContraVoucherSettings();
            Journal = new JournalVoucherSettings();
            PurchaseReturn = new PurchaseReturnVoucherSettings();
            SalesReturn = new SalesReturnVoucherSettings();
            // Building SystemSettings here resolves its application-data root path at that moment.
            SystemSettings = new SystemSettings();
            AlertSetting = new AlertSettings();
            SalesManConfig = new SalesManSettings();
        }

        #endregion

        #region Properties

        public static BusinessSettings Business { get; set; }

        public static ExciseSettings Excise { get; set; }

        public static ProductSettings Product { get; set; }

        public static AccountSettings Account { get; set; }

        public static PurchaseVoucherSettings Purchase { get; set; }

        public static PurchaseReturnVoucherSettings PurchaseReturn { get; set; }

        public static SalesVoucherSettings Sales { get; set; }

        public static SalesReturnVoucherSettings SalesReturn { get; set; }

        public static PaymentVoucherSettings Payment { get; set; }

        public static ReceiptVoucherSettings Receipt { get; set; }

        public static ContraVoucherSettings Contra { get; set; }

        public static JournalVoucherSettings Journal { get; set; }

        public static SystemSettings SystemSettings { get; set; }
        
        public static AlertSettings AlertSetting { get; set; }

        public static SalesManSettings SalesManConfig { get; set; }
        #endregion
    }
}
