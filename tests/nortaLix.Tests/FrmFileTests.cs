/*
 * Drives the file-processing dialog FrmFile by setting its controls through Reflect.Get, then
 * reads the VBA it builds, either from GeneratedCode or from Module1 after an insert into a Host
 * workbook. Builder fills every input and then picks the action. Lines turns the generated text
 * into trimmed statements, so assertions match whole statements at any nesting depth. The tests
 * cover insertion with its button, each action's key step, balanced blocks, how the filters join
 * into one If test, the Open and case options, and the order in which CheckInputs reports bad
 * input.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using nortaLix.Forms;
using nortaLix.Utils;
using Xunit;
using static nortaLix.Tests.Reflect;
using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.Tests
{
    public class FrmFileTests
    {
        /// <summary>
        /// Sets every input, folder and filters included, by control name and always uses D:\Out as
        /// the target, which the Move and Copy expectations quote back. The defaults are the second
        /// Files entry, no name criterion and excluding this workbook.
        /// </summary>
        static FrmFile Builder(FileAction action, string folder = @"C:\Data", bool subFolders = false, int files = 1,
            int criteria = 0, string text = "", bool exclude = true, bool ignoreCase = false)
        {
            FrmFile frm = new FrmFile();
            Get<TextBox>(frm, "txtFolder").Text = folder;
            Get<CheckBox>(frm, "chkSubFolders").Checked = subFolders;
            Get<ComboBox>(frm, "cbxFiles").SelectedIndex = files;
            Get<ComboBox>(frm, "cbxCriteria").SelectedIndex = criteria;
            Get<TextBox>(frm, "txtCriteria").Text = text;
            Get<CheckBox>(frm, "chkExcludeThisWorkbook").Checked = exclude;
            Get<CheckBox>(frm, "chkIgnoreCase").Checked = ignoreCase;
            Get<ComboBox>(frm, "cbxAction").SelectedIndex = (int)action;
            Get<TextBox>(frm, "txtTarget").Text = @"D:\Out";
            return frm;
        }

        /// <summary>
        /// Replaces CRLF with LF, splits the text and trims each line. Assert.Contains on the array
        /// then needs an exact, indentation-free statement.
        /// </summary>
        static string[] Lines(FrmFile frm)
        {
            return frm.GeneratedCode.Replace("\r\n", "\n").Split('\n').Select(l => l.Trim()).ToArray();
        }

        /// <summary>
        /// The workbook is saved as "File Test.xlsm" so that its name has a space. The expected
        /// OnAction then shows the workbook name quoted as '&lt;name&gt;'!Macro.
        /// </summary>
        [Fact]
        public void Insert_ListsExcelFilesOfFolderAndSubfolders_IntoModule1WithButton()
        {
            using (Host host = new Host())
            {
                host.App.ActiveWorkbook.SaveAs(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "File Test.xlsm"));
                host.Click("button_file_processing");
                // The ribbon click opens the dialog that the add-in keeps in its dlgFile field.
                // The test then edits that same instance.
                FrmFile frm = Get<FrmFile>(host.Addin, "dlgFile");
                Get<TextBox>(frm, "txtName").Text = "ListReports";
                Get<TextBox>(frm, "txtFolder").Text = @"C:\Reports";
                Get<CheckBox>(frm, "chkSubFolders").Checked = true;
                Get<CheckBox>(frm, "chkIgnoreCase").Checked = true;
                Get<Button>(frm, "btnInsert").PerformClick();

                Assert.True(frm.bInsert);
                string code = host.Code;
                // With Ignore Case checked, Option Compare Text comes before the Sub. host.Code
                // has already turned CRLF into LF, so the expectations use \n.
                Assert.StartsWith("Option Compare Text\n\nSub ListReports()\n", code);
                // Subfolders are walked through a collection used as a work list: the root is
                // added, then the Do While runs until the collection is empty.
                Assert.Contains("    colFolders.Add fso.GetFolder(\"C:\\Reports\")\n    Do While colFolders.Count > 0\n", code);
                // This test leaves the dialog's own filter defaults in place, and they give the
                // Excel-extension test joined by And with the exclusion of this workbook.
                Assert.Contains("            If strExt Like \"xls*\" And fil.Path <> ThisWorkbook.FullName Then\n"
                    + "                nRow = nRow + 1\n                ws.Cells(nRow, 1).Value = fil.Name\n", code);
                Assert.EndsWith("    ws.Columns(\"A:C\").AutoFit\nEnd Sub", code.TrimEnd());

                // The insert also puts one button on the active sheet, captioned with the
                // procedure name and bound to it.
                Excel.Shape shp = host.Sheet.Shapes.Item(1);
                Assert.Equal("ListReports", shp.TextFrame.Characters().Text);
                Assert.Equal("'File Test.xlsm'!ListReports", shp.OnAction);

                // Once the procedure exists, checking the same name again fails. A different name
                // passes, and CheckInputs then returns null.
                Assert.Contains("already exists", frm.CheckInputs());
                Get<TextBox>(frm, "txtName").Text = "listreports2";
                Assert.Null(frm.CheckInputs());
            }
        }

        /// <summary>
        /// Each row pairs an action with one line that only that action writes. Criterion 1 with
        /// "YTD" adds a name test, so an If block is always there to balance.
        /// </summary>
        [Theory]
        [InlineData(FileAction.ListFiles, "ws.Cells(nRow, 2).Value = fil.ParentFolder.Path")]
        [InlineData(FileAction.DeleteFiles, "fil.Delete True")]
        [InlineData(FileAction.MoveFiles, "fil.Move fso.BuildPath(\"D:\\Out\", fil.Name)")]
        [InlineData(FileAction.CopyFiles, "fil.Copy fso.BuildPath(\"D:\\Out\", fil.Name), True")]
        [InlineData(FileAction.OpenFiles, "wb.Close SaveChanges:=True")]
        [InlineData(FileAction.MergeFiles, ".Offset(1).Resize(.Rows.Count - 1).Copy wsDest.Cells(nRow, 1)")]
        [InlineData(FileAction.MergeFiles_MatchHeaders, "If .Rows.Count > 1 Then .Cells(2, i).Resize(.Rows.Count - 1).Copy wsDest.Cells(nRow, rngHeader.Column)")]
        public void EachAction_WritesItsStepInBalancedBlocks(FileAction action, string step)
        {
            foreach (bool subFolders in new[] { false, true })
            {
                string[] lines = Lines(Builder(action, subFolders: subFolders, criteria: 1, text: "YTD"));
                Assert.Contains(step, lines);
                Assert.Equal("Sub LoopThroughFiles()", lines[0]);
                Assert.Equal("End Sub", lines.Last());
                // Only If lines that end in " Then" open a block. A one-line If with a statement
                // after Then is not counted against End If.
                Assert.Equal(lines.Count(l => l.StartsWith("For ")), lines.Count(l => l.StartsWith("Next ")));
                Assert.Equal(lines.Count(l => l.StartsWith("If ") && l.EndsWith(" Then")), lines.Count(l => l == "End If"));
                Assert.Equal(lines.Count(l => l.StartsWith("With ")), lines.Count(l => l == "End With"));
                // Only the subfolder version walks folders with Do While, so exactly one Loop line
                // appears there and none without subfolders.
                Assert.Equal(subFolders ? 1 : 0, lines.Count(l => l == "Loop"));
                // If the code turns screen updating off, it must turn it back on.
                Assert.Equal(lines.Contains("Application.ScreenUpdating = False"), lines.Contains("Application.ScreenUpdating = True"));
            }
        }

        [Fact]
        public void MoveAndCopy_CreateTheTargetFolder_OpenFollowsOpenAction()
        {
            // Copy, like Move, first creates the target folder when it is missing.
            Assert.Contains("If Not fso.FolderExists(\"D:\\Out\") Then fso.CreateFolder \"D:\\Out\"", Lines(Builder(FileAction.CopyFiles)));
            FrmFile frm = Builder(FileAction.OpenFiles);
            // The Open action enables the open-action list and disables the target box, which only
            // Move and Copy use.
            Assert.True(Get<ComboBox>(frm, "cbxOpenAction").Enabled);
            Assert.False(Get<TextBox>(frm, "txtTarget").Enabled);
            // Lines reads GeneratedCode again after each change, so the text follows the current
            // open action. KeepOpen writes no wb.Close at all.
            Get<ComboBox>(frm, "cbxOpenAction").SelectedIndex = (int)OpenAction.CloseWithoutSaving;
            Assert.Contains("wb.Close SaveChanges:=False", Lines(frm));
            Get<ComboBox>(frm, "cbxOpenAction").SelectedIndex = (int)OpenAction.KeepOpen;
            Assert.DoesNotContain(Lines(frm), l => l.StartsWith("wb.Close"));
        }

        /// <summary>
        /// The columns are the Files index, the criterion index, the text, exclusion and the
        /// expected If line (null means no If). Index 3 ("ends with") tests GetBaseName, so the
        /// extension does not spoil "*YTD". Criterion text left empty adds no test.
        /// </summary>
        [Theory]
        [InlineData(0, 0, "", false, null)]
        [InlineData(1, 0, "", false, "If strExt Like \"xls*\" Then")]
        [InlineData(2, 0, "", false, "If (strExt Like \"xls*\" Or strExt = \"csv\") Then")]
        [InlineData(0, 1, "YTD", false, "If fil.Name Like \"YTD*\" Then")]
        [InlineData(0, 2, "YTD", false, "If fil.Name Like \"*YTD*\" Then")]
        [InlineData(0, 3, "YTD", false, "If fso.GetBaseName(fil.Name) Like \"*YTD\" Then")]
        [InlineData(0, 1, "", false, null)]
        [InlineData(1, 1, "YTD", true, "If strExt Like \"xls*\" And fil.Name Like \"YTD*\" And fil.Path <> ThisWorkbook.FullName Then")]
        public void Criteria_JoinIntoOneIfTest(int files, int criteria, string text, bool exclude, string test)
        {
            string[] lines = Lines(Builder(FileAction.DeleteFiles, files: files, criteria: criteria, text: text, exclude: exclude));
            if (test == null)
                Assert.DoesNotContain(lines, l => l.StartsWith("If "));
            else
                Assert.Contains(test, lines);
            // The extension is only computed when a file-type filter (Files index other than 0)
            // needs it.
            Assert.Equal(files != 0, lines.Contains("strExt = LCase(fso.GetExtensionName(fil.Name))"));
        }

        [Fact]
        public void IgnoreCase_SetsHeaderMatchCaseAndTheResult()
        {
            // Ignore Case sets MatchCase:=False in the header search used by the match-headers
            // merge. The default is MatchCase:=True.
            Assert.Contains(Lines(Builder(FileAction.MergeFiles_MatchHeaders, ignoreCase: true)), l => l.EndsWith("LookAt:=xlWhole, MatchCase:=False)"));
            Assert.Contains(Lines(Builder(FileAction.MergeFiles_MatchHeaders)), l => l.EndsWith("LookAt:=xlWhole, MatchCase:=True)"));
        }

        /// <summary>
        /// CheckInputs returns the message for the first bad input, in the order name, folder,
        /// target, and null when every input passes. A leading digit or a space makes the name
        /// invalid.
        /// </summary>
        [Theory]
        [InlineData("", @"C:\Data", FileAction.ListFiles, "Please enter a procedure name.")]
        [InlineData("1stPass", @"C:\Data", FileAction.ListFiles, "not a valid procedure name")]
        [InlineData("My Files", @"C:\Data", FileAction.ListFiles, "not a valid procedure name")]
        [InlineData("Files_2", "", FileAction.ListFiles, "Please select the folder to loop through.")]
        [InlineData("Files_2", @"C:\Data", FileAction.MoveFiles, "Please select the target folder.")]
        [InlineData("Files_2", @"C:\Data", FileAction.CopyFiles, null)]
        public void CheckInputs_FindsTheFirstBadInput(string name, string folder, FileAction action, string message)
        {
            FrmFile frm = Builder(action, folder);
            Get<TextBox>(frm, "txtName").Text = name;
            // Only the Move row gets a target of a single space, which still counts as missing.
            // The Copy row keeps D:\Out and passes.
            if (action == FileAction.MoveFiles)
                Get<TextBox>(frm, "txtTarget").Text = " ";
            if (message == null)
                Assert.Null(frm.CheckInputs());
            else
                Assert.Contains(message, frm.CheckInputs());
        }
    }
}
