/*
 * Builds a VBA statement that copies or cuts a source range and pastes or inserts it at a
 * destination, and shows it live in the read-only code box. Every event handler stores its piece
 * of the selection in fields or reads it from the controls, then calls GenerateCode, which
 * rebuilds the whole text from scratch each time. Init must run before the form is used, because
 * the workbook and sheet lists come from the AddinModule it receives. Closing only hides the form,
 * so one instance is reused until ForceClose is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace nortaLix.Forms
{
    public partial class FrmCopyPasteBuilder : Form
    {
        /// <summary>
        /// Workbook names as returned by the add-in; both workbook combo boxes are filled from this
        /// same list.
        /// </summary>
        private List<string> workbookNames;

        /// <summary>
        /// Set by Init; the workbook-change handlers call it for sheet lists, so it must be
        /// assigned before any combo selection changes.
        /// </summary>
        private AddinModule connect;

        /// <summary>
        /// When false, FormClosing cancels the close and hides the form instead; only ForceClose
        /// sets it.
        /// </summary>
        private bool bForceClose = false;

        /// <summary>
        /// Lets the caller tell, after the form hides, whether it closed through Insert (true) or
        /// Close (false).
        /// </summary>
        public bool bInsert = false;

        /// <summary>
        /// Both hold the Tag text of the chosen radio button, which goes verbatim into the
        /// PasteSpecial arguments.
        /// </summary>
        private string strPasteOption = "xlPasteAll";
        private string strOperationOption = "xlPasteSpecialOperationNone";
        /// <summary>
        /// These exact strings fill cbxMode and are compared against cbxMode.Text, so changing one
        /// changes both the list and the match.
        /// </summary>
        private string strModePasteOver = "Paste Over Existing Range";
        private string strModeShiftDown = "Insert and Shift Cells Down";
        private string strModeShiftRight = "Insert and Shift Cells To Right";

        /// <summary>
        /// Cached selections that GenerateCode reads; the range fields are re-read from the text
        /// boxes on every generation.
        /// </summary>
        private string whatWorkbook = "";
        private string whatWorksheet = "";
        private string whatRange = "";
        private string whereWorkbook = "";
        private string whereWorksheet = "";
        private string whereRange = "";

        /// <summary>
        /// Last generated statement; Insert and Copy hand this text to the add-in.
        /// </summary>
        private string strCode;
        public string GeneratedCode
        {
            get { return strCode; }
        }


        /// <summary>
        /// Fresh start: copy mode, Paste All, no operation, first workbook and sheet in each list.
        /// </summary>
        public void Init(AddinModule connect)
        {
            this.connect = connect;
            ReApplyResources();

            // Setting the index raises its change handler, which already regenerates once; the
            // final GenerateCode covers the rest.
            cbxCopyOrCut.SelectedIndex = 0;

            radAll.Checked = true;
            radOperationNone.Checked = true;
            strPasteOption = "xlPasteAll";
            strOperationOption = "xlPasteSpecialOperationNone";

            RefreshWorkbook();
            GenerateCode();
        }

        /// <summary>
        /// Restores a saved selection; the argument order matches what BtnCopy passes to
        /// ShowCustomProcForCopyPaste.
        /// </summary>
        public void Init(AddinModule connect, string CopyOrCut, string CopyLocation_Workbook, string CopyLocation_Worksheet, string CopyLocation_Range, string PasteLocation_Workbook, string PasteLocation_Worksheet, string PasteLocation_Range, string PasteMode, bool IsPasteSpecial, string PasteSpecial, string PasteOperation, bool IsSkipBlanks, bool IsTranspose)
        {
            this.connect = connect;
            ReApplyResources();
            // Lists are filled first so that the Text assignments below can find their items. Each
            // workbook is set before its sheet, because the workbook handler refills the sheet
            // list and selects index 0, which would overwrite an earlier sheet choice.
            RefreshWorkbook();

            cbxCopyOrCut.Text = CopyOrCut;
            cbxWhatWorkbook.Text = CopyLocation_Workbook;
            cbxWhatWorksheet.Text = CopyLocation_Worksheet;
            txtWhatRange.Text = CopyLocation_Range;
            cbxWhereWorkbook.Text = PasteLocation_Workbook;
            cbxWhereWorksheet.Text = PasteLocation_Worksheet;
            txtWhereRange.Text = PasteLocation_Range;
            cbxMode.Text = PasteMode;

            // Selecting the radios raises their Click handlers, which update strPasteOption and
            // strOperationOption before the check boxes are set.
            SetPasteSpecial(PasteSpecial);
            SetPasteOperation(PasteOperation);
            chkPasteSpecial.Checked = IsPasteSpecial;
            chkSkipBlanks.Checked = IsSkipBlanks;
            chkTranspose.Checked = IsTranspose;

            GenerateCode();
        }

        /// <summary>
        /// Reloads every caption from the form's resources, then rebuilds the two lists whose items
        /// are set in code.
        /// </summary>
        public void ReApplyResources()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCopyPasteBuilder));
            resources.ApplyResources(label1, "label1");

            resources.ApplyResources(cbxCopyOrCut, "cbxCopyOrCut");
            // Cleared first so that repeated calls do not append duplicate items.
            cbxCopyOrCut.Items.Clear();
            cbxCopyOrCut.Items.AddRange(new object[]
            {
               resources.GetString("cbxCopyOrCut.Items"), 
               resources.GetString("cbxCopyOrCut.Items1")
            });

            resources.ApplyResources(cbxWhatWorkbook, "cbxWhatWorkbook");
            resources.ApplyResources(label2, "label2");
            resources.ApplyResources(label3, "label3");
            resources.ApplyResources(label4, "label4");

            resources.ApplyResources(cbxWhatWorksheet, "cbxWhatWorksheet");
            resources.ApplyResources(label5, "label5");
            resources.ApplyResources(label6, "label6");

            resources.ApplyResources(label7, "label7");

            resources.ApplyResources(cbxWhereWorksheet, "cbxWhereWorksheet");
            resources.ApplyResources(label8, "label8");


            resources.ApplyResources(cbxWhereWorkbook, "cbxWhereWorkbook");
            resources.ApplyResources(label9, "label9");
            resources.ApplyResources(lblCodeOutput, "lblCodeOutput");

            resources.ApplyResources(txtCode, "txtCode");

            resources.ApplyResources(btnClose, "btnClose");
            resources.ApplyResources(btnCopy, "btnCopy");
            resources.ApplyResources(btnInsert, "btnInsert");
            resources.ApplyResources(txtWhatRange, "txtWhatRange");
            resources.ApplyResources(txtWhereRange, "txtWhereRange");

            resources.ApplyResources(gbxPasteSpecial, "gbxPasteSpecial");
            resources.ApplyResources(chkTranspose, "chkTranspose");
            resources.ApplyResources(chkSkipBlanks, "chkSkipBlanks");
            resources.ApplyResources(gbxOperation, "gbxOperation");

            resources.ApplyResources(radOperationDivide, "radOperationDivide");
            resources.ApplyResources(radOperationMultiply, "radOperationMultiply");
            resources.ApplyResources(radOperationSubtract, "radOperationSubtract");
            resources.ApplyResources(radOperationAdd, "radOperationAdd");
            resources.ApplyResources(radOperationNone, "radOperationNone");

            resources.ApplyResources(gbxSpecial, "gbxSpecial");
            resources.ApplyResources(radAllMergingConditionalFormats, "radAllMergingConditionalFormats");
            resources.ApplyResources(radValuesAndNumberFormats, "radValuesAndNumberFormats");
            resources.ApplyResources(radFormulasAndNumberFormats, "radFormulasAndNumberFormats");
            resources.ApplyResources(radColumnWidths, "radColumnWidths");
            resources.ApplyResources(radAllExceptBorders, "radAllExceptBorders");
            resources.ApplyResources(radAllUsingSourceTheme, "radAllUsingSourceTheme");
            resources.ApplyResources(radValidation, "radValidation");
            resources.ApplyResources(radComments, "radComments");
            resources.ApplyResources(radFormats, "radFormats");
            resources.ApplyResources(radValues, "radValues");
            resources.ApplyResources(radFormulas, "radFormulas");
            resources.ApplyResources(radAll, "radAll");

            resources.ApplyResources(chkPasteSpecial, "chkPasteSpecial");
            resources.ApplyResources(this, "$this");

            cbxMode.Items.Clear();
            cbxMode.Items.Add(strModePasteOver);
            cbxMode.Items.Add(strModeShiftDown);
            cbxMode.Items.Add(strModeShiftRight);
            // Selecting index 0 raises CbxMode_SelectedIndexChanged, which enables the
            // paste-special group and regenerates.
            cbxMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Refills both workbook lists; selecting index 0 raises each workbook handler, which loads
        /// that workbook's sheets.
        /// </summary>
        private void RefreshWorkbook()
        {
            workbookNames = connect.GetWorkbooks();

            cbxWhatWorkbook.Items.Clear();
            cbxWhereWorkbook.Items.Clear();

            foreach (string wb in workbookNames)
            {
                cbxWhatWorkbook.Items.Add(wb);
                cbxWhereWorkbook.Items.Add(wb);
            }

            // With an empty list nothing is selected, so both names stay empty and GenerateCode
            // emits no workbook prefix.
            if (cbxWhatWorkbook.Items.Count > 0)
            {
                cbxWhatWorkbook.SelectedIndex = 0;
            }
            if (cbxWhereWorkbook.Items.Count > 0)
            {
                cbxWhereWorkbook.SelectedIndex = 0;
            }

            whatWorkbook = cbxWhatWorkbook.Text;
            whereWorkbook = cbxWhereWorkbook.Text;
        }

        public FrmCopyPasteBuilder()
        {
            InitializeComponent();
        }

        private void CbxCopyOrCut_SelectedIndexChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        /// <summary>
        /// Reloads the source sheet list for the chosen workbook and selects its first sheet, or
        /// clears the cached sheet if there are none.
        /// </summary>
        private void CbxWhatWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            whatWorkbook = cbxWhatWorkbook.Text;
            // The second argument's meaning lies in AddinModule.
            List<string> sheetNames = connect.GetSheets(cbxWhatWorkbook.Text, true);

            // Cleared so that sheets from the previously selected workbook do not remain.
            cbxWhatWorksheet.Items.Clear();

            foreach (string sheetName in sheetNames)
            {
                cbxWhatWorksheet.Items.Add(sheetName);

            }
            // Setting SelectedIndex also raises CbxWhatWorksheet_SelectedIndexChanged, so the
            // sheet is cached and code regenerated there too.
            if (cbxWhatWorksheet.Items.Count > 0)
            {
                cbxWhatWorksheet.SelectedIndex = 0;
                whatWorksheet = cbxWhatWorksheet.Text;
            }
            else
            {
                whatWorksheet = "";
            }

            GenerateCode();
        }

        /// <summary>
        /// Same steps as the source handler, applied to the destination lists.
        /// </summary>
        private void CbxWhereWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            whereWorkbook = cbxWhereWorkbook.Text;
            List<string> sheetNames = connect.GetSheets(cbxWhereWorkbook.Text, true);

            cbxWhereWorksheet.Items.Clear();

            foreach (string sheetName in sheetNames)
            {
                cbxWhereWorksheet.Items.Add(sheetName);

            }
            if (cbxWhereWorksheet.Items.Count > 0)
            {
                cbxWhereWorksheet.SelectedIndex = 0;
                whereWorksheet = cbxWhereWorksheet.Text;
            }
            else
            {
                whereWorksheet = "";
            }

            GenerateCode();
        }

        private void CbxWhatWorksheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            whatWorksheet = cbxWhatWorksheet.Text;
            GenerateCode();
        }

        private void CbxWhereWorksheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            whereWorksheet = cbxWhereWorksheet.Text;
            GenerateCode();
        }

        /// <summary>
        /// An empty or blank box is refilled with A1:A10. That assignment raises TextChanged again;
        /// the nested pass sees non-empty text and generates code.
        /// </summary>
        private void TxtWhatRange_TextChanged(object sender, EventArgs e)
        {
            if (txtWhatRange.Text.Trim() == "")
            {
                txtWhatRange.Text = "A1:A10";
                // Selecting the default text lets the next keystroke replace it.
                txtWhatRange.Select(0, txtWhatRange.Text.Length);
            }

            whatRange = txtWhatRange.Text.Trim();

            GenerateCode();
        }

        /// <summary>
        /// Same defaulting as the source range, using B1:B10.
        /// </summary>
        private void TxtWhereRange_TextChanged(object sender, EventArgs e)
        {
            if (txtWhereRange.Text.Trim() == "")
            {
                txtWhereRange.Text = "B1:B10";
                txtWhereRange.Select(0, txtWhereRange.Text.Length);
            }

            whereRange = txtWhereRange.Text;

            GenerateCode();
        }

        /// <summary>
        /// Assembles the source part as workbook, sheet, Range and Copy or Cut, and the destination
        /// part as workbook, sheet and Range. Example: ThisWorkbook, ActiveSheet and A1:A10 give
        /// ThisWorkbook.ActiveSheet.Range("A1:A10").Copy.
        /// </summary>
        private void GenerateCode()
        {
            // Sets visibility of the paste-special controls first, so they match the copy type
            // being generated.
            RefreshPasteSpecial();

            // 获取菜单
            string copyType = cbxCopyOrCut.Text;

            string strFromWorkbook = "";
            string strFromWorksheet = "";
            string strFromRange = "";
            string strToWorkbook = "";
            string strToWorksheet = "";
            string strToRange = "";

            // Trimmed here as well, so spaces around either range never reach the code.
            whatRange = txtWhatRange.Text.Trim();
            whereRange = txtWhereRange.Text.Trim();


            // Empty omits the prefix; ThisWorkbook is used bare; any other name is wrapped, so
            // Book1.xlsx becomes Workbooks("Book1.xlsx").
            if (whatWorkbook == "")
            {
                strFromWorkbook = "";
            }
            else if (whatWorkbook == "ThisWorkbook")
            {
                strFromWorkbook = whatWorkbook + ".";
            }
            else
            {
                strFromWorkbook = string.Format("Workbooks(\"{0}\").", whatWorkbook);
            }

            // ActiveSheet is used bare; any other name becomes Worksheets("name").
            if (whatWorksheet == "")
            {
                strFromWorksheet = "";
            }
            else if (whatWorksheet == "ActiveSheet")
            {
                strFromWorksheet = "ActiveSheet" + ".";
            }
            else
            {
                strFromWorksheet = string.Format("Worksheets(\"{0}\").", whatWorksheet);
            }

            // Ends with a dot because the Copy or Cut word is appended to it below.
            strFromRange = string.Format("Range(\"{0}\").", whatRange);

            if (whereWorkbook == "")
            {
                strToWorkbook = "";
            }
            else if (whereWorkbook == "ThisWorkbook")
            {
                strToWorkbook = whereWorkbook + ".";
            }
            else
            {
                strToWorkbook = string.Format("Workbooks(\"{0}\").", whereWorkbook);
            }

            if (whereWorksheet == "")
            {
                strToWorksheet = "";
            }
            else if (whereWorksheet == "ActiveSheet")
            {
                strToWorksheet = "ActiveSheet" + ".";
            }
            else
            {
                strToWorksheet = string.Format("Worksheets(\"{0}\").", whereWorksheet);
            }

            // No trailing dot, since the caller appends either a space or .PasteSpecial or
            // .Insert.
            strToRange = string.Format("Range(\"{0}\")", whereRange);

            // workbook.worksheet.range.copy/cut 形式
            string strCodeFrom = string.Format("{0}{1}{2}{3}", strFromWorkbook, strFromWorksheet, strFromRange, copyType);
            string strCodeTo = string.Format("{0}{1}{2}", strToWorkbook, strToWorksheet, strToRange);

            // 粘贴模式
            if (cbxMode.Text == strModePasteOver)
            {
                // Index 0 is treated as copy; PasteSpecial is emitted only for copy with the
                // checkbox ticked, otherwise the one-line form with a destination argument is
                // used.
                if ((cbxCopyOrCut.SelectedIndex == 0) && chkPasteSpecial.Checked)
                {
                    // Copy模式，并使用PasteSpecial条件
                    strCode = strCodeFrom + Environment.NewLine;

                    // PasteSpecial的参数
                    string pasteSts = string.Format("Paste:={0}", strPasteOption);
                    // The None operation is left out of the argument list.
                    string operatSts = (strOperationOption == "xlPasteSpecialOperationNone") ? "" : string.Format(", Operation:={0}", strOperationOption);
                    string blankSts = (chkSkipBlanks.Checked) ? ", SkipBlanks:=True" : "";
                    string transSts = (chkTranspose.Checked) ? ", Transpose:=True" : "";

                    string paraSts = string.Format("{0}{1}{2}{3}", pasteSts, operatSts, blankSts, transSts);
                    // 参数数量过多时，折行代码
                    if (operatSts != "" || blankSts != "" || transSts != "")
                    {
                        int pos = paraSts.IndexOf(", ");
                        string head = paraSts.Substring(0, pos + 2);
                        string tail = paraSts.Substring(pos + 2);
                        paraSts = head + "_" + Environment.NewLine + "  " + tail;
                    }

                    // A long paste constant also gets a break before its arguments.
                    // xlPasteAllMergingConditionalFormats has 35 characters, over the 24 limit,
                    // while xlPasteValues has 13 and stays on the same line.
                    strCode += string.Format("{0}.PasteSpecial {1}{2}", strCodeTo, strPasteOption.Length > 24 ? "_" + Environment.NewLine + "  " : "", paraSts);
                }
                else
                {
                    strCode = string.Format("{0} {1}", strCodeFrom, strCodeTo);

                    if (strCode.Length > 70)
                    {
                        int cpLen = copyType.Length + 2;
                        int pos = strCode.IndexOf(string.Format(".{0} ", copyType));
                        string head = strCode.Substring(0, pos + cpLen);
                        string tail = strCode.Substring(pos + cpLen);
                        strCode = head + "_" + Environment.NewLine + "  " + tail;
                    }
                }
            }
            else
            {
                // Insert modes emit two lines: the source Copy or Cut, then an Insert on the
                // destination with the chosen shift direction.
                strCode = strCodeFrom;

                if (cbxMode.Text == strModeShiftDown)
                {
                    strCode += string.Format("\r\n{0}.Insert Shift:={1}", strCodeTo, "xlShiftDown");
                }
                else
                {
                    strCode += string.Format("\r\n{0}.Insert Shift:={1}", strCodeTo, "xlShiftToRight");
                }
            }

            txtCode.Text = strCode;
        }

        /// <summary>
        /// PasteSpecial is offered only when index 0 of the copy-or-cut list is selected; otherwise
        /// the checkbox is disabled and the group hidden, whatever the checkbox state.
        /// </summary>
        private void RefreshPasteSpecial()
        {
            // 只有Copy命令的时候，允许PasteSpecial有效
            if (cbxCopyOrCut.SelectedIndex == 0)
            {
                chkPasteSpecial.Enabled = true;
                if (chkPasteSpecial.Checked)
                {
                    gbxPasteSpecial.Visible = true;
                }
                else
                {
                    gbxPasteSpecial.Visible = false;
                }
            }
            else
            {
                chkPasteSpecial.Enabled = false;
                gbxPasteSpecial.Visible = false;
            }
        }

        /// <summary>
        /// The add-in receives the statement as generated, then the form hides through FormClosing.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            bInsert = true;
            connect.InsertLine(strCode);
            Close();
        }

        /// <summary>
        /// Returns the Name, not the Tag, of the checked radio, or an empty string if none is
        /// checked; SetPasteOption matches on that same Name, so saved values round-trip.
        /// </summary>
        private string GetPasteOption(GroupBox gbx)
        {
            foreach (Control ctrl in gbx.Controls)
            {
                RadioButton rad = (RadioButton)ctrl;
                if (rad.Checked)
                {
                    return rad.Name;
                }
            }

            return "";
        }

        /// <summary>
        /// Unknown option names leave the current selection unchanged. The radio is clicked, so
        /// its Click handler takes its Tag into the generated code.
        /// </summary>
        private void SetPasteOption(GroupBox gbx, string option)
        {
            foreach (Control ctrl in gbx.Controls)
            {
                RadioButton rad = (RadioButton)ctrl;
                if (rad.Name == option)
                {
                    InvokeOnClick(rad, EventArgs.Empty);
                    return;
                }
            }
        }

        private string GetPasteSpecial()
        {
            return GetPasteOption(gbxSpecial);
        }

        private void SetPasteSpecial(string option)
        {
            SetPasteOption(gbxSpecial, option);
        }

        private string GetPasteOperation()
        {
            return GetPasteOption(gbxOperation);
        }

        private void SetPasteOperation(string option)
        {
            SetPasteOption(gbxOperation, option);
        }

        /// <summary>
        /// Hides the form, regenerates so strCode matches the controls, and passes the code plus
        /// every setting to the add-in. Copy-type text other than "copy", in any case, selects the
        /// cut names.
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            GenerateCode();

            string copyType = cbxCopyOrCut.Text.ToLower();
            string strFunctionName = (copyType == "copy") ? "Copy & Paste" : "Cut & Paste";
            string strSpName = (copyType == "copy") ? "CopyAndPaste" : "CutAndPaste";

            connect.ShowCustomProcForCopyPaste(connect, strCode, strFunctionName, strSpName, cbxCopyOrCut.Text,
                cbxWhatWorkbook.Text, cbxWhatWorksheet.Text, txtWhatRange.Text.Trim(),
                cbxWhereWorkbook.Text, cbxWhereWorksheet.Text, txtWhereRange.Text.Trim(),
                cbxMode.Text, chkPasteSpecial.Checked, GetPasteSpecial(), GetPasteOperation(), chkSkipBlanks.Checked, chkTranspose.Checked);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            bInsert = false;
            Close();
        }

        /// <summary>
        /// The window position is saved on every close attempt; connect is null-checked because
        /// Init may not have run.
        /// </summary>
        private void FrmCopyPasteBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            connect?.SaveFormLocation(this);

            // The close is cancelled and the form hidden, so its state survives for the next
            // showing.
            if (!bForceClose)
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The only path that lets the window actually close.
        /// </summary>
        public void ForceClose()
        {
            bForceClose = true;
            Close();
        }

        private void ChkPasteSpecial_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        /// <summary>
        /// The Tag holds the paste constant written into the code, e.g. xlPasteValues for
        /// radValues.
        /// </summary>
        private void RadPaste_Click(object sender, EventArgs e)
        {
            RadioButton rad = (RadioButton)sender;
            strPasteOption = rad.Tag.ToString();

            GenerateCode();
        }

        private void RadOperation_Click(object sender, EventArgs e)
        {
            RadioButton rad = (RadioButton)sender;
            strOperationOption = rad.Tag.ToString();

            GenerateCode();
        }

        private void ChkSkipBlanks_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void ChkTranspose_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        /// <summary>
        /// Only Paste Over uses paste-special options in the generated code, so the group is
        /// disabled for the Insert modes.
        /// </summary>
        private void CbxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxMode.Text == strModePasteOver)
            {
                gbxPasteSpecial.Enabled = true;
            }
            else
            {
                gbxPasteSpecial.Enabled = false;
            }

            GenerateCode();
        }
    }
}
