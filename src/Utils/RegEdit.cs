/*
 * Stores and reads add-in settings as registry string values, mostly under the HKEY_CURRENT_USER
 * key RegPathName, each passed through CryptoTool.Encrypt on write and CryptoTool.Decrypt on read.
 * The two-argument GetValue and SetValue first read "lictype" and, when it reads as "rib", prefix
 * the value name with "rib", so one setting can exist under two names. Typed getters and setters
 * are thin wrappers that convert values to and from text, and most replace bad or missing data
 * with a default. VBA editor options are read unencrypted from a separate key built from
 * VBAVersion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

using Excel = Microsoft.Office.Interop.Excel;
using System.Globalization;

namespace nortaLix.Utils
{
    public class RegEdit
    {
        /// <summary>
        /// Part of the VBA options key path built by GetVBAOption and SetVBAOption. It must be
        /// assigned before either is called: while it is still empty, the path becomes
        /// "...\VBA\\Common" rather than, for example, "...\VBA\X\Common".
        /// </summary>
        public static string VBAVersion = "";

        /// <summary>
        /// Every encrypted setting in this class is stored under this key, including "lictype",
        /// which decides whether value names get the "rib" prefix. The path already starts with
        /// HKEY_CURRENT_USER, so GetKeyName leaves it unchanged.
        /// </summary>
        public static readonly string RegPathName = @"HKEY_CURRENT_USER\Software\Classes\Record\{F3FE7D03-66D0-33E9-BE7E-17FCF47A1937}\Info";
        private static readonly string VBAPathName = @"HKEY_CURRENT_USER\Software\Microsoft\VBA";
        public static readonly string RegPathInfo = @"HKEY_CURRENT_USER\Software\Classes\Record\{B1E5ACD8-725A-4C8B-ADF3-A96843F5EBD1}\Info";
        /// <summary>
        /// These fields hold registry value names, not the values themselves. Renaming one makes
        /// settings stored under the old name unreachable, and the two-argument accessors may add
        /// "rib" in front of the name before it is used.
        /// </summary>
        public static string RegUsage = "Usage";
        public static string RegLeaseValidTill = "LVT";
        public static string Assembly = "Assembly";
        public static string RPLC_WB = "RPLC_WB";
        public static string RPLC_WS = "RPLC_WS";
        public static string RPLC_RNG = "RPLC_RNG";
        public static string Enable_RPLC = "Enable_RPLC";
        public static string IndentEntireProcedureBody = "IndentEntireProcedureBody";
        public static string IndentFirstCommentBlock = "IndentFirstCommentBlock";
        public static string IndentFirstDeclarationBlock = "IndentFirstDeclarationBlock";
        public static string IgnoreEmptyLinesWhenLocatingFirst = "IgnoreEmptyLinesWhenLocatingFirst";
        public static string IndentCase = "IndentCase";
        public static string AutoIndentForInserting = "AutoIndentForInserting";
        public static string AlignContinuations = "AlignContinuations";
        public static string IgnoreOperators = "IgnoreOperators";
        public static string AlignDims = "AlignDims";
        public static string AlignDimsLength = "AlignDimsLength";
        public static string AlignCommentsWithCode = "AlignCommentsWithCode";
        public static string EndOfLineCommentStyle = "EndOfLineCommentStyle";
        public static string AlignInColumnLength = "AlignInColumnLength";
        public static string TabWidth = "TabWidth";
        public static string RequireDeclaration = "RequireDeclaration";
        public static string UpgradeShown = "UpgradeShown";
        public static string SaleShown = "SaleShown";
        public static string DBCheck = "DBCheck";
        public static string BonusCodeShown = "BonusCodeShown";
        public static string Culture_Info = "CultureInfo";
        public static string Answered = "Answered";
        public static string AM_HaveEverLoggedIn = "HaveEverLoggedIn";
        public static string CustomCodeFolder = "CustomCodeFolder";
        public static string AutoMacro_LastShown = "LastShown";
        public static string AutoMacro_Showns = "nShown";
        public static string Subscription_Id = "subscription_id";

        /// <summary>
        /// More value-name strings; the same renaming caution applies.
        /// </summary>
        public static string Menu_Ifs = "Menu_Ifs";
        public static string Menu_ForsAndLoops = "Menu_ForsAndLoops";
        public static string Menu_MessageBoxes = "Menu_MessageBoxes";
        public static string Menu_Fxs = "Menu_Fxs";
        public static string Menu_Events = "Menu_Events";
        public static string Menu_Text = "Menu_Text";
        public static string Menu_DateTime = "Menu_DateTime";
        public static string Menu_Files = "Menu_Files";
        public static string Menu_Arrays = "Menu_Arrays";
        public static string Menu_Tables = "Menu_Tables";

        public static string Menu_ProcedureBuilder = "Menu_ProcedureBuilder";
        public static string Menu_CopyAndPasteBuilder = "Menu_CopyAndPasteBuilder";
        public static string Menu_LoopsBuilder = "Menu_LoopsBuilder";
        public static string Menu_MessageBoxBuilder = "Menu_MessageBoxBuilder";
        public static string Menu_FormatBuilder = "Menu_FormatBuilder";
        public static string Menu_ArrayBuilder = "Menu_ArrayBuilder";
        public static string Menu_FileBuilder = "Menu_FileBuilder";
        public static string Menu_ClassBuilder = "Menu_ClassBuilder";
        public static string Menu_PropertyBuilder = "Menu_PropertyBuilder";
        public static string Menu_UserFormBuilder = "Menu_UserFormBuilder";

        public static string TB1_CodeLibraryBasic_RowIndex = "TB1_CodeLibraryBasic_RowIndex";
        public static string TB1_CodeLibraryBasic_Left = "TB1_CodeLibraryBasic_Left";

        public static string TB2_CodeLibraryExperienced_RowIndex = "TB2_CodeLibraryExperienced_RowIndex";
        public static string TB2_CodeLibraryExperienced_Left = "TB2_CodeLibraryExperienced_Left";

        public static string TB3_CodeBuilders_RowIndex = "TB3_CodeBuilders_RowIndex";
        public static string TB3_CodeBuilders_Left = "TB3_CodeBuilders_Left";

        public static string TB4_Github_RowIndex = "TB4_Github_RowIndex";
        public static string TB4_Github_Left = "TB4_Github_Left";

        public static string TB5_Others_RowIndex = "TB5_Others_RowIndex";
        public static string TB5_Others_Left = "TB5_Others_Left";

        public static string TB6_CustomCode_RowIndex = "TB6_CustomCode_RowIndex";
        public static string TB6_CustomCode_Left = "TB6_CustomCode_Left";

        public static string TB7_ClipboardHistory_RowIndex = "TB7_ClipboardHistory_RowIndex";
        public static string TB7_ClipboardHistory_Left = "TB7_ClipboardHistory_Left";

        public static string MaxRowIndex = "MaxRowIndex";
        public static string BonusUnlocked = "BonusActivated";
        public static string UnlockBonusCode = "UnlockBonusCode";
        public static string ExpirationDate = "ExpirationDate";
        public static string TrialSaleExpirationDate = "TrialSaleExpirationDate";
        public static string SaleLastShownDate = "SaleLastShownDate";

        public static string HideClipboardHistory = "HideClipboardHistory";
        public static string CrossCursor = "CrossCursor";
        public static string CrossColor = "CrossColor";
        public static string CrossPositionVisible = "CrossPositionVisible";
        public static string CrossTransparency = "CrossTransparency";
    
        public static string QRCode_OutputToSheet = "QRCode_OutputToSheet";
        public static string QRCode_OutputToFile = "QRCode_OutputToFile";
        public static string QRCode_OutputFolder = "QRCode_OutputFolder";
        public static string QRCode_Size = "QRCode_Size";
        public static string QRCode_ECCLevel = "QRCode_ECCLevel";

        public static string ShortCutCoach_Visible = "ShortCutCoach_Visible";

        public static string AI_URL = "AI_URL";

    /// <summary>
    /// Reads a setting from RegPathName under a name that depends on "lictype", and returns
    /// defaultValue if the read fails. Each call performs one extra registry read to check
    /// "lictype".
    /// </summary>
    public static string GetValue(String valueName, string defaultValue = "")
    {
        string value = defaultValue;
        // The prefix is added when "lictype" decrypts to "rib". It is also added when that read
        // fails and falls back to its "rib" default, for example when the key is absent. Example:
        // "SaleShown" becomes "ribSaleShown".
        if(GetValue2(RegPathName,"lictype","rib")== "rib")
        {
            valueName = "rib" + valueName;
        }
        try
        {
            value = GetValue2(RegPathName, valueName, defaultValue).ToString();
        }
        catch
        {
            value = defaultValue;
        }
        return value;
    }
        // General Settings
        public static string GetValue(String keyName, String valueName, String defaultValue)
        {
            // Registry.GetValue returns defaultValue when the value name is missing. It returns
            // null when the key is missing, and calling ToString on that null throws, which the
            // catch turns into defaultValue.
            keyName = GetKeyName(keyName);
            string value = defaultValue;

            try
            {
                value = Microsoft.Win32.Registry.GetValue(keyName, valueName, defaultValue).ToString();
                bool bValidDecryption;
                // In this overload the out flag alone decides validity: text that does not decrypt
                // validly yields defaultValue, not the raw stored string. Note that a missing
                // value hands defaultValue itself to Decrypt.
                value = CryptoTool.Decrypt(value, out bValidDecryption);
                if (!bValidDecryption)
                {
                    value = defaultValue;
                }
            }
            catch
            {
                value = defaultValue;
            }
            return value;
        }

        public static void SetValue(String keyName, String valueName, String value)
        {
            // Registry.SetValue creates the key if it does not exist and stores the encrypted text
            // as a string value. Exceptions are not caught here and reach the caller.
            keyName = GetKeyName(keyName);
            value = CryptoTool.Encrypt(value);
            Microsoft.Win32.Registry.SetValue(keyName, valueName, value);
        }

        /// <summary>
        /// Applies the same "lictype" check as the two-argument GetValue. A value written here is
        /// therefore found by GetValue only while "lictype" gives the same answer at both times.
        /// </summary>
        public static void SetValue(String valueName, String value)
        {
            if (GetValue2(RegPathName, "lictype", "rib") == "rib")
            {
                valueName = "rib" + valueName;
            }
            SetValue2(RegPathName, valueName, value);
        }
        // Windows Registry Settings
        public static string GetValue2(String keyName, String valueName, String defaultValue)
        {
            // Behaves like the three-argument GetValue, including the null-key case handled by the
            // catch, but decides validity differently.
            keyName = GetKeyName(keyName);
            string value = defaultValue;

            try
            {
                value = Microsoft.Win32.Registry.GetValue(keyName, valueName, defaultValue).ToString();
                bool bValid;
                value = CryptoTool.Decrypt(value, out bValid);
                // The out flag from Decrypt is not consulted. Instead, any decrypted text
                // containing "Wrong Input" is replaced by defaultValue, so text that decrypts
                // differently but lacks that phrase is returned as it is.
                if (value.IndexOf("Wrong Input") != -1)
                {
                    value = defaultValue;
                }
            }
            catch
            {
                value = defaultValue;
            }
            return value;
        }

        public static void SetValue2(String keyName, String valueName, String value)
        {
            // Same write path as the three-argument SetValue: the value is encrypted, the key is
            // created if needed, and exceptions are not caught.
            keyName = GetKeyName(keyName);
            value = CryptoTool.Encrypt(value);
            Microsoft.Win32.Registry.SetValue(keyName, valueName, value);
        }

        /// <summary>
        /// Rewrites an "HKCR\CLSID\" segment into the per-user classes path. For example,
        /// "HKCR\CLSID\{x}\Info" becomes "HKEY_CURRENT_USER\Software\Classes\Record\{x}\Info".
        /// Replace acts on every occurrence, not only on a leading one.
        /// </summary>
        private static string GetKeyName(string keyName)
        {
            keyName = keyName.Replace("HKCR\\CLSID\\", "HKEY_CURRENT_USER\\Software\\Classes\\Record\\");
            return keyName;
        }

        // VBA Settings
        private static string GetVBAOption(String valueName, string defaultValue)
        {
            string value;
            // VBA options are read as raw text, without decryption, from the Common subkey of the
            // current VBAVersion.
            string keyName = string.Format(@"{0}\{1}\Common", VBAPathName, VBAVersion);

            try
            {
                // When the key exists but the value is missing, the call returns defaultValue and
                // nothing is written back.
                value = Microsoft.Win32.Registry.GetValue(keyName, valueName, defaultValue).ToString();
            }
            catch
            {
                // A missing key makes GetValue return null, so ToString throws and control reaches
                // this point. The default is then written, which creates the key, so later reads
                // find a stored value; a failure of that write is ignored.
                try
                {
                    SetVBAOption(valueName, defaultValue);
                }
                catch { }

                value = defaultValue;
            }

            return value;
        }

        private static void SetVBAOption(String valueName, string value)
        {
            string keyName = string.Format(@"{0}\{1}\Common", VBAPathName, VBAVersion);
            try
            {
                // Failures, such as a malformed key path, are swallowed, so callers cannot tell
                // whether the write succeeded.
                Microsoft.Win32.Registry.SetValue(keyName, valueName, value);
            }
            catch { }
        }

        public static bool GetAutoIndentForInserting()
        {
            // The comparison is exact and case-sensitive: a stored "True" or "1" yields false.
            if (GetVBAOption(AutoIndentForInserting, "true") == "true")
            {
                return true;
            }
            return false;
        }

        public static int GetTabWidth()
        {
            // A non-numeric stored value makes Convert.ToInt32 throw FormatException, which is not
            // caught here.
            return Convert.ToInt32(GetVBAOption(TabWidth, "4"));
        }

        // Upgrade Prompt
        public static int GetUpgradeShown()
        {
            // The stored text goes through Convert.ToInt32 with no catch. An empty or non-numeric
            // value, such as an empty string returned by a decryption, throws FormatException to
            // the caller, and the same holds for the other unguarded integer getters below.
            return Convert.ToInt32(GetValue(UpgradeShown, "0"));
        }

        public static void SetUpgradeShown(int value)
        {
            SetValue(UpgradeShown, value.ToString());
        }

        // Sale Prompt
        public static int GetSaleShown()
        {
            return Convert.ToInt32(GetValue(SaleShown, "0"));
        }

        public static void SetSaleShown(int value)
        {
            SetValue(SaleShown, value.ToString());
        }

        // Database Check
        public static int GetDBCheck()
        {
            return Convert.ToInt32(GetValue(DBCheck, "0"));
        }

        public static void SetDBCheck(int value)
        {
            SetValue(DBCheck, value.ToString());
        }

        // Get and set nortaLix form Culture Info
        public static string GetCultureInfo()
        {
            return GetValue(Culture_Info, "en-US");
        }

        public static void SetCultureName(string value)
        {
            SetValue(Culture_Info, value);
        }

         // Get and set nortaLix form expiration date
        public static string GetExpirationDate() 
        {
            return GetValue(ExpirationDate, "");
        }

        public static void SetExpirationDate(string value)
        {
            SetValue(ExpirationDate, value);
        }

        public static string GetLastLoaded()
        {
            return GetValue("LastLoaded", "");
        }

        public static void SetLastLoaded(string value)
        {
            SetValue("LastLoaded", value);
        }

        public static string GetLastShownOngoingTrial()
        {
            return GetValue("LastShownOngoingTrial", "");
        }

        public static void SetLastShownOngoingTrial(string value)
        {
            SetValue("LastShownOngoingTrial", value);
        }

        // Get and set trial sale expiration date
        public static string GetTrialSaleExpirationDate() 
        {
            return GetValue(TrialSaleExpirationDate, "");
        }

        public static void SetTrialSaleExpirationDate(string value)
        {
            SetValue(TrialSaleExpirationDate, value);
        }

        // Get and set sale last shown date
        public static string GetSaleLastShownDate()
        {
            return GetValue(SaleLastShownDate, "");
        }

        public static void SetSaleLastShownDate(string value)
        {
            SetValue(SaleLastShownDate, value);
        }

        //Get and Set AutoMacro Showns
        public static int GetLastShown()
        {
            // Unlike GetShowns and the other integer getters, this one catches conversion failures
            // and returns 0.
            int nLastShown = 0;

            try
            {
                nLastShown = Convert.ToInt32(GetValue(AutoMacro_LastShown, "0"));
            }
            catch
            {
                nLastShown = 0;
            }
            return nLastShown;
        }

        public static void SetLastShown(int nLastShown)
        {
            SetValue(AutoMacro_LastShown, nLastShown.ToString());
        }

        //Get and Set AutoMacro Showns
        public static int GetShowns()
        {
            return Convert.ToInt32(GetValue(AutoMacro_Showns, "0"));
        }

        public static void SetShowns(int nShown)
        {
            SetValue(AutoMacro_Showns, nShown.ToString());
        }

        public static string GetSubscriptionId()
        {
            return GetValue(Subscription_Id, "");
        }

        public static void SetSubscriptionId(string strSubscriptionId)
        {
            SetValue(Subscription_Id, strSubscriptionId);
        }

        public static bool HaveEverLoggedIn()
        {
            try
            {
                // Only the exact text "true" counts as logged in; LoggedInOnce writes that text.
                return (GetValue(AM_HaveEverLoggedIn, "false") == "true");
            }
            catch
            {
                return false;
            }
        }

        public static void LoggedInOnce()
        {
            SetValue(AM_HaveEverLoggedIn, "true");
        }

        public static void NotLoggedIn()
        {
            SetValue(AM_HaveEverLoggedIn, "false");
        }

        


        // CrosshairCursor
        public static void SetCrossCursor(int value)
        {
            // The crosshair settings call SetValue2 and GetValue2 directly, so they never receive
            // the "rib" prefix and are shared whatever "lictype" holds.
            SetValue2(RegPathName, CrossCursor, value.ToString());
        }

        public static int GetCrossCursor()
        {
            return Convert.ToInt32(GetValue2(RegPathName, CrossCursor, "0"));
        }

        public static void SetCrossColor(int value)
        {
            SetValue2(RegPathName, CrossColor, value.ToString());
        }

        public static int GetCrossColor()
        {
            // The default is Color.Lime as a signed ARGB integer, -16711936 (0xFF00FF00). It is
            // stored with ToString, so it round-trips through Convert.ToInt32.
            return Convert.ToInt32(GetValue2(RegPathName, CrossColor, Color.Lime.ToArgb().ToString()));
        }

        public static void SetCrossPositionVisible(bool bVisible)
        {
            SetValue2(RegPathName, CrossPositionVisible, bVisible.ToString());
        }

        public static bool GetCrossPositionVisible()
        {
            // Convert.ToBoolean accepts "True" or "true" regardless of case, which matches
            // bool.ToString in the setter. Any other text throws FormatException.
            return Convert.ToBoolean(GetValue2(RegPathName, CrossPositionVisible, "true"));
        }

        public static void SetCrossTransparency(int value)
        {
            SetValue2(RegPathName, CrossTransparency, value.ToString());
        }

        public static int GetCrossTransparency()
        {
            return Convert.ToInt32(GetValue2(RegPathName, CrossTransparency, "15"));
        }

        // QR Code
        public static void SetQRCodeToSheet(bool flag)
        {
            SetValue(QRCode_OutputToSheet, flag.ToString());
        }

        public static bool IsQRCodeToSheet()
        {
            return Convert.ToBoolean(GetValue(QRCode_OutputToSheet, "true"));
        }

        public static void SetQRCodeToFile(bool flag)
        {
            SetValue(QRCode_OutputToFile, flag.ToString());
        }

        public static bool IsQRCodeToFile()
        {
            return Convert.ToBoolean(GetValue(QRCode_OutputToFile, "true"));
        }

        public static void SetQRCodeSize(int value)
        {
            SetValue(QRCode_Size, value.ToString());
        }

        public static int GetQRCodeSize()
        {
            string strQRCodeSize = GetValue(QRCode_Size, "30");
            int QRCodeSize = 30;
            // If the text does not parse, the size stays 30. Any parsed value outside 20 to 400 is
            // also reset to 30: "500" gives 30, "25" gives 25.
            if (int.TryParse(strQRCodeSize, out int tempValue))
            {
                QRCodeSize = tempValue;
            }
            if (QRCodeSize < 20 || QRCodeSize > 400)
            {
                QRCodeSize = 30;
            }
            return QRCodeSize;
        }

        public static void SetQRCodeECCLevel(int value)
        {
            SetValue(QRCode_ECCLevel, value.ToString());
        }

        public static int GetQRCodeECCLevel()
        {
            string strQRCodeECCLevel = GetValue(QRCode_ECCLevel, "1");
            int eccLevel = 1;
            if (int.TryParse(strQRCodeECCLevel, out int tempValue))
            {
                eccLevel = tempValue;
            }
            // Only levels 0 to 3 are kept; anything else, including unparsable text, becomes 1.
            if (eccLevel < 0 || eccLevel > 3)
            {
                eccLevel = 1;
            }
            return eccLevel;

        }

        public static void SetQRCodeOutputFolder(string value)
        {
            SetValue(QRCode_OutputFolder, value);
        }

        public static string GetQRCodeOutputFolder()
        {
            return GetValue(QRCode_OutputFolder, "");
        }

        public static void ShowShortcut(bool value)
        {
            SetValue(ShortCutCoach_Visible, value.ToString());
        }

        public static bool IsShortcutVisible()
        {
            // TryParse leaves the flag false when parsing fails. Unreadable stored text therefore
            // hides the shortcut display, even though the default passed in is "true".
            bool.TryParse(GetValue(ShortCutCoach_Visible, "true"), out bool flag);
            return flag;
        }
    }

}
