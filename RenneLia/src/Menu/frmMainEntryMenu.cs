/*
 * Builds the main entry menu window and loads the settings groups the rest of the program reads.
 * The static loaders read the working business, product, voucher, salesman and alert settings
 * through the business layer. Each one replaces a SettingVariables group with a freshly built
 * object, which falls back to defaults when nothing is saved. On load the form reads the entry
 * menu and sub menu files and keeps only the sub menu rows this business may see, which depends on
 * those settings already being loaded. It lists the entry menus on the left and builds a tree of
 * the selected menu's rows on the right; a leaf row hands its stored WindowManager.WindowInstances
 * value to WindowManager, while a group row only expands or collapses. After the menu loads, a
 * licence check may open the registration window, and when that window closes unregistered, the
 * buying site opens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenneLia.BAL.BusinessBAL;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.Classes;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.ConfigEntities;
using RenneLia.Enums;
using RenneLia.Forms.ConfigurationForms;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.UI;
using Resources = RenneLia.Common.Resources.GistResource;

namespace RenneLia.Menu
{
    /// <summary>
    /// The main entry menu (F2 "Main" on the home screen). The entry menus and their sub menus
    /// come from the menu files MenuXMLWriter writes (the EntryMenus/SubMenus tables); a sub menu
    /// row carries the WindowManager.WindowInstances value of the screen it opens. The static
    /// members load the business and voucher settings every screen reads from SettingVariables.
    /// </summary>
    public partial class frmMainEntryMenu : BaseWindow
    {
        #region Members

        /// <summary>
        /// Site the buying window shows when the licence window closed without a registration.
        /// </summary>
        private const string BuyingSiteUrl = "http://www.product-home.example/";

        /// <summary>
        /// Holds every entry menu read from the entry menu file, enabled or not; only the list box
        /// filling in LoadMenu decides which are shown.
        /// </summary>
        private List<EntryMenuEntity> entryMenus = new List<EntryMenuEntity>();
        /// <summary>
        /// Holds only the sub menu rows that passed the IsActive and IsShownForBusiness filter in
        /// LoadMenu. Each selection in the list builds its tree from this list, so the filter is
        /// not repeated per selection.
        /// </summary>
        private List<SubMenuEntity> subMenus = new List<SubMenuEntity>();

        #endregion

        #region Constructor

        public frmMainEntryMenu()
        {
            InitializeComponent();
            Text = "Main Menu";
            DonotConfirmForClose = true;
        }

        #endregion

        #region Static configuration loading

        /// <summary>
        /// Set by frmRegisterSoftware when it closes: true when no licence was registered, so the
        /// buying window opens next.
        /// </summary>
        public static bool OpenBuyingWindow { get; set; }

        /// <summary>
        /// Loads every settings group of the working business and year.
        /// </summary>
        public static void LoadAllConfigurations()
        {
            // All three read GlobalVariables.BusinessId and YearId (and UserId), so call this only
            // after those point at the business and year being opened.
            LoadBusinessConfigurations();
            LoadAccountsInventoryConfigurations();
            VoucherEntityLoadCache();
        }

        /// <summary>
        /// Loads the business (company) settings: the given business, else the working one, else
        /// the one selected in the database.
        /// </summary>
        public static void LoadBusinessConfigurations(Guid businessId = default(Guid))
        {
            // An explicit id wins; Guid.Empty, the default, falls through to the working business.
            if (businessId == Guid.Empty)
            {
                businessId = GlobalVariables.BusinessId;
            }
            // Still empty means no business is open yet, so the company marked selected in the
            // database is used. Example: at start-up with GlobalVariables.BusinessId empty, Item1
            // of the selected company row becomes the id.
            if (businessId == Guid.Empty)
            {
                Tuple<Guid, string, short, DateTime> selected = new CompanySqlHelperBAL().GetSelectedCompanies();
                if (selected == null)
                {
                    // With no selected company the method returns and every SettingVariables group
                    // stays as it was.
                    return;
                }
                businessId = selected.Item1;
            }

            BusinessConfigurationEntity business = new BusinessOperationsBAL().GetBusiness(businessId);
            // An id with no business row also returns without touching the current settings, so
            // screens keep the previous business's values.
            if (business == null)
            {
                return;
            }

            // The new object is assigned only at the very end, so none of the early returns above
            // leaves a half-filled group in SettingVariables.
            var settings = new BusinessSettings();
            settings.BusinessId = business.BusinessId;
            // A null ManageInventory reads as false, which makes IsShownForBusiness treat the
            // business as accounts-only.
            settings.ManitainInventory = business.ManageInventory.GetValueOrDefault();
            settings.BarcodeAllowed = business.AllowBarcode;
            settings.MultipleGodownAllowed = business.MultipleGodown;
            settings.RackInventoryAllowed = business.Rack;
            settings.ExciseAllowed = business.AllowExciseEntry;
            settings.IsPOS = business.IsPOS;
            settings.ShowMRP = business.ShowMRP;
            settings.MultipleDiscountAllowed = business.MultipleDiscount;
            settings.UnitConversions = business.UnitConversion;
            settings.SalesMan = business.SalesMan;
            settings.EnableCostCenter = business.EnableCostCenter;
            settings.EnableEstimate = business.EnableEstimate;
            settings.AmountDecimalPlaces = business.AmountDecimalPlaces;
            settings.QuantityDecimalPlaces = business.QuantityDecimalPlaces;
            settings.DateFormat = business.DateFormat;
            settings.AmountFormat = business.AmountFormat;
            // The stored number is cast straight to BusinessTaxTypeEnum; as with any C# enum cast,
            // a number with no named member is kept as it is.
            settings.BusinessTaxType = (BusinessTaxTypeEnum)business.BusinessTaxType;
            settings.EnableServiceModule = business.EnableServiceModule;
            settings.ApplyCompositionGST = business.ApplyCompositionGST;
            settings.EnableScheme = business.EnableScheme;
            settings.ShowOrder = business.ShowOrder;
            settings.IsCessInAmount = business.IsCessInAmount;
            settings.StateCode = business.StrStateCode;
            // A missing StateId becomes the default of its type rather than null.
            settings.StateId = business.StateId.GetValueOrDefault();
            settings.CountryId = business.CountryId;
            settings.CustomAmountFormat = business.CustomAmountFormat;
            settings.StrictDuplicateVoucherValidation = business.StrictDuplicateVoucherValidation;
            settings.AutoSave = business.AutoSave;

            settings.BusinessDetail.BusinessId = business.BusinessId;
            settings.BusinessDetail.BusinessName = business.BusinessName;
            settings.BusinessDetail.Address1 = business.Address1;
            settings.BusinessDetail.Address2 = business.Address2;
            settings.BusinessDetail.City = business.City;
            settings.BusinessDetail.State = business.StrStateName;
            settings.BusinessDetail.CountryName = business.StrCountryName;
            settings.BusinessDetail.Phone1 = business.Phone1;
            settings.BusinessDetail.Phone2 = business.Phone2;
            settings.BusinessDetail.Email = business.EmailId;

            settings.BusinessOptions.BankName = business.BankName;
            settings.BusinessOptions.BankAccountNumber = business.BankAccountNumber;
            settings.BusinessOptions.BankIFSCode = business.BankIFSCode;
            settings.BusinessOptions.BankBranchName = business.BankBranchName;
            settings.BusinessOptions.AuthorizedBy = business.AuthorizedBy;
            settings.BusinessOptions.PreAuthorizedBy = business.PreAuthorizedBy;
            settings.BusinessOptions.ApprovedBy = business.ApprovedBy;
            settings.BusinessOptions.AuthorizedByDesignation = business.AuthorizedByDesignation;
            settings.BusinessOptions.ApprovedByDesignation = business.ApprovedByDesignation;

            // Without a BusinessTax row the four registration numbers keep whatever
            // BusinessSettings gives them by default. The GST account fields below are copied
            // either way, since they come from the business row itself.
            if (business.BusinessTax != null)
            {
                settings.BusinessTax.TINNo = business.BusinessTax.TINNo;
                settings.BusinessTax.PANNo = business.BusinessTax.PANNo;
                settings.BusinessTax.CSTNo = business.BusinessTax.CSTNo;
                settings.BusinessTax.LSTNo = business.BusinessTax.LSTNo;
            }
            settings.BusinessTax.SeperateGSTAccounts = business.SeperateGSTAccounts;
            settings.BusinessTax.IGSTAccountId = business.IGSTAccountId;
            settings.BusinessTax.CGSTAccountId = business.CGSTAccountId;
            settings.BusinessTax.SGSTAccountId = business.SGSTAccountId;
            settings.BusinessTax.AutoRCMJournalPosting = business.AutoRCMJournalPosting;
            settings.BusinessTax.OutputIGSTAccountId = business.OutputIGSTAccountId;
            settings.BusinessTax.OutputCGSTAccountId = business.OutputCGSTAccountId;
            settings.BusinessTax.OutputSGSTAccountId = business.OutputSGSTAccountId;
            settings.BusinessTax.InputIGSTAccountId = business.InputIGSTAccountId;
            settings.BusinessTax.InputCGSTAccountId = business.InputCGSTAccountId;
            settings.BusinessTax.InputSGSTAccountId = business.InputSGSTAccountId;
            settings.BusinessTax.EnableEWayBill = business.EnableEWayBill;
            settings.BusinessTax.EnableEWayBillIntraState = business.EnableEWayBillIntraState;
            settings.BusinessTax.EWayBillLimit = business.EWayBillLimit;

            // The group is replaced whole, so a screen reading it meanwhile sees the old or the
            // new business, never a mix.
            SettingVariables.Business = settings;
            // Excise is its own group but comes from the same AllowExciseEntry flag as
            // ExciseAllowed above, so the two agree after every load.
            SettingVariables.Excise = new ExciseSettings { IsExciseEnabled = business.AllowExciseEntry };
            // Only this GlobalVariables value changes here; GlobalVariables.BusinessId is not set,
            // so when an explicit id is passed, the other loaders still read the working business.
            GlobalVariables.BusinessCreatedOn = business.CreatedOn;
        }

        /// <summary>
        /// Loads the product and voucher (sales, purchase and returns), salesman and alert
        /// settings of the working business.
        /// </summary>
        public static void LoadAccountsInventoryConfigurations()
        {
            // One business-layer object, scoped to the working user, business and year, serves all
            // five reads below.
            var configOperations = new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            ProductConfigurationEntity product = configOperations.GetProductConfigurations();
            var productSettings = new ProductSettings();
            // When no product configuration is saved the group is still replaced, with defaults,
            // so values from a previously opened business never carry over; the voucher groups
            // below follow the same rule.
            if (product != null)
            {
                productSettings.IsBatchAllowed = product.BatchAllowed;
                productSettings.BatchCaption = product.BatchCaption;
                productSettings.IsDealAllowed = product.AllowDeal;
                productSettings.IsExpiryDateAllowed = product.ExpiryDateAllowed;
                productSettings.IsSizeAllowed = product.SizeAllowed;
                productSettings.IsColorAllowed = product.ColorAllowed;
                productSettings.WarnOnExpiredProduct = product.WarnOnExpireSalesPurchase;
                productSettings.SearchByProductCode = product.SearchByProductCode;
                productSettings.ShowMfd = product.ShowMfd;
                productSettings.ShowWarrantyDate = product.ShowWarranty;
                productSettings.AllowNegativeStock = product.AllowNegativeStock;
                productSettings.MultipleSalesRate = product.MultipleSalesRate.GetValueOrDefault();
                productSettings.ShowAllowPurSales = product.ShowAllowPurSales.GetValueOrDefault();
                productSettings.ShowReOrderLevel = product.ShowReOrderLevel.GetValueOrDefault();
                productSettings.ShowMinimumQuantity = product.ShowMinimumQuantity.GetValueOrDefault();
                productSettings.ShowUnitConversation = product.ShowUnitConversation.GetValueOrDefault();
                productSettings.AllowMultipleAlias = product.AllowMultipleAlias.GetValueOrDefault();
                productSettings.BuyerWiseProductDiscount = product.BuyerWiseProductDiscount;
                productSettings.ProductRateSelectionMethod = product.ProductRateSelectionMethod;
                productSettings.EnablePTR = product.EnablePTR;
                productSettings.EnableSerialNumber = product.EnableSerialNumber;
            }
            SettingVariables.Product = productSettings;

            SalesVoucherConfigurationEntity sales = configOperations.GetSalesConfiguration();
            var salesSettings = new SalesVoucherSettings();
            // Unset nullable flags read as false and unset nullable account ids read as their
            // type's default.
            if (sales != null)
            {
                salesSettings.CantChangeSalesPrice = sales.CantChangeSalePrice.GetValueOrDefault();
                salesSettings.CounterWiseSalesAllowed = sales.CounterWiseSales.GetValueOrDefault();
                salesSettings.EnableSalesAccountSelection = sales.EnableSalesAccountSelection;
                salesSettings.EnableBrokerSelection = sales.EnableBrokerSelection;
                salesSettings.ShowTaxColumn = sales.ShowTaxColumn;
                salesSettings.ShowTax2Column = sales.ShowTax2Column.GetValueOrDefault();
                salesSettings.ShowTax3Column = sales.ShowTax3Column.GetValueOrDefault();
                salesSettings.ShowDiscountColumn = sales.ShowDiscountColumn;
                salesSettings.EnableDiscount2AsAmount = sales.EnableDiscount2AsAmount;
                salesSettings.ShowDoctor = sales.ShowDoctor;
                salesSettings.ShowAdditionalProductDescription = sales.AdditionalDescriptionForProduct.GetValueOrDefault();
                salesSettings.DefaultSalesAccountId = sales.DefaultSalesAccountId;
                salesSettings.DefaultDiscountAccountId = sales.DefaultDiscountAccountId;
                salesSettings.DefaultRoundOffAccountId = sales.DefaultRoundOffAccountId;
                salesSettings.DefaultTax2AccountId = sales.DefaultTax2AccountId.GetValueOrDefault();
                salesSettings.DefaultTax3AccountId = sales.DefaultTax3AccountId.GetValueOrDefault();
                salesSettings.InvoiceRdlcName = sales.InvoiceRdlcName;
                salesSettings.BackCalculation = sales.BackCalculation.GetValueOrDefault();
                salesSettings.ShowAddress = sales.ShowAddress.GetValueOrDefault();
                salesSettings.SkipDateInput = sales.SkipDateInput.GetValueOrDefault();
                salesSettings.WeeklyOffDay1 = sales.WeeklyOffDay1;
                salesSettings.WeeklyOffDay2 = sales.WeeklyOffDay2;
                salesSettings.AutoRoundOff = sales.AutoRoundOff;
                salesSettings.AllowTaxRoundOff = sales.AllowTaxRoundOff;
                salesSettings.FastProductSelection = sales.FastProductSelection;
                salesSettings.PrintBalanceOnInvoice = sales.PrintBalanceOnInvoice;
                salesSettings.TaxDiscOnTotalBill = sales.TaxDiscOnTotalBill;
                salesSettings.EnableItemChargePerQty = sales.EnableItemChargePerQty;
                salesSettings.EnableItemChargeFixAmount = sales.EnableItemChargeFixAmount;
                salesSettings.ItemChargePerQtyAccountId = sales.ItemChargePerQtyAccountId.GetValueOrDefault();
                salesSettings.ItemChargeFixAmountAccountId = sales.ItemChargeFixAmountAccountId.GetValueOrDefault();
                salesSettings.RefNumberCaption = sales.RefNumberCaption;
                salesSettings.EnableRefNumber = sales.EnableRefNumber;
                salesSettings.PrintRefNumber = sales.PrintRefNumber;
            }
            SettingVariables.Sales = salesSettings;

            PurchaseVoucherConfigurationEntity purchase = configOperations.GetPurchaseConfiguration();
            var purchaseSettings = new PurchaseVoucherSettings();
            if (purchase != null)
            {
                // Purchase fields are copied straight across with no GetValueOrDefault, unlike the
                // sales fields above.
                purchaseSettings.DefaultPurchaseAccountId = purchase.DefaultPurchaseAccountId;
                purchaseSettings.DefaultDiscountAccountId = purchase.DefaultDiscountAccountId;
                purchaseSettings.DefaultRoundOffAccountId = purchase.DefaultRoundOffAccountId;
                purchaseSettings.EnablePurchaseAccountSelection = purchase.EnablePurchaseAccountSelection;
                purchaseSettings.ShowAdditionalProductDescription = purchase.AdditionalDescriptionForProduct;
                purchaseSettings.ShowTax2Column = purchase.ShowTax2Column;
                purchaseSettings.ShowTax3Column = purchase.ShowTax3Column;
                purchaseSettings.EnableBackCalculation = purchase.EnableBackCalculation;
                purchaseSettings.Tax2AccountId = purchase.Tax2AccountId;
                purchaseSettings.Tax3AccountId = purchase.Tax3AccountId;
                purchaseSettings.FastProductSelection = purchase.FastProductSelection;
                purchaseSettings.EnableItemChargePerQty = purchase.EnableItemChargePerQty;
                purchaseSettings.EnableItemChargeFixAmount = purchase.EnableItemChargeFixAmount;
                purchaseSettings.AutoRoundOff = purchase.AutoRoundOff;
                purchaseSettings.AllowTaxRoundOff = purchase.AllowTaxRoundOff;
                purchaseSettings.ShowAssessValue = purchase.ShowAssessValue;
                purchaseSettings.ItemChargePerQtyAccountId = purchase.ItemChargePerQtyAccountId;
                purchaseSettings.ItemChargeFixAmountAccountId = purchase.ItemChargeFixAmountAccountId;
                purchaseSettings.AllowSalesRateEntry = purchase.AllowSalesRateEntry;
            }
            SettingVariables.Purchase = purchaseSettings;

            PurchaseReturnVoucherConfigurationEntity purchaseReturn = configOperations.GetPurchaseReturnConfiguration();
            var purchaseReturnSettings = new PurchaseReturnVoucherSettings();
            if (purchaseReturn != null)
            {
                purchaseReturnSettings.DefaultPurReturnAccountId = purchaseReturn.DefaultPurchaseRetAccountId;
                purchaseReturnSettings.DefaultDiscountAccountId = purchaseReturn.DefaultDiscountAccountId;
                purchaseReturnSettings.DefaultRoundOffAccountId = purchaseReturn.DefaultRoundOffAccountId;
                purchaseReturnSettings.EnablePurReturnAccountSelection = purchaseReturn.EnablePurchaseRetAccountSelection;
            }
            SettingVariables.PurchaseReturn = purchaseReturnSettings;

            SalesReturnVoucherConfigurationEntity salesReturn = configOperations.GetSalesReturnConfiguration();
            var salesReturnSettings = new SalesReturnVoucherSettings();
            if (salesReturn != null)
            {
                salesReturnSettings.DefaultSalesReturnAccountId = salesReturn.DefaultSalesReturnAccountId;
                salesReturnSettings.DefaultDiscountAccountId = salesReturn.DefaultDiscountAccountId;
                salesReturnSettings.DefaultRoundOffAccountId = salesReturn.DefaultRoundOffAccountId;
                salesReturnSettings.EnableSalesReturnAccountSelection = salesReturn.EnableSalesReturnAccountSelection;
                salesReturnSettings.SkipDateInput = salesReturn.SkipDateInput.GetValueOrDefault();
            }
            SettingVariables.SalesReturn = salesReturnSettings;

            // The salesman and alert groups are refreshed here too, so LoadAllConfigurations
            // reloads them through this method.
            SetSalesManConfig();
            LoadAlertConfigurations();
        }

        /// <summary>
        /// Loads the salesman settings of the working business (sales only when none are saved).
        /// </summary>
        public static void SetSalesManConfig()
        {
            // Reads the salesman configuration with the same user, business and year scope as the
            // other loaders.
            SalesManConfigEntity salesMan = new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSalesManConfig();
            // BusinessId comes from GlobalVariables, not from the configuration row, so the group
            // is tagged with the working business.
            SettingVariables.SalesManConfig = new SalesManSettings
            {
                BusinessId = GlobalVariables.BusinessId,
                EnableForSales = salesMan.EnableForSales,
                EnableForPurchase = salesMan.EnableForPurchase,
                EnableForPaymentReceipt = salesMan.EnableForPaymentReceipt
            };
        }

        /// <summary>
        /// Which alerts are set up (e-mail, SMS) and the events that send them.
        /// </summary>
        private static void LoadAlertConfigurations()
        {
            var alertOperations = new AlertConfigOperations();
            var alertSettings = new AlertSettings();
            // A channel counts as configured when a configuration row exists for its alert type;
            // the row's contents are not checked here.
            alertSettings.EmailConfigured = alertOperations.GetAlertConfig((short)AlertTypeIdEnum.EmailAlert) != null;
            alertSettings.SMSConfigured = alertOperations.GetAlertConfig((short)AlertTypeIdEnum.SMS) != null;
            alertSettings.WhatsAppConfigured = alertOperations.GetAlertConfig((short)AlertTypeIdEnum.WhatsAppAlert) != null;
            var deliveryOptions = alertOperations.GetDeliveryOptions();
            // Without saved delivery options every event flag keeps its AlertSettings default.
            if (deliveryOptions != null)
            {
                alertSettings.DeliveryOptions.SalesInvoice = deliveryOptions.SalesInvoice;
                alertSettings.DeliveryOptions.RepaireReceive = deliveryOptions.RepaireReceive;
                alertSettings.DeliveryOptions.RepaireCompleted = deliveryOptions.RepaireCompleted;
                alertSettings.DeliveryOptions.AmountReceive = deliveryOptions.AmountReceive;
                alertSettings.DeliveryOptions.AmountDue = deliveryOptions.AmountDue;
                alertSettings.DeliveryOptions.DailySummary = deliveryOptions.DailySummary;
                alertSettings.DeliveryOptions.OwnerMobile = deliveryOptions.OwnerMobile;
                alertSettings.DeliveryOptions.Payment = deliveryOptions.Payment;
                alertSettings.DeliveryOptions.Receipt = deliveryOptions.Receipt;
            }
            SettingVariables.AlertSetting = alertSettings;
        }

        /// <summary>
        /// Drops the cached print settings of the previous business and reads the voucher types
        /// once, so the first voucher screen opens without building the data model first.
        /// </summary>
        public static void VoucherEntityLoadCache()
        {
            clsVoucherPrintConfirmation.ClearCache();
            // Only the side effect of this call is wanted; the Sales voucher type list it returns
            // is discarded.
            new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetVoucherTypes(VoucherTypeEnum.Sales);
        }

        #endregion

        #region Menu

        private void frmMainEntryMenu_Load(object sender, EventArgs e)
        {
            try
            {
                // A broken or unreadable menu file is logged and shown, and the form stays open
                // with whatever the list already holds.
                LoadMenu();
            }
            catch (Exception ex)
            {
                SyncServerLog.AddLogToServer("Main menu load: " + ex.Message, true);
                ShowMessage(tvSubMenu, Text, ex.Message, MessageBoxIcon.Error);
            }
            // This call sits outside the try, so the licence check runs even when the menu failed
            // to load.
            CheckRegistration();
        }

        /// <summary>
        /// Reads the menu files (written first when missing) and lists the entry menus.
        /// </summary>
        private void LoadMenu()
        {
            // The entry menu file has a fixed name, while the sub menu file is named after the
            // working business id, so each business keeps its own sub menu rows; both live in
            // MenuFilePath.
            string entryMenuFile = Path.Combine(SettingVariables.SystemSettings.MenuFilePath, SettingVariables.SystemSettings.EntryMenuFileName);
            string subMenuFile = Path.Combine(SettingVariables.SystemSettings.MenuFilePath, GlobalVariables.BusinessId.ToString());
            // If either file is missing, MenuXMLWriter writes the menu files before anything is
            // read.
            if (!File.Exists(entryMenuFile) || !File.Exists(subMenuFile))
            {
                new MenuXMLWriter(false).WriteMenu();
            }

            var serializer = new SerializeObject();
            // A file that deserialises to null gives an empty list, so the code below never sees
            // null.
            entryMenus = serializer.DeSerialize<List<EntryMenuEntity>>(entryMenuFile) ?? new List<EntryMenuEntity>();
            // IsShownForBusiness reads SettingVariables.Business and Product, so the settings
            // loaders must have run for this business before the form loads.
            subMenus = (serializer.DeSerialize<List<SubMenuEntity>>(subMenuFile) ?? new List<SubMenuEntity>())
                .Where(w => w.IsActive && IsShownForBusiness(w)).ToList();

            lstEntryMenu.Items.Clear();
            // An entry menu is listed only when it is enabled and at least one visible sub menu
            // row belongs to it, so no listed entry ever shows an empty tree.
            foreach (EntryMenuEntity entryMenu in entryMenus.Where(w => w.IsEnabled && subMenus.Any(s => s.EntryMenuId == w.MenuId)))
            {
                lstEntryMenu.Items.Add(new EntryMenuItem(entryMenu));
            }
            if (lstEntryMenu.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which builds the first tree.
                lstEntryMenu.SelectedIndex = 0;
            }
            else
            {
                // With no entries the tree stays empty and the user is told why.
                ShowMessage(tvSubMenu, Text, "No menu is set up for this business.", MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A row is shown for account-only businesses when DisplayInAccounts is set, for
        /// inventory businesses when DisplayInInventory is set, and only while the feature it
        /// names (a business or product setting, several separated by commas) is on.
        /// </summary>
        private static bool IsShownForBusiness(SubMenuEntity subMenu)
        {
            // Example: in an inventory business, a row with DisplayInInventory true and
            // EnableForFeature "BarcodeAllowed; IsBatchAllowed" stays only while both of those
            // settings are true.
            bool shown = SettingVariables.Business.ManitainInventory ? subMenu.DisplayInInventory : subMenu.DisplayInAccounts;
            // A hidden row, or one with no feature list, is decided by the display flag alone.
            if (!shown || string.IsNullOrWhiteSpace(subMenu.EnableForFeature))
            {
                return shown;
            }
            // The list is split on commas and semicolons, empty pieces are dropped and each name
            // is trimmed; every name must be enabled for the row to stay.
            foreach (string feature in subMenu.EnableForFeature.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!IsFeatureEnabled(feature.Trim()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A feature is the name of a yes/no business or product setting; a name that is neither
        /// does not hide the row.
        /// </summary>
        private static bool IsFeatureEnabled(string feature)
        {
            // Business settings are searched before product settings, and the first yes/no
            // property with the name decides.
            foreach (object settings in new object[] { SettingVariables.Business, SettingVariables.Product })
            {
                // Matching ignores case, so "barcodeallowed" finds BarcodeAllowed.
                PropertyInfo property = settings.GetType().GetProperty(feature, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // A property of another type, such as AmountDecimalPlaces, is passed over and the
                // search goes on to the product settings.
                if (property != null && property.PropertyType == typeof(bool))
                {
                    return (bool)property.GetValue(settings, null);
                }
            }
            // An unknown name leaves the row visible, so a misspelt feature never hides a menu.
            return true;
        }

        private void lstEntryMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selected = lstEntryMenu.SelectedItem as EntryMenuItem;
            // BeginUpdate, paired with EndUpdate below, stops the tree repainting for every node
            // added.
            tvSubMenu.BeginUpdate();
            // The tree is cleared even when nothing is selected, so it never shows another menu's
            // rows.
            tvSubMenu.Nodes.Clear();
            if (selected != null)
            {
                lblTitle.Text = selected.EntryMenu.MenuName;
                // Only rows of the selected entry menu take part, both as roots and as children.
                List<SubMenuEntity> menuRows = subMenus.Where(w => w.EntryMenuId == selected.EntryMenu.MenuId).ToList();
                var rowIds = new HashSet<int>(menuRows.Select(s => s.SubMenuId));
                // A row is a root when it has no parent or its parent is not among this menu's
                // visible rows. A child whose group was filtered out therefore still shows, at the
                // top level.
                foreach (SubMenuEntity row in menuRows.Where(w => !w.ParentMenuId.HasValue || !rowIds.Contains(w.ParentMenuId.Value)))
                {
                    tvSubMenu.Nodes.Add(CreateNode(row, menuRows));
                }
                // Every group is opened so all screens are visible at once. The first root is
                // selected so that Enter works as soon as the list hands focus over.
                tvSubMenu.ExpandAll();
                if (tvSubMenu.Nodes.Count > 0)
                {
                    tvSubMenu.SelectedNode = tvSubMenu.Nodes[0];
                }
            }
            tvSubMenu.EndUpdate();
        }

        private static TreeNode CreateNode(SubMenuEntity row, List<SubMenuEntity> menuRows)
        {
            // The row travels in Tag, and OpenMenuRow reads it back from there.
            var node = new TreeNode(row.SubMenuName) { Tag = row };
            // Children are the rows that name this row as parent; a row naming itself is skipped
            // so it does not recurse into itself.
            foreach (SubMenuEntity child in menuRows.Where(w => w.ParentMenuId == row.SubMenuId && w.SubMenuId != row.SubMenuId))
            {
                node.Nodes.Add(CreateNode(child, menuRows));
            }
            return node;
        }

        private void tvSubMenu_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The double-clicked node is opened, which need not be the selected one.
            OpenMenuRow(e.Node);
        }

        private void tvSubMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled so the tree does not also act on it.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                OpenMenuRow(tvSubMenu.SelectedNode);
            }
            else if (e.KeyCode == Keys.Left && tvSubMenu.SelectedNode != null && tvSubMenu.SelectedNode.Parent == null)
            {
                e.Handled = true;
                lstEntryMenu.Focus();
            }
        }

        private void lstEntryMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Right moves into the tree, whose first node SelectedIndexChanged has
            // already selected.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Right)
            {
                e.Handled = true;
                tvSubMenu.Focus();
            }
        }

        /// <summary>
        /// An entry menu's short key selects it from anywhere in the window.
        /// </summary>
        private void frmMainEntryMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this runs before the focused control sees the key; combinations
            // with Ctrl or Shift are ignored.
            if (e.Modifiers != Keys.None && e.Modifiers != Keys.Alt)
            {
                return;
            }
            for (int index = 0; index < lstEntryMenu.Items.Count; index++)
            {
                var item = (EntryMenuItem)lstEntryMenu.Items[index];
                // A short key matches with Alt held, or on its own when it is a function key.
                // Example: ShortKey Keys.F3 selects on F3, while ShortKey Keys.S selects only on
                // Alt+S, so plain typing never jumps between menus.
                if (item.EntryMenu.ShortKey != 0 && item.EntryMenu.ShortKey == (int)e.KeyCode
                    && (e.Modifiers == Keys.Alt || e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24))
                {
                    e.Handled = true;
                    // Selecting rebuilds the tree through SelectedIndexChanged, and focus then
                    // moves to it.
                    lstEntryMenu.SelectedIndex = index;
                    tvSubMenu.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the screen of a menu row through WindowManager; a group row opens or closes.
        /// </summary>
        private void OpenMenuRow(TreeNode node)
        {
            // A null node, such as Enter with nothing selected, or a node without a row does
            // nothing.
            var row = node == null ? null : node.Tag as SubMenuEntity;
            if (row == null)
            {
                return;
            }
            // A row without EnumValue is a group heading, so opening it only toggles it.
            if (!row.EnumValue.HasValue)
            {
                if (node.IsExpanded)
                {
                    node.Collapse();
                }
                else
                {
                    node.Expand();
                }
                return;
            }

            // Any earlier message is hidden before the screen opens.
            HideMessage();
            try
            {
                // EnumValue holds the WindowManager.WindowInstances number of the screen and is
                // cast straight to that enum.
                WindowManager.OpenWindow((WindowManager.WindowInstances)row.EnumValue.Value, true, true);
            }
            catch (UnauthorizedAccessException)
            {
                // A refused window shows the unauthorised message and is not logged.
                ShowMessage(tvSubMenu, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Other failures are logged with the row name, and the message is shown with that
                // name as its title.
                SyncServerLog.AddLogToServer("Menu " + row.SubMenuName + ": " + ex.Message, true);
                ShowMessage(tvSubMenu, row.SubMenuName, ex.Message, MessageBoxIcon.Error);
            }
        }

        private void frmMainEntryMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to WindowManager under MainEntry, the instance value of this
            // window.
            WindowManager.WindowClosed(WindowManager.WindowInstances.MainEntry);
        }

        #endregion

        #region Registration

        /// <summary>
        /// The licence check: an expired evaluation copy (or a licence that can not be read)
        /// marks the copy expired and opens the registration window with this machine's product
        /// code.
        /// </summary>
        private void CheckRegistration()
        {
            bool isEvaluation;
            try
            {
                ConfigurationEntity configuration = new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetConfigurations();
                // Without a configuration row, the current date stands in as the install date, so
                // the evaluation period counts from now.
                DateTime installedDate = configuration != null ? configuration.InstallDate : DateTime.Now;
                GlobalVariables.IsExpiredCopy = SoftwareRegistration.IsExpiredCopy(DateTime.Now, installedDate, out isEvaluation);
            }
            catch (Exception ex)
            {
                // Any failure while reading the configuration or checking the licence counts as
                // expired.
                GlobalVariables.IsExpiredCopy = true;
                SyncServerLog.AddLogToServer("Licence check failed: " + ex.Message, true);
            }

            // A valid copy ends the check here, and nothing else on this path runs.
            if (!GlobalVariables.IsExpiredCopy)
            {
                return;
            }

            string productCode;
            try
            {
                productCode = SoftwareRegistration.GetProductCode();
            }
            catch (Exception)
            {
                // A product code that cannot be read is handed over as an empty string, and the
                // window still opens.
                productCode = string.Empty;
            }
            // Reset before opening, so a value left from an earlier registration window cannot
            // open the buying site on this close.
            OpenBuyingWindow = false;
            try
            {
                // The window WindowManager returns is cast to frmRegisterSoftware so the product
                // code can be handed to it.
                var registerWindow = (frmRegisterSoftware)WindowManager.OpenWindow(WindowManager.WindowInstances.RegisterSoftware, true, true);
                registerWindow.SetProductCode(productCode);
                // The handler waits for the close, by which time frmRegisterSoftware has set
                // OpenBuyingWindow.
                registerWindow.FormClosed += RegisterWindow_FormClosed;
            }
            catch (Exception ex)
            {
                // The copy stays marked expired even when the registration window can not open
                // (for a user without the right to it).
                ShowMessage(tvSubMenu, "Registration", ex.Message, MessageBoxIcon.Warning);
            }
        }

        private void RegisterWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).FormClosed -= RegisterWindow_FormClosed;
            // The handler detaches itself first, so it runs once per opened window. The flag is
            // then cleared before the browser opens, so a later close does not open the site
            // again.
            if (OpenBuyingWindow)
            {
                OpenBuyingWindow = false;
                try
                {
                    // Process.Start with a web address opens it in the default browser.
                    Process.Start(BuyingSiteUrl);
                }
                catch (Exception)
                {
                    // If the browser cannot be started, the address is shown instead so the user
                    // can type it in.
                    ShowMessage(BuyingSiteUrl);
                }
            }
        }

        #endregion

        /// <summary>
        /// An entry menu in the list: its name, with the short key when it has one.
        /// </summary>
        private sealed class EntryMenuItem
        {
            public EntryMenuItem(EntryMenuEntity entryMenu)
            {
                EntryMenu = entryMenu;
            }

            public EntryMenuEntity EntryMenu { get; private set; }

            /// <summary>
            /// ListBox shows items through ToString. Example: MenuName Sales with ShortKey Keys.F3
            /// gives "Sales  [F3]", and with Keys.S gives "Sales  [Alt+S]", matching the rule in
            /// frmMainEntryMenu_KeyDown.
            /// </summary>
            public override string ToString()
            {
                // Zero means no short key, the same meaning the key handler gives it.
                if (EntryMenu.ShortKey == 0)
                {
                    return EntryMenu.MenuName;
                }
                Keys key = (Keys)EntryMenu.ShortKey;
                return string.Format("{0}  [{1}{2}]", EntryMenu.MenuName, key >= Keys.F1 && key <= Keys.F24 ? string.Empty : "Alt+", key);
            }
        }
    }
}
