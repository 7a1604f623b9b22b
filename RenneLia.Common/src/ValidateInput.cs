/*
 * Static checks for user input: regex tests for e-mail, GSTIN and URL text, and one
 * special-character pattern used to test, warn about or blank out characters in names. It also has
 * helpers that find the first non-zero digit in a code, and a back-dated voucher check against the
 * current user's entries in GlobalVariables.UserPermissions.
 */
using Enums = RenneLia.Enums;
using RenneLia.Common.Settings;
using System;
using System.Text.RegularExpressions;

namespace RenneLia.Common
{
    public class ValidateInput
    {

        #region Validate Email

        /// <summary>
        /// Validate Input Email Id
        /// </summary>
        /// <param name="emailId"></param>
        /// <returns></returns>
        public static bool IsValidEmail(string emailId)
        {
            Regex regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$");
            return regex.Match(emailId).Success;
        }

        #endregion

        #region Validate GSTIN

        /// <summary>
        /// Validate GSTIN
        /// </summary>
        /// <param name="gstin"></param>
        /// <returns></returns>
        public static bool IsValidGSTIN(string gstin)
        {
            // Expects a two-digit prefix from 01 to 35, then five letters, four digits, one
            // letter, a character that is 1 to 9 or a letter, a Z, and one final letter or digit.
            // Letters may be upper or lower case.
            Regex regex = new Regex(@"^([0][1-9]|[1-2][0-9]|[3][0-5])([a-zA-Z]{5}[0-9]{4}[a-zA-Z]{1}[1-9a-zA-Z]{1}[zZ]{1}[0-9a-zA-Z]{1})+$");
            return regex.IsMatch(gstin);
        }

        #endregion
       
        #region Validate URL

        /// <summary>
        /// Validate URL
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool IsValidUrl(string url)
        {
            if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
              && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                url = string.Format("http://{0}", url);
            }

            // The match is not anchored, so it succeeds if any part of the text is a scheme
            // followed by a dotted host name or a dotted four-part number.
            Regex regex = new Regex(@"((http|https)://)+(([a-zA-Z0-9\._-]+\.[a-zA-Z]{2,15})|([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}))(/[a-zA-Z0-9\&amp;%_\./-~-]*)?", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return regex.Match(url).Success;
        }

        #endregion        

        #region Validate Numeric Input

        public static bool IsNumber(string strValue)
        {
            decimal result;
            // Parses with the current culture and allows thousands separators, so "1,234.5" passes
            // under en-US. Null or empty input returns false.
            return decimal.TryParse(strValue, out result);
        }

        #endregion

        #region Input Names Validations

        /// <summary>
        /// Validate Input Special Charachters
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool ValidateInputSpecialChars(string input)
        {
            // Returns false if the input contains any of < > # @ % ~ ! ' ? * \ " / |. The same
            // pattern appears in the two methods below.
            string pattern = @"([<>\#\@\%\~\!\'\?\*\\\""/\|])+";
            Match m = Regex.Match(input, pattern);
            return !m.Success;
        }

        /// <summary>
        /// Check for Invalid Name Input
        /// </summary>
        /// <param name="name"></param>
        public static string IsInvalidNameInput(string name)
        {
            string pattern = @"([<>\#\@\%\~\!\'\?\*\\\""/\|])+";
            Match m = Regex.Match(name, pattern);
            if (m.Success)
            {
                // Returns the warning text when a special character is found and an empty string
                // otherwise.
                return "Warning!! Name should not contain special characters";
            }
            return string.Empty;
        }

        /// <summary>
        /// Replace Invalid Character
        /// </summary>
        /// <param name="name"></param>
        public static string ReplaceInvalidCharacter(string name)
        {
            string pattern = @"([<>\#\@\%\~\!\'\?\*\\\""/\|])+";
            Match m = Regex.Match(name, pattern);
            if (m.Success)
            {
                // The + in the pattern makes each run of adjacent special characters one space;
                // "a<>b" becomes "a b".
                return (Regex.Replace(name, pattern, " "));
            }
            return name;
        }
        #endregion

        #region Get Number From String To Can A Series

        /// <summary>
        /// Check Number within a Number.
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static int GetNumberStartFromIndex(string strValue)
        {
            // Returns the index of the first digit from 1 to 9, skipping zeros and non-digits, or
            // -1 when there is none. Example: "INV0042" returns 5.
            int retVal = -1;
            for (int i = 0; i < strValue.Length; i++)
            {

                if ((strValue.Substring(i, 1) != "0") && (char.IsDigit(strValue, i)))
                {
                    return i;
                }
            }
            return retVal;
        }
        public static decimal GetNumberStartFromValue(string strValue)
        {
            decimal result = new decimal();

            for (int i = 0; i < strValue.Length; i++)
            {
                if ((strValue.Substring(i, 1) != "0") && (char.IsDigit(strValue, i)))
                {
                    // Parses from that digit to the end, so "INV0042" gives 42. Trailing
                    // non-digits, as in "0042A", make decimal.Parse throw. Without a non-zero
                    // digit the result is 0.
                    return decimal.Parse(strValue.Substring(i, (strValue.Length - i)));
                }
            }

            return result;
        }

        #endregion

        #region Check Back Date Entry

        public static bool IsBackDateEntry(DateTime? maxVoucherDate, DateTime entryDate, Enums.VoucherTypeEnum parentVoucherType, short permissionType)
        {
            bool isBackDatedEntry = false;
            // Compares calendar days only, so an entry dated earlier today is not back-dated. When
            // the entry is not back-dated, no permissions are consulted and the result is false.
            if ((maxVoucherDate != null && ((DateTime)maxVoucherDate).Date > entryDate.Date) || DateTime.Now.Date > entryDate.Date)
            {
                /// Check for Back Dated Entry Permissions.
                #region Back Dated Entry Permissions

                if (GlobalVariables.UserPermissions.ContainsKey(permissionType) && GlobalVariables.UserPermissions[permissionType] && permissionType == (short)Enums.UserPermissionEnum.PurchaseBillBackDateEntry)
                {
                    // Each permission kind applies only to its voucher types. The purchase-bill,
                    // purchase-order and sales-order kinds return true at once, and the
                    // other-vouchers kind sets the result true. permissionType must also be
                    // granted in UserPermissions.
                    if (parentVoucherType == Enums.VoucherTypeEnum.PurchaseVoucher || parentVoucherType == Enums.VoucherTypeEnum.Receipttradejobworkreversecharge)
                    {
                        return true;
                    }
                }

                if (GlobalVariables.UserPermissions.ContainsKey(permissionType) && GlobalVariables.UserPermissions[permissionType] && permissionType == (short)Enums.UserPermissionEnum.PurchaseOrderBackDateEntry)
                {
                    if (parentVoucherType == Enums.VoucherTypeEnum.PurchaseOrder || parentVoucherType == Enums.VoucherTypeEnum.Reversecharge_P_Order)
                    {
                        return true;
                    }
                }

                if (GlobalVariables.UserPermissions.ContainsKey(permissionType) && GlobalVariables.UserPermissions[permissionType] && permissionType == (short)Enums.UserPermissionEnum.SalesOrderBackDateEntry)
                {
                    if (parentVoucherType == Enums.VoucherTypeEnum.SalesOrder || parentVoucherType == Enums.VoucherTypeEnum.Reversecharge_S_Order)
                    {
                        return true;
                    }
                }

                if (GlobalVariables.UserPermissions.ContainsKey(permissionType) && GlobalVariables.UserPermissions[permissionType] && permissionType == (short)Enums.UserPermissionEnum.OtherVouchersBackDateEntry)
                {
                    if (parentVoucherType == Enums.VoucherTypeEnum.SalesOrder || parentVoucherType == Enums.VoucherTypeEnum.PurchaseOrder ||
                        parentVoucherType == Enums.VoucherTypeEnum.Reversecharge_S_Order || parentVoucherType == Enums.VoucherTypeEnum.Reversecharge_P_Order || parentVoucherType == Enums.VoucherTypeEnum.Stockjournalforchallan)
                    {
                        isBackDatedEntry = true;
                    }
                }

                #endregion
            }

            return isBackDatedEntry;
        }

        #endregion
    }
}
