/*
 * Tests the Macro Builder dialog FrmLoops and the insert dialog FrmCustomProc that follows it. A
 * ribbon id such as lp-row-hide-value presets the loop, criterion and action, and every later
 * change to a control rebuilds the code in txtLoopCode. The helpers select a range before opening
 * the builder, set the numbered loopCriteriaN and loopActionN panels, and trim the code into
 * lines. WhenShown answers dialogs that open modally during a click. The tests cover the generated
 * code, running it once through a temporary module, and inserting it into Module1, a sheet module
 * or ThisWorkbook with a button, a shape or an event handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Vbe.Interop;
using nortaLix.Forms;
using Xunit;
using static nortaLix.Tests.Reflect;
using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.Tests
{
    /// <summary>The loop builder's dialogs run alone: under Mono they lose events when other classes' forms run at the same time.</summary>
    [CollectionDefinition("Loop builder", DisableParallelization = true)]
    public class LoopBuilderCollection
    {
    }

    [Collection("Loop builder")]
    public class LoopBuilderTests
    {
        /// <summary>Selects the range and clicks the Macro Builder menu entry with that id.</summary>
        static FrmLoops Open(Host host, string id, string range = "B2:D10")
        {
            // The builder takes the selection as its loop range, so B2:D10 gives
            // ws.Range("B2:D10") in the expected code.
            host.Sheet.get_Range(range).Select();
            host.Click(id);
            return Get<FrmLoops>(host.Addin, "dlgLoop");
        }

        /// <summary>
        /// A cmp of -1 or a null value leaves the preset comparison or value as it is.
        /// </summary>
        static void Criterion(FrmLoops frm, int n, int item, int cmp = -1, string value = null)
        {
            var crt = Get<Control>(frm, "loopCriteria" + n);
            Get<ComboBox>(crt, "cbxCriteria").SelectedIndex = item;
            if (cmp >= 0)
                Get<ComboBox>(crt, "cbxComparison").SelectedIndex = cmp;
            if (value != null)
                Get<TextBox>(crt, "txtValue").Text = value;
        }

        static ComboBox Action(FrmLoops frm, int n, int index)
        {
            var cbx = Get<ComboBox>(Get<Control>(frm, "loopAction" + n), "cbxActions");
            cbx.SelectedIndex = index;
            return cbx;
        }

        static string[] Lines(FrmLoops frm)
        {
            return Get<Control>(frm, "txtLoopCode").Text.Replace("\r\n", "\n").Split('\n').Select(l => l.Trim()).ToArray();
        }

        /// <summary>
        /// The add-in keeps one FrmCustomProc in dlgCustomProc. Later tests reuse an earlier
        /// reference after another InsertAsMacro call because it is the same instance.
        /// </summary>
        static FrmCustomProc InsertAsMacro(Host host, FrmLoops frm)
        {
            Get<Button>(frm, "btnInsertAsMacro2").PerformClick();
            return Get<FrmCustomProc>(host.Addin, "dlgCustomProc");
        }

        /// <summary>Acts on the first visible form of type T once a modal loop shows it.</summary>
        static void WhenShown<T>(Action<T> act) where T : Form
        {
            // Polls every 50 ms. It must be armed before the click that opens the modal form,
            // because that click returns only after the form closes. It stops before acting, so
            // act runs once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// This is the code for the highlight entry once criterion 1 is set to index 0, comparison
        /// 2 and value 100 on B2:D10: comparison 2 writes "Cell.Value &gt; 100".
        /// </summary>
        const string HighlightLoop = "Dim Cell As Range, ws As Worksheet, rngLoop As Range\nSet ws = ActiveSheet\n"
            + "Set rngLoop = ws.Range(\"B2:D10\")\n\nFor Each Cell In rngLoop\n    If Cell.Value > 100 Then\n"
            + "        With Cell.Interior\n            .Pattern = xlSolid\n            .PatternColorIndex = xlAutomatic\n"
            + "            .Color = 65535\n            .TintAndShade = 0\n            .PatternTintAndShade = 0\n"
            + "        End With\n    End If\nNext Cell";

        /// <summary>
        /// Trims only the ends of lines, so the indentation of HighlightLoop is compared as well.
        /// </summary>
        static string TrimEnds(string code)
        {
            return string.Join("\n", code.Replace("\r\n", "\n").Split('\n').Select(l => l.TrimEnd()));
        }

        [Fact]
        public void MenuEntry_PresetsTheBuilder_AndEveryChoiceRegeneratesTheCode()
        {
            using (var host = new Host())
            {
                FrmLoops frm = Open(host, "lp-cell-highlight-dups");
                Assert.True(frm.Visible);
                // The title bar drags the borderless window: the press keeps the grab point, a move with the button down follows the mouse.
                Control bar = Get<Control>(frm, "Titlebar");
                System.Drawing.Point start = frm.Location;
                Cursor.Position = bar.PointToScreen(new System.Drawing.Point(20, 5));
                // PreFilterMessage returns true to consume both messages. A 40,30 cursor move
                // after the press moves the window by the same 40,30.
                Message down = Message.Create(bar.Handle, FrmLoops.WM_LBUTTONDOWN, (IntPtr)1, IntPtr.Zero);
                Assert.True(frm.PreFilterMessage(ref down));
                Cursor.Position = new System.Drawing.Point(Cursor.Position.X + 40, Cursor.Position.Y + 30);
                Message move = Message.Create(bar.Handle, FrmLoops.WM_MOUSEMOVE, (IntPtr)1, IntPtr.Zero);
                Assert.True(frm.PreFilterMessage(ref move));
                Assert.Equal(new System.Drawing.Point(start.X + 40, start.Y + 30), frm.Location);
                // The id lp-cell-highlight-dups presets the Highlight action and the Duplicate
                // Values criterion, which tests CountIf > 1.
                Assert.Equal("Highlight", frm.ActString);
                Assert.Equal("Duplicate Values", frm.CrtString);
                Assert.Contains("If WorksheetFunction.CountIf(rngLoop, Cell.Value) > 1 Then", Lines(frm));

                Criterion(frm, 1, 0, 2, "100");
                Assert.Equal(HighlightLoop, TrimEnds(Get<Control>(frm, "txtLoopCode").Text));
                // Sheet index 1 loops over all worksheets, so the For Each ws line comes right
                // after the declaration line.
                Get<ComboBox>(frm, "cbxSheet").SelectedIndex = 1;
                Assert.Equal("For Each ws In Worksheets", Lines(frm)[1]);
                // Sheet index 3 names a sheet, Sheet2 here. The start box C3 and end box F20 join
                // into the range C3:F20.
                Get<ComboBox>(frm, "cbxSheet").SelectedIndex = 3;
                Get<TextBox>(frm, "txtRange").Text = "C3";
                Get<ComboBox>(frm, "cbxEndCell").Text = "F20";
                Assert.Contains("Set ws = Sheets(\"Sheet2\")", Lines(frm));
                Assert.Contains("Set rngLoop = ws.Range(\"C3:F20\")", Lines(frm));
                // With Match Action on, criterion 2 (odd rows) guards action 2 and becomes an
                // ElseIf of criterion 1's If.
                Get<CheckBox>(frm, "chkCriteria2").Checked = true;
                Criterion(frm, 2, 1);
                Action(frm, 2, 1);
                Get<CheckBox>(frm, "chkMatchAction").Checked = true;
                Assert.Contains("ElseIf Cell.Row Mod 2 = 1 Then", Lines(frm));

                // A bare column in the start box is the mistake the builder warns about.
                Get<TextBox>(frm, "txtRange").Text = "C";
                Assert.True(Get<Label>(frm, "lblWarning").Visible);
                // Ctrl+V inserts no character, so the key filter lets it through.
                var paste = new KeyPressEventArgs((char)22);
                // OnKeyPress is protected, so it is called by reflection to run the box's key
                // filter directly.
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Get<TextBox>(frm, "txtRange"), new object[] { paste });
                Assert.False(paste.Handled);

                // The expected For line for each loop type, indexed by its cbxLoops position.
                string[] heads = { "For Each Cell In rngLoop", "For Each iRow In rngLoop", "For Each iCol In rngLoop",
                    "For Each ws In Worksheets", "For Each wb In Workbooks", "For Each shp In ws.Shapes",
                    "For Each cht In ws.ChartObjects", "For Each pvt In ws.PivotTables", "For Each tbl In ws.ListObjects",
                    "For n = 1 To 10", "For x = LBound(MyArray) To UBound(MyArray)", "For i = 1 to UBound(ar)",
                    "For Each nm In Names" };
                // Walking down from 12 makes every assignment differ from the index before it,
                // ending on 0, which was the starting index.
                for (int kind = 12; kind >= 0; kind--)
                {
                    Get<ComboBox>(frm, "cbxLoops").SelectedIndex = kind;
                    Assert.Contains(heads[kind], Lines(frm));
                }

                // An id without action and criteria opens that loop's defaults.
                frm.Hide();
                // Renaming a menu button's Tag2 to the bare "lp-row" turns its click into a
                // request for the row loop's defaults. No message box appears, and the hidden
                // dialog shows again.
                var rows = (AddinExpress.MSO.ADXRibbonButton)host.Ribbon("lp-cell-clear-value");
                rows.Tag2 = "lp-row";
                Assert.Empty(Host.Boxes(() => rows.PerformClick(false)));
                Assert.True(frm.Visible);
                Assert.Equal("For Each iRow In rngLoop", Lines(frm).First(l => l.StartsWith("For ")));
            }
        }

        [Fact]
        public void RunOneTime_RunsMacroOneTimeFromATemporaryModule_ThenRemovesIt()
        {
            using (var host = new Host())
            {
                FrmLoops frm = Open(host, "lp-cell-highlight-dups");
                Criterion(frm, 1, 0, 2, "100");
                Get<Button>(frm, "btnRunOneTime2").PerformClick();

                // The host records each macro run, so the test can read which macro ran and the
                // code that ran.
                var run = host.App.RunLog.Single();
                // The macro is named with its workbook in quotes and runs from the temporary
                // module amTempZZZ. That module is gone afterwards, and the builder is hidden.
                Assert.Equal("'Book1'!MacroOneTime", run.Macro);
                Assert.StartsWith("Sub MacroOneTime()\r\n    Dim Cell As Range", run.Code);
                Assert.Contains("        If Cell.Value > 100 Then", run.Code);
                Assert.DoesNotContain(host.App.ActiveWorkbook.VBProject.VBComponents.Cast<VBComponent>(), c => c.Name == "amTempZZZ");
                Assert.False(frm.Visible);

                // A workbook whose name has spaces, with the VBA editor still on Book1's project.
                Excel.Workbook book = host.App.Workbooks.Add();
                book.SaveAs(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Loop Test.xlsm"));
                frm = Open(host, "lp-cell-highlight-dups");
                Get<Button>(frm, "btnRunOneTime2").PerformClick();
                Assert.Equal("'Loop Test.xlsm'!MacroOneTime", host.App.RunLog.Last().Macro);
                Assert.DoesNotContain(book.VBProject.VBComponents.Cast<VBComponent>(), c => c.Name == "amTempZZZ");
            }
        }

        [Fact]
        public void InsertAsMacro_CodeOnly_GoesToTheCursor_WithoutDeclarationsTheProcedureHas()
        {
            using (var host = new Host())
            {
                FrmLoops frm = Open(host, "lp-cell-highlight-dups");
                Criterion(frm, 1, 0, 2, "100");
                FrmCustomProc proc = InsertAsMacro(host, frm);
                Get<RadioButton>(proc, "optCodeOnly").Checked = true;
                Get<Button>(proc, "btnInsert").PerformClick();
                // Code Only inserts the screen-updating and manual-calculation lines before the
                // loop.
                Assert.Contains("Application.ScreenUpdating = False\nApplication.Calculation = xlManual\n\n" + HighlightLoop + "\n",
                    TrimEnds(host.Code));

                CodeModule module = host.Module1.CodeModule;
                module.DeleteLines(1, module.CountOfLines);
                module.AddFromString("Sub Existing()\r\n    Dim Cell As Range, ws As Worksheet\r\n\r\nEnd Sub");
                // Puts the cursor on the blank line inside Sub Existing, which already declares
                // Cell and ws.
                module.CodePane.SetSelection(3, 5, 3, 5);
                // The returned dialog is ignored. proc still refers to the same dialog the add-in
                // reuses.
                InsertAsMacro(host, Open(host, "lp-cell-clear-value"));
                Get<RadioButton>(proc, "optCodeOnly").Checked = true;
                Get<Button>(proc, "btnInsert").PerformClick();
                string[] lines = host.Code.Split('\n').Select(l => l.Trim()).ToArray();
                Assert.Equal("Dim Cell As Range, ws As Worksheet", lines[1]);
                Assert.Contains(lines, l => l.StartsWith("Dim") && l.EndsWith(" rngLoop As Range") && !l.Contains("Cell"));
                Assert.Equal("End Sub", lines.Last(l => l != ""));
            }
        }

        [Fact]
        public void InsertAsMacro_ButtonAndShape_RunTheirMacro_HelpersAppendedOnce()
        {
            using (var host = new Host())
            {
                var ws = host.Sheet;
                for (int i = 1; i <= 2; i++)
                {
                    FrmCustomProc proc = InsertAsMacro(host, Open(host, "lp-sheet-saveaspdf-nonempty"));
                    // Button is the preselected target. Each insert numbers the default name, _1
                    // then _2, and binds a new button to Module1's macro.
                    Assert.True(Get<RadioButton>(proc, "optButton").Checked);
                    Assert.Equal("Save_as_PDF_NonEmpty_Sheets_" + i, Get<TextBox>(proc, "txtMacroName").Text);
                    Get<Button>(proc, "btnInsert").PerformClick();
                    Assert.Equal("'Book1'!Module1.Save_as_PDF_NonEmpty_Sheets_" + i, ws.Shapes.Item(i).OnAction);
                }
                Assert.Contains("Sub Save_as_PDF_NonEmpty_Sheets_2()\n", host.Code);
                // Both macros call SaveSheet, yet the helper function is written only once.
                Assert.Single(host.Code.Split('\n'), l => l.StartsWith("Function SaveSheet("));

                // "Copy + Paste" gives a default name the name check accepts.
                FrmLoops frm = Open(host, "lp-cell-clearcontents-value");
                // Action index 3 is Copy + Paste. Its default name leaves out the "+", and the
                // insert adds a third button.
                Action(frm, 1, 3);
                FrmCustomProc copy = InsertAsMacro(host, frm);
                Assert.Equal("Copy_Paste_Cells_with_Certain_Values_1", Get<TextBox>(copy, "txtMacroName").Text);
                Get<Button>(copy, "btnInsert").PerformClick();
                Assert.Equal(3, ws.Shapes.Count);

                Excel.Shape shape = ws.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 300, 200, 80, 40);
                frm = Open(host, "lp-shape-hide-allactivesheet");
                // A shape selected before the insert dialog opens makes Shape the preselected
                // target.
                shape.Select();
                FrmCustomProc proc2 = InsertAsMacro(host, frm);
                Assert.True(Get<RadioButton>(proc2, "optShape").Checked);
                // "taken" clashes with Sub Taken in Sheet1's module even though the case differs.
                // The insert is refused with an error box, the dialog stays open and Module1 is
                // unchanged.
                host.Component("Sheet1").CodeModule.AddFromString("Sub Taken()\r\nEnd Sub");
                Get<TextBox>(proc2, "txtMacroName").Text = "taken";
                Assert.Equal(new[] { "Error: Already used the 'Macro Name'. Please change it." },
                    Host.Boxes(() => Get<Button>(proc2, "btnInsert").PerformClick()));
                Assert.True(proc2.Visible);
                Assert.DoesNotContain("Taken", host.Code);
                Get<TextBox>(proc2, "txtMacroName").Text = "Hide_All_Shapes_on_ActiveSheet_1";
                Get<Button>(proc2, "btnInsert").PerformClick();
                Assert.Equal("'Book1'!Module1.Hide_All_Shapes_on_ActiveSheet_1", shape.OnAction);
                Assert.Contains("Sub Hide_All_Shapes_on_ActiveSheet_1()\n", host.Code);
            }
        }

        [Fact]
        public void InsertAsMacro_Events_GoToTheSheetOrWorkbookModule_CustomizeGoesBack()
        {
            using (var host = new Host())
            {
                // The sheet is renamed, but its module keeps the name Sheet1, where the handler
                // goes.
                host.Sheet.Name = "Data";
                FrmCustomProc proc = InsertAsMacro(host, Open(host, "lp-cell-clear-value"));
                Get<RadioButton>(proc, "optEvent").Checked = true;
                // Event index 0 writes Worksheet_Change limited by Intersect to the range in the
                // box.
                Get<ComboBox>(proc, "cbxEvent").SelectedIndex = 0;
                Get<TextBox>(proc, "txtRange").Text = "A1:B10";
                Get<Button>(proc, "btnInsert").PerformClick();
                CodeModule sheet1 = host.Component("Sheet1").CodeModule;
                Assert.StartsWith("Private Sub Worksheet_Change(ByVal Target As Range)\r\n    If Not Intersect(Target, Range(\"A1:B10\")) Is Nothing Then",
                    sheet1.Lines[1, sheet1.CountOfLines]);
                // A second handler of the same name in the module still gets its helper macro.
                proc = InsertAsMacro(host, Open(host, "lp-sheet-saveaspdf-nonempty"));
                Get<RadioButton>(proc, "optEvent").Checked = true;
                Get<ComboBox>(proc, "cbxEvent").SelectedIndex = 0;
                Get<Button>(proc, "btnInsert").PerformClick();
                Assert.Contains("Function SaveSheet(", sheet1.Lines[1, sheet1.CountOfLines]);

                proc = InsertAsMacro(host, Open(host, "lp-workbook-saveaspdf-allopen"));
                Get<RadioButton>(proc, "optEvent").Checked = true;
                // Event index 4 writes Workbook_Open into ThisWorkbook, and index 5 writes
                // Workbook_BeforeClose.
                Get<ComboBox>(proc, "cbxEvent").SelectedIndex = 4;
                Get<Button>(proc, "btnInsert").PerformClick();
                CodeModule book = host.Component("ThisWorkbook").CodeModule;
                string code = book.Lines[1, book.CountOfLines];
                Assert.StartsWith("Private Sub Workbook_Open()", code);
                Assert.Contains("        Call SaveWorkbookasPDF(wb, wb.Path)\r\n", code);

                // Event is chosen again with a workbook event still selected: the list holds workbooks.
                proc = InsertAsMacro(host, Open(host, "lp-workbook-saveaspdf-allopen"));
                Get<RadioButton>(proc, "optEvent").Checked = true;
                // Choosing Event again while a workbook event is still selected fills the object
                // list with workbooks, here only Book1.
                Assert.Equal(new[] { "Book1" }, Get<ComboBox>(proc, "cbxObject").Items.Cast<string>());
                Get<ComboBox>(proc, "cbxEvent").SelectedIndex = 5;
                Get<Button>(proc, "btnInsert").PerformClick();
                Assert.Contains("Private Sub Workbook_BeforeClose(", book.Lines[1, book.CountOfLines]);
                // Two handlers use SaveWorkbookasPDF, but the module holds it once.
                Assert.Single(book.Lines[1, book.CountOfLines].Split('\n'), l => l.StartsWith("Function SaveWorkbookasPDF("));

                FrmLoops frm = Open(host, "lp-row-hide-value");
                // Opening the insert dialog hides the builder. Customize shows the builder again
                // with its Hide setting and hides the insert dialog.
                InsertAsMacro(host, frm);
                Assert.False(frm.Visible);
                Get<Button>(proc, "btnCustomize").PerformClick();
                Assert.True(frm.Visible);
                Assert.False(proc.Visible);
                Assert.Equal("Hide", frm.ActString);

                // With no workbook open there are no sheets: Event and a sheet event leave the object box empty.
                proc = InsertAsMacro(host, frm);
                // With the active workbook closed, a sheet event has no sheets to offer.
                host.App.ActiveWorkbook.Close();
                Get<RadioButton>(proc, "optEvent").Checked = true;
                Get<ComboBox>(proc, "cbxEvent").SelectedIndex = 0;
                Assert.Empty(Get<ComboBox>(proc, "cbxObject").Items);
            }
        }

        [Fact]
        public void SelectOnce_AndSheetPicker_FillTheCriterion_CopyPicksItsStartRange()
        {
            using (var host = new Host())
            {
                // The selectonce entry opens the sheet picker during the click, so the answer is
                // armed first. Picking entries 0 and 2 gives Sheet1 Or Sheet3 in parentheses, and
                // picking one sheet gives a plain test.
                WhenShown<FrmSelectSheets>(f =>
                {
                    var list = Get<ListBox>(f, "lstSheet");
                    list.SetSelected(0, true);
                    list.SetSelected(2, true);
                    Get<Button>(f, "btnOK").PerformClick();
                });
                FrmLoops frm = Open(host, "lp-sheet-hide-selectonce");
                Assert.Equal("Sheet(s) by Name", frm.CrtString);
                Assert.Contains("If (ws.Name = \"Sheet1\" Or ws.Name = \"Sheet3\") Then", Lines(frm));

                WhenShown<FrmSelectSheets>(f =>
                {
                    Get<ListBox>(f, "lstSheet").SetSelected(1, true);
                    Get<Button>(f, "btnOK").PerformClick();
                });
                Get<Button>(Get<Control>(frm, "loopCriteria1"), "btnSelectSheets").PerformClick();
                Assert.Contains("If ws.Name = \"Sheet2\" Then", Lines(frm));

                var ask = Excel.Application.AskInput;
                // AskInput returns a range on another sheet. try/finally restores it even if the
                // click throws.
                Excel.Application.AskInput = (prompt, title, text) => "Sheet2!C5:D9";
                try
                {
                    frm = Open(host, "lp-row-hide-value", "A1:A8");
                    Action(frm, 1, 9);
                    Get<Button>(Get<Control>(frm, "loopAction1"), "btnSelectRange").PerformClick();
                }
                finally
                {
                    Excel.Application.AskInput = ask;
                }
                Assert.True(frm.Visible);
                // Action 9's range pick of Sheet2!C5:D9 becomes the start cell A5 on Sheet2.
                Assert.Contains("Set rngStart = Worksheets(\"Sheet2\").Range(\"A5\")", Lines(frm));

                // With no workbook open the picker still opens, with nothing to list.
                WhenShown<FrmSelectSheets>(f => Get<Button>(f, "btnCancel").PerformClick());
                frm = Open(host, "lp-sheet-hide-selectonce");
                host.App.ActiveWorkbook.Close();
                string[] books = null;
                WhenShown<FrmSelectSheets>(f =>
                {
                    books = Get<ComboBox>(f, "cbxWorkbook").Items.Cast<string>().ToArray();
                    Get<Button>(f, "btnCancel").PerformClick();
                });
                Get<Button>(Get<Control>(frm, "loopCriteria1"), "btnSelectSheets").PerformClick();
                Assert.Empty(books);
            }
        }

        /// <summary>
        /// The columns are Match Action, criterion 1's index, criterion 2's index (-1 for off),
        /// criterion 3's value (null for off) and the expected loop body. Index 0 with comparison 6
        /// writes Like "*value*", and index 1 adds no test. With match on, each criterion guards
        /// only its own action; with match off, all tests join in one If around every action.
        /// </summary>
        [Theory]
        [InlineData(true, 1, 0, null, new[] { "wb.Save", "If wb.Name Like \"*Report*\" Then", "wb.Close SaveChanges:=False", "End If" })]
        [InlineData(true, 0, 1, null, new[] { "If wb.Name Like \"*Book*\" Then", "wb.Save", "End If", "wb.Close SaveChanges:=False" })]
        [InlineData(true, 1, -1, "Report", new[] { "wb.Save", "If wb.Name Like \"*Report*\" Then", "wb.Close SaveChanges:=False", "End If" })]
        [InlineData(true, 1, -1, null, new[] { "wb.Save" })]
        [InlineData(false, 1, 0, null, new[] { "If wb.Name Like \"*Report*\" Then", "wb.Save", "wb.Close SaveChanges:=False", "End If" })]
        [InlineData(false, 1, 1, null, new[] { "wb.Save", "wb.Close SaveChanges:=False" })]
        public void Criteria_MatchedOrCombined_WriteBalancedIfBlocks(bool match, int crt1, int crt2, string value3, string[] body)
        {
            using (var host = new Host())
            {
                FrmLoops frm = Open(host, "lp-workbook-save-allopen");
                Criterion(frm, 1, crt1, crt1 == 0 ? 6 : -1, "Book");
                Get<CheckBox>(frm, "chkCriteria2").Checked = crt2 >= 0;
                Get<CheckBox>(frm, "chkCriteria3").Checked = value3 != null;
                if (crt2 >= 0)
                    Criterion(frm, 2, crt2, crt2 == 0 ? 6 : -1, "Report");
                if (value3 != null)
                    Criterion(frm, 3, 0, 6, value3);
                Get<CheckBox>(frm, "chkMatchAction").Checked = match;
                // Actions 2 and 3 are set to index 8 (close without saving). Any action without
                // its criterion goes back to index 0, which writes nothing.
                Action(frm, 2, 8);
                Action(frm, 3, 8);
                if (crt2 < 0)
                    Action(frm, 2, 0);
                if (value3 == null)
                    Action(frm, 3, 0);
                string[] lines = Lines(frm);
                // Drops the first three lines and the last one, leaving only the loop body.
                Assert.Equal(body, lines.Skip(3).Take(lines.Length - 4).ToArray());
            }
        }

        [Fact]
        public void Generator_DeclaresWhatEachLoopUses_AndWritesSoundTests()
        {
            using (var host = new Host())
            {
                FrmLoops frm = Open(host, "lp-row-delete-blank");
                // Criterion 4 with Nth 4 tests Mod 4 = 0. Deleting rows adds a counter i that is
                // declared once and closed by one Next i.
                Criterion(frm, 1, 4);
                Get<TextBox>(Get<Control>(frm, "loopCriteria1"), "txtNth").Text = "4";
                Action(frm, 2, 9);
                string[] lines = Lines(frm);
                Assert.Contains("If iRow.Row Mod 4 = 0 Then", lines);
                Assert.Single(lines, l => l.StartsWith("Dim i As Long"));
                Assert.Single(lines, l => l == "Next i");

                Get<ComboBox>(frm, "cbxLoops").SelectedIndex = 2;
                Action(frm, 1, 9);
                // On the column loop, action 9 declares rngStart and i. Adding action 2 drops the
                // i increment and pastes by nColOffset.
                Assert.Contains("Dim rngStart As Range", Lines(frm));
                Assert.Contains("Dim i As Long", Lines(frm));
                Action(frm, 2, 1);
                Assert.DoesNotContain("i = i + 1", Lines(frm));
                Assert.Contains("rngStart.Offset(0, nColOffset).PasteSpecial xlPasteAll", Lines(frm));

                Get<ComboBox>(frm, "cbxLoops").SelectedIndex = 0;
                Criterion(frm, 1, 4);
                Get<CheckBox>(frm, "chkCriteria2").Checked = true;
                Criterion(frm, 2, 0, 2, "5");
                // Criterion 4 on the cell loop tests hidden width or height. Combined with
                // criterion 2, the If continues onto the next line with " _".
                Assert.Contains("If (Cell.ColumnWidth = 0 Or Cell.RowHeight = 0) _", Lines(frm));

                Get<ComboBox>(frm, "cbxLoops").SelectedIndex = 9;
                Get<TextBox>(frm, "txtStartNumber").Text = "0.5";
                // A fractional start number makes n a Double.
                Assert.Equal("Dim n As Double", Lines(frm)[0]);

                Get<ComboBox>(frm, "cbxLoops").SelectedIndex = 11;
                Action(frm, 1, 2);
                Assert.Contains(Lines(frm), l => l.StartsWith("ActiveWorkbook.ChangeLink ar(i), Replace(ar(i), "));

                Get<ComboBox>(frm, "cbxLoops").SelectedIndex = 4;
                Action(frm, 1, 6);
                Assert.Contains("sht.Copy After:= ActiveWorkbook.Worksheets(ActiveWorkbook.Worksheets.Count)", Lines(frm));
                Get<ComboBox>(frm, "cbxLoops").SelectedIndex = 7;
                Action(frm, 1, 6);
                Assert.Contains("pvt.RefreshTable", Lines(frm));
                Get<ComboBox>(frm, "cbxLoops").SelectedIndex = 12;
                Get<ComboBox>(frm, "cbxSheet").SelectedIndex = -1;
                // Clearing the sheet choice on the Names loop still gives one End If for each If.
                Assert.Equal(Lines(frm).Count(l => l.StartsWith("If ")), Lines(frm).Count(l => l == "End If"));

                frm = Open(host, "lp-sheet-hide-exactive");
                Assert.Contains("If ws.Name <> ActiveSheet.Name Then", Lines(frm));
                Criterion(frm, 1, 0, 1, "Sheet1, Sheet3");
                // The comma list with comparison 1 becomes one <> test per name, joined by And.
                Assert.Contains("If (ws.Name <> \"Sheet1\" And ws.Name <> \"Sheet3\") Then", Lines(frm));

                frm = Open(host, "lp-shape-delete-allactivesheet");
                // Criteria index 3 wraps the shape loop in a loop over all worksheets.
                frm.IndexOfCriteria = 3;
                Assert.Equal(new[] { "For Each ws In Worksheets", "For Each shp In ws.Shapes", "shp.Delete", "Next shp", "Next ws" },
                    Lines(frm).Skip(2).ToArray());

                // A copy before a delete pastes by its own counter, not by the backward loop's i.
                frm = Open(host, "lp-row-delete-blank");
                Action(frm, 1, 9);
                Action(frm, 2, 1);
                // A copy before a delete pastes by its own nRowOffset and never moves the backward
                // loop's i.
                Assert.Contains("rngStart.Offset(nRowOffset, 0).PasteSpecial xlPasteAll", Lines(frm));
                Assert.DoesNotContain("i = i + 1", Lines(frm));
                frm = Open(host, "lp-row-resize-visible");
                Get<TextBox>(Get<Control>(frm, "loopAction1"), "txtValue").Text = "20";
                Assert.Contains("iRow.RowHeight = 20", Lines(frm));
                frm = Open(host, "lp-column-resize-visible");
                Get<TextBox>(Get<Control>(frm, "loopAction1"), "txtValue").Text = "12";
                Assert.Contains("iCol.ColumnWidth = 12", Lines(frm));
                // Without criteria, the column resize becomes one statement on the columns of
                // B2:D10.
                Get<CheckBox>(frm, "chkDefineCriteria").Checked = false;
                Assert.Contains("ws.Range(\"B:D\").Columns.ColumnWidth = 12", Lines(frm));
            }
        }
    }
}
