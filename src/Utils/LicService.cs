/*
 * Keeps the application's license state: a license code and a trial start date are stored through
 * RegEdit under RegEdit.RegPathInfo, a code is decrypted into a LicInfo, and the result sets the
 * shared static fields Activated, CurrentTier, UsingTrial and TrialExpiredDate. Codes are AES-CBC
 * ciphertext with a key hashed by SHA-256 from SecurityKey and the fixed InitVector; the Base64
 * text is then shifted byte by byte and written as two-letter tokens from dicNumStr, and Decrypt
 * reverses this with dicStrNum. Load reads the stored code and runs ValidateLicense, which falls
 * back to a 14-day trial when decryption fails. Activate checks a code locally first, then posts
 * it through CsWebRequest and reads a JSON status. LsInfo holds an email, ID and machine code, and
 * LsDatabase has only an empty constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using nortaLix.Properties;
using Newtonsoft.Json;
using LogicNP.CryptoLicensing;

namespace nortaLix.Utils
{
    /// <summary>
    /// Every licensing member is static, so callers work through the type; an instance carries only
    /// ServiceURL.
    /// </summary>
    public class LicService
    {
        #region " Variables "
        /// <summary>
        /// the length of encoding
        /// </summary>
        static readonly int nShift = 15;
        /// <summary>
        /// sectet key for encrypting and decrypting
        /// </summary>
        static readonly string SecurityKey = "YOUR-LICENSE-SECURITY-KEY";
        /// <summary>
        /// Fixed 16-byte IV, matching the AES block size, used for both directions; codes only
        /// decode with the same IV they were made with.
        /// </summary>
        static readonly byte[] InitVector = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 1, 0, 1, 1, 1, 2, 1 };
        /// <summary>
        /// the name of registry for activating code
        /// </summary>
        static readonly string LicKeyName = "lic";
        /// <summary>
        /// the name of registry for trial start date
        /// </summary>
        static readonly string TrialStartDate = "trstart";
        /// <summary>
        /// mapping dictionary with decimal from letters
        /// </summary>
        static Dictionary<string, int> dicStrNum = new Dictionary<string, int>() { { "DJ", 0 }, { "HR", 1 }, { "DV", 2 }, { "SV", 3 }, { "AS", 4 }, { "BL", 5 }, { "RU", 6 }, { "PS", 7 }, { "WZ", 8 }, { "FS", 9 }, { "FV", 10 }, { "CU", 11 }, { "LV", 12 }, { "UZ", 13 }, { "AG", 14 }, { "FY", 15 }, { "LN", 16 }, { "IL", 17 }, { "YZ", 18 }, { "LR", 19 }, { "FQ", 20 }, { "CH", 21 }, { "AF", 22 }, { "QW", 23 }, { "QY", 24 }, { "FX", 25 }, { "AB", 26 }, { "BT", 27 }, { "PQ", 28 }, { "HU", 29 }, { "CE", 30 }, { "MR", 31 }, { "HS", 32 }, { "WX", 33 }, { "KW", 34 }, { "HL", 35 }, { "OW", 36 }, { "RS", 37 }, { "PY", 38 }, { "JQ", 39 }, { "HN", 40 }, { "KM", 41 }, { "GQ", 42 }, { "SW", 43 }, { "LO", 44 }, { "DH", 45 }, { "DL", 46 }, { "IS", 47 }, { "FM", 48 }, { "EJ", 49 }, { "FH", 50 }, { "EI", 51 }, { "QZ", 52 }, { "AJ", 53 }, { "UV", 54 }, { "AO", 55 }, { "HM", 56 }, { "EH", 57 }, { "OT", 58 }, { "CJ", 59 }, { "DO", 60 }, { "AX", 61 }, { "BV", 62 }, { "IN", 63 }, { "BC", 64 }, { "JR", 65 }, { "JU", 66 }, { "NZ", 67 }, { "EY", 68 }, { "EU", 69 }, { "FZ", 70 }, { "ET", 71 }, { "ST", 72 }, { "SY", 73 }, { "DR", 74 }, { "FR", 75 }, { "QT", 76 }, { "EL", 77 }, { "BY", 78 }, { "KO", 79 }, { "TV", 80 }, { "HO", 81 }, { "LT", 82 }, { "FT", 83 }, { "MU", 84 }, { "HJ", 85 }, { "DM", 86 }, { "OU", 87 }, { "MV", 88 }, { "EM", 89 }, { "TX", 90 }, { "HQ", 91 }, { "EP", 92 }, { "GW", 93 }, { "JK", 94 }, { "BI", 95 }, { "AP", 96 }, { "CZ", 97 }, { "PR", 98 }, { "JO", 99 }, { "GK", 100 }, { "DI", 101 }, { "BG", 102 }, { "OZ", 103 }, { "GS", 104 }, { "AQ", 105 }, { "BX", 106 }, { "FO", 107 }, { "QV", 108 }, { "LU", 109 }, { "AH", 110 }, { "HT", 111 }, { "RV", 112 }, { "PX", 113 }, { "NR", 114 }, { "FL", 115 }, { "FK", 116 }, { "KV", 117 }, { "PZ", 118 }, { "BF", 119 }, { "DF", 120 }, { "CM", 121 }, { "AD", 122 }, { "KZ", 123 }, { "AY", 124 }, { "CG", 125 }, { "DE", 126 }, { "NO", 127 }, { "OQ", 128 }, { "QU", 129 }, { "JT", 130 }, { "MP", 131 }, { "AC", 132 }, { "EQ", 133 }, { "HY", 134 }, { "CP", 135 }, { "NV", 136 }, { "RZ", 137 }, { "CT", 138 }, { "PT", 139 }, { "DN", 140 }, { "NW", 141 }, { "TU", 142 }, { "KQ", 143 }, { "DK", 144 }, { "JZ", 145 }, { "AE", 146 }, { "EW", 147 }, { "ES", 148 }, { "BD", 149 }, { "GV", 150 }, { "SX", 151 }, { "RX", 152 }, { "RW", 153 }, { "NU", 154 }, { "OS", 155 }, { "TY", 156 }, { "LQ", 157 }, { "BP", 158 }, { "MS", 159 }, { "JM", 160 }, { "CS", 161 }, { "LW", 162 }, { "AR", 163 }, { "JN", 164 }, { "HW", 165 }, { "OV", 166 }, { "IQ", 167 }, { "OP", 168 }, { "SU", 169 }, { "BO", 170 }, { "KR", 171 }, { "NX", 172 }, { "BU", 173 }, { "XZ", 174 }, { "VX", 175 }, { "IV", 176 }, { "JS", 177 }, { "CN", 178 }, { "VZ", 179 }, { "CL", 180 }, { "GT", 181 }, { "DQ", 182 }, { "JW", 183 }, { "EX", 184 }, { "KU", 185 }, { "CY", 186 }, { "QS", 187 }, { "MZ", 188 }, { "IY", 189 }, { "WY", 190 }, { "FI", 191 }, { "DW", 192 }, { "CR", 193 }, { "HI", 194 }, { "HV", 195 }, { "GJ", 196 }, { "BN", 197 }, { "CD", 198 }, { "AK", 199 }, { "FP", 200 }, { "DT", 201 }, { "RY", 202 }, { "JP", 203 }, { "ER", 204 }, { "NP", 205 }, { "GH", 206 }, { "DY", 207 }, { "GO", 208 }, { "FU", 209 }, { "MN", 210 }, { "NS", 211 }, { "CQ", 212 }, { "JX", 213 }, { "FG", 214 }, { "AV", 215 }, { "IO", 216 }, { "BM", 217 }, { "MW", 218 }, { "OY", 219 }, { "EG", 220 }, { "NY", 221 }, { "FJ", 222 }, { "GR", 223 }, { "RT", 224 }, { "TW", 225 }, { "BW", 226 }, { "IP", 227 }, { "BE", 228 }, { "EZ", 229 }, { "AT", 230 }, { "IU", 231 }, { "IX", 232 }, { "MT", 233 }, { "BS", 234 }, { "BZ", 235 }, { "EO", 236 }, { "BH", 237 }, { "GL", 238 }, { "UY", 239 }, { "LS", 240 }, { "VW", 241 }, { "JL", 242 }, { "JV", 243 }, { "CW", 244 }, { "HK", 245 }, { "DP", 246 }, { "AW", 247 }, { "AU", 248 }, { "KY", 249 }, { "NT", 250 }, { "GN", 251 }, { "HX", 252 }, { "CK", 253 }, { "MY", 254 }, { "CF", 255 }, };
        /// <summary>
        /// mapping dictionary with letters from decimal
        /// </summary>
        static Dictionary<int, string> dicNumStr = new Dictionary<int, string>() { { 0, "DJ" }, { 1, "HR" }, { 2, "DV" }, { 3, "SV" }, { 4, "AS" }, { 5, "BL" }, { 6, "RU" }, { 7, "PS" }, { 8, "WZ" }, { 9, "FS" }, { 10, "FV" }, { 11, "CU" }, { 12, "LV" }, { 13, "UZ" }, { 14, "AG" }, { 15, "FY" }, { 16, "LN" }, { 17, "IL" }, { 18, "YZ" }, { 19, "LR" }, { 20, "FQ" }, { 21, "CH" }, { 22, "AF" }, { 23, "QW" }, { 24, "QY" }, { 25, "FX" }, { 26, "AB" }, { 27, "BT" }, { 28, "PQ" }, { 29, "HU" }, { 30, "CE" }, { 31, "MR" }, { 32, "HS" }, { 33, "WX" }, { 34, "KW" }, { 35, "HL" }, { 36, "OW" }, { 37, "RS" }, { 38, "PY" }, { 39, "JQ" }, { 40, "HN" }, { 41, "KM" }, { 42, "GQ" }, { 43, "SW" }, { 44, "LO" }, { 45, "DH" }, { 46, "DL" }, { 47, "IS" }, { 48, "FM" }, { 49, "EJ" }, { 50, "FH" }, { 51, "EI" }, { 52, "QZ" }, { 53, "AJ" }, { 54, "UV" }, { 55, "AO" }, { 56, "HM" }, { 57, "EH" }, { 58, "OT" }, { 59, "CJ" }, { 60, "DO" }, { 61, "AX" }, { 62, "BV" }, { 63, "IN" }, { 64, "BC" }, { 65, "JR" }, { 66, "JU" }, { 67, "NZ" }, { 68, "EY" }, { 69, "EU" }, { 70, "FZ" }, { 71, "ET" }, { 72, "ST" }, { 73, "SY" }, { 74, "DR" }, { 75, "FR" }, { 76, "QT" }, { 77, "EL" }, { 78, "BY" }, { 79, "KO" }, { 80, "TV" }, { 81, "HO" }, { 82, "LT" }, { 83, "FT" }, { 84, "MU" }, { 85, "HJ" }, { 86, "DM" }, { 87, "OU" }, { 88, "MV" }, { 89, "EM" }, { 90, "TX" }, { 91, "HQ" }, { 92, "EP" }, { 93, "GW" }, { 94, "JK" }, { 95, "BI" }, { 96, "AP" }, { 97, "CZ" }, { 98, "PR" }, { 99, "JO" }, { 100, "GK" }, { 101, "DI" }, { 102, "BG" }, { 103, "OZ" }, { 104, "GS" }, { 105, "AQ" }, { 106, "BX" }, { 107, "FO" }, { 108, "QV" }, { 109, "LU" }, { 110, "AH" }, { 111, "HT" }, { 112, "RV" }, { 113, "PX" }, { 114, "NR" }, { 115, "FL" }, { 116, "FK" }, { 117, "KV" }, { 118, "PZ" }, { 119, "BF" }, { 120, "DF" }, { 121, "CM" }, { 122, "AD" }, { 123, "KZ" }, { 124, "AY" }, { 125, "CG" }, { 126, "DE" }, { 127, "NO" }, { 128, "OQ" }, { 129, "QU" }, { 130, "JT" }, { 131, "MP" }, { 132, "AC" }, { 133, "EQ" }, { 134, "HY" }, { 135, "CP" }, { 136, "NV" }, { 137, "RZ" }, { 138, "CT" }, { 139, "PT" }, { 140, "DN" }, { 141, "NW" }, { 142, "TU" }, { 143, "KQ" }, { 144, "DK" }, { 145, "JZ" }, { 146, "AE" }, { 147, "EW" }, { 148, "ES" }, { 149, "BD" }, { 150, "GV" }, { 151, "SX" }, { 152, "RX" }, { 153, "RW" }, { 154, "NU" }, { 155, "OS" }, { 156, "TY" }, { 157, "LQ" }, { 158, "BP" }, { 159, "MS" }, { 160, "JM" }, { 161, "CS" }, { 162, "LW" }, { 163, "AR" }, { 164, "JN" }, { 165, "HW" }, { 166, "OV" }, { 167, "IQ" }, { 168, "OP" }, { 169, "SU" }, { 170, "BO" }, { 171, "KR" }, { 172, "NX" }, { 173, "BU" }, { 174, "XZ" }, { 175, "VX" }, { 176, "IV" }, { 177, "JS" }, { 178, "CN" }, { 179, "VZ" }, { 180, "CL" }, { 181, "GT" }, { 182, "DQ" }, { 183, "JW" }, { 184, "EX" }, { 185, "KU" }, { 186, "CY" }, { 187, "QS" }, { 188, "MZ" }, { 189, "IY" }, { 190, "WY" }, { 191, "FI" }, { 192, "DW" }, { 193, "CR" }, { 194, "HI" }, { 195, "HV" }, { 196, "GJ" }, { 197, "BN" }, { 198, "CD" }, { 199, "AK" }, { 200, "FP" }, { 201, "DT" }, { 202, "RY" }, { 203, "JP" }, { 204, "ER" }, { 205, "NP" }, { 206, "GH" }, { 207, "DY" }, { 208, "GO" }, { 209, "FU" }, { 210, "MN" }, { 211, "NS" }, { 212, "CQ" }, { 213, "JX" }, { 214, "FG" }, { 215, "AV" }, { 216, "IO" }, { 217, "BM" }, { 218, "MW" }, { 219, "OY" }, { 220, "EG" }, { 221, "NY" }, { 222, "FJ" }, { 223, "GR" }, { 224, "RT" }, { 225, "TW" }, { 226, "BW" }, { 227, "IP" }, { 228, "BE" }, { 229, "EZ" }, { 230, "AT" }, { 231, "IU" }, { 232, "IX" }, { 233, "MT" }, { 234, "BS" }, { 235, "BZ" }, { 236, "EO" }, { 237, "BH" }, { 238, "GL" }, { 239, "UY" }, { 240, "LS" }, { 241, "VW" }, { 242, "JL" }, { 243, "JV" }, { 244, "CW" }, { 245, "HK" }, { 246, "DP" }, { 247, "AW" }, { 248, "AU" }, { 249, "KY" }, { 250, "NT" }, { 251, "GN" }, { 252, "HX" }, { 253, "CK" }, { 254, "MY" }, { 255, "CF" }, };
        /// <summary>
        /// Activate
        /// </summary>
        public static bool Activated = false;
        /// <summary>
        /// Set by ValidateLicense: the tier decrypted from the code, Developer while the trial
        /// runs, or Nothing after it ends.
        /// </summary>
        public static Tiers CurrentTier = Tiers.Nothing; 
        #endregion

        #region " Methods "
        /// <summary>
        /// Gets the activation code from local.
        /// </summary>
        public static string GetLicenseCode()
        {
            // The last argument "" is passed as the default; an empty code later makes
            // ExtractInfoByLicense report failure.
            string licenseCode = RegEdit.GetValue(RegEdit.RegPathInfo, LicKeyName, "");
            return licenseCode;
        }
        /// <summary>
        /// Sets the activation code to local.
        /// </summary>
        /// <param name="licenseCode">The activation code.</param>
        public static void SetLicenseCode(string licenseCode)
        {
            // Writes the code unchanged with no decryption or check; Load reads this value back
            // through GetLicenseCode.
            RegEdit.SetValue(RegEdit.RegPathInfo, LicKeyName, licenseCode);
             
        }
        /// <summary>
        /// Gets the start date of using trial time.
        /// </summary>
        public static string GetTrialStartDateString()
        {
            // The raw stored text; GetTrialStartDate is the method that parses it and creates it
            // on first use.
            string startdate = RegEdit.GetValue(RegEdit.RegPathInfo, TrialStartDate, "");
            return startdate;
        }
        /// <summary>
        /// Sets the stat date of using trial time to local.
        /// </summary>
        public static void SetTrialStartDateString(string startdate)
        {
            // Stores any text given; GetTrialStartDate later parses it with DateTime.TryParse in
            // the current culture, so the format must suit that culture.
            RegEdit.SetValue(RegEdit.RegPathInfo, TrialStartDate, startdate);

        }
        /// <summary>
        /// Reads the recorded trial start and, when none exists, records the current local time so
        /// the trial clock starts on this first call.
        /// </summary>
        public static DateTime GetTrialStartDate()
        {
            string sds = GetTrialStartDateString();
            // Empty means no start was recorded yet; writing DateTime.Now here makes every later
            // call see the same start.
            if (sds == "")
            {
                sds = DateTime.Now.ToString();
                SetTrialStartDateString(sds);
            }
            // Every '?' is removed before parsing, so stored text that carries them can still
            // parse.
            sds = sds.Replace("?", "");
            DateTime dtResult;
            // The TryParse result is not checked; text that does not parse leaves dtResult at
            // DateTime.MinValue, which ValidateLicense then treats as the start, giving a trial
            // end of MinValue plus 14 days.
            DateTime.TryParse(sds, out dtResult);
            return dtResult;
        }
        public static void SetTrialStartDate(DateTime startdate)
        {
            // Uses DateTime.ToString in the current culture, the same form GetTrialStartDate
            // writes on first use.
            RegEdit.SetValue(RegEdit.RegPathInfo, TrialStartDate, startdate.ToString());
        }
        /// <summary>
        /// Extracts the info by activation code.
        /// </summary>
        /// <param name="licenseKey">The activation code.</param>
        /// <param name="bSuccess">Decrypting is success or failed.</param>
        /// <returns></returns>
        private static LicInfo ExtractInfoByLicense(string licenseKey, out bool bSuccess)
        {
            // Decrypt sets bSuccess; the fields below are only parsed when it is true.
            string licstring = Decrypt(licenseKey, out bSuccess);
            // An empty code is forced to count as a failure whatever Decrypt reported.
            if (licenseKey == "") bSuccess = false;
            string[] parts;
            LicInfo licinfo = new LicInfo();
            string sLightMail = "";
            string sLightStartDate = "";
            string sLightDuration = "";
            string sLightTier = "";
            if (bSuccess)
            {
                // Fields are taken by position from the split plaintext: mail, start date,
                // duration, tier; fields missing at the end stay empty.
                parts = StringUtils.SplitBySemiColon(licstring);
                if (parts.Length >= 1) sLightMail = parts[0].Trim();
                if (parts.Length >= 2) sLightStartDate = parts[1].Trim();
                if (parts.Length >= 3) sLightDuration = parts[2].Trim();
                if (parts.Length >= 4) sLightTier = parts[3].Trim();
            }

            licinfo.MailAddress = sLightMail;

            DateTime dtStartDate;
            // EndDate and the duration are only considered when the start date parses.
            if (DateTime.TryParse(sLightStartDate, out dtStartDate))
            {
                licinfo.StartDate = dtStartDate;

                int expiry_nums = 0;
                // Duration is a number followed by a one-letter unit; "2m" splits into 2 and "m",
                // giving StartDate.AddMonths(2).
                string expiry_symbol = sLightDuration.Substring(0, sLightDuration.Length - 1);
                string expiry_unit = sLightDuration.Substring(sLightDuration.Length - 1, 1).ToLower();
                int tmp;
                if (int.TryParse(expiry_symbol, out tmp))
                {
                    expiry_nums = tmp;
                    // Units y, m, w and d are recognised, case-insensitively; "3w" adds 3 * 7 = 21
                    // days, any other letter makes EndDate equal StartDate, and a non-numeric
                    // count leaves EndDate unset.
                    if (expiry_unit == "y") licinfo.EndDate = licinfo.StartDate.AddYears(expiry_nums);

                    else if (expiry_unit == "m") licinfo.EndDate = licinfo.StartDate.AddMonths(expiry_nums);

                    else if (expiry_unit == "w") licinfo.EndDate = licinfo.StartDate.AddDays(expiry_nums * 7);

                    else if (expiry_unit == "d") licinfo.EndDate = licinfo.StartDate.AddDays(expiry_nums);
                    else licinfo.EndDate = licinfo.StartDate;
                }
                
            }
            int iLightTier = 0;
            int tmp2;
            // The tier is clamped to 0..4 before the cast, so "7" becomes 4 and "-2" becomes 0; a
            // non-numeric tier leaves Tier unassigned here.
            if (int.TryParse(sLightTier, out tmp2))
            {
                iLightTier = tmp2;
                if (iLightTier < 0) iLightTier = 0;
                if (iLightTier > 4) iLightTier = 4;
                licinfo.Tier = (Tiers)iLightTier;
            }
            
            // Returned on failure too, with an empty mail address and the dates and tier not set.
            return licinfo;

        }

        /// <summary>
        /// Asks CryptoLicense for this machine's code as a string.
        /// </summary>
        private static string GetMachineCode()
        {
            CryptoLicense key = new CryptoLicense();

            return key.GetLocalMachineCodeAsString();

        }


        /// <summary>
        /// Trims and lower-cases a duration such as "10d", "6m" or "1y" and adds it to dtstart;
        /// there is no week unit here, so any letter other than d, m or y returns dtstart
        /// unchanged, and Convert.ToInt32 throws when the number part is not an integer.
        /// </summary>
        public static DateTime GetUntil(DateTime dtstart, string duration)
        {
            duration = duration.Trim().ToLower();
            string strunit = duration.Substring(duration.Length - 1, 1);
            duration = duration.Substring(0, duration.Length - 1);
            int expireduration = Convert.ToInt32(duration);
            if (strunit == "d")
            {
                return dtstart.AddDays(expireduration);
            }
            else if (strunit == "m")
            {
                return dtstart.AddMonths(expireduration);
            }
            else if (strunit == "y")
            {
                return dtstart.AddYears(expireduration);
            }

            return dtstart;
        }
        /// <summary>
        /// Validates the license.
        /// </summary>
        /// <param name="license">The license.</param>
        /// <returns></returns>
        public static bool ValidateLicense(string license)
        {
            
            // Success depends only on decryption; of the LicInfo fields only Tier is used here.
            LicInfo li = ExtractInfoByLicense(license, out var bSuccess);
            DateTime dt_now = DateTime.Now;
            if (bSuccess)
            {
                Activated = true;
                CurrentTier = li.Tier;
                return true;
            }
            else
            {
                // Decryption failed, so the state falls back to the trial rules below.
                Activated = false;

                // May write the current time on its first call, so checking an invalid code also
                // starts the trial clock.
                DateTime trstart = GetTrialStartDate();
                
                // The trial lasts 14 days from the recorded start: a start on the 1st at 09:00
                // ends on the 15th at 09:00, and the comparison below still counts that exact
                // moment as inside the trial.
                DateTime dt_trialuntile = trstart.AddDays(14);
                TrialExpiredDate = dt_trialuntile;

                if (dt_now <= dt_trialuntile)
                {
                    UsingTrial = true;
                    // The app runs at Developer tier for the length of the trial.
                    CurrentTier = Tiers.Developer;
                }
                else
                {
                    UsingTrial = false;
                    CurrentTier = Tiers.Nothing;
                }

                // Returns false even while a trial is active; callers read UsingTrial to tell an
                // active trial from an expired one.
                return false;
            }
        }

        public static void Load()
        {

            // Re-derives the static license state from the stored code; nothing is written back
            // except a first trial start date.
            ValidateLicense(GetLicenseCode());

        }

        public static bool IsValidLicense(string license)
        {
            // Behaves exactly like ValidateLicense, including its changes to Activated,
            // CurrentTier and the trial fields.
            return ValidateLicense(license);
        }

        /// <summary>
        /// Activates by license code online.
        /// </summary>
        /// <param name="licenseCode">The license code.</param>
        /// <param name="bSuccess">if set to <c>true</c> [b success].</param>
        /// <param name="msg">The message.</param>
        public static void Activate(string licenseCode, out bool bSuccess, out string msg)
        {
            // Decrypts only to learn whether the code is well formed; the returned LicInfo is
            // discarded.
            ExtractInfoByLicense(licenseCode, out bool bDecryptSuccess);
            bSuccess = false;
            msg = "error";

            if (!bDecryptSuccess)
            {
                bSuccess = false;
                msg = "Activation failed." + Environment.NewLine + "Invalid Activation Code!";
                return;
            }

            // This updates Activated and CurrentTier before the online request, and they keep
            // those values whatever the server answers; only bSuccess is overwritten below.
            if (bDecryptSuccess)
            {
                bSuccess = ValidateLicense(licenseCode);
            }

            // Posts the code with act set to activate; the returned text is parsed as JSON below.
            string result = CsWebRequest.GetRequest(new Dictionary<string, string>() {
                { "api_key", "test-api-key" },
                {"act","activate" },
                {"license",licenseCode }, }
            , "", "POST");

            dynamic response = null;

            // Any parse exception is swallowed, leaving response null, which is then reported as a
            // connection problem.
            try
            {
                response = JsonConvert.DeserializeObject(result);

            }
            catch
            {
                
            }
            // Covers both a failed parse and a body that deserializes to null.
            if (response == null)
            {
                bSuccess = false;
                msg = "Activation failed." + Environment.NewLine + "Please check your internet and try again";
                return;

            }
            // Reads the status property dynamically; only "success" and "used" are told apart, and
            // every other value gives the generic failure message.
            string status = response.status;
            if (status == "success")
            {
                bSuccess = true;
                msg = "Successfully Activated!";
            }
            else if (status == "used")
            {
                bSuccess = false;
                msg = "Activation failed. This license was already used." + Environment.NewLine + "To use on this computer, you should deactivate on other computer.";
            }
            else
            {
                bSuccess = false;
                msg = "Activation failed.Some wrong went.";
            }

        }

        /// <summary>
        /// Opens a TCP connection to the NIST daytime service on port 13, reads until the server
        /// closes the stream, and returns the time as text in the current culture, or an empty
        /// string when nothing was read.
        /// </summary>
        public static string GetOnlineDateTime()
        {
            TcpClient time = new TcpClient("time.nist.gov", 13);

            string timeString = "";
            using (var reader = new StreamReader(time.GetStream()))
            {
                string response = reader.ReadToEnd();
                if (response != "")
                {
                    // Takes 17 characters from offset 7 and treats them as "yy-MM-dd HH:mm:ss";
                    // the "20" prefix turns the two-digit year into the four digits ParseExact
                    // expects.
                    string utcDateTimeString = response.Substring(7, 17);
                    utcDateTimeString = "20" + utcDateTimeString;
                    // AssumeUniversal reads the time as UTC, and the parsed DateTime comes back
                    // converted to local time, so the returned text is local time.
                    timeString = DateTime.ParseExact(utcDateTimeString, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal).ToString();

                }

            }
            return timeString;
        }

        /// <summary>
        /// Encrypts the specified string.
        /// </summary>
        /// <param name="toEncrypt">To encrypt.</param>
        /// <param name="bSuccess">if set to <c>true</c> [b success].</param>
        /// <returns></returns>
        public static string Encrypt(string toEncrypt, out bool bSuccess)
        {
            try
            {
                #region " AES "
                string toEncryptString = toEncrypt;
                string securityKey = SecurityKey;

                // SHA256
                SHA256 kh = SHA256.Create();
                // SHA-256 of the ASCII key bytes yields exactly 32 bytes, the length of an AES-256
                // key.
                byte[] arrKey = kh.ComputeHash(Encoding.ASCII.GetBytes(securityKey));

                byte[] arrInitVector = InitVector;

                Aes aes = Aes.Create();

                // Mode, key and IV must match Decrypt exactly; changing any one of them breaks
                // decoding of existing codes.
                aes.Mode = CipherMode.CBC;
                aes.Key = arrKey;
                aes.IV = arrInitVector;

                var memoryStream = new MemoryStream();
                var cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write);

                // The plaintext is ASCII-encoded, so characters outside ASCII do not survive a
                // round trip.
                byte[] text = Encoding.ASCII.GetBytes(toEncryptString);
                cryptoStream.Write(text, 0, text.Length);
                // FlushFinalBlock writes the padded last block; memoryStream would lack the final
                // bytes if ToArray ran before it.
                cryptoStream.FlushFinalBlock();

                var encryptedBytes = memoryStream.ToArray();

                memoryStream.Close();
                cryptoStream.Close();

                string base64Encrypted = Convert.ToBase64String(encryptedBytes, 0, encryptedBytes.Length);
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(base64Encrypted);
                string sresult = "";
                int stringnum = 0;
                // Each Base64 character is shifted by its position and nShift, wrapped into 0..255
                // and written as its two-letter token, so the output is twice the Base64 length;
                // byte 65 at position 2 gives 65 + 2 + 15 = 82 and the token stored for 82.
                foreach (byte bString in bytes)
                {
                    int sdd = bString + stringnum + nShift;
                    // Subtracting 256 maps the sum back into the 0..255 keys of dicNumStr.
                    if (sdd > 255) sdd -= 256;

                    dicNumStr.TryGetValue(sdd, out string str);
                    sresult += str;
                    stringnum++;
                }


                bSuccess = true;
                return sresult;
                #endregion
            }
            catch
            {
                bSuccess = false;
                // Any exception yields the text "--Error" with bSuccess false, so callers must
                // check bSuccess rather than the returned string.
                return "--Error";
            }

        }

        /// <summary>
        /// Decrypts the specified cipher.
        /// </summary>
        /// <param name="cipherString">The cipher.</param>
        /// <param name="bSuccess">if set to <c>true</c> [b success].</param>
        /// <returns></returns>
        public static string Decrypt(string cipherString, out bool bSuccess)
        {
            try
            {
                #region " AES "
                // first, change of bytes.
                int bytenum = cipherString.Length / 2;
                // Every two letters become one byte; integer division drops a trailing odd letter.
                byte[] newbytes = new byte[bytenum];
                for (int i = 0; i < bytenum; i++)
                {
                    string str = cipherString.Substring(i * 2, 2);
                    // Reverses the shift in Encrypt: the token for 82 at position 2 gives 82 - 2 -
                    // 15 = 65; a pair missing from dicStrNum leaves bytestring at 0 before the
                    // subtraction.
                    dicStrNum.TryGetValue(str, out int bytestring);
                    bytestring = bytestring - i - nShift;
                    if (bytestring < 0) bytestring += 256;
                    newbytes[i] = (byte)bytestring;
                }
                cipherString = System.Text.Encoding.ASCII.GetString(newbytes);

                // Throws FormatException when the unshifted text is not valid Base64, and the
                // outer catch turns that into a failure.
                byte[] cipherBytes = Convert.FromBase64String(cipherString);

                string securityKey = SecurityKey;

                // SHA256
                SHA256 kh = SHA256.Create();
                byte[] arrKey = kh.ComputeHash(Encoding.ASCII.GetBytes(securityKey));
                byte[] arrInitVector = InitVector;

                Aes aes = Aes.Create();

                aes.Mode = CipherMode.CBC;
                aes.Key = arrKey;
                aes.IV = arrInitVector;

                var memoryStream = new MemoryStream();
                var cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Write);

                string plainString = String.Empty;
                try
                {
                    cryptoStream.Write(cipherBytes, 0, cipherBytes.Length);
                    // A wrong key or altered ciphertext normally fails here with a padding
                    // CryptographicException, which also reaches the outer catch.
                    cryptoStream.FlushFinalBlock();

                    var decryptedBytes = memoryStream.ToArray();

                    plainString = Encoding.ASCII.GetString(decryptedBytes, 0, decryptedBytes.Length);
                }
                finally
                {
                    // Runs whether or not decryption threw, and any exception still propagates to
                    // the outer catch afterwards.
                    memoryStream.Close();
                    cryptoStream.Close();
                }

                bSuccess = true;
                return plainString;
                #endregion
            }
            catch
            {
                bSuccess = false;
                return "--Error";
            }

        }
        #endregion

        /// <summary>
        /// Joins several resource strings into one message about activation needing a network
        /// connection.
        /// </summary>
        public static string Msg_ActivateErrorOnNetwork = Resources.Activation_requires_a_valid_in +
                                                    Resources.Please_connect_and_try_again +
                                                    Resources.If_you_are_connected_to_the_in +
                                                    Resources.Does_your_firewall_display_a_p +
                                                    Resources.If_so_please_follow_the_instru;
        public static string Msg_ActivateErrorOnService = Resources.Invalid_License_Code_was_used;
        public static string Msg_TrialCodeAlreadyUsed = Resources.This_trial_code_was_already_us;
        public static string Msg_InvalidOrExpiredCode = Resources.This_license_code_is_a_invalid;
        public static string Contact_Email_Address = "support@vendor.example";
        /// <summary>
        /// Gets or sets the service URL.
        /// </summary>
        public string ServiceURL
        {
            // Instance property; none of the static methods in this class read it.
            get;
            set;
        }

        public LicService()
        {

        }

        /// <summary>
        /// Set by ValidateLicense on every failed decryption to the trial start plus 14 days.
        /// </summary>
        public static DateTime TrialExpiredDate;
        public static DateTime LicExpiredDate;
        /// <summary>
        /// True only after ValidateLicense finds no valid code and the current time is still inside
        /// the 14-day window.
        /// </summary>
        public static bool UsingTrial = false;
    }

        /// <summary>
        /// Plain holder for an email, ID and machine code; the parameterless constructor leaves all
        /// three null.
        /// </summary>
        public class LsInfo
        {
            public string email;
            public string ID;
            public string machineCode;

            public LsInfo()
            {

            }

            public LsInfo(string email, string ID, string machineCode)
            {
                this.email = email;
                this.ID = ID;
                this.machineCode = machineCode;
            }
        }

        /// <summary>
        /// Holds no state or behaviour beyond its empty constructor.
        /// </summary>
        public class LsDatabase
        {

            public LsDatabase()
            {
            }
        }

}
