/*
 * Holds the buyer-category thresholds for one category and persists them as a file per category.
 * The constructor seeds an in-memory setting with built-in From/Till ranges chosen by category.
 * GetSetting returns the saved file's contents when one exists and otherwise that seeded setting.
 * SaveSetting writes a setting and also makes it the current one. Both methods build the file path
 * from the BuyerCategory of the entity involved, so the file name ties the saved data to its
 * category.
 */
using System.IO;
using RenneLia.Common.Settings;
using RenneLia.Reports.Entities.MISReportEntity;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Common;
using Enums = RenneLia.Enums;

namespace RenneLia.MISUserControls.Classes
{
    public class BuyerCategorizationOperations
    {
        /// <summary>
        /// The current setting; it is replaced on every save and on every load that finds a file.
        /// </summary>
        BuyerCategorizationSettingEntity buyerCategorizationSettingEntity;
        SystemSettings systemSettings;

        /// <summary>
        /// Each case fills a From and a Till value for amount, product count, quantity,
        /// transactions and months; adjacent tiers share edge values, e.g. Gold's amount range
        /// 50000 to 100000 ends where VIP's begins.
        /// </summary>
        public BuyerCategorizationOperations(Enums.BuyerCategoryEnum buyerCategory)
        {
            systemSettings = new SystemSettings();
            switch (buyerCategory)
            {
                case Enums.BuyerCategoryEnum.VIP:
                    buyerCategorizationSettingEntity = new BuyerCategorizationSettingEntity()
                    {
                        BuyerCategory = (short)buyerCategory
                        , SoldAmountTotalFrom = 100000
                        , SoldProductCountFrom = 20
                        , SoldQuantityTotalFrom = 50
                        , TransactionCountFrom = 12
                        , MonthCountFrom = 10
                        , SoldAmountTotalTill = 10000000
                        , SoldProductCountTill = 100
                        , SoldQuantityTotalTill = 100
                        , TransactionCountTill = 100
                        , MonthCountTill = 12
                    };
                    break;
                case Enums.BuyerCategoryEnum.Gold:
                    buyerCategorizationSettingEntity = new BuyerCategorizationSettingEntity()
                    {
                        BuyerCategory = (short)buyerCategory
                        , SoldAmountTotalFrom = 50000
                        , SoldProductCountFrom = 15
                        , SoldQuantityTotalFrom = 30
                        , TransactionCountFrom = 10
                        , MonthCountFrom = 6
                        , SoldAmountTotalTill = 100000
                        , SoldProductCountTill = 20
                        , SoldQuantityTotalTill = 50
                        , TransactionCountTill = 12
                        , MonthCountTill = 10
                    };
                    break;
                case Enums.BuyerCategoryEnum.Silver:
                    buyerCategorizationSettingEntity = new BuyerCategorizationSettingEntity()
                    {
                        BuyerCategory = (short)buyerCategory
                        , SoldAmountTotalFrom = 20000
                        , SoldProductCountFrom = 10
                        , SoldQuantityTotalFrom = 20
                        , TransactionCountFrom = 5
                        , MonthCountFrom = 3
                        , SoldAmountTotalTill = 50000
                        , SoldProductCountTill = 15
                        , SoldQuantityTotalTill = 30
                        , TransactionCountTill = 10
                        , MonthCountTill = 6
                    };
                    break;
                case Enums.BuyerCategoryEnum.Bronze:
                    buyerCategorizationSettingEntity = new BuyerCategorizationSettingEntity()
                    {
                        BuyerCategory = (short)buyerCategory
                        , SoldAmountTotalFrom = 5000
                        , SoldProductCountFrom = 3
                        , SoldQuantityTotalFrom = 10
                        , TransactionCountFrom = 3
                        , MonthCountFrom = 2
                        , SoldAmountTotalTill = 20000
                        , SoldProductCountTill = 10
                        , SoldQuantityTotalTill = 20
                        , TransactionCountTill = 5
                        , MonthCountTill = 3
                    };
                    break;
                case Enums.BuyerCategoryEnum.Platinum:
                    buyerCategorizationSettingEntity = new BuyerCategorizationSettingEntity()
                    {
                        BuyerCategory = (short)buyerCategory
                        , SoldAmountTotalFrom = 1000
                        , SoldProductCountFrom = 1
                        , SoldQuantityTotalFrom = 5
                        , TransactionCountFrom = 1
                        , MonthCountFrom = 1
                        , SoldAmountTotalTill = 5000
                        , SoldProductCountTill = 3
                        , SoldQuantityTotalTill = 10
                        , TransactionCountTill = 3
                        , MonthCountTill = 2
                    };
                    break;
                // Any other category gets lower bounds of 0 and only upper limits.
                default:
                    buyerCategorizationSettingEntity = new BuyerCategorizationSettingEntity()
                    {
                        BuyerCategory = (short)buyerCategory
                        , SoldAmountTotalFrom = 0
                        , SoldProductCountFrom = 0
                        , SoldQuantityTotalFrom = 0
                        , TransactionCountFrom = 0
                        , MonthCountFrom = 0
                        , SoldAmountTotalTill = 10000
                        , SoldProductCountTill = 10
                        , SoldQuantityTotalTill = 50
                        , TransactionCountTill = 10
                        , MonthCountTill = 1
                    };
                    break;
            }
        }

        public void SaveSetting(BuyerCategorizationSettingEntity buyerCategorizationSettingEntity)
        {
            // The file name is the category's short value as text, e.g. a category stored as 3 is
            // saved to a file named 3 under BuyerCategorySettingPath.
            string strFile = Path.Combine(systemSettings.BuyerCategorySettingPath, buyerCategorizationSettingEntity.BuyerCategory.ToString());
            // The in-memory copy is replaced before writing, so if serialization throws, the
            // object already holds the new values.
            this.buyerCategorizationSettingEntity = buyerCategorizationSettingEntity;
            SerializeObject so = new SerializeObject();
            so.Serialize<BuyerCategorizationSettingEntity>(buyerCategorizationSettingEntity, strFile);
        }

        public BuyerCategorizationSettingEntity GetSetting()
        {
            SerializeObject so = new SerializeObject();
            // The path comes from the current entity's category; after a save of another category,
            // this reads that category's file instead.
            string strFile = Path.Combine(systemSettings.BuyerCategorySettingPath, buyerCategorizationSettingEntity.BuyerCategory.ToString());
            // With no file, the seeded defaults or the last saved values are returned unchanged.
            if (File.Exists(strFile))
            {
                // The loaded file replaces the whole entity, including BuyerCategory, and later
                // saves use that value.
                buyerCategorizationSettingEntity = so.DeSerialize<BuyerCategorizationSettingEntity>(strFile);
            }
            return buyerCategorizationSettingEntity;
        }
    }
}
