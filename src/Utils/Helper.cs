using System.Diagnostics;

namespace nortaLix.Utils
{
    /// <summary>
    /// Static links opened from the add-in UI; changing one changes every button that uses it.
    /// </summary>
    public class Helper
    {
        public static string Link_Website = "https://www.addin-vendor.example";
        public static string Link_Download = "https://www.addin-vendor.example/#download";
        public static string Link_Help = "https://help.addin-vendor.example/#doc/qrcode-generator.html";
        public static string Link_LearnTip = "https://learn.addin-vendor.example/how-to-tip.php";
        public static string Link_LearnFunction = "https://learn.addin-vendor.example/how-to-function.php";
        public static string Link_LearnFormula = "https://learn.addin-vendor.example/how-to-formula.php";
        public static string Link_LearnChart = "https://learn.addin-vendor.example/how-to-chart.php";
        public static string Link_LearnVBA = "https://learn.addin-vendor.example/";
        public static string Link_LearnShortcuts = "https://learn.addin-vendor.example/shortcuts";

        /// <summary>
        /// Passes the URL to the shell so it opens in the default browser; Process.Start throws if
        /// the shell cannot handle the target. Mono on Linux no longer hands a URL to the desktop,
        /// so xdg-open does it there.
        /// </summary>
        public static void GotoURL(string url)
        {
            if (System.Environment.OSVersion.Platform == System.PlatformID.Unix)
                Process.Start("xdg-open", url);
            else
                Process.Start(url);
        }
    }
}
