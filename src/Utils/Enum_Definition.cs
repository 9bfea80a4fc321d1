/*
 * Turns the add-in's action, paste-type, file-dialog and event enums into the labels shown to
 * users. Each method switches on its enum and returns a fixed English string. Because ret starts
 * empty and no switch has a default branch, a value with no case returns "" rather than throwing.
 * GetCountOfEnumType counts the names an enum declares.
 */
using System;
using nortaLix.Utils;

namespace nortaLix.Utils
{
    /// <summary>
    /// All members are static. The GetActionName overloads share one name, so the compiler picks
    /// one by the enum type of the argument, and an int argument needs a cast to the intended enum
    /// first.
    /// </summary>
    class Enum_Definition
    {
        /// <summary>
        /// Enum.GetNames counts names, not distinct values, so an enum declaring A = 0 and B = 0
        /// gives 2. A Type that is not an enum makes GetNames throw ArgumentException.
        /// </summary>
        public static int GetCountOfEnumType(Type type)
        {
            return Enum.GetNames(type).Length;
        }

        /// <summary>
        /// Maps 23 cell actions. Labels are longer than the member names: Clear reads "Clear
        /// Everything" to set it apart from ClearContents, and the four formula variants spell out
        /// relative references and offset.
        /// </summary>
        public static string GetActionName(Enum_Actions_Cell value)
        {
            // Stays empty for any value with no case, including an integer cast to
            // Enum_Actions_Cell that matches no listed member. The same holds in every method
            // below.
            string ret = "";
            
            switch (value)
            {
                case Enum_Actions_Cell.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_Cell.ClearContents:
                    ret = "Clear Contents"; break;
                case Enum_Actions_Cell.Clear:
                    ret = "Clear Everything"; break;
                case Enum_Actions_Cell.CopyPaste:
                    ret = "Copy + Paste"; break;
                case Enum_Actions_Cell.CutPaste:
                    ret = "Cut + Paste"; break;
                case Enum_Actions_Cell.Highlight:
                    ret = "Highlight"; break;
                case Enum_Actions_Cell.Style:
                    ret = "Style"; break;
                case Enum_Actions_Cell.Value:
                    ret = "Set Value"; break;
                case Enum_Actions_Cell.ValueOffset:
                    ret = "Set Value Offset by a Cell"; break;
                case Enum_Actions_Cell.Formula:
                    ret = "Set Formula"; break;
                case Enum_Actions_Cell.FormulaR1C1:
                    ret = "Set Formula - Relative References"; break;
                case Enum_Actions_Cell.FormulaOffset:
                    ret = "Set Formula - Offset"; break;
                case Enum_Actions_Cell.FormulaR1C1Offset:
                    ret = "Set Formula - Relative References - Offset"; break;
                case Enum_Actions_Cell.Comment:
                    ret = "Comment"; break;
                // Row and column operations also appear among the cell actions, with a "Row - " or
                // "Column - " prefix. They are separate from the Enum_Actions_Row and
                // Enum_Actions_Column lists mapped further down.
                case Enum_Actions_Cell.RowInsert:
                    ret = "Row - Insert"; break;
                case Enum_Actions_Cell.RowDelete:
                    ret = "Row - Delete"; break;
                case Enum_Actions_Cell.RowHide:
                    ret = "Row - Hide"; break;
                case Enum_Actions_Cell.RowUnhide:
                    ret = "Row - Unhide"; break;
                case Enum_Actions_Cell.ColumnInsert:
                    ret = "Column - Insert"; break;
                case Enum_Actions_Cell.ColumnDelete:
                    ret = "Column - Delete"; break;
                case Enum_Actions_Cell.ColumnHide:
                    ret = "Column - Hide"; break;
                case Enum_Actions_Cell.ColumnUnhide:
                    ret = "Column - Unhide"; break;
                // RunMacro reads "Call Another Macro" for cells, rows and columns, but "Run Macro"
                // for sheets, workbooks and the other object kinds.
                case Enum_Actions_Cell.RunMacro:
                    ret = "Call Another Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 12 row actions with short labels. DoNothing is shown as "DoNothing" with no space,
        /// as in the column overload, while the other overloads print "Do Nothing".
        /// </summary>
        public static string GetActionName(Enum_Actions_Row value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_Row.DoNothing:
                    ret = "DoNothing"; break;
                case Enum_Actions_Row.Delete:
                    ret = "Delete"; break;
                case Enum_Actions_Row.Insert:
                    ret = "Insert"; break;
                case Enum_Actions_Row.Hide:
                    ret = "Hide"; break;
                case Enum_Actions_Row.Unhide:
                    ret = "Unhide"; break;
                case Enum_Actions_Row.Clear:
                    ret = "Clear"; break;
                case Enum_Actions_Row.Highlight:
                    ret = "Highlight"; break;
                case Enum_Actions_Row.AutoFit:
                    ret = "AutoFit"; break;
                case Enum_Actions_Row.Resize:
                    ret = "Resize"; break;
                case Enum_Actions_Row.CopyPaste:
                    ret = "Copy + Paste"; break;
                case Enum_Actions_Row.CutPaste:
                    ret = "Cut + Paste"; break;
                case Enum_Actions_Row.RunMacro:
                    ret = "Call Another Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Gives the same twelve labels as the row overload, case for case. The two take different
        /// enum types, so each needs its own case list, and a label changed in one does not change
        /// in the other.
        /// </summary>
        public static string GetActionName(Enum_Actions_Column value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_Column.DoNothing:
                    ret = "DoNothing"; break;
                case Enum_Actions_Column.Delete:
                    ret = "Delete"; break;
                case Enum_Actions_Column.Insert:
                    ret = "Insert"; break;
                case Enum_Actions_Column.Hide:
                    ret = "Hide"; break;
                case Enum_Actions_Column.Unhide:
                    ret = "Unhide"; break;
                case Enum_Actions_Column.Clear:
                    ret = "Clear"; break;
                case Enum_Actions_Column.Highlight:
                    ret = "Highlight"; break;
                case Enum_Actions_Column.AutoFit:
                    ret = "AutoFit"; break;
                case Enum_Actions_Column.Resize:
                    ret = "Resize"; break;
                case Enum_Actions_Column.CopyPaste:
                    ret = "Copy + Paste"; break;
                case Enum_Actions_Column.CutPaste:
                    ret = "Cut + Paste"; break;
                case Enum_Actions_Column.RunMacro:
                    ret = "Call Another Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 18 sheet actions. The save labels use "Save as" with a lower-case "as", whereas the
        /// workbook overload writes "Save As"; code that compares labels must match each spelling.
        /// </summary>
        public static string GetActionName(Enum_Actions_Sheet value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_Sheet.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_Sheet.Delete:
                    ret = "Delete"; break;
                case Enum_Actions_Sheet.Protect:
                    ret = "Protect"; break;
                case Enum_Actions_Sheet.Unprotect:
                    ret = "Unprotect"; break;
                case Enum_Actions_Sheet.Unhide:
                    ret = "Unhide"; break;
                case Enum_Actions_Sheet.Hide:
                    ret = "Hide"; break;
                case Enum_Actions_Sheet.VeryHidden:
                    ret = "Very Hidden"; break;
                case Enum_Actions_Sheet.Rename:
                    ret = "Rename"; break;
                case Enum_Actions_Sheet.Move:
                    ret = "Move"; break;
                case Enum_Actions_Sheet.Copy:
                    ret = "Copy"; break;
                case Enum_Actions_Sheet.SaveAsPDF:
                    ret = "Save as PDF"; break;
                case Enum_Actions_Sheet.SaveAsPDFandEmail:
                    ret = "Save as PDF & Email"; break;
                case Enum_Actions_Sheet.SaveAsOwnXLSX:
                    ret = "Save as XLSX"; break;
                case Enum_Actions_Sheet.SaveASOwnXLSXEmail:
                    ret = "Save as XLSX & Email"; break;
                case Enum_Actions_Sheet.FreezePanes:
                    ret = "Freeze Panes"; break;
                case Enum_Actions_Sheet.UnFreezePanes:
                    ret = "UnFreeze Panes"; break;
                case Enum_Actions_Sheet.Activate:
                    ret = "Activate"; break;
                // Sheets use "Run Macro" here, not the "Call Another Macro" wording of the cell,
                // row and column lists.
                case Enum_Actions_Sheet.RunMacro:
                    ret = "Run Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 14 cases. It adds Open, which the sheet list lacks, and has no Rename, Move, Copy,
        /// Activate or RunMacro cases. Labels the two lists share match the Enum_Actions_Sheet
        /// overload word for word.
        /// </summary>
        public static string GetActionName(Enum_Actions_Sheet_ForSelectBox value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_Sheet_ForSelectBox.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_Sheet_ForSelectBox.Open:
                    ret = "Open"; break;
                case Enum_Actions_Sheet_ForSelectBox.Delete:
                    ret = "Delete"; break;
                case Enum_Actions_Sheet_ForSelectBox.Protect:
                    ret = "Protect"; break;
                case Enum_Actions_Sheet_ForSelectBox.Unprotect:
                    ret = "Unprotect"; break;
                case Enum_Actions_Sheet_ForSelectBox.Unhide:
                    ret = "Unhide"; break;
                case Enum_Actions_Sheet_ForSelectBox.Hide:
                    ret = "Hide"; break;
                case Enum_Actions_Sheet_ForSelectBox.VeryHidden:
                    ret = "Very Hidden"; break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDF:
                    ret = "Save as PDF"; break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDFandEmail:
                    ret = "Save as PDF & Email"; break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsOwnXLSX:
                    ret = "Save as XLSX"; break;
                case Enum_Actions_Sheet_ForSelectBox.SaveASOwnXLSXEmail:
                    ret = "Save as XLSX & Email"; break;
                case Enum_Actions_Sheet_ForSelectBox.FreezePanes:
                    ret = "Freeze Panes"; break;
                case Enum_Actions_Sheet_ForSelectBox.UnFreezePanes:
                    ret = "UnFreeze Panes"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 10 workbook actions. Save-related labels write "Save As" with a capital A, and the
        /// two close actions share a "Close - " prefix that differs only in what follows the dash.
        /// </summary>
        public static string GetActionName(Enum_Actions_Workbook value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_Workbook.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_Workbook.Save:
                    ret = "Save"; break;
                case Enum_Actions_Workbook.SaveAsPDF:
                    ret = "Save As PDF"; break;
                case Enum_Actions_Workbook.SaveAsPDFandEmail:
                    ret = "Save As PDF & Email"; break;
                case Enum_Actions_Workbook.SaveAndEmail:
                    ret = "Save & Email"; break;
                // The two merge labels differ only in the target workbook, "This" versus "Active",
                // so both must stay distinct if either is reworded.
                case Enum_Actions_Workbook.MergeSheetsToThisWorkbook:
                    ret = "Merge Sheets to This Workbook"; break;
                case Enum_Actions_Workbook.MergeSheetsToActiveWorkbook:
                    ret = "Merge Sheets to Active Workbook"; break;
                case Enum_Actions_Workbook.CloseWithSaving:
                    ret = "Close - Save"; break;
                case Enum_Actions_Workbook.CloseWithoutSaving:
                    ret = "Close - Without Saving"; break;
                case Enum_Actions_Workbook.RunMacro:
                    ret = "Run Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 9 shape actions. CopyAndPaste reads "Copy And Paste" rather than the "Copy + Paste"
        /// used for cells, rows and columns, and the Scale label has no space before its
        /// parenthesis.
        /// </summary>
        public static string GetActionName(Enum_Actions_Shape value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_Shape.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_Shape.Delete:
                    ret = "Delete"; break;
                case Enum_Actions_Shape.Rename:
                    ret = "Rename"; break;
                case Enum_Actions_Shape.Show:
                    ret = "Show"; break;
                case Enum_Actions_Shape.Hide:
                    ret = "Hide"; break;
                case Enum_Actions_Shape.Select:
                    ret = "Select"; break;
                case Enum_Actions_Shape.CopyAndPaste:
                    ret = "Copy And Paste"; break;
                case Enum_Actions_Shape.Scale:
                    ret = "Scale(From Orig Size)"; break;
                case Enum_Actions_Shape.RunMacro:
                    ret = "Run Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 7 object actions: the shape list without CopyAndPaste and Scale, with identical
        /// labels for the cases they share.
        /// </summary>
        public static string GetActionName(Enum_Actions_Object value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_Object.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_Object.Delete:
                    ret = "Delete"; break;
                case Enum_Actions_Object.Rename:
                    ret = "Rename"; break;
                case Enum_Actions_Object.Show:
                    ret = "Show"; break;
                case Enum_Actions_Object.Hide:
                    ret = "Hide"; break;
                case Enum_Actions_Object.Select:
                    ret = "Select"; break;
                case Enum_Actions_Object.RunMacro:
                    ret = "Run Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 8 pivot-table actions: the object list's labels plus Refresh.
        /// </summary>
        public static string GetActionName(Enum_Actions_PivotTable value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_PivotTable.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_PivotTable.Delete:
                    ret = "Delete"; break;
                case Enum_Actions_PivotTable.Rename:
                    ret = "Rename"; break;
                case Enum_Actions_PivotTable.Show:
                    ret = "Show"; break;
                case Enum_Actions_PivotTable.Hide:
                    ret = "Hide"; break;
                case Enum_Actions_PivotTable.Select:
                    ret = "Select"; break;
                case Enum_Actions_PivotTable.Refresh:
                    ret = "Refresh"; break;
                case Enum_Actions_PivotTable.RunMacro:
                    ret = "Run Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 3 number actions, Do Nothing, Count and Run Macro.
        /// </summary>
        public static string GetActionName(Enum_Actions_Number value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_Number.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_Number.Count:
                    ret = "Count"; break;
                case Enum_Actions_Number.RunMacro:
                    ret = "Run Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 3 array-item actions. SetValue reads "Set Value", the same text as the cell action
        /// Value, so a label alone does not tell the two enums apart.
        /// </summary>
        public static string GetActionName(Enum_Actions_ArrayItem value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_ArrayItem.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_ArrayItem.SetValue:
                    ret = "Set Value"; break;
                case Enum_Actions_ArrayItem.RunMacro:
                    ret = "Run Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 4 external-link actions, Do Nothing, Break Link, Find and Replace and Run Macro.
        /// </summary>
        public static string GetActionName(Enum_Actions_ExternalLinks value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_ExternalLinks.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_ExternalLinks.BreakLink:
                    ret = "Break Link"; break;
                case Enum_Actions_ExternalLinks.FindAndReplace:
                    ret = "Find and Replace"; break;
                case Enum_Actions_ExternalLinks.RunMacro:
                    ret = "Run Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 5 named-range actions. SetCellValue's label "Set Cell Value(s)" covers one or
        /// several cells in one string.
        /// </summary>
        public static string GetActionName(Enum_Actions_NamedRanges value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Actions_NamedRanges.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_NamedRanges.Delete:
                    ret = "Delete"; break;
                case Enum_Actions_NamedRanges.DeleteError:
                    ret = "Delete Error"; break;
                case Enum_Actions_NamedRanges.SetCellValue:
                    ret = "Set Cell Value(s)"; break;
                case Enum_Actions_NamedRanges.RunMacro:
                    ret = "Run Macro"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 2 cases, Do Nothing and Go To Range. This overload has no RunMacro case.
        /// </summary>
        public static string GetActionName(Enum_Actions_SelectNamedRange action)
        {
            string ret = "";

            switch (action)
            {
                case Enum_Actions_SelectNamedRange.DoNothing:
                    ret = "Do Nothing"; break;
                case Enum_Actions_SelectNamedRange.GoToRange:
                    ret = "Go To Range"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 5 paste types. There is no DoNothing member here, so every mapped label names a
        /// kind of paste; an unmapped value still returns "".
        /// </summary>
        public static string GetPasteType(Enum_PasteType value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_PasteType.All:
                    ret = "All"; break;
                case Enum_PasteType.Values:
                    ret = "Values"; break;
                case Enum_PasteType.ValuesAndNumberFormats:
                    ret = "Values and Number Formats"; break;
                case Enum_PasteType.Formulas:
                    ret = "Formulas"; break;
                case Enum_PasteType.FormulasAndNumberFormats:
                    ret = "Formulas and Number Formats"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 2 dialog kinds, "Open Files" and "Save As". Any other value returns "".
        /// </summary>
        public static string GetFileDialogBoxType(Enum_FileDialogBox_Type value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_FileDialogBox_Type.OpenFiles:
                    ret = "Open Files"; break;
                case Enum_FileDialogBox_Type.SaveAs:
                    ret = "Save As"; break;
            }

            return ret;
        }

        /// <summary>
        /// Maps 7 events, each label written as "Object - Event" (for example, "Cells - Value
        /// Change" or "Workbook - Before Save"). The label text may differ in spelling from the
        /// member name it comes from.
        /// </summary>
        public static string GetEventName(Enum_Object_Event value)
        {
            string ret = "";

            switch (value)
            {
                case Enum_Object_Event.Cells_ValueChange:
                    ret = "Cells - Value Change"; break;
                case Enum_Object_Event.Cells_SelectionChange:
                    ret = "Cells - Selection Change"; break;
                case Enum_Object_Event.Worksheet_Activate:
                    ret = "Worksheet - Activate"; break;
                case Enum_Object_Event.Worksheet_Decativate:
                    ret = "Worksheet - Deactivate"; break;
                case Enum_Object_Event.Workbook_Open:
                    ret = "Workbook - Open"; break;
                case Enum_Object_Event.Workbook_BeforeClose:
                    ret = "Workbook - Before Close"; break;
                case Enum_Object_Event.Workbook_BeforeSave:
                    ret = "Workbook - Before Save"; break;
            }

            return ret;
        }
    }
}
