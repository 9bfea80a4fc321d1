/*
 * Inserts generated VBA code into code panes of the VBA editor behind Excel, and reads workbook,
 * sheet, range, style and procedure details for the add-in's dialogs. InsertLine is the main path.
 * It collapses the selection and refuses continuation lines. It then uses IsInSuborFunc to check
 * whether the caret is inside a Sub or Function, drops variables the enclosing procedure already
 * has, and passes the text to Insert, which indents it from registry settings.
 * CreateMacroToObject, RunOneTime and the Done methods all feed that path: they read code from
 * modeless dialogs held in the fields dlgLoop, dlgFile and dlgMsgboxBuilder, or wrap it into an
 * event handler or a temporary module.
 */
using Microsoft.Vbe.Interop;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using Microsoft.Win32;
using nortaLix.Properties;
using nortaLix.Utils;
using nortaLix.Forms;

namespace nortaLix
{   
    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Returns true when the caret lies between a procedure header and an End line of the same
        /// kind, with start and end set to those line numbers. It scans upward from the selection
        /// start to a header, giving up if an End line comes first. It then scans downward from the
        /// selection end to an End line, giving up if a header comes first, so a caret between two
        /// procedures finds no pair.
        /// </summary>
        public bool IsInSuborFunc(CodePane pane, out int start, out int end)
        {
            // Both outputs stay -1 for any boundary that is not found, and the method then returns
            // false.
            start = -1; end = -1;

            int startLine, startCol, endLine, endCol;
            pane.GetSelection(out startLine, out startCol, out endLine, out endCol);

            CodeModule mCode = pane.CodeModule;
            string strLine = mCode.Lines[startLine, 1];
            // If the caret is past the trimmed text of its line, the caret line itself is tested
            // as a header; otherwise the scan starts one line up. Example: column 12 on "Sub
            // Foo()" (9 characters) gives inc 0, so Foo counts as the enclosing procedure.
            int inc = (startCol) > strLine.TrimEnd().Length ? 0 : 1;

            int nTypeSub = -1; int nTypeEndSub = -1;
            // Running into an End Sub or End Function before any header means the caret sits after
            // a finished procedure.
            for (int i = startLine - inc; i>0; i--)
            {
                strLine = mCode.Lines[i, 1];
                if (IncludeEndSubOrFunc(strLine) > 0)
                    break;
                int nType = IncludeSubOrFunc(strLine);
                if (nType > 0)
                {
                    start = i;
                    nTypeSub = nType;
                    break;
                }
            }
            if (nTypeSub == 0)
                return false;

            // If the selection ends on the header line just found, the downward scan starts one
            // line lower, so that header does not stop the scan at once.
            endLine = endLine == start ? endLine+1 : endLine;
            for (int i = endLine; i <= mCode.CountOfLines; i++)
            {
                strLine = mCode.Lines[i, 1];
                if (IncludeSubOrFunc(strLine) > 0)
                    break;
                int nType = IncludeEndSubOrFunc(strLine);
                if (nType > 0)
                {
                    end = i;
                    nTypeEndSub = nType;
                    break;
                }
            }

            if (nTypeSub == -1 || nTypeEndSub == -1)
                return false;

            // The codes are 1 for Sub and 2 for Function from both helpers, so a Sub header only
            // pairs with End Sub.
            if (nTypeSub == nTypeEndSub)
                return true;
        
            return false;
        }

        /// <summary>
        /// Classifies a line as a procedure header: 1 for Sub, 2 for Function, 0 otherwise. The
        /// first word is either the keyword itself or Private, Public or Friend, in which case the
        /// next word, or the word after " Static ", decides. Example: "Public Function Total(x)"
        /// has first word Public, no " Static ", and second word Function, giving 2.
        /// </summary>
        private int IncludeSubOrFunc(string strLine)
        {
            strLine = strLine.Trim();
            int ind = strLine.IndexOf(" ");
            int indNext;
            // A line without spaces is taken whole as its first word, so a bare "Sub" still
            // returns 1.
            if (ind < 0)
                ind = strLine.Length;
            string str = strLine.Substring(0, ind);
            switch (str)
            {
                case "Private":
                case "Public":
                case "Friend":
                    // ind + 7 lands on the space after "Static", so GO_NEXT reads the following
                    // word. Example: "Private Static Sub Run()" finds " Static " at 7, the space
                    // at 14, then "Sub", giving 1.
                    ind = strLine.IndexOf(" Static ");
                    if (ind != -1)
                    {
                        ind = strLine.IndexOf(" ", ind + 7);
                        goto GO_NEXT;
                    }
                    break;
                case "Sub":
                    return 1;
                case "Function":
                    return 2;
                default:
                    return 0;
            }

            // Without Static, the word examined is the one after the first space, e.g. "Sub" in
            // "Private Sub Foo()".
            ind = strLine.IndexOf(" ");
            GO_NEXT:
            indNext = strLine.IndexOf(" ", ind + 1);
            // The second word may run to the end of the line, as in "Public Sub".
            if (indNext < 0)
                indNext = strLine.Length;
            str = strLine.Substring(ind + 1, indNext - ind - 1);
            switch(str)
            {
                case "Sub":
                    return 1;
                case "Function":
                    return 2;
            }

            return 0;
        }

        /// <summary>
        /// Only the exact trimmed text counts, so anything else on the line after the keywords
        /// makes it return 0.
        /// </summary>
        private int IncludeEndSubOrFunc(string strLine)
        {
            strLine = strLine.Trim();
            if (strLine == "End Sub")
                return 1;
            else if (strLine == "End Function")
                return 2;

            return 0;
        }

        /// <summary>
        /// Inserts text as new lines at Line, with a start column found in one of two ways. With
        /// auto-indent on in the registry, it copies the indent of the nearest non-blank line above
        /// that does not continue a wrapped statement, adding one tab width if that line opens a
        /// block. Otherwise it uses the caret column. Trailing empty lines are removed before the
        /// text is indented.
        /// </summary>
        private void Insert(CodePane pane, string text, int Line, int Col)
        { 
            bool bAuto = false;
            int nTabWidth = 4;
            bAuto = RegEdit.GetAutoIndentForInserting();
            nTabWidth = RegEdit.GetTabWidth();

            string strLine = pane.CodeModule.Lines[Line, 1];
            // This is the 1-based column of the first non-blank character: "    x = 1" has four
            // leading spaces, giving 5.
            int nStartIndex = strLine.Length - strLine.TrimStart().Length+1;
            // InsertLines puts text before the given line. A caret after the text of a non-blank
            // line therefore inserts below that line instead of pushing it down.
            if (strLine.Trim() != "" && Col > strLine.TrimEnd().Length)
                Line++;

            if (bAuto == true)
            {
                bool bBlockStart = false;
                bool bFound = false;
                for (int i = Line - 1; i > 0; i--)
                {
                    strLine = pane.CodeModule.Lines[i,1];
                    // The previous line is read so the later lines of a wrapped statement are
                    // passed over. The loop only stops at a line whose predecessor does not
                    // continue onto it.
                    string strLineAbove = i > 1 ? pane.CodeModule.Lines[i - 1, 1] : ""; //Check Continuated line
                    if (strLine.Trim() != "")
                    {
                        bool bIsIndent;
                        bBlockStart = StringUtils.IsBlockStart(strLine, true, out bIsIndent);
                        bool bBlockEnd = StringUtils.IsBlockEnd(strLine, true, out bIsIndent);
                        bool IsContinuated = StringUtils.IsContinuatedLine(strLineAbove);
                        // The indent is updated on every non-blank line seen, so it ends as the
                        // indent of the line where the loop stopped.
                        nStartIndex = strLine.Length - strLine.TrimStart().Length+1;
                        if (!IsContinuated)
                        {
                            bFound = true;
                            break;
                        }
                    }
                }

                // Example: if the stopping line is "    If x Then" (start column 5) with a tab
                // width of 4, inserted code starts at column 9.
                if (bFound && bBlockStart == true)
                    nStartIndex += nTabWidth;
            }
            else
                nStartIndex = Col;

            pane.CodeModule.InsertLines(Line, StringUtils.IndentCode(StringUtils.RemoveLastEmptyLines(text), nStartIndex, nTabWidth));
        }
        /// <summary>
        /// Targets the pane from GetCodePaneOfAutoMacro, and does nothing when there is none.
        /// </summary>
        public void InsertLine(string text)
        {
            CodePane pane = GetCodePaneOfAutoMacro();
            if (pane == null)
                return;

            InsertLine(pane, text);
        }

        /// <summary>
        /// Inserts code at the caret of the given pane, merging its declarations with the enclosing
        /// procedure when there is one.
        /// </summary>
        public void InsertLine(CodePane pane, string text)
        {
            if (pane == null)
                return;

            int startLine, startCol, endLine, endCol;
            pane.GetSelection(out startLine, out startCol, out endLine, out endCol);
            // Selected text is deleted first and the caret collapsed to the selection start. Every
            // later check therefore works on a single point.
            this.RemoveSelection(pane, startLine,startCol,endLine,endCol);
            endLine = startLine; endCol = startCol;
            pane.SetSelection(startLine, startCol, endLine, endCol);

            // The user gets a message and nothing is inserted when the caret line is a continued
            // statement.
            if (IsContinuatedLine(pane))
            {
                MessageBox.Show(Resources.Can_t_be_inserted_This_is_a_co);
                return;
            }

            int start, end;
            if (IsInSuborFunc(pane, out start, out end))
            {
                // Takes the whole procedure text, from header to End line inclusive.
                string strSub = pane.CodeModule.Lines[start, end - start + 1];
                CsExtractVariable cseoutside = new CsExtractVariable();
                cseoutside.Extract(strSub, startLine - start + 1, pane);
                CsExtractVariable cseinside = new CsExtractVariable();
                cseinside.Extract(text);
                CompareVariables compareVariables = CsExtractVariable.CompareVariable(cseoutside, cseinside);
                // When the comparison finds variables common to both, the text passed to Insert is
                // first rewritten by CsRemoveSameVariables; otherwise the original text is
                // inserted unchanged.
                if (compareVariables.CountOfSameVariables > 0)
                {
                    CsRemoveSameVariables crsv = new CsRemoveSameVariables(compareVariables, text);
                    string strOut = crsv.RemoveSameVariables();
                    Insert(pane, strOut, startLine, startCol);
                    return;
                }
            }

            Insert(pane, text, startLine, startCol);
        }

        public bool IsSelectionShape()
        {
            if (GetShapeSelected() == null)
                return false;
            return true;
        }
        /// <summary>
        /// Finds the shape on the active sheet whose Name equals the Name of the current selection.
        /// Name is read by late binding because the selection's COM type varies. A Range selection,
        /// no match, or any exception returns null.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Shape GetShapeSelected()
        {
            Microsoft.Office.Interop.Excel.Shape shpSelected = null;
            Microsoft.Office.Interop.Excel.Worksheet sht;
            try
            {
                sht = (Microsoft.Office.Interop.Excel.Worksheet)ExcelApp.ActiveSheet;
                if (ExcelApp.Selection is Range)
                    return null;

                object selection = ExcelApp.Selection;
                // InvokeMember reads the Name property by late binding from whatever object is
                // selected.
                string strSelName = selection.GetType().InvokeMember("Name",
                    BindingFlags.GetProperty, null, selection, null).ToString();

                foreach (Shape shp in sht.Shapes)
                {
                    if (shp.Name == strSelName)
                    {
                        shpSelected = shp;
                        break;
                    }
                }
            }
            catch
            {
                return null;
            }
            return shpSelected;
        }

        /// <summary>
        /// Builds an event handler and inserts it into the code module of the sheet, chart or
        /// workbook, found through its CodeName; the helper macros asked for are appended there when
        /// absent. strEvent is a signature such as "Name(Type arg, ref Type arg2)" and is turned into
        /// VBA parameters.
        /// </summary>
        public void CreateMacroToObject(string strCode, string strObjectName, string strEvent, string strRange, nortaLix.Utils.Enum_Object_Event evType, bool NeedMacroSaveSheet, bool NeedMacroSaveWorkbook, bool NeedMacroSendEmail, bool bIsNeededRange = false )
        {
            // Without an active VB project nothing is generated.
            VBProject VBProj = GetActiveVBProject();
            if (VBProj == null)
                return;
            VBComponent component = null;
            // These flags depend on the order of the enum: workbook events from Workbook_Open on,
            // range-capable events up to Cells_SelectionChange.
            bool bWorkbookType = evType >= Enum_Object_Event.Workbook_Open ? true : false;
            bool bExistRange = evType <= Enum_Object_Event.Cells_SelectionChange ? true : false;

            if (bWorkbookType==true)
            {
                // For workbook events, the project and the module come from the workbook named
                // strObjectName, matched through its CodeName.
                Workbook wb = ExcelApp.Workbooks[strObjectName];     
                VBProj = wb.VBProject;
                string strCodeName = wb.CodeName;
                foreach (VBComponent comp in VBProj.VBComponents)
                {
                    if (comp.Name == strCodeName)
                    {
                        component = comp;
                        break;
                    }
                }
            }
            else //Sheet, Chart
            {
                // For sheets, the CodeName comes from the active workbook's worksheet of that
                // name, and the module is looked up in the project returned by GetActiveVBProject.
                string strCodeName = ((Worksheet)ExcelApp.ActiveWorkbook.Worksheets[strObjectName]).CodeName;
                foreach (VBComponent comp in VBProj.VBComponents)
                {
                    if (comp.Name == strCodeName)
                    {
                        component = comp;
                        break;
                    }
                }
            }

            // When no module matches the CodeName, nothing is written.
            if (component == null)
                return;

            // Wraps the body so it only runs when Target overlaps the range. Example: "A1:B5"
            // produces If Not Intersect(Target, Range("A1:B5")) Is Nothing Then ... End If.
            if (bExistRange == true && strRange != "")
            {
                strCode = string.Format("    If Not Intersect(Target, Range(\"{0}\")) Is Nothing Then", strRange) + Environment.NewLine + strCode;
                strCode = strCode + Environment.NewLine + "    End If";
            }

            // Splits strEvent into the handler name before "(" and a parameter list, which is
            // stripped of brackets and line breaks.
            int ind = strEvent.IndexOf("(");
            var strArgsTemp = strEvent.Substring(ind);
            var strArgs = "";
            strEvent = strEvent.Substring(0, ind);
            strArgsTemp = strArgsTemp.Replace("(", "");
            strArgsTemp = strArgsTemp.Replace(")", "");
            strArgsTemp = strArgsTemp.Replace("\r", "");
            strArgsTemp = strArgsTemp.Replace("\n", "");
            strArgsTemp = strArgsTemp.Trim();
            // Each "Type name" pair becomes "name As Type": "Range Target" gives "ByVal Target As
            // Range", while "ref Boolean Cancel" gives "Cancel As Boolean" with no keyword, i.e.
            // VBA's default ByRef.
            if(strArgsTemp != "")
            {
                string[] astrArray = strArgsTemp.Split(',');
                foreach ( string str1 in astrArray)
                {
                    string str2 = str1;
                    str2 = str2.Trim();
                    bool bByVal = true;
                    if (str2.Substring(0, 4) == "ref ")
                    {
                        bByVal = false;
                        str2 = str2.Substring(4);
                    }
                    string[] argTypes = str2.Split(' ');
                    if (strArgs != "")
                        strArgs += ", ";
                    strArgs += (bByVal ? "ByVal " : "") + argTypes[1] + " As " + argTypes[0];
                }
            }

            // Every non-workbook event gets the Worksheet_ prefix, charts included.
            strCode = "Private Sub " + (bWorkbookType ? "Workbook_" : "Worksheet_") + strEvent+"("+ strArgs +")" + Environment.NewLine
                        + strCode + Environment.NewLine + "End Sub" + Environment.NewLine;

            // The handler goes in at the current caret of that module's pane through the usual
            // insertion path. The requested helper macros are added afterwards.
            InsertLine(component.CodeModule.CodePane, strCode);
            InsertNeededMacros(component.CodeModule.CodePane, NeedMacroSaveSheet, NeedMacroSaveWorkbook, NeedMacroSendEmail);
        }

        public List<string> GetListOfWorkbooks()
        {
            List<string> wbl = new List<string>();
            foreach(Workbook wb in ExcelApp.Workbooks)
                wbl.Add(wb.Name);
            return wbl;
        }
        /// <summary>
        /// Returns the A1 address of the selection, or of the active cell when the selection is not
        /// a Range (such as a shape). Example: "$A$1:$B$3" becomes "A1:B3" when dollars are
        /// removed.
        /// </summary>
        public string GetRangeSelection(bool bRemoveDollar = true)
        {
            string strRange = "";
            if (ExcelApp.Selection is Range)
            {
                strRange = ((Range)ExcelApp.Selection).get_Address(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
            }
            else
            {
                strRange = ExcelApp.ActiveCell.get_Address(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
            }
            if (bRemoveDollar)
                strRange = strRange.Replace("$", "");
            return strRange;
        }
        public Range RangeSelection()
        {
            if (ExcelApp.Selection is Range)
            {
                return (Range)ExcelApp.Selection;
            }
            return null;
        }
        /// <summary>
        /// Asks the user to pick a range through Excel's InputBox with Type 8, which returns a
        /// Range. Cancelling returns something other than a Range, so the method gives null.
        /// </summary>
        public Range SelectRange(Microsoft.Office.Interop.Excel.Workbook wb = null, string shtName = "", Range defaultRange = null)
        {
            if (wb == null)
                wb = ExcelApp.ActiveWorkbook;

            nortaLix.Utils.API.ShowWindow(wb.Application.Caption); //Show f not minimized.

            // The sheet is activated first so the picker opens on it.
            if (shtName != "")
                ((Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[shtName]).Activate();

            object defRange = Type.Missing;
            if (defaultRange != null)
                defRange = defaultRange.get_AddressLocal(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

            var rng = ExcelApp.InputBox("Please select a Range", "Select Range", defRange, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, 8);
            if (rng is Range)
                return (Range)rng;

            return null;
        }
        /// <summary>
        /// Returns the bottom-right cell of the used range. Example: a used range of B2:D10 gives
        /// Cells[9, 3] relative to B2, i.e. $D$10, returned as "D10".
        /// </summary>
        public string GetLastUsedCell(bool bRemoveDollar = true)
        {
            Range usedRange = ((Microsoft.Office.Interop.Excel.Worksheet)ExcelApp.ActiveSheet).UsedRange;
            string lastCell = ((Range)usedRange.Cells[usedRange.Rows.Count, usedRange.Columns.Count]).get_Address(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
            if (bRemoveDollar)
                lastCell = lastCell.Replace("$", "");
            return lastCell;
        }
        /// <summary>
        /// Collects the local (language-specific) names of every style in the active workbook.
        /// </summary>
        public List<string> GetListOfStyle()
        {
            List<string> strl = new List<string>();
            foreach (Style style in ExcelApp.ActiveWorkbook.Styles)
            {
                string strStyleName = style.NameLocal;
                strl.Add(strStyleName);
            }
            return strl;
        }
        /// <summary>
        /// Walks the module from the first line after the declarations. ProcOfLine tells which
        /// procedure each line belongs to. Names of ordinary procedures (vbext_pk_Proc) are
        /// collected in order and their lines skipped; other kinds move on one line at a time
        /// without being listed.
        /// </summary>
        public List<string> GetListOfProcedure(CodePane pane)
        {
            List<string> lstProcedure = new List<string>();
            CodeModule mCode = pane.CodeModule;
            int iLine = mCode.CountOfDeclarationLines+1;
            while(iLine < mCode.CountOfLines)
            {
                vbext_ProcKind kindProc;
                var strProcName = mCode.get_ProcOfLine(iLine, out kindProc);
                if (kindProc == vbext_ProcKind.vbext_pk_Proc)
                {
                    int iProcStartLine;
                    int iProcBodyLine = mCode.get_ProcBodyLine(strProcName, kindProc);
                    string strLine = mCode.Lines[iProcBodyLine, 1];

                    iProcStartLine = mCode.get_ProcStartLine(strProcName, kindProc);
                    int iProcCountLines = mCode.get_ProcCountLines(strProcName, kindProc);
                    // Jumps past the procedure, including its leading comments and blank lines; a
                    // second procedure of the same name, whose lines give the first one's, is walked
                    // line by line.
                    iLine = Math.Max(iLine + 1, iProcStartLine+ iProcCountLines+1);

                    lstProcedure.Add(strProcName);
                }
                else
                    iLine++;
            }
            return lstProcedure;
        }

        /// <summary>
        /// Returns the open workbook whose Name equals name exactly, or null when none matches.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Workbook GetWorkbookByName(string name)
        {
            Microsoft.Office.Interop.Excel.Workbook wb = null;
            foreach (Workbook workbook in ExcelApp.Workbooks)
            {
                if (workbook.Name == name)
                {
                    wb = workbook;
                    break;
                }
            }
            return wb;
        }

        /// <summary>
        /// Runs the loop dialog's code once. It builds a standard module named amTempZZZ in the
        /// active workbook, wraps the code in Sub MacroOneTime, adds the needed helper macros, runs
        /// it through Application.Run and finally removes the module. It needs dlgLoop and an
        /// active VB project.
        /// </summary>
        public void RunOneTime()
        {
            if (dlgLoop == null)
                return;

            VBProject _activeVBProject = GetActiveVBProject();
            if (_activeVBProject == null)
                return;

            Microsoft.Vbe.Interop.CodePane cp = null;
            Microsoft.Vbe.Interop.VBComponent component = null;

            Workbook wb = ExcelApp.ActiveWorkbook;
            if (wb == null)
                return;

            foreach (Microsoft.Vbe.Interop.VBComponent vbcomponent in wb.VBProject.VBComponents)
            {
                if (vbcomponent.Type == Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_StdModule && vbcomponent.Name == "amTempZZZ")
                {
                    component = vbcomponent;
                    cp = vbcomponent.CodeModule.CodePane;
                    break;
                }
            }
            // A module with that name left from an earlier run is removed, so the code goes into
            // an empty module.
            if (component != null)
            {
                wb.VBProject.VBComponents.Remove(component);
                component = null;
                cp = null;
            }    
            
            // cp is null here in every case, because it is cleared after any removal, so a fresh
            // module is always added.
            if (cp == null)
            {
                component = wb.VBProject.VBComponents.Add(Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_StdModule);
                component.Name = "amTempZZZ";
                cp = component.CodeModule.CodePane;
            }

            string generatedCode;
            try
            {
                // When the dialog's bInsert flag is off, the module is created and removed without
                // running anything.
                if (dlgLoop.bInsert)
                {
                    generatedCode = dlgLoop.GeneratedCode;

                    InsertLine(cp, "Sub MacroOneTime()" + Environment.NewLine + generatedCode + Environment.NewLine + "End Sub");

                    InsertNeededMacros(cp, dlgLoop.NeedMacroSaveSheet, dlgLoop.NeedMacroSaveWorkbook, dlgLoop.NeedMacroSendEmail);
                    // The name is qualified with the quoted workbook name, e.g. "'Book
                    // 1.xlsm'!MacroOneTime", so Run finds this workbook's macro even when the name
                    // has spaces.
                    string procName = string.Format("'{0}'!MacroOneTime", wb.Name);
                    this.ExcelApp.Application.Run(procName);
                    
                }
            }
            catch (Exception ex)
            {
                // Failures while inserting or running the macro are traced and shown, and the
                // module is still removed afterwards.
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The temporary module is removed after success or failure, from wb.VBProject where
            // it was added.
            if (component != null)
            {
                wb.VBProject.VBComponents.Remove(component);
                component = null;
                cp = null;
            }  
        }

        /// <summary>
        /// Keeps "Option Compare Text" in line with the Ignore Case choice, scanning from the top
        /// until the first line containing "sub " or "function " after its first character. If the
        /// line is found while bIgnoreCase is false, the user is asked whether to delete it. If it
        /// is wanted but absent, it is added at the top.
        /// </summary>
        private void AddIgnoreCase(CodeModule mCode, bool bIgnoreCase = false)
        {
            string strLine;
            bool bExist = false;
            for (int i = 1; i <= mCode.CountOfLines; i++)
            {
                strLine = mCode.get_Lines(i, 1);
                strLine = strLine.Trim();
                if (strLine.ToLower() == "option compare text")
                {
                    bExist = true;
                    if(bIgnoreCase)
                        break;
                    if (MessageBox.Show(Resources._Ignore_Case_was_unselected_bu+Resources.Would_you_remove_that_line_in_, Resources.Alert, MessageBoxButtons.YesNo)
                            == DialogResult.Yes)
                    {
                        mCode.DeleteLines(i, 1);
                        // After deletion, line i holds what used to follow. A blank line left
                        // there is deleted as well.
                        strLine = mCode.Lines[i, 1];
                        strLine = strLine.Trim();
                        if(strLine == "")
                            mCode.DeleteLines(i, 1);
                    }
                    return;
                }
                if (strLine.ToLower().IndexOf("sub ") > 0 || strLine.ToLower().IndexOf("function ") > 0)
                    break;
            }

            if(bIgnoreCase == true && bExist == false)
            {
                mCode.InsertLines(1, "Option Compare Text");
                for (int i = 1; i <= mCode.CountOfLines; i++)
                {
                    strLine = mCode.get_Lines(i, 1);
                    strLine = strLine.Trim();
                    if(strLine != "")
                    {
                        mCode.InsertLines(2, "");
                        break;
                    }
                }
            }
        }       

        /// <summary>
        /// Opens the reused file dialog as a modeless window, set up with the active workbook's
        /// folder. If reading that folder fails, the path is empty. Nothing opens without an
        /// auto-macro pane.
        /// </summary>
        private void FilesClick()
        {
            try
            {
                if (GetCodePaneOfAutoMacro() == null)
                    return;

                string strExPath = "";
                try
                {
                    strExPath = ExcelApp.ActiveWorkbook.Path;
                }
                catch
                {
                    strExPath = "";
                }
                if (dlgFile == null)
                    dlgFile = new FrmFile();

                dlgFile.Init(strExPath);

                dlgFile.ShowModeless(this);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Compares the name case-insensitively against the procedures found by GetListOfProcedure.
        /// </summary>
        public bool IsMacroNameExist(CodePane pane, string strMacroName)
        {
            List<string> lstProc = GetListOfProcedure(pane);
            strMacroName = strMacroName.ToLower();
            foreach (string str in lstProc)
            {
                if(str.ToLower() == strMacroName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the file dialog's result. It inserts the code at the auto-macro pane, applies
        /// the Ignore Case option to that module, then adds a 120×40 form button on the active
        /// sheet. The button shows the macro name and is linked to it through a workbook-qualified
        /// OnAction.
        /// </summary>
        public void DlgFileDone()
        {           
            if (dlgFile == null)
                return;
            try
            {
                if (dlgFile.bInsert)
                {
                    string strCode = dlgFile.GeneratedCode;
                    string strMacroName = dlgFile.MacroName;
                    CodePane pane = GetCodePaneOfAutoMacro();
                    if (pane == null)
                        return;

                    InsertLine(pane, strCode);
                    // Runs after the insertion, so the option check scans the module with the new
                    // code already in it.
                    AddIgnoreCase(pane.CodeModule, dlgFile.IgnoreCase);

                    Workbook wb = ExcelApp.ActiveWorkbook;
                    Microsoft.Office.Interop.Excel.Worksheet sht = (Microsoft.Office.Interop.Excel.Worksheet)wb.ActiveSheet;
                    System.Drawing.Rectangle rcNewShapePos = GetNewShapeRect(sht, 120, 40);
                    Microsoft.Office.Interop.Excel.Shape shp = AddFormControl(sht, XlFormControl.xlButtonControl,
                                                                            rcNewShapePos.Left, rcNewShapePos.Top, rcNewShapePos.Width, rcNewShapePos.Height);

                    shp.TextFrame.Characters().Text = strMacroName;
                    shp.OnAction = string.Format("'{0}'!{1}", wb.Name, strMacroName);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the message box builder, which is shared with MessageBoxClick, on its
        /// sheet-selection tab with multi-selection allowed. SetSheetSelectBox is applied after the
        /// dialog is shown.
        /// </summary>
        private void SheetSelectBox(int nActionIndex = 0)
        {
            try
            {
                if (dlgMsgboxBuilder == null)
                    dlgMsgboxBuilder = new FrmMsgBoxBuilder();
                dlgMsgboxBuilder.TabControlIndex = (int)FrmMsgBoxBuilder.TabControl.SHEET_SELECTION;
                dlgMsgboxBuilder.AllowMultiSelection1 = true;
                dlgMsgboxBuilder.ShowModeless(this);
                dlgMsgboxBuilder.SetSheetSelectBox(nActionIndex);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Inserts the builder's code at the auto-macro pane. Nothing happens without a pane,
        /// without a dialog, or when its bInsert flag is off.
        /// </summary>
        public void DlgMsgboxBuilderDone()
        {
            CodePane pane = GetCodePaneOfAutoMacro();
            if (pane == null)
                return;

            if (dlgMsgboxBuilder == null)
                return;
            try
            {
                if (dlgMsgboxBuilder.bInsert)
                {
                    string strCode = dlgMsgboxBuilder.GeneratedCode;
                    InsertLine(pane, strCode);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The file dialog type and multi-selection are only set when the file-selection tab is
        /// requested; other tabs leave them untouched on the reused dialog.
        /// </summary>
        private void MessageBoxClick(int nTabIndex = 0, int nFileDlgTypeIndex = -1, bool bIsMultiSelection = false)
        {
            try
            {
                if (dlgMsgboxBuilder == null)
                    dlgMsgboxBuilder = new FrmMsgBoxBuilder();
                dlgMsgboxBuilder.TabControlIndex = nTabIndex;
                if(nTabIndex == (int)FrmMsgBoxBuilder.TabControl.FILE_SELECTION)
                {
                    dlgMsgboxBuilder.FileDlgTypeIndex = nFileDlgTypeIndex;
                    dlgMsgboxBuilder.AllowMultiSelection2 = bIsMultiSelection;
                }

                dlgMsgboxBuilder.ShowModeless(this);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
