/*
 * Holds no settings yet; SettingVariables still creates one shared instance.
 */
namespace RenneLia.Common.Settings
{
    public class JournalVoucherSettings
    {
        #region Properties

        #endregion
    }
}
