using RenneLia.BusinessEntities; 
using RenneLia.Common; 
using RenneLia.Common.Resources; 
using System;
using System.Collections.Generic; 
using System.Linq;

 namespace RenneLia.UI { public class clsVoucherPrintConfirmation { public static List<PrintVoucherConfigurationEntity> LstPrintVoucherConfiguration { get; set; } public static List<PrintConfigurationEntity> LstPrintConfiguration { get; set; } static clsVoucherPrintConfirmation() { LstPrintVoucherConfiguration = new List<PrintVoucherConfigurationEntity>(); LstPrintConfiguration = new List<PrintConfigurationEntity>(); } public static void ClearCache() { LstPrintVoucherConfiguration.Clear(); LstPrintConfiguration.Clear(); } public static Tuple<PrintConfigurationEntity, PrintVoucherConfigurationEntity, RenneLia.CommonEntities.PaperSizeEntity> GetVoucherPrintConfiguration(RenneLia.Enums.VoucherTypeEnum parentVoucherType, short voucherTypeId) { bool loadConfiguration = false; var printConfiguration = default(PrintConfigurationEntity); var pvc = default(PrintVoucherConfigurationEntity); var query = (from w in LstPrintVoucherConfiguration where w.VoucherTypeId == voucherTypeId select w); if (query == null || query.Count() == 0) { loadConfiguration = true; var pp = new RenneLia.BAL.BusinessConfigBAL.PrintConfigurationOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId); printConfiguration = pp.GetPrintConfiguration((short)parentVoucherType); pvc = pp.GetVoucherPrintConfiguration(voucherTypeId); } else { printConfiguration = LstPrintConfiguration[LstPrintVoucherConfiguration.FindIndex(w => w.VoucherTypeId == voucherTypeId)]; pvc = query.FirstOrDefault(); } if (printConfiguration == null || pvc == null) { printConfiguration = new PrintConfigurationEntity { PrintConfirmationType = (short)PrintConfigurationEntity.PrintConfirmationTypesEnum.DontAskShowOptions, ParentVoucherTypeId = (short)parentVoucherType }; pvc = new PrintVoucherConfigurationEntity { ShowPrintDate = true, BodyLines = 20, VoucherTypeId = voucherTypeId, TitleFontName = RenneLia.BAL.CommonOperations.Constants.DefaultFontName, BodyFontName = RenneLia.BAL.CommonOperations.Constants.DefaultFontName, OtherSmallFontName = RenneLia.BAL.CommonOperations.Constants.DefaultFontName, TitleFontSize = RenneLia.BAL.CommonOperations.Constants.TitleFontDefaultSize, BodyFontSize = RenneLia.BAL.CommonOperations.Constants.BodyFontDefaultSize, OtherSmallFontSize = RenneLia.BAL.CommonOperations.Constants.SmallFontDefaultSize }; } pvc.HeaderExtraNote = string.IsNullOrWhiteSpace(pvc.HeaderExtraNote) ? null : pvc.HeaderExtraNote; pvc.FooterNote = string.IsNullOrWhiteSpace(pvc.FooterNote) ? null : pvc.FooterNote;

            // Only a cache miss reaches the store, so only loaded values, including built
            // defaults, are cached; a hit is never added again.
            if (loadConfiguration)
            {
                // Both entries go in together at the same index, so a later hit on this voucher
                // type reads the print configuration cached beside it, not a sibling type's.
                LstPrintVoucherConfiguration.Add(pvc);
                LstPrintConfiguration.Add(printConfiguration);
            }
            // Defaults replace both halves together when either is missing, e.g. 20 body lines
            // with print date shown, and whitespace-only notes are already turned into null.
            // The third item is the stored size and margins of the voucher's page, A4 when none is set.
            var paperSize = new RenneLia.BAL.SystemBAL.SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPaperSize(pvc.PageSize == null ? RenneLia.Enums.PaperSizeEnum.A4 : (RenneLia.Enums.PaperSizeEnum)pvc.PageSize.Value) ?? new RenneLia.CommonEntities.PaperSizeEntity();
            return new Tuple<PrintConfigurationEntity, PrintVoucherConfigurationEntity, RenneLia.CommonEntities.PaperSizeEntity>(printConfiguration, pvc, paperSize);
        }
    }
}
