// Stand-in for the Microsoft.Office.Interop.Excel enums: the members the add-in names, plus those the
// Email Sender sheet's SpreadsheetML styles map to (border positions, line styles, weights, patterns).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlReferenceStyle
    {
        xlA1
    }

    public enum XlFormControl
    {
        xlButtonControl,
        xlGroupBox,
        xlOptionButton
    }

    public enum XlPlacement
    {
        xlMoveAndSize,
        xlFreeFloating
    }

    public enum XlHAlign
    {
        xlHAlignGeneral,
        xlHAlignLeft,
        xlHAlignCenter,
        xlHAlignRight
    }

    public enum XlVAlign
    {
        xlVAlignBottom,
        xlVAlignTop,
        xlVAlignCenter
    }

    public enum XlLineStyle
    {
        xlLineStyleNone,
        xlContinuous,
        xlDash,
        xlDot,
        xlDashDot,
        xlDashDotDot,
        xlSlantDashDot,
        xlDouble
    }

    public enum XlBorderWeight
    {
        xlHairline,
        xlThin,
        xlMedium,
        xlThick
    }

    public enum XlBordersIndex
    {
        xlEdgeLeft,
        xlEdgeTop,
        xlEdgeBottom,
        xlEdgeRight,
        xlDiagonalDown,
        xlDiagonalUp
    }

    public enum XlPattern
    {
        xlPatternNone,
        xlPatternSolid
    }

    public enum XlFileFormat
    {
        xlHtml
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange
    }
}
