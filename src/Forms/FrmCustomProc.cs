/*
 * Collects how a generated VBA macro is to be inserted (as a button, on a selected shape, as a
 * worksheet or workbook event handler, or straight into a code pane) and hands the wrapped code to
 * the add-in module. ShowModeless must run first: it stores the add-in module that the handlers
 * call, loads the event lists and fills the event box before it sets any radio button. The four
 * radio buttons share one handler that enables fields and, for events, fills the object box, while
 * nOldEventType and rngSelection carry state between calls. Insert wraps the code in the chosen
 * Application switches, and closing only hides the form unless ForceClose was called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Vbe.Interop;
using System.Linq;
using nortaLix.Utils;

namespace nortaLix.Forms
{
    public partial class FrmCustomProc : Form
    {
        /// <summary>
        /// Add-in module set by ShowModeless; handlers that call it must not run before then, and
        /// ShowModeless assigns it before it checks a radio button.
        /// </summary>
        AddinModule connect;
        /// <summary>
        /// Range last returned by the range picker, handed back to SelectRange as the starting
        /// selection on the next pick; null until the first pick succeeds.
        /// </summary>
        Microsoft.Office.Interop.Excel.Range rngSelection;

        /// <summary>
        /// False by default, so a close request only hides the form; ForceClose sets it to let the
        /// close go through.
        /// </summary>
        bool bForceClose;

        /// <summary>
        /// Event declarations fetched from the add-in module on each ShowModeless; GetEventText
        /// searches the worksheet list for object index 0 and the workbook list otherwise.
        /// </summary>
        List<string> lstWorksheetEvents;
        List<string> lstWorkbookEvents;

        public Enum_Loops LoopType { get; set; }

        /// <summary>
        /// Shown as the button text on open and put back whenever the Button option is chosen
        /// again.
        /// </summary>
        public string DefaultButtonName { get; set; }
        /// <summary>
        /// Base text that GetNewMacroName cleans and numbers to propose an unused macro name.
        /// </summary>
        public string DefaultMacroName { get; set; }
        /// <summary>
        /// Generated VBA body; btnInsert_Click wraps it in the switch-off and restore lines, or
        /// replaces it with a form call for the select box builder.
        /// </summary>
        public string Code { get; set; }

        public int ActionIndex { get; set; }
        public int CriteriaIndex { get; set; }
        /// <summary>
        /// Decides which builder Customize reopens and whether Insert first creates a UserForm for
        /// a select box.
        /// </summary>
        public Utils.Enum_Form_Type FormType { get; set; }

        // Copy/Cut & Paste variable
        public string CopyOrCut { get; set; }
        /// <summary>
        /// These copy and paste settings are not read here; Customize passes them back unchanged to
        /// the copy/paste builder so it reopens with the same choices.
        /// </summary>
        public string CopyLocation_Workbook { get; set; }
        public string CopyLocation_Worksheet { get; set; }
        public string CopyLocation_Range { get; set; }

        public string PasteLocation_Workbook { get; set; }
        public string PasteLocation_Worksheet { get; set; }
        public string PasteLocation_Range { get; set; }

        public string PasteMode { get; set; }
        public bool IsPasteSpecial { get; set; }
        public string PasteSpecial { get; set; }
        public string PasteOperation { get; set; }
        public bool IsSkipBlanks { get; set; }
        public bool IsTranspose { get; set; }

        /// <summary>
        /// Passed to every insertion call so the add-in module can add its helper macros alongside
        /// the new code.
        /// </summary>
        public bool NeedMacroSaveSheet { get; set; }
        public bool NeedMacroSaveWorkbook { get; set; }
        public bool NeedMacroSendEmail { get; set; }

        /// <summary>
        /// Records what cbxObject currently lists: -1 nothing yet, 0 sheets, 1 workbooks; the event
        /// box reloads the object list only when this kind changes.
        /// </summary>
        int nOldEventType = -1;

        public FrmCustomProc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares and shows the dialog without blocking, so it can be reused for each new macro.
        /// </summary>
        public void ShowModeless(AddinModule cnt)
        {
            connect = cnt;
            this.TopMost = true;
            AdjustSize();
            // Only the loop builder needs the helper macros; it sets these after this call.
            NeedMacroSaveSheet = NeedMacroSaveWorkbook = NeedMacroSendEmail = false;

            // Reloaded every time the dialog opens, so GetEventText searches the declarations
            // current at that moment.
            lstWorksheetEvents = connect.GetWorksheetEvents();
            lstWorkbookEvents = connect.GetWorkbookEvents();

            // Filled only once, since the form is hidden rather than disposed and a second fill
            // would duplicate the entries.
            if (cbxEvent.Items.Count == 0)
            {
                // Combo position i holds the name of enum value i; later code casts SelectedIndex
                // straight back to Enum_Object_Event and compares it with fixed thresholds, so the
                // order must match.
                int nSize = Enum.GetNames(typeof(Utils.Enum_Object_Event)).Length;
                for (int i = 0; i < nSize; i++)
                {
                    string v = Utils.Enum_Definition.GetEventName((Enum_Object_Event)i);
                    this.cbxEvent.Items.Add(v);
                }
            }

            // Checking a radio button fires the shared CheckedChanged handler, which already
            // refreshes the name fields; the button's own value stays unchanged when it was
            // already checked.
            if (connect.IsSelectionShape())
            {
                this.optShape.Checked = true; // 버튼보다 Shape선택을 우선함
            }
            else
                this.optButton.Checked = true;

            // Set here as well because the handler does not run when the chosen option was already
            // checked.
            this.txtButtonText.Text = DefaultButtonName;
            string sName = GetNewMacroName();
            txtMacroName.Text = sName;
            // An empty name means the procedure list could not be read, so the dialog is left
            // hidden.
            if (sName == "")
                return;

            // Restore form location
            connect.RestoreFormLocation(this);
            this.Show();
            this.BringToFront();

            // Re-ticked on each opening, after the form is shown, so earlier unticks do not carry
            // over.
            chkDisableScreenUpdating.Checked = true;
            chkDisableAutomaticCalculations.Checked = true;
        }

        /// <summary>
        /// Places Insert and Cancel 10 pixels below the last visible group; with the designer sizes
        /// that gives 4 + 322 + 10 = 336 without Advanced and 358 + 86 + 10 = 454 with it, and the
        /// auto-sizing form grows or shrinks to fit.
        /// </summary>
        void AdjustSize()
        {
            if (chkAdvanced.Checked)
            {
                this.gbxOther.Visible = true;
                this.btnInsert.Top = this.btnCancel.Top = gbxOther.Top + gbxOther.Height + 10;
            }
            else
            {
                this.gbxOther.Visible = false;
                this.btnInsert.Top = this.btnCancel.Top = gbxMain.Top + gbxMain.Height + 10;
            }
        }

        private void chkAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }

        /// <summary>
        /// Hides this dialog and reopens the builder named by FormType with its stored settings;
        /// for any other FormType the dialog is only hidden.
        /// </summary>
        private void btnCustomize_Click(object sender, EventArgs e)
        {
            this.Visible = false;

            if (this.FormType == Utils.Enum_Form_Type.FrmLoops)
                connect.ShowLoopBuilder(this.Location);
            else if (this.FormType == Utils.Enum_Form_Type.FrmCopyPasteBuilder)
            {
                connect.ShowCopyPasteBuilder(this.CopyOrCut, this.CopyLocation_Workbook, this.CopyLocation_Worksheet, CopyLocation_Range,
                    this.PasteLocation_Workbook, this.PasteLocation_Worksheet, PasteLocation_Range,
                    this.PasteMode, this.IsPasteSpecial, this.PasteSpecial, this.PasteOperation, this.IsSkipBlanks, this.IsTranspose);
            }
            else if (this.FormType == Utils.Enum_Form_Type.FrmFileDialogBoxBuilder || this.FormType == Utils.Enum_Form_Type.FrmSelectBoxBuilder)
                connect.ShowDialogBox();
        }

        /// <summary>
        /// Only hides, keeping the instance and its fields for the next ShowModeless.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Shared by all four radio buttons, which sit in one group, so a switch raises it for both
        /// the unchecked and the checked button; each pass reads only the current states, so the
        /// second pass gives the same result.
        /// </summary>
        private void optButton_CheckedChanged(object sender, EventArgs e)
        {
            CheckRangeVisible();

            // Button text is editable only for the Button option.
            lblButtonText.Enabled = this.txtButtonText.Enabled = this.optButton.Checked; // 버튼의 경우만

            // A macro name can be typed for Button and Shape; Event and Code Only disable it.
            lblNameMacro.Enabled = lblMacroName.Enabled = txtMacroName.Enabled = optButton.Checked || optShape.Checked; // 이벤트의 경우만 False로 하며, 나머지는 모두 True

            // Follows the Event option on every switch, replacing whatever the user ticked before.
            this.chkDisableEvents.Checked = this.optEvent.Checked;

            this.cbxEvent.Enabled = this.cbxObject.Enabled = this.lblObject.Enabled = this.optEvent.Checked;
            if (optEvent.Checked)
            {
                // An event must be selected so the later enum cast and index thresholds have a
                // value to work with.
                if (this.cbxEvent.SelectedIndex == -1)
                    this.cbxEvent.SelectedIndex = 0;

                // Object 항목 생성
                // Sheet명이 1이상이 될 수 있으므로 List로 만들어 처리함
                List<string> lstSheet = this.connect.GetSheetsOnActive(); // 현재 활성화된 워크북의 Sheet명을 가진 리스트
                string activeSheetName = this.connect.GetActiveSheetName(); // 활성화된 Sheet명

                // Filled here directly because cbxEvent_SelectedIndexChanged skips reloading while
                // nOldEventType is already 0.
                cbxObject.Items.Clear();
                if (lstSheet != null)
                {
                    this.cbxObject.Items.AddRange(lstSheet.ToArray());
                    if (lstSheet.Contains(activeSheetName))
                        this.cbxObject.Text = activeSheetName;
                    else if (lstSheet.Count > 0)
                        this.cbxObject.SelectedIndex = 0;
                }
                // The list now holds sheets: a workbook event still selected puts the workbooks back.
                this.nOldEventType = 0;
                // For an event index below 4 this call only refreshes range visibility, since
                // nOldEventType is already 0.
                cbxEvent_SelectedIndexChanged(this, EventArgs.Empty);
            }
            else
            {
                // Leaving Event gives Button its default text and a fresh name and gives Shape a
                // fresh name; Code Only leaves both fields as they are.
                if (optButton.Checked)
                {
                    txtButtonText.Text = DefaultButtonName;
                    txtMacroName.Text = GetNewMacroName();
                }
                else if (optShape.Checked)
                {
                    txtMacroName.Text = GetNewMacroName();
                }
            }
        }

        /// <summary>
        /// Returns true only when both trimmed fields are filled, the name passes the character
        /// rules and no existing procedure has the same name ignoring case; every refusal shows a
        /// message first.
        /// </summary>
        bool CheckInput()
        {
            string sButtonText = txtButtonText.Text.Trim();
            string sMacroName = txtMacroName.Text.Trim();

            if (sButtonText == "" || sMacroName == "")
            {
                MessageBox.Show("Please input the 'Button Text' and 'Macro Name'.", "Error");
                return false;
            }

            // check macro naming policy
            sMacroName = sMacroName.ToLower();
            int nIndex = 0;

            // https://support.office.com/en-us/article/Requirements-for-valid-VBA-macro-names-eeb44c19-29a2-432c-bec0-3b07008e2987
            foreach (Char c in sMacroName)
            {
                if (nIndex == 0)
                {
                    // Outside 'a' to 'z' after lowering; "Macro1" passes while "1Macro" or "_x" is
                    // refused.
                    if (c < 97 || c > 122)
                    {
                        MessageBox.Show("For 'Macro Name', You must use a letter as the first character.", "Error");
                        return false;
                    }
                }
                else
                {
                    // Only the listed characters are refused after the first position, so "my
                    // macro" fails on the space.
                    switch (c)
                    {
                        case ' ':
                        case '.':
                        case '!':
                        case '@':
                        case '#':
                        case '$':
                        case '%':
                        case '^':
                        case '&':
                        case '*':
                        case '(':
                        case ')':
                        case '-':
                        case '=':
                        case '+':
                            {
                                MessageBox.Show("You can't use a space, period (.), exclamation mark (!), or the special characters @, &, $, #, %... in the name.", "Error");
                                return false;
                            }
                    }
                }
                nIndex++;
            }

            // check isNew macro name
            List<string> lstButtonMacroNames = connect.GetListProcedures(); // 버튼에서 사용하고 있는 매크로명 + 매크로 내 모든 프로시저명
            // No procedure list could be read, so the settings dialog is shown modally and the
            // insert is refused.
            if (lstButtonMacroNames == null)
            {
                FrmMacroSettings f = new FrmMacroSettings();
                f.ShowDialog();

                return false;
            }

            // Comparison ignores case, so "Macro_1" clashes with an existing "macro_1".
            for (int ii = 0; ii < lstButtonMacroNames.Count; ii++)
            {
                if (lstButtonMacroNames[ii].ToLower() == sMacroName)
                {
                    MessageBox.Show("Already used the 'Macro Name'. Please change it.", "Error");

                    return false;
                }
            }

            return true;
        }

        // Shape와 Button, 2개 사용하므로 버튼에 대한 체크만 사용하면 오류
        private string GetNewMacroName()
        {
            // Cleans DefaultMacroName and appends _1, _2 and so on until the result matches no
            // procedure; "Copy & Paste (A)" becomes "Copy_Paste_A", and the first free candidate
            // is "Copy_Paste_A_1" or a higher number.
            string sMacroName = DefaultMacroName;

            while (sMacroName.IndexOf("  ") != -1)
            {
                sMacroName = sMacroName.Replace("  ", " ");
            }
            sMacroName = sMacroName.Replace("(", "");
            sMacroName = sMacroName.Replace(")", "");
            sMacroName = sMacroName.Replace(" ", "_");
            sMacroName = sMacroName.Replace("__", "_");
            sMacroName = sMacroName.Replace("&", "_");
            sMacroName = sMacroName.Replace("+", "_");
            sMacroName = sMacroName.Replace("-", "_");
            // Repeated because one Replace pass turns "___" into "__", not "_".
            while (sMacroName.IndexOf("__") != -1)
            {
                sMacroName = sMacroName.Replace("__", "_");
            }

            int nIndex = 1;
            string sNewMacroName = "";

            while (true)
            {
                sNewMacroName = string.Format("{0}_{1}", sMacroName, nIndex);

                // Fetched again on each pass; a null list ends the search with "", which callers
                // treat as failure.
                List<string> listProcedureNames = connect.GetListProcedures(); // 버튼에서 사용하고 있는 매크로명 + 매크로 내 모든 프로시저명
                if (listProcedureNames == null)
                    return "";

                bool bExisted = false;
                for (int ii = 0; ii < listProcedureNames.Count; ii++)
                {
                    string strOne = listProcedureNames[ii].ToLower();
                    string strNewMacroName = sNewMacroName.ToLower();

                    if (strOne == strNewMacroName)
                    {
                        bExisted = true;
                        break;
                    }
                }

                if (bExisted == false)
                    break;
                nIndex++;
            }

            return sNewMacroName;
        }

        /// <summary>
        /// Searches the chosen list in order and returns the first entry whose lowercase text
        /// contains the lowercased finder, or "" when none does.
        /// </summary>
        string GetEventText(int nObjectIndex, string strFinder)
        {
            List<string> listEvents = null;
            if (nObjectIndex == 0)
                listEvents = this.lstWorksheetEvents;
            else
                listEvents = this.lstWorkbookEvents;

            // Matching is by substring, so "change(" also matches a SelectionChange entry and
            // "activate(" a Deactivate entry; which one is returned then depends on the order the
            // add-in module lists them.
            strFinder = strFinder.ToLower();
            for (int ii = 0; ii < listEvents.Count - 1; ii++)
            {
                string strOne = listEvents[ii];
                if (strOne.ToLower().IndexOf(strFinder) != -1)
                    return strOne;
            }
            return "";
        }

        /// <summary>
        /// Maps each event to its search text, using the worksheet list for the cells and worksheet
        /// events and the workbook list for the workbook events; any other value gives "".
        /// </summary>
        string GetEventText(Enum_Object_Event value)
        {
            switch (value)
            {
                case Enum_Object_Event.Cells_ValueChange: return GetEventText(0, "Change(");
                case Enum_Object_Event.Cells_SelectionChange: return GetEventText(0, "SelectionChange(");
                case Enum_Object_Event.Worksheet_Activate: return GetEventText(0, "Activate(");
                case Enum_Object_Event.Worksheet_Decativate: return GetEventText(0, "Deactivate(");
                case Enum_Object_Event.Workbook_Open: return GetEventText(1, "Open(");
                case Enum_Object_Event.Workbook_BeforeClose: return GetEventText(1, "BeforeClose(");
                case Enum_Object_Event.Workbook_BeforeSave: return GetEventText(1, "BeforeSave(");
            }
            return "";

        }
        /// <summary>
        ///  Disable Alerts : Save도 포함됨
        ///  Disable Events
        ///  Disable Screen Updating
        ///  2015.12.29
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // sMacroAdd collects the switch-off lines and sMacroRemove the matching restore lines;
            // isDisableItem records whether any switch was ticked at all.
            string sMacroAdd = "";
            string sMacroRemove = "";
            bool isDisableItem = false;

            // The restore block is indented one level except for its last line, which gets indent
            // 0; this tracks which restore line comes last: calculation if checked, else screen
            // updating, else events, else alerts.
            int nRemoveIndent = 1;
            if (chkDisableAlerts.Checked)
            {
                sMacroAdd = StringUtils.AddCode(sMacroAdd, "Application.DisplayAlerts = False", 4, 1);

                if (!chkDisableEvents.Checked && !chkDisableScreenUpdating.Checked && !chkDisableAutomaticCalculations.Checked)
                    nRemoveIndent = 0;

                sMacroRemove = StringUtils.AddCode(sMacroRemove, "Application.DisplayAlerts = True", 4, nRemoveIndent);
                isDisableItem = true;
            }
            // With only alerts and events ticked, the alerts restore line keeps indent 1 and the
            // events line, now last, gets 0.
            if (chkDisableEvents.Checked)
            {
                sMacroAdd = StringUtils.AddCode(sMacroAdd, "Application.EnableEvents = False", 4, 1);
                if (!chkDisableScreenUpdating.Checked && !chkDisableAutomaticCalculations.Checked) nRemoveIndent = 0;
                sMacroRemove = StringUtils.AddCode(sMacroRemove, "Application.EnableEvents = True", 4, nRemoveIndent);
                isDisableItem = true;
            }
            if (chkDisableScreenUpdating.Checked)
            {
                sMacroAdd = StringUtils.AddCode(sMacroAdd, "Application.ScreenUpdating = False", 4, 1);
                if (!chkDisableAutomaticCalculations.Checked) nRemoveIndent = 0;
                sMacroRemove = StringUtils.AddCode(sMacroRemove, "Application.ScreenUpdating = True", 4, nRemoveIndent);
                isDisableItem = true;
            }
            if (chkDisableAutomaticCalculations.Checked)
            {
                // Calculation is always the last restore line when ticked, so its indent is always
                // 0.
                sMacroAdd = StringUtils.AddCode(sMacroAdd, "Application.Calculation = xlManual", 4, 1);
                sMacroRemove = StringUtils.AddCode(sMacroRemove, "Application.Calculation = xlAutomatic", 4, 0);
                isDisableItem = true;
            }

            // A refused macro name creates nothing, not even the select box's UserForm; a name
            // checked here is not checked again against that form's own procedures.
            if ((optButton.Checked || optShape.Checked && txtMacroName.Text.Trim() != "") && !CheckInput())
                return;

            // The shape is checked again at insert time because the selection may have changed
            // since the dialog opened; a missing shape also creates nothing, and the dialog stays.
            if (optShape.Checked && !connect.IsSelectionShape())
            {
                MessageBox.Show("Please select a shape.", "Error");
                return;
            }

            // The code body is settled before the insertion mode is chosen.
            string strCode = this.Code;
            if (FormType == Enum_Form_Type.FrmSelectBoxBuilder)
            {
                // The returned name is both the new form and its module; the generated code is
                // replaced by a single call that shows that form.
                string strSbFrmName = this.connect.CreateUserFormForSelectBox(); // sbFrmName 이며, Module명 동일
                strCode = string.Format("{0}.Show", strSbFrmName);
            }

            // The switch-off lines go before the generated code and the matching restore lines are
            // appended after it, so the macro body sits between them.
            strCode = isDisableItem ? sMacroAdd + Environment.NewLine + strCode : strCode;
            // With only alerts ticked the result is the alerts-off line, the code, a blank line,
            // then the alerts-on line.
            strCode = isDisableItem ? strCode + Environment.NewLine + Environment.NewLine + sMacroRemove : strCode;

            if (optCodeOnly.Checked)
            {
                // Hidden before inserting; if no code pane is found the method returns with the
                // dialog still hidden.
                this.Visible = false;

                // Add to Code Only
                CodePane activePane = connect.GetCodePaneOfAutoMacro();
                if (activePane == null)
                    return;

                connect.InsertLine(activePane, strCode);

                // Insert Necessary code, 중복되지 않도록 함
                connect.InsertNeededMacros(activePane, NeedMacroSaveSheet, NeedMacroSaveWorkbook, NeedMacroSendEmail);
            }
            else if (optEvent.Checked)
            {
                this.Visible = false;
                string sObjectName = this.cbxObject.Text;
                // Valid because the event box was filled in enum order and an event is always
                // selected once Event is chosen.
                Enum_Object_Event nType = (Enum_Object_Event)this.cbxEvent.SelectedIndex;

                string sEventText = this.GetEventText(nType);
                string strRange = this.txtRange.Text.Trim();

                // txtRange.Visible tells the add-in module whether a range was offered for the
                // chosen event.
                connect.CreateMacroToObject(strCode, sObjectName, sEventText, strRange, nType, this.NeedMacroSaveSheet, this.NeedMacroSaveWorkbook, NeedMacroSendEmail, txtRange.Visible);
            }
            else if (optButton.Checked)
            {
                string sButtonText = txtButtonText.Text.Trim();
                string sMacroName = txtMacroName.Text.Trim();

                connect.CreateMacroButton(strCode, sMacroName, sButtonText, this.NeedMacroSaveSheet, this.NeedMacroSaveWorkbook, NeedMacroSendEmail);
                // Hidden only after the button has been created, unlike the other modes.
                this.Visible = false;
            }
            else if (optShape.Checked)
            {
                this.Visible = false;
                // A fresh generated name is the default, replaced by the typed name when that
                // field is enabled and filled; an empty result leaves the dialog hidden and
                // creates nothing.
                string sShapeName = GetNewMacroName();
                if (sShapeName == "")
                    return;

                // Button - Shape명 변경
                if (this.txtMacroName.Enabled && this.txtMacroName.Text.Trim() != "") // 이름을 변경할 수 있을 경우에만 실행함
                {
                    sShapeName = this.txtMacroName.Text.Trim();
                }

                // Empty button text marks this as the shape case for CreateMacroButton.
                connect.CreateMacroButton(strCode, sShapeName, "", this.NeedMacroSaveSheet, this.NeedMacroSaveWorkbook, NeedMacroSendEmail);
            }
        }

        /// <summary>
        /// The only way to really close the form; any other close request just hides it.
        /// </summary>
        public void ForceClose()
        {
            bForceClose = true;
            this.Close();
        }

        /// <summary>
        /// Saves the location on every close request, then cancels unless ForceClose set
        /// bForceClose, so the instance survives to be shown again.
        /// </summary>
        private void FrmCustomProc_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (connect != null)
            {
                connect.SaveFormLocation(this);
            }

            if (bForceClose == false)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }

        void CheckRangeVisible()
        {
            // Indices 0 and 1 are the cells events, the only ones that take a range.
            if (this.optEvent.Checked && this.cbxEvent.SelectedIndex <= 1) // 0, 1번째 Index만(Cells에 대한 이벤트이므로)
            {
                this.lblRange.Visible = true;
                this.txtRange.Visible = true;
                this.btnRange.Visible = true;
            }
            else
            {
                this.lblRange.Visible = false;
                this.txtRange.Visible = false;
                this.btnRange.Visible = false;
            }
        }

        /// <summary>
        /// Indices below 4 list sheets and the rest list workbooks; the list is rebuilt only when
        /// that kind changes, so moving from index 1 to 3 keeps the user's sheet while moving from
        /// 3 to 4 loads the workbooks.
        /// </summary>
        private void cbxEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nSelectedIndex = cbxEvent.SelectedIndex;
            CheckRangeVisible();

            if (nSelectedIndex < 4) // Worksheet
            {
                if (this.nOldEventType != 0)
                {
                    this.lblObject.Text = "Sheet";
                    this.cbxObject.Items.Clear();
                    // 해당 Sheet명 리스트로 가져옴
                    List<string> lstSheet = this.connect.GetSheetsOnActive(); // 현재 활성화된 워크북의 Sheet명을 가진 리스트
                    string activeSheetName = this.connect.GetActiveSheetName(); // 활성화된 Sheet명
                    // A null sheet list (no workbook open) leaves the object box empty.
                    if (lstSheet != null)
                    {
                        this.cbxObject.Items.AddRange(lstSheet.ToArray());

                        if (lstSheet.Contains(activeSheetName))
                            this.cbxObject.Text = activeSheetName;
                        else if (lstSheet.Count > 0)
                            this.cbxObject.SelectedIndex = 0;
                    }

                    this.nOldEventType = 0;
                }
            }
            else // Workbook
            {
                if (this.nOldEventType != 1)
                {
                    this.lblObject.Text = "Workbook";
                    this.cbxObject.Items.Clear();

                    List<string> lstWorkbooks = this.connect.GetListOfWorkbooks();
                    // A missing active workbook gives null, which is not in the list, so the first
                    // workbook is selected instead.
                    string activeWorkbookName = this.connect.GetActiveWorkbook()?.Name;
                    this.cbxObject.Items.AddRange(lstWorkbooks.ToArray());

                    if (lstWorkbooks.Contains(activeWorkbookName))
                        this.cbxObject.Text = activeWorkbookName;
                    else if (lstWorkbooks.Count > 0)
                        this.cbxObject.SelectedIndex = 0;

                    this.nOldEventType = 1;
                }
            }
        }

        /// <summary>
        /// Hides the dialog while a range is chosen in the sheet named in the object box, then
        /// shows it again in every case.
        /// </summary>
        private void btnRange_Click(object sender, EventArgs e)
        {
            this.Visible = false;

            string workbookname = this.cbxObject.Text;

            Workbook wb = connect.GetActiveWorkbook();
            Microsoft.Office.Interop.Excel.Range rngResult = connect.SelectRange(wb, workbookname, rngSelection);
            if (rngResult != null)
            {
                // An A1 address such as "$A$1:$B$5" is stored as "A1:B5"; a null result keeps both
                // the old text and the remembered range.
                string address = rngResult.AddressLocal[ReferenceStyle: XlReferenceStyle.xlA1];
                this.rngSelection = rngResult;
                this.txtRange.Text = address.Replace("$", "");
            }

            this.Visible = true;
        }
    }
}
