#region

using System;
using System.Windows.Forms;
using nortaLix.UserCtrl;
using nortaLix.Utils;

#endregion

namespace nortaLix.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        /// <summary>
        /// Adds one VBA line for the current external link, ar(i), to strCode at nesting ns. A
        /// disabled action adds nothing, and so does an ActIndex that matches no case.
        /// </summary>
        private void AddCodeForExternalLinks(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_ExternalLinks) action.ActIndex)
            {
                case Enum_Actions_ExternalLinks.BreakLink:
                    // xlLinkTypeExcelLinks limits the break to links to other Excel workbooks.
                    strCode = StringUtils.AddCode(strCode, "ActiveWorkbook.BreakLink ar(i), xlLinkTypeExcelLinks",
                                                  ns, 1);
                    break;
                case Enum_Actions_ExternalLinks.FindAndReplace:
                    // The link source is changed to its own text with Find replaced. For example,
                    // find "old" and replace "new" give ActiveWorkbook.ChangeLink ar(i),
                    // Replace(ar(i), "old", "new").
                    strCode = StringUtils.AddCode(strCode,
                                                  "ActiveWorkbook.ChangeLink ar(i), Replace(ar(i), " +
                                                  StringUtils.PutQuote(action.ActFindString) + ", " +
                                                  StringUtils.PutQuote(action.ActReplaceString) + ")", ns, 1);
                    break;
                case Enum_Actions_ExternalLinks.RunMacro:
                    // The macro text becomes the line as it stands, with no quoting or checking.
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                case Enum_Actions_ExternalLinks.DoNothing:
                    break;
            }
            //switch
        }

        /// <summary>
        /// Builds the VBA condition for one cell criterion, written against the loop variable Cell.
        /// A disabled criterion gives an empty string, and so does a CrtIndex or CmpIndex that
        /// matches no case below.
        /// </summary>
        private static string MakeCrtCodeForCell(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            var strCrt = "";
            var strItem = "";
            var strValue = criteria.CrtValue;
            // Numeric text goes in bare so VBA compares numbers, and anything else is quoted so it
            // compares as a string. For example, "12" gives Cell.Value > 12, while "abc" gives
            // Cell.Value > followed by the quoted text.
            var strValue1 = StringUtils.IsNumeric(strValue) ? strValue : StringUtils.PutQuote(strValue);

            switch ((Enum_Criteria_Item_Cell) criteria.CrtIndex)
            {
                case Enum_Criteria_Item_Cell.Value:
                    strItem = "Cell.Value";
                    switch ((Enum_Comparison_Value) criteria.CmpIndex)
                    {
                        case Enum_Comparison_Value.Equals:
                            strCrt = strItem + " = " + strValue1;
                            break;
                        case Enum_Comparison_Value.DoesNotEqual:
                            strCrt = strItem + " <> " + strValue1;
                            break;
                        case Enum_Comparison_Value.Large:
                            strCrt = strItem + " > " + strValue1;
                            break;
                        case Enum_Comparison_Value.LargeOrEqual:
                            strCrt = strItem + " >= " + strValue1;
                            break;
                        case Enum_Comparison_Value.Small:
                            strCrt = strItem + " < " + strValue1;
                            break;
                        case Enum_Comparison_Value.SmallOrEqual:
                            strCrt = strItem + " <= " + strValue1;
                            break;
                        // IsText tests only the cell's type, so CrtValue is ignored here.
                        case Enum_Comparison_Value.IsText:
                            strCrt = "WorksheetFunction.IsText(" + strItem + ")";
                            break;
                        // The Like cases build their pattern from the raw strValue, not strValue1,
                        // so a numeric value is still quoted as a pattern. For example, "12" with
                        // BeginsWith gives Cell.Value Like "12*". Any *, ?, # or [ in the value
                        // acts as a Like wildcard.
                        case Enum_Comparison_Value.BeginsWith:
                            strCrt = strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotBeginWith:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                            break;
                        case Enum_Comparison_Value.EndsWith:
                            strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                            break;
                        case Enum_Comparison_Value.DoesNotEndWith:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                            break;
                        case Enum_Comparison_Value.Contains:
                            strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotContain:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                            break;
                    }
                    break;
                //Value

                case Enum_Criteria_Item_Cell.Style:
                    strItem = "Cell.Style";
                    // A style is a name, so it is always compared as quoted text, even when it
                    // looks numeric. Enum_Comparison_Name offers no ordering comparisons.
                    switch ((Enum_Comparison_Name) criteria.CmpIndex)
                    {
                        case Enum_Comparison_Name.Equals:
                            strCrt = strItem + " = " + StringUtils.PutQuote(strValue);
                            break;
                        case Enum_Comparison_Name.DoesNotEqual:
                            strCrt = strItem + " <> " + StringUtils.PutQuote(strValue);
                            break;
                        case Enum_Comparison_Name.BeginsWith:
                            strCrt = strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                            break;
                        case Enum_Comparison_Name.DoesNotBeginWith:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                            break;
                        case Enum_Comparison_Name.EndsWith:
                            strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                            break;
                        case Enum_Comparison_Name.DoesNotEndWith:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                            break;
                        case Enum_Comparison_Name.Contains:
                            strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                            break;
                        case Enum_Comparison_Name.DoesNotContain:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                            break;
                    }
                    break;
                //Style

                case Enum_Criteria_Item_Cell.Odd:
                    // Rows are numbered from 1, so the first row counts as odd.
                    strCrt = "Cell.Row Mod 2 = 1";
                    break;
                case Enum_Criteria_Item_Cell.Even:
                    strCrt = "Cell.Row Mod 2 = 0";
                    break;
                case Enum_Criteria_Item_Cell.nth:
                    // CrtNth is inserted as given. For example, "3" gives Cell.Row Mod 3 = 0,
                    // which matches rows 3, 6, 9 and so on.
                    strCrt = "Cell.Row Mod " + criteria.CrtNth + " = 0";
                    break;
                case Enum_Criteria_Item_Cell.Hidden:
                    // The parentheses keep the Or as one term if this expression is joined to
                    // others with And. A cell counts as hidden when either its column or its row
                    // has zero size.
                    strCrt = "(Cell.ColumnWidth = 0 Or Cell.RowHeight = 0)";
                    break;
                case Enum_Criteria_Item_Cell.Visible:
                    strCrt = "Cell.ColumnWidth > 0 And Cell.RowHeight > 0";
                    break;
                case Enum_Criteria_Item_Cell.Comment:
                    strCrt = "Not Cell.Comment Is Nothing";
                    break;
                case Enum_Criteria_Item_Cell.Number:
                    strCrt = "IsNumeric(Cell.Value) = True";
                    break;
                case Enum_Criteria_Item_Cell.Date:
                    strCrt = "IsDate(Cell.Value) = True";
                    break;
                case Enum_Criteria_Item_Cell.Text:
                    strCrt = "WorksheetFunction.IsText(Cell.Value)";
                    break;
                case Enum_Criteria_Item_Cell.Errors:
                    strCrt = "WorksheetFunction.IsError(Cell.Value)";
                    break;
                case Enum_Criteria_Item_Cell.Dups:
                    // rngLoop must name the looped range in the generated code. Since the test is
                    // > 1, every copy of a repeated value matches, the first one included.
                    strCrt = "WorksheetFunction.CountIf(rngLoop, Cell.Value) > 1";
                    break;
                case Enum_Criteria_Item_Cell.PositiveNumber:
                    strCrt = "IsNumeric(Cell.Value) And Cell.Value > 0";
                    break;
                case Enum_Criteria_Item_Cell.NegativeNumber:
                    strCrt = "IsNumeric(Cell.Value) And Cell.Value < 0";
                    break;
            }
            //switch

            return strCrt;
        }

        /// <summary>
        /// One builder serves both rows and columns. iRow and iCol are the loop variables of the
        /// generated code, and bIsRow picks which one is used.
        /// </summary>
        private static string MakeCrtCodeForRowAndColumn(LoopCriteria criteria, int ns, bool bIsRow)
        {
            if (!criteria.Enabled) return "";

            var strCrt = "";
            var strItem = bIsRow ? "iRow" : "iCol";
            var strValue = criteria.CrtValue;
            // CrtNth is trimmed before use. Value reads it as the position of the cell to test
            // within the row or column, and nth reads it as the divisor.
            var strNth = criteria.CrtNth.Trim();
            var strValue1 = StringUtils.IsNumeric(strValue) ? strValue : StringUtils.PutQuote(strValue);

            switch ((Enum_Criteria_Item_RowsAndColumns) criteria.CrtIndex)
            {
                case Enum_Criteria_Item_RowsAndColumns.Value:
                    // A blank or non-numeric position falls back to the first cell.
                    if (strNth == "" || !StringUtils.IsNumeric(strNth))
                        strNth = "1";
                    if (bIsRow)
                    {
                        // For a row, the position picks a column. For example, "4" gives
                        // iRow.Cells(1, 4), the fourth cell of that row.
                        strItem = "iRow.Cells(1, " + strNth + ")";
                    }
                    else
                    {
                        // For a column, the position picks a row. For example, "2" gives
                        // iCol.Cells(2, 1).
                        strItem = "iCol.Cells(" + strNth + ", 1)";
                    }

                    switch ((Enum_Comparison_Value) criteria.CmpIndex)
                    {
                        case Enum_Comparison_Value.Equals:
                            strCrt = strItem + " = " + strValue1;
                            break;
                        case Enum_Comparison_Value.DoesNotEqual:
                            strCrt = strItem + " <> " + strValue1;
                            break;
                        case Enum_Comparison_Value.Large:
                            strCrt = strItem + " > " + strValue1;
                            break;
                        case Enum_Comparison_Value.LargeOrEqual:
                            strCrt = strItem + " >= " + strValue1;
                            break;
                        case Enum_Comparison_Value.Small:
                            strCrt = strItem + " < " + strValue1;
                            break;
                        case Enum_Comparison_Value.SmallOrEqual:
                            strCrt = strItem + " <= " + strValue1;
                            break;
                        case Enum_Comparison_Value.IsText:
                            strCrt = "WorksheetFunction.IsText(" + strItem + ")";
                            break;
                        case Enum_Comparison_Value.BeginsWith:
                            strCrt = strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotBeginWith:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                            break;
                        case Enum_Comparison_Value.EndsWith:
                            strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                            break;
                        case Enum_Comparison_Value.DoesNotEndWith:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                            break;
                        case Enum_Comparison_Value.Contains:
                            strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotContain:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                            break;
                    }
                    break;

                case Enum_Criteria_Item_RowsAndColumns.Blank:
                    // Here strItem is still the whole iRow or iCol, so CountA counts every
                    // non-empty cell of the row or column. Zero means the row or column is blank.
                    strCrt = "Application.WorksheetFunction.Counta(" + strItem + ") = 0";
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Odd:
                    if (bIsRow)
                    {
                        strCrt = strItem + ".Row Mod 2 = 1";
                    }
                    else
                    {
                        strCrt = strItem + ".Column Mod 2 = 1";
                    }
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Even:
                    if (bIsRow)
                    {
                        strCrt = strItem + ".Row Mod 2 = 0";
                    }
                    else
                    {
                        strCrt = strItem + ".Column Mod 2 = 0";
                    }
                    break;
                case Enum_Criteria_Item_RowsAndColumns.nth:
                    // The default divisor is 3. For example, an empty CrtNth for rows gives
                    // iRow.Row Mod 3 = 0, which matches rows 3, 6, 9 and so on.
                    if (strNth == "" || !StringUtils.IsNumeric(strNth))
                        strNth = "3";
                    strCrt = bIsRow ? "iRow.Row Mod " + strNth + " = 0" : "iCol.Column Mod " + strNth + " = 0";
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Hidden:
                    // A row or column counts as hidden only when its size is exactly zero.
                    strCrt = bIsRow ? "iRow.RowHeight = 0" : "iCol.ColumnWidth = 0";
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Visible:
                    strCrt = bIsRow ? "iRow.RowHeight > 0" : "iCol.ColumnWidth > 0";
                    break;
            }
            //switch
            return strCrt;
        }

        private static string MakeCrtCodeForRow(LoopCriteria criteria, int ns)
        {
            // Row criteria use the shared builder with bIsRow true.
            return MakeCrtCodeForRowAndColumn(criteria, ns, true);
        }

        private static string MakeCrtCodeForCol(LoopCriteria criteria, int ns)
        {
            // Column criteria use the shared builder with bIsRow false.
            return MakeCrtCodeForRowAndColumn(criteria, ns, false);
        }

        /// <summary>
        /// Builds the sheet condition against ws. The "All" and empty or non-empty kinds return at
        /// once, with no comparison. AllSheets returns "*" rather than a VBA condition, and the
        /// workbook and shape builders use the same marker.
        /// </summary>
        private string MakeCrtCodeForSheet(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            var strCrt = "";
            var strItem = "ws.Name";
            var strValue = criteria.CrtValue;
            switch ((Enum_Criteria_Item_Sheet) criteria.CrtIndex)
            {
                case Enum_Criteria_Item_Sheet.SheetByName:
                    strItem = "ws.Name";
                    break;
                case Enum_Criteria_Item_Sheet.SheetByPosition:
                    strItem = "ws.Index";
                    break;
                case Enum_Criteria_Item_Sheet.AllSheets:
                    // "*" is a marker string, not a VBA expression.
                    return "*";
                case Enum_Criteria_Item_Sheet.AllExceptActive:
                    return "ws.Name <> ActiveSheet.Name";
                case Enum_Criteria_Item_Sheet.EmptySheets:
                    // CountA over ws.Cells is zero only when the sheet has no non-empty cell.
                    return "Application.WorksheetFunction.Counta(ws.Cells) = 0";
                case Enum_Criteria_Item_Sheet.NonEmptySheets:
                    return "Application.WorksheetFunction.Counta(ws.Cells) > 0";
                default:
                    break;
            }
            //switch

            if (criteria.CrtIndex == (int)Enum_Criteria_Item_Sheet.SheetByPosition)
            {
                // Position is compared as a number, so CrtValue goes in unquoted. For example, "2"
                // with Large gives ws.Index > 2. Only the six ordering comparisons apply here, and
                // any other CmpIndex leaves an empty string.
                switch ((Enum_Comparison_Value) criteria.CmpIndex)
                {
                    case Enum_Comparison_Value.Equals:
                        strCrt = strItem + " = " + strValue;
                        break;
                    case Enum_Comparison_Value.DoesNotEqual:
                        strCrt = strItem + " <> " + strValue;
                        break;
                    case Enum_Comparison_Value.Large:
                        strCrt = strItem + " > " + strValue;
                        break;
                    case Enum_Comparison_Value.LargeOrEqual:
                        strCrt = strItem + " >= " + strValue;
                        break;
                    case Enum_Comparison_Value.Small:
                        strCrt = strItem + " < " + strValue;
                        break;
                    case Enum_Comparison_Value.SmallOrEqual:
                        strCrt = strItem + " <= " + strValue;
                        break;
                }
            }
            else
            {
                // A comma in CrtValue makes it a list of names, with one comparison per name. For
                // example, "Data,Summary" with Equals joins two ws.Name = tests with Or, and with
                // DoesNotEqual it joins two <> tests with And.
                if (strValue.Contains(","))
                {
                    var strNames = StringUtils.SplitByComma(strValue);
                    // The first name must start from an empty string, so that no And or Or comes
                    // before it.
                    strCrt = "";
                    foreach (var strName in strNames)
                    {
                        strValue = strName;
                        // The negative comparisons (DoesNot..., the odd indexes) must hold for every name: And.
                        if (strCrt != "") strCrt += criteria.CmpIndex % 2 == 1 ? " And " : " Or ";
                        switch ((Enum_Comparison_Name) criteria.CmpIndex)
                        {
                            case Enum_Comparison_Name.Equals:
                                strCrt = strCrt + strItem + " = " + StringUtils.PutQuote(strValue);
                                break;
                            case Enum_Comparison_Name.DoesNotEqual:
                                strCrt = strCrt + strItem + " <> " + StringUtils.PutQuote(strValue);
                                break;
                            case Enum_Comparison_Name.BeginsWith:
                                strCrt = strCrt + strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                                break;
                            case Enum_Comparison_Name.DoesNotBeginWith:
                                strCrt = strCrt + "Not " + strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                                break;
                            case Enum_Comparison_Name.EndsWith:
                                strCrt = strCrt + strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                                break;
                            case Enum_Comparison_Name.DoesNotEndWith:
                                strCrt = strCrt + "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                                break;
                            case Enum_Comparison_Name.Contains:
                                strCrt = strCrt + strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                                break;
                            case Enum_Comparison_Name.DoesNotContain:
                                strCrt = strCrt + "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                                break;
                        }
                    } //foreach
                    // The parentheses keep the whole list as one term if it is combined with other
                    // conditions.
                    strCrt = string.Format("({0})", strCrt);
                }
                else
                {
                    // A single name: the same comparisons as in the list, without any joining.
                    switch ((Enum_Comparison_Name) criteria.CmpIndex)
                    {
                        case Enum_Comparison_Name.Equals:
                            strCrt = strItem + " = " + StringUtils.PutQuote(strValue);
                            break;
                        case Enum_Comparison_Name.DoesNotEqual:
                            strCrt = strItem + " <> " + StringUtils.PutQuote(strValue);
                            break;
                        case Enum_Comparison_Name.BeginsWith:
                            strCrt = strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                            break;
                        case Enum_Comparison_Name.DoesNotBeginWith:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                            break;
                        case Enum_Comparison_Name.EndsWith:
                            strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                            break;
                        case Enum_Comparison_Name.DoesNotEndWith:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                            break;
                        case Enum_Comparison_Name.Contains:
                            strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                            break;
                        case Enum_Comparison_Name.DoesNotContain:
                            strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                            break;
                    }
                }
            }
            //if
            return strCrt;
        }

        /// <summary>
        /// Builds the workbook condition against wb. In VBA, ThisWorkbook is the workbook that
        /// holds the running code, and ActiveWorkbook is the one in front, so the two "AllExcept"
        /// kinds can skip different workbooks. A CrtIndex that matches none of the kinds gives an
        /// empty string.
        /// </summary>
        private string MakeCrtCodeForWorkbook(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            var strCrt = "";
            var strItem = "wb.Name";
            var strValue = criteria.CrtValue;

            if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.Name)
            {
                switch ((Enum_Comparison_Name) criteria.CmpIndex)
                {
                    case Enum_Comparison_Name.Equals:
                        strCrt = strItem + " = " + StringUtils.PutQuote(strValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEqual:
                        strCrt = strItem + " <> " + StringUtils.PutQuote(strValue);
                        break;
                    case Enum_Comparison_Name.BeginsWith:
                        strCrt = strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotBeginWith:
                        strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                        break;
                    case Enum_Comparison_Name.EndsWith:
                        strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEndWith:
                        strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                        break;
                    case Enum_Comparison_Name.Contains:
                        strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotContain:
                        strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                        break;
                }
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook)
            {
                strCrt = strItem + " <> ThisWorkbook.Name";
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.AllExceptActiveWorkbook)
            {
                strCrt = strItem + " <> ActiveWorkbook.Name";
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.AllWorkbook)
            {
                // The same "*" marker as for sheets, meaning every workbook.
                strCrt = "*";
            }
            return strCrt;
        }

        /// <summary>
        /// Builds the shape condition against shp. Name compares text, Type compares against a
        /// named mso constant, and both "All" kinds give "*".
        /// </summary>
        private string MakeCrtCodeForShape(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            var strCrt = "";
            var strItem = "";
            var strValue = criteria.CrtValue;

            if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.Name)
            {
                strItem = "shp.Name";
                // CrtValue is taken again here, so any change above cannot carry into the name
                // comparison.
                strValue = criteria.CrtValue;
                switch ((Enum_Comparison_Name) criteria.CmpIndex)
                {
                    case Enum_Comparison_Name.Equals:
                        strCrt = strItem + " = " + StringUtils.PutQuote(strValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEqual:
                        strCrt = strItem + " <> " + StringUtils.PutQuote(strValue);
                        break;
                    case Enum_Comparison_Name.BeginsWith:
                        strCrt = strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotBeginWith:
                        strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                        break;
                    case Enum_Comparison_Name.EndsWith:
                        strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEndWith:
                        strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                        break;
                    case Enum_Comparison_Name.Contains:
                        strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotContain:
                        strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                        break;
                }
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.Type)
            {
                strItem = "shp.Type";
                // CmpIndex picks the mso constant, and CrtValue is not used for its text. If
                // CmpIndex matches no case, strValue keeps CrtValue, and that value is inserted
                // unquoted.
                switch ((Enum_Comparison_Type) criteria.CmpIndex)
                {
                    case Enum_Comparison_Type.AutoShape:
                        strValue = "msoAutoShape";
                        break;
                    case Enum_Comparison_Type.Callout:
                        strValue = "msoCallout";
                        break;
                    case Enum_Comparison_Type.Canvas:
                        strValue = "msoCanvas";
                        break;
                    case Enum_Comparison_Type.Chart:
                        strValue = "msoChart";
                        break;
                    case Enum_Comparison_Type.Comment:
                        strValue = "msoComment";
                        break;
                    case Enum_Comparison_Type.ContentOfficeAddin:
                        // The enum name and the VBA constant differ here. The constant on the
                        // right is the one VBA resolves.
                        strValue = "msoContentApp";
                        break;
                    case Enum_Comparison_Type.Diagram:
                        strValue = "msoDiagram";
                        break;
                    case Enum_Comparison_Type.EmbeddedOLEobject:
                        strValue = "msoEmbeddedOLEObject";
                        break;
                    case Enum_Comparison_Type.FormControl:
                        strValue = "msoFormControl";
                        break;
                    case Enum_Comparison_Type.Freeform:
                        strValue = "msoFreeform";
                        break;
                    case Enum_Comparison_Type.Graphic:
                        strValue = "msoGraphic";
                        break;
                    case Enum_Comparison_Type.Group:
                        strValue = "msoGroup";
                        break;
                    case Enum_Comparison_Type.SmartArtGraphic:
                        // SmartArt shapes report the msoIgxGraphic type, so this enum entry maps
                        // to that constant.
                        strValue = "msoIgxGraphic";
                        break;
                    case Enum_Comparison_Type.Ink:
                        strValue = "msoInk";
                        break;
                    case Enum_Comparison_Type.InkComment:
                        strValue = "msoInkComment";
                        break;
                    case Enum_Comparison_Type.Line:
                        strValue = "msoLine";
                        break;
                    case Enum_Comparison_Type.LinkedGraphic:
                        strValue = "msoLinkedGraphic";
                        break;
                    case Enum_Comparison_Type.LinkedOLEobject:
                        strValue = "msoLinkedOLEObject";
                        break;
                    case Enum_Comparison_Type.LinkedPicture:
                        strValue = "msoLinkedPicture";
                        break;
                    case Enum_Comparison_Type.Media:
                        strValue = "msoMedia";
                        break;
                    case Enum_Comparison_Type.OLEControlObject:
                        strValue = "msoOLEControlObject";
                        break;
                    case Enum_Comparison_Type.Picture:
                        strValue = "msoPicture";
                        break;
                    case Enum_Comparison_Type.Placeholder:
                        strValue = "msoPlaceholder";
                        break;
                    case Enum_Comparison_Type.ScriptAnchor:
                        strValue = "msoScriptAnchor";
                        break;
                    case Enum_Comparison_Type.MixedShapeType:
                        // msoShapeTypeMixed is the constant VBA uses for a mixed shape type.
                        strValue = "msoShapeTypeMixed";
                        break;
                    case Enum_Comparison_Type.Table:
                        strValue = "msoTable";
                        break;
                    case Enum_Comparison_Type.TextBox:
                        strValue = "msoTextBox";
                        break;
                    case Enum_Comparison_Type.TextEffect:
                        strValue = "msoTextEffect";
                        break;
                    case Enum_Comparison_Type.WebVideo:
                        strValue = "msoWebVideo";
                        break;
                }
                // The constant goes in unquoted so VBA compares it as a number, not as its name.
                strCrt = strItem + " = " + strValue;
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.AllOnActiveSheet || criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.AllInWorkbook)
            {
                // Both scopes give the same "*", so the scope is not part of the condition.
                strCrt = "*";
            }
            return strCrt;
        }

        /// <summary>
        /// Builds the chart condition against cht. Only the name can be tested: CrtIndex is never
        /// read, and CmpIndex alone picks the comparison.
        /// </summary>
        private string MakeCrtCodeForChart(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            var strCrt = "";
            var strItem = "cht.Name";
            var strValue = criteria.CrtValue;

            switch ((Enum_Comparison_Name) criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    strCrt = strItem + " = " + StringUtils.PutQuote(strValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCrt = strItem + " <> " + StringUtils.PutQuote(strValue);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCrt = strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote(strValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue);
                    break;
                case Enum_Comparison_Name.Contains:
                    strCrt = strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCrt = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + strValue + "*");
                    break;
            }
            //switch
            return strCrt;
        }
        //MakeCrtCodeForChart
    }
}
