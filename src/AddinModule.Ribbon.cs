/*
 * Builds the add-in's Excel ribbon controls at runtime and wires up their click handlers.
 * LoadControls first turns an embedded XML resource into nested menus of command buttons through
 * AddNewCustomMenuRecursive. It then adds fixed buttons and menus to the designer-made groups for
 * macro building, help, AI, HTML, QR codes, cross cursor and shortcuts. Each generated command
 * button carries a dash-separated command string in Tag2, which CustomMenuButton_OnClick parses to
 * open and preset the loop dialog or the select box. Other handlers show dialogs held in module
 * fields, creating some on first use and reusing them, and CloseCrossCursor tears down the
 * cross-cursor overlay forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

using AddinExpress.MSO;

using nortaLix.Forms;
using nortaLix.Utils;

namespace nortaLix
{
  public partial class AddinModule : ADXAddinModule
  {
    /// <summary>
    /// Runs after the designer groups and imgList exist, since every control is placed into those
    /// groups. Every ribbon control Id set here must stay unique across the whole ribbon, including
    /// the generated menu_folder_, menu_subfolder_, custombutton_ and separator_ Ids.
    /// </summary>
    private void LoadControls()
    {
      //Load Custom Menu from XML file
      string xmlCustomMenu = nortaLix.Properties.Resources.CustomMenu;
      System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
      // The XML menu is parsed and built before any fixed control, so its folder menus are added
      // to the macro builder group ahead of the Copy+Paste and Email buttons. LoadXml throws on
      // malformed XML, and nothing here catches it.
      xmlDoc.LoadXml(xmlCustomMenu);
      AddNewCustomMenuRecursive(xmlDoc.DocumentElement);

      #region Macro Builder menu

      // This is the same group the XML builder targets, so generated folder menus and these fixed
      // buttons share it.
      AddinExpress.MSO.ADXRibbonGroup group_automacro = adxrgMacroBuilder.AsRibbonGroup;

      _buttonCopyPaste = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Copy+Paste Builder",
        Description = "Copy+Paste Builder",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "button_copypaste_builder",
        ImageList = imgList,
        Image = 4
      };
      _buttonCopyPaste.OnClick += CopyPasteBuilder_OnClick;
      group_automacro.Controls.Add(_buttonCopyPaste);

      _buttonEmailSender = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Email Sender",
        Description = "Email Sender",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "button_email_sender",
        ImageList = imgList,
        Image = 5
      };
      _buttonEmailSender.OnClick += EmailSender_OnClick;
      group_automacro.Controls.Add(_buttonEmailSender);

      // The UI menu has no click handler of its own; it only hosts the FileDialogBox and SelectBox
      // buttons added below, which use built-in Office icons through ImageMso rather than imgList.
      _menuUI = new ADXRibbonMenu(this.GetContainer())
      {
        Caption = "UI",
        Description = "UI",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        ImageList = imgList,
        Image = 6,
        Id = "menu_ui"
      };
      group_automacro.Controls.Add(_menuUI);

      _buttonFileDialogBox = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "FileDialogBox",
        Description = "FileDialogBox",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "ui_filedialogbox",
        ImageMso = "FileOpen"
      };
      _buttonFileDialogBox.OnClick += FileDialogBox_OnClick;
      _menuUI.Controls.Add(_buttonFileDialogBox);

      _buttonSelectBox = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "SelectBox",
        Description = "SelectBox",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "ui_selectbox",
        ImageMso = "SelectAll"
      };
      _buttonSelectBox.OnClick += SelectBox_OnClick;
      _menuUI.Controls.Add(_buttonSelectBox);


      // Although it follows the UI menu, the File Processing button is added straight to the
      // group, not into _menuUI.
      _buttonFileProcessing = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "File Processing",
        Description = "File Processing",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "button_file_processing",
        ImageMso = "FileSendToPowerPoint"
      };
      _buttonFileProcessing.OnClick += FileProcessing_OnClick;


      group_automacro.Controls.Add(_buttonFileProcessing);






      #endregion
      #region Help menu

      ADXRibbonGroup group_help = adxrgHelp.AsRibbonGroup;
      // The Learn menu only groups the five learning buttons below, and each of those has its own
      // handler.
      _menuLearn = new ADXRibbonMenu(this.GetContainer())
      {
        Caption = "Learn Excel & VBA",
        Description = "Learn Excel & VBA",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        ImageList = imgList,
        Image = 13,
        Id = "menu_learn"
      };

      group_help.Controls.Add(_menuLearn);

      _buttonLearnTip = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Excel Tips",
        Description = "Excel Tips",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        ImageList = imgList,
        Image = 14,
        Id = "ui_excel_tips",
      };

      _buttonLearnTip.OnClick += LearnTip_OnClick;

      _menuLearn.Controls.Add(_buttonLearnTip);

      _buttonLearnFunction = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Excel Functions",
        Description = "Excel Functions",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        ImageList = imgList,
        Image = 13,
        Id = "ui_excel_functions"
      };

      _buttonLearnFunction.OnClick += LearnFunction_OnClick;

      _menuLearn.Controls.Add(_buttonLearnFunction);

      _buttonLearnFormula = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Excel Formulas",
        Description = "Excel Formulas",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        ImageList = imgList,
        Image = 13,
        Id = "ui_excel_formulas"

      };

      _buttonLearnFormula.OnClick += LearnFormula_OnClick;

      _menuLearn.Controls.Add(_buttonLearnFormula);



      _buttonLearnChart = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Excel Charts",
        Description = "Excel Charts",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        ImageList = imgList,
        Image = 13,
        Id = "ui_excel_chart"
      };

      _buttonLearnChart.OnClick += LearnChart_OnClick;

      _menuLearn.Controls.Add(_buttonLearnChart);

      _buttonLearnVBA = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Excel VBA",
        Description = "Excel VBA",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        ImageList = imgList,
        Image = 13,
        Id = "ui_excel_vba"
      };

      _buttonLearnVBA.OnClick += LearnVBA_OnClick;

      _menuLearn.Controls.Add(_buttonLearnVBA);



      // Help and About go directly into the help group beside the Learn menu, not inside it.
      _buttonHelp = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Help",
        Description = "Help",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Image = 12,
        ImageList = imgList,
        Id = "button_automacro_ribbon_help"
      };

      _buttonHelp.OnClick += Help_OnClick;
      group_help.Controls.Add(_buttonHelp);


      _buttonAbout = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "About",
        Description = "About",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Image = 15,
        ImageList = imgList,
        Id = "button_automacro_ribbon_about"
      };

      _buttonAbout.OnClick += About_OnClick;
      group_help.Controls.Add(_buttonAbout);
      #endregion




      #region AI menu
      // The formula button opens a task pane, while the table button opens a form; see their
      // handlers below.
      ADXRibbonGroup group_ai = adxrgAI.AsRibbonGroup;

      _buttonAIFormula = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Formula Generator",
        Description = "Formula Generator",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "button_aifx_ribbon",
        ImageList = imgList,
        Image = 17
      };
      _buttonAIFormula.OnClick += AIFormula_OnClick;
      group_ai.Controls.Add(_buttonAIFormula);

      _buttonAITable = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Table Generator",
        Description = "Table Generator",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "button_aitbl_ribbon",
        ImageList = imgList,
        Image = 18
      };
      _buttonAITable.OnClick += AITable_OnClick;
      group_ai.Controls.Add(_buttonAITable);
      #endregion




      #region HTML

      ADXRibbonGroup group_html = this.adxrgHtml.AsRibbonGroup;

      _buttonShtToHtml = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Sheet To Html",
        Description = "Sheet To Html",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "button_sht2html_ribbon",
        ImageList = imgList,
        Image = 8
      };

      _buttonShtToHtml.OnClick += SheetToHtml_OnClick;

      group_html.Controls.Add(_buttonShtToHtml);
      #endregion



      #region QR Code
      ADXRibbonGroup group_qrcode = this.adxrgQRCode.AsRibbonGroup;

      _buttonQRCode = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "QR Code Generator",
        Description = "QR Code Generator",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "button_qrcode_ribbon",
        ImageList = imgList,
        Image = 11
      };

      _buttonQRCode.OnClick += QRCode_OnClick;
      group_qrcode.Controls.Add(_buttonQRCode);
      #endregion







      #region CrossLine setting

      ADXRibbonGroup group_selection = this.adxrgSelection.AsRibbonGroup;

      // The Setting button goes inside _menuCrossLine, and that menu is later nested in the Cross
      // Cursor split button, so the menu is fully built before it is attached there.
      _buttonCrossSetting = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Setting",
        Description = "Setting",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "button_crosssetting_ribbon",
        ImageList = imgList,
        Image = 10
      };
      _buttonCrossSetting.OnClick += CrossSetting_OnClick;

      _menuCrossLine = new ADXRibbonMenu(this.GetContainer());
      _menuCrossLine.Controls.Add(_buttonCrossSetting);

      _menuCrossLine.Caption = "Setting";
      _menuCrossLine.Id = "menu_crosssetting_ribbon";
      _menuCrossLine.ImageTransparentColor = System.Drawing.Color.Transparent;
      // Ribbons limits this menu to the Excel workbook ribbon.
      _menuCrossLine.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
      _menuCrossLine.Size = AddinExpress.MSO.ADXRibbonXControlSize.ADXRibbonXControlSizeLarge;

      #endregion



      #region Cursor toggle button

      // ToggleButton gives the split button's main part a pressed state, and the Setting menu
      // becomes its drop-down part.
      _buttonCrossLine = new ADXRibbonSplitButton(this.GetContainer())
      {
        Caption = "Cross Cursor",
        Description = "Cross Cursor",
        ToggleButton = true,
        Size = AddinExpress.MSO.ADXRibbonXControlSize.ADXRibbonXControlSizeLarge,
        Visible = true,
        Enabled = true,
        Id = "button_crosscursor_builder",
        ImageList = imgList,
        Image = 9,
      };

      _buttonCrossLine.OnClick += CrossLine_OnClick;
      _buttonCrossLine.Controls.Add(_menuCrossLine);

      group_selection.Controls.Add(_buttonCrossLine);
      #endregion



      #region Shortcut
      ADXRibbonGroup group_shortcut = this.adxrgShortcut.AsRibbonGroup;



      // Pressed is read once from the stored shortcut setting when the ribbon is built, so the
      // checkbox opens in the state saved by CheckboxShortcut_OnClick earlier.
      _checkboxShortcut = new ADXRibbonCheckBox(this.GetContainer())
      {
        Caption = "Show/Hide",
        Id = "checkbox_shortcut_coach",
        Pressed = Utils.RegEdit.IsShortcutVisible()
      };

      _checkboxShortcut.OnClick += CheckboxShortcut_OnClick;
      group_shortcut.Controls.Add(_checkboxShortcut);

      // Regular size and no image, unlike the large buttons elsewhere on the ribbon.
      _buttonLearnShortcut = new ADXRibbonButton(this.GetContainer())
      {
        Caption = "Learn Shortcuts",
        Description = "Learn Shortcuts",
        Size = ADXRibbonXControlSize.ADXRibbonXControlSizeRegular,
        Visible = true,
        Enabled = true,
        Id = "button_learn_shortcuts"
      };
      _buttonLearnShortcut.OnClick += ButtonLearnShortcut_OnClick;
      group_shortcut.Controls.Add(_buttonLearnShortcut);

      #endregion

    }
    /// <summary>
    /// Opens the shortcut-learning link through Helper; the pressed flag is ignored.
    /// </summary>
    private void ButtonLearnShortcut_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      Helper.GotoURL(Helper.Link_LearnShortcuts);
    }
    private void CheckboxShortcut_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      // The new checkbox state is written straight back to the registry. This is the same store
      // read when the ribbon loads. The coach shows only while the box is checked.
      RegEdit.ShowShortcut(pressed);
      // The coach dialog may never have been created, hence the null check. Checking the box only
      // saves the setting; it does not show the dialog here.
      if (!pressed && dlgShortcutCoach != null)
      {
        dlgShortcutCoach.Hide();
      }
    }
    /// <summary>
    /// Walks the menu XML depth first, and ctrl is the ribbon control that the current node's
    /// output goes into. Tag names are matched without regard to case because of ToLower. Any other
    /// node name, text and comment nodes included, matches no case and is skipped together with its
    /// whole subtree. The root must be a menu element, because LoadControls passes no parent and
    /// only the menu case works without one.
    /// </summary>
    private void AddNewCustomMenuRecursive(System.Xml.XmlNode node, ADXRibbonCustomControl ctrl = null)
    {
      string node_name = node.Name.ToLower();
      switch (node_name)
      {
        case "menu":
          {
            //root
            foreach (System.Xml.XmlNode childnode in node.ChildNodes)
            {
              // Every top-level child gets the macro builder group as its parent, so folders are
              // expected here. The folder case reads ctrl as a group, while subfolder and code
              // read it as a menu.
              AddNewCustomMenuRecursive(childnode, adxrgMacroBuilder);
            }
            break;
          }
        case "folder":
          {
            // A folder without a menu attribute creates nothing, and its children are skipped too
            // because the recursion sits inside this check.
            System.Xml.XmlAttribute menu_attr = node.Attributes["menu"];
            if (menu_attr != null)
            {
              ADXRibbonGroup group = ctrl.AsRibbonGroup;

              ADXRibbonMenu button = new ADXRibbonMenu(this.GetContainer());
              button.Caption = button.Description = menu_attr.Value;
              button.Size = ADXRibbonXControlSize.ADXRibbonXControlSizeLarge;
              button.Visible = true;
              button.Enabled = true;
              System.Xml.XmlAttribute imagemso_attr = node.Attributes["imagemso"];

              if (imagemso_attr != null && imagemso_attr.Value != "")
              {
                button.ImageMso = imagemso_attr.Value;
              }
              
              // The Id is taken from the list count after adding, so the first folder gets
              // menu_folder_1, the second menu_folder_2, and so on in document order. The list
              // also holds a reference to every generated folder menu.
              _lstFolderMenu.Add(button);
              button.Id = "menu_folder_" + _lstFolderMenu.Count.ToString();
              group.Controls.Add(button);

              foreach (System.Xml.XmlNode childnode in node.ChildNodes)
              {
                // Children of a folder receive the new menu as their parent, which is what
                // subfolder and code nodes expect.
                AddNewCustomMenuRecursive(childnode, button);
              }
            }
            break;
          }
        case "subfolder":
          {
            System.Xml.XmlAttribute menu_attr = node.Attributes["menu"];
            if (menu_attr != null)
            {
              // Subfolders attach to a menu, so they can nest inside a folder or inside another
              // subfolder to any depth. Unlike folders they get no Size setting.
              ADXRibbonMenu buttonparent = ctrl.AsRibbonMenu;

              ADXRibbonMenu button = new AddinExpress.MSO.ADXRibbonMenu(this.GetContainer());
              button.Caption = button.Description = menu_attr.Value;
              button.Visible = true;
              button.Enabled = true;
              _lstSubFolderMenu.Add(button);
              button.Id = "menu_subfolder_" + _lstSubFolderMenu.Count.ToString();
              System.Xml.XmlAttribute imagemso_attr = node.Attributes["imagemso"];
              if (imagemso_attr != null && imagemso_attr.Value != "")
              {
                button.ImageMso = imagemso_attr.Value;
              }
              buttonparent.Controls.Add(button);

              foreach (System.Xml.XmlNode childnode in node.ChildNodes)
              {
                AddNewCustomMenuRecursive(childnode, button);
              }
            }
            break;
          }
        case "code":
          {
            // A command button needs both a menu attribute, used as caption and description, and
            // an id attribute; without either one the node is skipped silently.
            System.Xml.XmlAttribute lblvalue_attr = node.Attributes["menu"];
            System.Xml.XmlAttribute value_attr = node.Attributes["id"];
            if (lblvalue_attr != null)
            {
              if (value_attr != null)
              {
                ADXRibbonMenu buttonparent = ctrl.AsRibbonMenu;
                // Only the presence of begingroup matters and its value is never read; a separator
                // is then inserted just before the button. The separator Id is built before the
                // list grows, so the first is separator_0, while buttons start at custombutton_1.
                if (node.Attributes["begingroup"] != null)
                {
                  ADXRibbonMenuSeparator seperator = new ADXRibbonMenuSeparator(this.GetContainer());
                  seperator.Id = "separator_" + _lstMenuSeparator.Count.ToString();
                  _lstMenuSeparator.Add(seperator);
                  buttonparent.Controls.Add(seperator);
                }
                var button = new ADXRibbonButton(this.GetContainer());
                string txt = lblvalue_attr.Value;
                button.Caption = txt;

                // The XML id value is not the ribbon Id. It is the command string kept in Tag2 and
                // parsed by CustomMenuButton_OnClick when the button is clicked.
                button.Tag2 = value_attr.Value;

                button.Description = txt;
                button.OnClick += CustomMenuButton_OnClick;
                button.Enabled = true;
                button.Visible = true;

                _lstButton.Add(button);
                // Same count-after-add scheme as folders: three code nodes anywhere in the XML
                // give custombutton_1, custombutton_2 and custombutton_3.
                button.Id = "custombutton_" + _lstButton.Count.ToString();

                System.Xml.XmlAttribute imagemso_attr = node.Attributes["imagemso"];
                if (imagemso_attr != null && imagemso_attr.Value != "")
                {
                  button.ImageMso = imagemso_attr.Value;
                }
                buttonparent.Controls.Add(button);
              }
            }
            break;
          }
      }
    }
    /// <summary>
    /// Shared click handler for every XML-generated button. The first part of the command string
    /// picks the action: lp for the loop dialog, sb for the select box, and any other value does
    /// nothing. Any exception, including one caused by having no active workbook, is caught below
    /// and shown to the user.
    /// </summary>
    private void CustomMenuButton_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      try
      {
        // Example: a Tag2 of LP-A-B-C becomes lp, a, b and c, read by position as command, loop
        // kind, action and criteria. A trailing dash yields an empty last part.
        string[] arrparam = ((ADXRibbonButton)sender).Tag2.ToString().ToLower().Split('-');
        if (arrparam[0] == "lp") //Loop
        {
          List<string> lst = new List<string>();
          // The two fixed choices come first, then each sheet name in workbook order. Excel's
          // Sheets collection is indexed from 1, hence i + 1.
          lst.Add("ActiveSheet");
          lst.Add("All Sheets In Workbook");
          for (int i = 0; i < ExcelApp.ActiveWorkbook.Sheets.Count; i++)
          {
            Worksheet sheet = (Worksheet)ExcelApp.ActiveWorkbook.Sheets[i + 1];
            lst.Add(sheet.Name);
          }

          dlgLoop.Sheets = lst;
          int indOfLoop = 0;
          int indOfAction = 0;
          int indOfCriteria = 0;
          // Absent parts keep these defaults: Cells for the loop and 0 for action and criteria, so
          // a bare lp still opens the loop dialog.
          Enum_Loops pLoops = Enum_Loops.Cells;
          if (arrparam.Length > 1)
          {
            pLoops = StringUtils.GetEnumLoopFromString(arrparam[1]);
          }
          // The loop enum's integer value is used directly as the dialog's loop index.
          indOfLoop = (int)pLoops;
          // Each loop kind parses the action and criteria parts with its own StringUtils parsers;
          // rows and columns share one criteria parser.
          switch (pLoops)
          {
            case Enum_Loops.Cells:
              if (arrparam.Length > 2)
              {
                indOfAction = (int)StringUtils.GetEnumActionCellFromString(arrparam[2]);
              }
              if (arrparam.Length > 3)
              {
                indOfCriteria = (int)StringUtils.GetEnumCriteriaCellFromString(arrparam[3]);
              }
              break;
            case Enum_Loops.Rows:

              if (arrparam.Length > 2)
              {
                indOfAction = (int)StringUtils.GetEnumActionRowFromString(arrparam[2]);
              }
              if (arrparam.Length > 3)
              {
                indOfCriteria = (int)StringUtils.GetEnumCriteriaRowAndColumnFromString(arrparam[3]);
              }
              break;
            case Enum_Loops.Columns:

              if (arrparam.Length > 2)
              {
                indOfAction = (int)StringUtils.GetEnumActionColumnFromString(arrparam[2]);
              }
              if (arrparam.Length > 3)
              {
                indOfCriteria = (int)StringUtils.GetEnumCriteriaRowAndColumnFromString(arrparam[3]);
              }
              break;
            case Enum_Loops.Sheets:

              if (arrparam.Length > 2)
              {
                indOfAction = (int)StringUtils.GetEnumActionSheetFromString(arrparam[2]);
              }
              if (arrparam.Length > 3)
              {
                indOfCriteria = (int)StringUtils.GetEnumCriteriaSheetFromString(arrparam[3]);
              }
              break;
            case Enum_Loops.Workbooks:

              if (arrparam.Length > 2)
              {
                indOfAction = (int)StringUtils.GetEnumActionWorkbookFromString(arrparam[2]);
              }
              // For workbooks and shapes, an empty criteria part, as left by a trailing dash, is
              // not parsed and criteria stays 0.
              if (arrparam.Length > 3 && arrparam[3] != "")
              {
                indOfCriteria = (int)StringUtils.GetEnumCriteriaWorkbookFromString(arrparam[3]);
              }
              break;
            case Enum_Loops.Shapes:

              if (arrparam.Length > 2)
              {
                indOfAction = (int)StringUtils.GetEnumActionShapeFromString(arrparam[2]);
              }
              if (arrparam.Length > 3 && arrparam[3] != "")
              {
                indOfCriteria = (int)StringUtils.GetEnumCriteriaShapeFromString(arrparam[3]);
              }
              break;
          }
          string sheetvalue = "";
          // When the fourth part is selectonce, a modal sheet picker runs before the loop dialog
          // opens. Cancelling it leaves the sheet value empty.
          if (arrparam.Length > 3 && arrparam[3] == "selectonce")
          {
            FrmSelectSheets f = new FrmSelectSheets(this);
            if (f.ShowDialog() == DialogResult.OK)
            {
              sheetvalue = f.GetSelection();
            }
          }
          // The dialog is shown first and its indexes are set afterwards on the open dialog.
          // IsFirst is read only after showing.
          dlgLoop.ShowModeless(this, true);

          dlgLoop.IndexOfLoop = indOfLoop;
          dlgLoop.IndexOfAction = indOfAction;
          dlgLoop.OpenWithOptions = true;
          bool isfirst = dlgLoop.IsFirst;

          // With selectonce, the parsed criteria is replaced by index 0 plus the picked sheet
          // text, and criteria is enabled. Otherwise a criteria index of -1 turns criteria off.
          if (arrparam.Length > 3 && arrparam[3] == "selectonce")
          {
            dlgLoop.IndexOfCriteria = 0;
            dlgLoop.ValueOfCriteria = sheetvalue;
            dlgLoop.EnableCriteria = true;
          }
          else
          {
            dlgLoop.IndexOfCriteria = indOfCriteria;
            dlgLoop.EnableCriteria = (indOfCriteria != -1);
          }

          // When IsFirst is true, every value is assigned again and criteria is enabled even when
          // the index is -1, overriding the choice made just above.
          if (isfirst)
          {
            dlgLoop.IndexOfLoop = indOfLoop;
            dlgLoop.IndexOfAction = indOfAction;
            dlgLoop.IndexOfCriteria = indOfCriteria;
            dlgLoop.EnableCriteria = true;
            dlgLoop.OpenWithOptions = true;
          }

        }
        else if (arrparam[0] == "sb") //Select Box
        {
          // For sb only the third part is read and the second is ignored; with no third part the
          // action is 0.
          int i = 0;
          if (arrparam.Length > 2)
          {
            i = (int)StringUtils.GetEnumActionSheetSBFromString(arrparam[2]);
          }
          SheetSelectBox(i);
        }
      }
      catch (Exception ex)
      {
        // The full exception text goes to trace output, while the user sees only its message.
        Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
        MessageBox.Show(ex.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    /// <summary>
    /// dlgCopyPaste is reinitialised with this module on every click and moved to its saved
    /// location before Show opens it without blocking Excel.
    /// </summary>
    private void CopyPasteBuilder_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      dlgCopyPaste.Init(this);
      RestoreFormLocation(dlgCopyPaste);
      dlgCopyPaste.Show();
    }
    private void AIFormula_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      // The formula generator is a task pane, so the click only makes it visible.
      adxtpAIFormula.Visible = true;
    }
    private void AITable_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      // Created on the first click and kept in the field, so later clicks reopen the same form
      // instance.
      if (dlgTableGenerator == null)
      {
        dlgTableGenerator = new FrmTableGenerator();
      }
      dlgTableGenerator.ShowModeless(this);
    }
    private void SheetToHtml_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      // Same lazy creation as the table generator: one form, reused on every click.
      if (dlgSheet2Html == null)
      {
        dlgSheet2Html = new FrmSheet2Html();
      }
      dlgSheet2Html.ShowModeless(this);
    }
    private void QRCode_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      // Same lazy creation pattern: the QR form is built once and reused.
      if (dlgQRCode == null)
      {
        dlgQRCode = new FrmQRCode();
      }
      dlgQRCode.ShowModeless(this);
    }
    /// <summary>
    /// The toggle's pressed state is not passed on; ShowCross alone decides what happens.
    /// </summary>
    private void CrossLine_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      ShowCross();
    }
    /// <summary>
    /// Closes up to five cross-cursor forms. Each is checked and nulled on its own, so any subset
    /// may be open, and a second call does nothing.
    /// </summary>
    private void CloseCrossCursor()
    {
      if (dlgCrossPos != null)
      {
        dlgCrossPos.Close();
        dlgCrossPos = null;
      }
      if (dlgCrossHL != null)
      {
        dlgCrossHL.Close();
        dlgCrossHL = null;
      }
      if (dlgCrossHR != null)
      {
        dlgCrossHR.Close();
        dlgCrossHR = null;
      }
      if (dlgCrossVL != null)
      {
        dlgCrossVL.Close();
        dlgCrossVL = null;
      }
      if (dlgCrossVR != null)
      {
        dlgCrossVR.Close();
        dlgCrossVR = null;
      }
    }

  }
}
