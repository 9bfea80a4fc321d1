/*
 * Drives the Copy+Paste Builder dialog through its controls and checks the VBA it generates and
 * inserts. Open clicks the ribbon entry and then takes the dialog the add-in holds, so each test
 * works on the add-in's own instance; Fill sets source, destination and mode, and Code turns CRLF
 * into LF so expected strings can use \n.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nortaLix.Forms;
using Xunit;
using static nortaLix.Tests.Reflect;
using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.Tests
{
    public class CopyPasteBuilderTests
    {
        static FrmCopyPasteBuilder Open(Host host)
        {
            host.Click("Copy+Paste Builder");
            return Get<FrmCopyPasteBuilder>(host.Addin, "dlgCopyPaste");
        }

        static void Fill(FrmCopyPasteBuilder frm, string copyOrCut, string fromBook, string fromSheet, string toBook, string toSheet, int mode)
        {
            Get<ComboBox>(frm, "cbxCopyOrCut").Text = copyOrCut;
            Get<ComboBox>(frm, "cbxWhatWorkbook").Text = fromBook;
            Get<ComboBox>(frm, "cbxWhatWorksheet").Text = fromSheet;
            Get<ComboBox>(frm, "cbxWhereWorkbook").Text = toBook;
            Get<ComboBox>(frm, "cbxWhereWorksheet").Text = toSheet;
            Get<ComboBox>(frm, "cbxMode").SelectedIndex = mode;
        }

        static string Code(FrmCopyPasteBuilder frm)
        {
            return frm.GeneratedCode.Replace("\r\n", "\n");
        }

        [Fact]
        public void Ribbon_OpensAtSavedPlace_ListsBooksAndSheets_CodeFollowsInputs()
        {
            using (Host host = new Host())
            {
                FrmCopyPasteBuilder frm = Open(host);
                // Closing only hides the dialog, and the reopened dialog must come back at this
                // location.
                frm.Location = new Point(123, 45);
                Get<Button>(frm, "btnClose").PerformClick();
                Assert.False(frm.Visible);

                frm = Open(host);
                Assert.True(frm.Visible);
                Assert.Equal(new Point(123, 45), frm.Location);
                // Workbook lists start with ThisWorkbook and sheet lists with ActiveSheet, ahead
                // of the real book and sheet names.
                Assert.Equal(new[] { "ThisWorkbook", "Book1" }, Get<ComboBox>(frm, "cbxWhatWorkbook").Items.Cast<string>());
                Assert.Equal(new[] { "ActiveSheet", "Sheet1", "Sheet2", "Sheet3" }, Get<ComboBox>(frm, "cbxWhereWorksheet").Items.Cast<string>());

                Fill(frm, "Cut", "Book1", "Sheet3", "ThisWorkbook", "Sheet1", 0);
                // Clearing the source range at once puts the default A1:A10 back.
                Get<TextBox>(frm, "txtWhatRange").Text = "";
                Assert.Equal("A1:A10", Get<TextBox>(frm, "txtWhatRange").Text);
                Get<TextBox>(frm, "txtWhereRange").Text = "D2";
                // A Cut in mode 0 disables paste special and gives one statement whose destination
                // follows a ' _' continuation on an indented second line; the code box must show
                // the same text.
                Assert.False(Get<CheckBox>(frm, "chkPasteSpecial").Enabled);
                Assert.Equal("Workbooks(\"Book1\").Worksheets(\"Sheet3\").Range(\"A1:A10\").Cut _\n  ThisWorkbook.Worksheets(\"Sheet1\").Range(\"D2\")", Code(frm));
                Assert.Equal(Code(frm), Get<RichTextBox>(frm, "txtCode").Text.Replace("\r\n", "\n"));
            }
        }

        [Fact]
        public void Insert_PutsCopyValuesTransposedIntoModule1()
        {
            using (Host host = new Host())
            {
                FrmCopyPasteBuilder frm = Open(host);
                Fill(frm, "Copy", "Book1", "Sheet1", "Book1", "Sheet2", 0);
                Get<CheckBox>(frm, "chkPasteSpecial").Checked = true;
                Get<RadioButton>(frm, "radValues").PerformClick();
                Get<CheckBox>(frm, "chkTranspose").Checked = true;
                // No destination range is typed, so the default B1:B10 is used; copy with paste
                // special becomes a Copy line, then a PasteSpecial line whose Transpose argument
                // is continued onto the next line, and Insert hides the dialog.
                Get<Button>(frm, "btnInsert").PerformClick();

                Assert.False(frm.Visible);
                Assert.Equal("Workbooks(\"Book1\").Worksheets(\"Sheet1\").Range(\"A1:A10\").Copy\n"
                    + "Workbooks(\"Book1\").Worksheets(\"Sheet2\").Range(\"B1:B10\").PasteSpecial Paste:=xlPasteValues, _\n"
                    + "  Transpose:=True", host.Code.TrimEnd());
            }
        }

        [Fact]
        public void InsertAsMacro_CustomizeRestoresInputs_ThenButtonMacro()
        {
            using (Host host = new Host())
            {
                FrmCopyPasteBuilder frm = Open(host);
                Fill(frm, "Copy", "ThisWorkbook", "Sheet1", "ThisWorkbook", "Sheet2", 0);
                Get<CheckBox>(frm, "chkPasteSpecial").Checked = true;
                Get<RadioButton>(frm, "radValues").PerformClick();
                Get<RadioButton>(frm, "radOperationAdd").PerformClick();
                string code = frm.GeneratedCode;
                // btnCopy hands the code to the custom-procedure dialog and hides the builder.
                Get<Button>(frm, "btnCopy").PerformClick();
                FrmCustomProc proc = Get<FrmCustomProc>(host.Addin, "dlgCustomProc");
                Assert.True(proc.Visible);
                Assert.False(frm.Visible);

                // The builder is reopened from the ribbon and hidden again, so only btnCustomize
                // can make it visible here, and it must return with every input and the generated
                // code unchanged.
                Open(host).Hide();
                Get<Button>(proc, "btnCustomize").PerformClick();
                Assert.True(frm.Visible);
                Assert.True(Get<RadioButton>(frm, "radValues").Checked);
                Assert.True(Get<RadioButton>(frm, "radOperationAdd").Checked);
                Assert.Equal("Sheet2", Get<ComboBox>(frm, "cbxWhereWorksheet").Text);
                Assert.Equal(code, frm.GeneratedCode);

                Get<Button>(frm, "btnCopy").PerformClick();
                // The first macro name offered is CopyAndPaste_1; Insert writes it as the Sub on
                // the module's first line and adds a sheet button captioned Copy & Paste, whose
                // OnAction is checked only at its end.
                Assert.Equal("CopyAndPaste_1", Get<TextBox>(proc, "txtMacroName").Text);
                Get<Button>(proc, "btnInsert").PerformClick();
                string[] lines = host.Code.Split('\n').Select(l => l.Trim()).ToArray();
                Assert.Equal("Sub CopyAndPaste_1()", lines[0]);
                Assert.Contains("ThisWorkbook.Worksheets(\"Sheet2\").Range(\"B1:B10\").PasteSpecial Paste:=xlPasteValues, _", lines);
                Assert.Contains("Operation:=xlPasteSpecialOperationAdd", lines);
                Excel.Shape shp = host.Sheet.Shapes.Item(1);
                Assert.Equal("Copy & Paste", shp.TextFrame.Characters().Text);
                Assert.EndsWith("CopyAndPaste_1", shp.OnAction);
            }
        }

        /// <summary>
        /// The cases show that ThisWorkbook and ActiveSheet are written bare while other names go
        /// through Workbooks(...) and Worksheets(...), that modes 1 and 2 give an Insert with
        /// xlShiftDown or xlShiftToRight after a separate Cut or Copy, that paste special puts each
        /// argument on its own continued line, and that a Cut ignores paste special.
        /// </summary>
        [Theory]
        [InlineData("Copy", "ThisWorkbook", "ActiveSheet", "ThisWorkbook", "ActiveSheet", 0, null,
            "ThisWorkbook.ActiveSheet.Range(\"A1:A10\").Copy _\n  ThisWorkbook.ActiveSheet.Range(\"B1:B10\")")]
        [InlineData("Cut", "Book1", "Sheet1", "Book1", "Sheet2", 1, null,
            "Workbooks(\"Book1\").Worksheets(\"Sheet1\").Range(\"A1:A10\").Cut\nWorkbooks(\"Book1\").Worksheets(\"Sheet2\").Range(\"B1:B10\").Insert Shift:=xlShiftDown")]
        [InlineData("Copy", "ThisWorkbook", "Sheet3", "Book1", "ActiveSheet", 2, null,
            "ThisWorkbook.Worksheets(\"Sheet3\").Range(\"A1:A10\").Copy\nWorkbooks(\"Book1\").ActiveSheet.Range(\"B1:B10\").Insert Shift:=xlShiftToRight")]
        [InlineData("Copy", "ThisWorkbook", "ActiveSheet", "ThisWorkbook", "Sheet2", 0, "radAllMergingConditionalFormats",
            "ThisWorkbook.ActiveSheet.Range(\"A1:A10\").Copy\nThisWorkbook.Worksheets(\"Sheet2\").Range(\"B1:B10\").PasteSpecial _\n  Paste:=xlPasteAllMergingConditionalFormats, _\n  SkipBlanks:=True")]
        [InlineData("Cut", "ThisWorkbook", "ActiveSheet", "ThisWorkbook", "Sheet2", 0, "radValues",
            "ThisWorkbook.ActiveSheet.Range(\"A1:A10\").Cut _\n  ThisWorkbook.Worksheets(\"Sheet2\").Range(\"B1:B10\")")]
        public void GeneratedLine_SplitsLongLines_InsertModes_BareThisWorkbookAndActiveSheet(string copyOrCut, string fromBook,
            string fromSheet, string toBook, string toSheet, int mode, string paste, string expected)
        {
            using (Host host = new Host())
            {
                FrmCopyPasteBuilder frm = Open(host);
                Fill(frm, copyOrCut, fromBook, fromSheet, toBook, toSheet, mode);
                // Only cases that name a paste option tick paste special first, then click the
                // option and tick skip blanks.
                if (paste != null)
                {
                    Get<CheckBox>(frm, "chkPasteSpecial").Checked = true;
                    Get<RadioButton>(frm, paste).PerformClick();
                    Get<CheckBox>(frm, "chkSkipBlanks").Checked = true;
                }
                Assert.Equal(expected, Code(frm));
            }
        }
    }
}
