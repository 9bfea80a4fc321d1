/*
 * Turns each configured LoopAction into lines of VBA text that are appended to the form's shared
 * strCode buffer through StringUtils.AddCode, with ns as the indent. There is one method per kind
 * of loop target: rows, sheets, workbooks, shapes, charts, pivot tables, tables, numbers, array
 * items and named ranges. Each method returns without output when the action is disabled.
 * Otherwise it casts ActIndex to that target's enum and emits a fixed snippet for the matching
 * case. The snippets refer to loop variables such as iRow, ws, wb, shp, cht, pvt, tbl, nm and x by
 * name, so they only make sense inside generated code that defines those names.
 */
#region Using Directives

using System;
using System.Drawing;
using System.IO;
using System.Reflection.Emit;
using System.Windows.Forms;
using Microsoft.Office.Core;
using nortaLix.UserCtrl;
using nortaLix.Utils;

#endregion

namespace nortaLix.Forms {
	public partial class FrmLoops : Form, IMessageFilter {

		/// <summary>
		/// Emits a row action against an arbitrary range expression rng, used when no row loop
		/// exists. The rng text is spliced verbatim in front of each member access, so a value like
		/// Range("A2:A10") produces Range("A2:A10").Delete.
		/// </summary>
		private void AddCodeForRowActionNoLoop(LoopAction action, string rng, int ns) {
			if (!action.Enabled)  return;
			
			// Unlike the looping variant, this first calls AddCode with no text at the same indent
			// before the action's own lines.
			strCode = StringUtils.AddCode(strCode, "", ns);
			// ActIndex is cast without a range check; a value matching no case falls out of the
			// switch and adds nothing after that first line.
			switch ((Enum_Actions_Row)action.ActIndex) {
				case Enum_Actions_Row.Delete 	: strCode = StringUtils.AddCode(strCode, $"{rng}.Delete", ns)						; break;
				case Enum_Actions_Row.Insert 	: strCode = StringUtils.AddCode(strCode, $"{rng}.Insert", ns)						; break;
				case Enum_Actions_Row.Hide 		: strCode = StringUtils.AddCode(strCode, $"{rng}.Hidden = True", ns)				; break;
				case Enum_Actions_Row.Unhide 	: strCode = StringUtils.AddCode(strCode, $"{rng}.Hidden = False", ns)				; break;
				case Enum_Actions_Row.Clear 	: strCode = StringUtils.AddCode(strCode, $"{rng}.Clear", ns)						; break;
				// ActColor is concatenated unquoted, so it must already be a valid VBA colour
				// expression. Pattern, colour index and tint are reset in the same With block so
				// the fill is a plain solid colour.
				case Enum_Actions_Row.Highlight :
					strCode = StringUtils.AddCode(strCode, $"With {rng}.Interior"							, ns)					; 
					strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid"							, ns)					; 
					strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic"			, ns)					; 
					strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor				, ns)					; 
					strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0"							, ns)					; 
					strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0"					, ns)					; 
					strCode = StringUtils.AddCode(strCode, "End With"										, ns)					; 
				break;
				case Enum_Actions_Row.AutoFit 	: strCode = StringUtils.AddCode(strCode, $"{rng}.AutoFit", ns) 					; break;
				// ActValue is inserted unquoted as the new row height, so it must be numeric text
				// such as 20, giving {rng}.RowHeight = 20.
				case Enum_Actions_Row.Resize 	: strCode = StringUtils.AddCode(strCode, $"{rng}.RowHeight = " + action.ActValue, ns) ; break;
				case Enum_Actions_Row.CopyPaste : case Enum_Actions_Row.CutPaste :
					// ActSheet and ActValue are both quoted, so the paste target is always a named
					// sheet plus an address string, for example Worksheets("Data").Range("B2").
					strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + StringUtils.PutQuote(action.ActSheet) + ").Range(" + StringUtils.PutQuote(action.ActValue) + ")", ns);
					// Copy and Cut share every other emitted line; only this method name differs.
					if (action.ActIndex == (int)Enum_Actions_Row.CopyPaste) {
						strCode = StringUtils.AddCode(strCode, $"{rng}.Copy", ns);
					} else {
						strCode = StringUtils.AddCode(strCode, $"{rng}.Cut", ns);
					}
					// With a single range there is only one paste, so no row offset is needed and
					// the paste lands exactly at rngStart. ActPasteType follows PasteSpecial
					// verbatim as its argument.
					strCode = StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns);
					break;
				// The macro text is emitted as one raw line, with no quoting or Call prefix added.
				case Enum_Actions_Row.RunMacro 	: strCode = StringUtils.AddCode(strCode, action.Macro	, ns) ; break;
				case Enum_Actions_Row.DoNothing :; break;
			}
		}

		/// <summary>
		/// Loop counterpart of AddCodeForRowActionNoLoop. It targets the loop's current row through
		/// the name iRow and adds no separator line before the action.
		/// </summary>
		private void AddCodeForRowAction(LoopAction action, int ns) {
			if (!action.Enabled)  return;
			
			switch ((Enum_Actions_Row)action.ActIndex) {
				case Enum_Actions_Row.Delete 	: strCode = StringUtils.AddCode(strCode, "iRow.Delete", ns) 													; break;
				case Enum_Actions_Row.Insert 	: strCode = StringUtils.AddCode(strCode, "iRow.Insert", ns) 													; break;
				case Enum_Actions_Row.Hide 		: strCode = StringUtils.AddCode(strCode, "iRow.Hidden = True", ns) 												; break;
				case Enum_Actions_Row.Unhide 	: strCode = StringUtils.AddCode(strCode, "iRow.Hidden = False", ns) 											; break;
				case Enum_Actions_Row.Clear 	: strCode = StringUtils.AddCode(strCode, "iRow.Clear", ns) 														; break;
				case Enum_Actions_Row.Highlight :
					strCode = StringUtils.AddCode(strCode, "With iRow.Interior", ns)								;
					strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns)							;
					strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns)				;
					strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns)					;
					strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns)								;
					strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns)						;
					strCode = StringUtils.AddCode(strCode, "End With", ns)											;
				break;
				case Enum_Actions_Row.AutoFit 	: strCode = StringUtils.AddCode(strCode, "iRow.AutoFit", ns) 							; break;
				// As in the range variant, the height is spliced in unquoted.
				case Enum_Actions_Row.Resize 	: strCode = StringUtils.AddCode(strCode, "iRow.RowHeight = " + action.ActValue, ns) 		; break;
				case Enum_Actions_Row.CopyPaste : case Enum_Actions_Row.CutPaste :
					strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + StringUtils.PutQuote(action.ActSheet) + ").Range(" + StringUtils.PutQuote(action.ActValue) + ")", ns);
					if (action.ActIndex == (int)Enum_Actions_Row.CopyPaste) {
						strCode = StringUtils.AddCode(strCode, "iRow.Copy", ns);
					} else {
						strCode = StringUtils.AddCode(strCode, "iRow.Cut", ns);
					}
					// Each pasted row goes nRowOffset rows below rngStart, and nRowOffset is then
					// incremented, so pasted rows stack downward in loop order instead of
					// overwriting each other. It is not i, which counts a backward row loop. The
					// generated loop must declare nRowOffset and rngStart.
					strCode = StringUtils.AddCode(strCode, "rngStart.Offset(nRowOffset, 0).PasteSpecial " + action.ActPasteType, ns);
					strCode = StringUtils.AddCode(strCode, "nRowOffset = nRowOffset + 1", ns);
					break;
				// Any VBA statement the user typed is written unchanged at the current indent.
				case Enum_Actions_Row.RunMacro 	: strCode = StringUtils.AddCode(strCode, action.Macro, ns) 												; break;
				case Enum_Actions_Row.DoNothing :; break;
			}
		}

		/// <summary>
		/// Emits actions on the sheet held in the loop variable ws.
		/// </summary>
		private void AddCodeForSheetAction(LoopAction action, int ns) {
			if (!action.Enabled)  return;

			switch ((Enum_Actions_Sheet)action.ActIndex) {
				// DisplayAlerts is turned off around ws.Delete because Excel otherwise shows a
				// confirmation dialog that halts the macro. It is turned back on right after.
				case Enum_Actions_Sheet.Delete		: 
					strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = False", ns) ;
					strCode = StringUtils.AddCode(strCode, "ws.Delete", ns)							;
					strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = True", ns)	;
				break;
				case Enum_Actions_Sheet.Move 	: case Enum_Actions_Sheet.Copy 	: 
					// ActBeforeOrAfter becomes the named argument, so it must read Before or After
					// for the emitted call to be valid VBA.
					string strBeforeOrAfter = action.ActBeforeOrAfter;
					bool bByWhat			= action.ActByWhat;
					string strByWhichSheet	= action.ActByWhichsheet;
					string strMethod		= action.ActIndex == (int)Enum_Actions_Sheet.Copy ? "Copy" : "Move";

					// ActByWhat chooses how the anchor sheet is named. If true, the text is a
					// sheet name and gets quoted. If false, it is an index: numeric text passes
					// through unchanged, "last sheet" (any case, surrounding spaces ignored)
					// becomes Sheets.Count, and anything else becomes 0.
					if (bByWhat) {
						strByWhichSheet = StringUtils.PutQuote(strByWhichSheet);
					} else if (!StringUtils.IsNumeric(strByWhichSheet)) {
						if (strByWhichSheet.ToLower().Trim() == "last sheet") {
							strByWhichSheet = "Sheets.Count";
						} else {
							strByWhichSheet = "0";
						}
					}
					// Worked example: a Copy action with After, ActByWhat false and "Last Sheet"
					// yields ws.Copy After:=Sheets(Sheets.Count). A Move action with Before and
					// the name Summary yields ws.Move Before:=Sheets("Summary").
					strCode = StringUtils.AddCode(strCode, "ws." + strMethod + " " + strBeforeOrAfter + ":=Sheets(" + strByWhichSheet + ")", ns);
					break; 
				case Enum_Actions_Sheet.Hide 		: strCode = StringUtils.AddCode(strCode, "ws.Visible = False"						, ns)			; break;
				case Enum_Actions_Sheet.Unhide 		: strCode = StringUtils.AddCode(strCode, "ws.Visible = True"						, ns)			; break;
				// xlVeryHidden hides the sheet so that it cannot be unhidden from Excel's own
				// Unhide dialog. Only code can show it again.
				case Enum_Actions_Sheet.VeryHidden	: strCode = StringUtils.AddCode(strCode, "ws.Visible = xlVeryHidden"				, ns)			; break;
				case Enum_Actions_Sheet.Rename 		: strCode = StringUtils.AddCode(strCode, "ws.Name = " + StringUtils.PutQuote(action.ActValue)	, ns)			; break;
				// ActValue is quoted and passed as the password argument; Unprotect below passes
				// it the same way.
				case Enum_Actions_Sheet.Protect		: strCode = StringUtils.AddCode(strCode, "ws.Protect " + StringUtils.PutQuote(action.ActValue)	, ns)			; break;
				case Enum_Actions_Sheet.Unprotect 	: strCode = StringUtils.AddCode(strCode, "ws.Unprotect " + StringUtils.PutQuote(action.ActValue), ns)			; break;
				// SaveSheet is called by name with the folder of the active workbook and an
				// extension. That routine must exist in the generated module.
				case Enum_Actions_Sheet.SaveAsPDF 	: strCode = StringUtils.AddCode(strCode, "Call SaveSheet(ws, ActiveWorkbook.Path, \".pdf\")", ns)				; break;
				case Enum_Actions_Sheet.SaveAsPDFandEmail: 
					// Emits one VBA statement over three lines joined by the _ continuation. The
					// recipient, subject and body literals are fixed, and the last argument is
					// whatever SaveSheet returns for the PDF it writes.
					strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns)	; 
					strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns)																	; 
					strCode = StringUtils.AddCode(strCode, "    SaveSheet(ws, ActiveWorkbook.Path,  \".pdf\"))", ns)											; 
			break;
				case Enum_Actions_Sheet.SaveAsOwnXLSX		: strCode = StringUtils.AddCode(strCode, "Call SaveSheet(ws, ActiveWorkbook.Path, \".xlsx\")", ns)			; break;
				case Enum_Actions_Sheet.SaveASOwnXLSXEmail	: 
					strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns)	; 
					strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns)																	; 
					strCode = StringUtils.AddCode(strCode, "    SaveSheet(ws, ActiveWorkbook.Path,  \".xlsx\"))", ns)                                           ; 
					break;
				// The block works on ActiveWindow and does not activate ws first, so it applies to
				// whichever window is active. Any existing freeze is cleared first so the new
				// split takes effect. ActColOffset and ActRowOffset become SplitColumn and
				// SplitRow, so 1 and 2 freeze one column and two rows.
				case Enum_Actions_Sheet.FreezePanes		: 
					strCode = StringUtils.AddCode(strCode, "With ActiveWindow", ns)															; 
					strCode = StringUtils.AddCode(strCode, "    If .FreezePanes Then .FreezePanes = False", ns)										; 
					strCode = StringUtils.AddCode(strCode, "    .SplitColumn = " + action.ActColOffset.ToString(), ns)								; 
					strCode = StringUtils.AddCode(strCode, "    .SplitRow = " + action.ActRowOffset.ToString(), ns)									; 
					strCode = StringUtils.AddCode(strCode, "    .FreezePanes = True", ns)															; 
					strCode = StringUtils.AddCode(strCode, "End With", ns)																	;
				break;
				case Enum_Actions_Sheet.UnFreezePanes	: 
					// ws is activated first because FreezePanes is a window property, and only
					// then does ActiveWindow show this sheet.
					strCode = StringUtils.AddCode(strCode, "ws.Activate", ns)																; 
					strCode = StringUtils.AddCode(strCode, "ActiveWindow.FreezePanes = False", ns)											; 
				break;
				case Enum_Actions_Sheet.Activate		: strCode = StringUtils.AddCode(strCode, "ws.Activate", ns)														; break;
				case Enum_Actions_Sheet.RunMacro 		: strCode = StringUtils.AddCode(strCode, action.Macro, ns)														; break;
				case Enum_Actions_Sheet.DoNothing		:; break;
			}

		}

		/// <summary>
		/// Emits actions on the workbook held in the loop variable wb.
		/// </summary>
		private void AddCodeForWorkbookAction(LoopAction action, int ns) {
			if (!action.Enabled)  return;
			
			switch ((Enum_Actions_Workbook)action.ActIndex) {
				case Enum_Actions_Workbook.Save   					: strCode = StringUtils.AddCode(strCode, "wb.Save", ns)															; break;
				case Enum_Actions_Workbook.SaveAsPDF 				: strCode = StringUtils.AddCode(strCode, "Call SaveWorkbookasPDF(wb, wb.Path)", ns)								; break;
				case Enum_Actions_Workbook.SaveAsPDFandEmail		: 
					strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns)	; 
					strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns)																	; 
					strCode = StringUtils.AddCode(strCode, "    SaveWorkbookasPDF(wb, wb.Path))", ns)															; 
				break;
				// wb.Save runs before the e-mail call so the attached file holds the current
				// state. The C# escapes produce the VBA text wb.Path & "\" & wb.Name, which is the
				// saved file's full path.
				case Enum_Actions_Workbook.SaveAndEmail				: 
					strCode = StringUtils.AddCode(strCode, "wb.Save", ns)																			; 
					strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns)	; 
					strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns)																	; 
					strCode = StringUtils.AddCode(strCode, "    wb.Path & \"\\\" & wb.Name)", ns)																; 
				break;
				// Each sheet of wb is copied after the last sheet of ThisWorkbook, the workbook
				// that contains the macro. Because the count is re-read on every pass, the copies
				// keep their original order. The loop body is indented four more spaces than ns.
				case Enum_Actions_Workbook.MergeSheetsToThisWorkbook: 
					// Dim sht is emitted on every call. Two merge actions in one generated
					// procedure would therefore declare sht twice.
					strCode = StringUtils.AddCode(strCode, "Dim sht As Worksheet", ns)															; 
					strCode = StringUtils.AddCode(strCode, "For Each sht In wb.Worksheets", ns)													; 
					strCode = StringUtils.AddCode(strCode, "sht.Copy After:= ThisWorkbook.Worksheets(ThisWorkbook.Worksheets.Count)", ns+4)		; 
					strCode = StringUtils.AddCode(strCode, "Next sht", ns)																		;
				break;
				// Same pattern as above, except the target is ActiveWorkbook, meaning whichever
				// workbook is active while the macro runs.
				case Enum_Actions_Workbook.MergeSheetsToActiveWorkbook: 
					strCode = StringUtils.AddCode(strCode, "Dim sht As Worksheet", ns)															; 
					strCode = StringUtils.AddCode(strCode, "For Each sht In wb.Worksheets", ns)													; 
					strCode = StringUtils.AddCode(strCode, "sht.Copy After:= ActiveWorkbook.Worksheets(ActiveWorkbook.Worksheets.Count)", ns+4)	; 
					strCode = StringUtils.AddCode(strCode, "Next sht", ns)																		;
				break;
				case Enum_Actions_Workbook.CloseWithSaving			: strCode = StringUtils.AddCode(strCode, "wb.Close SaveChanges:=True", ns)										; break;
				case Enum_Actions_Workbook.CloseWithoutSaving 		: strCode = StringUtils.AddCode(strCode, "wb.Close SaveChanges:=False", ns)										; break;
				case Enum_Actions_Workbook.RunMacro 				: strCode = StringUtils.AddCode(strCode, action.Macro, ns)														; break;
				case Enum_Actions_Workbook.DoNothing				:; break;
			}
		}

		/// <summary>
		/// Emits actions on the shape held in the loop variable shp. Visibility uses the Office
		/// msoTrue and msoFalse constants, not VBA's Boolean values.
		/// </summary>
		private void AddCodeForShapeAction(LoopAction action, int ns) {
			if (!action.Enabled) return;
			
			switch ((Enum_Actions_Shape)action.ActIndex) {
				case Enum_Actions_Shape.Delete 		: strCode = StringUtils.AddCode(strCode, "shp.Delete"						, ns)				; break;
				case Enum_Actions_Shape.Rename 		: strCode = StringUtils.AddCode(strCode, "shp.Name = " + StringUtils.PutQuote(action.ActValue), ns); break;
				case Enum_Actions_Shape.Show 		: strCode = StringUtils.AddCode(strCode, "shp.Visible = msoTrue"			, ns)				; break;
				case Enum_Actions_Shape.Hide 		: strCode = StringUtils.AddCode(strCode, "shp.Visible = msoFalse"			, ns)				; break;
				case Enum_Actions_Shape.Select		: strCode = StringUtils.AddCode(strCode, "shp.Select"						, ns)				; break;
				case Enum_Actions_Shape.CopyAndPaste: 
					strCode = StringUtils.AddCode(strCode, "shp.Copy"												, ns)							; 
					// shp.Parent is the sheet holding the shape, so the copy is pasted back onto
					// that same sheet.
					strCode = StringUtils.AddCode(strCode, "shp.Parent.Paste"										, ns)							; 
					break;
				case Enum_Actions_Shape.Scale		: 
					// The same factor scales height and width, which keeps the aspect ratio.
					// msoTrue makes it relative to the original size, so ActValue 1.5 gives
					// shp.ScaleHeight 1.5, msoTrue and the matching width line.
					strCode = StringUtils.AddCode(strCode, "shp.ScaleHeight " + action.ActValue + ", msoTrue"		, ns)							; 
					strCode = StringUtils.AddCode(strCode, "shp.ScaleWidth " + action.ActValue + ", msoTrue"		, ns)							; 
					break;
				case Enum_Actions_Shape.RunMacro 	: strCode = StringUtils.AddCode(strCode, action.Macro			, ns)				; break;
				case Enum_Actions_Shape.DoNothing	:; break;
			}
		}

		/// <summary>
		/// Chart actions are decoded with the shared Enum_Actions_Object enum, which table actions
		/// also use. The generated code acts on a variable named cht.
		/// </summary>
		private void AddCodeForChartAction(LoopAction action, int ns) {
			if (!action.Enabled) return;

			switch ((Enum_Actions_Object)action.ActIndex) {
				case Enum_Actions_Object.Delete 	: strCode = StringUtils.AddCode(strCode, "cht.Delete"						, ns)				; break;
				case Enum_Actions_Object.Rename 	: strCode = StringUtils.AddCode(strCode, "cht.Name = " + StringUtils.PutQuote(action.ActValue), ns); break;
				case Enum_Actions_Object.Show 		: strCode = StringUtils.AddCode(strCode, "cht.Visible = True"				, ns)				; break;
				case Enum_Actions_Object.Hide 		: strCode = StringUtils.AddCode(strCode, "cht.Visible = False"				, ns)				; break;
				case Enum_Actions_Object.Select 	: strCode = StringUtils.AddCode(strCode, "cht.Select"						, ns)				; break;
				case Enum_Actions_Object.RunMacro 	: strCode = StringUtils.AddCode(strCode, action.Macro						, ns)				; break;
				case Enum_Actions_Object.DoNothing	:; break;
			}
		}

		/// <summary>
		/// Emits actions on the pivot table held in pvt. The Delete case emits ClearTable, which
		/// empties the pivot rather than removing an object.
		/// </summary>
		private void AddCodeForPivotTableAction(LoopAction action, int ns) {
			if (!action.Enabled) return;

			switch ((Enum_Actions_PivotTable)action.ActIndex) {
				case Enum_Actions_PivotTable.Delete 	: strCode = StringUtils.AddCode(strCode, "pvt.ClearTable"						, ns)				; break;
				case Enum_Actions_PivotTable.Rename 	: strCode = StringUtils.AddCode(strCode, "pvt.Name = " + StringUtils.PutQuote(action.ActValue)	, ns)				; break;
				case Enum_Actions_PivotTable.Show 		: strCode = StringUtils.AddCode(strCode, "pvt.Hidden = False"					, ns)				; break;
				case Enum_Actions_PivotTable.Hide 		: strCode = StringUtils.AddCode(strCode, "pvt.Hidden = True"					, ns)				; break;
				// TableRange1 is the pivot's body range, and selecting it is how the pivot table
				// gets selected.
				case Enum_Actions_PivotTable.Select 	: strCode = StringUtils.AddCode(strCode, "pvt.TableRange1.Select"				, ns)				; break;
				case Enum_Actions_PivotTable.Refresh 	: strCode = StringUtils.AddCode(strCode, "pvt.RefreshTable"						, ns)				; break;
				case Enum_Actions_PivotTable.RunMacro 	: strCode = StringUtils.AddCode(strCode, action.Macro							, ns)				; break;
				case Enum_Actions_PivotTable.DoNothing	:; break;
			}
		}

		/// <summary>
		/// Uses the same enum as charts, but for tables Show and Hide switch the totals row on and
		/// off instead of visibility.
		/// </summary>
		private void AddCodeForTableAction(LoopAction action, int ns) {
			if (!action.Enabled)  return;
			
			switch ((Enum_Actions_Object)action.ActIndex) {
				case Enum_Actions_Object.Delete 	: strCode = StringUtils.AddCode(strCode, "tbl.Delete"						, ns)				; break;
				case Enum_Actions_Object.Rename 	: strCode = StringUtils.AddCode(strCode, "tbl.Name = " + StringUtils.PutQuote(action.ActValue), ns); break;
				case Enum_Actions_Object.Show 		: strCode = StringUtils.AddCode(strCode, "tbl.ShowTotals = True"			, ns)				; break;
				case Enum_Actions_Object.Hide 		: strCode = StringUtils.AddCode(strCode, "tbl.ShowTotals = False"			, ns)				; break;
				case Enum_Actions_Object.Select 	: strCode = StringUtils.AddCode(strCode, "tbl.Range.Select"					, ns)				; break;
				case Enum_Actions_Object.RunMacro 	: strCode = StringUtils.AddCode(strCode, action.Macro						, ns)				; break;
				case Enum_Actions_Object.DoNothing	:; break;
			}
		}

		/// <summary>
		/// Count increments a counter variable whose name comes from the action's number, so No 2
		/// emits m2 = m2 + 1. The generated code must declare a separate m variable for each such
		/// action.
		/// </summary>
		private void AddCodeForNumberAction(LoopAction action, int ns) {
			if (!action.Enabled)  return;
			
			switch ((Enum_Actions_Number)action.ActIndex) {
				case Enum_Actions_Number.Count 		: strCode = StringUtils.AddCode(strCode, "m" + action.No + " = m" + action.No + " + 1"	, ns)		; break;
				case Enum_Actions_Number.RunMacro 	: strCode = StringUtils.AddCode(strCode, action.Macro									, ns)		; break;
				case Enum_Actions_Number.DoNothing	:; break;
			}
		}

		private void AddCodeForArrayItemAction(LoopAction action, int ns) {
			if (!action.Enabled)  return;
			
            // Numeric text is written bare and anything else goes through PutQuote. For example,
            // 42 gives MyArray(x) = 42, while abc is emitted through PutQuote as a string literal.
            // The value is computed before the switch, even for the RunMacro and DoNothing cases.
            var strValue = IsNumeric(action.ActValue) ? action.ActValue : StringUtils.PutQuote(action.ActValue);
			switch ((Enum_Actions_ArrayItem)action.ActIndex) {
				// The element written is MyArray(x), so the enclosing generated loop must use x as
				// its index over MyArray.
				case Enum_Actions_ArrayItem.SetValue 	: strCode = StringUtils.AddCode(strCode, "MyArray(x) = " + strValue, ns)	; break;
				case Enum_Actions_ArrayItem.RunMacro 	: strCode = StringUtils.AddCode(strCode, action.Macro, ns)					; break;
				case Enum_Actions_ArrayItem.DoNothing	:; break;
			}
		}

		/// <summary>
		/// Emits actions on the defined name held in the loop variable nm.
		/// </summary>
		private void AddCodeForNamedRangesAction(LoopAction action, int ns) {
			if (!action.Enabled)  return;

			switch ((Enum_Actions_NamedRanges)action.ActIndex) {
				case Enum_Actions_NamedRanges.Delete 		: strCode = StringUtils.AddCode(strCode, "nm.Delete"											, ns)	; break;
				case Enum_Actions_NamedRanges.DeleteError	: 
					// A name whose reference text contains #REF! points at deleted cells. Only
					// those names are removed, and the Delete line is indented four more spaces
					// inside the If block.
					strCode = StringUtils.AddCode(strCode, "If InStr(nm.Value, " + StringUtils.PutQuote("#REF!") + ") > 0 Then"	, ns)	; 
					strCode = StringUtils.AddCode(strCode, "nm.Delete"															, ns + 4); 
					strCode = StringUtils.AddCode(strCode, "End If"																, ns)	; 
					break;
				// Unlike array items, the value here is always quoted, so numeric input is written
				// to the named cell as text.
				case Enum_Actions_NamedRanges.SetCellValue 	: strCode = StringUtils.AddCode(strCode, "nm.RefersToRange.Value = " + StringUtils.PutQuote(action.ActValue)	 
																																			, ns)	; break;
				case Enum_Actions_NamedRanges.RunMacro 		: strCode = StringUtils.AddCode(strCode, action.Macro											, ns)	; break;
				case Enum_Actions_NamedRanges.DoNothing		:; break;
			}
		}
	}
}
