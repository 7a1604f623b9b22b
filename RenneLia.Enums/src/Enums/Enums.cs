using System;

namespace RenneLia.Enums
{
    /// <summary>
    /// Nested enums are reached as Enums.XxxEnum. Every member has an explicit value, so reordering
    /// members never changes a number, but renumbering one does.
    /// </summary>
        /// <summary>
        /// The values are not contiguous or sorted (SalesReturn = 16 sits between 14 and 20), so
        /// never derive them from a member's position or walk them as a range.
        /// </summary>
        public enum AccountGroupSystemIdEnum
        {
            /// <summary>
            /// Other names the callers use for the groups above keep those groups' ids; groups with no
            /// id above take new ones from 46 up.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            BankAccounts = BankBalances,
            Cash = CashInHand,
            SundryCreditors = SundryCreditorsForGoods,
            DutiesAndTax = DutyAndTaxes,
            SundryDebtors = SundryDebtorsForGoods,
            CashInHand = 6,
            /// <summary>
            /// The same value 8 is used by InventoryAccountSystemDefineId.CloseingStock, so keep
            /// the two in step if either changes.
            /// </summary>
            ClosingStock = 8,
            SundryCreditorsForGoods = 14,
            SundryDebtorsForGoods = 20,
            Sales = 22,
            SalesReturn = 16,
            DirectExpenditure = 21,
            CurrentAssets = 25,
            Purchase = 27,
            IndirectExpenditure = 28,
            DirectIncome = 32,
            IndirectIncome = 38,
            /// <summary>
            /// VAT and GST groups live side by side; VATReceivable and DutyAndTaxes were appended
            /// with higher values rather than slotted into gaps.
            /// </summary>
            VATPayable = 31,
            BankBalances = 35,
            PurchaseReturn = 37,
            VATReceivable=44,
            DutyAndTaxes=45,
            DutiesTaxes = DutyAndTaxes,
            DutiesAndTaxes = DutyAndTaxes,
            SundryDebitors = SundryDebtorsForGoods,
            PurchaseAccounts = Purchase,
            Purchases = Purchase,
            DutiesAndTaxesLiability = 46,
            BankOverDraft = 47,
            OtherAssets = 48,
            SalesAccounts = Sales,
            VATPaid = VATReceivable,
            CSTPaid = 49,
            CSTPayable = 50,
            ServiceTaxPaid = 51,
            ServiceTaxPayable = 52,
            SalesTax = 53,
            EducationalCess = 54,
            CGSTInput = 55
        }

        public enum AccountHeadSystemIdEnum
        {
            /// <summary>
            /// Member names are spelled as they stand; renaming them changes Enum.ToString and
            /// Enum.Parse results.
            /// </summary>
            Asstes = 1,
            Liabilities = 2,
            Income = 3,
            Expences = 4,
            /// <summary>
            /// Bank and bank overdraft are checked beside the heads but are not heads, so they get
            /// their own values.
            /// </summary>
            BankAccounts = 5,
            BankOdAccounts = 6
        }

        /// <summary>
        /// There are gaps at 7 and 9, so casting those ints gives an unnamed enum value that
        /// Enum.IsDefined rejects.
        /// </summary>
        public enum AccountTypeEnum
        {
            Cash = 1,
            Supplier = 2,
            Customer = 3,
            Bank = 4,
            Other = 5,
            Transporter = 6,
            Student=8,
            Employee=10,
            SchoolStaff=11,
            /// <summary>
            /// Other names for the types above keep their ids. DebtorCreditor, CreditCustomer,
            /// AssetOrLiability, AccountGroups and Sales share switches with those names, so they get
            /// new ids from 12 up. BankBalance is no account's type (banks are Bank), so it gets one too.
            /// </summary>
            Creditor = Supplier,
            Creditors = Supplier,
            SundryCreditors = Supplier,
            Debtor = Customer,
            CASH = Cash,
            Debtors = Customer,
            SundryDebtors = Customer,
            Buyer = Customer,
            BankAccount = Bank,
            Client = Customer,
            Banks = Bank,
            Others = Other,
            DebtorCreditor = 12,
            CreditCustomer = 13,
            AssetOrLiability = 14,
            AccountGroups = 15,
            Sales = 16,
            BankBalance = 17

        }

        public enum AmountTypeEnum
        {
            /// <summary>
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            Debit = Dr,
            CR = Cr,
            DEBIT = Dr,
            DR = Dr,
            dr = Dr,
            Credit = Cr,
            /// <summary>
            /// Dr is 0, so default(AmountTypeEnum) is Dr. An uninitialised field therefore reads as
            /// a debit.
            /// </summary>
            Dr = 0,
            Cr = 1,
            /// <summary>
            /// Neither side, for text boxes that show no Dr or Cr.
            /// </summary>
            NONE = 2,
            None = NONE
        }

        public enum BusinessTypeEnum
        {
            /// <summary>
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            Business = General,
            General = 1,
            CA = 2,
            Doctors = 3,
            Advocate = 4,
            Radiology = 5,
            WholeSaler = 6,
            Retailer = 7,
            Pharmaceutical = 8,
            Hospital = 9,
            Agency = 10,
            Transport = 11,
            Clothes = 12,
            School=13,
            Restaurant=14,
            Mantra=15,
            TapiOur=16
        }

        public enum BusinessTaxTypeEnum
        {
            /// <summary>
            /// The GST-only checks (HSN, RCM, bill-wise CGST/SGST split, local or interstate) name the
            /// GST type in several ways; Others is the third choice beside GST and VAT.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            TaxableSales = GST,
            BILLWISE = GST,
            GSTTax = GST,
            HSN = GST,
            IGST = GST,
            VAT = 1,
            GST = 2,
            LST = 3,
            Others = LST,
            TaxWise = GST,
            /// <summary>
            /// The inclusive, exclusive and no-tax choices of the business form take new values.
            /// </summary>
            Inclusive = 4,
            Exclusive = 5,
            NoTax = 6,
            TaxFree = NoTax
        }

        public enum CurrenciesEnum
        {
            INR=1,
            USD=2
        }

        /// <summary>
        /// These ids are sparse. Any other int cast to this type is still legal in C#, but it has
        /// no name.
        /// </summary>
        public enum CountryIdEnum
        {
            India = 1,            
            Canada=34,
            Oman=138,
            Zambia=203,
            USA=205
        }

        public enum DateFilterTypeEnum
        {
            /// <summary>
            /// Only None, SingleDate and DateRange change the report form; the other names are the
            /// default periods the reports start with, and they hide the date caption.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            Between = DateRange,
            Date = SingleDate,
            Range = DateRange,
            Normal = DateRange,
            None = 1,
            SingleDate = 2,
            DateRange = 3,
            FromToDate = DateRange,
            Custom = DateRange,
            YearInBetween = DateRange,
            BillDate = DateRange,
            ThisMonth = CurrentMonth,
            CurrentMonth = 4,
            ThisMonthly = CurrentMonth,
            MonthStartToEnd = CurrentMonth,
            FinancialYear = CurrentFinancialYear,
            CurrentFinancialYear = 5,
            Financial = CurrentFinancialYear,
            FinancialDate = CurrentFinancialYear,
            ThisFinYear = CurrentFinancialYear,
            Year = CurrentFinancialYear,
            ThisFinancialYear = CurrentFinancialYear,
            CURRENT_PERIOD = CurrentFinancialYear,
            YEARLY = CurrentFinancialYear,
            ThisYear = CurrentFinancialYear,
            AllDates = 6,
            OverAllDates = AllDates,
            Manual = 7,
            CurrentYear = CurrentFinancialYear,
            MonthComboDate = 8
        }

        public enum DealerTaxTypeEnum
        {
            RegisteredDealer = 1,
            UnregisteredDealer = 2,
            UINHoldersDealer = 3,
            LumpsumDealer = 4,
            Consumer = 5,
            CompositionTaxableDealer = 6
        }

        public enum DivisonsEnum
        {
            OPD = 1,
            IPD = 2,
            Pathology = 3,
            Ultrasound = 4,
            Inventory = 5,
            Accounts=6,
            School=7
        }

        public enum DutyTaxTypeEnum
        {
            CST = 1,
            VAT = 2,
            LST = 3,
            Excise = 4,
            GST = 5,
            Other = 6,
            TCS=7,
            TDS=8
        }

        /// <summary>
        /// These numbers start at 7 and do not match DutyTaxTypeEnum.GST = 5. Don't cast between
        /// the two tax enums.
        /// </summary>
        public enum DutyTaxClassEnum
        {
            GST = 7,
            IGST = 9,
            CGST = 10,
            SGST = 11
        }

        public enum EstimateTypeEnum
        {
            /// <summary>
            /// Only Estimate changes how vouchers are saved. Ordinary voucher entries are bills, and
            /// balance look-ups take every entry.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            FinancialVoucherEntry = Bill,
            AccountVouchers = Bill,
            SalesInvoice = All,
            /// <summary>
            /// Bill is 0, so an unset EstimateTypeEnum means Bill, not All.
            /// </summary>
            Bill = 0,
            Estimate = 1,
            All = 2,
            Debit = All,
            Debtor = All,
            Cash = All,
            IgnoreEstimate = All,
            LEDGER_ADD = All,
            None = 3
        }

        public enum ExpencesCalculationTypeEnum
        {
            None = 1,
            On_Basic = 2,
            After_GST = 3
        }

        public enum AlertTypeIdEnum
        {
            EmailAlert=1,
            WhatsAppAlert=2,
            SMS=3
        }

        public enum AlertTemplateEnum
        {
            /// <summary>
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            Sales = SalesTemplateId,
            ItemRepaireReceived = ReceiveRepaireTemplateId,
            SalesTemplateId = 1,
            ReceiptTemplateId = 2,
            AmountDueTemplateId = 3,
            ReceiveRepaireTemplateId = 4,
            RepaireDoneTemplateId = 5,
            PaymentReceipt = ReceiptTemplateId,
            RepairCompleted = RepaireDoneTemplateId
        }

        public enum BillAdjustmentTypeEnum
        {
            Advance = 1,
            AgainstBill = 2,
            NewReference = 3,
            OnAccount = 4
        }

        public enum BuyerCategoryEnum
        {
            /// <summary>
            /// The settings switch names the top tier VIP and the tier below Bronze Platinum.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            VIP = Diamond,
            Platinum = Occasional,
            Diamond=1,
            Gold=2,
            Silver=3,
            Bronze=4,
            Occasional=5,
            LessActive=6,
            Never = 7
        }

        public enum BuyerTypeEnum
        {
            /// <summary>
            /// A buyer with no discount row counts as type 1 and gets sales rate A; type 2 gets rate B.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            New = Retailer,
            Retailer=1,
            Distributer=2,
            Stockist=3,
            TypeA = Retailer,
            Regular = Distributer,
            TypeB = Distributer
        }

        public enum ExciseRegistrationTypeEnum
        {
            /// <summary>
            /// Dealer and Normal are the zero defaults of their enums.
            /// </summary>
            Dealer=0,
            Importer=1,
            Manufacturer=2
        }
        public enum ExciseManufacturerTypeEnum
        {
            Normal=0,
            Small=1
        }
        public enum IncludePurchaseSalesProductEnum
        {
            All=1,
            IncludeSales=2,
            IncludePurchase=3,
            BOTH = All,
            OnlyForSale = IncludeSales,
            SalesOnly = IncludeSales
        }

        public enum ITCEligibilityEnum
        {
            /// <summary>
            /// None is listed last but holds 0, so it is the default of this type.
            /// </summary>
            Input_Goods=1,
            Input_Services=2,
            Capital_Goods=3,
            None=0,
            ITCEligibilityAllowed = 4
        }

        public enum InventoryAccountSystemDefineId
        {
            OpeningStock = 7,
            CloseingStock = 8
        }

        /// <summary>
        /// This uses the same 0/1 Dr/Cr layout as AmountTypeEnum, but it is a separate type and
        /// needs an explicit cast to convert.
        /// </summary>
        public enum LedgerQuantityType
        {
            Dr=0,
            Cr=1
        }

        public enum OrderStatusEnum
        {
            Pending=1,
            Approved=2,
            Rejected=3,
            Completed=4
        }

        public enum PaperSizeEnum
        {
            A4=1,
            Half=2,
            Thermal=3,
            A5=4,
            A4Size = A4,
            A5Size = A5,
            HalfSizeLandScape = Half,
            HalfPageA4 = Half,
            RollPaper = Thermal,
            Thermal80mm = Thermal,
            /// <summary>
            /// The body-line switch keeps 58 mm and 80 mm rolls apart, so the narrow roll and A4
            /// landscape get new ids.
            /// </summary>
            Thermal58mm = 5,
            A4horizontal = 6
        }

        public enum PaymentModeEnum
        {
            Cash=1,
            Cheque=2,
            OnlineTransfer=3,
            Draft=4,
            CreditCard=5,
            EWallet=6
        }

        public enum PrintVoucherConfirmationTypeEnumn
        {
            None=1,
            Prompt=2,
            Print=3
        }

        public enum ProductCategoryType
        {
            FinishedGoods=1,
            RawMaterial=2,
            SemiFinishedGoods=3,
            ServiceItem=4,
            Wastage=5,
            Undefined=6
        }

        public enum ProductRateMethodEnum
        {
            /// <summary>
            /// Take the method from each product's own option.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            UseProductOptionsRateSelectionValue = Product,
            Product_Master=1,
            Last_Transaction_Of_Product=2,
            Last_Transaction_Of_Party=3,
            Max_Rate=4,
            /// <summary>
            /// Zero jumps to 10, leaving 5 to 9 unnamed.
            /// </summary>
            Zero=10,
            Product = 5
        }

        public enum ProductTaxTypeEnum
        {
            /// <summary>
            /// Names for a rate taken from the product on top of the price keep Taxable, names for a
            /// rate already in the price keep Taxable_Inclusive; MRP-based and the second VAT 5% type
            /// take new ids.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            Fixed = Taxable,
            GST = Taxable,
            GSTExclusive = Taxable,
            ManagedByTaxAccount = Taxable,
            FixedInclusive = Taxable_Inclusive,
            Taxable=1,
            Exempted=2,
            ZeroRated=3,
            NILRated=4,
            NonGSTGoods=5,
            Taxable_Inclusive=6,
            POPUP = Taxable,
            VAT = Taxable,
            GSTInclusive = Taxable_Inclusive,
            INCLUSIVE_PURCHASE = Taxable_Inclusive,
            Inclusive = Taxable_Inclusive,
            InclusiveTax = Taxable_Inclusive,
            NonGST = NonGSTGoods,
            IncludeDisc = Taxable_Inclusive,
            MRP = 7,
            Vat5Type2 = 8
        }

        public enum ProfitLossCalculationMethodEnum
        {
            /// <summary>
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            UnWeighted_Average_Method = AvgPurRate,
            AvgMethod = AvgPurRate,
            MaxMethod = MaxPurRate,
            /// <summary>
            /// No member has 0 or 1, so default(ProfitLossCalculationMethodEnum) is an unnamed
            /// value.
            /// </summary>
            Master=2,
            MinPurRate=3,
            MaxPurRate=4,
            AvgPurRate=5,
            MinMethod = MinPurRate,
            FIFOMethod = 6,
            DayBookCA = 7
        }

        public enum ReturnTypeEnum
        {
            /// <summary>
            /// The return forms default to reason 1 under these names.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            LaterReturn = Sales_Return,
            Sales_Return=1,
            Post_Sale_Discount=2,
            Deficiency_In_Services=3,
            Correction_In_Invoice=4,
            Change_In_POS=5,
            Finalization_Of_Provisional_Assessment=6,
            Others=7,
            INWARD_DEFECTIVE = Sales_Return
        }

        public enum ReverseChargeTypeEnum
        {
            /// <summary>
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            Daily = Based_On_Daily_Limit,
            NoReverseCharge = Not_Applicable,
            RCM = Registered_Dealer_Compulsory,
            Based_On_Daily_Limit=1,
            Registered_Dealer_Compulsory=2,
            Service_Import=3,
            /// <summary>
            /// Not_Applicable is 0 and is the default, even though it is written last.
            /// </summary>
            Not_Applicable=0,
            Imports = Service_Import,
            None = Not_Applicable
        }

        public enum RestaurantTableStatus
        {
            /// <summary>
            /// Available is a table with no order (a stored 0). Help and the two reserved states are new.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            Occupied = KOT_Inprogress,
            Cancelled = Canceled,
            PreBill = Bill_Generated,
            LiveOrder = KOT_Inprogress,
            Booked = Advance_Booking,
            KOT_Inprogress=1,
            Advance_Booking=2,
            KOT_Submit=3,
            Ready_To_Serve=4,
            Bill_Generated=5,
            Canceled=6,
            Available = 0,
            Help = 7,
            Cleaned_Reserved = 8,
            NoShow_Reserved = 9
        }

        public enum Role
        {
            /// <summary>
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            Admin = Administrator,
            Owner = Administrator,
            /// <summary>
            /// No member has 0, so an unassigned Role matches none of the names.
            /// </summary>
            Administrator = 1,
            User = 2,
            Guest = 3,
            /// <summary>
            /// The product's own administrator, above a business administrator.
            /// </summary>
            GistAdmin = 4
        }

        public enum SchemeTypeEnum
        {
            /// <summary>
            /// Matched by the scheme fields each case reads (flat amount, flat percent, free quantity,
            /// discount on quantity, free product).
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            CrossCategoryFlatDiscount = Flat_Discount_Amount,
            BuyXGetXDiscount = Buy_XXQuantity_and_Get_Discount_Percentage,
            ProductToFreeProduct = Buy_XXQuantity_and_Get_Discount_Percentage,
            DiscountInPercentage = Flat_Discount_Percentage,
            BuyProductYGetProductXQuantity = Buy_XXQuantity_and_Get_FreeProduct,
            Flat_Discount_Percentage=1,
            Buy_XXQuantity_and_Get_X_FreeQuantity=2,
            Flat_Discount_Amount=3,
            Buy_XXQuantity_and_Get_Discount_Percentage=4,
            Buy_XXQuantity_and_Get_FreeProduct=5,
            ProductToFreeProductOnVariousQuantityRange = Buy_XXQuantity_and_Get_FreeProduct,
            CrossCategoryFlatDiscountPercentage = Flat_Discount_Percentage,
            Discount = Flat_Discount_Amount,
            QuantityToFreeQuantity = Buy_XXQuantity_and_Get_X_FreeQuantity,
            BuyXGetX = Buy_XXQuantity_and_Get_X_FreeQuantity
        }

        public enum SearchOperators
        {
            /// <summary>
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            BeginWith = StartWith,
            Start = StartWith,
            EndsWith = EndWith,
            Any = Contains,
            Begining = StartWith,
            Contain = Contains,
            Ending = EndWith,
            EqualTo = Equal,
            StartWith = 1, 
            EndWith = 2, 
            Contains = 3, 
            Equal = 4,
            StartsWith = StartWith,
            Exact = Equal,
            End = EndWith
        }

        public enum ShipModeTypeEnum
        {
            Road=1,
            Rail=2,
            Air=3,
            Ship=4
        }

        public enum SalesFormulaTypeEnum
        {
            /// <summary>
            /// Named by what each formula does in the sales grid; the excise discount-2 and the
            /// tax-inclusive formulas take new ids.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            FormulaNetNoCompound = TaxAfterTax_Cess,
            FormulaNetCompound = TaxOnBasic,
            TaxAfterDiscount = TaxOnBasic,
            MRPWiseRateWithDealOnFreeTax = DiscMarginOnMRP,
            FormulaTax = TaxBeforeDiscount,
            FourStep = DiscMarginOnMRP,
            Regular = TaxOnBasic,
            TaxOnBasic=1,
            TaxAfterTax_Cess=2,
            TaxBeforeDiscount=3,
            DiscMarginOnMRP=4,
            QRscDiv = DiscMarginOnMRP,
            DiscountAfterTax = TaxBeforeDiscount,
            FormulaExciseAmountDiscount2 = 5,
            TaxInclusive = 6
        }

        public enum StatutoryJournalEnum
        {
            /// <summary>
            /// These three Statutory enums share names and numbers for 1 to 3, 6 and 7, but at 4
            /// and 5 they differ, so don't cast one into another.
            /// </summary>
            Not_Applicable=1,
            UnRegistered_OR_Compulsory_RCM_Expense=2,
            Registered_Expense_and_Your_GSTIN_Mentioned_On_Bill=3,
            Consolidated_Tax_Payable=4,
            Tax_Adjustment_RCM_To_Regular=5,
            Tax_Paid_Expense_and_Your_GSTIN_Not_Mentioned_On_Bill=6,
            Exempted_Expences=7
        }

        public enum StatutoryPaymentNatureEnum
        {
            Not_Applicable=1,
            UnRegistered_OR_Compulsory_RCM_Expense=2,
            Registered_Expense_and_Your_GSTIN_Mentioned_On_Bill=3,
            Tax_Payment_To_Government=4,
            Refund_Against_Advance_Receipt=5,
            Tax_Paid_Expense_and_Your_GSTIN_Not_Mentioned_On_Bill=6,
            Exempted_Expences=7
        }

        public enum StatutoryPurchaseNatureEnum
        {
            Not_Applicable=1,
            Reverse_Charge_Applicable=2
        }

        public enum StatutoryReceiptNatureEnum
        {
            Not_Applicable=1,
            Advance_Receipt=2
        }

        public enum StockJournalTypeEnum
        {
            /// <summary>
            /// Types with no match above take new ids from 11 up; StockConversion (no type chosen) is
            /// kept apart from Production.
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            Transfer = GodownTransfer,
            StockTransferBetweenGodown = GodownTransfer,
            Production = Manufacturing,
            GodownTransfer=1,
            Manufacturing=2,
            StockIssue=3,
            ReceivedFromStaff=4,
            IssuedForPersonal=5,
            IssuedForJobWork=6,
            ReceivedAfterJobWork=7,
            BrokenOrLostOrExpired=8,
            Other=10,
            InternalTransfer = GodownTransfer,
            ReceivedfromJobwork = ReceivedAfterJobWork,
            Consume = StockIssue,
            Receive = ReceivedFromStaff,
            IssueForJobwork = IssuedForJobWork,
            Damage = BrokenOrLostOrExpired,
            Repack = 11,
            OpeningBalance = 12,
            StockUpdate = 13,
            Return = 14,
            InternalTransferWithBOM = 15,
            StockConversion = 16
        }

        public enum TransportSubTypeEnum
        {
            Supply=1,
            SKD_OR_CKD=2,
            Job_Work=3,
            For_Own_Use=4,
            Others=5,
            Export=6,
            Receipient_Not_Known=7,
            Exhibition_or_Fairs=8,
            Lines_Sales=9
        }

        public enum VoucherTypeEnum
        {
            /// <summary>
            /// The names declared before the original members come first so that ToString, which finds
            /// a value by binary search among the members sorted by value, still gives the original names.
            /// </summary>
            JournalVoucher = Journal,
            CreditNote = Credit_Note,
            BankDeposit = Bank_Deposit,
            PaymentVoucher = Payment,
            PhysicalStock = Physical_Stock,
            BankWithdrawal = Bank_Withdrawal,
            DebitNote = Debit_Note,
            Purchase_Return = PurchaseReturn,
            SalesInvoice = Sales,
            SalesEntry = Sales,
            /// <summary>
            /// A product's opening stock ledger rows and an account's opening balance rows.
            /// </summary>
            Product = OpeningStock,
            PurchaseVoucher = Purchase,
            StockJournal = Stock_Journal,
            /// <summary>
            /// Values 17 to 25 are unused and Physical_Stock starts at 26. Keep any new voucher
            /// type clear of the existing numbers.
            /// </summary>
            Purchase=1,
            Sales=2,
            Receipt=3,
            Payment=4,
            PurchaseReturn=5,
            SalesReturn=6,
            OpeningStock=7,
            OpeningAccount=8,
            Retail_4_Window_Sales=9,
            Debit_Note=10,
            Credit_Note=11,
            DeliveryChallan=12,
            Pathology_Receipt=13,
            Hospital_Other_Receipt=14,
            Bank_Deposit=15,
            Bank_Withdrawal=16,
            Physical_Stock=26,
            Stock_Transfer=27,
            Stock_Issue=28,
            Journal=29,
            Stock_Journal=30,
            Repaire=31,
            Inventory = Stock_Journal,
            /// <summary>
            /// Voucher types with no id above take the unused 17 to 24.
            /// </summary>
            PurchaseOrder = 17,
            Sales_Return = SalesReturn,
            PurchaseEntry = Purchase,
            Stock = OpeningStock,
            Opening = OpeningAccount,
            SalesOrder = 18,
            PettyCashBook = 19,
            RawMaterialsConsumption = 20,
            Reversecharge_P_Order = 21,
            Reversecharge_S_Order = 22,
            Receipttradejobworkreversecharge = 23,
            Stockjournalforchallan = 24

        }

        /// <summary>
        /// GlobalVariables.UserPermissions keys for back-dated entries. The other settings keys are
        /// at or below -3000 (-3006 sales back date, -3007 future date), so these take -3008 down.
        /// </summary>
        public enum UserPermissionEnum
        {
            PurchaseBillBackDateEntry = -3008,
            PurchaseOrderBackDateEntry = -3009,
            SalesOrderBackDateEntry = -3010,
            OtherVouchersBackDateEntry = -3011
        }

        /// <summary>
        /// GlobalVariables.UserPermissions keys of the account-voucher date rules, the same codes
        /// as the -3000 series in Constants (Cant...Payment/Receipt/Voucher).
        /// </summary>
        public enum UserPermissionsEnum
        {
            FutureDateSalesVoucher = -3001,
            BackDateSalesVoucherPayment = -3002,
            FutureDatePurchaseVoucher = -3003,
            BackDatePaymentReceipt = -3004,
            UpdateBackDateEntry = -3005,
            FutureDateEntry = -3007
        }

        /// <summary>
        /// GlobalVariables.UserPermissions key of the future-date rule (Constants.CantEnterFutureVoucherDate).
        /// </summary>
        public enum Permission
        {
            AllowFutureDateEntries = -3007
        }

        public enum BusinessPermissions
        {
            PreventFutureDateEntry = -3007
        }

        /// <summary>
        /// AccountTypeId values, as in AccountTypeEnum.
        /// </summary>
        public enum AccountGroupCategoryEnum
        {
            Transporter = 6
        }

        /// <summary>
        /// AccountTypeId values (AccountTypeEnum Cash, Supplier, Customer) counted in the day book's
        /// sales totals.
        /// </summary>
        public enum AccountSystemTypeEnum
        {
            Normal = 1,
            BtakenAccounts = 2,
            BgivenAccounts = 3
        }

        /// <summary>
        /// Compared with the stock journal type; making a product from raw materials is
        /// StockJournalTypeEnum.Manufacturing.
        /// </summary>
        public enum BillOfMaterialTypeEnum
        {
            AddProduct = 2
        }

        /// <summary>
        /// A BusinessTypeId, as BusinessTypeEnum.Business.
        /// </summary>
        public enum BusinessGroupTypeEnum
        {
            Business = 1
        }

        /// <summary>
        /// The same ids as VoucherTypeEnum Purchase and Sales.
        /// </summary>
        public enum BusinessTransactionTypesEnum
        {
            Purchase = 1,
            Sales = 2
        }

        /// <summary>
        /// Passed as the new account's DivisionId: DivisonsEnum.Accounts.
        /// </summary>
        public enum DivisionStatusTypeEnum
        {
            Active = 6
        }

        /// <summary>
        /// A ProductRateMethodEnum value: the first sales rate from the product master.
        /// </summary>
        public enum EnumProductRateSelectionMethod
        {
            FIRSTGROUPRATE = 1
        }

        /// <summary>
        /// A ProductRateMethodEnum value, as ProductRateMethodEnum.Product.
        /// </summary>
        public enum ProductRateSelectionMethodEnum
        {
            Product = 5
        }

        /// <summary>
        /// PrintConfirmationType values, read back as 1 none, 2 confirm, 3 direct (as
        /// PrintVoucherConfirmationTypeEnumn).
        /// </summary>
        public enum PrintConfirmationEnum
        {
            DoNotPrint = 1,
            PrintAfterConfirmation = 2,
            PrintDirectly = 3
        }

        /// <summary>
        /// Product tax type ids: a rate that already holds the tax is ProductTaxTypeEnum.Taxable_Inclusive.
        /// </summary>
        public enum TaxTypeEnum
        {
            WithTax = 6,
            TaxInclusive = WithTax
        }

        /// <summary>
        /// TaxDealerType ids, as DealerTaxTypeEnum RegisteredDealer and Consumer.
        /// </summary>
        public enum DealerTypeEnum
        {
            Register = 1,
            B2C = 5
        }

        /// <summary>
        /// Head ids, as AccountHeadSystemIdEnum.
        /// </summary>
        public enum AccountGroupNature
        {
            Asset = 1,
            Liability = 2
        }

        /// <summary>
        /// Account.SystemDefinedId values, as InventoryAccountSystemDefineId.
        /// </summary>
        public enum SystemDefaults
        {
            OpeningStock = 7,
            ClosingStock = 8
        }

        public enum SystemDefinedAccounts
        {
            OpeningStockAC = 7,
            StockOpening = OpeningStockAC
        }

        /// <summary>
        /// Account.SystemDefinedId (SystemAccount) codes of the sales, purchase and charge
        /// accounts; 7 and 8 are the stock accounts above, so these take 9 up.
        /// </summary>
        public enum AccountSystemCodeConstants
        {
            SALES_ACCOUNT = 9,
            PURCHASE_ACCOUNT = 10,
            FREIGHT_RECEIVED_ACCOUNT = 11,
            FREIGHT_INWARD_ACCOUNT = 12,
            FREIGHT_OUTWARDS_ACCOUNT = 13,
            SERVICE_DUTY_RECEIVED_ACCOUNT = 14,
            SERVICE_DUTY_PAYABLE_ACCOUNT = 15,
            OTHER_CHARGES_RECEIVED_ACCOUNT = 16,
            OTHER_CHARGES_PAYABLE_ACCOUNT = 17,
            THC_CHARGES_RECEIVED_ACCOUNT = 18,
            DEMURRAGE_CHARGES_RECEIVED_ACCOUNT = 19,
            SELL_BACK_PAYABLE_ACCOUNT = 20,
            SALES_VAT_ACCOUNT = 21,
            PURCHASE_VAT_ACCOUNT = 22,
            SHIP_MAINTAINENCE_ACCOUNT = 23
        }

        /// <summary>
        /// ParentVoucherTypeId values, as VoucherTypeEnum.
        /// </summary>
        public enum ParentVoucherType
        {
            Receipt = 3,
            Payment = 4,
            BankDeposit = 15,
            BankWithdrawal = 16
        }

        /// <summary>
        /// VoucherTypeId values, as VoucherTypeEnum (OpeningBalance is a product's opening stock,
        /// Opening an account's); JournalOpening takes the unused 25.
        /// </summary>
        public enum VoucherTypes
        {
            Sales = 2,
            OpeningBalance = 7,
            Opening = 8,
            JournalOpening = 25
        }

        /// <summary>
        /// SalesOrder.StatusId, as OrderStatusEnum.Pending.
        /// </summary>
        public enum EntityStatus
        {
            Active = 1
        }

        namespace Accounting
        {
            /// <summary>
            /// AccountTypeId values, as AccountTypeEnum.
            /// </summary>
            public enum AccountType
            {
                Cash = 1,
                Creditor = 2,
                Debtor = 3,
                Bank = 4
            }
        }
}
