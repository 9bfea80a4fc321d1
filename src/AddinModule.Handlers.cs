/*
 * Handles ribbon clicks and Excel application events for the add-in. The main feature is a
 * crosshair overlay. Five forms frame the active cell and show its position. The selection-change,
 * sheet-activate, workbook-activate and window-resize events all route to ShowCross, which reads
 * CrossSetting and the crosshair ribbon toggle. The file also runs a shortcut coach that reacts to
 * watched built-in commands, builds an email-sender worksheet with an injected VBA module, and
 * handles help, about and licence activation. It also writes a grid into the selected cells, saves
 * and restores form bounds through RegEdit, and closes the module's open form fields.
 * InitializeComponent builds the ribbon tab, groups, image list, event source and task pane, and
 * wires the Activate button and the four Excel event handlers.
 */
using AddinExpress.MSO;
using LogicNP.CryptoLicensing;
using Microsoft.Office.Interop.Excel;
using Microsoft.Vbe.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using nortaLix.Forms;
using nortaLix.Properties;
using nortaLix.Utils;
using XlFileFormat = Microsoft.Office.Interop.Excel.XlFileFormat;

namespace nortaLix
{
    public partial class AddinModule : ADXAddinModule
    {
        public static string MainAppName = "Excel";

        #region Shortcut Coach Events

        /// <summary>
        /// Shows the crosshair settings dialog modally. On OK the overlay is closed and rebuilt so
        /// the new settings apply. The dialog is disposed explicitly because a form shown with
        /// ShowDialog is not disposed when it closes.
        /// </summary>
        private void CrossSetting_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            dlgCrossSetting = new FrmCrossSettings();
            var win = Control.FromHandle((IntPtr)ExcelApp.Application.Hwnd);
            if (dlgCrossSetting.ShowDialog(win) == DialogResult.OK)
            {
                CloseCrossCursor();
                ShowCross();
            }
            dlgCrossSetting.Dispose();
        }

        /// <summary>
        /// Rounds the point value to the nearest whole point before Excel converts it to a screen
        /// pixel. Math.Round rounds halves to even, so 12.5 becomes 12 and 13.5 becomes 14. A null
        /// pane yields 0.
        /// </summary>
        private int PointsToScreenPixelsX(Microsoft.Office.Interop.Excel.Pane pane, object value)
        {
            if (pane == null)
            {
                return 0;
            }

            var left = Convert.ToInt32(Math.Round(Convert.ToDouble(value)));
            return pane.PointsToScreenPixelsX(left);
        }

        /// <summary>
        /// Convert.ToInt32 on a double also rounds halves to even, so both axes round the same way.
        /// A null pane yields 0.
        /// </summary>
        private int PointsToScreenPixelsY(Microsoft.Office.Interop.Excel.Pane pane, object  value)
        {
            if (pane == null)
            {
                return 0;
            }

            var top = Convert.ToInt32(value);
            return pane.PointsToScreenPixelsY(top);
        }

        /// <summary>
        /// When the crosshair toggle is pressed, this opens each overlay piece the settings ask for
        /// and moves it around the active cell in screen pixels. When the toggle is not pressed, it
        /// closes all five forms and drops their references.
        /// </summary>
        private void ShowCross()
        {
            // Every exception is swallowed, so a COM failure leaves the overlay as it was and
            // never reaches the Excel event that called this. One example is having no active cell
            // while a chart is selected.
            try
            {
                bool pressed = _buttonCrossLine.Pressed;
                var wHandle = (IntPtr)ExcelApp.Application.ActiveWindow.Hwnd;
                if (wHandle == IntPtr.Zero)
                {
                    return;
                }

                // If the active window differs from the last one seen, CloseCrossCursor runs
                // before the forms are shown against the new handle.
                if (oldAppHwnd != wHandle)
                {
                    CloseCrossCursor();
                }

                oldAppHwnd = wHandle;
                // The forms are created lazily. The unpressed branch sets them to null, so the
                // next pressed call creates fresh ones here.
                if (dlgCrossPos == null)
                {
                    dlgCrossPos = new FrmCrossPos();
                }
                if (dlgCrossHL == null)
                {
                    dlgCrossHL = new FrmCrossHL();
                }
                if (dlgCrossHR == null)
                {
                    dlgCrossHR = new FrmCrossHR();
                }
                if (dlgCrossVL == null)
                {
                    dlgCrossVL = new FrmCrossVL();
                }
                if (dlgCrossVR == null)
                {
                    dlgCrossVR = new FrmCrossVR();
                }

                if (pressed)
                {
                    var selection = ExcelApp.Selection as Microsoft.Office.Interop.Excel.Range;
                    if (CrossSetting.bPositionVisible)
                    {
                        if (!dlgCrossPos.Visible)
                        {
                            dlgCrossPos.ShowDlg(wHandle);
                        }
                    }
                    else
                    {
                        dlgCrossPos.Close();
                    }

                    // Any cursor value other than Row opens the two vertical pieces, which sit
                    // above and below the cell. Any value other than Column opens the two
                    // horizontal pieces, which sit left and right of it. Every other value
                    // therefore opens all four.
                    if (CrossSetting.cursor != CrossCursor.Row)
                    {
                        if (!dlgCrossVL.Visible)
                        {
                            dlgCrossVL.ShowDlg(wHandle);
                        }
                        if (!dlgCrossVR.Visible)
                        {
                            dlgCrossVR.ShowDlg(wHandle);
                        }
                    }
                    else
                    {
                        dlgCrossVL.Close();
                        dlgCrossVR.Close();
                    }

                    if (CrossSetting.cursor != CrossCursor.Column)
                    {
                        if (!dlgCrossHL.Visible)
                        {
                            dlgCrossHL.ShowDlg(wHandle);
                        }
                        if (!dlgCrossHR.Visible)
                        {
                            dlgCrossHR.ShowDlg(wHandle);
                        }
                    }
                    else
                    {
                        dlgCrossHL.Close();
                        dlgCrossHR.Close();
                    }

                    // The main Excel window's screen rectangle. Its Right and Bottom set where the
                    // right and lower bars end.
                    RECT rc;
                    API.GetWindowRect((IntPtr)ExcelApp.Application.Hwnd, out rc);

                    Microsoft.Office.Interop.Excel.Pane pane = ExcelApp.ActiveWindow.ActivePane;
                    Microsoft.Office.Interop.Excel.Range visibleRange = pane.VisibleRange;

                    // Screen pixel of the pane's first visible cell, which is where the upper and
                    // left bars start.
                    int visibleLeft = PointsToScreenPixelsX(pane, visibleRange.Left);
                    int visibleTop = PointsToScreenPixelsY(pane, visibleRange.Top);

                    // MergeArea makes a merged cell framed as a whole. Width and height are
                    // differences of converted edges, because the conversion maps positions, not
                    // lengths. For example, with Left 48pt and Width 64pt, the width is
                    // PointsToScreenPixelsX(112) minus PointsToScreenPixelsX(48).
                    Microsoft.Office.Interop.Excel.Range range = ExcelApp.ActiveCell.MergeArea;
                    int left = PointsToScreenPixelsX(pane, range.Left);
                    int top = PointsToScreenPixelsY(pane, range.Top);
                    int width = PointsToScreenPixelsX(pane, Convert.ToDouble(range.Left) + Convert.ToDouble(range.Width)) - PointsToScreenPixelsX(pane, range.Left);
                    int height = PointsToScreenPixelsY(pane, Convert.ToDouble(range.Top) + Convert.ToDouble(range.Height)) - PointsToScreenPixelsY(pane, range.Top);
                    // The upper bar runs from the visible top down to the cell's top. With the
                    // cell top at pixel 300 and the visible top at 200, it is 100 pixels high.
                    if (dlgCrossVL.Visible)
                    {
                        API.MoveWindow(dlgCrossVL.Handle, left, visibleTop, width, top - visibleTop, true);
                    }

                    if (dlgCrossVR.Visible)
                    {
                        // The lower bar starts at the cell's bottom edge and ends at the bottom of
                        // the main window.
                        API.MoveWindow(dlgCrossVR.Handle, left, top + height, width, rc.Bottom - top - height, true);
                    }

                    if (dlgCrossHL.Visible)
                    {
                        API.MoveWindow(dlgCrossHL.Handle, visibleLeft, top, left - visibleLeft, height, true);
                    }

                    if (dlgCrossHR.Visible)
                    {
                        // The right bar starts at the cell's right edge and ends at the right of
                        // the main window.
                        API.MoveWindow(dlgCrossHR.Handle, left + width, top, rc.Right - left - width, height, true);
                    }

                    // The position box keeps its own size. Its bottom edge sits 10 points above
                    // the cell's top.
                    if (dlgCrossPos.Visible)
                    {
                        RECT posRect;
                        API.GetWindowRect(dlgCrossPos.Handle, out posRect);
                        // Normally the box goes 10 points right of the cell. If its width would
                        // pass the main window's right edge, it is placed so its right edge is 10
                        // points left of the cell instead.
                        if (pane.PointsToScreenPixelsX(Convert.ToInt32(range.Left) + Convert.ToInt32(range.Width) + 10) + (posRect.Right - posRect.Left) > rc.Right)
                        {
                            API.MoveWindow(dlgCrossPos.Handle, pane.PointsToScreenPixelsX(Convert.ToInt32(range.Left) - 10) - (posRect.Right - posRect.Left), pane.PointsToScreenPixelsY(Convert.ToInt32(range.Top) - 10) - (posRect.Bottom - posRect.Top), posRect.Right - posRect.Left, posRect.Bottom - posRect.Top, true);
                        }
                        else
                        {
                            API.MoveWindow(dlgCrossPos.Handle, pane.PointsToScreenPixelsX(Convert.ToInt32(range.Left) + Convert.ToInt32(range.Width) + 10), pane.PointsToScreenPixelsY(Convert.ToInt32(range.Top) - 10) - (posRect.Bottom - posRect.Top), posRect.Right - posRect.Left, posRect.Bottom - posRect.Top, true);
                        }
                        // The merge area, not the single active cell, is handed to the position
                        // box.
                        dlgCrossPos.SetRange(range);
                    }
                }
                else
                {
                    // Closing and nulling all five forms means the next press recreates them from
                    // scratch.
                    dlgCrossPos.Close();
                    dlgCrossHL.Close();
                    dlgCrossHR.Close();
                    dlgCrossVL.Close();
                    dlgCrossVR.Close();

                    dlgCrossPos = null;
                    dlgCrossHL = null;
                    dlgCrossHR = null;
                    dlgCrossVL = null;
                    dlgCrossVR = null;
                }

                // Focus is handed back to the active workbook window after the overlay forms have
                // been shown or closed.
                API.SetForegroundWindow(wHandle);
            }
            catch
            {

            }
        }
        #endregion

        #region Shortcut Coach
        /// <summary>
        /// Run raises DoneEventHandler once, synchronously on the calling thread, and only when a
        /// handler is attached.
        /// </summary>
        class ThreadHander
        {
            public event EventHandler DoneEventHandler;
            public void Run()
            {
                if (DoneEventHandler != null)
                {
                    DoneEventHandler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Watches each built-in command that ShortcutList names; while the coach is shown, using
        /// one shows its caption and shortcut.
        /// </summary>
        private void StartShortcutCoach()
        {
            shortcutList = new ShortcutList();
            foreach (string idMso in shortcutList.GetList().Keys)
            {
                // Each command is created in the container from GetContainer. The handler receives
                // the command as sender, and its IdMso selects the shortcut entry.
                ADXRibbonCommand command = new ADXRibbonCommand(GetContainer()) { IdMso = idMso };
                command.OnClick += ShortcutCommand_OnClick;
            }
        }

        private void ShortcutCommand_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Watched commands do nothing extra unless the shortcut checkbox is pressed.
            if (!_checkboxShortcut.Pressed)
            {
                return;
            }
            // Element 1 of the returned array is passed first and element 0 second.
            string[] shortcut = shortcutList.GetShortCut(((ADXRibbonCommand)sender).IdMso);
            // A coach form the user has closed is disposed, so a new one is created rather than
            // reused.
            if (dlgShortcutCoach == null || dlgShortcutCoach.IsDisposed)
            {
                dlgShortcutCoach = new FrmShortcutCoach();
            }
            dlgShortcutCoach.ShowShortcut(shortcut[1], shortcut[0]);
        }

        /// <summary>
        /// Adds a worksheet under the first free name, fills it with table data and controls,
        /// appends the email macro to the sheet's own code module, and protects the sheet.
        /// </summary>
        private void EmailSender_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Names are stored in lower case because Excel sheet names are compared without regard
            // to case.
            List<string> sheetNames = new List<string>();
            Microsoft.Office.Interop.Excel.Workbook wb = ExcelApp.ActiveWorkbook;
            foreach (Microsoft.Office.Interop.Excel.Worksheet ws in wb.Worksheets)
            {
                sheetNames.Add(ws.Name.ToLower());
            }

            Microsoft.Office.Interop.Excel.Worksheet worksheet = wb.Worksheets.Add();
            string name = "Email Sender";
            string newName = "";
            int index = 1;
            // Tries "Email Sender", then "Email Sender (2)", and so on. If the first two exist in
            // any letter case, the sheet becomes "Email Sender (3)".
            while (true)
            {
                if (index == 1)
                {
                    newName = name;
                }
                else
                {
                    newName = String.Format("{0} ({1})", name, index);
                }

                if (!sheetNames.Contains(newName.ToLower()))
                {
                    break;
                }

                index++;
            }

            worksheet.Name = newName;
            sheetNames.Clear();
            // Screen updating is switched off while the sheet is filled, and the caller's previous
            // value is put back at the end, also when filling fails.
            bool currentValue = ExcelApp.ScreenUpdating;
            ExcelApp.ScreenUpdating = false;
            try
            {
                LoadTableData(worksheet);
                LoadControls(worksheet);

                // Reading VBProject throws when Excel does not trust programmatic access to the
                // VBA project. The finally block still restores screen updating.
                VBProject proj = wb.VBProject;
                CodePane cp = null;
                foreach (VBComponent comp in proj.VBComponents)
                {
                    // The sheet's component is the one whose code module name equals the
                    // worksheet's CodeName. With no match, no macro is added.
                    if (comp.CodeModule.Name == worksheet.CodeName)
                    {
                        cp = comp.CodeModule.CodePane;
                        break;
                    }
                }

                if (cp != null)
                {
                    cp.CodeModule.AddFromString(Resources.Macro_Email_Sender_Module);
                }

                // Protection comes last, after the data, controls and macro are in place.
                worksheet.Protect();
            }
            finally
            {
                ExcelApp.ScreenUpdating = currentValue;
            }
        }
        private void FileDialogBox_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Opens the message box builder on its file selection tab, with the open-files dialog
            // type.
            MessageBoxClick((int)FrmMsgBoxBuilder.TabControl.FILE_SELECTION, (int)Enum_FileDialogBox_Type.OpenFiles);
        }

        private void SelectBox_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Opens the builder on its sheet selection tab, with -1 in place of a file dialog
            // type.
            MessageBoxClick((int)FrmMsgBoxBuilder.TabControl.SHEET_SELECTION, -1);
        }

        private void FileProcessing_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            FilesClick();
        }

        /// <summary>
        /// This handler and the four below each open one fixed Helper link.
        /// </summary>
        private void LearnTip_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Helper.GotoURL(Helper.Link_LearnTip);
        }

        private void LearnFunction_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Helper.GotoURL(Helper.Link_LearnFunction);
        }
        private void LearnFormula_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Helper.GotoURL(Helper.Link_LearnFormula);
        }
        private void LearnChart_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Helper.GotoURL(Helper.Link_LearnChart);
        }

        private void LearnVBA_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Helper.GotoURL(Helper.Link_LearnVBA);
        }

        #endregion

        #region Help

        private void Help_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Opens the help file named by Help_FileName, with no parent control.
            Help.ShowHelp(null, Help_FileName);
        }

        private void About_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            FrmHelp frm = new FrmHelp(this);
            string version;
            // When IsOldProductVersion reports true, the version it returns is passed to the form
            // before it is shown.
            if (IsOldProductVersion(out version))
            {
                frm.NewVersion = version;
            }

            frm.ShowDialog();
        }

        private void _buttonActivate_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // InputBox with Type 2 returns text. Cancel returns a boolean, which fails the string
            // pattern and ends the handler.
            if (!(ExcelApp.InputBox("Enter your licence code:", "Activate", Type: 2) is string licenseCode))
            {
                return;
            }
            // The trimmed code is activated, and the message icon follows the result. The code is
            // stored only on success.
            LicService.Activate(licenseCode.Trim(), out bool bSuccess, out string msg);
            MessageBox.Show(msg, "Activate", MessageBoxButtons.OK, bSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            if (bSuccess)
            {
                LicService.SetLicenseCode(licenseCode.Trim());
            }
            // Activate marks a code that decrypts as activated before the server answers; loading
            // the kept code again undoes that when the server refused it.
            LicService.Load();
        }

        #endregion


        /// <summary>
        /// These four Excel events each rerun ShowCross, so the overlay follows selection, sheet
        /// and workbook switches, and window resizing.
        /// </summary>
        private void AdxevExcelAppEvents_SheetSelectionChange(object sender, object sheet, object range)
        {
            ShowCross();
        }

        private void AdxevExcelAppEvents_WindowResize(object sender, object hostObj, object window)
        {
            ShowCross();
        }

        private void AdxevExcelAppEvents_SheetActivate(object sender, object hostObj)
        {
            ShowCross();
        }

        private void AdxevExcelAppEvents_WorkbookActivate(object sender, object hostObj)
        {
            ShowCross();
        }

        /// <summary>
        /// Writes the grid into the sheet from the top-left cell of the selection: column headers
        /// in that row and each grid row below it. An empty grid writes nothing.
        /// </summary>
        public void InsertTable(DataGridView dgv)
        {
            if (dgv.Rows.Count > 0)
            {

                Microsoft.Office.Interop.Excel.Range range;
                if ((range = ExcelApp.Selection as Microsoft.Office.Interop.Excel.Range) != null)
                {
                    // With a selection starting at C5, startRow is 4 and startColumn is 3. Headers
                    // go to C5 onward and data starts at C6.
                    Microsoft.Office.Interop.Excel.Range target = ((Microsoft.Office.Interop.Excel.Range)range.Cells[1, 1]);
                    int startRow = target.Row - 1;
                    int startColumn = target.Column;

                    for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
                    {
                        var col = dgv.Columns[iCol];
                        target.Offset[0, iCol].Value = col.HeaderText;
                    }

                    for (int iRow = 0; iRow < dgv.Rows.Count; iRow++)
                    {
                        var row = dgv.Rows[iRow];
                        for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
                        {
                            string s = row.Cells[iCol].Value.ToString();
                            // Each cell's text is passed through StringUtils.OffsetFormula with
                            // the selection's row minus one and its column before it is written.
                            target.Offset[iRow + 1, iCol].Value = StringUtils.OffsetFormula(s, startRow, startColumn);
                        }
                    }

                    // Columns are autofitted only after every value is written, so widths account
                    // for the data rows.
                    for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
                    {
                        var col = dgv.Columns[iCol];
                        target.Offset[0, iCol].Columns.AutoFit();
                    }
                }
                else
                {
                    // A selection that is not a cell range, such as a shape, gets this message and
                    // writes nothing.
                    MessageBox.Show("Please select an empty cell.");
                }
            }
        }

        #region SaveFormLocation

        /// <summary>
        /// Values are stored as decimal strings under the given name.
        /// </summary>
        private void SaveSetting(string property, int value)
        {
            RegEdit.SetValue(property, value.ToString());
        }

        /// <summary>
        /// Saves X, Y, width and height under keys built from the form's type name. Any failure is
        /// only written to the console.
        /// </summary>
        public void SaveFormLocation(Form frm)
        {
            try
            {
                SaveSetting(GetFormSettingName(frm, "LocationX"), frm.Location.X);
                SaveSetting(GetFormSettingName(frm, "LocationY"), frm.Location.Y);
                SaveSetting(GetFormSettingName(frm, "Width"), frm.Width);
                SaveSetting(GetFormSettingName(frm, "Height"), frm.Height);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        // Restore the form's location.
        public void RestoreFormLocation(Form frm)
        {
            // -1 is the default for a missing key and is treated as not saved. A genuinely stored
            // -1, such as an X of -1, is therefore also ignored.
            const int def_value = -1;
            int new_x;

            // Values are read in the order X, Y, width, height. The method stops at the first
            // missing or unparsable value, so the location can be restored without the size.
            if (!int.TryParse(RegEdit.GetValue(GetFormSettingName(frm, "LocationX"), def_value.ToString()), out new_x))
            {
                return;
            }

            if (new_x == def_value)
            {
                return;
            }

            int new_y;
            if (!int.TryParse(RegEdit.GetValue(GetFormSettingName(frm, "LocationY"), def_value.ToString()), out new_y))
            {
                return;
            }

            if (new_y == def_value)
            {
                return;
            }

            frm.Location = new System.Drawing.Point(new_x, new_y);

            int new_width;
            if (!int.TryParse(RegEdit.GetValue(GetFormSettingName(frm, "Width"), def_value.ToString()), out new_width))
            {
                return;
            }

            if (new_width == def_value)
            {
                return;
            }

            frm.Width = new_width;

            int new_height;
            if (!int.TryParse(RegEdit.GetValue(GetFormSettingName(frm, "Height"), def_value.ToString()), out new_height))
            {
                return;
            }

            if (new_height == def_value)
            {
                return;
            }

            frm.Height = new_height;
        }

        // Return a name of the form's setting.
        string GetFormSettingName(Form frm, string property)
        {
            // A form of type nortaLix.Forms.FrmHelp gives "nortaLix.Forms.FrmHelp_LocationX".
            // Every instance of one form type shares these keys.
            return frm.GetType().FullName + "_" + property;
        }

        #endregion

        /// <summary>
        /// Calls ForceClose on each held form that is not null. The shortcut coach is closed with
        /// Close instead.
        /// </summary>
        private void UnloadForms()
        {
            if (dlgCopyPaste != null)
            {
                dlgCopyPaste.ForceClose();
            }
            if (dlgCustomProc != null)
            {
                dlgCustomProc.ForceClose();
            }
            if (dlgMsgboxBuilder != null)
            {
                dlgMsgboxBuilder.ForceClose();
            }
            if (dlgFile != null)
            {
                dlgFile.ForceClose();
            }
            if (dlgSheet2Html != null)
            {
                dlgSheet2Html.ForceClose();
            }
            if (dlgQRCode != null)
            {
                dlgQRCode.ForceClose();
            }
            if (dlgTableGenerator != null)
            {
                dlgTableGenerator.ForceClose();
            }
            if (modeless != null)
            {
                modeless.ForceClose();
            }
            if (dlgLoop != null)
            {
                dlgLoop.ForceClose();
            }
            if (dlgShortcutCoach != null)
            {
                dlgShortcutCoach.Close();
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required by the Add-in Express Add-in Module Loader.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container created in InitializeComponent owns the ribbon, image list, event and
            // task pane components, so disposing it releases them.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required by the Add-in Express Add-in Module Loader.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.adxrtValneTec = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxrgActivate = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this._buttonActivate = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.adxrgDeveloperCode = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgMacroBuilder = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgAI = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgHtml = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgQRCode = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgSelection = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgShortcut = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgDeveloperControls = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgHelp = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxevExcelAppEvents = new AddinExpress.MSO.ADXExcelAppEvents(this.components);
            this.adxtpAIFormula = new AddinExpress.MSO.ADXTaskPane(this.components);
            // 
            // adxrtValneTec
            // 
            this.adxrtValneTec.Caption = "ValneTec";
            this.adxrtValneTec.Controls.Add(this.adxrgActivate);
            this.adxrtValneTec.Controls.Add(this.adxrgDeveloperCode);
            this.adxrtValneTec.Controls.Add(this.adxrgMacroBuilder);
            this.adxrtValneTec.Controls.Add(this.adxrgAI);
            this.adxrtValneTec.Controls.Add(this.adxrgHtml);
            this.adxrtValneTec.Controls.Add(this.adxrgQRCode);
            this.adxrtValneTec.Controls.Add(this.adxrgSelection);
            this.adxrtValneTec.Controls.Add(this.adxrgShortcut);
            this.adxrtValneTec.Controls.Add(this.adxrgDeveloperControls);
            this.adxrtValneTec.Controls.Add(this.adxrgHelp);
            this.adxrtValneTec.Id = "adxRibbonTab_c6a2aba54a2c4a6f96f5b1f5d4acff63";
            this.adxrtValneTec.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // adxrgActivate
            // 
            this.adxrgActivate.Caption = "Activate";
            this.adxrgActivate.Controls.Add(this._buttonActivate);
            this.adxrgActivate.Id = "adxRibbonGroup_4db5e73571ee4e929fd626201d523bee";
            this.adxrgActivate.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxrgActivate.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // _buttonActivate
            // 
            this._buttonActivate.Caption = "Activate";
            this._buttonActivate.Id = "adxRibbonButton_5d39f48f15794ce2b55bca280b31a54f";
            this._buttonActivate.Image = 7;
            this._buttonActivate.ImageList = this.imgList;
            this._buttonActivate.ImageTransparentColor = System.Drawing.Color.Transparent;
            this._buttonActivate.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            this._buttonActivate.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
            this._buttonActivate.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this._buttonActivate_OnClick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "cells.png");
            this.imgList.Images.SetKeyName(1, "rows.png");
            this.imgList.Images.SetKeyName(2, "columns.png");
            this.imgList.Images.SetKeyName(3, "sheets.png");
            this.imgList.Images.SetKeyName(4, "copy.png");
            this.imgList.Images.SetKeyName(5, "email.png");
            this.imgList.Images.SetKeyName(6, "ui.png");
            this.imgList.Images.SetKeyName(7, "activate.png");
            this.imgList.Images.SetKeyName(8, "html.png");
            this.imgList.Images.SetKeyName(9, "crossLine.png");
            this.imgList.Images.SetKeyName(10, "setting.ico");
            this.imgList.Images.SetKeyName(11, "qr-code.png");
            this.imgList.Images.SetKeyName(12, "help.ico");
            this.imgList.Images.SetKeyName(13, "learn.png");
            this.imgList.Images.SetKeyName(14, "website.png");
            this.imgList.Images.SetKeyName(15, "about.png");
            this.imgList.Images.SetKeyName(16, "about2.png");
            this.imgList.Images.SetKeyName(17, "ai-fx2.png");
            this.imgList.Images.SetKeyName(18, "ai-tbl2.png");
            // 
            // adxrgDeveloperCode
            // 
            this.adxrgDeveloperCode.Caption = "Code";
            this.adxrgDeveloperCode.Id = "adxRibbonGroup_70cdec871cfe45bc9a75a7bae4c33660";
            this.adxrgDeveloperCode.IdMso = "GroupCode";
            this.adxrgDeveloperCode.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxrgDeveloperCode.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // adxrgMacroBuilder
            // 
            this.adxrgMacroBuilder.AutoScale = true;
            this.adxrgMacroBuilder.Caption = "Macro Builder";
            this.adxrgMacroBuilder.Id = "adxRibbonGroup_afc8fc2f2b494fd58a15abba503922de";
            this.adxrgMacroBuilder.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxrgMacroBuilder.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // adxrgAI
            // 
            this.adxrgAI.Caption = "AI";
            this.adxrgAI.Id = "adxRibbonGroup_a952079db56d4962906493bf807019b5";
            this.adxrgAI.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxrgAI.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // adxrgHtml
            // 
            this.adxrgHtml.Caption = "Sheet to Html";
            this.adxrgHtml.Id = "adxRibbonGroup_c6b578206ef2406a9654317ebb3db233";
            this.adxrgHtml.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxrgHtml.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // adxrgQRCode
            // 
            this.adxrgQRCode.Caption = "QR Code";
            this.adxrgQRCode.Id = "adxRibbonGroup_ef85c0c6ebf6451290ffb5e8daf556db";
            this.adxrgQRCode.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxrgQRCode.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // adxrgSelection
            // 
            this.adxrgSelection.Caption = "Selection";
            this.adxrgSelection.Id = "adxRibbonGroup_91668d58b0ec47f69a208f9c9aa70d11";
            this.adxrgSelection.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxrgSelection.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // adxrgShortcut
            // 
            this.adxrgShortcut.Caption = "Shortcut";
            this.adxrgShortcut.Id = "adxRibbonGroup_1811574accb842f092c4da2026230fc5";
            this.adxrgShortcut.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxrgShortcut.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // adxrgDeveloperControls
            // 
            this.adxrgDeveloperControls.Caption = "Controls";
            this.adxrgDeveloperControls.Id = "adxRibbonGroup_b1668e4723cf482190d0085f98bcb8a3";
            this.adxrgDeveloperControls.IdMso = "GroupControls";
            this.adxrgDeveloperControls.ImageMso = "GroupControls";
            this.adxrgDeveloperControls.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxrgDeveloperControls.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // adxrgHelp
            // 
            this.adxrgHelp.Caption = "Help";
            this.adxrgHelp.Id = "adxRibbonGroup_eef9d3a1b6824bd68ac622ab3681eae7";
            this.adxrgHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxrgHelp.Ribbons = AddinExpress.MSO.ADXRibbons.adxribbonExcelWorkbook;
            // 
            // adxevExcelAppEvents
            // 
            this.adxevExcelAppEvents.SheetSelectionChange += new AddinExpress.MSO.ADXExcelSheet_EventHandler(this.AdxevExcelAppEvents_SheetSelectionChange);
            this.adxevExcelAppEvents.SheetActivate += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.AdxevExcelAppEvents_SheetActivate);
            this.adxevExcelAppEvents.WorkbookActivate += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.AdxevExcelAppEvents_WorkbookActivate);
            this.adxevExcelAppEvents.WindowResize += new AddinExpress.MSO.ADXHostWindow_EventHandler(this.AdxevExcelAppEvents_WindowResize);
            // 
            // adxtpAIFormula
            // 
            this.adxtpAIFormula.ControlProgID = "nortaLix.UserCtrl.UserControlFxGenerator";
            this.adxtpAIFormula.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaExcel;
            this.adxtpAIFormula.Title = "AI Formula Generator";
            this.adxtpAIFormula.Visible = false;
            this.adxtpAIFormula.Width = 320;
            // 
            // AddinModule
            // 
            this.AddinName = "nortaLix";
            this.HandleShortcuts = true;
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaExcel;
            this.TaskPanes.Add(this.adxtpAIFormula);

        }
        #endregion
    }
}
