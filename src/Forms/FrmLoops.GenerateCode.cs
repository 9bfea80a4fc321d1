/*
 * Builds the text of a VBA macro that loops over one kind of Excel object from the current state
 * of the form's controls, and shows it in txtLoopCode. GenerateCode switches on the chosen loop
 * kind. Each case emits Dim lines, an optional worksheet scope, a loop header, the loop body and
 * the matching Next lines. The body comes from GenerateCrtCode, given three criteria snippets and
 * a per-kind action writer; cells, rows and columns without criteria use the NoLoop action writers
 * instead. Text builds up in the strCode field, while the local nIndent tracks nesting: it rises
 * by 4 for each block opened and falls by 4 before each closing line.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VBE = Microsoft.Vbe.Interop;
using nortaLix.Utils;
using AddinExpress.MSO;
using Microsoft.Win32;

namespace nortaLix.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        /// <summary>
        /// Every branch must close each block it opened (Next, End If) in reverse order, and lower
        /// nIndent by the same 4 it raised. Otherwise the emitted VBA does not compile and later
        /// lines are misaligned.
        /// </summary>
        private void GenerateCode()
        {

            // strCode is a field shared with the helpers called below. Clearing it here keeps a
            // second call from appending to the previous macro.
            strCode = "";
            // Top-level statements of the emitted macro sit at 2 spaces. For a cell loop over all
            // sheets: the Dims and For Each ws are at 2, For Each Cell is at 6, and the body is at
            // 10.
            int nIndent = 2;
            int nActionIndex = -1;

            // The -1 initialiser is overwritten here. For cells, rows and columns, -1 keeps the
            // For Each form. Any other value adds index variables and, for rows, columns and the
            // row or column insert and delete cell actions, a backward index loop.
            nActionIndex = CheckActionIndex();

            // SelectedIndex is cast straight to Enum_Loops, so the combobox item order must match
            // the enum's member order. An index that matches no case leaves strCode empty.
            Enum_Loops enumLoop = (Enum_Loops)cbxLoops.SelectedIndex;
            switch (enumLoop)
            {
                case Enum_Loops.Cells:
                    // Will hold the argument text placed inside ws.Range(...), built from the
                    // start cell and the end choice below.
                    string startCell = "";
                    string xRange = txtRange.Text.Trim();
                    // These defaults stand when the start text is empty or has no letters.
                    string xEndCol = "A";
                    string xRow = "1";
                    string yEndCell = cbxEndCell.Text.Trim();
                    string yEndCol = "A";

                    // Splits the start cell into column letters and row digits. "B12" gives
                    // xEndCol "B" and xRow "12"; "B12:D20" is first cut at the colon to "B12".
                    if (xRange.Length > 0)
                    {
                        if (xRange.Contains(":"))
                        {
                            int nPos = xRange.IndexOf(":", 0);
                            xRange = xRange.Substring(0, nPos);
                        }
                        // Keeps every character that is neither '-' nor a digit, so "AB7" gives
                        // "AB" and "12" gives "".
                        xEndCol = new string(xRange.Where(c => c != '-' && (c < '0' || c > '9')).ToArray());
                        // string.Replace throws on an empty search string. A start text made only
                        // of digits therefore skips the replace, and xRow keeps "1".
                        if (xEndCol != "")
                        {
                            xRow = xRange.Replace(xEndCol, "");
                        }
                    }
                    // The end text is cut the same way, so "D20:E5" becomes "D20" for the range
                    // built below.
                    if (yEndCell.Length > 0)
                    {
                        if (yEndCell.Contains(":"))
                        {
                            int nPos = yEndCell.IndexOf(":", 0);
                            yEndCell = yEndCell.Substring(0, nPos);
                        }
                        yEndCol = new string(yEndCell.Where(c => c != '-' && (c < '0' || c > '9')).ToArray());
                        if (yEndCol != "")
                        {
                            yEndCell.Replace(yEndCol, "");
                        }
                    }
                    // With criteria, the emitted loop needs Cell and rngLoop. Without criteria
                    // only ws is needed, because the actions then run once on the whole range.
                    if (chkDefineCriteria.Checked)
                    {
                        strCode = strCode.AddCode(@"Dim Cell As Range, ws As Worksheet, rngLoop As Range", nIndent);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Dim ws As Worksheet", nIndent);
                    }

                    // Without criteria, or with criteria but a -1 action index, only helpers for
                    // the end choice and for copy or cut paste are declared. Otherwise the
                    // index-loop counters and bounds are declared.
                    if (!chkDefineCriteria.Checked || nActionIndex == -1)
                    {
                        // The end combobox's fixed items are matched case-insensitively by their
                        // text. Item 2 leads to a last-used-row range and item 1 to a
                        // last-used-column range. The Count checks stop an index past the end of
                        // the list.
                        if (cbxEndCell.Items.Count > 2 && yEndCell.ToLower() == cbxEndCell.Items[2].ToString().ToLower())
                        {
                            strCode = strCode.AddCode(@"Dim nLastRow As Long", nIndent);
                        }
                        else if (cbxEndCell.Items.Count > 1 && yEndCell.ToLower() == cbxEndCell.Items[1].ToString().ToLower())
                        {
                            strCode = strCode.AddCode(@"Dim nLastCol As Long", nIndent);
                        }
                        // rngStart is declared only when an action slot is copy-paste or
                        // cut-paste.
                        if (IncludeAction(Enum_Actions_Cell.CopyPaste) || IncludeAction(Enum_Actions_Cell.CutPaste))
                        {
                            // bIsOneDim is read right after this call, which is given the start
                            // cell and the cut end cell, so the call must stay before the check.
                            CheckDimension(xRange, yEndCell);
                            strCode = strCode.AddCode(@"Dim rngStart As Range", nIndent);
                            if (chkDefineCriteria.Checked)
                            {
                                // bIsOneDim selects a single counter i; otherwise a row offset and
                                // a column offset are declared.
                                if (bIsOneDim)
                                {
                                    strCode = strCode.AddCode(@"Dim i As Long", nIndent);
                                }
                                else
                                {
                                    strCode = strCode.AddCode(@"Dim nRowOffset As Long, nColOffset As Long", nIndent);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The index loops over rows i and columns j need explicit bounds, which
                        // are filled from rngLoop once it is set.
                        strCode = strCode.AddCode(@"Dim i As Long, j As Long", nIndent);
                        strCode = strCode.AddCode(@"Dim nStartRow As Long, nLastRow As Long", nIndent);
                        strCode = strCode.AddCode(@"Dim nStartCol As Long, nLastCol As Long", nIndent);
                    }

                    // The sheet choice goes by position. Item 1 wraps the rest in For Each ws In
                    // Worksheets, closed by Next ws at the end of the case. Item 0 uses the active
                    // sheet, and any other item is taken as a sheet name quoted by PutQuote.
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = strCode.AddCode(@"For Each ws In Worksheets", nIndent);
                        // Everything inside the worksheet loop is written 4 spaces deeper.
                        nIndent = nIndent + 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = strCode.AddCode(@"Set ws = ActiveSheet", nIndent);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Set ws = Sheets(" + cbxSheet.Text.Trim().PutQuote() + @")", nIndent);
                    }

                    if (cbxEndCell.Items.Count > 2 && yEndCell.ToLower() == cbxEndCell.Items[2].ToString().ToLower())
                    {
                        // Row of the last used cell. With start "B2" and a last row of 50, the
                        // range text becomes "B2:B" & nLastRow, that is B2:B50.
                        strCode = strCode.AddCode(@"nLastRow = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Row", nIndent);
                        startCell = (xRange + ":" + xEndCol).PutQuote() + " & nLastRow";
                    }
                    else if (cbxEndCell.Items.Count > 1 && yEndCell.ToLower() == cbxEndCell.Items[1].ToString().ToLower())
                    {
                        strCode = strCode.AddCode(@"nLastCol = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Column", nIndent);
                        strCode = strCode.AddCode(@"Dim colLetter as String", nIndent);
                        // Turns the column number into letters. For nLastCol 28, Cells(1,
                        // 28).Address is "$AB$1"; splitting on "$" gives "", "AB" and "1", so item
                        // (1) is "AB".
                        strCode = strCode.AddCode(@"colLetter = Split(Cells(1, nLastCol).Address, " + "$".PutQuote() + ")(1)", nIndent);
                        // The start row is repeated at the end, so "B2:" & colLetter & "2" gives
                        // B2:AB2, one row out to the last used column.
                        startCell = (xRange + ":").PutQuote() + @" & colLetter & " + xRow.PutQuote();
                    }
                    else if (cbxEndCell.Items.Count > 0 && yEndCell.ToLower() == cbxEndCell.Items[0].ToString().ToLower())
                    {
                        // Uses the two-argument Range form, from the start cell to the last used
                        // cell. The full txtRange text is used here rather than the cut xRange.
                        startCell = txtRange.Text.Trim().PutQuote() + @", ws.UsedRange.SpecialCells(xlCellTypeLastCell)";
                    }
                    else
                    {
                        // A typed end cell is joined directly: "B2" and "D20" give "B2:D20".
                        startCell = (xRange + ":" + yEndCell).PutQuote();
                    }

                    string sRange = "ws.Range(" + startCell + ")";
                    // Without criteria, each of the three action slots emits its action once
                    // against the whole range, with no loop.
                    if (!chkDefineCriteria.Checked)
                    {
                        AddCodeForCellActionNoLoop(loopAction1, sRange, nIndent);
                        AddCodeForCellActionNoLoop(loopAction2, sRange, nIndent);
                        AddCodeForCellActionNoLoop(loopAction3, sRange, nIndent);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Set rngLoop = " + sRange, nIndent, 2);
                        if (nActionIndex != -1)
                        {
                            // Bounds come from rngLoop. For B2:D20, nStartRow is 2, nLastRow is 2
                            // + 19 - 1 = 20, nStartCol is 2 and nLastCol is 2 + 3 - 1 = 4.
                            strCode = strCode.AddCode(@"nStartRow = rngLoop.Row", nIndent);
                            strCode = strCode.AddCode(@"nLastRow = nStartRow + rngLoop.Rows.Count - 1", nIndent);
                            strCode = strCode.AddCode(@"nStartCol = rngLoop.Column", nIndent);
                            strCode = strCode.AddCode(@"nLastCol = nStartCol + rngLoop.Columns.Count - 1", nIndent, 2);
                        }
                        // Row insert and delete walk rows from last to first, so rows the
                        // action adds or removes don't shift the rows still to be visited.
                        if (nActionIndex == (int)Enum_Actions_Cell.RowDelete || nActionIndex == (int)Enum_Actions_Cell.RowInsert)
                        {
                            strCode = strCode.AddCode(@"For i = nLastRow To nStartRow Step -1", nIndent);
                            nIndent = nIndent + 4;
                            strCode = strCode.AddCode(@"For j = nStartCol To nLastCol", nIndent);
                            nIndent = nIndent + 4;
                            // Cell is set from i and j, so the body can refer to Cell just as in
                            // the For Each form.
                            strCode = strCode.AddCode(@"Set Cell = ws.Cells(i, j)", nIndent);
                        }
                        else if (nActionIndex == (int)Enum_Actions_Cell.ColumnDelete || nActionIndex == (int)Enum_Actions_Cell.ColumnInsert)
                        {
                            // Column insert and delete walk the columns from last to first, for
                            // the same reason as rows, with rows as the inner loop.
                            strCode = strCode.AddCode(@"For j = nLastCol To nStartCol Step -1", nIndent);
                            nIndent = nIndent + 4;
                            strCode = strCode.AddCode(@"For i = nStartRow To nLastRow", nIndent);
                            nIndent = nIndent + 4;
                            strCode = strCode.AddCode(@"Set Cell = ws.Cells(i, j)", nIndent);
                        }
                        else
                        {
                            // Any other action index gets a plain For Each over every cell of
                            // rngLoop.
                            strCode = strCode.AddCode(@"For Each Cell In rngLoop", nIndent);
                            nIndent = nIndent + 4;
                        }

                        // The criteria snippets are built at the body indent. They are passed with
                        // AddCodeForCellAction to GenerateCrtCode, which writes the loop body.
                        string crt1 = MakeCrtCodeForCell(loopCriteria1, nIndent);
                        string crt2 = MakeCrtCodeForCell(loopCriteria2, nIndent);
                        string crt3 = MakeCrtCodeForCell(loopCriteria3, nIndent);
                        GenerateCrtCode(crt1, crt2, crt3, nIndent, AddCodeForCellAction);
                        if (nActionIndex == (int)Enum_Actions_Cell.RowDelete || nActionIndex == (int)Enum_Actions_Cell.RowInsert)
                        {
                            // The assignment inside the argument lowers nIndent before the line is
                            // written, so each Next lines up with its For. The inner loop is
                            // closed first.
                            strCode = strCode.AddCode(@"Next j", nIndent = nIndent - 4);
                            strCode = strCode.AddCode(@"Next i", nIndent = nIndent - 4);
                        }
                        else if (nActionIndex == (int)Enum_Actions_Cell.ColumnDelete || nActionIndex == (int)Enum_Actions_Cell.ColumnInsert)
                        {
                            strCode = strCode.AddCode(@"Next i", nIndent = nIndent - 4);
                            strCode = strCode.AddCode(@"Next j", nIndent = nIndent - 4);
                        }
                        else
                        {
                            strCode = strCode.AddCode(@"Next Cell", nIndent = nIndent - 4);
                        }
                    }
                    // Closes the worksheet loop opened for the all-sheets choice. This runs on
                    // both the criteria and no-criteria paths, matching where the loop was opened.
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = strCode.AddCode(@"Next ws", nIndent = nIndent - 4);
                    }
                    break;

                case Enum_Loops.Rows:
                    string startRow = "";
                    string row = "";

                    // The start and end are row numbers such as "3" and "20"; unlike cells, no
                    // letters are split off.
                    string xRow1 = txtRange.Text.Trim();
                    string xRow2 = cbxEndCell.Text.Trim();
                    if (chkDefineCriteria.Checked)
                    {
                        strCode = strCode.AddCode(@"Dim iRow As Range, ws As Worksheet, rngLoop As Range", nIndent);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Dim ws As Worksheet", nIndent);
                    }
                    // For rows, only item 0 of the end list has a special meaning: the last used
                    // row.
                    if (xRow2.ToLower() == cbxEndCell.Items[0].ToString().ToLower())
                    {
                        strCode = strCode.AddCode(@"Dim nLastRow As Long", nIndent);
                    }
                    // The counter and row count are needed only for the backward index loop used
                    // when the action index is not -1.
                    if (chkDefineCriteria.Checked && nActionIndex != -1)
                    {
                        strCode = strCode.AddCode(@"Dim i As Long, nRowCount As Long", nIndent);
                    }
                    if (IncludeAction(Enum_Actions_Row.CopyPaste) || IncludeAction(Enum_Actions_Row.CutPaste))
                    {
                        strCode = strCode.AddCode(@"Dim rngStart As Range", nIndent);
                        if (chkDefineCriteria.Checked)
                        {
                            strCode = strCode.AddCode(@"Dim nRowOffset As Long", nIndent);
                            // When the action index is not -1, i is already declared alongside
                            // nRowCount. A second Dim of the same name is a duplicate-declaration
                            // error in VBA, so i is added only in this case.
                            if (nActionIndex == -1)
                            {
                                strCode = strCode.AddCode(@"Dim i As Long", nIndent);
                            }
                        }
                    }
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = strCode.AddCode(@"For Each ws In Worksheets", nIndent);
                        nIndent = nIndent + 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = strCode.AddCode(@"Set ws = ActiveSheet", nIndent);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Set ws = Sheets(" + cbxSheet.Text.Trim().PutQuote() + @")", nIndent);
                    }
                    if (xRow2.ToLower() == cbxEndCell.Items[0].ToString().ToLower())
                    {
                        strCode = strCode.AddCode(@"nLastRow = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Row", nIndent);
                        // Start "3" with a last used row of 50 gives "3:" & nLastRow, that is rows
                        // 3:50.
                        startRow = (xRow1 + ":").PutQuote() + " & nLastRow";

                    }
                    else
                    {
                        // A typed end row is joined directly: "3" and "20" give "3:20".
                        startRow = (xRow1 + ":" + xRow2).PutQuote();
                    }
                    // The .Rows suffix makes rngLoop a collection of whole rows, so Count and
                    // Item(i) below count rows, not cells.
                    row = @"ws.Range(" + startRow + ").Rows";

                    // Without criteria, each action slot runs once on all the rows together.
                    if (!chkDefineCriteria.Checked)
                    {
                        AddCodeForRowActionNoLoop(loopAction1, row, nIndent);
                        AddCodeForRowActionNoLoop(loopAction2, row, nIndent);
                        AddCodeForRowActionNoLoop(loopAction3, row, nIndent);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Set rngLoop = " + row, nIndent, 2);
                        // With a -1 action index, the rows are visited in order with For Each.
                        if (nActionIndex == -1)
                        {
                            strCode = strCode.AddCode(@"For Each iRow In rngLoop", nIndent);
                            nIndent = nIndent + 4;
                        }
                        else
                        {
                            // Otherwise the loop walks from the last row back to the first through
                            // Item(i). For rows 3:20, nRowCount is 18 and i runs from 18 down to
                            // 1.
                            strCode = strCode.AddCode(@"nRowCount = rngLoop.Count", nIndent);
                            strCode = strCode.AddCode(@"For i = nRowCount To 1 Step -1", nIndent);
                            nIndent = nIndent + 4;
                            strCode = strCode.AddCode(@"Set iRow = rngLoop.Item(i)", nIndent);
                        }

                        string crt1 = MakeCrtCodeForRow(loopCriteria1, nIndent);
                        string crt2 = MakeCrtCodeForRow(loopCriteria2, nIndent);
                        string crt3 = MakeCrtCodeForRow(loopCriteria3, nIndent);
                        GenerateCrtCode(crt1, crt2, crt3, nIndent, AddCodeForRowAction);

                        // The closing line must name the same variable that the opening loop used.
                        if (nActionIndex == -1)
                        {
                            strCode = strCode.AddCode(@"Next iRow", nIndent = nIndent - 4);
                        }
                        else
                        {
                            strCode = strCode.AddCode(@"Next i", nIndent = nIndent - 4);
                        }
                    }
                    // Closes the worksheet loop opened for the all-sheets choice.
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = strCode.AddCode(@"Next ws", nIndent = nIndent - 4);
                    }
                    break;

                case Enum_Loops.Columns:
                    string startCol = "";
                    string col = "";

                    // The start and end are column letters such as "B" and "D".
                    string yCol1 = txtRange.Text.Trim();
                    string yCol2 = cbxEndCell.Text.Trim();
                    if (chkDefineCriteria.Checked)
                    {
                        strCode = strCode.AddCode(@"Dim iCol As Range, ws As Worksheet, rngLoop As Range", nIndent);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Dim ws As Worksheet", nIndent);
                    }
                    // For columns, only item 0 of the end list has a special meaning: the last
                    // used column.
                    if (cbxEndCell.Items.Count > 0 && yCol2.ToLower() == cbxEndCell.Items[0].ToString().ToLower())
                    {
                        strCode = strCode.AddCode(@"Dim nLastCol As Long", nIndent);
                    }
                    if (chkDefineCriteria.Checked && nActionIndex != -1)
                    {
                        strCode = strCode.AddCode(@"Dim i As Long, nColCount As Long", nIndent);
                    }
                    if (IncludeAction(Enum_Actions_Column.CopyPaste) || IncludeAction(Enum_Actions_Column.CutPaste))
                    {
                        strCode = strCode.AddCode(@"Dim rngStart As Range", nIndent);
                        if (chkDefineCriteria.Checked)
                        {
                            // As with rows, i is declared here only when the counter line above
                            // has not already declared it.
                            strCode = strCode.AddCode(@"Dim nColOffset As Long", nIndent);
                            if (nActionIndex == -1)
                            {
                                strCode = strCode.AddCode(@"Dim i As Long", nIndent);
                            }
                        }
                    }
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = strCode.AddCode(@"For Each ws In Worksheets", nIndent);
                        nIndent = nIndent + 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = strCode.AddCode(@"Set ws = ActiveSheet", nIndent);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Set ws = Sheets(" + cbxSheet.Text.Trim().PutQuote() + @")", nIndent);
                    }
                    if (cbxEndCell.Items.Count > 0 && yCol2.ToLower() == cbxEndCell.Items[0].ToString().ToLower())
                    {
                        strCode = strCode.AddCode(@"nLastCol = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Column", nIndent);
                        strCode = strCode.AddCode(@"Dim colLetter as String", nIndent);
                        // The same address split as for cells gives the last column's letters, so
                        // "B:" & colLetter yields a range such as B:AB.
                        strCode = strCode.AddCode(@"colLetter = Split(Cells(1, nLastCol).Address, " + "$".PutQuote() + ")(1)", nIndent);
                        startCol = (yCol1 + ":").PutQuote() + " & colLetter";

                    }
                    else
                    {
                        startCol = (yCol1 + ":" + yCol2).PutQuote();
                    }
                    // The .Columns suffix makes Count and Item(i) below count whole columns.
                    col = @"ws.Range(" + startCol + ").Columns";
                    if (!chkDefineCriteria.Checked)
                    {
                        AddCodeForColActionNoLoop(loopAction1, col, nIndent);
                        AddCodeForColActionNoLoop(loopAction2, col, nIndent);
                        AddCodeForColActionNoLoop(loopAction3, col, nIndent);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Set rngLoop = " + col, nIndent, 2);
                        if (nActionIndex == -1)
                        {
                            strCode = strCode.AddCode(@"For Each iCol In rngLoop", nIndent);
                            nIndent = nIndent + 4;
                        }
                        else
                        {
                            // The loop walks the columns from last to first. For B:D, nColCount is
                            // 3 and i runs from 3 down to 1.
                            strCode = strCode.AddCode(@"nColCount = rngLoop.Count", nIndent);
                            strCode = strCode.AddCode(@"For i = nColCount To 1 Step -1", nIndent);
                            nIndent = nIndent + 4;
                            strCode = strCode.AddCode(@"Set iCol = rngLoop.Item(i)", nIndent);
                        }

                        string crt1 = MakeCrtCodeForCol(loopCriteria1, nIndent);
                        string crt2 = MakeCrtCodeForCol(loopCriteria2, nIndent);
                        string crt3 = MakeCrtCodeForCol(loopCriteria3, nIndent);
                        GenerateCrtCode(crt1, crt2, crt3, nIndent, AddCodeForColAction);

                        if (nActionIndex == -1)
                        {
                            strCode = strCode.AddCode(@"Next iCol", nIndent = nIndent - 4);
                        }
                        else
                        {
                            strCode = strCode.AddCode(@"Next i", nIndent = nIndent - 4);
                        }
                    }
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = strCode.AddCode(@"Next ws", nIndent = nIndent - 4);
                    }
                    break;

                case Enum_Loops.Sheets:
                    strCode = strCode.AddCode(@"Dim ws As Worksheet", nIndent, 2);
                    strCode = strCode.AddCode(@"For Each ws In Worksheets", nIndent);
                    // The criteria snippets are built before nIndent is raised, at the For line's
                    // indent, while GenerateCrtCode gets the raised body indent.
                    string crtSheet1 = MakeCrtCodeForSheet(loopCriteria1, nIndent);
                    string crtSheet2 = MakeCrtCodeForSheet(loopCriteria2, nIndent);
                    string crtSheet3 = MakeCrtCodeForSheet(loopCriteria3, nIndent);
                    // The body sits 4 spaces inside For Each ws.
                    nIndent = nIndent + 4;
                    {
                        GenerateCrtCode(crtSheet1, crtSheet2, crtSheet3, nIndent, AddCodeForSheetAction);
                        // Next ws is written back at the base indent of 2.
                        strCode = strCode.AddCode(@"Next ws", nIndent = nIndent - 4);
                    }
                    break;

                case Enum_Loops.Workbooks:
                    strCode = strCode.AddCode(@"Dim wb As Workbook", nIndent, 2);
                    strCode = strCode.AddCode(@"For Each wb In Workbooks", nIndent);
                    // The same structure as the sheet loop, over every workbook in the Workbooks
                    // collection.
                    string crtWb1 = MakeCrtCodeForWorkbook(loopCriteria1, nIndent);
                    string crtWb2 = MakeCrtCodeForWorkbook(loopCriteria2, nIndent);
                    string crtWb3 = MakeCrtCodeForWorkbook(loopCriteria3, nIndent);
                    nIndent = nIndent + 4;
                    {
                        GenerateCrtCode(crtWb1, crtWb2, crtWb3, nIndent, AddCodeForWorkbookAction);
                        strCode = strCode.AddCode(@"Next wb", nIndent = nIndent - 4);
                    }
                    break;

                case Enum_Loops.Shapes:
                    strCode = strCode.AddCode(@"Dim shp As Shape, ws As Worksheet", nIndent, 2);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = strCode.AddCode(@"For Each ws In Worksheets", nIndent);
                        nIndent = nIndent + 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = strCode.AddCode(@"Set ws = ActiveSheet", nIndent, 2);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Set ws = Sheets(" + cbxSheet.Text.Trim().PutQuote() + @")", nIndent, 2);
                    }
                    // Opens at the current indent, inside the worksheet loop when all sheets were
                    // chosen.
                    strCode = strCode.AddCode(@"For Each shp In ws.Shapes", nIndent);
                    string crtShape1 = MakeCrtCodeForShape(loopCriteria1, nIndent);
                    string crtShape2 = MakeCrtCodeForShape(loopCriteria2, nIndent);
                    string crtShape3 = MakeCrtCodeForShape(loopCriteria3, nIndent);
                    nIndent = nIndent + 4;
                    {
                        GenerateCrtCode(crtShape1, crtShape2, crtShape3, nIndent, AddCodeForShapeAction);
                        strCode = strCode.AddCode(@"Next shp", nIndent = nIndent - 4);
                        // Closes inner to outer: Next shp first, then Next ws only if the
                        // worksheet loop was opened.
                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = strCode.AddCode(@"Next ws", nIndent = nIndent - 4);
                        }
                    }
                    break;
                case Enum_Loops.Charts:
                    strCode = strCode.AddCode(@"Dim cht As ChartObject, ws As Worksheet", nIndent, 2);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = strCode.AddCode(@"For Each ws In Worksheets", nIndent);
                        nIndent = nIndent + 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = strCode.AddCode(@"Set ws = ActiveSheet", nIndent, 2);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Set ws = Sheets(" + cbxSheet.Text.Trim().PutQuote() + @")", nIndent, 2);
                    }
                    // ChartObjects walks the charts embedded on ws; each is closed by Next cht
                    // and, for all sheets, then Next ws.
                    strCode = strCode.AddCode(@"For Each cht In ws.ChartObjects", nIndent);
                    string crtChart1 = MakeCrtCodeForChart(loopCriteria1, nIndent);
                    string crtChart2 = MakeCrtCodeForChart(loopCriteria2, nIndent);
                    string crtChart3 = MakeCrtCodeForChart(loopCriteria3, nIndent);
                    nIndent = nIndent + 4;
                    {
                        GenerateCrtCode(crtChart1, crtChart2, crtChart3, nIndent, AddCodeForChartAction);
                        strCode = strCode.AddCode(@"Next cht", nIndent = nIndent - 4);
                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = strCode.AddCode(@"Next ws", nIndent = nIndent - 4);
                        }
                    }
                    break;
                case Enum_Loops.PivotTables:
                    strCode = strCode.AddCode(@"Dim pvt As PivotTable, ws As Worksheet", nIndent, 2);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = strCode.AddCode(@"For Each ws In Worksheets", nIndent);
                        nIndent = nIndent + 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = strCode.AddCode(@"Set ws = ActiveSheet", nIndent, 2);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Set ws = Sheets(" + cbxSheet.Text.Trim().PutQuote() + @")", nIndent, 2);
                    }
                    // The same sheet scoping and closing order as shapes, over the pivot tables of
                    // ws.
                    strCode = strCode.AddCode(@"For Each pvt In ws.PivotTables", nIndent);
                    string crtPivotTable1 = MakeCrtCodeForPivotTable(loopCriteria1, nIndent);
                    string crtPivotTable2 = MakeCrtCodeForPivotTable(loopCriteria2, nIndent);
                    string crtPivotTable3 = MakeCrtCodeForPivotTable(loopCriteria3, nIndent);
                    nIndent = nIndent + 4;
                    {
                        GenerateCrtCode(crtPivotTable1, crtPivotTable2, crtPivotTable3, nIndent, AddCodeForPivotTableAction);
                        strCode = strCode.AddCode(@"Next pvt", nIndent = nIndent - 4);
                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = strCode.AddCode(@"Next ws", nIndent = nIndent - 4);
                        }
                    }
                    break;
                case Enum_Loops.Tables:
                    strCode = strCode.AddCode(@"Dim tbl As ListObject, ws As Worksheet", nIndent, 2);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = strCode.AddCode(@"For Each ws In Worksheets", nIndent);
                        nIndent = nIndent + 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = strCode.AddCode(@"Set ws = ActiveSheet", nIndent, 2);
                    }
                    else
                    {
                        strCode = strCode.AddCode(@"Set ws = Sheets(" + cbxSheet.Text.Trim().PutQuote() + @")", nIndent, 2);
                    }
                    // ListObjects are the worksheet tables of ws; the closing order matches the
                    // other sheet-scoped loops.
                    strCode = strCode.AddCode(@"For Each tbl In ws.ListObjects", nIndent);
                    string crtTable1 = MakeCrtCodeForTable(loopCriteria1, nIndent);
                    string crtTable2 = MakeCrtCodeForTable(loopCriteria2, nIndent);
                    string crtTable3 = MakeCrtCodeForTable(loopCriteria3, nIndent);
                    nIndent = nIndent + 4;
                    {
                        GenerateCrtCode(crtTable1, crtTable2, crtTable3, nIndent, AddCodeForTableAction);
                        strCode = strCode.AddCode(@"Next tbl", nIndent = nIndent - 4);
                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = strCode.AddCode(@"Next ws", nIndent = nIndent - 4);
                        }
                    }
                    break;

                case Enum_Loops.Numbers:
                    // The defaults give a loop from 1 to 10 with step 1.
                    double nStart = 1, nEnd = 10, nStep = 1;
                    bool bInt = true;
                    // TryParse sets its out value to 0 on failure, so the default has to be
                    // assigned again. A start of "abc" gives 1, not 0.
                    if (!double.TryParse(txtStartNumber.Text, out nStart))
                    {
                        nStart = 1;
                    }
                    if (!double.TryParse(txtEndNumber.Text, out nEnd))
                    {
                        nEnd = 10;
                    }
                    if (!double.TryParse(txtStep.Text, out nStep))
                    {
                        nStep = 1;
                    }
                    // bInt is true when start, end and step are whole numbers. Then n is declared
                    // Long, otherwise Double.
                    bInt = nStart == (int)nStart && nEnd == (int)nEnd && nStep == (int)nStep;
                    // The numbers are written with ToString, so start 1 and end 10 give "For n = 1
                    // To 10".
                    string strFor = "For n = " + nStart.ToString() + " To " + nEnd.ToString();
                    // Step is left out only when all values are whole and the step is 1. A step of
                    // 2 gives " Step 2", while a start of 0.5 with step 1 makes bInt false, so "
                    // Step 1" is still written.
                    string strStep = (bInt && nStep == 1) ? "" : " Step " + (bInt ? ((int)nStep).ToString() : nStep.ToString());

                    // A counter m1 to m3 is declared and zeroed only for Count actions. Actions 2
                    // and 3 must also be enabled to count.
                    bool bCount1 = loopAction1.ActIndex == (int)Enum_Actions_Number.Count;
                    bool bCount2 = (loopAction2.Enabled == true && loopAction2.ActIndex == (int)Enum_Actions_Number.Count);
                    bool bCount3 = (loopAction3.Enabled == true && loopAction3.ActIndex == (int)Enum_Actions_Number.Count);

                    // The counters are added to the same Dim line as n. Counting in slots 1 and 3
                    // gives "Dim n As Long, m1 As Long, m3 As Long".
                    string strInts = "";
                    if (bCount1)
                    {
                        strInts += ", m1 As Long";
                    }
                    if (bCount2)
                    {
                        strInts += ", m2 As Long";
                    }
                    if (bCount3)
                    {
                        strInts += ", m3 As Long";
                    }
                    strCode = strCode.AddCode(@"Dim n As " + (bInt ? "Long" : "Double") + strInts, nIndent, 2);
                    if (bCount1)
                    {
                        // The counters are zeroed in the emitted macro before the loop begins.
                        strCode = strCode.AddCode(@"m1 = 0", nIndent);
                    }
                    if (bCount2)
                    {
                        strCode = strCode.AddCode(@"m2 = 0", nIndent);
                    }
                    if (bCount3)
                    {
                        strCode = strCode.AddCode(@"m3 = 0", nIndent);
                    }
                    strCode = strCode.AddCode(@"", nIndent, 1);
                    // The For line sits at the base indent, and the body 4 spaces deeper.
                    strCode = strCode.AddCode(strFor + strStep, nIndent);

                    string crtNum1 = MakeCrtCodeForNumber(loopCriteria1, nIndent);
                    string crtNum2 = MakeCrtCodeForNumber(loopCriteria2, nIndent);
                    string crtNum3 = MakeCrtCodeForNumber(loopCriteria3, nIndent);
                    nIndent = nIndent + 4;
                    {
                        // GenerateCrtCode writes the body with AddCodeForNumberAction, and Next n
                        // closes the loop back at the base indent.
                        GenerateCrtCode(crtNum1, crtNum2, crtNum3, nIndent, AddCodeForNumberAction);
                        strCode = strCode.AddCode(@"Next n", nIndent = nIndent - 4);
                    }
                    break;

                case Enum_Loops.ArrayItems:
                    strCode = strCode.AddCode(@"Dim x As Long", nIndent, 2);
                    // The emitted loop refers to MyArray, which the emitted code itself does not
                    // declare, so the macro it is pasted into must supply it. LBound and UBound
                    // let the loop work whatever the array's lower bound is.
                    strCode = strCode.AddCode(@"For x = LBound(MyArray) To UBound(MyArray)", nIndent);

                    string crtArrayItem1 = MakeCrtCodeForArrayItem(loopCriteria1, nIndent);
                    string crtArrayItem2 = MakeCrtCodeForArrayItem(loopCriteria2, nIndent);
                    string crtArrayItem3 = MakeCrtCodeForArrayItem(loopCriteria3, nIndent);
                    nIndent = nIndent + 4;
                    {
                        GenerateCrtCode(crtArrayItem1, crtArrayItem2, crtArrayItem3, nIndent, AddCodeForArrayItemAction);
                        strCode = strCode.AddCode(@"Next x", nIndent = nIndent - 4);
                    }
                    break;

                case Enum_Loops.ExternalLinks:

                    strCode = strCode.AddCode(@"Dim ar As Variant", nIndent, 1);
                    strCode = strCode.AddCode(@"Dim i As Integer", nIndent, 2);
                    // LinkSources with xlLinkTypeExcelLinks gives the linked workbook sources as
                    // an array that the loop indexes from 1.
                    strCode = strCode.AddCode(@"ar = ActiveWorkbook.LinkSources(Type:=xlLinkTypeExcelLinks)", nIndent, 2);
                    // In VBA, On Error Resume Next makes a runtime error continue at the next
                    // statement, and it stays in force for the rest of the emitted loop.
                    strCode = strCode.AddCode(@"On Error Resume Next", nIndent, 2);
                    // nIndent is raised to 6 before the For is written. The header is at 6, the
                    // body at 10, and Next i returns to 6.
                    strCode = strCode.AddCode(@"For i = 1 to UBound(ar)", nIndent = nIndent + 4);
                    string crtExtLink1 = MakeCrtCodeForExternalLink(loopCriteria1, nIndent);
                    string crtExtLink2 = MakeCrtCodeForExternalLink(loopCriteria2, nIndent);
                    string crtExtLink3 = MakeCrtCodeForExternalLink(loopCriteria3, nIndent);
                    nIndent = nIndent + 4;
                    {
                        GenerateCrtCode(crtExtLink1, crtExtLink2, crtExtLink3, nIndent, AddCodeForExternalLinks);
                        strCode = strCode.AddCode(@"Next i", nIndent = nIndent - 4);
                    }
                    break;
                case Enum_Loops.NamedRanges:
                    strCode = strCode.AddCode(@"Dim nm As Name", nIndent, 2);
                    // nIndent is raised before the line is written, as in the external-links case,
                    // so For Each nm and Next nm sit at 6.
                    strCode = strCode.AddCode(@"For Each nm In Names", nIndent = nIndent + 4);

                    // Sheet-level names have a Worksheet parent and workbook-level names a
                    // Workbook parent. Any other level choice adds no If, and the loop covers
                    // every name.
                    if (cbxSheet.SelectedIndex == (int)Enum_NamedRange_Level.Sheet)
                    {
                        strCode = strCode.AddCode(@"If TypeOf nm.Parent Is Worksheet Then", nIndent = nIndent + 4);
                    }
                    else if (cbxSheet.SelectedIndex == (int)Enum_NamedRange_Level.Workbook)
                    {
                        strCode = strCode.AddCode(@"If TypeOf nm.Parent Is Workbook Then", nIndent = nIndent + 4);
                    }

                    string crtNamedRange1 = MakeCrtCodeForNamedRange(loopCriteria1, nIndent);
                    string crtNamedRange2 = MakeCrtCodeForNamedRange(loopCriteria2, nIndent);
                    string crtNamedRange3 = MakeCrtCodeForNamedRange(loopCriteria3, nIndent);
                    nIndent = nIndent + 4;
                    {
                        GenerateCrtCode(crtNamedRange1, crtNamedRange2, crtNamedRange3, nIndent, AddCodeForNamedRangesAction);
                        // End If is written under the same condition that opened the If, so an If
                        // is never left open or closed twice.
                        if (cbxSheet.SelectedIndex == (int)Enum_NamedRange_Level.Sheet || cbxSheet.SelectedIndex == (int)Enum_NamedRange_Level.Workbook)
                        {
                            strCode = strCode.AddCode(@"End If", nIndent = nIndent - 4);
                        }
                        strCode = strCode.AddCode(@"Next nm", nIndent = nIndent - 4);
                    }
                    break;
            }

            // Trailing empty lines are trimmed, then IndentCode(1, 4) is applied to the whole text
            // before it is shown.
            strCode = strCode.RemoveLastEmptyLines();
            string strIndentCode = strCode.IndentCode(1, 4);

            txtLoopCode.Text = strIndentCode;
        }

    }
}
