/*
 * Builds the text of one VBA Sub from the form's controls and shows it as a read-only preview.
 * Every control change goes through Input_Changed, which first enables the dependent inputs and
 * then regenerates the code. Insert checks the inputs, regenerates the code, stores MacroName,
 * IgnoreCase and bInsert, and notifies the add-in through DlgFileDone. A user close only hides the
 * form, so one instance and its choices are reused; only ForceClose really closes it. connect is
 * set by ShowModeless and is needed for the duplicate-name check and for saving the form's
 * location.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Vbe.Interop;
using nortaLix.Utils;

namespace nortaLix.Forms
{
    /// <summary>
    /// The File Processing builder: writes one Sub that loops through the files of a folder and
    /// does the chosen action on each file that meets the criteria.
    /// </summary>
    public partial class FrmFile : Form
    {
        /// <summary>
        /// Null until ShowModeless; every use goes through ?. so the form still works without it.
        /// </summary>
        private AddinModule connect;
        /// <summary>
        /// Set only by ForceClose; while false, FormClosing turns each close into a hide.
        /// </summary>
        private bool bForceClose = false;

        /// <summary>
        /// Results the add-in reads after DlgFileDone: whether to insert, the code, the Sub name
        /// and the Ignore Case choice.
        /// </summary>
        public bool bInsert = false;
        public string GeneratedCode = "";
        public string MacroName = "";
        public bool IgnoreCase = false;

        public FrmFile()
        {
            // Setting SelectedIndex fires SelectedIndexChanged, and so Input_Changed and
            // GenerateCode, which means the preview is filled before the form is first shown.
            InitializeComponent();
            cbxFiles.SelectedIndex = 1;
            cbxCriteria.SelectedIndex = 0;
            cbxAction.SelectedIndex = 0;
            cbxOpenAction.SelectedIndex = 1;

            toolTip.SetToolTip(lblName, TooltipUtils.Tooltip_FileBuilder_SubName);
            toolTip.SetToolTip(txtName, TooltipUtils.Tooltip_FileBuilder_SubName);
            toolTip.SetToolTip(lblFolder, TooltipUtils.Tooltip_FileBuilder_FolderName);
            toolTip.SetToolTip(txtFolder, TooltipUtils.Tooltip_FileBuilder_FolderName);
            toolTip.SetToolTip(chkSubFolders, TooltipUtils.Tooltip_FileBuilder_IncludeSubFolders);
            toolTip.SetToolTip(lblFiles, TooltipUtils.Tooltip_FileBuilder_Files);
            toolTip.SetToolTip(cbxFiles, TooltipUtils.Tooltip_FileBuilder_Files);
            toolTip.SetToolTip(lblCriteria, TooltipUtils.Tooltip_FileBuilder_Criteria);
            toolTip.SetToolTip(cbxCriteria, TooltipUtils.Tooltip_FileBuilder_Criteria);
            toolTip.SetToolTip(txtCriteria, TooltipUtils.Tooltip_FileBuilder_Criteria);
            toolTip.SetToolTip(chkExcludeThisWorkbook, TooltipUtils.Tooltip_FileBuilder_ExcludeThisWorkbook);
            toolTip.SetToolTip(chkIgnoreCase, TooltipUtils.Tooltip_FileBuilder_IgnoreCase);
            toolTip.SetToolTip(lblAction, TooltipUtils.Tooltip_FileBuilder_ChooseAction);
            toolTip.SetToolTip(cbxAction, TooltipUtils.Tooltip_FileBuilder_ChooseAction);
        }

        /// <summary>
        /// The folder of the active workbook becomes the folder to loop through; other choices
        /// are kept from the last use.
        /// </summary>
        public void Init(string workbookPath)
        {
            // Setting the text fires TextChanged, which regenerates the preview. bInsert is
            // cleared so a result from an earlier use is not read again.
            txtFolder.Text = workbookPath;
            bInsert = false;
        }

        public void ShowModeless(AddinModule connect)
        {
            // connect is stored first so the later close handlers can save the location back
            // through it.
            this.connect = connect;
            connect.RestoreFormLocation(this);
            Show();
            Activate();
        }

        public void ForceClose()
        {
            bForceClose = true;
            Close();
        }

        /// <summary>
        /// The location is saved on every close attempt. Cancelling the close keeps the form and
        /// its inputs alive for the next ShowModeless.
        /// </summary>
        private void FrmFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            connect?.SaveFormLocation(this);
            if (!bForceClose)
            {
                Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns the message for the first input that cannot be used, or null when all are fine.
        /// </summary>
        internal string CheckInputs()
        {
            // Checks run in order and stop at the first failure: empty name, invalid or longer
            // than 255 characters, name already in the active code pane, empty folder, and empty
            // target folder. The duplicate check is skipped when there is no connect or no pane.
            // The target is required only while it is enabled, which is for Move and Copy.
            string name = txtName.Text.Trim();
            if (name == "")
                return "Please enter a procedure name.";
            if (!StringUtils.IsValidControlName(name) || name.Length > 255)
                return "\"" + name + "\" is not a valid procedure name. Use a letter first, then letters, digits or underscores.";
            CodePane pane = connect?.GetCodePaneOfAutoMacro();
            if (pane != null && connect.IsMacroNameExist(pane, name))
                return "A procedure named \"" + name + "\" already exists in this module. Please choose another name.";
            if (txtFolder.Text.Trim() == "")
                return "Please select the folder to loop through.";
            if (txtTarget.Enabled && txtTarget.Text.Trim() == "")
                return "Please select the target folder.";
            return null;
        }

        private void GenerateCode()
        {
            // The index is cast directly, so the FileAction order must match the cbxAction items.
            FileAction action = (FileAction)cbxAction.SelectedIndex;
            // The index is shifted by one before the cast. For example, "Excel Files" at index 1
            // becomes value 2, so the enum numbering must keep that offset.
            FileCriteria files = (FileCriteria)(cbxFiles.SelectedIndex + 1);
            // PutQuote turns the folder texts into the literals placed inside the generated fso
            // calls.
            string folder = txtFolder.Text.Trim().PutQuote();
            string target = txtTarget.Text.Trim().PutQuote();
            // ns is the indent passed to AddCode. It grows by 4 as each block opens and shrinks by
            // 4 as each closes, so every open must be paired with a close.
            int ns = 4;

            string s = "Sub " + txtName.Text.Trim() + "()" + StringUtils.LineSpace();
            // The declarations depend on the same options as the body below; a variable added to
            // the body needs its Dim here.
            s = s.AddCode("Dim fso As Object, fldr As Object, fil As Object", ns);
            if (chkSubFolders.Checked)
                s = s.AddCode("Dim colFolders As New Collection, subFldr As Object", ns);
            if (files != FileCriteria.AllFiles)
                s = s.AddCode("Dim strExt As String", ns);
            if (action == FileAction.ListFiles)
                s = s.AddCode("Dim ws As Worksheet, nRow As Long", ns);
            else if (action == FileAction.OpenFiles)
                s = s.AddCode("Dim wb As Workbook", ns);
            else if (action == FileAction.MergeFiles)
                s = s.AddCode("Dim wb As Workbook, wsDest As Worksheet, nRow As Long", ns);
            else if (action == FileAction.MergeFiles_MatchHeaders)
                s = s.AddCode("Dim wb As Workbook, wsDest As Worksheet, rngHeader As Range, nRow As Long, nCol As Long, i As Long", ns);
            s += StringUtils.LineSpace();
            s = s.AddCode("Set fso = CreateObject(\"Scripting.FileSystemObject\")", ns);

            switch (action)
            {
                case FileAction.ListFiles:
                    s = s.AddCode("Set ws = ActiveSheet", ns);
                    s = s.AddCode("ws.Range(\"A1:C1\").Value = Array(\"File Name\", \"Folder\", \"Date Modified\")", ns);
                    s = s.AddCode("nRow = 1", ns);
                    break;
                case FileAction.MoveFiles:
                case FileAction.CopyFiles:
                    s = s.AddCode("If Not fso.FolderExists(" + target + ") Then fso.CreateFolder " + target, ns);
                    break;
                case FileAction.OpenFiles:
                    s = s.AddCode("Application.ScreenUpdating = False", ns);
                    break;
                case FileAction.MergeFiles:
                case FileAction.MergeFiles_MatchHeaders:
                    s = s.AddCode("Application.ScreenUpdating = False", ns);
                    s = s.AddCode("Set wsDest = ThisWorkbook.Worksheets.Add", ns);
                    // A plain merge starts at row 1 so the first file's header row is copied too.
                    // Match Headers starts data at row 2 because it writes the headers into row 1
                    // itself.
                    s = s.AddCode(action == FileAction.MergeFiles ? "nRow = 1" : "nRow = 2", ns);
                    break;
            }

            // Subfolders are visited through a queue of folders, so the code stays one Sub.
            if (chkSubFolders.Checked)
            {
                // The start folder is queued. Each pass takes item 1, removes it and queues its
                // subfolders, then the file loop below runs on that folder. The ns += 4 in the
                // next call indents the body of the Do loop, which is closed by "Loop" further
                // down.
                s = s.AddCode("colFolders.Add fso.GetFolder(" + folder + ")", ns);
                s = s.AddCode("Do While colFolders.Count > 0", ns);
                s = s.AddCode("Set fldr = colFolders(1)", ns += 4);
                s = s.AddCode("colFolders.Remove 1", ns);
                s = s.AddCode("For Each subFldr In fldr.SubFolders", ns);
                s = s.AddCode("colFolders.Add subFldr", ns + 4);
                s = s.AddCode("Next subFldr", ns);
            }
            else
            {
                s = s.AddCode("Set fldr = fso.GetFolder(" + folder + ")", ns);
            }
            s = s.AddCode("For Each fil In fldr.Files", ns);
            ns += 4;

            // The conditions are joined with And into one If. With no conditions, no If block is
            // written and the action runs for every file.
            List<string> conditions = new List<string>();
            if (files != FileCriteria.AllFiles)
            {
                s = s.AddCode("strExt = LCase(fso.GetExtensionName(fil.Name))", ns);
                conditions.Add(files == FileCriteria.ExcelFiles ? "strExt Like \"xls*\"" : "(strExt Like \"xls*\" Or strExt = \"csv\")");
            }
            string criteria = txtCriteria.Text.Trim();
            // Indices 1 to 3 are Starts With, Contains and Ends With; index 0 or an empty text
            // adds no condition. Ends With tests the base name, so "Rep" matches "MonthRep.xlsx".
            // In the generated code the Ignore Case box only sets MatchCase in the header search
            // further down.
            if (criteria != "" && cbxCriteria.SelectedIndex == 1)
                conditions.Add("fil.Name Like " + (criteria + "*").PutQuote());
            else if (criteria != "" && cbxCriteria.SelectedIndex == 2)
                conditions.Add("fil.Name Like " + ("*" + criteria + "*").PutQuote());
            else if (criteria != "" && cbxCriteria.SelectedIndex == 3)
                conditions.Add("fso.GetBaseName(fil.Name) Like " + ("*" + criteria).PutQuote());
            if (chkExcludeThisWorkbook.Checked)
                conditions.Add("fil.Path <> ThisWorkbook.FullName");
            if (conditions.Count > 0)
            {
                s = s.AddCode("If " + string.Join(" And ", conditions) + " Then", ns);
                ns += 4;
            }

            switch (action)
            {
                case FileAction.ListFiles:
                    s = s.AddCode("nRow = nRow + 1", ns);
                    s = s.AddCode("ws.Cells(nRow, 1).Value = fil.Name", ns);
                    s = s.AddCode("ws.Cells(nRow, 2).Value = fil.ParentFolder.Path", ns);
                    s = s.AddCode("ws.Cells(nRow, 3).Value = fil.DateLastModified", ns);
                    break;
                case FileAction.DeleteFiles:
                    s = s.AddCode("fil.Delete True", ns);
                    break;
                case FileAction.MoveFiles:
                    s = s.AddCode("fil.Move fso.BuildPath(" + target + ", fil.Name)", ns);
                    break;
                case FileAction.CopyFiles:
                    s = s.AddCode("fil.Copy fso.BuildPath(" + target + ", fil.Name), True", ns);
                    break;
                case FileAction.OpenFiles:
                    s = s.AddCode("Set wb = Workbooks.Open(fil.Path)", ns);
                    s = s.AddCode("' Work with wb here", ns);
                    // KeepOpen writes no Close line; CloseAnsSave closes with saving, and any
                    // other choice closes without.
                    if ((OpenAction)cbxOpenAction.SelectedIndex != OpenAction.KeepOpen)
                        s = s.AddCode("wb.Close SaveChanges:=" + ((OpenAction)cbxOpenAction.SelectedIndex == OpenAction.CloseAnsSave ? "True" : "False"), ns);
                    break;
                case FileAction.MergeFiles:
                    // Only the first worksheet's UsedRange is read. For example, a first file of
                    // 10 rows fills rows 1 to 10 and sets nRow to 11. A next file of 6 rows skips
                    // its header, puts 5 rows at row 11 and sets nRow to 16. A file with only a
                    // header row adds nothing.
                    s = s.AddCode("Set wb = Workbooks.Open(fil.Path, ReadOnly:=True)", ns);
                    s = s.AddCode("With wb.Worksheets(1).UsedRange", ns);
                    s = s.AddCode("If nRow = 1 Then", ns + 4);
                    s = s.AddCode(".Copy wsDest.Cells(1, 1)", ns + 8);
                    s = s.AddCode("nRow = .Rows.Count + 1", ns + 8);
                    s = s.AddCode("ElseIf .Rows.Count > 1 Then", ns + 4);
                    s = s.AddCode(".Offset(1).Resize(.Rows.Count - 1).Copy wsDest.Cells(nRow, 1)", ns + 8);
                    s = s.AddCode("nRow = nRow + .Rows.Count - 1", ns + 8);
                    s = s.AddCode("End If", ns + 4);
                    s = s.AddCode("End With", ns);
                    s = s.AddCode("wb.Close SaveChanges:=False", ns);
                    break;
                case FileAction.MergeFiles_MatchHeaders:
                    // Each header is looked up in row 1 of wsDest by whole-cell match. A header
                    // that is not found goes into the next free column, nCol + 1; nCol starts at 0
                    // as an undeclared Long, so the first new header lands in column 1. The rows
                    // under each header are copied into its column at nRow, and then nRow advances
                    // by the rows minus one. For example, a 5-row file moves nRow from 2 to 6.
                    s = s.AddCode("Set wb = Workbooks.Open(fil.Path, ReadOnly:=True)", ns);
                    s = s.AddCode("With wb.Worksheets(1).UsedRange", ns);
                    s = s.AddCode("For i = 1 To .Columns.Count", ns + 4);
                    s = s.AddCode("Set rngHeader = wsDest.Rows(1).Find(What:=.Cells(1, i).Value, LookAt:=xlWhole, MatchCase:="
                        + (chkIgnoreCase.Checked ? "False" : "True") + ")", ns + 8);
                    s = s.AddCode("If rngHeader Is Nothing Then", ns + 8);
                    s = s.AddCode("nCol = nCol + 1", ns + 12);
                    s = s.AddCode("Set rngHeader = wsDest.Cells(1, nCol)", ns + 12);
                    s = s.AddCode("rngHeader.Value = .Cells(1, i).Value", ns + 12);
                    s = s.AddCode("End If", ns + 8);
                    s = s.AddCode("If .Rows.Count > 1 Then .Cells(2, i).Resize(.Rows.Count - 1).Copy wsDest.Cells(nRow, rngHeader.Column)", ns + 8);
                    s = s.AddCode("Next i", ns + 4);
                    s = s.AddCode("If .Rows.Count > 1 Then nRow = nRow + .Rows.Count - 1", ns + 4);
                    s = s.AddCode("End With", ns);
                    s = s.AddCode("wb.Close SaveChanges:=False", ns);
                    break;
            }

            // The closes mirror the opens in reverse: End If, then Next fil, then Loop, each
            // stepping ns back by 4.
            if (conditions.Count > 0)
                s = s.AddCode("End If", ns -= 4);
            s = s.AddCode("Next fil", ns -= 4);
            if (chkSubFolders.Checked)
                s = s.AddCode("Loop", ns -= 4);
            // ns is back at 4 here, so the closing lines sit at the Sub's body level.
            if (action == FileAction.ListFiles)
                s = s.AddCode("ws.Columns(\"A:C\").AutoFit", ns);
            else if (action == FileAction.OpenFiles || action == FileAction.MergeFiles || action == FileAction.MergeFiles_MatchHeaders)
                s = s.AddCode("Application.ScreenUpdating = True", ns);
            GeneratedCode = s + "End Sub";
            txtCode.Text = GeneratedCode;
        }

        /// <summary>
        /// The controls are enabled before GenerateCode runs; CheckInputs relies on txtTarget being
        /// enabled only for Move and Copy.
        /// </summary>
        private void Input_Changed(object sender, EventArgs e)
        {
            FileAction action = (FileAction)cbxAction.SelectedIndex;
            lblTarget.Enabled = txtTarget.Enabled = btnTarget.Enabled = action == FileAction.MoveFiles || action == FileAction.CopyFiles;
            lblOpenAction.Enabled = cbxOpenAction.Enabled = action == FileAction.OpenFiles;
            txtCriteria.Enabled = cbxCriteria.SelectedIndex > 0;
            GenerateCode();
        }

        private void BtnFolder_Click(object sender, EventArgs e)
        {
            // One handler serves both browse buttons, and the sender picks the text box. The
            // dialog starts at the current text, and cancelling leaves that text unchanged.
            TextBox txt = sender == btnTarget ? txtTarget : txtFolder;
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = txt.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                    txt.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// The code is generated again so GeneratedCode matches the current inputs. bInsert and the
        /// other results are set before DlgFileDone so the add-in can read them. Close then only
        /// hides the form unless ForceClose was called.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            string message = CheckInputs();
            if (message != null)
            {
                MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            GenerateCode();
            MacroName = txtName.Text.Trim();
            IgnoreCase = chkIgnoreCase.Checked;
            bInsert = true;
            connect?.DlgFileDone();
            Close();
        }

        /// <summary>
        /// bInsert is cleared so the add-in inserts nothing, and Close hides the form for later
        /// reuse.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            bInsert = false;
            Close();
        }
    }
}
