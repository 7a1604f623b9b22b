/*
 * Holds no settings yet; SettingVariables still creates one shared instance.
 */
namespace RenneLia.Common.Settings
{
    public class ReceiptVoucherSettings
    {
        #region Properties

        #endregion
    }
}
