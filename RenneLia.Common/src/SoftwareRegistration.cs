/*
 * Keeps a small license file under the common application data folder and derives a machine code
 * from WMI processor, BIOS and volume identifiers. Register writes four encrypted lines:
 * registration time, product code, register code and a run count of one. Both codes are replaced
 * by an evaluation marker unless the supplied product code matches this machine's code.
 * GetRegistrationInfo_OldMechanism reads those lines back, creating an evaluation file on first
 * use. IsExpiredCopy combines them with two dates and the run count to decide whether an
 * evaluation copy has run out.
 */
using System;
using System.Management;
using System.IO;
using System.Linq;
using System.Text;

namespace RenneLia.Common
{
    public static class SoftwareRegistration
    {
        #region Members
        public const string LicFileName = "Gist.lic";
        private const string EvaluationKey = "Evaluation";

        /// <summary>
        /// Creates the folder on demand, so callers can assume it exists.
        /// </summary>
        public static string GetCreatePath()
        {
            string mStrTempPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            mStrTempPath = Path.Combine(mStrTempPath, "Gist");
            mStrTempPath = Path.Combine(mStrTempPath, "Registration");
            if (!Directory.Exists(mStrTempPath))
            {
                Directory.CreateDirectory(mStrTempPath);
            }
            return mStrTempPath;
        }

        private static Tuple<DateTime, string, string, int> GetRegistrationInfo_OldMechanism()
        {
            string strfilepath = Path.Combine(GetCreatePath(), LicFileName);
            // A missing file is replaced by a fresh evaluation registration, so the first check
            // starts the trial period now.
            if (!File.Exists(strfilepath))
            {
                Register(string.Empty, string.Empty, true);
            }
            Tuple<DateTime, string, string, int> registrationinfo;
            // Register fixes the order: index 0 is the time, 1 the product code, 2 the register
            // code and 3 the run count, each decrypted separately.
            string[] strInfo = File.ReadAllLines(strfilepath);
            if (strInfo.Length < 2)
            {
                throw new Exception("Invalid License Information");
            }
            DateTime dateRegistered = DateTime.Parse(EncryptionOperations.Decrypt(strInfo[0]));
            string productKey = EncryptionOperations.Decrypt(strInfo[1]);
            string registerKey = EncryptionOperations.Decrypt(strInfo[2]);
            int runCount = int.Parse(EncryptionOperations.Decrypt(strInfo[3]));
            registrationinfo = new Tuple<DateTime, string, string, int>(dateRegistered, productKey, registerKey, runCount);
            return registrationinfo;
        }

        /// <summary>
        /// Concatenates three upper-cased slices: three characters of the first processor ID ending
        /// just before its last character, the reversed BIOS slice, and the same kind of slice from
        /// the C: volume serial. Example: a processor ID ending ABCD contributes ABC.
        /// </summary>
        public static string GetProductCode()
        {
            string strCBSerial = string.Empty;
            ManagementClass managmentclass = new ManagementClass("win32_processor");
            ManagementObjectCollection managmentclassobjectcollection = managmentclass.GetInstances();
            foreach (ManagementObject managementobject in managmentclassobjectcollection)
            {
                strCBSerial = managementobject.Properties["processorID"].Value.ToString();
                break;
            }
            string driveLetter = "C";
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + driveLetter + ":\"");
            disk.Get();
            string strSerialNo = disk["VolumeSerialNumber"].ToString();
            string strReversed = new string(GetBIOSSerial().Reverse().ToArray());
            string strResult = string.Concat(strCBSerial.Substring(strCBSerial.Length - 4, 3), strReversed, strSerialNo.Substring(strSerialNo.Length - 4, 3)).ToUpper();
            return strResult;
        }

        public static string GetBIOSSerial()
        {
            string BIOS_SerialNumber = string.Empty;
            ManagementObjectSearcher SerialNumberMOS =
            new ManagementObjectSearcher(" Select * From Win32_BIOS ");
            ManagementObjectCollection s = SerialNumberMOS.Get();
            foreach (ManagementObject manageobj in s)
            {
                BIOS_SerialNumber = manageobj["SerialNumber"].ToString();
                break;
            }
            // Takes the first BIOS instance and returns four characters ending just before the
            // last one; a serial ending 12345 gives 1234. Serials shorter than five characters
            // make Substring throw.
            return BIOS_SerialNumber.Substring(BIOS_SerialNumber.Length - 5, 4);
        }

        public static string GetProcessorId()
        {
            string strCBSerial = string.Empty;
            ManagementClass managmentclass = new ManagementClass("win32_processor");
            ManagementObjectCollection managmentclassobjectcollection = managmentclass.GetInstances();
            foreach (ManagementObject managementobject in managmentclassobjectcollection)
            {
                strCBSerial = managementobject.Properties["processorID"].Value.ToString();
                break;
            }
            return strCBSerial;
        }

        /// <summary>
        /// productCode is compared case-insensitively with GetProductCode, and isEvaluation forces
        /// the marker even on a match. registerCode is stored without any check here. Returns true
        /// only when the real codes are written; a null productCode throws on ToUpper.
        /// </summary>
        public static bool Register(string productCode, string registerCode, bool isEvaluation)
        {
            bool isTrueCopy = false;
            string productKey = GetProductCode();
            string strfilepath = Path.Combine(GetCreatePath(), LicFileName);
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            // DateTime.Now.ToString uses the current culture, and the reader parses the value with
            // DateTime.Parse under the culture in effect at read time.
            strBuilder.AppendLine(EncryptionOperations.Encrypt(DateTime.Now.ToString()));
            if (productCode.ToUpper() == productKey.ToUpper() && !isEvaluation)
            {
                strBuilder.AppendLine(EncryptionOperations.Encrypt(productCode));
                strBuilder.AppendLine(EncryptionOperations.Encrypt(registerCode));
                isTrueCopy = true;
            }
            else
            {
                strBuilder.AppendLine(EncryptionOperations.Encrypt(EvaluationKey));
                strBuilder.AppendLine(EncryptionOperations.Encrypt(EvaluationKey));
            }
            // Each registration starts the run count at one, replacing any earlier count.
            strBuilder.AppendLine(EncryptionOperations.Encrypt("1"));
            File.WriteAllText(strfilepath, strBuilder.ToString());
            return isTrueCopy;
        }

        /// <summary>
        /// Adds one to the decrypted value at index 3, replaces that entry with runCount.ToString()
        /// and rewrites the file with the other lines copied unchanged.
        /// </summary>
        public static void IncreaseRunCount()
        {
            string strfilepath = GetCreatePath();
            strfilepath = Path.Combine(strfilepath, LicFileName);
            string[] strInfo = File.ReadAllLines(strfilepath);
            int runCount = int.Parse(EncryptionOperations.Decrypt(strInfo[3]));
            runCount++;
            strInfo[3] = runCount.ToString();
            var builder = new StringBuilder();
            foreach (var line in strInfo)
            {
                builder.AppendLine(line);
            }
            File.WriteAllText(strfilepath, builder.ToString());
        }

        public static bool IsExpiredCopy(DateTime currentDate, DateTime versionInstalledDate, out bool isEval)
        {
            bool iseval = true;

            Tuple<DateTime, string, string, int> registrationInfo = GetRegistrationInfo_OldMechanism();


            // The copy counts as evaluation when either stored code equals the marker.
            iseval = registrationInfo.Item3 == EvaluationKey || registrationInfo.Item2 == EvaluationKey;
            if (!iseval)
            {
                string biosSerial = GetBIOSSerial();
                // A registered copy keeps that status only when the register code equals this
                // machine's BIOS slice and the product code contains that code reversed, which is
                // how GetProductCode embeds it.
                if (registrationInfo.Item2.Contains(new string(registrationInfo.Item3.Reverse().ToArray())) && registrationInfo.Item3 == biosSerial)
                {
                    iseval = false;
                }
                else
                {
                    iseval = true;
                }
            }
            isEval = iseval;
            // A copy has expired only when it is an evaluation and one of these holds: more than
            // 180 days since registration, more than 180 days since versionInstalledDate, or a run
            // count above 250. Example: an evaluation registered 200 days ago returns true.
            return ((currentDate - registrationInfo.Item1).Days > 180 || (currentDate - versionInstalledDate).Days > 180 || registrationInfo.Item4 > 250) && iseval;
        }
        #endregion
    }
}
