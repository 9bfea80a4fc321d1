/*
 * Lets the user choose one filter criterion for a loop and, depending on it, a comparison
 * operator, a comparison value and an "nth" step. Setting LoopType refills the criteria list with
 * display names from the GetCriteriaNameFor* helpers and selects the first entry. That selection
 * change rebuilds the comparison list, sets the four grid column widths and shows or hides each
 * input. Every edit to the criterion, the comparison or either text box raises CriteriaChanged,
 * and the owner reads the choices back through CrtIndex, CmpIndex, CrtValue and CrtNth. The Sheets
 * "by Name" criterion also opens a sheet picker from the enclosing FrmLoops window.
 */
using System;
using System.Windows.Forms;

namespace nortaLix.UserCtrl
{
    public partial class LoopCriteria : UserControl
    {
        /// <summary>
        /// Raised after the criterion, the comparison or the text of txtValue or txtNth changes. It
        /// is always raised with a null sender and null event args, so handlers must read the state
        /// from the control's properties.
        /// </summary>
        public event EventHandler CriteriaChanged;

        #region PROPERTIES

        /// <summary>
        /// The displayed name of the selected criterion, as produced by the GetCriteriaNameFor*
        /// helpers, not an enum name.
        /// </summary>
        public string CrtString => cbxCriteria.Text;
        /// <summary>
        /// Position in the criteria list that LoadCriteria built. It matches the enum value only
        /// while that enum's values start at 0 and have no gaps.
        /// </summary>
        public int CrtIndex
        {
            get
            {
                return cbxCriteria.SelectedIndex;
            }
            set
            {
                // WinForms throws ArgumentOutOfRangeException for an index outside the current
                // items, and -1 clears the selection. A valid change raises
                // CbxCriteria_SelectedIndexChanged, which rebuilds the comparison list.
                cbxCriteria.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Returns -1 when the comparison list is empty, as it is for criteria that need no
        /// comparison, or when nothing is selected.
        /// </summary>
        public int CmpIndex => cbxComparison.SelectedIndex;

        /// <summary>
        /// Setting this raises TextChanged on txtValue, and therefore CriteriaChanged.
        /// </summary>
        public string CrtValue
        {
            get
            {
                return txtValue.Text;
            }
            set
            {
                // The Sheets picker also writes here, through BtnSelectSheets_Click.
                txtValue.Text = value;
            }
        }

        /// <summary>
        /// Text of the nth box. The Cells nth branch of CbxCriteria_SelectedIndexChanged replaces a
        /// blank or non-numeric value with "3".
        /// </summary>
        public string CrtNth
        {
            get
            {
                return txtNth.Text;
            }
            set
            {
                txtNth.Text = value;
            }
        }

        /// <summary>
        /// Number shown in the header label. The designer text stays in place until No is first
        /// set.
        /// </summary>
        private string _No = "1";
        public string No { 
            get
            {
                return _No;
            }
            set
            {
                _No = value;
                // Only the label text is trimmed. Setting "  2 " shows "Criteria 2", while No
                // still returns "  2 ". A null value throws at Trim after _No has already been
                // stored.
                lblCriteria.Text = "Criteria " + _No.Trim();
            }
        }

        private Forms.Enum_Loops _loopType;
        /// <summary>
        /// Every assignment refills the criteria list through LoadCriteria, even when the value is
        /// unchanged. This resets the selection to the first item and raises CriteriaChanged.
        /// </summary>
        public Forms.Enum_Loops LoopType
        {
            get
            {
                return _loopType;
            }
            set
            {
                _loopType = value;
                // Must run after _loopType is stored, because LoadCriteria and the Is* checks read
                // the field, not the property.
                LoadCriteria();
            }
        }

        #endregion


        #region CONSTRUCTOR

        public LoopCriteria()
        {
            InitializeComponent();
            // Lets the drop-down list open wider than the 156-pixel grid column that holds the
            // box.
            cbxCriteria.DropDownWidth = 175;
        }

        #endregion 


        #region METHODS

        /// <summary>
        /// Returns "" for any value without a case. The same rule applies to each of the name
        /// lookups below.
        /// </summary>
        public string GetCriteriaName(Utils.Enum_Criteria_Item value)
        {
            string str = "";

            switch (value)
            {
                case Utils.Enum_Criteria_Item.Value:
                    str = "Value";
                    break;
                case Utils.Enum_Criteria_Item.ValueOffsetCol:
                    str = "Value (Offset 1 col)";
                    break;
                case Utils.Enum_Criteria_Item.Name:
                    str = "Name";
                    break;
                case Utils.Enum_Criteria_Item.Type:
                    str = "Type";
                    break;
                case Utils.Enum_Criteria_Item.Link:
                    str = "Link";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Lists only the first ten cell criteria. LoadCriteria uses GetCriteriaNameForCell, which
        /// also covers Style, Errors, Dups and the positive/negative number items.
        /// </summary>
        public string GetCriteriaName_Cell(Utils.Enum_Criteria_Item_Cell value)
        {
            string str = "";

            switch (value)
            {
                case Utils.Enum_Criteria_Item_Cell.Value:
                    str = "Cells with Certain Values";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Odd:
                    str = "Cells in Odd Rows";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Even:
                    str = "Cells in Even Rows";
                    break;
                case Utils.Enum_Criteria_Item_Cell.nth:
                    str = "Every nth Cell";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Hidden:
                    str = "Hidden Cells";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Visible:
                    str = "Visible Cells";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Comment:
                    str = "Cells with Comments";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Number:
                    str = "Cells with Numbers";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Date:
                    str = "Cells with Dates";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Text:
                    str = "Cells with Text";
                    break;
            }

            return str;
        }

        /// <summary>
        /// These symbols and words fill the comparison box for value criteria.
        /// CbxComparison_SelectedIndexChanged tests the displayed text against the exact "IsText"
        /// string returned here, so changing that text changes when the value box is hidden.
        /// </summary>
        public string GetComparisonName(Utils.Enum_Comparison_Value value)
        {
            string str = "";

            switch (value)
            {
                case Utils.Enum_Comparison_Value.Equals:
                    str = "=";
                    break;
                case Utils.Enum_Comparison_Value.DoesNotEqual:
                    str = "<>";
                    break;
                case Utils.Enum_Comparison_Value.Large:
                    str = ">";
                    break;
                case Utils.Enum_Comparison_Value.LargeOrEqual:
                    str = ">=";
                    break;
                case Utils.Enum_Comparison_Value.Small:
                    str = "<";
                    break;
                case Utils.Enum_Comparison_Value.SmallOrEqual:
                    str = "<=";
                    break;
                case Utils.Enum_Comparison_Value.IsText:
                    str = "IsText";
                    break;
                case Utils.Enum_Comparison_Value.BeginsWith:
                    str = "Begins With";
                    break;
                case Utils.Enum_Comparison_Value.DoesNotBeginWith:
                    str = "Does Not Begin With";
                    break;
                case Utils.Enum_Comparison_Value.EndsWith:
                    str = "Ends With";
                    break;
                case Utils.Enum_Comparison_Value.DoesNotEndWith:
                    str = "Does Not End With";
                    break;
                case Utils.Enum_Comparison_Value.Contains:
                    str = "Contains";
                    break;
                case Utils.Enum_Comparison_Value.DoesNotContain:
                    str = "Does Not Contain";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Text comparisons offered for name-type criteria. CbxCriteria_SelectedIndexChanged adds
        /// them in enum value order and preselects either index 0 or the Contains entry.
        /// </summary>
        public string GetComparisonName(Utils.Enum_Comparison_Name value)
        {
            string str = "";

            switch (value)
            {
                case Utils.Enum_Comparison_Name.Equals:
                    str = "Equals";
                    break;
                case Utils.Enum_Comparison_Name.DoesNotEqual:
                    str = "Does Not Equal";
                    break;
                case Utils.Enum_Comparison_Name.BeginsWith:
                    str = "Begins With";
                    break;
                case Utils.Enum_Comparison_Name.DoesNotBeginWith:
                    str = "Does Not Begin With";
                    break;
                case Utils.Enum_Comparison_Name.EndsWith:
                    str = "Ends With";
                    break;
                case Utils.Enum_Comparison_Name.DoesNotEndWith:
                    str = "Does Not End With";
                    break;
                case Utils.Enum_Comparison_Name.Contains:
                    str = "Contains";
                    break;
                case Utils.Enum_Comparison_Name.DoesNotContain:
                    str = "Does Not Contain";
                    break;
            }

            return str;
        }

        private void CbxComparison_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every typed character stops free text from being entered in the combo
            // box. Arrow keys arrive as KeyDown, not KeyPress, so they can still change the
            // selection.
            e.Handled = true;
        }

        /// <summary>
        /// Names for the shape-type comparison list. It is used when the Shapes "by Type" criterion
        /// hides the value box, so the chosen type is the whole filter.
        /// </summary>
        public string GetComparisonName(Utils.Enum_Comparison_Type value)
        {
            string str = "";

            switch (value)
            {
                case Utils.Enum_Comparison_Type.AutoShape:
                    str = "AutoShape";
                    break;
                case Utils.Enum_Comparison_Type.Callout:
                    str = "Callout";
                    break;
                case Utils.Enum_Comparison_Type.Canvas:
                    str = "Canvas";
                    break;
                case Utils.Enum_Comparison_Type.Chart:
                    str = "Chart";
                    break;
                case Utils.Enum_Comparison_Type.Comment:
                    str = "Comment";
                    break;
                case Utils.Enum_Comparison_Type.ContentOfficeAddin:
                    str = "Content Office Add-in";
                    break;
                case Utils.Enum_Comparison_Type.Diagram:
                    str = "Diagram";
                    break;
                case Utils.Enum_Comparison_Type.EmbeddedOLEobject:
                    str = "Embedded OLE object";
                    break;
                case Utils.Enum_Comparison_Type.FormControl:
                    str = "Form Control";
                    break;
                case Utils.Enum_Comparison_Type.Freeform:
                    str = "Freeform";
                    break;
                case Utils.Enum_Comparison_Type.Graphic:
                    str = "Graphic";
                    break;
                case Utils.Enum_Comparison_Type.Group:
                    str = "Group";
                    break;
                case Utils.Enum_Comparison_Type.SmartArtGraphic:
                    str = "SmartArt Graphic";
                    break;
                case Utils.Enum_Comparison_Type.Ink:
                    str = "lnk";
                    break;
                case Utils.Enum_Comparison_Type.InkComment:
                    str = "lnk Comment";
                    break;
                case Utils.Enum_Comparison_Type.Line:
                    str = "Line";
                    break;
                case Utils.Enum_Comparison_Type.LinkedGraphic:
                    str = "Linked Graphic";
                    break;
                case Utils.Enum_Comparison_Type.LinkedOLEobject:
                    str = "Linked OLE object";
                    break;
                case Utils.Enum_Comparison_Type.LinkedPicture:
                    str = "Linked Picture";
                    break;
                case Utils.Enum_Comparison_Type.Media:
                    str = "Media";
                    break;
                case Utils.Enum_Comparison_Type.OLEControlObject:
                    str = "OLE Control Object";
                    break;
                case Utils.Enum_Comparison_Type.Picture:
                    str = "Picture";
                    break;
                case Utils.Enum_Comparison_Type.Placeholder:
                    str = "Placeholder";
                    break;
                case Utils.Enum_Comparison_Type.ScriptAnchor:
                    str = "Script Anchor";
                    break;
                case Utils.Enum_Comparison_Type.MixedShapeType:
                    str = "Mixed Shape Type";
                    break;
                case Utils.Enum_Comparison_Type.Table:
                    str = "Table";
                    break;
                case Utils.Enum_Comparison_Type.TextBox:
                    str = "Text Box";
                    break;
                case Utils.Enum_Comparison_Type.TextEffect:
                    str = "Text Effect";
                    break;
                case Utils.Enum_Comparison_Type.WebVideo:
                    str = "Web Video";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Gets criteria name of Item_Sheet. Eg: Criteria Item_Sheet = SheetByName -> return "Sheet(s) by Name"
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetCriteriaNameForSheet(Utils.Enum_Criteria_Item_Sheet item)
        {
            // Empty string for an unmatched value, which would show as a blank item in the
            // criteria list.
            string str = "";

            switch (item)
            {
                case Utils.Enum_Criteria_Item_Sheet.SheetByName:
                    str = "Sheet(s) by Name";
                    break;
                case Utils.Enum_Criteria_Item_Sheet.SheetByPosition:
                    str = "Sheet(s) by Position";
                    break;
                case Utils.Enum_Criteria_Item_Sheet.AllSheets:
                    str = "All";
                    break;
                case Utils.Enum_Criteria_Item_Sheet.AllExceptActive:
                    str = "All Except Active";
                    break;
                case Utils.Enum_Criteria_Item_Sheet.EmptySheets:
                    str = "Empty Sheets";
                    break;
                case Utils.Enum_Criteria_Item_Sheet.NonEmptySheets:
                    str = "NonEmpty Sheets";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Gets criteria name of Item_WorkBook. Eg: Criteria Item_WorkBook = Name -> return "Workbook(s) by Name"
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetCriteriaNameForWorkbook(Utils.Enum_Criteria_Item_WorkBook item)
        {
            // Empty string for an unmatched value. LoadCriteria adds one entry per enum value, so
            // a new enum member needs a case here.
            string str = "";

            switch (item)
            {
                case Utils.Enum_Criteria_Item_WorkBook.Name:
                    str = "Workbook(s) by Name";
                    break;
                case Utils.Enum_Criteria_Item_WorkBook.AllWorkbook:
                    str = "All Workbook";
                    break;
                case Utils.Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook:
                    str = "All Except ThisWorkbook";
                    break;
                case Utils.Enum_Criteria_Item_WorkBook.AllExceptActiveWorkbook:
                    str = "All Except ActiveWorkbook";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Gets criteria name of Item_Shape. Eg: Criteria Item_Shape = Name -> return "Shape(s) by Name"
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetCriteriaNameForShape(Utils.Enum_Criteria_Item_Shape item)
        {
            // Empty string for an unmatched value. LoadCriteria adds every enum member except the
            // last one to the list.
            string str = "";

            switch (item)
            {
                case Utils.Enum_Criteria_Item_Shape.Name:
                    str = "Shape(s) by Name";
                    break;
                case Utils.Enum_Criteria_Item_Shape.Type:
                    str = "Shape(s) by Type";
                    break;
                case Utils.Enum_Criteria_Item_Shape.AllOnActiveSheet:
                    str = "All Shapes on ActiveSheet";
                    break;
                case Utils.Enum_Criteria_Item_Shape.AllInWorkbook:
                    str = "All Shapes in Workbook";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Gets criteria name of Item_Cell. Eg: Criteria Item_Cell = Value -> return "Cells with Certain Values"
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetCriteriaNameForCell(Utils.Enum_Criteria_Item_Cell item)
        {
            // Empty string for an unmatched value. The Cells branch of
            // CbxCriteria_SelectedIndexChanged compares list positions with Style and nth, so the
            // enum values must stay at 0, 1, 2, and so on for those checks to match the list.
            string str = "";

            switch (item)
            {
                case Utils.Enum_Criteria_Item_Cell.Value:
                    str = "Cells with Certain Values";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Odd:
                    str = "Cells in Odd Rows";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Even:
                    str = "Cells in Even Rows";
                    break;
                case Utils.Enum_Criteria_Item_Cell.nth:
                    str = "Every nth Cell";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Hidden:
                    str = "Hidden Cells";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Visible:
                    str = "Visible Cells";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Comment:
                    str = "Cells with Comments";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Number:
                    str = "Cells with Numbers";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Date:
                    str = "Cells with Dates";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Text:
                    str = "Cells with Text";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Style:
                    str = "Cells with Certain Style";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Errors:
                    str = "Cells with Errors";
                    break;
                case Utils.Enum_Criteria_Item_Cell.Dups:
                    str = "Duplicate Values";
                    break;
                case Utils.Enum_Criteria_Item_Cell.PositiveNumber:
                    str = "Cells with Positive Numbers";
                    break;
                case Utils.Enum_Criteria_Item_Cell.NegativeNumber:
                    str = "Cells with Negative Numbers";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Gets criteria name of Item_Row. Eg: Criteria Item_Row = Value -> return "Rows with Certain Cell Values"
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetCriteriaNameForRow(Utils.Enum_Criteria_Item_RowsAndColumns item)
        {
            // The same enum serves rows and columns, and only the wording differs from
            // GetCriteriaNameForCol. Both lists therefore share indexes, which the nth check in
            // CbxCriteria_SelectedIndexChanged relies on.
            string str = "";

            switch (item)
            {
                case Utils.Enum_Criteria_Item_RowsAndColumns.Value:
                    str = "Rows with Certain Cell Values";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.Blank:
                    str = "Blank Rows";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.Odd:
                    str = "Odd Rows";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.Even:
                    str = "Even Rows";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.nth:
                    str = "Every nth Row";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.Hidden:
                    str = "Hidden Row";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.Visible:
                    str = "Visible Row";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Gets criteria name of Item_Col. Eg: Criteria Item_Col = Value -> return "Columns with Certain Cell Values"
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetCriteriaNameForCol(Utils.Enum_Criteria_Item_RowsAndColumns item)
        {
            // Empty string for an unmatched value. This mirrors GetCriteriaNameForRow item for
            // item.
            string str = "";

            switch (item)
            {
                case Utils.Enum_Criteria_Item_RowsAndColumns.Value:
                    str = "Columns with Certain Cell Values";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.Blank:
                    str = "Blank Columns";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.Odd:
                    str = "Odd Columns";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.Even:
                    str = "Even Columns";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.nth:
                    str = "Every nth Column";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.Hidden:
                    str = "Hidden Column";
                    break;
                case Utils.Enum_Criteria_Item_RowsAndColumns.Visible:
                    str = "Visible Column";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Rebuilds the criteria list for the current _loopType and returns the grid to the default
        /// layout of 156, 0, 156 and 208 pixels. The nth column is collapsed and the comparison and
        /// value columns are open until the selection handler adjusts them.
        /// </summary>
        public void LoadCriteria()
        {
            cbxCriteria.Items.Clear();
            
            //clear spaces
            tblMain.ColumnStyles[0].Width = 156;
            tblMain.ColumnStyles[1].Width = 0;
            tblMain.ColumnStyles[2].Width = 156;
            tblMain.ColumnStyles[3].Width = 208;
            
            // A loop type without a case leaves the list empty. The selection is then never set,
            // and the comparison area keeps its previous state.
            switch (_loopType)
            {
                case Forms.Enum_Loops.Cells:
                    // Enum.GetValues returns the members ordered by value, and unboxing each one
                    // to int assumes an int-based enum. With values 0, 1, 2, and so on, each list
                    // index equals the enum value.
                    foreach (int i in Enum.GetValues(typeof(Utils.Enum_Criteria_Item_Cell)))
                    {
                        cbxCriteria.Items.Add(GetCriteriaNameForCell((Utils.Enum_Criteria_Item_Cell)i));
                    }
                    break;
                case Forms.Enum_Loops.Rows:
                    foreach (int i in Enum.GetValues(typeof(Utils.Enum_Criteria_Item_RowsAndColumns)))
                    {
                        cbxCriteria.Items.Add(GetCriteriaNameForRow((Utils.Enum_Criteria_Item_RowsAndColumns)i));
                    }
                    break;
                case Forms.Enum_Loops.Columns:
                    foreach (int i in Enum.GetValues(typeof(Utils.Enum_Criteria_Item_RowsAndColumns)))
                    {
                        cbxCriteria.Items.Add(GetCriteriaNameForCol((Utils.Enum_Criteria_Item_RowsAndColumns)i));
                    }
                    break;
                case Forms.Enum_Loops.Sheets:
                    foreach (int i in Enum.GetValues(typeof(Utils.Enum_Criteria_Item_Sheet)))
                    {
                        cbxCriteria.Items.Add(GetCriteriaNameForSheet((Utils.Enum_Criteria_Item_Sheet)i));
                    }
                    break;
                case Forms.Enum_Loops.Workbooks:
                    foreach (int i in Enum.GetValues(typeof(Utils.Enum_Criteria_Item_WorkBook)))
                    {
                        cbxCriteria.Items.Add(GetCriteriaNameForWorkbook((Utils.Enum_Criteria_Item_WorkBook)i));
                    }
                    break;
                case Forms.Enum_Loops.Charts:
                case Forms.Enum_Loops.PivotTables:
                case Forms.Enum_Loops.Tables:
                case Forms.Enum_Loops.NamedRanges:
                    cbxCriteria.Items.Add(GetCriteriaName(Utils.Enum_Criteria_Item.Name));
                    break;
                case Forms.Enum_Loops.Shapes:
                    // The loop adds values 0 through count minus 2, so the last declared Shape
                    // criterion is left out. For the four members named in
                    // GetCriteriaNameForShape, that gives the Name, Type and AllOnActiveSheet
                    // entries, assuming those values are 0, 1 and 2.
                    int MaxEnum = Enum.GetNames(typeof(Utils.Enum_Criteria_Item_Shape)).Length - 1;
                    for (int i=0; i<MaxEnum; i++)
                    {
                        cbxCriteria.Items.Add(GetCriteriaNameForShape((Utils.Enum_Criteria_Item_Shape)i));
                    }
                    break;
                case Forms.Enum_Loops.Numbers:
                case Forms.Enum_Loops.ArrayItems:
                    cbxCriteria.Items.Add(GetCriteriaName(Utils.Enum_Criteria_Item.Value));
                    break;
                case Forms.Enum_Loops.ExternalLinks:
                    cbxCriteria.Items.Add(GetCriteriaName(Utils.Enum_Criteria_Item.Link));
                    break;
            }

            // Selecting index 0 raises CbxCriteria_SelectedIndexChanged, which builds the
            // comparison list and layout for the first criterion and fires CriteriaChanged.
            if (cbxCriteria.Items.Count > 0)
                cbxCriteria.SelectedIndex = 0;
        }

        private void CbxCriteria_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same as the comparison box: typed characters are discarded, so only listed criteria
            // can be chosen.
            e.Handled = true;
        }

        /// <summary>
        /// True when the selected criterion compares an item's value. In each listed loop type that
        /// is index 0, which is the Value entry first added by LoadCriteria.
        /// </summary>
        private bool IsCriteriaValue()
        {
            int i = cbxCriteria.SelectedIndex;
            if ((_loopType == Forms.Enum_Loops.Cells && i == 0) ||
                (_loopType == Forms.Enum_Loops.Rows && i == 0) ||
                (_loopType == Forms.Enum_Loops.Columns && i == 0) ||
                (_loopType == Forms.Enum_Loops.Numbers && i == 0) ||
                (_loopType == Forms.Enum_Loops.ArrayItems && i == 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only Sheets by Position counts as numeric. It gets the first six comparison operators,
        /// with no text comparisons.
        /// </summary>
        private bool IsCriteriaNumber()
        {
            int i = cbxCriteria.SelectedIndex;
            if ((_loopType == Forms.Enum_Loops.Sheets && i == (int)Utils.Enum_Criteria_Item_Sheet.SheetByPosition))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Marks the criteria whose value is compared as text. For Cells, index 10 follows the
        /// order in GetCriteriaNameForCell. Index 0 for Workbooks, Sheets and Shapes is the "by
        /// Name" item, and the only item (Name or Link) of the remaining object loops.
        /// </summary>
        private bool IsCriteriaString()
        {
            // Checks the Cells Style criterion and index 0 of the other object loops. For
            // ExternalLinks, index 0 is the single Link item.
            int i = cbxCriteria.SelectedIndex;
            if ((_loopType == Forms.Enum_Loops.Cells && i == (int)Utils.Enum_Criteria_Item_Cell.Style) ||
                (_loopType == Forms.Enum_Loops.Workbooks && i == 0) ||
                (_loopType == Forms.Enum_Loops.Sheets && i == 0) ||
                (_loopType == Forms.Enum_Loops.Shapes && i == 0) ||
                (i == 0 && (_loopType == Forms.Enum_Loops.Charts || _loopType == Forms.Enum_Loops.PivotTables
                    || _loopType == Forms.Enum_Loops.Tables || _loopType == Forms.Enum_Loops.ExternalLinks
                    || _loopType == Forms.Enum_Loops.NamedRanges)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only for Shapes "by Type". That criterion fills the comparison box with shape types
        /// and hides the value box.
        /// </summary>
        private bool IsCriteriaType()
        {
            int i = cbxCriteria.SelectedIndex;
            if ((_loopType == Forms.Enum_Loops.Shapes && i == (int)Utils.Enum_Criteria_Item_Shape.Type) ||
                (_loopType == Forms.Enum_Loops.Shapes && i == (int)Utils.Enum_Criteria_Item_Shape.Type))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the comparison list and the layout whenever the criterion changes. The four Is*
        /// flags are tested in order (value, number, string, type), and the first true flag chooses
        /// the operator list. The loop type then chooses column widths and visibility, and a final
        /// pass reopens the comparison and value inputs when any flag is set. The handler then
        /// raises CriteriaChanged.
        /// </summary>
        private void CbxCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is cleared before the branches run, so a criterion with no flag ends with
            // an empty list and a disabled comparison box further down.
            cbxComparison.Items.Clear();

            int i = 0;
        
            int MaxEnum = 0;

            // The Sheets picker button is hidden at the start and shown again only for the Sheets
            // name criterion near the end.
            btnSelectSheets.Visible = false;
            bool isValue = IsCriteriaValue();
            bool isNumber = IsCriteriaNumber();
            bool isString = IsCriteriaString();
            bool isType = IsCriteriaType();

            if (isValue)
            {
                lblValue.Visible = true;
                txtValue.Visible = true;

                // The full operator list for Cells, Rows, Columns and ArrayItems. Numbers is cut
                // to values 0 through 5, the same six used for sheet positions.
                MaxEnum = Enum.GetNames(typeof(Utils.Enum_Comparison_Value)).Length;
                if (_loopType == Forms.Enum_Loops.Numbers)
                {
                    MaxEnum = 6;
                }

                for (i=0; i<MaxEnum; i++)
                {
                    cbxComparison.Items.Add(GetComparisonName((Utils.Enum_Comparison_Value)i));
                }

                // The Tag records which list was built. A criterion with no flag leaves the
                // previous Tag in place.
                txtValue.Tag = "Value";
            }
            else if (isNumber)
            {
                lblValue.Visible = true;
                txtValue.Visible = true;

                // Six operators, enum values 0 through 5 of Enum_Comparison_Value.
                MaxEnum = 6;
                for (i = 0; i < MaxEnum; i++)
                {
                    cbxComparison.Items.Add(GetComparisonName((Utils.Enum_Comparison_Value)i));
                }

                txtValue.Tag = "Number";
            }
            else if (isString)
            {
                lblValue.Visible = true;
                txtValue.Visible = true;

                MaxEnum = Enum.GetNames(typeof(Utils.Enum_Comparison_Name)).Length;
                for (i = 0; i < MaxEnum; i++)
                {
                    cbxComparison.Items.Add(GetComparisonName((Utils.Enum_Comparison_Name)i));
                }

                txtValue.Tag = "Name";
                // Setting SelectedIndex here raises CbxComparison_SelectedIndexChanged, and so
                // CriteriaChanged, before the layout below is applied. Sheets starts at the first
                // name comparison, while every other name criterion starts at Contains.
                if (_loopType == Forms.Enum_Loops.Sheets)
                {
                    cbxComparison.SelectedIndex = 0;
                }
                else
                {
                    cbxComparison.SelectedIndex = (int)Utils.Enum_Comparison_Name.Contains;
                }
            }
            else if (isType)
            {
                // No value is typed for a shape type, because the type picked in the comparison
                // box is the whole filter.
                lblValue.Visible = false;
                txtValue.Visible = false;

                MaxEnum = Enum.GetNames(typeof(Utils.Enum_Comparison_Type)).Length;
                for (i = 0; i < MaxEnum; i++)
                {
                    cbxComparison.Items.Add(GetComparisonName((Utils.Enum_Comparison_Type)i));
                }
                
                txtValue.Tag = "Type";
            }

            //--------------------------------------
            txtValue.Width = 103;
            // Cells layout example: a criterion with no flag (such as Odd) uses columns of 156,
            // 156, 0 and 0 pixels, so only the criterion and the nth column take space. A flagged
            // criterion switches to 156, 0, 156 and 208 and collapses the nth column.
            if (_loopType == Forms.Enum_Loops.Cells)
            {
                tblMain.ColumnStyles[0].Width = 156;
                tblMain.ColumnStyles[1].Width = 156;
                tblMain.ColumnStyles[2].Width = 0;
                tblMain.ColumnStyles[3].Width = 0;

                lblComparison.Visible = false;
                lblValue.Visible = false;
                cbxComparison.Visible = false;
                txtValue.Visible = false;

                // lblNth and txtNth are not hidden here. Column 1 is set to width 0, which is what
                // removes them from view.
                if (isValue || isNumber || isString || isType)
                {
                    tblMain.ColumnStyles[0].Width = 156;
                    tblMain.ColumnStyles[1].Width = 0;
                    tblMain.ColumnStyles[2].Width = 156;
                    tblMain.ColumnStyles[3].Width = 208;

                    lblComparison.Visible = true;
                    lblValue.Visible = true;
                    cbxComparison.Visible = true;
                    txtValue.Visible = true;

                    cbxComparison.Enabled = true;
                }
                else if (cbxCriteria.SelectedIndex == (int)Utils.Enum_Criteria_Item_Cell.nth)
                {
                    // Column 1 keeps its 156-pixel width from above, so the nth box sits beside
                    // the criterion while the comparison columns have width 0.
                    lblNth.Visible = true;
                    txtNth.Visible = true;

                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;

                    // Writing "3" raises TxtValue_TextChanged and so CriteriaChanged, in addition
                    // to the event raised at the end of this method.
                    if (txtNth.Text.Trim() == "" || !Utils.StringUtils.IsNumeric(txtNth.Text.Trim()))
                    {
                        txtNth.Text = "3";
                    }
                }
                else
                {
                    lblNth.Visible = false;
                    txtNth.Visible = false;

                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;
                }
            }
            else if (_loopType == Forms.Enum_Loops.Rows || _loopType == Forms.Enum_Loops.Columns)
            {
                // Rows and Columns use 156, 100, 156 and 108 pixels, which totals 520 like the
                // other layouts. This leaves room for the nth box beside the comparison and value
                // inputs.
                tblMain.ColumnStyles[0].Width = 156;
                tblMain.ColumnStyles[1].Width = 100;
                tblMain.ColumnStyles[2].Width = 156;
                tblMain.ColumnStyles[3].Width = 108;

                if (isValue || isNumber || isString || isType)
                {
                    // For Rows and Columns, the Value criterion shows the nth input together with
                    // the comparison and value inputs.
                    lblNth.Visible = true;
                    txtNth.Visible = true;

                    lblComparison.Visible = true;
                    lblValue.Visible = true;
                    cbxComparison.Visible = true;
                    txtValue.Visible = true;
                }
                else if (cbxCriteria.SelectedIndex == (int)Utils.Enum_Criteria_Item_RowsAndColumns.nth)
                {
                    lblNth.Visible = true;
                    txtNth.Visible = true;

                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;
                }
                else
                {
                    lblNth.Visible = false;
                    txtNth.Visible = false;

                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;
                }
            }
            else 
            {
                // The layout for every other loop type, with the nth column collapsed. The
                // comparison and value inputs are hidden here and reopened by the final pass below
                // if a flag is set.
                tblMain.ColumnStyles[0].Width = 156;
                tblMain.ColumnStyles[1].Width = 0;
                tblMain.ColumnStyles[2].Width = 156;
                tblMain.ColumnStyles[3].Width = 208;

                lblComparison.Visible = false;
                lblValue.Visible = false;
                cbxComparison.Visible = false;
                txtValue.Visible = false;
            }

            //-------Set the initial comparison value----------
            if (cbxComparison.Items.Count == 0)
            {
                // Disabling the box and blanking its text keeps CmpIndex at -1 when the criterion
                // needs no operator.
                cbxComparison.Enabled = false;
                cbxComparison.Text = "";
            }
            else
            {
                cbxComparison.Enabled = true;
                // Name criteria are skipped here, so the Sheets or Contains preselection made
                // above is not overwritten by index 0.
                if (!IsCriteriaString()) cbxComparison.SelectedIndex = 0;
            }

            if (isValue || isNumber || isString || isType)
            {
                //----for sheets, show the button to select sheet names----
                if (_loopType == Forms.Enum_Loops.Sheets)
                {
                    // Shown only for Sheets by Name. The value box widens from 103 to 150 pixels
                    // while the button is shown.
                    btnSelectSheets.Visible = isString;

                    if (isString)
                        txtValue.Width = 150;
                }

                lblComparison.Visible = true;
                lblValue.Visible = true;
                cbxComparison.Visible = true;
                txtValue.Visible = true;
            }
            else if ((_loopType == Forms.Enum_Loops.Workbooks) && (cbxCriteria.SelectedIndex > 0))
            {
                // Workbook criteria after "by Name" take no operator or value, so every input,
                // including nth, is hidden.
                lblNth.Visible = false;
                txtNth.Visible = false;

                lblComparison.Visible = false;
                lblValue.Visible = false;
                cbxComparison.Visible = false;
                txtValue.Visible = false;
            }

            //------------------------------------------
            if (CriteriaChanged != null)
            {
                // A single notification after the whole rebuild, so listeners see the final list
                // and layout.
                CriteriaChanged(null, null);
            }
        }

        private void CbxComparison_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool requiredValue = true;

            // The only operator that needs no operand. The value label and box are hidden while
            // the displayed text is "IsText".
            if (cbxComparison.Text == "IsText") requiredValue = false;

            lblValue.Visible = requiredValue;
            txtValue.Visible = requiredValue;

            if (CriteriaChanged != null)
            {
                CriteriaChanged(null, null);
            }
        }

        private void TxtValue_TextChanged(object sender, EventArgs e)
        {
            // Wired to both txtValue and txtNth, so a change to either box raises CriteriaChanged.
            if (CriteriaChanged != null)
            {
                CriteriaChanged(null, null);
            }
        }

        /// <summary>
        /// Follows Parent links up to the outermost control and returns it. A control with no
        /// parent returns itself.
        /// </summary>
        private Control GetParentForm(Control ctl)
        {
            if (ctl.Parent == null)
            {
                return ctl;
            }
            else
            {
                return GetParentForm(ctl.Parent);
            }
        }

        private void BtnSelectSheets_Click(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException unless the topmost parent is an FrmLoops. Its
            // Connect value is passed to the picker.
            Forms.FrmLoops currentLoops = (Forms.FrmLoops)GetParentForm(this);
            Forms.FrmSelectSheets frmSelectSheets = new Forms.FrmSelectSheets(currentLoops.Connect);
            // The picker runs as a modal dialog owned by the loops window. Only OK replaces the
            // value text, which then raises CriteriaChanged through TextChanged.
            if (frmSelectSheets.ShowDialog(currentLoops) == DialogResult.OK)
            {
                txtValue.Text = frmSelectSheets.GetSelection();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its selection has been read.
            frmSelectSheets.Dispose();
        }

        #endregion
    }
}
