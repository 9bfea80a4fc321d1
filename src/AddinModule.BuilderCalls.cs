/*
 * Generates VBA user-form code for select-box builders, places macro buttons on the active
 * worksheet, and opens the builder dialogs of the add-in. The select-box builders assemble a VBA
 * fragment line by line with StringUtils.AddCode. They fill the fragment into a format-string
 * resource and append the result to the new form's code module. CreateMacroButton finds a free
 * spot with GetNewShapeRect, wires the shape's OnAction to a generated Sub, and then calls
 * InsertNeededMacros to add any helper procedures. The ShowCustomProc methods all reuse one lazily
 * created dlgCustomProc and overwrite its settings before showing it.
 */
namespace nortaLix
{
    using AddinExpress.MSO;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using nortaLix.Forms;
    using nortaLix.Properties;
    using nortaLix.Utils;
    using Microsoft.Office.Interop.Excel;
    using Microsoft.Vbe.Interop;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using HtmlAgilityPack;
    using LogicNP.CryptoLicensing;
    using Rectangle = System.Drawing.Rectangle;
    using Point = System.Drawing.Point;

    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Builds a select-box form whose list is filled from a worksheet range, skipping the
        /// values in lstExclude and preselecting strDefault. It returns early, with nothing
        /// generated, when the base form could not be created.
        /// </summary>
        public void CreateUserFormForSelectBoxFromRange(string formname, string title, string prompt, bool bIsMultipleSelection, string strSheet, string strRange, string strDefault, List<string> lstExclude)
        {
            VBComponent objForm = CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);
            if(objForm == null) return;
            CodePane codePane = objForm.CodeModule.CodePane;

            // The resource is used as a format string: {0} takes strSheet, {1} takes strRange and
            // {2} takes the generated loop body.
            var code = Properties.Resources.SelectBox_Code_FromRange;

            string addCode = "";
            // Generated lines start at 8 spaces and gain 4 for each nesting level. For example,
            // with exclusions A, B and C the output is "If cell.Value <> "A" And _" at 8, then the
            // B and C conditions at 12, with "Then" on C only.
            int nIndent = 8;
            if(lstExclude.Count > 0)
            {
                int i = 0;
                foreach (string item in lstExclude)
                {
                    // The first item opens the If. With a single item it ends with Then at once,
                    // so the last-item branch below is reached only when there are two or more
                    // items.
                    if(i == 0)
                    {
                        if(lstExclude.Count == 1)
                            addCode = StringUtils.AddCode(addCode, string.Format("If cell.Value <> \"{0}\" Then", item), nIndent);
                        else
                            addCode = StringUtils.AddCode(addCode, string.Format("If cell.Value <> \"{0}\" And _", item), nIndent);

                        // The remaining conditions and the loop body are indented one level under
                        // the If, because VBA's " _" continuation joins all of these lines into
                        // one statement.
                        nIndent += 4;
                    }
                    else if(i == lstExclude.Count - 1)
                    {
                        // Only the last condition ends with Then; the middle ones end with "And _"
                        // to continue the line.
                        addCode = StringUtils.AddCode(addCode, string.Format("cell.Value <> \"{0}\" Then", item), nIndent);
                    }
                    else
                    {
                        addCode = StringUtils.AddCode(addCode, string.Format("cell.Value <> \"{0}\" And _", item), nIndent);
                    }
                    i++;
                }
            }

            // The counter i is the list position of the item just added, so lstItem.Selected(i)
            // marks the added entry whenever it equals strDefault.
            addCode = StringUtils.AddCode(addCode, "lstItem.AddItem cell.Value", nIndent);
            addCode = StringUtils.AddCode(addCode, string.Format("If cell.Value = \"{0}\" Then", strDefault), nIndent);
            // A compound assignment used as an argument yields the new value, so this line is
            // written at 16 and nIndent stays 16 until the -= on the next line restores it to 12.
            addCode = StringUtils.AddCode(addCode, "lstItem.Selected(i) = True", nIndent += 4);
            addCode = StringUtils.AddCode(addCode, "End If", nIndent -= 4);

            // "i = i + 1" goes inside the exclusion If, so skipped cells do not advance the list
            // index and Selected(i) stays aligned with the items actually added.
            if (lstExclude.Count > 0)
            {
                // With exclusions, the closing End If returns to the original indent of 8. Both
                // branches pass 0 as the fourth argument on the last generated line.
                addCode = StringUtils.AddCode(addCode, "i = i + 1", nIndent);
                addCode = StringUtils.AddCode(addCode, "End If", nIndent -= 4, 0);
            }
            else
            {
                addCode = StringUtils.AddCode(addCode, "i = i + 1", nIndent, 0);
            }

            string strCode = string.Format(code, strSheet, strRange, addCode);
            codePane.CodeModule.AddFromString(strCode);
            objForm.Activate();
        }

        /// <summary>
        /// Builds a select-box form from a literal comma-separated list. Line breaks are removed
        /// before splitting, so a list typed over several lines still yields one array.
        /// </summary>
        public void CreateUserFormForSelectBoxFromCommaSeparatedList(string formname, string title, string prompt, bool bIsMultipleSelection, string strValues, string strDefault)
        {
            VBComponent objForm = CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);
            if(objForm == null) return;
            CodePane codePane = objForm.CodeModule.CodePane;

            strValues = StringUtils.RemoveLineBreaks(strValues);
            string[] lstValues = StringUtils.SplitByComma(strValues);
            string addCode = "";
            
            // Joins the quoted values with ", ". For example, ["x", "y"] becomes PutQuote("x") +
            // ", " + PutQuote("y"), which suits a VBA Array(...) style argument list in the
            // resource.
            foreach (string str in lstValues)
            {
                if(addCode != "")
                {
                    addCode += ", ";
                }
                addCode += StringUtils.PutQuote(str);
            }

            // Placeholder {0} receives the quoted list and {1} receives strDefault.
            string strCode = string.Format(Properties.Resources.SelectBox_Code_CommaSeparatedList, addCode, strDefault);
            codePane.CodeModule.AddFromString(strCode);
            objForm.Activate();
        }

        /// <summary>
        /// Builds a select-box form listing worksheets by name, minus lstExclude. Depending on
        /// action, it appends the helper macros that the chosen sheet action needs.
        /// </summary>
        public void CreateUserFormForSelectBoxFromWorksheets(string formname, string title, string prompt, bool bIsMultipleSelection, Enum_Actions_Sheet_ForSelectBox action, string strAction, string strDefault, List<string> lstExclude)
        {
            VBComponent objForm = CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);
            if(objForm == null) return;
            CodePane codePane = objForm.CodeModule.CodePane;

            // The loop body below is generated the same way as in the range version, but it tests
            // ws.Name instead of cell.Value.
            var code = Properties.Resources.SelectBox_Code_Worksheets;

            string addCode = "";
            int nIndent = 8;
            if(lstExclude.Count > 0)
            {
                int i = 0;
                foreach (string item in lstExclude)
                {
                    if(i == 0)
                    {
                        if(lstExclude.Count == 1)
                            addCode = StringUtils.AddCode(addCode, string.Format("If ws.Name <> \"{0}\" Then", item), nIndent);
                        else
                            addCode = StringUtils.AddCode(addCode, string.Format("If ws.Name <> \"{0}\" And _", item), nIndent);

                        nIndent += 4;
                    }
                    else if(i == lstExclude.Count - 1)
                    {
                        addCode = StringUtils.AddCode(addCode, string.Format("ws.Name <> \"{0}\" Then", item), nIndent);
                    }
                    else
                    {
                        addCode = StringUtils.AddCode(addCode, string.Format("ws.Name <> \"{0}\" And _", item), nIndent);
                    }
                    i++;
                }
            }

            addCode = StringUtils.AddCode(addCode, "lstItem.AddItem ws.Name", nIndent);
            addCode = StringUtils.AddCode(addCode, string.Format("If ws.Name = \"{0}\" Then", strDefault), nIndent);
            addCode = StringUtils.AddCode(addCode, "lstItem.Selected(i) = True", nIndent += 4);
            addCode = StringUtils.AddCode(addCode, "End If", nIndent -= 4);

            if (lstExclude.Count > 0)
            {
                addCode = StringUtils.AddCode(addCode, "i = i + 1", nIndent);
                addCode = StringUtils.AddCode(addCode, "End If", nIndent -= 4, 0);
            }
            else
            {
                addCode = StringUtils.AddCode(addCode, "i = i + 1", nIndent, 0);
            }

            // Placeholder {0} takes the loop body and {1} takes strAction.
            string strCode = string.Format(code, addCode, strAction);
            // Both save actions append Macro_SaveSheet, and the two e-mail actions also append
            // Macro_SendEmail. Any other action value appends nothing.
            switch(action)
            {
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDF:
                case Enum_Actions_Sheet_ForSelectBox.SaveAsOwnXLSX:
                    strCode += Environment.NewLine + Properties.Resources.Macro_SaveSheet;
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDFandEmail:
                case Enum_Actions_Sheet_ForSelectBox.SaveASOwnXLSXEmail:
                    strCode += Environment.NewLine + Properties.Resources.Macro_SaveSheet;
                    strCode += Environment.NewLine + Properties.Resources.Macro_SendEmail;
                    break;
            }
            
            codePane.CodeModule.AddFromString(strCode);
            objForm.Activate();
        }

        /// <summary>
        /// Builds a select-box form listing workbook names (nm.Name), minus lstExclude. nAction is
        /// compared against Enum_Actions_SelectNamedRange cast to int.
        /// </summary>
        public void CreateUserFormForSelectBoxFromNamedRanges(string formname, string title, string prompt, bool bIsMultipleSelection, int nAction, string strDefault, List<string> lstExclude)
        {
            VBComponent objForm = CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);
            if(objForm == null) return;
            CodePane codePane = objForm.CodeModule.CodePane;

            string addCode = "";
            int nIndent = 8;
            if(lstExclude.Count > 0)
            {
                int i = 0;
                foreach (string item in lstExclude)
                {
                    if(i == 0)
                    {
                        if(lstExclude.Count == 1)
                            addCode = StringUtils.AddCode(addCode, string.Format("If nm.Name <> \"{0}\" Then", item), nIndent);
                        else
                            addCode = StringUtils.AddCode(addCode, string.Format("If nm.Name <> \"{0}\" And _", item), nIndent);

                        nIndent += 4;
                    }
                    else if(i == lstExclude.Count - 1)
                    {
                        addCode = StringUtils.AddCode(addCode, string.Format("nm.Name <> \"{0}\" Then", item), nIndent);
                    }
                    else
                    {
                        addCode = StringUtils.AddCode(addCode, string.Format("nm.Name <> \"{0}\" And _", item), nIndent);
                    }
                    i++;
                }
            }

            addCode = StringUtils.AddCode(addCode, "lstItem.AddItem nm.Name", nIndent);
            addCode = StringUtils.AddCode(addCode, string.Format("If nm.Name = \"{0}\" Then", strDefault), nIndent);
            addCode = StringUtils.AddCode(addCode, "lstItem.Selected(i) = True", nIndent += 4);
            addCode = StringUtils.AddCode(addCode, "End If", nIndent -= 4);

            if (lstExclude.Count > 0)
            {
                addCode = StringUtils.AddCode(addCode, "i = i + 1", nIndent);
                addCode = StringUtils.AddCode(addCode, "End If", nIndent -= 4, 0);
            }
            else
            {
                addCode = StringUtils.AddCode(addCode, "i = i + 1", nIndent, 0);
            }

            // Only GoToRange produces a working statement, which jumps to the chosen name. Every
            // other value inserts a VBA comment line as the action body.
            string strActionCode = "";
            switch(nAction)
            {
                case (int)Enum_Actions_SelectNamedRange.GoToRange:
                    strActionCode = "Application.Goto Reference:=lstItem.List(i)";
                    break;
                default:
                    strActionCode = "'Insert code here";
                    break;
            }

            // Placeholder {0} takes the loop body and {1} takes the action statement.
            string strCode = string.Format(Properties.Resources.SelectBox_Code_NamedRanges, addCode, strActionCode);

            codePane.CodeModule.AddFromString(strCode);
            objForm.Activate();
        }

        /// <summary>
        /// 指定したワークシートに、新しい図形の左上座標（X, Y）とサイズ（幅、高さ）を返す
        /// </summary>
        /// <param name="defaultWidth">新規で作成する場合の幅</param>
        /// <param name="defaultHeight">新規で作成する場合の高さ</param>
        /// <returns>図形のサイズ（X, Y, 幅、高さ）</returns>
        public Rectangle GetNewShapeRect(Microsoft.Office.Interop.Excel.Worksheet ws, int defaultWidth = 120, int defaultHeight = 40)
        {
            // Existing shapes are inflated by these margins on every side, so a new shape keeps at
            // least this much distance from them.
            int margin_X = 20;
            int margin_Y = 20;

            // The visible range is read from the application's first window. All positions below
            // are in points, because they are built from cell Height and Width.
            Microsoft.Office.Interop.Excel.Range range = ws.Application.Windows[1].VisibleRange;
            int visibleFirstRow = range.Row;
            // Subtracting 2 rather than 1 leaves out the last row and column of the visible range.
            // For example, VisibleRange starting at row 5 with 30 rows gives rows 5 to 33.
            int visibleLastRow = visibleFirstRow + range.Rows.Count - 2;
            int visibleFirstColumn = range.Column;
            int visibleLastColumn = visibleFirstColumn + range.Columns.Count - 2;

            // 左端の座標、上端の座標、幅、高さ
            float nLeft = 0;
            float nTop = 0;
            float nWidth = 0;
            float nHeight = 0;


            // まず表示領域とセルをエリアを出す
            // 表示領域の上端のY座標を求める
            for (int y = 1; y < visibleFirstRow; y++)
            {
                // Row heights are read from column 1 and column widths from row 1, one COM call
                // per row or column. The cost therefore grows with how far the window is scrolled.
                float nRowHeight = Convert.ToSingle(ws.Cells[y, 1].Height);
                nTop += nRowHeight;
            }

            // 表示領域の左端のX座標を求める
            for (int x = 1; x < visibleFirstColumn; x++)
            {
                float nColumnWidth = Convert.ToSingle(ws.Cells[1, x].Width);
                nLeft += nColumnWidth;
            }

            // 表示領域の高さを求める
            for (int y = visibleFirstRow; y <= visibleLastRow; y++)
            {
                float nRowHeight = Convert.ToSingle(ws.Cells[y, 1].Height);
                nHeight += nRowHeight;
            }

            // 表示領域の幅を求める
            for (int x = visibleFirstColumn; x <= visibleLastColumn; x++)
            {
                float nColumnWidth = Convert.ToSingle(ws.Cells[1, x].Width);
                nWidth += nColumnWidth;
            }

            // 表示領域からの余白
            int shapeMargin = 10;

            // The visible area is shrunk by 10 on each side. For example, left 0, top 0, width 500
            // and height 300 give (10, 10, 480, 280). The float values are truncated by the int
            // casts.
            Rectangle recVisible = new Rectangle((int)(nLeft + shapeMargin), (int)(nTop + shapeMargin), (int)(nWidth - shapeMargin*2), (int)(nHeight - shapeMargin*2) );

            // 既存の図形を場所で比較
            List<Rectangle> lstShapeRect = new List<Rectangle>();
            for (int i = 1; i <= ws.Shapes.Count; i++)
            {
                Shape shape = ws.Shapes.Item(i);
                // The Rectangle takes a width and height as its third and fourth arguments. Shape
                // Left 100 with Width 50 therefore becomes x 80 with width 90, covering 80 to 170.
                int left = Convert.ToInt32(shape.Left) - margin_X; 
                int top = Convert.ToInt32(shape.Top) - margin_Y;
                int right = Convert.ToInt32(shape.Width) + margin_X * 2;
                int bottom = Convert.ToInt32(shape.Height) + margin_Y * 2; ;


                // Shapes that lie entirely outside the visible area are dropped, so they cannot
                // block a candidate position.
                Rectangle rectShape = new Rectangle(left, top, right, bottom);
                // 表示領域内に図形が存在しない場合は、リストに加えない
                if (recVisible.IntersectsWith(rectShape))
                    lstShapeRect.Add(rectShape);
            }

            // 図形をY座標で並び変える
            lstShapeRect.Sort((X, Y) => X.Location.Y.CompareTo(Y.Location.Y));


            // Candidate positions are tried on a 30-point grid, row by row from the top-left of
            // the visible area.
            int distanceNewShapes = 30;


            // 表示領域内で、他の図形が被らない場所で作成する
            for (int y = recVisible.Top; y < recVisible.Bottom; y += distanceNewShapes)
            {
                // Only the candidate's top-left corner is bounded by the visible area, so the
                // returned rectangle can extend past its right or bottom edge.
                for (int x = recVisible.Left; x < recVisible.Right; x += distanceNewShapes)
                {
                    // The first candidate that intersects none of the inflated shapes is returned.
                    // The earlier sort by Y does not change which candidate wins, because every
                    // shape is checked.
                    Rectangle rectNew = new Rectangle(x, y, defaultWidth, defaultHeight);
                    bool bExist = false;
                    for (int i = 0; i < lstShapeRect.Count; i++)
                    {
                        if(lstShapeRect[i].IntersectsWith(rectNew))
                        {
                            bExist = true;
                            break;
                        }
                    }
                    if(bExist == false)
                    {
                        return rectNew;
                    }
                }
            }


            // 上記の処理で場所が見つからない場合は、固定の位置に作成する
            return new Rectangle(100, 100, defaultWidth, defaultHeight);
        }

        /// <summary>
        /// アクティブシートにボタン図形を作成し、そのボタンに登録するユーザーフォームプロシージャー、実行するOnAction プロシージャーを作成する
        /// </summary>
        /// <param name="strCode">ユーザーフォームプロシージャーのコード</param>
        /// <param name="strMacroName">OnAction プロシージャーの名前（デフォルト値）</param>
        /// <param name="strButtonText">ユーザーが選んだボタンのテキスト（基本、OnActionマクロ名と同じ）</param>
        /// <param name="NeedMacroSaveSheet">SaveSheet プロシージャーを挿入するかどうか</param>
        /// <param name="NeedMacroSaveWorkbook">SaveWorkbookasPDF プロシージャーを挿入するかどうか</param>
        /// <param name="NeedMacroSendEmail">Send_Email プロシージャーを挿入するかどうか</param>
        public void CreateMacroButton(string strCode, string strMacroName, string strButtonText, bool NeedMacroSaveSheet, bool NeedMacroSaveWorkbook, bool NeedMacroSendEmail)
        {
            // The target module is the pane returned by GetCodePaneOfAutoMacro. The method quietly
            // does nothing if there is no pane or the VBProject is null.
            CodePane codePane = GetCodePaneOfAutoMacro();
            if(codePane == null) return;
            Workbook wb = ExcelApp.ActiveWorkbook;
            Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet) ExcelApp.ActiveSheet;
            VBProject vbProj = wb.VBProject;
            if(vbProj == null) return;


            VBComponent objForm = null;

            // １-1：コードペインに対応するコンポーネントを探す
            foreach (VBComponent vbProjComponent in vbProj.VBComponents)
            {
                // Modules are matched by CodeModule name, so objForm is the component that owns
                // that pane. Its Name is used for the OnAction reference below.
                if(vbProjComponent.CodeModule.Name == codePane.CodeModule.Name)
                {
                    objForm = vbProjComponent;
                    break;
                }
            }

            if (objForm == null) return;


            Microsoft.Office.Interop.Excel.Shape objShape = null;
            // 図形を指定した場合
            if(strButtonText == "")
            {
                // An empty button text means an existing shape is reused: the currently selected
                // one.
                objShape = GetShapeSelected();
                objShape.Placement = Microsoft.Office.Interop.Excel.XlPlacement.xlFreeFloating;
            }
            else
            {
                // 図形の位置・サイズ求める
                Rectangle rect = GetNewShapeRect(ws, 120, 40);

                // ボタン（図形）を挿入
                objShape = ws.Shapes.AddFormControl(Microsoft.Office.Interop.Excel.XlFormControl.xlButtonControl, rect.Left, rect.Top, rect.Width, rect.Height);
                objShape.TextFrame.Characters().Text = strButtonText;
                // xlFreeFloating keeps the button from moving or resizing with the cells beneath
                // it.
                objShape.Placement = Microsoft.Office.Interop.Excel.XlPlacement.xlFreeFloating;
            }

            if (objShape == null) return;


            // １-２：OnAction 内に実行するマクロを挿入（OnAction プロシージャー）
            {
                // 実行マクロコード
                strCode = 
"Sub " + strMacroName + "()" + Environment.NewLine +
strCode + Environment.NewLine +
"End Sub" + Environment.NewLine;

                // The workbook name is wrapped in single quotes so that names containing spaces
                // still resolve. For example, 'Book 1.xlsm'!Module1.MyMacro.
                objShape.OnAction = "'"  + wb.Name + "'!" + objForm.Name + "." + strMacroName;
                
                // The pane is taken again from the matched component, so the Sub is inserted into
                // the module that OnAction points to.
                codePane = objForm.CodeModule.CodePane;
                InsertLine(codePane, strCode);
            }

            // Helper procedures go into that same module, after the new Sub.
            InsertNeededMacros(codePane, NeedMacroSaveSheet, NeedMacroSaveWorkbook, NeedMacroSendEmail);
        }

        /// <summary>
        /// Appends SaveSheet, SaveWorkbookasPDF and Send_Email to the pane's module where asked for and absent.
        /// </summary>
        public void InsertNeededMacros(CodePane codePane, bool NeedMacroSaveSheet, bool NeedMacroSaveWorkbook, bool NeedMacroSendEmail)
        {
            // 追加済みのプロシージャーリスト
            List<string> lstAddProcedure = GetListOfProcedure(codePane);

            // ２：SaveSheet プロシージャーを最後に挿入
            if(NeedMacroSaveSheet && !lstAddProcedure.Contains("SaveSheet"))
                codePane.CodeModule.InsertLines(codePane.CodeModule.CountOfLines + 1, Properties.Resources.Macro_SaveSheet);

            // ３：SaveWorkbookasPDF プロシージャーを最後に挿入
            if (NeedMacroSaveWorkbook && !lstAddProcedure.Contains("SaveWorkbookasPDF"))
                codePane.CodeModule.InsertLines(codePane.CodeModule.CountOfLines + 1, Properties.Resources.Macro_SaveWorkbook);

            // 4：Send_Email プロシージャーを最後に挿入
            if (NeedMacroSendEmail &&  !lstAddProcedure.Contains("Send_Email"))
                codePane.CodeModule.InsertLines(codePane.CodeModule.CountOfLines + 1, Properties.Resources.Macro_SendEmail);
        }

        /// <summary>
        /// dlgLoop is created on first use and then reused, so its state carries over between
        /// calls.
        /// </summary>
        public void ShowLoopBuilder(Point location)
        {
            if (dlgLoop == null)
            {
                dlgLoop = new FrmLoops();
            }
            dlgLoop.ShowOnly(this, location);
        }

        /// <summary>
        /// Unlike dlgLoop, dlgMsgboxBuilder is not created here, so it must already be non-null
        /// when this is called.
        /// </summary>
        public void ShowDialogBox()
        {
            dlgMsgboxBuilder.ShowOnly();
        }

        /// <summary>
        /// All copy/paste settings are pushed into the dialog through Init before it is shown.
        /// </summary>
        public void ShowCopyPasteBuilder(string CopyOrCut, string CopyLocation_Workbook, string CopyLocation_Worksheet, string CopyLocation_Range, string PasteLocation_Workbook, string PasteLocation_Worksheet, string PasteLocation_Range, string PasteMode, bool IsPasteSpecial, string PasteSpecial, string PasteOperation, bool IsSkipBlanks, bool IsTranspose)
        {
            dlgCopyPaste.Init(this, CopyOrCut, CopyLocation_Workbook, CopyLocation_Worksheet, CopyLocation_Range, PasteLocation_Workbook, PasteLocation_Worksheet, PasteLocation_Range, PasteMode, IsPasteSpecial, PasteSpecial, PasteOperation, IsSkipBlanks, IsTranspose);

            // The saved position is applied before Show, so the form opens where it was last
            // placed.
            RestoreFormLocation(dlgCopyPaste);

            dlgCopyPaste.Show();
        }

        /// <summary>
        /// dlgCustomProc is a single instance shared by all the ShowCustomProc methods. Each call
        /// overwrites only the properties it sets, and the rest keep values from earlier calls.
        /// </summary>
        public void ShowCustomProcForLoop(AddinModule cnt, string strCode, Enum_Loops loopType, string strDefaultButtonName, string strDefaultMacroName, int nActionIndex, int nCriteriaIndex, bool NeedMacroSaveSheet, bool NeedMacroSaveWorkbook, bool NeedMacroSendEmail)
        {
            if (dlgCustomProc == null)
            {
                dlgCustomProc = new FrmCustomProc();
            }
            // FormType tells the shared dialog which builder's settings are in effect for this
            // call.
            dlgCustomProc.FormType = Enum_Form_Type.FrmLoops;
            dlgCustomProc.Code = strCode;
            dlgCustomProc.LoopType = loopType;
            dlgCustomProc.DefaultButtonName = strDefaultButtonName;
            dlgCustomProc.DefaultMacroName = strDefaultMacroName;
            dlgCustomProc.ActionIndex = nActionIndex;
            dlgCustomProc.CriteriaIndex = nCriteriaIndex;
            dlgCustomProc.ShowModeless(cnt);
            // These three flags are assigned after ShowModeless has been called.
            dlgCustomProc.NeedMacroSaveSheet = NeedMacroSaveSheet;
            dlgCustomProc.NeedMacroSaveWorkbook = NeedMacroSaveWorkbook;
            dlgCustomProc.NeedMacroSendEmail = NeedMacroSendEmail;
        }

        /// <summary>
        /// Sets the copy/paste fields on the shared dialog so that it holds the full copy/paste
        /// configuration, then shows it modeless. LoopType and the index properties are left as
        /// they were.
        /// </summary>
        public void ShowCustomProcForCopyPaste(AddinModule cnt, string strCode, string strDefaultButtonName, string strDefaultMacroName, string CopyOrCut, string CopyLocation_Workbook, string CopyLocation_Worksheet, string CopyLocation_Range, string PasteLocation_Workbook, string PasteLocation_Worksheet, string PasteLocation_Range, string PasteMode, bool IsPasteSpecial, string PasteSpecial, string PasteOperation, bool IsSkipBlanks, bool IsTranspose)
        {
            if (dlgCustomProc == null)
            {
                dlgCustomProc = new FrmCustomProc();
            }
            dlgCustomProc.FormType = Enum_Form_Type.FrmCopyPasteBuilder;
            dlgCustomProc.Code = strCode;
            dlgCustomProc.DefaultButtonName = strDefaultButtonName;
            dlgCustomProc.DefaultMacroName = strDefaultMacroName;
            dlgCustomProc.CopyOrCut = CopyOrCut;
            dlgCustomProc.CopyLocation_Workbook = CopyLocation_Workbook;
            dlgCustomProc.CopyLocation_Worksheet = CopyLocation_Worksheet;
            dlgCustomProc.CopyLocation_Range = CopyLocation_Range;
            dlgCustomProc.PasteLocation_Workbook = PasteLocation_Workbook;
            dlgCustomProc.PasteLocation_Worksheet = PasteLocation_Worksheet;
            dlgCustomProc.PasteLocation_Range = PasteLocation_Range;
            dlgCustomProc.PasteMode = PasteMode;
            dlgCustomProc.IsPasteSpecial = IsPasteSpecial;
            dlgCustomProc.PasteSpecial = PasteSpecial;
            dlgCustomProc.PasteOperation = PasteOperation;
            dlgCustomProc.IsSkipBlanks = IsSkipBlanks;
            dlgCustomProc.IsTranspose = IsTranspose;
            dlgCustomProc.ShowModeless(cnt);
        }

        /// <summary>
        /// Opens the shared dialog for the file-dialog builder, with a fixed default button caption
        /// and macro name.
        /// </summary>
        public void ShowCustomProcForFileDialogBoxBuilder(AddinModule cnt, string strCode)
        { 
            if ( dlgCustomProc == null ) 
            {
                dlgCustomProc = new FrmCustomProc();
            }
            dlgCustomProc.FormType = Enum_Form_Type.FrmFileDialogBoxBuilder;
            dlgCustomProc.Code = strCode;
            // The macro name has no space, unlike the caption, because it is used as a VBA
            // procedure name.
            dlgCustomProc.DefaultButtonName = "Show FileDialog";
            dlgCustomProc.DefaultMacroName = "ShowFileDialog";
            dlgCustomProc.ShowModeless(cnt);
        }

        /// <summary>
        /// 選択ボックスビルダー用の挿入場所の図形オブジェクトの追加、カスタムプロシージャーフォームを表示
        /// </summary>
        public void ShowCustomProcForSelectBoxBuilder(AddinModule cnt, string strInputType)
        {
            if (dlgCustomProc == null)
            {
                dlgCustomProc = new FrmCustomProc();
            }
            // The code is cleared, and the defaults are built from strInputType. For example,
            // "Range" gives "Show SelectBox - Range" and "ShowSelectBox_Range".
            dlgCustomProc.FormType = Enum_Form_Type.FrmSelectBoxBuilder;
            dlgCustomProc.Code = "";
            dlgCustomProc.DefaultButtonName = string.Format("Show SelectBox - {0}", strInputType);
            dlgCustomProc.DefaultMacroName = string.Format("ShowSelectBox_{0}", strInputType);
            dlgCustomProc.ShowModeless(cnt);
        }

        /// <summary>
        /// This parameterless overload only forwards to dlgMsgboxBuilder. It is separate from the
        /// four-argument overload used by the builders above.
        /// </summary>
        public string CreateUserFormForSelectBox()
        {
            return this.dlgMsgboxBuilder.CreateUserFormForSelectBox();
        }
    }
}
