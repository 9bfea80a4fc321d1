/*
 * Holds a fixed table that maps identifier strings to a pair of display strings: a keyboard
 * shortcut and a readable label. The constructor builds the table once. After that, GetShortCut
 * looks up a single entry and GetList hands out the whole dictionary. The class has no way to add
 * or remove entries itself, so the table's contents only change if a caller mutates the dictionary
 * that GetList returns.
 */
using System.Collections.Generic;

namespace nortaLix.Utils
{
    /// <summary>
    /// Each instance builds its own copy of the table, so creating several instances repeats that
    /// work but gives them separate dictionaries.
    /// </summary>
    public class ShortcutList
    {
        /// <summary>
        /// Maps identifiers to two-element arrays: index 0 is the shortcut text and index 1 is the
        /// label. It is assigned in the constructor and is never null afterwards.
        /// </summary>
        private Dictionary<string, string[]> _shortcutList;

        public ShortcutList()
        {
            // The table must be filled here because GetShortCut and GetList use _shortcutList
            // without checking for null.
            CreateShortcutList_XL();
        }

        /// <summary>
        /// Builds the table in a local variable and only then assigns the field, so the field never
        /// points at a partly filled dictionary.
        /// </summary>
        private void CreateShortcutList_XL()
        {
            #region "items"

            // Keys use the default ordinal, case-sensitive comparer, so "pasteformatting" and
            // "PasteFormatting" are separate entries. An exactly repeated key would make this
            // initializer throw ArgumentException when the constructor runs. Several identifiers
            // share the same shortcut and label, for example the FileSaveAs variants all map to
            // "F12". Some shortcut strings use U+00A0 non-breaking spaces rather than ordinary
            // spaces, so they do not equal plain-space versions in string comparisons and will not
            // wrap at those spaces when displayed. Within the strings, ">" separates keys pressed
            // in sequence and "+" joins keys held together.
            var shortcutList = new Dictionary<string, string[]>() {
                { "AlignCenter", (new string[] { "Alt\u00A0>\u00A0H\u00A0>\u00A0A\u00A0>\u00A0C", "Align Center" })},
                { "AlignLeft", (new string[] { "Alt\u00A0>\u00A0H\u00A0>\u00A0A\u00A0>\u00A0L", "Align Left"})},
                { "AlignRight", (new string[] { "Alt\u00A0>\u00A0H\u00A0>\u00A0A\u00A0>\u00A0R", "Align Right" })},
                { "AutoFilterClassic", (new string[] { "CTRL + SHIFT + L", "AutoFilter" })},
                { "AutoSum", (new string[] { "ALT + =", "AutoSum" })},
                { "Bold", (new string[] { "CTRL + B", "Bold" })},
                { "BorderErase", (new string[] { "CTRL + SHIFT + _", "Border Erase" })},
                { "BorderNone", (new string[] { "CTRL + SHIFT + _", "Border None" })},
                { "BorderOutside", (new string[] { "CTRL + SHIFT + &", "Border Outside" })},
                { "CalculateFull", (new string[] { "F9", "Calculate" })},
                { "CalculateNow", (new string[] { "F9", "Calculate" })},
                { "CalculateSheet", (new string[] { "F9", "Calculate" })},
                { "CellsDelete", (new string[] { "CTRL + -", "Delete Cells" })},
                { "CellsDeleteSmart", (new string[] { "CTRL + -", "Delete Cells" })},
                { "CellsInsertDialog", (new string[] { "CTRL + +", "Insert Cells" })},
                { "CellsInsertSmart", (new string[] { "CTRL + +", "Insert Cells" })},
                { "ChartInsert", (new string[] { "ALT + F1" ,"Chart Insert"}) },
                { "ClearAll", (new string[] { "Alt\u00A0>\u00A0H\u00A0>\u00A0E\u00A0>\u00A0A", "Clear All" })},
                { "ClearContents", (new string[] { "Delete", "Clear Contents" })},
                { "ColumnsHide", (new string[] { "CTRL + 0", "Hide Columns" })},
                { "ColumnsUnhide", (new string[] { "CTRL + SHIFT + 0", "Unhide Columns" })},
                { "Copy", (new string[] { "Ctrl\u00A0+\u00A0C", "Copy" })},
                { "Cut", (new string[] { "Ctrl\u00A0+\u00A0X", "Cut" })},
                { "FileClose", (new string[] { "ALT + F4", "File Close" })},
                { "FileCloseAll", (new string[] { "ALT + F4", "File Close" })},
                { "FileExit", (new string[] { "ALT + F4", "File Exit" })},
                { "FileNew", (new string[] { "CTRL + N", "File New" })},
                { "FileNewDefault", (new string[] { "CTRL + N", "File New" })},
                { "FileOpen", (new string[] { "CTRL + O", "File Open" })},
                { "FilePrint", (new string[] { "CTRL + P", "File Print" })},
                { "FilePrintPreview", (new string[] { "CTRL + F2", "File Print Preview" })},
                { "FilePrintQuick", (new string[] { "CTRL + P", "File Print" })},
                { "FileSave", (new string[] { "Ctrl\u00A0+\u00A0S", "File Save" })},
                { "FileSaveAs", (new string[] { "F12", "File Save As" })},
                { "FileSaveAsExcel97_2003", (new string[] { "F12", "File Save As" })},
                { "FileSaveAsExcelOpenDocumentSpreadsheet", (new string[] { "F12", "File Save As" })},
                { "FileSaveAsExcelXlsb", (new string[] { "F12", "File Save As" })},
                { "FileSaveAsExcelXlsx", (new string[] { "F12", "File Save As" })},
                { "FileSaveAsExcelXlsxMacro", (new string[] { "F12", "File Save As" })},
                { "FileSaveAsOtherFormats", (new string[] { "F12", "File Save As" })},
                { "FileSaveAsPdfOrXps", (new string[] { "F12", "File Save As" })},
                { "FillDown", (new string[] { "Ctrl\u00A0+\u00A0D", "Fill Down" })},
                { "FillRight", (new string[] { "Ctrl\u00A0+\u00A0R", "Fill Right" })},
                { "Filter", (new string[] { "CTRL + SHIFT + L", "Filter" })},
                { "FilterReapply", (new string[] { "CTRL + SHIFT + L", "Filter" })},
                { "FindDialogExcel", (new string[] { "CTRL + F", "Find Dialog" })},
                { "FormatCellsDialog", (new string[] { "CTRL + 1", "Format Cells Dialog" })},
                { "FormatCellsFontDialog", (new string[] { "CTRL + 1", "Format Cells Dialog" })},
                { "FunctionWizard", (new string[] { "SHIFT + F3", "Function Wizard" })},
                { "GoTo", (new string[] { "CTRL + G", "GoTo" })},
                { "GoToComments", (new string[] { "CTRL + G", "GoTo" })},
                { "GoToConstants", (new string[] { "CTRL + G", "GoTo" })},
                { "GoToDataValidation", (new string[] { "CTRL + G", "GoTo" })},
                { "GoToFormulas", (new string[] { "CTRL + G", "GoTo" })},
                { "GoToSpecial", (new string[] { "CTRL + G", "GoTo" })},
                { "Help", (new string[] { "F1", "Help" })},
                { "Italic", (new string[] { "CTRL + I", "Italic" })},
                { "MergeCells", (new string[] { "Alt\u00A0>\u00A0H\u00A0>\u00A0M", "Merge Cells" })},
                { "MinimizeRibbon", (new string[] { "CTRL + F1", "Minimize Ribbon" })},
                { "NameCreateFromSelection", (new string[] { "CTRL + SHIFT + F3", "Create Name From Selection" })},
                { "NameManager", (new string[] { "CTRL + F3", "Name Manager" })},
                { "Paste", (new string[] { "Ctrl\u00A0+\u00A0V", "Paste" })},
                { "PasteDestinationFormatting", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteDestinationTheme", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "pasteformatting", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteFormatting", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteFormulasAndNumberFormatting", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteMergeConditionalFormatting", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteNoBorders", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteRefreshableWebQuery", (new string[] { "CTRL\u00A0+\u00A0Alt\u00A0+\u00A0V", "Paste Special" })},
                { "PasteSourceFormatting", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteSourceTheme", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteSpecialDialog", (new string[] { "CTRL\u00A0+\u00A0Alt\u00A0+\u00A0V", "Paste Special" })},
                { "PasteTextOnly", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteTranspose", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteUsingTextImportWizard", (new string[] { "CTRL\u00A0+\u00A0Alt\u00A0+\u00A0V", "Paste Special" })},
                { "PasteValues", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteValuesAndNumberFormatting", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteValuesAndSourceFormatting", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PasteWithColumnWidths", (new string[] { "CTRL + ALT + V", "Paste Special" })},
                { "PercentStyle", (new string[] { "CTRL + SHIFT + %", "Percent Style" })},
                { "PivotChartInsert", (new string[] { "Alt + D + P", "PivotChart Insert" })},
                { "PivotTableInsert", (new string[] { "Alt + D + P", "PivotTable Insert" })},
                { "PlayMacro", (new string[] { "ALT + F8", "Play Macro" })},
                { "PrintPreviewAndPrint", (new string[] { "CTRL + F2", "Print Preview" })},
                { "Refresh", (new string[] { "F9", "Refresh" })},
                { "RefreshAll", (new string[] { "F9", "Refresh" })},
                { "Repeat", (new string[] { "F4", "Repeat" })},
                { "ReplaceDialog", (new string[] { "CTRL + H", "Replace Dialog" })},
                { "RowsHide", (new string[] { "CTRL + 9", "Rows Hide" })},
                { "RowsUnhide", (new string[] { "CTRL + SHIFT + 9", "Rows Unhide" })},
                { "SelectAll", (new string[] { "CTRL + A", "Select All" })},
                { "SheetColumnsDelete", (new string[] { "CTRL + -", "Columns Delete" })},
                { "SheetColumnsInsert", (new string[] { "CTRL + +", "Columns Insert" })},
                { "SheetDelete", (new string[] { "ALT + E + L", "Sheet Delete" })},
                { "SheetInsertPage", (new string[] { "SHIFT + F11", "Sheet Insert" })},
                { "SheetRowsDelete", (new string[] { "CTRL + -", "Rows Delete" })},
                { "SheetRowsInsert", (new string[] { "CTRL + +", "Rows Insert" })},
                { "ShowFormulas", (new string[] { "CTRL + ~", "Show Formulas" })},
                { "SortAscendingExcel", (new string[] { "ALT > A > S > A","Sort Ascending" })},
                { "SortDescendingExcel", (new string[] { "ALT > A > S > d","Sort Descending" })},
                { "Spelling", (new string[] { "F7", "Spelling" })},
                { "Strikethrough", (new string[] { "CTRL + 5", "Strikethrough" })},
                { "TableColumnsDeleteExcel", (new string[] { "CTRL + -", "Table Columns Delete" })},
                { "TableColumnsInsertLeftExcel", (new string[] { "CTRL + +", "Table Columns Insert Left" })},
                { "TableColumnsInsertRightExcel", (new string[] { "CTRL + +", "Table Columns Insert Right" })},
                { "TableInsertExcel", (new string[] { "CTRL + T", "Table Insert" })},
                { "TableRowsDeleteExcel", (new string[] { "CTRL + -", "Table Rows Delete" })},
                { "TableRowsInsertAboveExcel", (new string[] { "CTRL + +", "Table Rows Insert Above" })},
                { "TableRowsInsertBelowExcel", (new string[] { "CTRL + +", "Table Rows Insert Below" })},
                { "Thesaurus", (new string[] { "SHIFT + F7", "Thesaurus" })},
                { "TraceDependents", (new string[] { "Alt\u00A0>\u00A0M\u00A0>\u00A0D", "Trace Dependents" })},
                { "TracePrecedents", (new string[] { "Alt\u00A0>\u00A0M\u00A0>\u00A0P", "Trace Precedents" })},
                { "Underline", (new string[] { "CTRL + U", "Underline" })},
                { "ViewCode", (new string[] { "ALT + F11", "Visual Basic Editor" })},
                { "ViewFormulaBar", (new string[] { "CTRL + SHIFT + U", "Toggle Formula Bar" })},
                { "ViewVisualBasicCode", (new string[] { "ALT + F11", "Visual Basic Editor" })},
                { "VisualBasic", (new string[] { "ALT + F11", "Visual Basic Editor" })},
                { "WindowClose", (new string[] { "CTRL + F4", "Window Close" })},
                { "WindowMinimize", (new string[] { "CTRL + F9", "Window Minimize" })},
                { "WindowRestore", (new string[] { "CTRL + F10", "Window Restore" })},
                { "WrapText", (new string[] { "Alt\u00A0>\u00A0H\u00A0>\u00A0W", "Wrap Text" })},
                { "ZoomCurrent100", (new string[] { "CTRL + MouseWheel", "Zoom" })},
                { "ZoomDialog", (new string[] { "CTRL + MouseWheel", "Zoom" })},
                { "ZoomIn", (new string[] { "CTRL + MouseWheel", "Zoom" })},
                { "ZoomOut", (new string[] { "CTRL + MouseWheel", "Zoom" })},
            };

            #endregion

            // From here on, every lookup uses this same dictionary instance.
            _shortcutList = shortcutList;
        }

        /// <summary>
        /// Returns the two-element array for id, or null when id is not a key, because the lookup
        /// is exact and case-sensitive. Callers must check for null before indexing the result.
        /// </summary>
        public string[] GetShortCut(string id)
        {
            
            // The return value of TryGetValue is ignored; on a miss the out variable is set to
            // null. A null id makes TryGetValue throw ArgumentNullException.
            _shortcutList.TryGetValue(id, out string[] shortcut);
            return shortcut;
        }

        /// <summary>
        /// Returns the stored dictionary itself rather than a copy. Adding, removing or changing
        /// entries through the result also changes what later GetShortCut calls return.
        /// </summary>
        public Dictionary<string, string[]> GetList()
        {
            // The returned arrays are the stored ones too, so writing into an element changes the
            // shortcut or label for every user of this instance.
            return _shortcutList;
        }
    }
}
