/*
 * Reads and saves the print settings of the business whose id the base class holds: a prompt row
 * keyed by parent voucher type and a layout row keyed by voucher type. Each method opens its own
 * data context with InitDataEntity and disposes it when the using block ends, so no tracked row
 * outlives a call. The two getters filter on BusinessId and the given type, take the first match
 * and map it to a business entity with TypeAdapter. AddUpdatePrintConfiguration finds or creates
 * each row, copies values onto it and writes both through one SaveChanges call at the end.
 */
using System;
using System.Linq;
using System.Reflection;
using FastMapper;
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistConfigData.ConfigEntities;

namespace RenneLia.BAL.BusinessConfigBAL
{
    /// <summary>
    /// Print settings of the current business: the print prompt per parent voucher type
    /// (PrintConfiguration) and the layout per voucher type (PrintVoucherConfiguration).
    /// </summary>
    public class PrintConfigurationOperationsBAL : ConfigBaseClass
    {
        /// <summary>
        /// All three ids go straight to the base class. BusinessId from there scopes every query
        /// and every new row in this class.
        /// </summary>
        public PrintConfigurationOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Null when the parent voucher type has no print prompt stored.
        /// </summary>
        public PrintConfigurationEntity GetPrintConfiguration(short parentVoucherTypeId)
        {
            using (InitDataEntity())
            {
                // No ordering is applied before FirstOrDefault. If more than one row ever matched
                // the same business and parent type, the database would decide which one is
                // mapped.
                return TypeAdapter.Adapt<PrintConfiguration, PrintConfigurationEntity>(DataEntity.PrintConfigurations
                    .Where(w => w.BusinessId == BusinessId && w.ParentVoucherTypeId == parentVoucherTypeId).FirstOrDefault());
            }
        }

        /// <summary>
        /// Null when the voucher type has no layout stored.
        /// </summary>
        public PrintVoucherConfigurationEntity GetVoucherPrintConfiguration(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                // This is the same lookup as the prompt getter, keyed by VoucherTypeId instead of
                // ParentVoucherTypeId, and mapped to PrintVoucherConfigurationEntity.
                return TypeAdapter.Adapt<PrintVoucherConfiguration, PrintVoucherConfigurationEntity>(DataEntity.PrintVoucherConfigurations
                    .Where(w => w.BusinessId == BusinessId && w.VoucherTypeId == voucherTypeId).FirstOrDefault());
            }
        }

        /// <summary>
        /// Adds or updates both rows. The stored logo and QR images are kept unless the matching
        /// flag says the picture was changed.
        /// </summary>
        public bool AddUpdatePrintConfiguration(PrintConfigurationEntity printConfigurationEntity, PrintVoucherConfigurationEntity printVoucherConfigurationEntity,
                                                bool isLogoImageChanged, bool isQRImageChanged)
        {
            using (InitDataEntity())
            {
                // A null entity skips this row and leaves any stored prompt as it is. The layout
                // block below works the same way, so a caller can update either row alone or both
                // together.
                if (printConfigurationEntity != null)
                {
                    PrintConfiguration printConfiguration = DataEntity.PrintConfigurations
                        .Where(w => w.BusinessId == BusinessId && w.ParentVoucherTypeId == printConfigurationEntity.ParentVoucherTypeId).FirstOrDefault();
                    if (printConfiguration == null)
                    {
                        // Only the two key fields are set when the row is created. The lookup
                        // above uses the same pair, so a second call for the same business and
                        // parent type finds this row instead of adding another.
                        printConfiguration = new PrintConfiguration { BusinessId = BusinessId, ParentVoucherTypeId = printConfigurationEntity.ParentVoucherTypeId };
                        // The row is only tracked by the context here. Nothing reaches the
                        // database until SaveChanges runs at the end.
                        DataEntity.PrintConfigurations.Add(printConfiguration);
                    }
                    // Only these two fields are copied from the incoming entity. Any other
                    // property it carries is not written to the prompt row.
                    printConfiguration.PrintConfirmationType = printConfigurationEntity.PrintConfirmationType;
                    printConfiguration.DefaultReportFileName = printConfigurationEntity.DefaultReportFileName;
                }

                if (printVoucherConfigurationEntity != null)
                {
                    PrintVoucherConfiguration printVoucherConfiguration = DataEntity.PrintVoucherConfigurations
                        .Where(w => w.BusinessId == BusinessId && w.VoucherTypeId == printVoucherConfigurationEntity.VoucherTypeId).FirstOrDefault();
                    if (printVoucherConfiguration == null)
                    {
                        // Unlike the prompt row, no key fields are set here. VoucherTypeId arrives
                        // through the adapter copy below, and BusinessId is set right after it.
                        printVoucherConfiguration = new PrintVoucherConfiguration();
                        DataEntity.PrintVoucherConfigurations.Add(printVoucherConfiguration);
                    }
                    // The stored images are captured before the adapter copies the whole entity
                    // onto the row. For a new row both are null, so saving a new layout with a
                    // false flag stores no image.
                    byte[] logo = printVoucherConfiguration.LogoFileContent;
                    byte[] qrCode = printVoucherConfiguration.QRCode;
                    TypeAdapter.Adapt(printVoucherConfigurationEntity, printVoucherConfiguration);
                    // This is set after the copy, so the row stays with the current business
                    // whatever BusinessId the incoming entity carried.
                    printVoucherConfiguration.BusinessId = BusinessId;
                    // When isLogoImageChanged is true, the logo value that came from the entity
                    // stands as copied. The QR check below follows the same rule with its own
                    // flag.
                    if (!isLogoImageChanged)
                    {
                        printVoucherConfiguration.LogoFileContent = logo;
                    }
                    if (!isQRImageChanged)
                    {
                        printVoucherConfiguration.QRCode = qrCode;
                    }
                }

                // Both rows, when given, are written by this one call. The current method is
                // passed along, and the call's result is what the caller receives.
                return SaveChanges(MethodBase.GetCurrentMethod());
            }
        }
    }
}
