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
            DutyAndTaxes=45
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
            Expences = 4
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
            SchoolStaff=11

        }

        public enum AmountTypeEnum
        {
            /// <summary>
            /// Dr is 0, so default(AmountTypeEnum) is Dr. An uninitialised field therefore reads as
            /// a debit.
            /// </summary>
            Dr = 0,
            Cr = 1
        }

        public enum BusinessTypeEnum
        {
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
            VAT = 1,
            GST = 2,
            LST = 3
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
            None = 1,
            SingleDate = 2,
            DateRange = 3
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
            /// Bill is 0, so an unset EstimateTypeEnum means Bill, not All.
            /// </summary>
            Bill = 0,
            Estimate = 1,
            All = 2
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
            SalesTemplateId = 1,
            ReceiptTemplateId = 2,
            AmountDueTemplateId = 3,
            ReceiveRepaireTemplateId = 4,
            RepaireDoneTemplateId = 5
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
            Diamond=1,
            Gold=2,
            Silver=3,
            Bronze=4,
            Occasional=5,
            LessActive=6
        }

        public enum BuyerTypeEnum
        {
            Retailer=1,
            Distributer=2,
            Stockist=3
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
            IncludePurchase=3
        }

        public enum ITCEligibilityEnum
        {
            /// <summary>
            /// None is listed last but holds 0, so it is the default of this type.
            /// </summary>
            Input_Goods=1,
            Input_Services=2,
            Capital_Goods=3,
            None=0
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
            A5=4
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
            Product_Master=1,
            Last_Transaction_Of_Product=2,
            Last_Transaction_Of_Party=3,
            Max_Rate=4,
            /// <summary>
            /// Zero jumps to 10, leaving 5 to 9 unnamed.
            /// </summary>
            Zero=10
        }

        public enum ProductTaxTypeEnum
        {
            Taxable=1,
            Exempted=2,
            ZeroRated=3,
            NILRated=4,
            NonGSTGoods=5,
            Taxable_Inclusive=6
        }

        public enum ProfitLossCalculationMethodEnum
        {
            /// <summary>
            /// No member has 0 or 1, so default(ProfitLossCalculationMethodEnum) is an unnamed
            /// value.
            /// </summary>
            Master=2,
            MinPurRate=3,
            MaxPurRate=4,
            AvgPurRate=5
        }

        public enum ReturnTypeEnum
        {
            Sales_Return=1,
            Post_Sale_Discount=2,
            Deficiency_In_Services=3,
            Correction_In_Invoice=4,
            Change_In_POS=5,
            Finalization_Of_Provisional_Assessment=6,
            Others=7
        }

        public enum ReverseChargeTypeEnum
        {
            Based_On_Daily_Limit=1,
            Registered_Dealer_Compulsory=2,
            Service_Import=3,
            /// <summary>
            /// Not_Applicable is 0 and is the default, even though it is written last.
            /// </summary>
            Not_Applicable=0
        }

        public enum RestaurantTableStatus
        {
            KOT_Inprogress=1,
            Advance_Booking=2,
            KOT_Submit=3,
            Ready_To_Serve=4,
            Bill_Generated=5,
            Canceled=6
        }

        public enum Role
        {
            /// <summary>
            /// No member has 0, so an unassigned Role matches none of the names.
            /// </summary>
            Administrator = 1,
            User = 2,
            Guest = 3
        }

        public enum SchemeTypeEnum
        {
            Flat_Discount_Percentage=1,
            Buy_XXQuantity_and_Get_X_FreeQuantity=2,
            Flat_Discount_Amount=3,
            Buy_XXQuantity_and_Get_Discount_Percentage=4,
            Buy_XXQuantity_and_Get_FreeProduct=5
        }

        public enum SearchOperators
        {
            StartWith = 1, 
            EndWith = 2, 
            Contains = 3, 
            Equal = 4 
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
            TaxOnBasic=1,
            TaxAfterTax_Cess=2,
            TaxBeforeDiscount=3,
            DiscMarginOnMRP=4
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
            GodownTransfer=1,
            Manufacturing=2,
            StockIssue=3,
            ReceivedFromStaff=4,
            IssuedForPersonal=5,
            IssuedForJobWork=6,
            ReceivedAfterJobWork=7,
            BrokenOrLostOrExpired=8,
            Other=10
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
            Repaire=31

        }
}
