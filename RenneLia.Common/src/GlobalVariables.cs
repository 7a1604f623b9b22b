/*
 * Holds process-wide session state as static properties: the open business and financial year, the
 * logged-in user and role, permissions, business-group sharing lists and screen settings. Values
 * are assigned elsewhere and read from anywhere without locking. Until assigned, they hold
 * defaults such as Guid.Empty, null, false and DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RenneLia.Enums;

namespace RenneLia.Common
{
    public class GlobalVariables
    {
        /// <summary>
        /// Constants are copied into calling assemblies at compile time, so changing them needs
        /// those assemblies rebuilt.
        /// </summary>
        public const string SoftwareProductName = "LorraDor® (v6.0)";
        public const string DefaultSqlCEDbPassword = "DB_PASSWORD_PLACEHOLDER";
        public const BusinessTypeEnum SoftwareBusinessType = BusinessTypeEnum.Mantra;

        public static Guid BusinessId { get; set; }
        public static string BusinessName { get; set; }
        public static CultureInfo CurrentCulture { get; set; }
        public static DateTime? BusinessCreatedOn { get; set; }

        public static Guid YearId { get; set; }
        public static string FinancialYear { get; set; }
        public static DateTime YearStartDate { get; set; }
        public static DateTime YearEndDate { get; set; }

        public static Guid UserId { get; set; }
        public static short CountryId { get; set; }
        public static string LoginName { get; set; }
        public static string UserFullName { get; set; }
        public static string UserPassword { get; set; }
        public static bool IsClosedYear { get; set; }
        public static bool IsWindowsXPMode { get; set; }
        public static Role UserRole { get; set; }
        public static int OpenSearchListMinlength { get; set; }

        public static bool IsExpiredCopy { get; set; }

        public static DateTime CurrentDate { get; set; }
        /// <summary>
        /// A public field rather than a property, so callers can pass it by ref or use Interlocked
        /// on it; it starts at 0.
        /// </summary>
        public static int CountEvaluationSalesEntry;

        /// <summary>
        /// Both permission holders are null until assigned, so reading a member before then throws.
        /// </summary>
        public static UserActionPermissions UserActionPermissions { get; set; }
        public static Dictionary<int, bool> UserPermissions { get; set; }

        public static BusinessGroupSharing BusinessGroupSharing { get; set; }

        public static ScreenResolutionConfig ScreenResolutionConfig { get; set; }
    }

    /// <summary>
    /// A plain flag set with no logic; when constructed, every bool is false and MaxFilterDays is
    /// 0.
    /// </summary>
    public class UserActionPermissions
    {
        public bool AddUpdateMaster { get; set; }
        public bool DeleteMaster { get; set; }
        public bool AddUpdateInventory { get; set; }
        public bool DeleteInventory { get; set; }
        public bool AddUpdateAccount { get; set; }
        public bool DeleteAccount { get; set; }
        public bool CanEditSales { get; set; }
        public int MaxFilterDays { get; set; }
        public bool CantChangeSalesRate { get; set; }
        public bool CantChangeSalesInvoiceNumber { get; set; }
    }

    public class BusinessGroupSharing
    {
        /// <summary>
        /// Starts every list empty so callers can add IDs or test Contains without null checks;
        /// BusinessGroupId stays Guid.Empty until set.
        /// </summary>
        public BusinessGroupSharing()
        {
            BusinessGroupProductBusinessIds = new List<Guid>();
            BusinessGroupDebtorCreditorBusinessIds = new List<Guid>();
            BusinessGroupProductYearIds = new List<Guid>();
            BusinessGroupDebtorCreditorYearIds = new List<Guid>();
        }
        public Guid BusinessGroupId { get; set; }
        public List<Guid> BusinessGroupProductBusinessIds { get; set; }
        public List<Guid> BusinessGroupDebtorCreditorBusinessIds { get; set; }
        public List<Guid> BusinessGroupProductYearIds { get; set; }
        public List<Guid> BusinessGroupDebtorCreditorYearIds { get; set; }
    }

    public class ScreenResolutionConfig
    {
        /// <summary>
        /// Each new instance starts at 1366 by 728, Calibri at size 10 on FloralWhite, until the
        /// caller overwrites them.
        /// </summary>
        public ScreenResolutionConfig()
        {
            BackColor = "FloralWhite";
            FontName = "Calibri";
            FontSize = 10;
            ScreenHeight = 728; //Default Screen Height
            ScreenWidth = 1366; //Default Screen Width
        }

        public float ScreenHeight { get; set; }
        public float ScreenWidth { get; set; }

        public string BackColor { get; set; }
        public string FontName { get; set; }
        public decimal FontSize { get; set; }
    }
}
