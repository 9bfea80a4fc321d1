/*
 * Turns the actions picked on the loop form into VBA source text and delivers it. Each button
 * handler sets bInsert and calls GenerateCode, then derives three flags from the selected actions.
 * It then either runs the code once through connect, passes it to connect to be inserted as a
 * procedure, or copies it to the clipboard. The four AddCodeFor… methods translate one LoopAction
 * into VBA lines held in the shared strCode field at level ns. The loop variants write against
 * Cell, iCol, rngLoop, i, nRowOffset and nColOffset, which the surrounding generated code must
 * define. Closing the form only hides it unless ForceClose is used.
 */
using Microsoft.Vbe.Interop;
using System;
using System.Drawing;
using System.Windows.Forms;
using nortaLix.Utils;

namespace nortaLix.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        /// <summary>
        /// Runs the generated code once instead of inserting it; when the form was opened with
        /// options, it is hidden afterwards.
        /// </summary>
        private void BtnRunOneTime_Click(object sender, EventArgs e)
        {
            // bInsert is set before GenerateCode so the flag is already true while the code is
            // built; BtnInsertAsMacro_Click sets it to false on the same path.
            bInsert = true;
            GenerateCode();
            // The three flags are only recomputed when connect exists, so with no connect they
            // keep whatever values an earlier click left.
            if (connect != null)
            {
                // A sheet save is needed for any of the four sheet save actions, including the two
                // that also send mail.
                NeedMacroSaveSheet = IncludeAction(Enum_Actions_Sheet.SaveAsPDF)
                    || IncludeAction(Enum_Actions_Sheet.SaveAsOwnXLSX)
                    || IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail)
                    || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail);
                NeedMacroSaveWorkbook = IncludeAction(Enum_Actions_Workbook.SaveAsPDF)
                    || IncludeAction(Enum_Actions_Workbook.SaveAndEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail);
                // Sending is needed for every action whose name pairs a save with email, at both
                // sheet and workbook level; for example, Workbook.SaveAndEmail sets both
                // NeedMacroSaveWorkbook and NeedMacroSendEmail, but SaveAsPDF sets only a save
                // flag.
                NeedMacroSendEmail = IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail)
                    || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAndEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail);
                // The flags are assigned before this call, so they match the current selection by
                // the time RunOneTime is reached.
                connect.RunOneTime();
            }
            if (_bOpenWithOptions) 
            {
                Visible = false;                
            }           
        }
        /// <summary>
        /// Builds the code for insertion as a macro and computes the same three flags as the
        /// run-once handler, but without a connect check.
        /// </summary>
        private void BtnInsertAsMacro_Click(object sender, EventArgs e)
        {
            // False marks this path as insertion rather than a one-time run; it must be set before
            // GenerateCode, like its counterpart.
            bInsert=false;
            GenerateCode();
            NeedMacroSaveSheet = IncludeAction(Enum_Actions_Sheet.SaveAsPDF)
                    || IncludeAction(Enum_Actions_Sheet.SaveAsOwnXLSX)
                    || IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail)
                    || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail);
            NeedMacroSaveWorkbook = IncludeAction(Enum_Actions_Workbook.SaveAsPDF)
                || IncludeAction(Enum_Actions_Workbook.SaveAndEmail)
                || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail);
            NeedMacroSendEmail = IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail) 
                || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail)
                || IncludeAction(Enum_Actions_Workbook.SaveAndEmail)
                || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail);
            // With options, the code and its metadata go to connect and the form hides; otherwise
            // the only output is the clipboard text.
            if (_bOpenWithOptions) 
            {
                string shortDesc = "";
                string longDesc = "";
                string strAction = loopAction1.ActString;
                string strCriteria = loopCriteria1.CrtString;
                // For example, action text "Clear" and criteria text "Is Empty" give the short
                // description "Clear - Is Empty" and the long description "Clear Is Empty".
                shortDesc = $"{strAction} - {strCriteria}";
                longDesc = $"{strAction} {strCriteria}";
                // The combo box index is cast straight to Enum_Loops, so the order of the items in
                // cbxLoops must follow the enum order.
                connect.ShowCustomProcForLoop(connect,
                    strCode, 
                    (Enum_Loops)cbxLoops.SelectedIndex,
                    shortDesc, longDesc,
                    loopAction1.ActIndex, 
                    loopCriteria1.CrtIndex,
                    NeedMacroSaveSheet,
                    NeedMacroSaveWorkbook,
                    NeedMacroSendEmail);
                Visible = false;
            } 
            else
            {
                // Clipboard.SetText throws on a null or empty string, so this relies on
                // GenerateCode having left strCode non-empty.
                Clipboard.SetText(strCode);
            }
        }
        /// <summary>
        /// Setting bForceClose before Close lets FrmLoops_FormClosing allow a real close instead of
        /// turning it into a hide.
        /// </summary>
        public void ForceClose()
        {
            bForceClose = true;
            Close();
        }
        /// <summary>
        /// Every close attempt, real or cancelled, stores the current position and asks connect to
        /// save it.
        /// </summary>
        private void FrmLoops_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The position is stored even when the close is cancelled, so a hidden form keeps the
            // place where it was last shown.
            nLeft = Left;
            nTop = Top;
            connect?.SaveFormLocation(this);

            // Unless ForceClose was called, the close is cancelled and the form is only hidden, so
            // the instance and its settings survive for the next show.
            if (!bForceClose)
            {
                Hide();
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Emits the VBA for one cell action applied directly to the range expression rng, with no
        /// loop variable; rng is pasted in as text, so "Range(\"A1:B3\")" with Clear gives
        /// Range("A1:B3").Clear.
        /// </summary>
        private void AddCodeForCellActionNoLoop(UserCtrl.LoopAction action, string rng, int ns)
        {
            // A disabled action leaves strCode untouched, and does not even add the leading empty
            // line.
            if (!action.Enabled) return;
            // The empty line is added before the switch, so an unknown ActIndex or DoNothing still
            // adds it but nothing else.
            strCode = StringUtils.AddCode(strCode, "", ns);
            switch ((Enum_Actions_Cell)action.ActIndex)
            {
                default:
                    break;
                case Enum_Actions_Cell.Clear:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Clear", ns);
                    break;
                case Enum_Actions_Cell.ClearContents:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.ClearContents", ns);
                    break;
                // rngStart is reassigned from the target sheet name and address each time, and the
                // whole source range is pasted at its top-left corner.
                case Enum_Actions_Cell.CopyPaste:
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets("
                        + StringUtils.PutQuote(action.ActSheet)
                        + ").Range("
                        + StringUtils.PutQuote(action.ActValue)
                        + ")", ns);
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Copy", ns);
                    // ActPasteType is appended without quoting, so it must already be a valid
                    // PasteSpecial argument text.
                    strCode = StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns);
                    break;
                case Enum_Actions_Cell.CutPaste:
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets("
                        + StringUtils.PutQuote(action.ActSheet)
                        + ").Range("
                        + StringUtils.PutQuote(action.ActValue)
                        + ")", ns);
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Cut", ns);
                    strCode = StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns);
                    break;
                // ActColor is written as given, so it must already be a VBA colour expression; the
                // other Interior settings are fixed.
                case Enum_Actions_Cell.Highlight:
                    strCode = StringUtils.AddCode(strCode, $"With {rng}.Interior", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;
                case Enum_Actions_Cell.Style:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Style = " + StringUtils.PutQuote(action.ActStyle), ns);
                    break;
                case Enum_Actions_Cell.Value:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Value = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                // The offsets are written as integers. For example, row 1, column 2 and value "x"
                // give rng.Offset(1, 2).Value = followed by the quoted value.
                case Enum_Actions_Cell.ValueOffset:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Offset("
                        + action.ActRowOffset.ToString()
                        + ", "
                        + action.ActColOffset.ToString()
                        + ").Value = "
                        + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.Formula:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Formula = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.FormulaOffset:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Offset("
                        + action.ActRowOffset.ToString()
                        + ", "
                        + action.ActColOffset.ToString()
                        + ").Formula = "
                        + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.FormulaR1C1:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.FormulaR1C1 = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.FormulaR1C1Offset:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Offset("
                        + action.ActRowOffset.ToString()
                        + ", "
                        + action.ActColOffset.ToString()
                        + ").FormulaR1C1 = "
                        + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                // The comment is added, hidden, then given its text; the text call needs the
                // comment created by the first line.
                case Enum_Actions_Cell.Comment:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.AddComment", ns);
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Comment.Visible = False", ns);
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Comment.Text Text:=" + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.RowInsert:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireRow.Insert", ns);
                    break;
                case Enum_Actions_Cell.RowDelete:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireRow.Delete", ns);
                    break;
                case Enum_Actions_Cell.RowHide:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireRow.Hidden = True", ns);
                    break;
                case Enum_Actions_Cell.RowUnhide:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireRow.Hidden = False", ns);
                    break;
                case Enum_Actions_Cell.ColumnInsert:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireColumn.Insert", ns);
                    break;
                case Enum_Actions_Cell.ColumnDelete:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireColumn.Delete", ns);
                    break;
                case Enum_Actions_Cell.ColumnHide:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireColumn.Hidden = True", ns);
                    break;
                case Enum_Actions_Cell.ColumnUnhide:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireColumn.Hidden = False", ns);
                    break;
                // The macro text is inserted as a whole line as entered, with no quoting or call
                // wrapper.
                case Enum_Actions_Cell.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
                case Enum_Actions_Cell.DoNothing:
                    break;
            }
        }
        /// <summary>
        /// Emits the VBA for one cell action inside a For Each loop whose variable is Cell. Unlike
        /// the no-loop variant, it adds no leading empty line.
        /// </summary>
        private void AddCodeForCellAction(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Enum_Actions_Cell)action.ActIndex)
            {
                default:
                    break;
                case Enum_Actions_Cell.Clear:
                    strCode = StringUtils.AddCode(strCode, "Cell.Clear", ns);
                    break;
                case Enum_Actions_Cell.ClearContents:
                    strCode = StringUtils.AddCode(strCode, "Cell.ClearContents", ns);
                    break;
                // The destination depends on the loop's shape, set by bIsOneDim and bIsOneDimRow,
                // which must be current before this is called.
                case Enum_Actions_Cell.CopyPaste:
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets("
                        + StringUtils.PutQuote(action.ActSheet)
                        + ").Range("
                        + StringUtils.PutQuote(action.ActValue)
                        + ")", ns);
                    // In two dimensions, the cell's position relative to rngLoop's top-left gives
                    // the offsets. For example, Cell at row 5, column 3 with rngLoop at row 2,
                    // column 1 gives nRowOffset 3 and nColOffset 2.
                    if (!bIsOneDim)
                    {
                        strCode = StringUtils.AddCode(strCode, "nRowOffset = Cell.Row - rngLoop.Row", ns);
                        strCode = StringUtils.AddCode(strCode, "nColOffset = Cell.Column - rngLoop.Column", ns);
                    }
                    strCode = StringUtils.AddCode(strCode, "Cell.Copy", ns);
                    // In one dimension, the running counter i places each pasted cell next to the
                    // previous one, so the cells are packed with no gaps.
                    if (bIsOneDim)
                    {
                        // When bIsOneDimRow is true the counter moves down rows with Offset(i, 0);
                        // otherwise it moves across columns with Offset(0, i).
                        if (bIsOneDimRow)
                        {
                            strCode = StringUtils.AddCode(strCode, "rngStart.Offset(i, 0).PasteSpecial " + action.ActPasteType, ns);
                        }
                        else                        
                        {
                            strCode = StringUtils.AddCode(strCode, "rngStart.Offset(0, i).PasteSpecial " + action.ActPasteType, ns);
                        }
                        // i only advances when a paste is made, so cells skipped by the criteria
                        // leave no gap at the destination.
                        strCode = StringUtils.AddCode(strCode, "i = i + 1", ns);
                    }
                    else
                    {
                        // The pasted block keeps the same layout as the source range, shifted to
                        // start at rngStart.
                        strCode = StringUtils.AddCode(strCode, "rngStart.Offset(nRowOffset, nColOffset).PasteSpecial " + action.ActPasteType, ns);
                    }
                    break;
                // Same placement rules as CopyPaste, with Cut instead of Copy on the source cell.
                case Enum_Actions_Cell.CutPaste:
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets("
                        + StringUtils.PutQuote(action.ActSheet)
                        + ").Range("
                        + StringUtils.PutQuote(action.ActValue)
                        + ")", ns);
                    if (!bIsOneDim)
                    {
                        strCode = StringUtils.AddCode(strCode, "nRowOffset = Cell.Row - rngLoop.Row", ns);
                        strCode = StringUtils.AddCode(strCode, "nColOffset = Cell.Column - rngLoop.Column", ns);
                    }
                    strCode = StringUtils.AddCode(strCode, "Cell.Cut", ns);
                    if (bIsOneDim)
                    {
                        if (bIsOneDimRow)
                        {
                            strCode = StringUtils.AddCode(strCode, "rngStart.Offset(i, 0).PasteSpecial " + action.ActPasteType, ns);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "rngStart.Offset(0, i).PasteSpecial " + action.ActPasteType, ns);
                        }
                        strCode = StringUtils.AddCode(strCode, "i = i + 1", ns);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, "rngStart.Offset(nRowOffset, nColOffset).PasteSpecial " + action.ActPasteType, ns);
                    }
                    break;
                // Colours only the current Cell, with ActColor written as given.
                case Enum_Actions_Cell.Highlight:
                    strCode = StringUtils.AddCode(strCode, "With Cell.Interior", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;
                case Enum_Actions_Cell.Style:
                    strCode = StringUtils.AddCode(strCode, "Cell.Style = " + StringUtils.PutQuote(action.ActStyle), ns);
                    break;
                case Enum_Actions_Cell.Value:
                    strCode = StringUtils.AddCode(strCode, "Cell.Value = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                // The offsets are relative to each looped Cell, so every matched cell writes its
                // own neighbour; row 0, column 1 writes the cell to its right.
                case Enum_Actions_Cell.ValueOffset:
                    strCode = StringUtils.AddCode(strCode, "Cell.Offset("
                        + action.ActRowOffset.ToString()
                        + ", "
                        + action.ActColOffset.ToString()
                        + ").Value = "
                        + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.Formula:
                    strCode = StringUtils.AddCode(strCode, "Cell.Formula = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.FormulaOffset:
                    strCode = StringUtils.AddCode(strCode, "Cell.Offset("
                        + action.ActRowOffset.ToString()
                        + ", "
                        + action.ActColOffset.ToString()
                        + ").Formula = "
                        + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.FormulaR1C1:
                    strCode = StringUtils.AddCode(strCode, "Cell.FormulaR1C1 = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.FormulaR1C1Offset:
                    strCode = StringUtils.AddCode(strCode, "Cell.Offset("
                        + action.ActRowOffset.ToString()
                        + ", "
                        + action.ActColOffset.ToString()
                        + ").FormulaR1C1 = "
                        + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.Comment:
                    strCode = StringUtils.AddCode(strCode, "Cell.AddComment", ns);
                    strCode = StringUtils.AddCode(strCode, "Cell.Comment.Visible = False", ns);
                    strCode = StringUtils.AddCode(strCode, "Cell.Comment.Text Text:=" + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.RowInsert:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireRow.Insert", ns);
                    break;
                // Exit For is written right after the deletion, so the generated loop stops after
                // the first deleted row and never continues over the shifted cells.
                case Enum_Actions_Cell.RowDelete:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireRow.Delete", ns);
                    strCode = StringUtils.AddCode(strCode, "Exit For", ns);
                    break;
                case Enum_Actions_Cell.RowHide:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireRow.Hidden = True", ns);
                    break;
                case Enum_Actions_Cell.RowUnhide:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireRow.Hidden = False", ns);
                    break;
                case Enum_Actions_Cell.ColumnInsert:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Insert", ns);
                    break;
                // As with the row case, the loop is left at once after one column is deleted.
                case Enum_Actions_Cell.ColumnDelete:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Delete", ns);
                    strCode = StringUtils.AddCode(strCode, "Exit For", ns);
                    break;
                case Enum_Actions_Cell.ColumnHide:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Hidden = True", ns);
                    break;
                case Enum_Actions_Cell.ColumnUnhide:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Hidden = False", ns);
                    break;
                // The macro line runs once for every matching cell, since it sits inside the loop
                // body.
                case Enum_Actions_Cell.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
                case Enum_Actions_Cell.DoNothing:
                    break;
            }
        }
        /// <summary>
        /// Emits the VBA for one column action applied directly to the column range expression rng,
        /// with a leading empty line like the cell no-loop variant.
        /// </summary>
        private void AddCodeForColActionNoLoop(UserCtrl.LoopAction action, string rng, int ns)
        {
            if (!action.Enabled) return;
            // Added before the switch, so even an unknown index or DoNothing leaves this line in
            // strCode.
            strCode = StringUtils.AddCode(strCode, "", ns);
            switch ((Enum_Actions_Column)action.ActIndex)
            {
                default:
                    break;
                case Enum_Actions_Column.Delete:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Delete", ns);
                    break;
                case Enum_Actions_Column.Insert:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Insert", ns);
                    break;
                case Enum_Actions_Column.Hide:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Hidden = True", ns);
                    break;
                case Enum_Actions_Column.Unhide:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Hidden = False", ns);
                    break;
                case Enum_Actions_Column.Clear:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Clear", ns);
                    break;
                case Enum_Actions_Column.Highlight:
                    strCode = StringUtils.AddCode(strCode, $"With {rng}.Interior", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;
                case Enum_Actions_Column.AutoFit:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.AutoFit", ns);
                    break;
                // ActValue is not quoted here, so a value such as 15 becomes rng.ColumnWidth = 15
                // and must be numeric text.
                case Enum_Actions_Column.Resize:
                    strCode = StringUtils.AddCode(strCode, $"{rng}.ColumnWidth = " + action.ActValue, ns);
                    break;
                // For columns, the source column is pasted once at rngStart's corner, with no
                // offset counter.
                case Enum_Actions_Column.CopyPaste:
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets("
                        + StringUtils.PutQuote(action.ActSheet)
                        + ").Range("
                        + StringUtils.PutQuote(action.ActValue)
                        + ")", ns);
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Copy", ns);
                    strCode = StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns);
                    break;
                case Enum_Actions_Column.CutPaste:
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets("
                        + StringUtils.PutQuote(action.ActSheet)
                        + ").Range("
                        + StringUtils.PutQuote(action.ActValue)
                        + ")", ns);
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Cut", ns);
                    strCode = StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns);
                    break;
                // As with cells, the macro text is inserted verbatim as its own line.
                case Enum_Actions_Column.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
                case Enum_Actions_Column.DoNothing:
                    break;
            }
        }
        /// <summary>
        /// Emits the VBA for one column action inside a loop whose column variable is iCol; no
        /// leading empty line is added.
        /// </summary>
        private void AddCodeForColAction(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Enum_Actions_Column)action.ActIndex)
            {
                default:
                    break;
                // Unlike the cell loop, no Exit For follows a column delete, so the loop goes on
                // after each deletion.
                case Enum_Actions_Column.Delete:
                    strCode = StringUtils.AddCode(strCode, "iCol.Delete", ns);
                    break;
                case Enum_Actions_Column.Insert:
                    strCode = StringUtils.AddCode(strCode, "iCol.Insert", ns);
                    break;
                case Enum_Actions_Column.Hide:
                    strCode = StringUtils.AddCode(strCode, "iCol.Hidden = True", ns);
                    break;
                case Enum_Actions_Column.Unhide:
                    strCode = StringUtils.AddCode(strCode, "iCol.Hidden = False", ns);
                    break;
                case Enum_Actions_Column.Clear:
                    strCode = StringUtils.AddCode(strCode, "iCol.Clear", ns);
                    break;
                case Enum_Actions_Column.Highlight:
                    strCode = StringUtils.AddCode(strCode, "With iCol.Interior", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;
                case Enum_Actions_Column.AutoFit:
                    strCode = StringUtils.AddCode(strCode, "iCol.AutoFit", ns);
                    break;
                // Same unquoted width as the no-loop variant, so iCol.ColumnWidth = 15 for
                // ActValue 15.
                case Enum_Actions_Column.Resize:
                    strCode = StringUtils.AddCode(strCode, "iCol.ColumnWidth = " + action.ActValue, ns);
                    break;
                // rngStart is set again on every pass from the same sheet and address, so every
                // paste is measured from the same anchor.
                case Enum_Actions_Column.CopyPaste:
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets("
                        + StringUtils.PutQuote(action.ActSheet)
                        + ").Range("
                        + StringUtils.PutQuote(action.ActValue)
                        + ")", ns);
                    strCode = StringUtils.AddCode(strCode, "iCol.Copy", ns);
                    // Each column is pasted one column to the right of the previous one, counted
                    // by nColOffset, not i, which the backward index loop uses. The surrounding
                    // code declares nColOffset, which starts at zero and only advances for
                    // columns that are actually pasted.
                    strCode = StringUtils.AddCode(strCode, "rngStart.Offset(0, nColOffset).PasteSpecial " + action.ActPasteType, ns);
                    strCode = StringUtils.AddCode(strCode, "nColOffset = nColOffset + 1", ns);
                    break;
                // Uses the same nColOffset placement as CopyPaste, but cuts the column instead of
                // copying it.
                case Enum_Actions_Column.CutPaste:
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets("
                        + StringUtils.PutQuote(action.ActSheet)
                        + ").Range("
                        + StringUtils.PutQuote(action.ActValue)
                        + ")", ns);
                    strCode = StringUtils.AddCode(strCode, "iCol.Cut", ns);
                    strCode = StringUtils.AddCode(strCode, "rngStart.Offset(0, nColOffset).PasteSpecial " + action.ActPasteType, ns);
                    strCode = StringUtils.AddCode(strCode, "nColOffset = nColOffset + 1", ns);
                    break;
                case Enum_Actions_Column.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
                case Enum_Actions_Column.DoNothing:
                    break;
            }
        }
    }
}
