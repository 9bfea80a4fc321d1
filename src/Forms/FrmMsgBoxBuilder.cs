/*
 * Generates VBA snippets for MsgBox, Application.InputBox and Application.FileDialog, and drives
 * creation of UserForm-based select boxes through the AddinModule. Each input control's event
 * handler calls one of the Generate* methods. That method rebuilds the shared strCode field,
 * writes it into the read-only code box of its tab and updates the matching preview control. The
 * Load handler fills the parallel button and icon lists that SelectIconButton and
 * SelectDefaultButton index into, so those lists are empty until Load runs. ShowModeless loads
 * sheet names, named ranges, action lists and a free UserForm name from the active workbook, so
 * the select-box tab depends on it having run. Closing only hides the form unless ForceClose asked
 * for a real close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nortaLix.Utils;
using MSO = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using nortaLix.Properties;
using System.IO;

namespace nortaLix.Forms
{
  public partial class FrmMsgBoxBuilder : Form
  {
    /// <summary>
    /// Set by ShowModeless and null until then. Handlers that call into it without a check, such as
    /// BtnCopy_Click, BtnSelectRange_Click and CreateUserFormForSelectBox, assume ShowModeless ran
    /// first. FormClosing and BtnInsert_Click do test it for null.
    /// </summary>
    private AddinModule connect = null;
    /// <summary>
    /// The active workbook, captured by each ShowModeless call; CheckRange and BtnSelectRange_Click
    /// resolve sheets and ranges against it.
    /// </summary>
    private Excel.Workbook workbook;
    /// <summary>
    /// The range whose cells feed the from-range default list. ShowModeless copies the Excel
    /// selection only while this is null, so later calls keep the earlier range; CheckRange and
    /// BtnSelectRange_Click replace it.
    /// </summary>
    private Excel.Range rngSelection = null;
    /// <summary>
    /// While false, FormClosing turns every close into a hide. Only ForceClose sets it.
    /// </summary>
    bool bForceClose = false;

    /// <summary>
    /// One exclusion list per select-box source: range, worksheets and named ranges.
    /// RefreshExcludeList swaps in a new list object for the active source, and SetListToExclude
    /// drops entries that are no longer in the source's combo box. The comma-separated source has
    /// no exclusion list.
    /// </summary>
    List<string> lstExcludeRange = new List<string>();
    List<string> lstExcludeSheet = new List<string>();
    List<string> lstExcludeNamedRange = new List<string>();

    /// <summary>
    /// Page indices of tabMain, so they must follow the order in which the designer adds the pages:
    /// message box, input box, select box, file dialog.
    /// </summary>
    private const int CI_MessageBox = 0;
    private const int CI_InputBox = 1;
    private const int CI_SelectBox = 2;
    private const int CI_FileBox = 3;

    /// <summary>
    /// Mirrors the tab indices so callers can cast a member to int for TabControlIndex. Inside this
    /// class the name TabControl means this enum, which is why the WinForms control type is written
    /// fully qualified in the designer fields.
    /// </summary>
    public enum TabControl { MESSAGE_BOX = CI_MessageBox, INPUT_BOX = CI_InputBox, SHEET_SELECTION = CI_SelectBox, FILE_SELECTION = CI_FileBox }

    /// <summary>
    /// Page indices of tabOptions and the values taken by nSelectBoxIndex. They must follow the
    /// page order: from range, comma list, worksheets, named ranges.
    /// </summary>
    private const int CI_FromRange = 0;
    private const int CI_SepList = 1;
    private const int CI_Worksheets = 2;
    private const int CI_NamedRange = 3;
    /// <summary>
    /// The source kind last chosen in OptTypes_CheckedChanged. SetListToPreview and
    /// RefreshExcludeList use it to pick their combo box and exclusion list.
    /// </summary>
    private int nSelectBoxIndex = 0;

    /// <summary>
    /// Aliases of the tab indices that ShowModeless uses to choose the window caption.
    /// </summary>
    private const int SelectBox_Builder = CI_SelectBox;
    private const int FileDialogBox_Builder = CI_FileBox;

    /// <summary>
    /// Holds the code of whichever generator ran last, or of the tab chosen last, because each
    /// generator and TabMain_SelectedIndexChanged overwrite strCode.
    /// </summary>
    public string GeneratedCode
    {
      get { return strCode; }
    }

    /// <summary>
    /// Set true by BtnInsert_Click on the message, input and file tabs just before
    /// DlgMsgboxBuilderDone is called, and set false by BtnClose_Click; code outside this class
    /// reads it.
    /// </summary>
    public bool bInsert = false;
    /// <summary>
    /// Passes straight through to tabMain. Setting a different value raises SelectedIndexChanged,
    /// which refreshes strCode and moves the focus.
    /// </summary>
    public int TabControlIndex
    {
      get { return tabMain.SelectedIndex; }
      set { tabMain.SelectedIndex = value; }
    }
    /// <summary>
    /// The index follows the Enum_FileDialogBox_Type order that the constructor used to fill the
    /// combo box. Setting a new index runs CbxFileDialogBoxType_SelectedIndexChanged and
    /// regenerates the code.
    /// </summary>
    public int FileDlgTypeIndex
    {
      get { return cbxFileDialogBoxType.SelectedIndex; }
      set { cbxFileDialogBoxType.SelectedIndex = value; }
    }
    /// <summary>
    /// Pass-throughs to the two multi-select check boxes. Setting the second one regenerates the
    /// file dialog code through its CheckedChanged handler; the first has no handler.
    /// </summary>
    public bool AllowMultiSelection1
    {
      get { return chkAllowMultipleSelections1.Checked; }
      set { chkAllowMultipleSelections1.Checked = value; }
    }
    public bool AllowMultiSelection2
    {
      get { return chkAllowMultipleSelections2.Checked; }
      set { chkAllowMultipleSelections2.Checked = value; }
    }

    /// <summary>
    /// Output of the last generator or tab switch, exposed as GeneratedCode. The select-box methods
    /// declare local variables with the same name, and these hide this field without changing it.
    /// </summary>
    private string strCode = "";
    /// <summary>
    /// The 1-based position of the default button within the chosen button set. A value of 1 adds
    /// no vbDefaultButton term, because the first button is already the default.
    /// </summary>
    private int nDefaultButton = 1;
    /// <summary>
    /// Holds "vb" plus the icon name, for example "vbCritical". GenerateMessageBoxCode leaves the
    /// value "vbNone" out of the style expression.
    /// </summary>
    private string strIcon = "";
    /// <summary>
    /// Holds "vb" plus the button-set name, for example "vbYesNoCancel". It selects which Case
    /// lines GenerateMessageBoxCode writes.
    /// </summary>
    private string strMsgStyle = "";
    /// <summary>
    /// The input-type radio name without its "rad" prefix, for example "Number". It selects the VBA
    /// type and the Type:= code.
    /// </summary>
    private string strInputType = "";

    /// <summary>
    /// Parallel lists filled in Load. lstIconButton[i] is drawn with lstIcon[i], and the order of
    /// lstMsgButton matches the index values 0 to 12 that RefreshDefaultButtonBackColor hands to
    /// SelectDefaultButton.
    /// </summary>
    private List<Button> lstIconButton = new List<Button>();
    private List<Bitmap> lstIcon = new List<Bitmap>();
    private List<Button> lstMsgButton = new List<Button>();

    /// <summary>
    /// The button highlighted last in each group. It is repainted with the form colour on the next
    /// pick, and it is null before the first pick, which SetBackColor skips.
    /// </summary>
    private object objOldIconButton;
    private object objOldDefaultButton;

    /// <summary>
    /// True from construction until the first Activated event, so the initial focus is placed only
    /// once.
    /// </summary>
    private bool bInitLoad;

    /// <summary>
    /// Component names of the active VBA project, refreshed by ShowModeless. They are used to
    /// propose a free UserForm name and to refuse names already taken.
    /// </summary>
    private List<string> lstComponent = new List<string>();

    public FrmMsgBoxBuilder()
    {
      InitializeComponent();
      bInitLoad = true;

    
      // Adds one entry per enum value in enum order, so SelectedIndex casts back to
      // Enum_FileDialogBox_Type. Setting index 0 raises SelectedIndexChanged, which enables the
      // matching controls and generates the first file dialog code.
      int nCount = Enum_Definition.GetCountOfEnumType(typeof(Enum_FileDialogBox_Type));
      cbxFileDialogBoxType.Items.Clear();
      for (int i = 0; i < nCount; i++)
      {
        string strName = Enum_Definition.GetFileDialogBoxType((Enum_FileDialogBox_Type)i);
        cbxFileDialogBoxType.Items.Add(strName);
      }
      cbxFileDialogBoxType.SelectedIndex = 0;

      // Calls these handlers directly with a null sender to bring the filter controls into line
      // with the empty start state: the criteria box is empty, so Add is disabled, and nothing is
      // selected, so Remove is disabled.
      ChkAddFilter_CheckedChanged(null, null);
      TxtFilter_TextChanged(null, null);
      LstFilter_SelectedIndexChanged(null, null);

      // The designer already checks this option, so this assignment raises no CheckedChanged;
      // ShowModeless calls OptTypes_CheckedChanged itself at the end.
      optListWorksheets.Checked = true;
    }

    /// <summary>
    /// Chooses the worksheet source and an action. cbxActionForWorksheet is empty until
    /// ShowModeless fills it, and then any non-negative index throws ArgumentOutOfRangeException.
    /// Each ShowModeless call also refills that box and resets the action to index 1.
    /// </summary>
    public void SetSheetSelectBox(int nActionIndex)
    {
      optListWorksheets.Checked = true;
      cbxActionForWorksheet.SelectedIndex = nActionIndex;
    }

    /// <summary>
    /// Non-Modal execution
    /// </summary>
    public void ShowOnly()
    {
      // Shows the form again without reloading workbook data, unlike ShowModeless.
      Visible = true;
    }

    public void ShowModeless(AddinModule cnt)
    {
      // Resetting resources first undoes runtime changes, such as the btnCopy caption and the
      // window title, left by an earlier call before they are set again for the current tab.
      ReApplyResources();

      connect = cnt;
      tabMain.SelectedIndex = TabControlIndex;
      btnInsert.Visible = false;

      // On the select-box tab btnCopy starts the macro step and Insert stays hidden. On the file
      // tab both buttons show. On the message and input tabs Insert stays hidden.
      if (TabControlIndex == CI_SelectBox)
      {
        btnInsert.Visible = false;
        btnCopy.Text = "Insert Macro";
      } else if (TabControlIndex == CI_FileBox)
      {
        btnInsert.Visible = true;
        btnCopy.Text = "Insert as Macro";
      }

      //-------------
      // WorkSheets
      //-------------
      string sheetName0 = cbxWorksheet0.Text;

      // Every open of the form re-reads the active workbook, so the lists below reflect whichever
      // workbook is active now.
      workbook = connect.GetActiveWorkbook();

      List<string> lstSheetName = connect.GetSheets(workbook.Name, false);

      // Each box is cleared before it is refilled, so repeated ShowModeless calls never duplicate
      // names. Both worksheet boxes receive the same list.
      cbxWorksheet0.Items.Clear();
      cbxWorksheet0.Items.AddRange(lstSheetName.ToArray());

      cbxDefaultWorksheet.Items.Clear();
      cbxDefaultWorksheet.Items.AddRange(lstSheetName.ToArray());

      //-------------
      // NamedRange
      //-------------

      List<string> lstNamedRangeName = connect.GetNamedRanges(workbook);

      // The named-range box is rebuilt the same way; its default combo box and the exclusion list
      // for named ranges work on these names.
      cbxDefaultNamedRange.Items.Clear();
      cbxDefaultNamedRange.Items.AddRange(lstNamedRangeName.ToArray());

      cbxActionForNamedRange.Items.Clear();

      // Adds one action name per enum value in enum order, so SelectedIndex casts back to the
      // enum; index 1, the second action, is preselected each time.
      int count = Enum.GetNames(typeof(Enum_Actions_SelectNamedRange)).Length;

      for (int i = 0; i < count; i++)
      {
        cbxActionForNamedRange.Items.Add(Enum_Definition.GetActionName((Enum_Actions_SelectNamedRange)i));
      }
      cbxActionForNamedRange.SelectedIndex = 1;

      //-----------------
      // WorkSheets Selection
      //-----------------
      cbxActionForWorksheet.Items.Clear();

      // Same pattern for the worksheet actions. Refilling discards any action the user picked
      // earlier and reselects index 1.
      count = Enum.GetNames(typeof(Enum_Actions_Sheet_ForSelectBox)).Length;

      for (int i = 0; i < count; i++)
      {
        cbxActionForWorksheet.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Sheet_ForSelectBox)i));
      }
      cbxActionForWorksheet.SelectedIndex = 1;


      //--------------
      if (sheetName0 == "")
      {
        // sheetName0 is the text shown before the refill. With no earlier sheet the first sheet is
        // chosen. Otherwise the old name is written back, and on a DropDownList that selects the
        // matching item when it still exists.
        cbxWorksheet0.SelectedIndex = 0;
      } else
      {

        if (cbxWorksheet0.Text != sheetName0)
        {
          cbxWorksheet0.Text = sheetName0;
        } else
        {
          cbxWorksheet0.SelectedIndex = 0;
        }
      }

      //--------------
      // UserForm
      //--------------
      List<string> lstComponentName = connect.GetComponentsOnActiveProject();
      // A null component list leaves lstComponent empty, so UserForm1 is then proposed.
      lstComponent.Clear();
      if (lstComponentName != null)
      {
        lstComponent.AddRange(lstComponentName.ToArray());
      }
      // Tries UserForm1, UserForm2 and so on, and takes the first name that is not a project
      // component. If UserForm1 and UserForm2 exist, UserForm3 is proposed. Setting the text
      // raises TxtUserFormName_TextChanged, which colours the box.
      int i2 = 1;
      while (true)
      {
        string compName = string.Format("UserForm{0}", i2);
        if (!lstComponent.Contains(compName))
        {
          txtUserFormName.Text = compName;
          break;
        }
        i2++;
      }
      // Only when no range is held yet is the current Excel selection taken. Its sheet name and
      // address are written into the boxes, and those writes raise CheckRange, which fills the
      // from-range default list.
      if (rngSelection == null)
      {
        //--------------
        // Combobox
        //--------------
        rngSelection = connect.RangeSelection();

        if (rngSelection != null)
        {

          Excel.Worksheet wsh0 = (Excel.Worksheet)rngSelection.Parent;
          cbxWorksheet0.Text = wsh0.Name;

          // The A1 address comes back absolute, so the dollar signs are stripped: $A$1:$B$5
          // becomes A1:B5.
          string refersto0 = rngSelection.get_AddressLocal(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing).Replace("$", "");
          txtRange.Text = refersto0;
        }

      }
      //--------------
      // Form
      //--------------
      if (tabMain.SelectedIndex == FileDialogBox_Builder)
      {
        // Only the file and select tabs get a caption here; the other tabs keep the one that
        // ReApplyResources restored.
        Text = "FileDialogBox Builder";
      } else if (tabMain.SelectedIndex == SelectBox_Builder)
      {
        Text = "SelectBox Builder";
      }

      // The saved position is applied before Show so the form appears there directly, kept above
      // the Excel window.
      TopMost = true;
      connect.RestoreFormLocation(this);

      Show();
      BringToFront();

      // A direct call is needed because re-checking an already checked option raises no event. It
      // syncs the options page, the exclusion lists and the preview with the lists just loaded.
      OptTypes_CheckedChanged(null, null);
    }



    /// <summary>
    /// Re-reads the resource values for the message-box and input-box controls, the shared buttons
    /// and the form itself. Controls on the select and file tabs are not reset here.
    /// </summary>
    public void ReApplyResources()
    {

      var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMsgBoxBuilder));
      resources.ApplyResources(groupBox1, "groupBox1");
      resources.ApplyResources(btnExclamation, "btnExclamation");
      resources.ApplyResources(btnQuestion, "btnQuestion");
      resources.ApplyResources(btnCritical, "btnCritical");
      resources.ApplyResources(btnInformation, "btnInformation");
      resources.ApplyResources(btnNone, "btnNone");
      resources.ApplyResources(radRetryCancel, "radRetryCancel");
      resources.ApplyResources(radAbortRetryIgnore, "radAbortRetryIgnore");
      resources.ApplyResources(radYesNoCancel, "radYesNoCancel");
      resources.ApplyResources(radYesNo, "radYesNo");
      resources.ApplyResources(radOKCancel, "radOKCancel");
      resources.ApplyResources(radOKOnly, "radOKOnly");
      resources.ApplyResources(groupBox2, "groupBox2");
      resources.ApplyResources(btnCancelAtRetryCancel, "btnCancelAtRetryCancel");
      resources.ApplyResources(btnRetryAtRetryCancel, "btnRetryAtRetryCancel");
      resources.ApplyResources(btnIgnoreAtAbortRetryIgnore, "btnIgnoreAtAbortRetryIgnore");
      resources.ApplyResources(btnRetryAtAbortRetryIgnore, "btnRetryAtAbortRetryIgnore");
      resources.ApplyResources(btnAbortAtAbortRetryIgnore, "btnAbortAtAbortRetryIgnore");
      resources.ApplyResources(btnCancelAtYesNoCancel, "btnCancelAtYesNoCancel");
      resources.ApplyResources(btnNoAtYesNoCancel, "btnNoAtYesNoCancel");
      resources.ApplyResources(btnYesAtYesNoCancel, "btnYesAtYesNoCancel");
      resources.ApplyResources(btnNoAtYesNo, "btnNoAtYesNo");
      resources.ApplyResources(btnYesAtYesNo, "btnYesAtYesNo");
      resources.ApplyResources(btnCancelAtOKCancel, "btnCancelAtOKCancel");
      resources.ApplyResources(btnOKAtOKCancel, "btnOKAtOKCancel");
      resources.ApplyResources(btnOKAtOKOnly, "btnOKAtOKOnly");
      resources.ApplyResources(txtMsgBoxText, "txtMsgBoxText");
      resources.ApplyResources(label2, "label2");
      resources.ApplyResources(txtMsgBoxTitle, "txtMsgBoxTitle");
      resources.ApplyResources(label1, "label1");
      resources.ApplyResources(groupBox3, "groupBox3");
      resources.ApplyResources(msgboxPreview, "msgboxPreview");
      resources.ApplyResources(btnInsert, "btnInsert");
      resources.ApplyResources(btnCopy, "btnCopy");
      resources.ApplyResources(btnClose, "btnClose");
      resources.ApplyResources(label3, "label3");
      resources.ApplyResources(txtMsgBoxCode, "txtMsgBoxCode");
      resources.ApplyResources(tabMain, "tabMain");
      resources.ApplyResources(tpMessageBox, "tpMessageBox");
      resources.ApplyResources(label7, "label7");
      resources.ApplyResources(txtMessageBoxReturnValue, "txtMessageBoxReturnValue");
      resources.ApplyResources(tpInputBox, "tpInputBox");
      resources.ApplyResources(label9, "label9");
      resources.ApplyResources(txtDefaultValue, "txtDefaultValue");
      resources.ApplyResources(label8, "label8");
      resources.ApplyResources(txtInputBoxReturnValue, "txtInputBoxReturnValue");
      resources.ApplyResources(label4, "label4");
      resources.ApplyResources(txtInputBoxCode, "txtInputBoxCode");
      resources.ApplyResources(txtInputBoxTitle, "txtInputBoxTitle");
      resources.ApplyResources(label5, "label5");
      resources.ApplyResources(label6, "label6");
      resources.ApplyResources(txtInputBoxText, "txtInputBoxText");
      resources.ApplyResources(groupBox4, "groupBox4");
      resources.ApplyResources(radArray, "radArray");
      resources.ApplyResources(radError, "radError");
      resources.ApplyResources(radRange, "radRange");
      resources.ApplyResources(radLogical, "radLogical");
      resources.ApplyResources(radText, "radText");
      resources.ApplyResources(radNumber, "radNumber");
      resources.ApplyResources(radFormula, "radFormula");
      resources.ApplyResources(groupBox6, "groupBox6");
      resources.ApplyResources(inputboxPreview, "inputboxPreview");
      resources.ApplyResources(this, "$this");
    }

    private void FrmMsgBoxBuilder_Activated(object sender, EventArgs e)
    {
      // Runs only on the first activation, which puts the caret in the message box title.
      if (bInitLoad)
      {
        InitCursor(CI_MessageBox);
        bInitLoad = false;
      }
    }

    /// <summary>
    /// CI_MessageBox focuses the message title. Every other index, including the select and file
    /// tabs, focuses the input box title.
    /// </summary>
    private void InitCursor(int nTabIndex = CI_MessageBox)
    {
      TextBox txtBox = null;
      if (nTabIndex == CI_MessageBox)
      {
        txtBox = txtMsgBoxTitle;
      }
      else
      {
        txtBox = txtInputBoxTitle;
      }
      txtBox.Focus();
      // Selects all existing text so that typing replaces it.
      txtBox.Select(0, txtBox.Text.Length);
    }

    /// <summary>
    /// A null object is skipped because there is no previously highlighted button on the first
    /// pick.
    /// </summary>
    private void SetBackColor(object obj, Color color)
    {
      if (obj == null)
      {
        return;
      }
      ((Button)obj).BackColor = color;
    }

    /// <summary>
    /// Maps the clicked button to its position in lstIconButton and lstIcon: information 0,
    /// critical 1, question 2, exclamation 3, none 4. Any other name falls back to 0.
    /// </summary>
    private void RefreshIconButtonBackColor(object sender)
    {
      Button button = (Button)sender;
      int index = 0;
      switch (button.Name)
      {
        case "btnInformation":
          index = 0;
          break;

        case "btnCritical":
          index = 1;
          break;

        case "btnQuestion":
          index = 2;
          break;

        case "btnExclamation":
          index = 3;
          break;

        case "btnNone":
          index = 4;
          break;
      }
      SelectIconButton(index);

      SetBackColor(objOldIconButton, this.BackColor);
      SetBackColor(sender, Color.Black);
      objOldIconButton = sender;

      // Drops the "btn" prefix, so btnCritical gives "vbCritical". btnNone gives "None" and
      // therefore "vbNone", which GenerateMessageBoxCode leaves out of the style.
      string name = button.Name.Substring(3);
      if (name == "Non")
      {
        strIcon = "";
      } else
      {
        strIcon = "vb" + name;
      }
      GenerateMessageBoxCode();
    }

    /// <summary>
    /// The first switch finds the clicked button's set radio and its index 0 to 12 in lstMsgButton.
    /// The second switch finds its 1-based position in the set. For example, btnNoAtYesNoCancel
    /// gives radYesNoCancel, index 6 and nDefaultButton 2.
    /// </summary>
    private void RefreshDefaultButtonBackColor(object sender)
    {
      string btnName = ((Button)sender).Name;
      RadioButton radBtn = null;
      int translateIndex = 0;
      switch (btnName)
      {
        case "btnOKAtOKOnly":
          radBtn = radOKOnly;
          translateIndex = 0;
          break;

        case "btnOKAtOKCancel":
        case "btnCancelAtOKCancel":
          radBtn = radOKCancel;
          translateIndex = btnName == "btnOKAtOKCancel" ? 1 : 2;
          break;

        case "btnYesAtYesNo":
        case "btnNoAtYesNo":
          radBtn = radYesNo;
          translateIndex = btnName == "btnYesAtYesNo" ? 3 : 4;
          break;

        case "btnYesAtYesNoCancel":
        case "btnNoAtYesNoCancel":
        case "btnCancelAtYesNoCancel":
          radBtn = radYesNoCancel;
          translateIndex = btnName == "btnYesAtYesNoCancel" ? 5 :
            (btnName == "btnNoAtYesNoCancel" ? 6 : 7);
          break;

        case "btnAbortAtAbortRetryIgnore":
        case "btnRetryAtAbortRetryIgnore":
        case "btnIgnoreAtAbortRetryIgnore":
          radBtn = radAbortRetryIgnore;
          translateIndex = btnName == "btnAbortAtAbortRetryIgnore" ? 8 :
            (btnName == "btnRetryAtAbortRetryIgnore" ? 9 : 10);
          break;

        case "btnRetryAtRetryCancel":
        case "btnCancelAtRetryCancel":
          radBtn = radRetryCancel;
          translateIndex = btnName == "btnRetryAtRetryCancel" ? 11 : 12;
          break;
      }

      switch (btnName)
      {
        case "btnOKAtOKOnly":
        case "btnOKAtOKCancel":
        case "btnYesAtYesNo":
        case "btnYesAtYesNoCancel":
        case "btnAbortAtAbortRetryIgnore":
        case "btnRetryAtRetryCancel":
          nDefaultButton = 1;
          break;
        case "btnCancelAtOKCancel":
        case "btnNoAtYesNoCancel":
        case "btnNoAtYesNo":
        case "btnRetryAtAbortRetryIgnore":
        case "btnCancelAtRetryCancel":
          nDefaultButton = 2;
          break;
        case "btnIgnoreAtAbortRetryIgnore":
        case "btnCancelAtYesNoCancel":
          nDefaultButton = 3;
          break;
      }
      SelectDefaultButton(translateIndex);
      SetBackColor(objOldDefaultButton, this.BackColor);
      SetBackColor(sender, Color.Black);
      objOldDefaultButton = sender;

      // Setting Checked in code does not raise the radio's Click event, so RadMsgButton_Click is
      // not re-entered from here.
      radBtn.Checked = true;

      // Drops "rad" from the radio name, so radYesNoCancel gives "YesNoCancel" for the preview and
      // "vbYesNoCancel" as the style.
      string name = radBtn.Name.Substring(3);

      msgboxPreview.SetButtons(name, nDefaultButton);
      strMsgStyle = "vb" + name;
      GenerateMessageBoxCode();
    }

    private void BtnIconButton_Click(object sender, EventArgs e)
    {
      RefreshIconButtonBackColor(sender);
    }

    private void BtnDefaultButton_Click(object sender, EventArgs e)
    {
      RefreshDefaultButtonBackColor(sender);
    }
    
    /// <summary>
    /// Choosing a button set routes through the first button of that set, which makes it the
    /// default and highlights it, then updates the preview and code with default position 1.
    /// </summary>
    private void RadMsgButton_Click(object sender, EventArgs e)
    {
      string name = ((RadioButton)sender).Name.Substring(3);

      nDefaultButton = 1;
      switch (name)
      {
        case "OKOnly":
          BtnDefaultButton_Click(btnOKAtOKOnly, null);
          break;
        case "OKCancel":
          BtnDefaultButton_Click(btnOKAtOKCancel, null);
          break;
        case "YesNo":
          BtnDefaultButton_Click(btnYesAtYesNo, null);
          break;
        case "YesNoCancel":
          BtnDefaultButton_Click(btnYesAtYesNoCancel, null);
          break;
        case "AbortRetryIgnore":
          BtnDefaultButton_Click(btnAbortAtAbortRetryIgnore, null);
          break;
        case "RetryCancel":
          BtnDefaultButton_Click(btnRetryAtRetryCancel, null);
          break;
      }
      msgboxPreview.SetButtons(name, 1);
      strMsgStyle = "vb" + name;
      GenerateMessageBoxCode();
    }

    private void FrmMsgBoxBuilder_Load(object sender, EventArgs e)
    {
      // The order here fixes the indices used elsewhere: icons 0 to 4 as in
      // RefreshIconButtonBackColor, and message buttons 0 to 12 as in
      // RefreshDefaultButtonBackColor.
      lstIconButton.Add(btnInformation);
      lstIconButton.Add(btnCritical);
      lstIconButton.Add(btnQuestion);
      lstIconButton.Add(btnExclamation);
      lstIconButton.Add(btnNone);

      lstIcon.Add(Resources.information);
      lstIcon.Add(Resources.critical);
      lstIcon.Add(Resources.question);
      lstIcon.Add(Resources.exclamation);
      lstIcon.Add(Resources.none);

      lstMsgButton.Add(btnOKAtOKOnly);
      lstMsgButton.Add(btnOKAtOKCancel);
      lstMsgButton.Add(btnCancelAtOKCancel);
      lstMsgButton.Add(btnYesAtYesNo);
      lstMsgButton.Add(btnNoAtYesNo);
      lstMsgButton.Add(btnYesAtYesNoCancel);
      lstMsgButton.Add(btnNoAtYesNoCancel);
      lstMsgButton.Add(btnCancelAtYesNoCancel);
      lstMsgButton.Add(btnAbortAtAbortRetryIgnore);
      lstMsgButton.Add(btnRetryAtAbortRetryIgnore);
      lstMsgButton.Add(btnIgnoreAtAbortRetryIgnore);
      lstMsgButton.Add(btnRetryAtRetryCancel);
      lstMsgButton.Add(btnCancelAtRetryCancel);

      // Sets the starting state (Range input, Information icon, OK-only buttons) by calling the
      // same handlers a user click would call, so the code boxes and previews are filled before
      // the form is first seen.
      RadInputButton_Click(radRange, null);
      radRange.Checked = true;

      BtnIconButton_Click(btnInformation, null);
      RadMsgButton_Click(radOKOnly, null);
      radOKOnly.Checked = true;

      strInputType = "Range";

      SelectIconButton(0);

      // The defaults above leave the message box code in strCode: take the code of the tab shown.
      TabMain_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// Redraws every icon button and frames only the chosen one with a 2-pixel black border, then
    /// shows that bitmap in the preview. The index must lie within lstIcon.
    /// </summary>
    void SelectIconButton(int index)
    {
      for (int i = 0; i < lstIconButton.Count; i++)
      {
        int gap = (i == index) ? 2 : 0;

        SetBackgroundImage(lstIconButton[i], lstIcon[i], gap);
      }
      msgboxPreview.SetIcon(lstIcon[index]);
    }

    /// <summary>
    /// Same framing for the thirteen message buttons, all drawn from the shared btnBack image.
    /// </summary>
    void SelectDefaultButton(int index)
    {
      for (int i = 0; i < lstMsgButton.Count; i++)
      {
        int gap = (i == index) ? 2 : 0;
        SetBackgroundImage(lstMsgButton[i], Resources.btnBack, gap);
      }
    }

    /// <summary>
    /// Builds a button-sized bitmap filled black and draws the image inset by gap on every side. A
    /// 40×30 button with gap 2 gets the image at (2,2) sized 36×26, leaving a 2-pixel frame. A
    /// button of zero width or height makes the Bitmap constructor throw.
    /// </summary>
    void SetBackgroundImage(Button btn, Bitmap bmp, int gap)
    {
      int width = btn.Width;
      int height = btn.Height;

      Bitmap newBitmap = new Bitmap(width, height);
      using (Graphics g = Graphics.FromImage(newBitmap))
      {
        g.FillRectangle(Brushes.Black, 0, 0, width, height);
        g.DrawImage(bmp, gap, gap, width - gap * 2, height - gap * 2);
      }

      // The image drawn before is the button's own, so it is released once replaced.
      Image oldImage = btn.BackgroundImage;
      btn.BackgroundImage = newBitmap;
      oldImage?.Dispose();
    }

    /// <summary>
    /// The title and prompt handlers for the message box update the preview first and then rebuild
    /// the code, so both always show the same text.
    /// </summary>
    private void TxtMsgBoxTitle_TextChanged(object sender, EventArgs e)
    {
      msgboxPreview.SetTitle(txtMsgBoxTitle.Text);
      GenerateMessageBoxCode();
    }

    private void TxtMsgBoxText_TextChanged(object sender, EventArgs e)
    {
      msgboxPreview.SetPrompt(txtMsgBoxText.Text);
      GenerateMessageBoxCode();
    }

    private void TxtMessageBoxReturnValue_TextChanged(object sender, EventArgs e)
    {
      GenerateMessageBoxCode();
    }

    /// <summary>
    /// Turns multi-line text into a VBA string expression. The first line is quoted, and each later
    /// line is joined with " + vbNewLine + " and quoted. A blank or whitespace-only line adds only
    /// " + vbNewLine". For "A\n\nB" this gives PutQuote(A) + vbNewLine + vbNewLine + PutQuote(B).
    /// Callers double the quotes beforehand.
    /// </summary>
    string AddCrlf(string txt)
    {
      if (txt == "")
      {
        return StringUtils.PutQuote("");
      }

      string s1 = "";
      string[] arText = StringUtils.GetLines(txt);
      s1 = StringUtils.PutQuote(arText[0]);
      for (int i = 1; i < arText.Length; i++)
      {
        s1 += (arText[i].Trim() == "" ? " + vbNewLine" : " + vbNewLine + " + StringUtils.PutQuote(arText[i]));
      }
      return s1;
    }

    /// <summary>
    /// Builds a Dim line, the MsgBox call and a Select Case with one empty Case per button of the
    /// set. For a question icon with YesNo and default 2 the style reads "vbQuestion + vbYesNo +
    /// vbDefaultButton2", followed by Case vbYes and Case vbNo.
    /// </summary>
    void GenerateMessageBoxCode()
    {
      // A blank variable name falls back to "answer"; the same fallback is used by the input box
      // generator.
      string returnValue = txtMessageBoxReturnValue.Text.Trim();
      if (returnValue == "")
      {
        returnValue = "answer";
      }

      strCode = "";
      int ns = 0;
      strCode = StringUtils.AddCode(strCode, "Dim " + returnValue + " As Integer", ns, 2);

      string msgStyle = "";

      // The icon term and its joining plus sign are left out for "vbNone", so the style then
      // begins with the button set.
      if (strIcon != "vbNone")
      {
        msgStyle = strIcon + " + ";
      }
      msgStyle += strMsgStyle;

      if (nDefaultButton != 1)
      {
        msgStyle += " + vbDefaultButton" + nDefaultButton.ToString();
      }

      string title = txtMsgBoxTitle.Text;
      // Doubling each double quote is how VBA writes a quote inside a string literal, so He said
      // "hi" becomes He said ""hi"".
      title = title.Replace("\"", "\"\"");

      string text = txtMsgBoxText.Text;
      text = text.Replace("\"", "\"\"");

      // An empty title drops the argument altogether, so MsgBox falls back to its own caption. The
      // test uses the untrimmed text.
      string titleStatement = (txtMsgBoxTitle.Text == "" ? "" : ", " + StringUtils.PutQuote(title));

      strCode = StringUtils.AddCode(strCode, returnValue + " = MsgBox(" + AddCrlf(text) + ", " + msgStyle + titleStatement + ")", ns, strMsgStyle == "vbOKOnly" ? 0 : 2);

      // OK-only has a single outcome, so no Select Case is written. The Case lines are indented 4
      // deeper, and the indent returns to 0 for End Select.
      if (strMsgStyle != "vbOKOnly")
      {
        strCode = StringUtils.AddCode(strCode, "Select Case " + returnValue, ns, 1);
        switch (strMsgStyle)
        {
          case "vbOKCancel":
            strCode = StringUtils.AddCode(strCode, "Case vbOK", ns += 4, 1);
            strCode = StringUtils.AddCode(strCode, "Case vbCancel", ns, 1);
            break;
          case "vbYesNo":
            strCode = StringUtils.AddCode(strCode, "Case vbYes", ns += 4, 1);
            strCode = StringUtils.AddCode(strCode, "Case vbNo", ns, 1);
            break;
          case "vbYesNoCancel":
            strCode = StringUtils.AddCode(strCode, "Case vbYes", ns += 4, 1);
            strCode = StringUtils.AddCode(strCode, "Case vbNo", ns, 1);
            strCode = StringUtils.AddCode(strCode, "Case vbCancel", ns, 1);
            break;
          case "vbAbortRetryIgnore":
            strCode = StringUtils.AddCode(strCode, "Case vbAbort", ns += 4, 1);
            strCode = StringUtils.AddCode(strCode, "Case vbRetry", ns, 1);
            strCode = StringUtils.AddCode(strCode, "Case vbIgnore", ns, 1);
            break;
          case "vbRetryCancel":
            strCode = StringUtils.AddCode(strCode, "Case vbRetry", ns += 4, 1);
            strCode = StringUtils.AddCode(strCode, "Case vbCancel", ns, 1);
            break;
          case "vbOKOnly": break;
        }

        strCode = StringUtils.AddCode(strCode, "End Select", ns -= 4, 0);
      }

      txtMsgBoxCode.Text = strCode;

    }

    /// <summary>
    /// Maps the input type to the Dim type and to the Type:= code of Application.InputBox: Formula
    /// Variant/0, Number Double/1, Text String/2, Logical Boolean/4, Range Range/8, Error
    /// Variant/16, Array Variant/64. An unmatched type leaves the Dim type empty and the code 8.
    /// </summary>
    void GenerateInputBoxCode()
    {
      string returnValue = txtInputBoxReturnValue.Text.Trim();

      string sType = "";
      string nType = "8";

      strCode = "";
      int ns = 0;

      switch (strInputType)
      {
        case "Formula":
          sType = "Variant";
          nType = "0";
          break;
        case "Number":
          sType = "Double";
          nType = "1";
          break;
        case "Text":
          sType = "String";
          nType = "2";
          break;
        case "Logical":
          sType = "Boolean";
          nType = "4";
          break;
        case "Range":
          sType = "Range";
          nType = "8";
          // Only the Range type starts with a ScreenUpdating line. It also gets "Set" in front of
          // the assignment, because the result is an object.
          strCode = "Application.ScreenUpdating = True 'required to select cell\r\n";
          break;
        case "Error":
          sType = "Variant";
          nType = "16";
          break;
        case "Array":
          sType = "Variant";
          nType = "64";
          break;
      }

      if (returnValue == "")
      {
        returnValue = "answer";
      }

      strCode = StringUtils.AddCode(strCode, "Dim " + returnValue + " As " + sType, ns, 2);

      switch(strInputType)
      {
        case "Formula":
          strCode = StringUtils.AddCode(strCode, "' Type:" + nType + " - Formula", ns, 1);
          break;
        case "Number":
          strCode = StringUtils.AddCode(strCode, "' Type:" + nType + " - Number", ns, 1);
          break;
        case "Text":
          strCode = StringUtils.AddCode(strCode, "' Type:" + nType + " - Text(String)", ns, 1);
          break;
        case "Logical":
          strCode = StringUtils.AddCode(strCode, "' Type:" + nType + " - Logical value(True or False)", ns, 1);
          break;
        case "Range":
          strCode = StringUtils.AddCode(strCode, "' Type:" + nType + " - Cell reference, as a Range object", ns, 1);
          break;
        case "Error":
          strCode = StringUtils.AddCode(strCode, "' Type:" + nType + " - Error value, such as #N/A", ns, 1);
          break;
        case "Array":
          strCode = StringUtils.AddCode(strCode, "' Type:" + nType + " - Array of values", ns, 1);
          break;
      }

      string title = txtInputBoxTitle.Text;
      title = title.Replace("\"", "\"\"");

      string text = txtInputBoxText.Text;
      text = text.Replace("\"", "\"\"");

      // Unlike the message box, an empty title or default still writes an empty string literal
      // instead of leaving the argument out. The default is tested trimmed, while the title is
      // tested as typed.
      string titleStatement = (txtInputBoxTitle.Text == "" ? ", \"\"" : ", " + StringUtils.PutQuote(title));
      string defaultValueStatement = (txtDefaultValue.Text.Trim() == "" ? ", \"\"" : ", " + StringUtils.PutQuote(txtDefaultValue.Text.Replace("\"", "\"\"")));

      strCode = StringUtils.AddCode(strCode, (strInputType == "Range" ? "Set " : "") +
        returnValue + " = Application.InputBox(" + AddCrlf(text) + titleStatement + defaultValueStatement + ", Type:=" + nType + ")", ns, 1);

      txtInputBoxCode.Text = strCode;
    }

    /// <summary>
    /// Writes a With Application.FileDialog block. OpenFiles maps to msoFileDialogOpen, SaveAs to
    /// msoFileDialogSaveAs and every other type to msoFileDialogFilePicker. It also sets the
    /// preview's button caption: the typed name or "Save" for Save As, and "Open" for the rest.
    /// </summary>
    void GenerateFileDialogBoxCode()
    {
      strCode = "";

      string title = txtFileDialogBoxTitle.Text.Trim(); ;

      Enum_FileDialogBox_Type nType = (Enum_FileDialogBox_Type)cbxFileDialogBoxType.SelectedIndex;

      string sType = "msoFileDialogFilePicker";
      switch (nType)
      {
        case Enum_FileDialogBox_Type.OpenFiles:
          sType = "msoFileDialogOpen";
          break;
        case Enum_FileDialogBox_Type.SaveAs:
          sType = "msoFileDialogSaveAs";
          break;
      }

      string initialFolder = txtInitialFolder.Text.Trim();
      // The separator is always appended. With folder C:\Data and file report.xlsx the value is
      // C:\Data\report.xlsx, and with the file box empty it is C:\Data\.
      string initialFile = initialFolder + "\\" + txtInitialFile.Text.Trim();

      bool bAllowMulti = chkAllowMultipleSelections2.Checked;

      int ns = 0;

      strCode = StringUtils.AddCode(strCode, "Dim FilePath As String", ns, 2);
      strCode = StringUtils.AddCode(strCode, string.Format("With Application.FileDialog({0})", sType),
        ns, 1);
      strCode = StringUtils.AddCode(strCode, string.Format(".Title = \"{0}\"", title.Replace("\"", "\"\"")),
        ns += 4, 1);
      if (nType == Enum_FileDialogBox_Type.SaveAs)
      {
        string buttonName0 = txtButtonName.Text.Trim();
        strCode = StringUtils.AddCode(strCode, ".ButtonName = \"" + buttonName0.Replace("\"", "\"\"") + "\"",
          ns, 1);

        if (buttonName0 == "")
        {
          fileDialogBoxPreview.SetButtonName("Save");
        } else
        {
          fileDialogBoxPreview.SetButtonName(buttonName0);
        }
      } else
      {
        fileDialogBoxPreview.SetButtonName("Open");
      }

      // No InitialFileName line is written while the folder box is blank, even if a file name is
      // typed.
      if (initialFolder != "")
      {
        if (initialFile == "")
        {
          strCode = StringUtils.AddCode(strCode, string.Format(".InitialFileName = \"{0}\"", initialFolder.Replace("\"", "\"\"")),
            ns, 1);
        }
        else
        {
          strCode = StringUtils.AddCode(strCode, string.Format(".InitialFileName = \"{0}\"", initialFile.Replace("\"", "\"\"")),
            ns, 1);
        }
      }

      // The generator keys on Enabled, not on Checked alone.
      // CbxFileDialogBoxType_SelectedIndexChanged disables the box for Save As, so no
      // AllowMultiSelect line is written there.
      if (chkAllowMultipleSelections2.Enabled)
      {
        strCode = StringUtils.AddCode(strCode, string.Format(".AllowMultiSelect = {0}", (bAllowMulti ? "True" : "False")),
          ns, 1);
      }

      // Filters are written only while the filter group is enabled, which needs the add-filter box
      // checked and a type other than Save As.
      if (gbxFilter.Enabled && lstFilter.Items.Count > 0)
      {
        foreach (string str in lstFilter.Items)
        {
          // Entries are stored by BtnAddFilter_Click as "name (criteria)". The last character is
          // cut, then the text is split at the first " (". "Excel (*.xlsx)" gives Excel and
          // *.xlsx, and a name that itself contains " (" is cut at that point.
          string st = str.Substring(0, str.Length - 1);
          int nPos = st.IndexOf(" (");
          string strFilterName = st.Substring(0, nPos);
          string strCriteria = st.Substring(nPos + 2);

          strCode = StringUtils.AddCode(strCode, string.Format(".Filters.Add \"{0}\", \"{1}\"", strFilterName, strCriteria),
            ns, 1);
        }
      }

      // Show is called and then SelectedItems(1) is read as FilePath.
      strCode = StringUtils.AddCode(strCode, ".Show", ns, 2);
      strCode = StringUtils.AddCode(strCode, "FilePath = .SelectedItems(1)",
          ns, 1);
      strCode = StringUtils.AddCode(strCode, "End With", ns -= 4, 1);

      txtFileDialogBoxCode.Text = strCode;

    }

    /// <summary>
    /// The only way to really close the form; the close button and the window's X only hide it.
    /// </summary>
    public void ForceClose()
    {
      bForceClose = true;
      Close();
    }
    private void FrmMsgBoxBuilder_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The location is saved on every close attempt, including those that end in a hide.
      if (connect != null)
      {
        connect.SaveFormLocation(this);
      }
      if (!bForceClose)
      {
        Hide();
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Does the same UserForm creation as the select-box branch of BtnInsert_Click, but without the
    /// name check or hiding, and returns the name it used. Each source passes its own exclusion
    /// list; the comma list passes none.
    /// </summary>
    public string CreateUserFormForSelectBox()
    {
      string title = txtSelectBoxTitle.Text;
      string prompt = txtSelectBoxText.Text;
      string userFormName = txtUserFormName.Text;
      bool bAllowMulti = chkAllowMultipleSelections1.Checked;

      string defaultName = "";

      if (optFromRange.Checked)
      {
        string sheetName = cbxWorksheet0.Text;
        string refersto = txtRange.Text;
        defaultName = cbxDefault0.Text;

        // addr required
        connect.CreateUserFormForSelectBoxFromRange(userFormName, title, prompt, bAllowMulti, sheetName, refersto, defaultName, lstExcludeRange);
      }
      else if (optCommaSeparatedList.Checked)
      {
        string strItemList = txtCommaSeparatedList.Text;
        defaultName = cbxDefault1.Text;
        connect.CreateUserFormForSelectBoxFromCommaSeparatedList(userFormName, title, prompt, bAllowMulti, strItemList, defaultName);
      } 
      else if (optListWorksheets.Checked)
      {
        Enum_Actions_Sheet_ForSelectBox actionIndex = (Enum_Actions_Sheet_ForSelectBox)cbxActionForWorksheet.SelectedIndex;
        // Generates the VBA for the chosen sheet action, indented 12 deep; this local strCode
        // hides the field.
        string strCode = GetCodeForSheetAction(actionIndex, 12);
        defaultName = cbxDefaultWorksheet.Text;

        connect.CreateUserFormForSelectBoxFromWorksheets(userFormName, title, prompt, bAllowMulti, actionIndex, strCode, defaultName, lstExcludeSheet);
      }
      else if (optListNameRanges.Checked)
      {
        // Named ranges pass the raw action index, while worksheets cast it to
        // Enum_Actions_Sheet_ForSelectBox.
        int actionIndex = cbxActionForNamedRange.SelectedIndex;
        defaultName = cbxDefaultNamedRange.Text;

        connect.CreateUserFormForSelectBoxFromNamedRanges(userFormName, title, prompt, bAllowMulti, actionIndex, defaultName, lstExcludeNamedRange);
      }
      return userFormName;
    }

    /// <summary>
    /// On the select tab it checks the UserForm name, hides the form and asks the add-in for its
    /// next step, keyed by a source string. On the file tab it hands over GeneratedCode. On the
    /// message and input tabs it does nothing.
    /// </summary>
    private void BtnCopy_Click(object sender, EventArgs e)
    {
      if (tabMain.SelectedIndex == CI_SelectBox)
      {
        if (IsUserFormNameRefused())
        {
          return;
        }
        Visible = false;
        if (optFromRange.Checked)
        {
          connect.ShowCustomProcForSelectBoxBuilder(connect, "FromRange");
        }
        else if (optCommaSeparatedList.Checked)
        {
          connect.ShowCustomProcForSelectBoxBuilder(connect, "CommaSeparatedList");
        }
        else if (optListWorksheets.Checked)
        {
          connect.ShowCustomProcForSelectBoxBuilder(connect, "ListWorksheets");
        } 
        else if (optListNameRanges.Checked) 
        { 
          connect.ShowCustomProcForSelectBoxBuilder(connect, "ListNameRanges");
        }
      }
      else if (tabMain.SelectedIndex == CI_FileBox)
      {
        Visible = false;
        // Switching to the file tab copied that tab's code into strCode, so GeneratedCode matches
        // the tab unless a generator ran since then.
        connect.ShowCustomProcForFileDialogBoxBuilder(connect, GeneratedCode);
      }
    }

    /// <summary>
    /// Refuses the UserForm name, with a message, when it is taken or not a valid name.
    /// </summary>
    private bool IsUserFormNameRefused()
    {
      // Accepted only when no project component has the name, ignoring case, and
      // StringUtils.IsValidControlName passes. The text is not trimmed here, although
      // TxtUserFormName_TextChanged trims it for colouring.
      string userFormName = txtUserFormName.Text;
      if (!lstComponent.Contains(userFormName, StringComparer.OrdinalIgnoreCase) && StringUtils.IsValidControlName(userFormName))
      {
        return false;
      }
      MessageBox.Show(this, "The UserForm name is already used or is not valid. Please change it.", "Error");
      txtUserFormName.Focus();
      return true;
    }

    private void BtnInsert_Click(object sender, EventArgs e)
    {
      // On the select tab the UserForm is created at once and the form hidden. On the other tabs
      // it only sets bInsert and notifies the add-in, and the form stays open.
      if (tabMain.SelectedIndex == CI_SelectBox)
      {
        if (IsUserFormNameRefused())
        {
          return;
        }
        string title = txtSelectBoxTitle.Text;
        string prompt = txtSelectBoxText.Text;
        string userFormName = txtUserFormName.Text;
        bool bAllowMulti = chkAllowMultipleSelections1.Checked;
        string defaultName = "";

        if (optFromRange.Checked)
        {
          string sheetName = cbxWorksheet0.Text;
          string refersto = txtRange.Text;
          defaultName = cbxDefault0.Text;

          // addr required
          connect.CreateUserFormForSelectBoxFromRange(userFormName, title, prompt, bAllowMulti, sheetName, refersto, defaultName, lstExcludeRange);
        }
        else if (optCommaSeparatedList.Checked)
        {
          string strItemList = txtCommaSeparatedList.Text;
          defaultName = cbxDefault1.Text;

          connect.CreateUserFormForSelectBoxFromCommaSeparatedList(userFormName, title, prompt, bAllowMulti, strItemList, defaultName);
        }
        else if (optListWorksheets.Checked)
        {
          Enum_Actions_Sheet_ForSelectBox actionIndex = (Enum_Actions_Sheet_ForSelectBox)cbxActionForWorksheet.SelectedIndex;
          string strCode = GetCodeForSheetAction(actionIndex, 12);
          defaultName = cbxDefaultWorksheet.Text;

          connect.CreateUserFormForSelectBoxFromWorksheets(userFormName, title, prompt, bAllowMulti, actionIndex, strCode, defaultName, lstExcludeSheet);
        }
        else if (optListNameRanges.Checked)
        {
          int actionIndex = cbxActionForNamedRange.SelectedIndex;
          defaultName = cbxDefaultNamedRange.Text;

          connect.CreateUserFormForSelectBoxFromNamedRanges(userFormName, title, prompt, bAllowMulti, actionIndex, defaultName, lstExcludeNamedRange);
        }

        Visible = false;
      }
      else
      {
        bInsert = true;
        if (connect != null)
        {
          connect.DlgMsgboxBuilderDone();
        }
      }
    }

    /// <summary>
    /// Returns VBA lines that act on a variable named ws for each action, every line indented by
    /// ns. Delete wraps the call in DisplayAlerts False/True so that Excel asks no confirmation.
    /// DoNothing, or any action not listed, returns an empty string.
    /// </summary>
    private string GetCodeForSheetAction(Enum_Actions_Sheet_ForSelectBox action, int ns)
    {
      string strCode = "";
      switch (action)
      {
        case Enum_Actions_Sheet_ForSelectBox.Delete:
          strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = False", ns, 1);
          strCode = StringUtils.AddCode(strCode, "ws.Delete", ns, 1);
          strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = True", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.Hide:
          strCode = StringUtils.AddCode(strCode, "ws.Visible = False", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.Unhide:
          strCode = StringUtils.AddCode(strCode, "ws.Visible = True", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.VeryHidden:
          strCode = StringUtils.AddCode(strCode, "ws.Visible = xlVeryHidden", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.Protect:
          strCode = StringUtils.AddCode(strCode, "ws.Protect", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.Unprotect:
          strCode = StringUtils.AddCode(strCode, "ws.Unprotect", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.SaveAsPDF:
          strCode = StringUtils.AddCode(strCode, "Call SaveSheet(ws, ActiveWorkbook.Path, \".pdf\")", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.SaveAsPDFandEmail:
          strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns, 1);
          strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns, 1);
          strCode = StringUtils.AddCode(strCode, "    SaveSheet(ws, ActiveWorkbook.Path,  \".pdf\"))", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.SaveAsOwnXLSX:
          strCode = StringUtils.AddCode(strCode, "Call SaveSheet(ws, ActiveWorkbook.Path, \".xlsx\")", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.SaveASOwnXLSXEmail:
          strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns, 1);
          strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns, 1);
          strCode = StringUtils.AddCode(strCode, "    SaveSheet(ws, ActiveWorkbook.Path,  \".xlsx\"))", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.FreezePanes:
          strCode = StringUtils.AddCode(strCode, "ws.Activate", ns, 1);
          strCode = StringUtils.AddCode(strCode, "ActiveWindow.FreezePanes = True", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.UnFreezePanes:
          strCode = StringUtils.AddCode(strCode, "ws.Activate", ns, 1);
          strCode = StringUtils.AddCode(strCode, "ActiveWindow.FreezePanes = False", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.Open:
          strCode = StringUtils.AddCode(strCode, "ws.Activate", ns, 0);
          break;
        case Enum_Actions_Sheet_ForSelectBox.DoNothing:
          break;
      }
      return strCode;
    }

    private void BtnClose_Click(object sender, EventArgs e)
    {
      // bInsert is cleared so callers see no insert, and FormClosing then turns the close into a
      // hide.
      bInsert = false;
      Close();

    }

    /// <summary>
    /// The input box handlers mirror the message box ones: they update the preview, then regenerate
    /// the code.
    /// </summary>
    private void TxtInputBoxTitle_TextChanged(object sender, EventArgs e)
    {
      inputboxPreview.SetTitle(txtInputBoxTitle.Text);
      GenerateInputBoxCode();
    }

    private void TxtInputBoxText_TextChanged(object sender, EventArgs e)
    {
      inputboxPreview.SetPrompt(txtInputBoxText.Text);
      GenerateInputBoxCode();
    }

    private void TxtDefaultValue_TextChanged(object sender, EventArgs e)
    {
      inputboxPreview.SetDefaultValue(txtDefaultValue.Text);
      GenerateInputBoxCode();
    }

    private void RadInputButton_Click(object sender, EventArgs e)
    {
      // Takes the radio name without its "rad" prefix, so radLogical gives "Logical" for
      // GenerateInputBoxCode's switch.
      strInputType = ((RadioButton)sender).Name.Substring(3);

      GenerateInputBoxCode();
    }


    private void TxtInputBoxReturnValue_TextChanged(object sender, EventArgs e)
    {
      GenerateInputBoxCode();
    }

    /// <summary>
    /// Copies the shown tab's code into strCode so GeneratedCode matches the tab, then reformats
    /// that code box. The select tab has no case, so strCode keeps its earlier value.
    /// </summary>
    private void TabMain_SelectedIndexChanged(object sender, EventArgs e)
    {
      int index = tabMain.SelectedIndex;
      switch(index)
      {
        case CI_MessageBox:
          strCode = txtMsgBoxCode.Text;
          txtMsgBoxCode.CodeBeautify();
          break;
        case CI_InputBox:
          strCode = txtInputBoxCode.Text;
          txtInputBoxCode.CodeBeautify();
          break;
        case CI_FileBox:
          strCode = txtFileDialogBoxCode.Text;
          txtFileDialogBoxCode.CodeBeautify();
          break;
      }
      InitCursor(index);
    }

    private void FrmMsgBoxBuilder_HelpButtonClicked(object sender, CancelEventArgs e)
    {
      Helper.GotoURL(Helper.Link_Help);
    }

    /// <summary>
    /// The select-box title and prompt update only the preview; no select-box code is generated on
    /// this form.
    /// </summary>
    private void TxtSelectBoxTitle_TextChanged(object sender, EventArgs e)
    {
      selectboxPreview.SetTitle(txtSelectBoxTitle.Text);
    }

    private void TxtSelectBoxText_TextChanged(object sender, EventArgs e)
    {
      selectboxPreview.SetPrompt(txtSelectBoxText.Text);
    }

    /// <summary>
    /// Refresh ComboBox in Preview
    /// </summary>
    private void SetListToPreview()
    {
      // The combo box and exclusion list are chosen by nSelectBoxIndex. The comma list passes null
      // because it has no exclusions.
      if (nSelectBoxIndex == CI_FromRange)
      {
        selectboxPreview.SetList(cbxDefault0, lstExcludeRange);
      }
      else if (nSelectBoxIndex == CI_SepList)
      {
        selectboxPreview.SetList(cbxDefault1, null);
      } else if (nSelectBoxIndex == CI_Worksheets)
      {
        selectboxPreview.SetList(cbxDefaultWorksheet, lstExcludeSheet);
      }
      else if (nSelectBoxIndex == CI_NamedRange)
      {
        selectboxPreview.SetList(cbxDefaultNamedRange, lstExcludeNamedRange);
      }
    }

    /// <summary>
    /// This handler runs for every option whose Checked flips, so twice per switch, and acts on
    /// whichever option is checked. It shows the matching options page, enables exclusions for
    /// every source except the comma list, and reloads the exclusion lists.
    /// </summary>
    private void OptTypes_CheckedChanged(object sender, EventArgs e)
    {

      if (optFromRange.Checked)
      {
        tabOptions.SelectedIndex = CI_FromRange;
        chkExcludeList.Enabled = true;
        nSelectBoxIndex = CI_FromRange;
        SetListToExclude(cbxDefault0);
      }
      else if (optCommaSeparatedList.Checked)
      {
        tabOptions.SelectedIndex = CI_SepList;
        chkExcludeList.Enabled = false;
        nSelectBoxIndex = CI_SepList;
      } else if (optListWorksheets.Checked)
      {
        tabOptions.SelectedIndex = CI_Worksheets;
        chkExcludeList.Enabled = true;
        nSelectBoxIndex = CI_Worksheets;
        SetListToExclude(cbxDefaultWorksheet, CI_Worksheets);
      }
      else if (optListNameRanges.Checked)
      {
        tabOptions.SelectedIndex = CI_NamedRange;
        chkExcludeList.Enabled = true;
        nSelectBoxIndex = CI_NamedRange;
        SetListToExclude(cbxDefaultNamedRange, CI_NamedRange);
      }

      // The alert is shown only for the range and comma-list sources.
      lblAlert.Visible = optFromRange.Checked || optCommaSeparatedList.Checked;
      SetListToPreview();

      // The comma-list branch disables chkExcludeList, so this condition holds for every source,
      // and the exclusion panel is shown or hidden to match.
      if (!optCommaSeparatedList.Checked ||!chkExcludeList.Enabled)
      {
        ChkExcludeList_CheckedChanged(null, null);
      }
    }

    /// <summary>
    /// Fills both list boxes from the combo items and the source's exclusion list. For items A, B,
    /// C and exclusions B, X, X is dropped because it is no longer an item, A and C go to the
    /// selectable box and B goes to the excluded box, which sorts itself.
    /// </summary>
    private void SetListToExclude(ComboBox cbx, int idx = CI_FromRange)
    {
      lstSelectBox.Items.Clear();
      lstExcludeList.Items.Clear();

      List<string> lstCbx = new List<string>();
      foreach (string str in cbx.Items)
      {
        lstCbx.Add(str);
      }

      List<string> lstExclRange = null;
      if (idx == CI_FromRange)
      {
        lstExclRange = lstExcludeRange;
      }
      else if (idx == CI_Worksheets)
      {
        lstExclRange = lstExcludeSheet;
      }
      else if (idx == CI_NamedRange)
      {
        lstExclRange = lstExcludeNamedRange;
      }

      // Iterates backwards so that RemoveAt does not shift items still to be checked.
      for (int i = lstExclRange.Count - 1; i >= 0; i--)
      {
        string name = lstExclRange[i];
        if (!lstCbx.Contains(name))
        {
          lstExclRange.RemoveAt(i);
        }
      }

      for (int i = lstCbx.Count - 1; i >= 0; i--)
      {
        string name = lstCbx[i];
        if (lstExclRange.Contains(name))
        {
          lstCbx.RemoveAt(i);
        }
      }

      lstSelectBox.Items.AddRange(lstCbx.ToArray());
      lstExcludeList.Items.AddRange(lstExclRange.ToArray());
    }

    private void BtnSelectRange_Click(object sender, EventArgs e)
    {
      // The form is hidden while the user picks a range through the add-in and shown again whether
      // or not a range comes back.
      Visible = false;

      string sheetName0 = cbxWorksheet0.Text;

      Excel.Range rng = connect.SelectRange(workbook, sheetName0, rngSelection);
      if (rng != null)
      {
        string refersto0 = rng.get_AddressLocal(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

        // Writing the sheet and the address below raises CheckRange, which rebuilds the default
        // list from this range.
        rngSelection = rng;

        Excel.Worksheet wsh0 = (Excel.Worksheet)rngSelection.Parent;
        cbxWorksheet0.Text = wsh0.Name;

        txtRange.Text = refersto0.Replace("$", "");
      }
      Visible = true;
    }

    private void CbxWorksheet_SelectedIndexChanged(object sender, EventArgs e)
    {
      CheckRange();
    }

    private void TxtRange_TextChanged(object sender, EventArgs e)
    {
      CheckRange();
    }

    /// <summary>
    /// When the text is a range or a single cell, it is resolved on the chosen sheet, or on the
    /// active sheet if no sheet name is set, and it replaces rngSelection. Text that does not parse
    /// keeps the previous range, and the default list is still rebuilt from it.
    /// </summary>
    private void CheckRange()
    {
      string sheetName0 = cbxWorksheet0.Text;
      string refersto1 = txtRange.Text.Trim();

      if (StringUtils.IsRange(refersto1) || StringUtils.IsCell(refersto1))
      {
        Excel.Worksheet wsh0 = (Excel.Worksheet)(sheetName0 == ""
          ? workbook.ActiveSheet
          : workbook.Worksheets[sheetName0]);
        Excel.Range rng = wsh0.get_Range(refersto1);

        rngSelection = rng;
      }

      if (rngSelection != null)
      {
        //--------------
        // Sheet0
        //--------------
        string buf0 = cbxDefault0.Text;
        cbxDefault0.Items.Clear();

        // Enumerating a Range yields each cell, so A1:B2 gives four entries, and empty cells give
        // empty strings.
        foreach (Excel.Range r in rngSelection)
        {
          string s = (r.Value == null ? "" : Convert.ToString(r.Value));
          cbxDefault0.Items.Add(s);
        }

        // Writing the old text back reselects the earlier default only if that value is still
        // among the cells.
        cbxDefault0.Text = buf0;

        RefreshExcludeList();
      }
    }

    private void TxtCommaSeparatedList_TextChanged(object sender, EventArgs e)
    {
      // Line breaks are removed before splitting, so pasted multi-line text, which KeyPress does
      // not block, still yields one list. The earlier default is kept when it is still present.
      string txt = StringUtils.RemoveLineBreaks(txtCommaSeparatedList.Text);
      string[] arList = StringUtils.SplitByComma(txt);

      string buf = cbxDefault1.Text;
      cbxDefault1.Items.Clear();
      cbxDefault1.Items.AddRange(arList);
      cbxDefault1.Text = buf;

      SetListToPreview();
    }

    private void CbxDefault_SelectedValueChanged(object sender, EventArgs e)
    {
      SetListToPreview();
    }

    private void TxtUserFormName_TextChanged(object sender, EventArgs e)
    {
      string userFormName = txtUserFormName.Text.Trim();
      // The name turns red when a component already has that trimmed name (the check here is
      // case-sensitive) or when it is not a valid control name.
      if (lstComponent.Contains(userFormName))
      {
        txtUserFormName.ForeColor = Color.Red;
      }
      else if (StringUtils.IsValidControlName(userFormName))
      {
        txtUserFormName.ForeColor = Color.Black;
      }
      else
      {
        txtUserFormName.ForeColor = Color.Red;
      }
    }

    private void TxtFileDialogBoxTitle_TextChanged(object sender, EventArgs e)
    {
      string title = txtFileDialogBoxTitle.Text.Trim();
      fileDialogBoxPreview.SetTitle(title);
      GenerateFileDialogBoxCode();
    }

    /// <summary>
    /// Save As enables the button name and disables filters and multi-select; every other type does
    /// the reverse. The initial file box is always enabled.
    /// </summary>
    private void CbxFileDialogBoxType_SelectedIndexChanged(object sender, EventArgs e)
    {
      Enum_FileDialogBox_Type nType = (Enum_FileDialogBox_Type)cbxFileDialogBoxType.SelectedIndex;

      fileDialogBoxPreview.SetDialogBoxType(nType);

      bool bSaveAs = (nType == Enum_FileDialogBox_Type.SaveAs);
      lblInitialFile.Enabled = txtInitialFile.Enabled = true;
      chkAddFilter.Enabled = gbxFilter.Enabled = !bSaveAs;
      lblButtonName.Enabled = txtButtonName.Enabled = bSaveAs;

      // The line above forced gbxFilter.Enabled from the type alone. This call recomputes it so
      // that the check box state also counts.
      ChkAddFilter_CheckedChanged(null, null);

      // Must be set before the regeneration, because GenerateFileDialogBoxCode decides on
      // AllowMultiSelect from this Enabled state.
      chkAllowMultipleSelections2.Enabled = !bSaveAs;

      GenerateFileDialogBoxCode();
    }

    private void TxtInitialFolder_TextChanged(object sender, EventArgs e)
    {
      fileDialogBoxPreview.SetFolderName(txtInitialFolder.Text.Trim());
      GenerateFileDialogBoxCode();
    }

    private void TxtInitialFile_TextChanged(object sender, EventArgs e)
    {
      fileDialogBoxPreview.SetFileName(txtInitialFile.Text.Trim());
      GenerateFileDialogBoxCode();
    }

    private void ChkAllowMultipleSelections2_CheckedChanged(object sender, EventArgs e)
    {
      GenerateFileDialogBoxCode();
    }

    private void BtnSelectInitialFolder_Click(object sender, EventArgs e)
    {
      // When the initial file box is enabled, a file is picked and split into folder and name;
      // otherwise only a folder is picked.
      if (txtInitialFile.Enabled)
      {
        OpenFileDialog ofd = new OpenFileDialog();
        if (ofd.ShowDialog() == DialogResult.OK)
        {
          string strFile = ofd.FileName;
          txtInitialFolder.Text = Path.GetDirectoryName(strFile);
          txtInitialFile.Text = Path.GetFileName(strFile);
        }
      }
      else
      {
        FolderBrowserDialog fbd = new FolderBrowserDialog();
        if (fbd.ShowDialog() == DialogResult.OK)
        {
          txtInitialFolder.Text = fbd.SelectedPath;
        }
      }
    }

    private void ChkAddFilter_CheckedChanged(object sender, EventArgs e)
    {
      // The filter group is enabled only when the add-filter box is both enabled (not Save As) and
      // checked.
      gbxFilter.Enabled = chkAddFilter.Enabled && chkAddFilter.Checked;
    }

    private void TxtFilter_TextChanged(object sender, EventArgs e)
    {
      string crt = txtFilterCriteria.Text.Trim();
      // Only a criteria is required, because BtnAddFilter_Click falls back to the criteria as the
      // name.
      btnAddFilter.Enabled = (crt != "");
    }

    private void LstFilter_SelectedIndexChanged(object sender, EventArgs e)
    {
      btnRemoveFilter.Enabled = (lstFilter.SelectedIndex != -1);
    }

    /// <summary>
    /// Stores each filter as "name (criteria)", the format GenerateFileDialogBoxCode parses. An
    /// empty name repeats the criteria, so *.csv becomes "*.csv (*.csv)". Duplicates are accepted.
    /// </summary>
    private void BtnAddFilter_Click(object sender, EventArgs e)
    {
      string name = txtFilterName.Text.Trim();
      string criteria = txtFilterCriteria.Text.Trim();

      if (name == "")
      {
        name = criteria;
      }

      string strFilter = string.Format("{0} ({1})", name, criteria);

      lstFilter.Items.Add(strFilter);

      fileDialogBoxPreview.SetFilters(lstFilter);

      GenerateFileDialogBoxCode();
    }

    private void BtnRemoveFilter_Click(object sender, EventArgs e)
    {
      // Needs a selection, which LstFilter_SelectedIndexChanged ensures by disabling Remove
      // otherwise. Clearing the selection afterwards raises that handler again, which disables
      // Remove.
      lstFilter.Items.RemoveAt(lstFilter.SelectedIndex);
      fileDialogBoxPreview.SetFilters(lstFilter);
      lstFilter.SelectedIndex = -1;

      GenerateFileDialogBoxCode();
    }

    private void TxtButtonName_TextChanged(object sender, EventArgs e)
    {
      GenerateFileDialogBoxCode();
    }

    private void ChkExcludeList_CheckedChanged(object sender, EventArgs e)
    {
      // The exclusion panel and every control in it are enabled and shown only when the check box
      // is both enabled and checked. The arrow images are swapped to match, then the lists are
      // rebuilt.
      bool bEnabled = chkExcludeList.Enabled && chkExcludeList.Checked;
      gbxExcludeList.Enabled = bEnabled;
      foreach (Control ctrl in gbxExcludeList.Controls)
      {
        ctrl.Enabled = bEnabled;
      }
      gbxExcludeList.Visible = bEnabled;
      if (bEnabled)
      {
        btnUp.BackgroundImage = Resources.up_arrow;
        btnDown.BackgroundImage = Resources.down_arrow;
      }
      else
      {
        btnUp.BackgroundImage = Resources.up_arrow_disable;
        btnDown.BackgroundImage = Resources.down_arrow_disable;
      }
      RefreshExcludeList();
    }

    private void BtnDown_Click(object sender, EventArgs e)
    {
      // Copies the selected names into the excluded box. RefreshExcludeList then rebuilds the
      // selectable box without them, so they leave the left side.
      foreach (string str in lstSelectBox.SelectedItems)
      {
        lstExcludeList.Items.Add(str);
      }
      lstSelectBox.SelectedItems.Clear();

      RefreshExcludeList();
    }

    private void BtnUp_Click(object sender, EventArgs e)
    {
      // Iterates backwards because removing an item also removes it from SelectedItems. The names
      // reappear in the selectable box after the refresh.
      for (int i = lstExcludeList.SelectedItems.Count - 1; i >= 0; i--)
      {
        string str = lstExcludeList.SelectedItems[i].ToString();
        lstExcludeList.Items.Remove(str);
      }
      lstExcludeList.SelectedItems.Clear();

      RefreshExcludeList();
    }

    /// <summary>
    /// The excluded list box is the source of truth. Its items become a new list for the active
    /// source, and the selectable box is rebuilt as the combo items minus those names. For the
    /// comma list no combo is chosen, so the selectable box ends up empty.
    /// </summary>
    private void RefreshExcludeList()
    {
      List<string> lstExcl = new List<string>();
      foreach (string str in lstExcludeList.Items)
      {
        lstExcl.Add(str);
      }

      ComboBox cbx = null;
      if (nSelectBoxIndex == CI_FromRange)
      {
        lstExcludeRange = lstExcl;
        cbx = cbxDefault0;
      }
      else if (nSelectBoxIndex == CI_Worksheets)
      {
        lstExcludeSheet = lstExcl;
        cbx = cbxDefaultWorksheet;
      }
      else if (nSelectBoxIndex == CI_NamedRange)
      {
        lstExcludeNamedRange = lstExcl;
        cbx = cbxDefaultNamedRange;
      }

      lstSelectBox.Items.Clear();
      List<string> lstSB = new List<string>();

      if (cbx != null)
      {
        foreach (string str in cbx.Items)
        {
          lstSB.Add(str);
        }
      }

      for (int i = lstSB.Count - 1; i >= 0; i--)
      {
        string name = lstSB[i];
        if (lstExcl.Contains(name))
        {
          lstSB.RemoveAt(i);
        }
      }
      lstSelectBox.Items.AddRange(lstSB.ToArray());

      SetListToPreview();
    }

    /// <summary>
    /// Marking Enter as handled keeps the comma list on one line as the user types.
    /// </summary>
    private void TxtCommaSeparatedList_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter is not allowed
      if (e.KeyChar == '\r')
      {
        e.Handled = true;
      }
    }
  }
}
