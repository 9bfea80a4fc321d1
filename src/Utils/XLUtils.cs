/*
 * Maps SpreadsheetML attribute strings onto Excel interop values: colours to OLE integers, and
 * border positions, line styles, weights and patterns to Excel enums. Each mapper matches exact,
 * case-sensitive strings and falls back to a default for anything else, null included: left edge,
 * no line, thin weight and no pattern.
 */
using System.Drawing;
using Microsoft.Office.Interop.Excel;

namespace nortaLix.Utils
{
    /// <summary>
    /// Turns SpreadsheetML 2003 attribute values into Excel colours and enum values.
    /// </summary>
    public static class XLUtils
    {
        public static int ColorToOle(Color color)
        {
            // An OLE colour packs blue, green and red from high to low, so red 255,0,0 becomes
            // 255.
            return ColorTranslator.ToOle(color);
        }

        /// <summary>
        /// "#RRGGBB" to an OLE colour; an empty string gives black.
        /// </summary>
        public static int ColorStringToOle(string color)
        {
            if (string.IsNullOrEmpty(color))
                return ColorToOle(Color.Black);
            // "#FF0000" gives 255 and "#0000FF" gives 16711680; HTML colour names are accepted
            // too.
            return ColorToOle(ColorTranslator.FromHtml(color));
        }

        public static XlBordersIndex GetBorderIndex(string position)
        {
            switch (position)
            {
                case "Top": return XlBordersIndex.xlEdgeTop;
                case "Right": return XlBordersIndex.xlEdgeRight;
                case "Bottom": return XlBordersIndex.xlEdgeBottom;
                // DiagonalLeft maps to the down diagonal and DiagonalRight to the up diagonal.
                case "DiagonalLeft": return XlBordersIndex.xlDiagonalDown;
                case "DiagonalRight": return XlBordersIndex.xlDiagonalUp;
                // "Left" lands here along with every unrecognised value.
                default: return XlBordersIndex.xlEdgeLeft;
            }
        }

        public static XlLineStyle GetLineStyle(string lineStyle)
        {
            switch (lineStyle)
            {
                case "Continuous": return XlLineStyle.xlContinuous;
                case "Dash": return XlLineStyle.xlDash;
                case "Dot": return XlLineStyle.xlDot;
                case "DashDot": return XlLineStyle.xlDashDot;
                case "DashDotDot": return XlLineStyle.xlDashDotDot;
                case "SlantDashDot": return XlLineStyle.xlSlantDashDot;
                case "Double": return XlLineStyle.xlDouble;
                // "None" and any unknown name give no line.
                default: return XlLineStyle.xlLineStyleNone;
            }
        }

        public static XlBorderWeight GetBorderWeight(string weight)
        {
            switch (weight)
            {
                // Weights are digits; "1", like any other value, gives thin.
                case "0": return XlBorderWeight.xlHairline;
                case "2": return XlBorderWeight.xlMedium;
                case "3": return XlBorderWeight.xlThick;
                default: return XlBorderWeight.xlThin;
            }
        }

        public static XlPattern GetPattern(string pattern)
        {
            // Only the exact string "Solid" gives a fill pattern.
            return pattern == "Solid" ? XlPattern.xlPatternSolid : XlPattern.xlPatternNone;
        }
    }
}
