/*
 * Builds VBA condition text from loop criteria and writes it, together with the loop actions, into
 * the form's shared strCode string. Each MakeCrtCode method turns one LoopCriteria into a boolean
 * expression over a fixed loop variable. It returns an empty string when the criterion is disabled
 * or its comparison index matches no case. GenerateCrtCode takes up to three such expressions and
 * appends one of three things to strCode: the actions with no condition, an If/ElseIf chain that
 * pairs each criterion with its own action, or a single If that joins all criteria with And around
 * all three actions. The IncludeAction overloads and CheckActionIndex test the three actions'
 * ActIndex values against the loop type chosen in cbxLoops, and CheckDimension sets the
 * one-dimension flags from two cell addresses.
 */
using System.Windows.Forms;
using nortaLix.UserCtrl;
using nortaLix.Utils;

namespace nortaLix.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        #region Методы Для добавления кода вычисляемых действий
        /// <summary>
        /// Produces a condition on pvt.Name from CrtValue, with CmpIndex read as an
        /// Enum_Comparison_Name. For example, BeginsWith with value Q1 gives pvt.Name Like followed
        /// by the quoted pattern Q1*.
        /// </summary>
        private string MakeCrtCodeForPivotTable(LoopCriteria criteria, int ns)
        {
            // An empty result is what GenerateCrtCode treats as "no condition", so a disabled
            // criterion drops out of the generated If.
            if (!criteria.Enabled) return "";
            string code = "";
            string para = "pvt.Name";
            string value = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    // Names are compared as text, so the value is always quoted, even if it looks
                    // like a number.
                    code = para + " = " + value.PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    code = para + " <> " + value.PutQuote();
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    // The wildcard is appended before PutQuote, so the * ends up inside the quoted
                    // Like pattern rather than outside it.
                    code = para + " Like " + (value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    // In VBA, Like binds tighter than Not, so the Not negates the whole pattern
                    // match.
                    code = "Not " + para + " Like " + (value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.EndsWith:
                    code = para + " Like " + ("*" + value).PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    code = "Not " + para + " Like " + ("*" + value).PutQuote();
                    break;
                case Enum_Comparison_Name.Contains:
                    code = para + " Like " + ("*" + value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    code = "Not " + para + " Like " + ("*" + value + "*").PutQuote();
                    break;
                // A CmpIndex that matches no case leaves code empty, so the criterion is dropped
                // just as if it were disabled.
                default:
                    break;
            }
            return code;
        }
        /// <summary>
        /// Same comparison set and output shape as the pivot table version, but the subject is
        /// tbl.Name.
        /// </summary>
        private string MakeCrtCodeForTable(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string code = "";
            string para = "tbl.Name";
            string value = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    code = para + " = " + value.PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    code = para + " <> " + value.PutQuote();
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    code = para + " Like " + (value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    code = "Not " + para + " Like " + (value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.EndsWith:
                    code = para + " Like " + ("*" + value).PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    code = "Not " + para + " Like " + ("*" + value).PutQuote();
                    break;
                case Enum_Comparison_Name.Contains:
                    code = para + " Like " + ("*" + value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    code = "Not " + para + " Like " + ("*" + value + "*").PutQuote();
                    break;
                default:
                    break;
            }
            return code;
        }
        /// <summary>
        /// Uses Enum_Comparison_Value, which adds ordering operators, and inserts CrtValue
        /// unquoted, so the value must already be a valid numeric literal in the output. For
        /// example, Large with value 10 gives n &gt; 10.
        /// </summary>
        private string MakeCrtCodeForNumber(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string code = "";
            string para = "n";
            string value = criteria.CrtValue;
            switch ((Enum_Comparison_Value)criteria.CmpIndex)
            {
                case Enum_Comparison_Value.Equals:
                    code = para + " = " + value;
                    break;
                case Enum_Comparison_Value.DoesNotEqual:
                    code = para + " <> " + value;
                    break;
                case Enum_Comparison_Value.Large:
                    code = para + " > " + value;
                    break;
                case Enum_Comparison_Value.LargeOrEqual:
                    code = para + " >= " + value;
                    break;
                case Enum_Comparison_Value.Small:
                    code = para + " < " + value;
                    break;
                case Enum_Comparison_Value.SmallOrEqual:
                    code = para + " <= " + value;
                    break;
                default:
                    break;
            }
            return code;
        }
        /// <summary>
        /// Works on MyArray(x) and mixes value comparisons, an IsText test and text patterns, all
        /// selected by CmpIndex read as an Enum_Comparison_Value.
        /// </summary>
        private string MakeCrtCodeForArrayItem(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string code = "";
            string para = "MyArray(x)";
            string value = criteria.CrtValue;
            // If IsNumeric accepts the value it is written as a bare literal; otherwise it is
            // quoted. So value 5 with SmallOrEqual gives MyArray(x) <= 5, while value abc gives
            // MyArray(x) <= followed by the quoted abc.
            string valueR = IsNumeric(value) ? value : value.PutQuote();
            switch ((Enum_Comparison_Value)criteria.CmpIndex)
            {
                case Enum_Comparison_Value.Equals:
                    code = para + " = " + valueR;
                    break;
                case Enum_Comparison_Value.DoesNotEqual:
                    code = para + " <> " + valueR;
                    break;
                case Enum_Comparison_Value.Large:
                    code = para + " > " + valueR;
                    break;
                case Enum_Comparison_Value.LargeOrEqual:
                    code = para + " >= " + valueR;
                    break;
                case Enum_Comparison_Value.Small:
                    code = para + " < " + valueR;
                    break;
                case Enum_Comparison_Value.SmallOrEqual:
                    code = para + " <= " + valueR;
                    break;
                case Enum_Comparison_Value.IsText:
                    // The IsText case ignores CrtValue and tests only the element itself.
                    code = "WorksheetFunction.IsText" + "(" + para + ")";
                    break;
                case Enum_Comparison_Value.BeginsWith:
                    // The pattern cases build from the raw value rather than valueR, so a numeric
                    // value is still matched as a quoted text pattern.
                    code = para + " Like " + (value + "*").PutQuote();
                    break;
                case Enum_Comparison_Value.DoesNotBeginWith:
                    code = "Not " + para + " Like " + (value + "*").PutQuote();
                    break;
                case Enum_Comparison_Value.EndsWith:
                    code = para + " Like " + ("*" + value).PutQuote();
                    break;
                case Enum_Comparison_Value.DoesNotEndWith:
                    code = "Not " + para + " Like " + ("*" + value).PutQuote();
                    break;
                case Enum_Comparison_Value.Contains:
                    code = para + " Like " + ("*" + value + "*").PutQuote();
                    break;
                case Enum_Comparison_Value.DoesNotContain:
                    code = "Not " + para + " Like " + ("*" + value + "*").PutQuote();
                    break;
                default:
                    break;
            }
            return code;
        }
        /// <summary>
        /// Same name comparisons as the table and pivot versions, applied to nm.Name.
        /// </summary>
        private string MakeCrtCodeForNamedRange(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string code = "";
            string para = "nm.Name";
            string value = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    code = para + " = " + value.PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    code = para + " <> " + value.PutQuote();
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    code = para + " Like " + (value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    code = "Not " + para + " Like " + (value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.EndsWith:
                    code = para + " Like " + ("*" + value).PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    code = "Not " + para + " Like " + ("*" + value).PutQuote();
                    break;
                case Enum_Comparison_Name.Contains:
                    code = para + " Like " + ("*" + value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    code = "Not " + para + " Like " + ("*" + value + "*").PutQuote();
                    break;
                default:
                    break;
            }
            return code;
        }
        /// <summary>
        /// Same name comparisons, applied to the array element ar(i) instead of a Name property.
        /// </summary>
        private string MakeCrtCodeForExternalLink(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string code = "";
            string para = "ar(i)";
            string value = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    code = para + " = " + value.PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    code = para + " <> " + value.PutQuote();
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    code = para + " Like " + (value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    code = "Not " + para + " Like " + (value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.EndsWith:
                    code = para + " Like " + ("*" + value).PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    code = "Not " + para + " Like " + ("*" + value).PutQuote();
                    break;
                case Enum_Comparison_Name.Contains:
                    code = para + " Like " + ("*" + value + "*").PutQuote();
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    code = "Not " + para + " Like " + ("*" + value + "*").PutQuote();
                    break;
                default:
                    break;
            }
            return code;
        }
        /// <summary>
        /// Appends the criteria and the three actions to strCode at indent ns and returns whether
        /// strCode changed. A criterion string of "" means no criterion, and "*" means match all.
        /// The third mode, when criteria are defined but match-action is off, drops every "*" and
        /// wraps all three actions in one If whose criteria are joined with And across continuation
        /// lines.
        /// </summary>
        private bool GenerateCrtCode(string strCrtCode1, string strCrtCode2, string strCrtCode3, int ns,
            DelegateAddCodeForAction AddCodeForAction)
        {
            // Snapshot taken so the final comparison can tell whether anything, including text
            // added by AddCodeForAction, reached strCode.
            string strCodeOld = this.strCode;
            string strCondition = "";
            // When criteria are switched off, all three criterion strings are ignored and every
            // action is emitted at the current indent.
            if (!chkDefineCriteria.Checked)
            {
                AddCodeForAction(loopAction1, ns);
                AddCodeForAction(loopAction2, ns);
                AddCodeForAction(loopAction3, ns);
            }
            else if (chkMatchAction.Checked)
            {
                // In match-action mode each criterion guards its own action in one If/ElseIf
                // chain. A "*" criterion closes the chain and puts its action in the output with
                // no condition; an empty criterion leaves its action out entirely.
                string[] crts = { strCrtCode1, strCrtCode2, strCrtCode3 };
                LoopAction[] acts = { loopAction1, loopAction2, loopAction3 };
                // Tracks whether an If or ElseIf is still open, so the next criterion knows
                // whether to write ElseIf and a "*" knows whether to close the chain first.
                bool bIsIf = false;
                for (int i = 0; i < 3; i++)
                {
                    if (crts[i] == "")
                        continue;
                    // Trace for criteria a, *, b: If a Then, action 1 at ns+4, End If, action 2 at
                    // ns, If b Then, action 3 at ns+4, and finally End If after the loop.
                    if (crts[i] == "*")
                    {
                        if (bIsIf)
                            strCode = StringUtils.AddCode(strCode, "End If", ns, 1);
                        bIsIf = false;
                        AddCodeForAction(acts[i], ns);
                    }
                    else
                    {
                        // The guarded action is indented four spaces deeper than its If or ElseIf
                        // line.
                        strCode = StringUtils.AddCode(strCode, (bIsIf ? "ElseIf " : "If ") + crts[i] + " Then", ns, 1);
                        bIsIf = true;
                        AddCodeForAction(acts[i], ns + 4);
                    }
                }
                // Closes a chain that is still open after the last criterion; without this, a
                // trailing If or ElseIf would have no End If.
                if (bIsIf)
                    strCode = StringUtils.AddCode(strCode, "End If", ns, 1);
            }
            else
            {
                // Outside match-action mode, "*" adds no condition, so it is made empty and
                // handled like a missing criterion.
                if (strCrtCode1 == "*")
                    strCrtCode1 = "";
                if (strCrtCode2 == "*")
                    strCrtCode2 = "";
                if (strCrtCode3 == "*")
                    strCrtCode3 = "";
                bool bIsIf = false;
                // Builds strCondition separately. Each present criterion goes on its own line;
                // every line but the last ends in " _" and the last ends in " Then". Only the
                // first present criterion starts with If, and each later one starts with And.
                if (strCrtCode1 == "")
                {
                    if (strCrtCode2 == "")
                    {
                        if (strCrtCode3 != "")
                        {
                            // Only the third criterion is present, so the whole condition fits on
                            // one line.
                            strCrtCode3 = "If " + strCrtCode3 + " Then";
                            strCondition = StringUtils.AddCode(strCondition, strCrtCode3, ns, 1);
                            bIsIf = true;
                        }
                    }
                    else
                    {
                        if (strCrtCode3 == "")
                        {
                            strCrtCode2 = "If " + strCrtCode2 + " Then";
                            strCondition = StringUtils.AddCode(strCondition, strCrtCode2, ns, 1);
                            bIsIf = true;
                        }
                        else
                        {
                            // The second and third criteria are present, so two lines are written:
                            // "If c2 _" and then "And c3 Then".
                            strCrtCode2 = "If " + strCrtCode2;
                            strCondition = StringUtils.AddCode(strCondition, strCrtCode2 + " _", ns, 1);
                            strCrtCode3 = "And " + strCrtCode3;
                            strCondition = StringUtils.AddCode(strCondition, strCrtCode3 + " Then", ns, 1);
                            bIsIf = true;
                        }
                    }

                }
                else
                {
                    // A present first criterion always opens the If. Which line ends in Then
                    // depends on which of the other two criteria are present.
                    bIsIf = true;
                    strCrtCode1 = "If " + strCrtCode1;
                    if (strCrtCode2 != "")
                    {
                        // With a second criterion present, the first line is written here with a
                        // continuation. The second line is written later, with " _" if a third
                        // criterion follows and " Then" if it does not.
                        strCondition = StringUtils.AddCode(strCondition, strCrtCode1 + " _", ns, 1);
                        strCrtCode2 = "And " + strCrtCode2;
                    }
                    if (strCrtCode3 != "")
                    {
                        // Trace for c1 x, c2 empty, c3 z: the continuation line written here is
                        // "If x _", and the next line is "And z Then".
                        if (strCrtCode2 == "")
                        {
                            strCondition = StringUtils.AddCode(strCondition, strCrtCode1 + " _", ns, 1);
                        }
                        else
                        {
                            strCondition = StringUtils.AddCode(strCondition, strCrtCode2 + " _", ns, 1);
                        }
                        strCrtCode3 = "And " + strCrtCode3;
                        strCondition = StringUtils.AddCode(strCondition, strCrtCode3 + " Then", ns, 1);
                    }
                    else if (strCrtCode2 == "")
                    {
                        // Only the first criterion is present, so it alone ends with Then.
                        strCondition = StringUtils.AddCode(strCondition, strCrtCode1 + " Then", ns, 1);
                    }
                    else
                    {
                        strCondition = StringUtils.AddCode(strCondition, strCrtCode2 + " Then", ns, 1);
                    }
                }
                // strCondition already carries its own indentation from ns, so the whole block is
                // appended in one call with 0 for both remaining arguments.
                strCode = StringUtils.AddCode(strCode, strCondition, 0, 0);
                // The assignment raises ns by 4 for all three actions. This happens even when no
                // If was opened, in which case the actions are still indented four deeper.
                AddCodeForAction(loopAction1, ns = ns + 4);
                AddCodeForAction(loopAction2, ns);
                AddCodeForAction(loopAction3, ns);
                if (bIsIf)
                    strCode = StringUtils.AddCode(strCode, "End If", ns = ns - 4, 1);
            }
            // Returns false when neither the condition lines nor AddCodeForAction added anything
            // to strCode.
            return strCode != strCodeOld;
        }
        #endregion

        /// <summary>
        /// True only when the loop type selected in cbxLoops is Cells and at least one of the three
        /// actions has this index. The loop type is checked first because ActIndex is a plain int
        /// shared by all the action enums, so the same number means different actions under
        /// different loops.
        /// </summary>
        bool IncludeAction(Enum_Actions_Cell value)
        {
            if (cbxLoops.SelectedIndex == (int)Enum_Loops.Cells)
            {
                if (loopAction1.ActIndex == (int)value || loopAction2.ActIndex == (int)value || loopAction3.ActIndex == (int)value)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same test as the Cells overload, but it requires the Rows loop, so a Rows value is never
        /// matched under another loop type.
        /// </summary>
        bool IncludeAction(Enum_Actions_Row value)
        {
            if (cbxLoops.SelectedIndex == (int)Enum_Loops.Rows)
            {
                if (loopAction1.ActIndex == (int)value || loopAction2.ActIndex == (int)value || loopAction3.ActIndex == (int)value)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same test, applied only when the Columns loop is selected.
        /// </summary>
        bool IncludeAction(Enum_Actions_Column value)
        {
            if (cbxLoops.SelectedIndex == (int)Enum_Loops.Columns)
            {
                if (loopAction1.ActIndex == (int)value || loopAction2.ActIndex == (int)value || loopAction3.ActIndex == (int)value)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same test, applied only when the Sheets loop is selected.
        /// </summary>
        bool IncludeAction(Enum_Actions_Sheet value)
        {
            if (cbxLoops.SelectedIndex == (int)Enum_Loops.Sheets)
            {
                if (loopAction1.ActIndex == (int)value || loopAction2.ActIndex == (int)value || loopAction3.ActIndex == (int)value)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same test, applied only when the Workbooks loop is selected.
        /// </summary>
        bool IncludeAction(Enum_Actions_Workbook value)
        {
            if (cbxLoops.SelectedIndex == (int)Enum_Loops.Workbooks)
            {
                if (loopAction1.ActIndex == (int)value || loopAction2.ActIndex == (int)value || loopAction3.ActIndex == (int)value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the ActIndex of the first action, checked in the order 1, 2, 3, that inserts or
        /// deletes rows or columns under the current loop type. For example, under Rows with action
        /// 1 not matching and action 2 set to Delete, the result is action 2's index. Loop types
        /// other than Cells, Rows and Columns always give -1.
        /// </summary>
        private int CheckActionIndex()
        {
            if (cbxLoops.SelectedIndex == (int)Enum_Loops.Cells)
            {                
                // Under a cell loop, row and column insert or delete both count, so four indices
                // are tested for each action.
                if (loopAction1.ActIndex == (int)Enum_Actions_Cell.RowDelete || loopAction1.ActIndex == (int)Enum_Actions_Cell.RowInsert || loopAction1.ActIndex == (int)Enum_Actions_Cell.ColumnDelete || loopAction1.ActIndex == (int)Enum_Actions_Cell.ColumnInsert)
                    return loopAction1.ActIndex;
                if (loopAction2.ActIndex == (int)Enum_Actions_Cell.RowDelete || loopAction2.ActIndex == (int)Enum_Actions_Cell.RowInsert || loopAction2.ActIndex == (int)Enum_Actions_Cell.ColumnDelete || loopAction2.ActIndex == (int)Enum_Actions_Cell.ColumnInsert)
                    return loopAction2.ActIndex;
                if (loopAction3.ActIndex == (int)Enum_Actions_Cell.RowDelete || loopAction3.ActIndex == (int)Enum_Actions_Cell.RowInsert || loopAction3.ActIndex == (int)Enum_Actions_Cell.ColumnDelete || loopAction3.ActIndex == (int)Enum_Actions_Cell.ColumnInsert)
                    return loopAction3.ActIndex;
            }
            else if (cbxLoops.SelectedIndex == (int)Enum_Loops.Rows)
            {   
                // Under a row loop only row Delete and Insert are tested; under a column loop,
                // further down, only column Delete and Insert.
                if (loopAction1.ActIndex == (int)Enum_Actions_Row.Delete || loopAction1.ActIndex == (int)Enum_Actions_Row.Insert)
                    return loopAction1.ActIndex;
                if (loopAction2.ActIndex == (int)Enum_Actions_Row.Delete || loopAction2.ActIndex == (int)Enum_Actions_Row.Insert)
                    return loopAction2.ActIndex;
                if (loopAction3.ActIndex == (int)Enum_Actions_Row.Delete || loopAction3.ActIndex == (int)Enum_Actions_Row.Insert)
                    return loopAction3.ActIndex;
            }
            else if (cbxLoops.SelectedIndex == (int)Enum_Loops.Columns)
            {           
                if (loopAction1.ActIndex == (int)Enum_Actions_Column.Delete || loopAction1.ActIndex == (int)Enum_Actions_Column.Insert)
                    return loopAction1.ActIndex;
                if (loopAction2.ActIndex == (int)Enum_Actions_Column.Delete || loopAction2.ActIndex == (int)Enum_Actions_Column.Insert)
                    return loopAction2.ActIndex;
                if (loopAction3.ActIndex == (int)Enum_Actions_Column.Delete || loopAction3.ActIndex == (int)Enum_Actions_Column.Insert)
                    return loopAction3.ActIndex;
            }
            return -1;//not a pattern
        }
        /// <summary>
        /// Sets bIsOneDim, and bIsOneDimRow when that is true, from two addresses by comparing the
        /// parts that SplitCell returns for each.
        /// </summary>
        void CheckDimension(string startCell, string endCell)
        {

            // SplitCell runs before the IsCell check, so it is also called on strings that then
            // fail that check.
            string[] cellStart = startCell.SplitCell();
            string[] cellEnd = endCell.SplitCell();
            // If either address is not a cell, the range is marked not one-dimensional and
            // bIsOneDimRow keeps its previous value.
            if (!startCell.IsCell() || !endCell.IsCell())
            {
                bIsOneDim = false; return;
            }
            // The first parts are compared before the second, so two identical addresses, where
            // both parts match, take this branch and set bIsOneDimRow to true.
            if (cellStart[0] == cellEnd[0])
            {
                bIsOneDim = true;
                bIsOneDimRow = true;
                return;
            }
            // Only the second parts match here, so the range is one-dimensional with bIsOneDimRow
            // set to false.
            if (cellStart[1] == cellEnd[1])
            {
                bIsOneDim = true;
                bIsOneDimRow = false;
                return;
            }
            // Neither part matches, so the range is treated as two-dimensional and bIsOneDimRow is
            // left unchanged.
            bIsOneDim = false;
        }
    }
}
