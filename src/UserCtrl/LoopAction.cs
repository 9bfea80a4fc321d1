/*
 * Edits one action step of a loop on a two-row TableLayoutPanel, with labels above and inputs
 * below, across eleven columns. Setting LoopType fills the action list. Each change of action
 * first shows or hides the value and offset inputs, then AdjustActionControls sets column widths
 * to show or hide whole columns and loads what that action needs: macro names, paste types, sheet
 * targets or a start range. SetConnect must run before any range check, because it stores the
 * workbook that CheckRange resolves addresses against. Edits to the inputs raise ActionChanged,
 * and the owner reads the chosen settings back through the Act* properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using nortaLix.Forms;
using nortaLix.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.UserCtrl
{
    public partial class LoopAction : UserControl
    {
        #region Data

        /// <summary>
        /// Add-in object behind every workbook query here: active workbook, sheet lists, styles,
        /// procedures and range picking. It stays null until SetConnect runs, and several branches
        /// check it before use.
        /// </summary>
        private AddinModule connect;
        /// <summary>
        /// Workbook captured by SetConnect; CheckRange resolves typed addresses against its
        /// worksheets.
        /// </summary>
        private Excel.Workbook workbook;
        /// <summary>
        /// Cached start cell for paste actions. CheckRange, BtnSelectRange_Click or the first paste
        /// layout set it, and it is passed to connect.SelectRange on the next pick.
        /// </summary>
        private Excel.Range rngSelection;
        
        /// <summary>
        /// Column indexes of tblMain, matching the designer's cells for each label/input panel
        /// pair: action 0, sheet 1, value 2, offsets 3 and 4, style 5, macro 6, before/after 7, by
        /// 8, target 9, color 10. A column is hidden by giving it a Percent width of 0, so changing
        /// an index here means moving the panels in the designer too.
        /// </summary>
        private const int CI_Action =0;
        private const int CI_Sheet =1;
        private const int CI_Value =2;
        private const int CI_RowOffset =3;
        private const int CI_ColOffset =4;
        private const int CI_Style =5;
        private const int CI_SubFunc =6;
        private const int CI_BeforeAfter =7;
        private const int CI_By =8;
        private const int CI_BySheet =9;
        private const int CI_Color = 10;

        /// <summary>
        /// Kind of object the loop walks over; it decides which action enum the combo index is cast
        /// to throughout this class.
        /// </summary>
        private Enum_Loops _loopType;

        #endregion

        #region Properties

        public string ActString { get { return cbxActions.Text; } }
        /// <summary>
        /// An index at or past Items.Count is ignored; any smaller value is passed on, so -1 clears
        /// the selection. A real change fires CbxActions_SelectedIndexChanged, which lays the row
        /// out again.
        /// </summary>
        public int ActIndex {
            get { return cbxActions.SelectedIndex; }
            set {
                if (cbxActions.Items.Count > value) cbxActions.SelectedIndex = value;                
            }
        }
        /// <summary>
        /// Text of the style box, which holds cell style names for the Style action and paste type
        /// names for copy/cut paste actions; ActPasteType reads the same box by position.
        /// </summary>
        public string ActStyle {
            get { return cbxStyle.Text; }
            set { }
        }
        public string ActValue { get { return txtValue.Text; } }
        /// <summary>
        /// Procedure name picked or typed for a RunMacro action, without surrounding spaces.
        /// </summary>
        public string Macro { get { return cbxSubAndFunc.Text.Trim(); } }
        /// <summary>
        /// Text that does not parse as an integer, an empty box included, counts as 0. Example: "
        /// -2 " gives -2 and "x" gives 0.
        /// </summary>
        public int ActRowOffset {
            get {
                int iOffset;
                if (!int.TryParse(txtRowOffset.Text.Trim(),out iOffset)) iOffset =0;
                return iOffset;
            }
        }
        /// <summary>
        /// Parsed like ActRowOffset, but the fallback is 1, the same "1" the default layout writes
        /// into the box.
        /// </summary>
        public int ActColOffset {
            get {
                int iOffset;
                if (!int.TryParse(txtColOffset.Text.Trim(), out iOffset)) iOffset = 1;
                return iOffset;
            }
        }
        /// <summary>
        /// Find and replace texts share the two offset boxes. AdjustActionControls relabels them
        /// Find and Replace for the external link FindAndReplace action, so which pair of
        /// properties means anything depends on the chosen action.
        /// </summary>
        public string ActFindString { get { return txtRowOffset.Text; } }
        public string ActReplaceString { get { return txtColOffset.Text; } }
        public string ActBeforeOrAfter { get { return cbxBeforeOrAfter.Text; } }
        /// <summary>
        /// True when the first By option is selected; in that mode CbxByWhat_SelectedIndexChanged
        /// lists targets by sheet name, otherwise by position.
        /// </summary>
        public bool ActByWhat { get { return cbxByWhat.SelectedIndex == 0; } }
        /// <summary>
        /// Chosen move/copy target: a sheet name, a position as text or "Last Sheet", depending on
        /// the By mode.
        /// </summary>
        public string ActByWhichsheet { get { return cbxByWhich.Text.Trim(); } }
        /// <summary>
        /// Sheet the paste start range belongs to; CheckRange falls back to the active sheet when
        /// this is empty.
        /// </summary>
        public string ActSheet { get { return cbxSheet.Text.Trim(); } }
        /// <summary>
        /// Maps the paste type position to an Excel paste constant name. The cast works because
        /// AdjustActionControls fills the box in Enum_PasteType order. No selection (-1), or any
        /// position without a case, falls through to xlPasteAll.
        /// </summary>
        public string ActPasteType {
            get {
                switch ((Enum_PasteType)cbxStyle.SelectedIndex) {
                    case Enum_PasteType.Values: return "xlPasteValues";
                    case Enum_PasteType.ValuesAndNumberFormats:return "xlPasteValuesAndNumberFormats";
                    case Enum_PasteType.Formulas:return "xlPasteFormulas";
                    case Enum_PasteType.FormulasAndNumberFormats:return "xlPasteFormulasAndNumberFormats";
                    default:
                    return "xlPasteAll";
                }
            }
        }

        /// <summary>
        /// Packs the picked color as R + G*256 + B*65536, the channel order Excel uses for its
        /// Color values, and returns it as decimal text. Example: yellow (R 255, G 255, B 0) gives
        /// 255 + 65280 = 65535, and pure blue gives 255*65536 = 16711680.
        /// </summary>
        public string ActColor {
            get {
                System.Drawing.Color c = cpColor.Color;
                long lng = c.B * 65536 + c.G * 256 + c.R;
                return lng.ToString();
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// Raised with null EventArgs after edits to the row's inputs so the owner can refresh;
        /// handlers should not read the args.
        /// </summary>
        public event EventHandler ActionChanged;

        #endregion

        #region Method

        /// <summary>
        /// Binds the add-in and reloads the sheet combo from the active workbook. The previously
        /// chosen sheet is read before the list is cleared and written back afterwards, so binding
        /// again keeps the user's choice. On the first binding, with no text yet, the active
        /// sheet's name is used.
        /// </summary>
        public void SetConnect(AddinModule cnt)
        {
            this.connect = cnt;
            this.workbook = connect.GetActiveWorkbook();
            // Active sheet is read up front only to supply the default name at the end.
            Excel.Worksheet wks = (Excel.Worksheet)this.workbook.ActiveSheet;            

            List<string> sheets = connect.GetSheets(workbook.Name,false);

            // Read before Items.Clear, which would otherwise lose the current choice.
            string sel = cbxSheet.Text;

            cbxSheet.Items.Clear();
            cbxSheet.Items.AddRange(sheets.ToArray());
            if (sel=="")
                cbxSheet.Text = wks.Name;
            else
                cbxSheet.Text = sel;
        }

        // Allow Move/Copy Sheet Macro
        private List<string> lstSheet = new List<string>();
        /// <summary>
        /// Sheet names offered as move/copy targets live in lstSheet. ClearSheet and AddSheet let
        /// the owner fill it, LoadSheetsForMoveOrCopy replaces it wholesale, and
        /// CbxByWhat_SelectedIndexChanged builds the target combo from it.
        /// </summary>
        public void ClearSheet()
        {
            lstSheet.Clear();
        }
        public void AddSheet(string sht)
        {
            lstSheet.Add(sht);
        }
        #endregion

        /// <summary>
        /// Step number shown in the action label; it is kept as given and trimmed only for display.
        /// </summary>
        private string _No = "1";
        public LoopAction()
        {
            InitializeComponent();
            // Drop-down opens 228 pixels wide, whatever the width of the combo itself.
            cbxActions.DropDownWidth = 228;
        }

        #region Properties

        /// <summary>
        /// Setting the number also rewrites the label. Example: " 3 " shows "Action 3" while No
        /// keeps the spaces.
        /// </summary>
        public string No {
            get { return _No; }
            set { _No = value; lblAction.Text = "Action " + _No.Trim(); }
        }
        /// <summary>
        /// Setting the loop type reloads the action list at once, which selects the first action
        /// and so lays the row out for it.
        /// </summary>
        public Enum_Loops LoopType {
            get {
                return _loopType;
            }
            set {
                _loopType = value;
                LoadActions();
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Fills the action combo with one display name per member of the enum that belongs to the
        /// current loop type. Everywhere else combo position i is cast back to enum value i, so
        /// each enum has to run 0..n-1 without gaps for positions and values to agree. Charts and
        /// Tables share one enum. Selecting index 0 at the end fires
        /// CbxActions_SelectedIndexChanged. A loop type with no case leaves the list empty with
        /// nothing selected.
        /// </summary>
        private void LoadActions()
        {
            cbxActions.Items.Clear();

            int i;
            int iCnt = 0;

            switch (_loopType)
            {
                case Enum_Loops.Cells :
                    iCnt = Enum.GetNames(typeof(Enum_Actions_Cell)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Cell)i));
                    break;
                case Enum_Loops.Rows:
                    iCnt = Enum.GetNames(typeof(Enum_Actions_Row)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Row)i));
                    break;
                case Enum_Loops.Columns:
                    iCnt = Enum.GetNames(typeof(Enum_Actions_Column)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Column)i));
                    break;
                case Enum_Loops.Sheets:
                    iCnt = Enum.GetNames(typeof(Enum_Actions_Sheet)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Sheet)i));
                    break;
                case Enum_Loops.Workbooks:
                    iCnt = Enum.GetNames(typeof(Enum_Actions_Workbook)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Workbook)i));
                    break;
                case Enum_Loops.Shapes:
                    iCnt = Enum.GetNames(typeof(Enum_Actions_Shape)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Shape)i));
                    break;
                case Enum_Loops.Charts :
                case Enum_Loops.Tables :
                    iCnt = Enum.GetNames(typeof(Enum_Actions_Object)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Object)i));
                    break;
                case Enum_Loops.PivotTables:
                    iCnt = Enum.GetNames(typeof(Enum_Actions_PivotTable)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_PivotTable)i));
                    break;

                case Enum_Loops.Numbers:
                    iCnt = Enum.GetNames(typeof(Enum_Actions_Number)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Number)i));
                    break;
                case Enum_Loops.ArrayItems:
                    iCnt = Enum.GetNames(typeof(Enum_Actions_ArrayItem)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_ArrayItem)i));
                    break;
                case Enum_Loops.ExternalLinks:
                    iCnt = Enum.GetNames(typeof(Enum_Actions_ExternalLinks)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_ExternalLinks)i));
                    break;
                case Enum_Loops.NamedRanges:
                    iCnt = Enum.GetNames(typeof(Enum_Actions_NamedRanges)).Length;
                    for (i = 0; i < iCnt; i++)
                        cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_NamedRanges)i));
                    break;

            }

            if (cbxActions.Items.Count > 0)
                cbxActions.SelectedIndex = 0;
        }

        #endregion

        #region ControlEvents


        /// <summary>
        /// Handles a newly chosen action. It resets the value box to black, since CheckRange paints
        /// it red for a bad address. It then shows or hides the value and offset inputs for this
        /// loop type and action. AdjustActionControls runs afterwards, so whatever it sets wins
        /// over this switch. Finally the change is reported through ActionChanged.
        /// </summary>
        private void CbxActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtValue.ForeColor = System.Drawing.Color.Black;
            switch (_loopType)
            {
                case Enum_Loops.Cells:
                    // Value and Formula variants show only the value box; their Offset variants
                    // also show both offset boxes.
                    switch ((Enum_Actions_Cell)cbxActions.SelectedIndex)
                    {
                        case Enum_Actions_Cell.Value: 
                            lblValue.Text = "Value";
                            lblValue.Visible = true;  txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case Enum_Actions_Cell.ValueOffset:
                            lblValue.Text = "Value";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = true; txtRowOffset.Visible = true;
                            lblColOffset.Visible = true; txtColOffset.Visible = true; 
                            break;
                        case Enum_Actions_Cell.Formula:
                            lblValue.Text = "Formula";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case Enum_Actions_Cell.FormulaOffset:
                            lblValue.Text = "Formula";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = true; txtRowOffset.Visible = true;
                            lblColOffset.Visible = true; txtColOffset.Visible = true;
                            break;
                        case Enum_Actions_Cell.FormulaR1C1:
                            lblValue.Text = "FormulaR1C1";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case Enum_Actions_Cell.FormulaR1C1Offset:
                            lblValue.Text = "FormulaR1C1";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = true; txtRowOffset.Visible = true;
                            lblColOffset.Visible = true; txtColOffset.Visible = true;
                            break;
                        // Style list is reloaded every time Style is chosen, but only when an
                        // add-in is bound. Normal is preselected and the drop-down keeps the
                        // combo's width.
                        case Enum_Actions_Cell.Style:
                            if (connect !=null)
                            {
                                List<string> lstStyle = connect.GetListOfStyle();
                                cbxStyle.Items.Clear();
                                cbxStyle.Items.AddRange(lstStyle.ToArray());
                                cbxStyle.Text = "Normal";
                                cbxStyle.DropDownWidth = cbxStyle.Width;
                            }                            
                        break;
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;
                case Enum_Loops.Rows :
                    switch ((Enum_Actions_Row)cbxActions.SelectedIndex)
                    {                        
                        case Enum_Actions_Row.Resize:
                            lblValue.Text = "Height";  
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;
                case Enum_Loops.Columns :
                    switch ((Enum_Actions_Column)cbxActions.SelectedIndex)
                    {                        
                        case Enum_Actions_Column.Resize:
                            lblValue.Text = "Width";  
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;
                case Enum_Loops.Sheets :
                    switch ((Enum_Actions_Sheet)cbxActions.SelectedIndex){
                        case Enum_Actions_Sheet.Rename:
                            lblValue.Text = "New Name"; 
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        // Protect and Unprotect both reuse the value box for a password.
                        case Enum_Actions_Sheet.Protect:
                            lblValue.Text = "Password"; 
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case Enum_Actions_Sheet.Unprotect:
                            lblValue.Text = "Password"; 
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        // Loading the sheet list rebuilds the target list through
                        // CbxByWhat_SelectedIndexChanged. The column layout comes afterwards from
                        // AdjustActionControls.
                        case Enum_Actions_Sheet.Move: case Enum_Actions_Sheet.Copy:
                            LoadSheetsForMoveOrCopy();
                            break;                        
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;
                case Enum_Loops.Shapes :
                    switch ((Enum_Actions_Shape)cbxActions.SelectedIndex)
                    {                        
                        case Enum_Actions_Shape.Rename:
                            lblValue.Text = "New Name";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;
                // Workbook and Number loops show none of these inputs, whatever the action.
                case Enum_Loops.Workbooks : case Enum_Loops.Numbers :
                          lblValue.Visible = false; txtValue.Visible = false;
                          lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                          lblColOffset.Visible = false; txtColOffset.Visible = false;
                          break;

                case Enum_Loops.ArrayItems:
                        // SetValue reuses the value box; DoNothing hides all three inputs.
                        switch ((Enum_Actions_ArrayItem)cbxActions.SelectedIndex) {
                            case Enum_Actions_ArrayItem.DoNothing:                        
                                lblValue.Visible = false; txtValue.Visible = false;
                                lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                                lblColOffset.Visible = false; txtColOffset.Visible = false;
                                break;
                            case Enum_Actions_ArrayItem.SetValue:
                                lblValue.Text = "Value";
                                lblValue.Visible = true; txtValue.Visible = true;
                                lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                                lblColOffset.Visible = false; txtColOffset.Visible = false;
                                break;
                        }
                        break;
                case Enum_Loops.NamedRanges :
                        switch ((Enum_Actions_NamedRanges)cbxActions.SelectedIndex) {
                            case Enum_Actions_NamedRanges.SetCellValue:
                                lblValue.Text = "Value";
                                lblValue.Visible = true; txtValue.Visible = true;
                                lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                                lblColOffset.Visible = false; txtColOffset.Visible = false;
                                break;
                            default:
                                lblValue.Visible = false; txtValue.Visible = false;
                                lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                                lblColOffset.Visible = false; txtColOffset.Visible = false;
                                break;
                        }
                        break;
                case Enum_Loops.ExternalLinks :
                        switch ((Enum_Actions_ExternalLinks)cbxActions.SelectedIndex) {
                            // FindAndReplace hides the value box and uses the two offset boxes for
                            // its find and replace texts.
                            case Enum_Actions_ExternalLinks.FindAndReplace :
                                lblValue.Visible = false; txtValue.Visible = false;
                                lblRowOffset.Visible = true; txtRowOffset.Visible = true;
                                lblColOffset.Visible = true; txtColOffset.Visible = true;
                                break;
                            default:
                                lblValue.Visible = false; txtValue.Visible = false;
                                lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                                lblColOffset.Visible = false; txtColOffset.Visible = false;
                                break;
                        }
                        break;
            }

            // Passes the field as the loop type, so inside AdjustActionControls the parameter and
            // _loopType hold the same value.
            AdjustActionControls(_loopType,cbxActions.SelectedIndex);

            if (ActionChanged != null)
                ActionChanged(this, null);
        }
        /// <summary>
        /// Refills the macro combo from the procedures the add-in reports. The combo is cleared
        /// first. When the add-in returns null, the macro settings dialog is shown modally and the
        /// combo stays empty. It uses connect directly, so SetConnect must have run before a
        /// RunMacro action is chosen.
        /// </summary>
        private void LoadSubsAndFuncs()
        {
            
            List<string> lstProcName = connect.GetListProcedures();

            cbxSubAndFunc.Items.Clear();
            if (lstProcName == null)
            {
                FrmMacroSettings msg = new FrmMacroSettings();
                msg.ShowDialog();
                return;
            }
            this.cbxSubAndFunc.Items.AddRange(lstProcName.ToArray());

        }

        // Allow Move/Copy Sheet Macro
        private void LoadSheetsForMoveOrCopy()
        {
            // Active workbook's sheets replace the list entirely, or the list is emptied when null
            // comes back, so names added through AddSheet do not survive this call.
            List<string> lstSheet1 = connect.GetSheetsOnActive();
            if (lstSheet1 == null)
                lstSheet.Clear();
            else
                lstSheet = lstSheet1;
            // Handler is called directly to rebuild the target combo. If the By box has no
            // selection yet, its index is -1 and this pass lists positions without "Last Sheet".
            // AdjustActionControls then selects By index 0, which runs the handler again and lists
            // sheet names.
            CbxByWhat_SelectedIndexChanged(null, null);

        }
        /// <summary>
        /// Sets tblMain column widths, labels and action-specific contents for the chosen action.
        /// Columns use Percent sizing, so a width of 0 hides a column and visible columns share the
        /// row in proportion; the widths need not add up to 100. The work runs in three passes.
        /// First come value box settings for Comment and shape Scale. Then the range button and
        /// sheet column are always hidden. Last, one layout branch per action family assigns its
        /// own widths.
        /// </summary>
        private void AdjustActionControls(Enum_Loops loopType, int idx)
        {

            // Comment widens the value box and zeroes every column except action and value; the
            // layout branches further down still run after this.
            if (loopType == Enum_Loops.Cells && idx == (int)Enum_Actions_Cell.Comment)
            {
                lblValue.Text = "Comment";
                tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_Action].Width = 35;
                txtValue.Width = 360;
                lblValue.Visible = true; txtValue.Visible = true;
                for (int i = CI_Sheet; i <= CI_Color; i++)
                {
                    if (i == CI_Value)
                    {
                        tblMain.ColumnStyles[i].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[i].Width = 50;
                    } else { 
                        tblMain.ColumnStyles[i].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[i].Width = 0;
                    }
                }
            }
            else
                if (loopType == Enum_Loops.Shapes && idx == (int)Enum_Actions_Shape.Scale)
                {
                    // Shape Scale prefills 1.75 each time it is chosen, replacing whatever the
                    // value box held.
                    lblValue.Text = "Scale";
                    txtValue.Width = 85;
                    txtValue.Text = "1.75";
                    lblValue.Visible = true;
                    txtValue.Visible = true;
                }
                else
                {
                    // Any other action gets the plain Value label and the narrow 85-pixel box
                    // back.
                    lblValue.Text = "Value";
                    txtValue.Width = 85;
                }

            // Range button and sheet column belong only to paste actions; they are hidden here and
            // shown again by the paste branch.
            btnSelectRange.Visible = false;
            tblMain.ColumnStyles[CI_Sheet].SizeType = SizeType.Percent;
            tblMain.ColumnStyles[CI_Sheet].Width = 0;

            //**************************************************************
            //    Copy/Move Sheet Macro
            //**************************************************************   
            if (loopType == Enum_Loops.Sheets && (idx == (int)Enum_Actions_Sheet.Move || idx == (int)Enum_Actions_Sheet.Copy))
            {
                // Move/Copy layout: action 35, before/after 15, by 15 and target 35, together 100,
                // with every other column zeroed.
                tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_Action].Width = 35;

                tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_Value].Width = 0;
                tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_Style].Width = 0;
                tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_RowOffset].Width = 0;
                tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_ColOffset].Width = 0;
                tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_SubFunc].Width = 0;
                tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_Color].Width = 0;
                tblMain.ColumnStyles[CI_BeforeAfter].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_BeforeAfter].Width = 15;
                tblMain.ColumnStyles[CI_By].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_By].Width = 15;
                tblMain.ColumnStyles[CI_BySheet].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_BySheet].Width = 35;

                // Picks the first entry of each selector that has none; the target combo only when
                // it has items. Setting By to 0 fires CbxByWhat_SelectedIndexChanged, which
                // rebuilds the targets as sheet names.
                if (cbxBeforeOrAfter.SelectedIndex == -1)
                    cbxBeforeOrAfter.SelectedIndex = 0;
                if (cbxByWhat.SelectedIndex == -1)
                    cbxByWhat.SelectedIndex = 0;
                if (cbxByWhich.SelectedIndex == -1 && cbxByWhich.Items.Count > 0)
                    cbxByWhich.SelectedIndex = 0;
            }
            else
                if ((this.LoopType == Enum_Loops.Cells && (idx == (int)Enum_Actions_Cell.CopyPaste || idx == (int)Enum_Actions_Cell.CutPaste)) ||
                    (_loopType == Enum_Loops.Rows && (idx == (int)Enum_Actions_Row.CopyPaste || idx == (int)Enum_Actions_Row.CutPaste))
                    || (_loopType == Enum_Loops.Columns && (idx == (int)Enum_Actions_Column.CopyPaste || idx == (int)Enum_Actions_Column.CutPaste))) {
                    // Current Excel selection is fetched only while no start range is cached, so a
                    // range picked or typed earlier survives a new layout of the row.
                    if (rngSelection == null && connect != null)
                        rngSelection = connect.RangeSelection();
                    if (rngSelection != null)
                    {
                        Excel.Worksheet wks = (Excel.Worksheet)rngSelection.Parent;
                        cbxSheet.Text = wks.Name;
                        // Address is read in A1 style and the $ signs are stripped, e.g. $B$3
                        // becomes B3. Writing it to the value box fires TxtControl_TextChanged,
                        // which checks it again through CheckRange for this paste action.
                        string strAddr = rngSelection.get_AddressLocal(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                        string strNew = strAddr.Replace("$", "");
                        txtValue.Text = strNew;
                    }

                    if (connect != null)
                    {                        
                        // Paste types are added in Enum_PasteType order, which ActPasteType relies
                        // on when it casts the position back; the first one is then selected.
                        int iCnt = Enum.GetNames(typeof(Enum_PasteType)).Length;
                        cbxStyle.Items.Clear();
                        for (int i = 0; i < iCnt; i++)
                        {
                            cbxStyle.Items.Add(Enum_Definition.GetPasteType((Enum_PasteType)i));
                        }
                        cbxStyle.SelectedIndex = 0;
                        cbxStyle.DropDownWidth = cbxStyle.Width + 50; 
                    }

                    lblValue.Text = "Start Range";
                    lblStyle.Text = "Paste Type";
                    lblValue.Visible = true; txtValue.Visible = true;
                    lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                    lblColOffset.Visible = false; txtColOffset.Visible = false;
                    // Button starts BtnSelectRange_Click, the only way to pick the start range in
                    // Excel rather than typing it.
                    btnSelectRange.Visible = true;

                    tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_RowOffset].Width = 0;
                    tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_ColOffset].Width = 0;
                    tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_SubFunc].Width = 0;
                    tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Color].Width = 0;
                    tblMain.ColumnStyles[CI_BeforeAfter].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_BeforeAfter].Width = 0;
                    tblMain.ColumnStyles[CI_By].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_By].Width = 0;
                    tblMain.ColumnStyles[CI_BySheet].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_BySheet].Width = 0;

                    // Visible columns: action 25, sheet 20, start range 25 and paste type 30,
                    // together 100.
                    tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Action].Width = 25;
                    tblMain.ColumnStyles[CI_Sheet].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Sheet].Width = 20;
                    tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Value].Width = 25;
                    tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Style].Width = 30;

                }
                else
                {

                    // All other actions: the style label is restored, and the move/copy and style
                    // columns are zeroed before the branch below sets its own widths.
                    lblStyle.Text = "Style";
                    tblMain.ColumnStyles[CI_BeforeAfter].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_BeforeAfter].Width = 0;
                    tblMain.ColumnStyles[CI_By].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_By].Width = 0;
                    tblMain.ColumnStyles[CI_BySheet].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_BySheet].Width = 0;
                    tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Style].Width = 0;

                    // Find and replace splits the row between two 135-pixel text boxes, and the
                    // value column keeps a 1 percent sliver. Both texts are cleared each time this
                    // action is chosen.
                    if (loopType == Enum_Loops.ExternalLinks && idx == (int)Enum_Actions_ExternalLinks.FindAndReplace) {
                        tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Action].Width = 35;
                        tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_RowOffset].Width = 32;
                        tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_ColOffset].Width = 32;
                        tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_SubFunc].Width = 0;

                        tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Value].Width = 1;
                        tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Color].Width = 0;
                        txtRowOffset.Width = 135;
                        txtColOffset.Width = 135;
                        lblRowOffset.Text = "Find"; 
                        lblColOffset.Text = "Replace";
                        txtRowOffset.Text=""; txtColOffset.Text = ""; 
                    }
                    else
                    if ((this.LoopType == Enum_Loops.Cells && idx == (int)Enum_Actions_Cell.RunMacro)  || 
                        (_loopType == Enum_Loops.Rows && idx ==(int)Enum_Actions_Row.RunMacro)  || 
                        (_loopType == Enum_Loops.Columns && idx ==(int)Enum_Actions_Column.RunMacro)  || 
                        (_loopType == Enum_Loops.Sheets && idx == (int)Enum_Actions_Sheet.RunMacro) ||
                        (_loopType == Enum_Loops.Workbooks && idx == (int)Enum_Actions_Workbook.RunMacro) ||
                        (_loopType == Enum_Loops.PivotTables && idx == (int)Enum_Actions_PivotTable.RunMacro) ||
                        (_loopType == Enum_Loops.Shapes && idx == (int)Enum_Actions_Shape.RunMacro) ||
                        (_loopType == Enum_Loops.Charts && idx == (int)Enum_Actions_Object.RunMacro) ||
                        (_loopType == Enum_Loops.Tables && idx == (int)Enum_Actions_Object.RunMacro) ||
                        (_loopType == Enum_Loops.Numbers && idx == (int)Enum_Actions_Number.RunMacro) ||
                        (_loopType == Enum_Loops.ArrayItems && idx == (int)Enum_Actions_ArrayItem.RunMacro) ||
                        (_loopType == Enum_Loops.ExternalLinks && idx == (int)Enum_Actions_ExternalLinks.RunMacro) ||
                        (_loopType == Enum_Loops.NamedRanges && idx == (int)Enum_Actions_NamedRanges.RunMacro)) {
                        // RunMacro layout, shared by the loop types in the condition above: the
                        // macro column takes 65 percent beside the 35 percent action column, and
                        // the procedure list is reloaded each time.
                        tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Action].Width = 35;
                        tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Value].Width = 0;
                        tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_RowOffset].Width = 0;
                        tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_ColOffset].Width = 0;
                        tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_SubFunc].Width = 65;
                        tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Color].Width = 0;
                        cbxSubAndFunc.Width = 200;
                        LoadSubsAndFuncs();
                    }
                    else
                        if ((_loopType == Enum_Loops.Cells && idx == (int)Enum_Actions_Cell.Highlight)  || 
                            (_loopType == Enum_Loops.Rows && idx == (int)Enum_Actions_Row.Highlight)  || 
                            (_loopType == Enum_Loops.Columns && idx == (int)Enum_Actions_Column.Highlight)) {
                            // Highlight for cells, rows or columns gives the color picker the 65
                            // percent column.
                            tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Action].Width = 35;
                            tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Value].Width = 0;
                            tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_RowOffset].Width = 0;
                            tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_ColOffset].Width = 0;
                            tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_SubFunc].Width = 0;
                            tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Color].Width = 65;
                        }
                        else if (_loopType == Enum_Loops.Cells && idx == (int)Enum_Actions_Cell.Style)
                        {
                            // Cell Style gives the style combo 50 percent beside the action
                            // column.
                            tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Action].Width = 35;
                            tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Style].Width = 50;
                            tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Value].Width = 0;
                            tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_RowOffset].Width = 0;
                            tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_ColOffset].Width = 0;
                            tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_SubFunc].Width = 0;
                            tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Color].Width = 0;
                        }
                        else if (loopType == Enum_Loops.Shapes && idx == (int)Enum_Actions_Shape.Scale)
                        {
                            // Shape Scale shows only the value column at 35 beside the action
                            // column.
                            tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Action].Width = 35;
                            tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Style].Width = 0;
                            tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Value].Width = 35;
                            tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_RowOffset].Width = 0;
                            tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_ColOffset].Width = 0;
                            tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_SubFunc].Width = 0;
                            tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Color].Width = 0;
                        }
                        else
                        {
                            // Default layout: action 35, value 30, row offset 20 and column offset
                            // 15. Labels return to the offset names and the boxes are reset to 0
                            // and 1, the same fallbacks ActRowOffset and ActColOffset use, so
                            // choosing such an action again discards typed offsets.
                            tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Action].Width = 35;
                            tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Value].Width = 30;
                            tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_RowOffset].Width = 20;
                            tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_ColOffset].Width = 15;
                            tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_SubFunc].Width = 0;
                            tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                            tblMain.ColumnStyles[CI_Color].Width = 0;
                            txtRowOffset.Width = 64;
                            txtColOffset.Width = 64;
                            lblRowOffset.Text = "Row Offset"; lblColOffset.Text = "Col Offset";
                            txtRowOffset.Text = "0"; txtColOffset.Text = "1";
                        }
                }
        }
        /// <summary>
        /// Action list is rebuilt on load and the first action selected again, replacing any
        /// selection made before the control loaded.
        /// </summary>
        private void LoopAction_Load(object sender, EventArgs e)
        {
            LoadActions();
        }
        /// <summary>
        /// Marks every key press as handled, which blocks typing in any control this handler is
        /// attached to.
        /// </summary>
        private void CbxActions_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Shared by the value and offset text boxes and by both change events of the style combo.
        /// Only copy/cut paste actions check the start range again here, and every call ends by
        /// raising ActionChanged.
        /// </summary>
        private void TxtControl_TextChanged(object sender, EventArgs e)
        {
            int idx = cbxActions.SelectedIndex;
            if ((LoopType == Enum_Loops.Cells && (idx == (int)Enum_Actions_Cell.CopyPaste || idx == (int)Enum_Actions_Cell.CutPaste)) ||
                    (_loopType == Enum_Loops.Rows && (idx == (int)Enum_Actions_Row.CopyPaste || idx == (int)Enum_Actions_Row.CutPaste))
                    || (_loopType == Enum_Loops.Columns && (idx == (int)Enum_Actions_Column.CopyPaste || idx == (int)Enum_Actions_Column.CutPaste)))
            {
                CheckRange();
            }   
            if (ActionChanged != null)
                ActionChanged(this, null);

        }
        /// <summary>
        /// Passes a hover over any child on as this control's own MouseHover, so code listening on
        /// LoopAction sees hovers over its labels and inputs.
        /// </summary>
        private void AllCtrl_MouseHover(object sender, EventArgs e)
        {            
            OnMouseHover(e);
        }

        // Reload Macro
        private void CbxSubAndFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ActionChanged != null)
                ActionChanged(this, null);
        }

        /// <summary>
        /// Typing a macro name raises ActionChanged just as picking one from the list does.
        /// </summary>
        private void CbxSubAndFunc_TextChanged(object sender, EventArgs e)
        {
            if (ActionChanged != null)
                ActionChanged(this, null);
        }

        /// <summary>
        /// Rebuilds the move/copy target list from lstSheet. By index 0 lists sheet names. Any
        /// other index lists positions 1..n, and index 1 also appends "Last Sheet". The previous
        /// target index is kept while it still fits. Example: with three sheets and "Last Sheet"
        /// (index 3) selected, switching By to names gives three items; 3 is out of range, so the
        /// first sheet is selected.
        /// </summary>
        private void CbxByWhat_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // No selection (-1) counts as 0, so the first new item gets picked.
            int iOld = cbxByWhich.SelectedIndex;
            if (iOld == -1)
                iOld = 0;

            cbxByWhich.Items.Clear();
            for (int i = 0; i < lstSheet.Count; i++)
            {
                if (cbxByWhat.SelectedIndex == 0)
                {
                    cbxByWhich.Items.Add(lstSheet[i]);
                }
                else
                    cbxByWhich.Items.Add((i + 1).ToString());                    
            }
            if (cbxByWhat.SelectedIndex == 1)
                cbxByWhich.Items.Add("Last Sheet");

            if (iOld < cbxByWhich.Items.Count)
                cbxByWhich.SelectedIndex = iOld;
            else if (cbxByWhich.Items.Count > 0)
                cbxByWhich.SelectedIndex = 0;

            if (ActionChanged != null)
                ActionChanged(this, null);
        }

        private void CbxBeforeOrAfter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ActionChanged != null)
                ActionChanged(this, null);
        }

        private void CbxByWhich_TextChanged(object sender, EventArgs e)
        {
            if (ActionChanged != null)
                ActionChanged(this, null);
        }

        private void CbxByWhich_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ActionChanged != null)
                ActionChanged(this, null);
        }

        /// <summary>
        /// Picking a color only notifies the owner; ActColor converts the value when it is read.
        /// </summary>
        private void CpColor_ColorChanged(object sender, EventArgs e)
        {
            if (ActionChanged != null)
                ActionChanged(this, null);
        }


        /// <summary>
        /// Follows Parent links up to the topmost control, which the caller treats as the hosting
        /// form.
        /// </summary>
        private Control GetParentForm(Control ctl)
        {
            while (true)
            {
                if (ctl.Parent == null) return ctl;
                ctl = ctl.Parent;
            }
        }
        /// <summary>
        /// Hides the hosting form around connect.SelectRange, which receives the cached start
        /// range, and shows the form again afterwards. A non-null result is cut down to its
        /// top-left cell, normalized for row or column loops, and written to the sheet and value
        /// boxes. A null result leaves everything as it was.
        /// </summary>
        private void BtnSelectRange_Click(object sender, EventArgs e)
        {
            Form frmMain = (Form)GetParentForm(this);
            frmMain.Visible = false;

            Excel.Range rng = connect.SelectRange(null,"",rngSelection);
            if (rng != null)
            {
                if (rngSelection != null) { 
                    string addr = rngSelection.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                }
                rngSelection = rng;
                rngSelection = (Excel.Range)rngSelection.Cells[1, 1];
                // Row loops pin the start to column A and column loops to row 1. Example: D7 moves
                // 1-4 = -3 columns to A7 for rows, or 1-7 = -6 rows to D1 for columns.
                if (_loopType == Enum_Loops.Rows)
                    rngSelection = rngSelection.Offset[0, 1 - rngSelection.Column];
                else
                if (_loopType == Enum_Loops.Columns)
                    rngSelection = rngSelection.Offset[1 - rngSelection.Row, 0];                

                string strAddr = rngSelection.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                Excel.Worksheet wks = (Excel.Worksheet)rngSelection.Parent;
                cbxSheet.Text = wks.Name;
                // Address is written without $ signs, in the same form the paste layout and
                // CheckRange write.
                txtValue.Text = strAddr.Replace("$", "");
            }

            frmMain.Visible = true;

        }

        #endregion

        /// <summary>
        /// Changing the sheet resolves the typed start address again on the new sheet before
        /// notifying the owner.
        /// </summary>
        private void cbxSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckRange();
            if (ActionChanged != null)
                ActionChanged(this, null);
        }

        /// <summary>
        /// Checks the value box as a start cell and normalizes it. When StringUtils.IsCell accepts
        /// the text, it is resolved in the workbook stored by SetConnect, on the chosen sheet or on
        /// the active sheet when none is chosen. It is then cached as rngSelection, moved to column
        /// A for row loops or row 1 for column loops, and written back in black without $ signs.
        /// Any other text turns the box red and keeps the earlier cached range. Example: C5 in a
        /// Columns loop becomes C1.
        /// </summary>
        private void CheckRange()
        {
            string strSheet = cbxSheet.Text;
            string strRng = txtValue.Text.Trim();
            if (StringUtils.IsCell(strRng))
            {
                Excel.Range rng;
                if (strSheet == "")
                    rng = ((Excel.Worksheet)workbook.ActiveSheet).get_Range(strRng);                    
                else
                    rng = ((Excel.Worksheet)workbook.Worksheets[strSheet]).get_Range(strRng);

                rngSelection = rng;
                if (_loopType == Enum_Loops.Rows) {
                    rngSelection = rngSelection.Offset[0, 1 - rngSelection.Column];
                } else
                if (_loopType == Enum_Loops.Columns) { 
                    rngSelection = rngSelection.Offset[1 - rngSelection.Row, 0];
                }

                string strAddr = rngSelection.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                string strNew = strAddr.Replace("$", "");
                txtValue.Text = strNew;

                txtValue.ForeColor = System.Drawing.Color.Black;
            }
            else
                txtValue.ForeColor = System.Drawing.Color.Red;
        }
    }
}
