/*
 * Holds the add-in module's ribbon controls, builder forms and shared state, and answers the
 * look-ups that the builders make against the host Excel and its VBA editor. The constructor
 * builds the controls and subscribes the startup and shutdown handlers. Startup creates two
 * builder forms, loads the license and cross settings, starts the shortcut coach and records the
 * VBA version. Shutdown closes the cross cursor before unloading the forms. The look-ups read
 * workbooks, sheets, names, components and procedures through ExcelApp. The VBA project look-ups
 * return null instead of throwing, so callers must tell a null list (nothing readable) from an
 * empty one.
 */
using AddinExpress.MSO;
using Microsoft.Office.Interop.Excel;
using Microsoft.Vbe.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using nortaLix.Forms;
using nortaLix.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix
{
    /// <summary>
    /// The add-in module's start and stop, its fields, and the look-ups the builders call.
    /// </summary>
    [ComVisible(true), ProgId("nortaLix.AddinModule")]
    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Created on the first GetContainer call rather than here, so every caller shares one
        /// container.
        /// </summary>
        private IContainer components;
        private ADXRibbonTab adxrtValneTec;
        private ADXRibbonGroup adxrgActivate, adxrgDeveloperCode, adxrgMacroBuilder, adxrgAI, adxrgHtml,
            adxrgQRCode, adxrgSelection, adxrgShortcut, adxrgDeveloperControls, adxrgHelp;
        private ADXRibbonButton _buttonActivate;
        private System.Windows.Forms.ImageList imgList;
        private ADXExcelAppEvents adxevExcelAppEvents;
        private ADXTaskPane adxtpAIFormula;

        private ADXRibbonButton _buttonCopyPaste, _buttonEmailSender, _buttonFileDialogBox, _buttonSelectBox,
            _buttonFileProcessing, _buttonLearnTip, _buttonLearnFunction, _buttonLearnFormula, _buttonLearnChart,
            _buttonLearnVBA, _buttonHelp, _buttonAbout, _buttonAIFormula, _buttonAITable, _buttonShtToHtml,
            _buttonQRCode, _buttonCrossSetting, _buttonLearnShortcut;
        private ADXRibbonMenu _menuUI, _menuLearn, _menuCrossLine;
        private ADXRibbonSplitButton _buttonCrossLine;
        private ADXRibbonCheckBox _checkboxShortcut;

        private List<ADXRibbonMenu> _lstFolderMenu = new List<ADXRibbonMenu>();
        private List<ADXRibbonMenu> _lstSubFolderMenu = new List<ADXRibbonMenu>();
        private List<ADXRibbonMenuSeparator> _lstMenuSeparator = new List<ADXRibbonMenuSeparator>();
        private List<ADXRibbonButton> _lstButton = new List<ADXRibbonButton>();

        private FrmLoops dlgLoop;
        private FrmCopyPasteBuilder dlgCopyPaste;
        private FrmCustomProc dlgCustomProc;
        private FrmMsgBoxBuilder dlgMsgboxBuilder;
        private FrmFile dlgFile;
        private FrmSheet2Html dlgSheet2Html;
        private FrmQRCode dlgQRCode;
        private FrmTableGenerator dlgTableGenerator;
        private FrmCrossSettings dlgCrossSetting;
        private FrmCrossPos dlgCrossPos;
        private FrmCrossHL dlgCrossHL;
        private FrmCrossHR dlgCrossHR;
        private FrmCrossVL dlgCrossVL;
        private FrmCrossVR dlgCrossVR;
        private FrmShortcutCoach dlgShortcutCoach;
        private ShortcutList shortcutList;
        private FrmFile modeless;
        private IntPtr oldAppHwnd = IntPtr.Zero;

        /// <summary>
        /// Only controls and event subscriptions are set up here; the forms, settings and VBA
        /// version wait for AddinStartupComplete.
        /// </summary>
        public AddinModule()
        {
            InitializeComponent();
            LoadControls();
            this.AddinStartupComplete += AddinModule_AddinStartupComplete;
            this.AddinBeginShutdown += AddinModule_AddinBeginShutdown;
        }

        /// <summary>
        /// The "as" cast gives null when the host is not Excel; the look-ups below dereference it
        /// without a check.
        /// </summary>
        public Excel._Application ExcelApp
        {
            get { return HostApplication as Excel._Application; }
        }

        public string Help_FileName
        {
            get { return Helper.Link_Help; }
        }

        /// <summary>
        /// Creates the container lazily, so the first caller and all later ones get the same
        /// instance.
        /// </summary>
        public override IContainer GetContainer()
        {
            if (components == null)
                components = new Container();
            return components;
        }

        /// <summary>
        /// Only the loop and copy-paste builders are created here; LicService and CrossSetting are
        /// loaded before the shortcut coach starts.
        /// </summary>
        private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            dlgLoop = new FrmLoops();
            dlgCopyPaste = new FrmCopyPasteBuilder();
            LicService.Load();
            CrossSetting.Load();
            StartShortcutCoach();
            // Reading Application.VBE can throw, for example when access to the VBA project object
            // model is not trusted. In that case the message goes to the console and
            // RegEdit.VBAVersion is left unassigned.
            try
            {
                RegEdit.VBAVersion = ExcelApp.VBE.Version;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The cross cursor is closed before the forms are unloaded.
        /// </summary>
        private void AddinModule_AddinBeginShutdown(object sender, EventArgs e)
        {
            CloseCrossCursor();
            UnloadForms();
        }

        /// <summary>
        /// The VBA editor's active project; null when there is none or the project cannot be read.
        /// </summary>
        public VBProject GetActiveVBProject()
        {
            // Any failure, including no VBE access or no project, maps to null.
            try
            {
                return ExcelApp.VBE.ActiveVBProject;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The code pane where generated code goes: the VBA editor's active one, or null.
        /// </summary>
        public CodePane GetCodePaneOfAutoMacro()
        {
            try
            {
                return ExcelApp.VBE.ActiveCodePane;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes the text between two 1-based positions of the pane's module.
        /// </summary>
        private void RemoveSelection(CodePane pane, int startLine, int startCol, int endLine, int endCol)
        {
            if (startLine == endLine && startCol == endCol)
                return;
            CodeModule module = pane.CodeModule;
            string first = module.Lines[startLine, 1];
            string last = module.Lines[endLine, 1];
            string joined = first.Substring(0, Math.Min(startCol - 1, first.Length))
                + (endCol - 1 < last.Length ? last.Substring(endCol - 1) : "");
            module.DeleteLines(startLine, endLine - startLine + 1);
            module.InsertLines(startLine, joined);
        }

        private bool IsContinuatedLine(CodePane pane)
        {
            int startLine, startCol, endLine, endCol;
            pane.GetSelection(out startLine, out startCol, out endLine, out endCol);
            if (startLine <= 1)
                return false;
            return StringUtils.IsContinuatedLine(pane.CodeModule.Lines[startLine - 1, 1]);
        }

        /// <summary>
        /// The out value is the version fetched by AddinName, even when empty. Null or empty means
        /// the version could not be compared and reports false. Otherwise the running assembly's
        /// version is compared with the fetched one by StringUtils.IsOldVersion.
        /// </summary>
        public bool IsOldProductVersion(out string version)
        {
            version = CsWebRequest.GetProductVersion(AddinName);
            if (string.IsNullOrEmpty(version))
                return false;
            return StringUtils.IsOldVersion(Assembly.GetExecutingAssembly().GetName().Version.ToString(), version);
        }

        public Workbook GetActiveWorkbook()
        {
            return ExcelApp.ActiveWorkbook;
        }

        /// <summary>The active sheet's name; null when no workbook is open.</summary>
        public string GetActiveSheetName()
        {
            return ((Excel.Worksheet)ExcelApp.ActiveSheet)?.Name;
        }

        /// <summary>
        /// Sheet names of a workbook; with bActiveSheet, "ActiveSheet" comes first.
        /// </summary>
        public List<string> GetSheets(string workbookName, bool bActiveSheet)
        {
            List<string> lstSheet = new List<string>();
            if (bActiveSheet)
                lstSheet.Add("ActiveSheet");
            // "ThisWorkbook" resolves to the active workbook; any other name goes through
            // GetWorkbookByName. If no workbook is found, the list holds only the optional
            // "ActiveSheet" entry, or is empty.
            Workbook wb = workbookName == "ThisWorkbook" ? ExcelApp.ActiveWorkbook : GetWorkbookByName(workbookName);
            if (wb == null)
                return lstSheet;
            foreach (Excel.Worksheet sheet in wb.Worksheets)
                lstSheet.Add(sheet.Name);
            return lstSheet;
        }

        /// <summary>
        /// Null here means no workbook is open, which differs from a workbook with no sheets.
        /// </summary>
        public List<string> GetSheetsOnActive()
        {
            Workbook wb = ExcelApp.ActiveWorkbook;
            if (wb == null)
                return null;
            return GetSheets(wb.Name, false);
        }

        /// <summary>
        /// "ThisWorkbook" and the names of the open workbooks.
        /// </summary>
        public List<string> GetWorkbooks()
        {
            // "ThisWorkbook" goes first so it matches the special case in GetSheets.
            List<string> lstWorkbook = GetListOfWorkbooks();
            lstWorkbook.Insert(0, "ThisWorkbook");
            return lstWorkbook;
        }

        /// <summary>
        /// wb must not be null, since wb.Names is read directly.
        /// </summary>
        public List<string> GetNamedRanges(Workbook wb)
        {
            List<string> lstName = new List<string>();
            foreach (Name name in wb.Names)
                lstName.Add(name.Name);
            return lstName;
        }

        /// <summary>
        /// Null when the project cannot be read; otherwise one entry per component, in the order
        /// the project gives.
        /// </summary>
        public List<string> GetComponentsOnActiveProject()
        {
            VBProject project = GetActiveVBProject();
            if (project == null)
                return null;
            List<string> lstComponent = new List<string>();
            foreach (VBComponent component in project.VBComponents)
                lstComponent.Add(component.Name);
            return lstComponent;
        }

        /// <summary>
        /// The macro names the shapes of the active workbook run, and every procedure of the active
        /// project; null when the project cannot be read.
        /// </summary>
        public List<string> GetListProcedures()
        {
            // Shape macros come first, then each module's procedures. Contains drops duplicates,
            // so a procedure also assigned to a shape is listed once.
            VBProject project = GetActiveVBProject();
            if (project == null)
                return null;
            List<string> lstProc = new List<string>();
            // Any failure discards the partly filled list and returns null. This includes a null
            // ActiveWorkbook or a pane that cannot be read.
            try
            {
                foreach (Excel.Worksheet sheet in ExcelApp.ActiveWorkbook.Worksheets)
                {
                    foreach (Excel.Shape shape in sheet.Shapes)
                    {
                        string strMacro = shape.OnAction;
                        if (!string.IsNullOrEmpty(strMacro) && !lstProc.Contains(strMacro))
                            lstProc.Add(strMacro);
                    }
                }
                foreach (VBComponent component in project.VBComponents)
                {
                    foreach (string strProc in GetListOfProcedure(component.CodeModule.CodePane))
                    {
                        if (!lstProc.Contains(strProc))
                            lstProc.Add(strProc);
                    }
                }
            }
            catch
            {
                return null;
            }
            return lstProc;
        }

        /// <summary>
        /// Worksheet event signatures as CreateMacroToObject reads them: "Name(Type arg, ref Type arg)".
        /// </summary>
        public List<string> GetWorksheetEvents()
        {
            // A new list is built on each call, so callers may change it freely.
            return new List<string>
            {
                "Change(Range Target)",
                "SelectionChange(Range Target)",
                "Activate()",
                "Deactivate()",
                "BeforeDoubleClick(Range Target, ref Boolean Cancel)",
                "BeforeRightClick(Range Target, ref Boolean Cancel)",
                "Calculate()",
                "FollowHyperlink(Hyperlink Target)"
            };
        }

        /// <summary>
        /// Uses the same "Name(Type arg, ref Type arg)" format as the worksheet events; "ref" marks
        /// the arguments the handler may set.
        /// </summary>
        public List<string> GetWorkbookEvents()
        {
            return new List<string>
            {
                "Open()",
                "BeforeClose(ref Boolean Cancel)",
                "BeforeSave(Boolean SaveAsUI, ref Boolean Cancel)",
                "Activate()",
                "Deactivate()",
                "NewSheet(Object Sh)"
            };
        }
    }
}
