/*
 * Runs a borderless, modeless loop-builder window for the Excel add-in. The user picks what to
 * loop through, then a start and end range or a sheet scope, up to three actions and optional
 * criteria, and most control changes end in a call to GenerateCode. The loop combo drives the
 * rest: its handler pushes the loop type into all three action controls and all three criteria
 * controls, shows only the fields that type needs, and refills the range boxes from the live Excel
 * selection and the sheet or level list. Callers set the requested loop, action and criteria
 * through properties whose values are kept in private fields and applied again in Load and
 * ShowModeless, so they can be set before the controls are filled. Whether the second and third
 * actions are enabled depends on the first two actions, the criteria checkboxes and the
 * match-action box, and an application-wide message filter lets the window be dragged by its title
 * label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using nortaLix.Utils;

namespace nortaLix.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        /// <summary>
        /// Set by ShowOnly and ShowModeless. LoadStartAndEndRange reads the Excel selection through
        /// it, so it must be set before a Cells, Rows or Columns loop is selected.
        /// </summary>
        private AddinModule connect;

        /// <summary>
        /// Requested loop index, kept apart from the combo selection because the combo may still be
        /// empty when IndexOfLoop is set. ShowModeless copies it into the combo, and
        /// IndexOfCriteria tests it.
        /// </summary>
        private int _nIndexOfLoop;
        /// <summary>
        /// Requested action index, which ShowModeless applies to the first action control after the
        /// loop type has been pushed into every action control.
        /// </summary>
        private int _nIndexOfAction;
        /// <summary>
        /// Requested criteria flag, which Load copies into chkDefineCriteria once the form exists.
        /// </summary>
        private bool _bEnableCriteria;
        /// <summary>
        /// Only returned by OpenWithOptions here; the button captions do not depend on it.
        /// </summary>
        private bool _bOpenWithOptions;

        /// <summary>
        /// While true, PreFilterMessage lets every message through untouched, so the title-bar drag
        /// stops working.
        /// </summary>
        private bool bForceClose = false;
        public bool bInsert = false;
        /// <summary>
        /// Sheet names from the Sheets property. Index 1 is taken as the all-sheets entry, so the
        /// list needs at least two items before a Sheets loop or the Shapes workbook criterion is
        /// chosen.
        /// </summary>
        private List<string> lstSheet = null;

        /// <summary>
        /// True until the first ShowModeless call finishes. That first call shows and hides the
        /// form once so Load runs and the combos are filled before the stored indexes are applied.
        /// </summary>
        private bool _bIsFirst = true;
        private string strCode = "";
        /// <summary>
        /// Screen position that ShowModeless uses for a visible show. It is applied after
        /// RestoreFormLocation, so a visible show always places the window at 100, 100.
        /// </summary>
        private int nLeft = 100;
        private int nTop = 100;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Three action pickers. Only the first feeds ActString and IndexOfAction; the second and
        /// third are enabled or disabled by the action and criteria handlers below.
        /// </summary>
        private nortaLix.UserCtrl.LoopAction loopAction1;
        private nortaLix.UserCtrl.LoopAction loopAction2;
        private nortaLix.UserCtrl.LoopAction loopAction3;
        private Label lblLoop;
        private ComboBox cbxLoops;
        private Label lblStart;
        private TextBox txtRange;
        private ComboBox cbxSheet;
        private Label lblSheet;
        private CheckBox chkDefineCriteria;
        private Button btnClose1;
        private Button btnInsertAsMacro1;
        private Button btnRunOneTime1;
        /// <summary>
        /// Shown only while chkDefineCriteria is unchecked; pnlCriteria takes its place when
        /// criteria are on.
        /// </summary>
        private Panel pnlButton;
        private Panel pnlCriteria;
        private CheckBox chkMatchAction;
        private Panel panel3;
        private Button btnRunOneTime2;
        private Button btnClose2;
        private Button btnInsertAsMacro2;
        private GroupBox gbxLoopThrough;
        private GroupBox gbxAction;
        private GroupBox gbxCriteria;
        /// <summary>
        /// Criteria pickers. The first feeds CrtString, IndexOfCriteria and ValueOfCriteria; the
        /// second and third follow chkCriteria2 and chkCriteria3.
        /// </summary>
        private nortaLix.UserCtrl.LoopCriteria loopCriteria3;
        private nortaLix.UserCtrl.LoopCriteria loopCriteria2;
        private nortaLix.UserCtrl.LoopCriteria loopCriteria1;
        private Label label1;
        private CheckBox chkCriteria3;
        private CheckBox chkCriteria2;
        /// <summary>
        /// Holds the start, end and step boxes, which are made visible only for a Numbers loop.
        /// </summary>
        private Panel pnlLoopNumber;
        private TextBox txtStep;
        private Label lblStep;
        private TextBox txtEndNumber;
        private Label lblEndNumber;
        private TextBox txtStartNumber;
        private Label lblStartNumber;
        private nortaLix.UserCtrl.CodeTextBox txtLoopCode;
        private Label lblBorderExt1;
        /// <summary>
        /// The only control registered in controlsToMove, so pressing on it drags the whole window.
        /// </summary>
        private Label Titlebar;
        private Label lblCriteria;
        private Label lblNoCriteria;
        private Label lblBorderCriteria;
        private Label lblBorderNoCriteria;
        private Label label2;
        private Label lblBorderExt2;
        private PictureBox picClose;
        private TextBox textBox3;
        private TextBox textBox2;
        private Button btnHelp;
        private ToolTip toolTip;
        private Label lblEnd;
        private ComboBox cbxEndCell;
        /// <summary>
        /// Shown by TxtControl_TextChanged when the start or end entry does not fit the selected
        /// loop type.
        /// </summary>
        private Label lblWarning;

        #region Properties
        public AddinModule Connect
        {
            get { return this.connect; }
        }
		
		/// <summary>
		/// Returns the display text of the selected entry, such as "Named Ranges", rather than the
		/// enum name.
		/// </summary>
		public string LoopString
		{
			get { return this.cbxLoops.Text; }
		}

        /// <summary>
        /// Reads only the first action control; the second and third actions have no property here.
        /// </summary>
        public string ActString
        {
            get { return this.loopAction1.ActString; }
        }

        public string CrtString
        {
            get { return this.loopCriteria1.CrtString; }
        }

        public bool IsFirst
        {
            get { return this._bIsFirst; }
        }

        public string GeneratedCode
        {
            get { return this.strCode; }
        }

        /// <summary>
        /// The getter reads the combo. The setter always stores the value but applies it only if
        /// the combo already has more items than the index. For example, setting 5 before Load
        /// finds zero items, so only the stored value is kept and ShowModeless selects it later.
        /// </summary>
        public int IndexOfLoop
		{
            get { return this.cbxLoops.SelectedIndex; }
			set 
			{ 
				this._nIndexOfLoop = value;
                if (this.cbxLoops.Items.Count > value)
                {
                    this.cbxLoops.SelectedIndex = value;
                }
			}
		}

        /// <summary>
        /// The setter also stores the value so that ShowModeless can apply it again after the loop
        /// type has been set on the action controls.
        /// </summary>
        public int IndexOfAction
        {
            get { return this.loopAction1.ActIndex; }
            set
            {
                this._nIndexOfAction = value;
                this.loopAction1.ActIndex = value;
            }
        }

        /// <summary>
        /// For a Shapes loop, "All Shapes in Workbook" is not in the criteria list: it is applied as
        /// all shapes on the sheet with the "All Sheets In Workbook" entry selected. Every other
        /// pair is passed straight through.
        /// </summary>
        public int IndexOfCriteria
        {
            get { return this.loopCriteria1.CrtIndex; }
            set
            {
                // Tests the stored loop index rather than the combo, so IndexOfLoop must be set
                // first. Selecting index 1 also requires cbxSheet to hold at least two items.
                if ((this._nIndexOfLoop == (int)Enum_Loops.Shapes) && (value == (int)Enum_Criteria_Item_Shape.AllInWorkbook))
                {
                    this.loopCriteria1.CrtIndex = (int)Enum_Criteria_Item_Shape.AllOnActiveSheet;
                    this.cbxSheet.SelectedIndex = 1; //by default select all sheets so we can trigger CrtString
                }
                else
                {
                    this.loopCriteria1.CrtIndex = value;
                }
            }
        }

        public string ValueOfCriteria
        {
            get { return this.loopCriteria1.CrtValue; }
            set { this.loopCriteria1.CrtValue = value; }
        }

        /// <summary>
        /// The stored value is applied again in Load. Setting Checked raises CheckedChanged only
        /// when the value actually changes.
        /// </summary>
        public bool EnableCriteria
        {
            get { return this.chkDefineCriteria.Checked; }
            set {
                    this._bEnableCriteria = value;
                    this.chkDefineCriteria.Checked = value;
                }
        }

        /// <summary>
        /// Whichever value is assigned, both insert buttons receive the same caption.
        /// </summary>
        public bool OpenWithOptions
        {
            get { return this._bOpenWithOptions; }
            set {
                    this._bOpenWithOptions = value;
                    this.btnInsertAsMacro1.Text = this.btnInsertAsMacro2.Text = "Insert as Macro";
                }
        }

        /// <summary>
        /// These three flags are cleared at the start of every ShowModeless call.
        /// </summary>
        public bool NeedMacroSaveSheet {get;set;}
        public bool NeedMacroSaveWorkbook { get; set; }
        public bool NeedMacroSendEmail { get; set; }

        /// <summary>
        /// Write-only; LoadSheetNames reads the list whenever the loop type needs sheet names.
        /// </summary>
        public List<string> Sheets
        {
            set { lstSheet = value; }
        }

        #endregion Properties


        /// <summary>
        /// Maps each loop type to the text shown in cbxLoops. Load adds entries by casting 0, 1, 2
        /// and so on to Enum_Loops, so the combo index equals the enum value only while the enum
        /// runs from zero without gaps. A value with no case gives an empty string.
        /// </summary>
        public string GetLoopName(Enum_Loops value)
        {
            string str = "";
            switch (value)
            {
                case Enum_Loops.Cells:
                    str = "Cells";
                    break;
                case Enum_Loops.Rows:
                    str = "Rows";
                    break;
                case Enum_Loops.Columns:
                    str = "Columns";
                    break;
                case Enum_Loops.Sheets:
                    str = "Sheets";
                    break;
                case Enum_Loops.Workbooks:
                    str = "Workbooks";
                    break;
                case Enum_Loops.Shapes:
                    str = "Shapes";
                    break;
                case Enum_Loops.Charts:
                    str = "Charts";
                    break;
                case Enum_Loops.PivotTables:
                    str = "PivotTables";
                    break;
                case Enum_Loops.Tables:
                    str = "Tables";
                    break;
                case Enum_Loops.Numbers:
                    str = "Numbers";
                    break;
                case Enum_Loops.ArrayItems:
                    str = "ArrayItems";
                    break;
                case Enum_Loops.ExternalLinks:
                    str = "External Links";
                    break;
                case Enum_Loops.NamedRanges:
                    str = "Named Ranges";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Gives the text for each named-range level. LoadSheetLevels adds these in enum order, so
        /// cbxSheet's index matches the level value.
        /// </summary>
        public string GetNamedRangeLevel(Enum_NamedRange_Level value)
        {
            string str = "";
            switch (value)
            {
                case Enum_NamedRange_Level.Sheet:
                    str = "Sheet-Level";
                    break;
                case Enum_NamedRange_Level.Workbook:
                    str = "Workbook-Level";
                    break;
                case Enum_NamedRange_Level.All:
                    str = "All Named Ranges";
                    break;
            }
            return str;
        }

        #region Move form
        /// <summary>
        /// Win32 non-client left-button press. Sent with HT_CAPTION, it makes the window act as if
        /// its caption had been pressed, which starts the system's window move.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// These are the client-area press and move messages that PreFilterMessage watches on the
        /// title label.
        /// </summary>
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_MOUSEMOVE = 0x0200;
        /// <summary>
        /// Cursor offset from the window's top-left corner at the moment of the press; only the
        /// XDisplay path uses it.
        /// </summary>
        Point ptGrab;

        /// <summary>
        /// Controls whose left-button press starts a drag. Each message is matched by looking up
        /// the control for its window handle.
        /// </summary>
        HashSet<Control> controlsToMove = new HashSet<Control>();
        /// <summary>
        /// Registers the form as a filter on the application's message loop, so PreFilterMessage
        /// sees the messages of every window from here on.
        /// </summary>
        public FrmLoops()
        {
            InitializeComponent();
            Application.AddMessageFilter(this);
            controlsToMove.Add(this.Titlebar);
        }

        /// <summary>
        /// Shows the form owned by the window found for Excel's active window handle and places it
        /// at the given point. Unlike ShowModeless, it does not reload resources, rebuild the
        /// controls or call GenerateCode.
        /// </summary>
        public void ShowOnly(AddinModule cnt, System.Drawing.Point location)
        {
            this.connect = cnt;
            this.TopMost = true;

            IWin32Window win32 = Control.FromHandle((IntPtr)connect.ExcelApp.Application.ActiveWindow.Hwnd);
            this.Show(win32);
            this.BringToFront();
            // Location is set after Show, so it wins over any start position applied while the
            // window is shown.
            this.Location = location;
        }
        /// <summary>
        /// Prepares and shows the builder, and the order of steps matters. Resources are reloaded
        /// first and the form is created on the first call. Then the stored loop index goes into
        /// the combo, the loop handler rebuilds the controls, and the stored action index is
        /// applied only after that, just before GenerateCode.
        /// </summary>
        public void ShowModeless(AddinModule cnt, bool bVisible = true)
        {
            this.ReApplyResources();
            
            this.NeedMacroSaveSheet = false;
            this.NeedMacroSaveWorkbook = false;
            this.NeedMacroSendEmail = false;
            this.connect = cnt;
            // On the first call the form is shown and hidden once so Load runs and fills cbxLoops.
            // Without this the combo would be empty below, and assigning a non-negative
            // SelectedIndex to an empty combo throws.
            if (this._bIsFirst == true)
            {
                this.connect.RestoreFormLocation(this);
                this.Show();
                this.Visible = false;
            }
            if (bVisible == true)
            {
                this.TopMost = true;
                this.connect.RestoreFormLocation(this);
                this.Show();
                this.BringToFront();
                // Replaces the position that RestoreFormLocation has just set.
                this.Location = new System.Drawing.Point(nLeft, nTop);
            }
            else
            {
                this.Visible = false;
            }

            this.loopAction1.SetConnect(cnt);
            this.loopAction2.SetConnect(cnt);
            this.loopAction3.SetConnect(cnt);

            cbxLoops.SelectedIndex = this._nIndexOfLoop;
            // Called directly because assigning the current SelectedIndex again raises no
            // SelectedIndexChanged, yet the fields still need rebuilding from the current
            // selection and Excel range.
            this.CbxLoops_SelectedIndexChanged(null, null);
            // Applied after the loop handler has assigned LoopType to each action control.
            loopAction1.ActIndex = this._nIndexOfAction;
            this.GenerateCode();

            _bIsFirst = false;
        }

        /// <summary>
        /// Reloads localized resources from the set for the current UI culture, for each listed
        /// control and for the form itself, whose designer key is "$this". This runs on every
        /// ShowModeless call, so properties kept in the resources are reset before the stored state
        /// is applied again.
        /// </summary>
        public void ReApplyResources()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoops));
            resources.ApplyResources(this.lblLoop, "lblLoop");
            resources.ApplyResources(this.cbxLoops, "cbxLoops");
            resources.ApplyResources(this.lblStart, "lblStart");
            resources.ApplyResources(this.txtRange, "txtRange");
            resources.ApplyResources(this.lblEnd, "lblEnd");
            resources.ApplyResources(this.cbxEndCell, "cbxEndCell");
            resources.ApplyResources(this.cbxSheet, "cbxSheet");
            resources.ApplyResources(this.lblSheet, "lblSheet");
            resources.ApplyResources(this.chkDefineCriteria, "chkDefineCriteria");
            resources.ApplyResources(this.btnClose1, "btnClose1");
            resources.ApplyResources(this.btnInsertAsMacro1, "btnInsertAsMacro1");
            resources.ApplyResources(this.btnRunOneTime1, "btnRunOneTime1");
            resources.ApplyResources(this.pnlButton, "pnlButton");
            resources.ApplyResources(this.pnlCriteria, "pnlCriteria");
            resources.ApplyResources(this.gbxCriteria, "gbxCriteria");
            resources.ApplyResources(this.textBox3, "textBox3");
            resources.ApplyResources(this.chkCriteria3, "chkCriteria3");
            resources.ApplyResources(this.textBox2, "textBox2");
            resources.ApplyResources(this.chkCriteria2, "chkCriteria2");
            resources.ApplyResources(this.loopCriteria3, "loopCriteria3");
            resources.ApplyResources(this.loopCriteria2, "loopCriteria2");
            resources.ApplyResources(this.loopCriteria1, "loopCriteria1");
            resources.ApplyResources(this.chkMatchAction, "chkMatchAction");
            resources.ApplyResources(this.panel3, "panel3");
            resources.ApplyResources(this.btnRunOneTime2, "btnRunOneTime2");
            resources.ApplyResources(this.btnClose2, "btnClose2");
            resources.ApplyResources(this.btnInsertAsMacro2, "btnInsertAsMacro2");
            resources.ApplyResources(this.gbxLoopThrough, "gbxLoopThrough");
            resources.ApplyResources(this.pnlLoopNumber, "pnlLoopNumber");

            resources.ApplyResources(this.txtStep, "txtStep");
            resources.ApplyResources(this.lblStep, "lblStep");
            resources.ApplyResources(this.txtEndNumber, "txtEndNumber");
            resources.ApplyResources(this.lblEndNumber, "lblEndNumber");
            resources.ApplyResources(this.txtStartNumber, "txtStartNumber");
            resources.ApplyResources(this.lblStartNumber, "lblStartNumber");

            resources.ApplyResources(this.gbxAction, "gbxAction");
            resources.ApplyResources(this.label1, "label1");
            resources.ApplyResources(this.loopAction1, "loopAction1");
            resources.ApplyResources(this.loopAction2, "loopAction2");
            resources.ApplyResources(this.loopAction3, "loopAction3");
            resources.ApplyResources(this.lblBorderExt1, "lblBorderExt1");
            resources.ApplyResources(this.Titlebar, "Titlebar");
            resources.ApplyResources(this.lblCriteria, "lblCriteria");
            resources.ApplyResources(this.lblNoCriteria, "lblNoCriteria");
            resources.ApplyResources(this.lblBorderCriteria, "lblBorderCriteria");
            resources.ApplyResources(this.lblBorderNoCriteria, "lblBorderNoCriteria");
            resources.ApplyResources(this.label2, "label2");
            resources.ApplyResources(this.lblBorderExt2, "lblBorderExt2");
            resources.ApplyResources(this.picClose, "picClose");
            resources.ApplyResources(this.btnHelp, "btnHelp");
            resources.ApplyResources(this.txtLoopCode, "txtLoopCode");
            resources.ApplyResources(this, "$this");
        }


        /// <summary>
        /// Lets the borderless window be dragged by its custom title bar. A left button press on a
        /// registered control is turned into a caption press on the form, which starts the normal
        /// window move, and the original message is consumed. Under Mono, which has no user32, the
        /// press keeps the grab point and each move with the left button down puts the window back
        /// under the mouse. The filter is application wide, so it sees messages for every window and
        /// must return false for anything it does not handle.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (bForceClose)
            {
                return false;
            }
            // Control.FromHandle returns null for a handle that does not belong to a managed
            // control, so presses in other windows fail the Contains test and pass through.
            if (m.Msg == nortaLix.Forms.FrmLoops.WM_LBUTTONDOWN &&
                controlsToMove.Contains(Control.FromHandle(m.HWnd)))
            {
                if (API.XDisplay != IntPtr.Zero)
                {
                    // For example, with the window at Left 200, Top 150, a press at cursor 260,
                    // 160 gives ptGrab 60, 10. A later move to 300, 200 then sets Location to 240,
                    // 190.
                    ptGrab = new Point(Cursor.Position.X - Left, Cursor.Position.Y - Top);
                    return true;
                }
                // Releasing the mouse capture first lets the caption press start the system move.
                // Returning true consumes the original press, so the title label does not also
                // handle it.
                nortaLix.Forms.FrmLoops.NativeMethods.ReleaseCapture();
                nortaLix.Forms.FrmLoops.NativeMethods.SendMessage(this.Handle, FrmLoops.WM_NCLBUTTONDOWN, (IntPtr)FrmLoops.HT_CAPTION, (IntPtr)0);
                return true;
            }
            // The lowest wParam bit is set only while the left button is held, so plain hovering
            // over the title label never moves the window.
            if (m.Msg == WM_MOUSEMOVE && ((int)m.WParam & 1) != 0 && API.XDisplay != IntPtr.Zero &&
                controlsToMove.Contains(Control.FromHandle(m.HWnd)))
            {
                Location = new Point(Cursor.Position.X - ptGrab.X, Cursor.Position.Y - ptGrab.Y);
                return true;
            }
            return false;
        }
        #endregion Move form

        #region Events

        /// <summary>
        /// Fills cbxLoops from Enum_Loops so that each combo index equals its enum value, selects
        /// the first entry, attaches tooltips, and then applies the stored criteria flag.
        /// </summary>
        private void FrmLoops_Load(object sender, EventArgs e)
        {
            cbxLoops.Items.Clear();
            int n = Enum.GetNames(typeof(Enum_Loops)).Length;
            for (int i = 0; i < n; i++)
            {
                this.cbxLoops.Items.Add(GetLoopName((Enum_Loops)i));
            }
            this.cbxLoops.SelectedIndex = 0;
            this.cbxEndCell.DropDownWidth = 140;
            this.toolTip.SetToolTip(this.lblLoop, TooltipUtils.Tooltip_LoopBuilder_LoopThrough);
            this.toolTip.SetToolTip(this.cbxLoops, TooltipUtils.Tooltip_LoopBuilder_LoopThrough);

            this.toolTip.SetToolTip(this.lblSheet, TooltipUtils.Tooltip_LoopBuilder_DefineSheet);
            this.toolTip.SetToolTip(this.cbxSheet, TooltipUtils.Tooltip_LoopBuilder_DefineSheet);

            this.toolTip.SetToolTip(this.gbxAction, TooltipUtils.Tooltip_LoopBuilder_Actions);
            this.toolTip.SetToolTip(this.loopAction1, TooltipUtils.Tooltip_LoopBuilder_Actions);
            this.toolTip.SetToolTip(this.loopAction2, TooltipUtils.Tooltip_LoopBuilder_Actions);
            this.toolTip.SetToolTip(this.loopAction3, TooltipUtils.Tooltip_LoopBuilder_Actions);

            this.toolTip.SetToolTip(this.chkDefineCriteria, TooltipUtils.Tooltip_LoopBuilder_DefineCriteria);
            this.toolTip.SetToolTip(this.chkMatchAction, TooltipUtils.Tooltip_LoopBuilder_MatchActionWithCriteria);
            this.toolTip.SetToolTip(this.gbxCriteria, TooltipUtils.Tooltip_LoopBuilder_Criteria);
            this.toolTip.SetToolTip(this.loopCriteria1, TooltipUtils.Tooltip_LoopBuilder_Criteria);
            this.toolTip.SetToolTip(this.loopCriteria2, TooltipUtils.Tooltip_LoopBuilder_Criteria);
            this.toolTip.SetToolTip(this.loopCriteria3, TooltipUtils.Tooltip_LoopBuilder_Criteria);

            this.chkDefineCriteria.Checked = this._bEnableCriteria;
            // Called directly because setting Checked to its current value raises no
            // CheckedChanged, and the panels must still match the flag.
            this.ChkDefineCriteria_CheckedChanged();
        }

        /// <summary>
        /// When the "loop through" is cells/rows/columns, capture the start and end cells from the selected range
        /// </summary>
        /// <param name="loopThrough"></param>
        private void LoadStartAndEndRange(Enum_Loops loopThrough)
        {
            // Both the selection and the last used cell come back as address text. The last used
            // cell supplies the default end column and row, and A and 1 stay as the defaults when
            // it is not a single cell.
            string range = this.connect.GetRangeSelection(true);
            string lastUsed = this.connect.GetLastUsedCell(true);
            string endChar = "A";
            string endNumb = "1";
            if (StringUtils.IsCell(lastUsed)) //valid one-cell range
            {
                string[] arrCell = StringUtils.SplitCell(lastUsed);
                endChar = arrCell[0];
                endNumb = arrCell[1];
            }
            // endNumb is either the fallback "1" or the row part of the last used cell, which the
            // Cells and Rows cases compare against the selected row.
            int intLastRow = Int32.Parse(endNumb);

            this.txtRange.Visible = true;
            this.lblEnd.Visible = true;
            this.cbxEndCell.Visible = true;

            String[] arrRange;
            // A single cell splits into its column letters and row number. Any other selection is
            // split into a start part and an end part.
            if (StringUtils.IsCell(range))
            {
                arrRange = StringUtils.SplitCell(range);
            }
            else
            {
                arrRange = StringUtils.SplitByColon(range);
            }

            // The end box offers keyword items, such as "Last Used Row", next to the typed
            // address, and TxtControl_TextChanged accepts those keywords as valid ends.
            this.cbxEndCell.Items.Clear();
            // If the selection matches none of the tests for the chosen type, the start and end
            // boxes keep their previous text.
            switch (loopThrough)
            {
                case Enum_Loops.Cells:
                    this.cbxEndCell.Items.Add("Last Used Cell");
                    this.cbxEndCell.Items.Add("Last Used Cell in Row");
                    this.cbxEndCell.Items.Add("Last Used Cell in Column");
                    // A multi-cell selection uses its two corners as the start and the end.
                    if (StringUtils.IsRange(range))
                    {
                        this.txtRange.Text = arrRange[0];
                        this.cbxEndCell.Text = arrRange[1];
                    }
                    else if (StringUtils.IsCell(range))
                    {
                        this.txtRange.Text = range;
                        int rowIndex = Int32.Parse(arrRange[1]);
                        // The end keeps the selected column and takes the larger of the two rows.
                        // With last used cell F20, selecting C3 gives C3 to C20, while selecting
                        // C30 gives C30 to C30.
                        this.cbxEndCell.Text = arrRange[0] + (intLastRow > rowIndex ? endNumb : arrRange[1]);
                    }
                    else if (StringUtils.IsRows(range))
                    {
                        // Whole rows start and end in column A, and whole columns start and end in
                        // row 1.
                        this.txtRange.Text = "A" + arrRange[0];
                        this.cbxEndCell.Text = "A" + arrRange[1];
                    }
                    else if (StringUtils.IsCols(range))
                    {
                        this.txtRange.Text = arrRange[0] + "1";
                        this.cbxEndCell.Text = arrRange[1] + "1";
                    }
                    break;
                case Enum_Loops.Rows:
                    this.cbxEndCell.Items.Add("Last Used Row");
                    if (StringUtils.IsRange(range))
                    {
                        // Only the row numbers of the two corners are kept.
                        String[] arrStart = StringUtils.SplitCell(arrRange[0]);
                        String[] arrEnd = StringUtils.SplitCell(arrRange[1]);
                        this.txtRange.Text =  arrStart[1]; 
                        this.cbxEndCell.Text = arrEnd[1];
                    }
                    else if (StringUtils.IsCell(range))
                    {
                        this.txtRange.Text = arrRange[1];
                        int rowIndex = Int32.Parse(arrRange[1]);
                        // With last used cell F20, selecting C3 gives rows 3 to 20, while
                        // selecting C25 gives rows 25 to 25.
                        this.cbxEndCell.Text = (intLastRow > rowIndex ? endNumb : arrRange[1]);
                    }
                    else if (StringUtils.IsRows(range))
                    {
                        this.txtRange.Text = arrRange[0];
                        this.cbxEndCell.Text = arrRange[1];
                    }
                    else if (StringUtils.IsCols(range))
                    {
                        // With whole columns selected, rows run from 1 to the last used row.
                        this.txtRange.Text = "1";
                        this.cbxEndCell.Text = endNumb;
                    }
                    break;
                case Enum_Loops.Columns:
                    this.cbxEndCell.Items.Add("Last Used Column");
                    if (StringUtils.IsRange(range))
                    {
                        // Only the column letters of the two corners are kept.
                        String[] stringStart = StringUtils.SplitCell(arrRange[0]);
                        String[] stringEnd = StringUtils.SplitCell(arrRange[1]);
                        this.txtRange.Text = stringStart[0];
                        this.cbxEndCell.Text = stringEnd[0];
                    }
                    else if (StringUtils.IsCell(range))
                    {
                        // Orders the selected column and the last used column so the start is
                        // never after the end: shorter letter codes first, so "Z" comes before "AB".
                        string[] strTmp = { arrRange[0], endChar };
                        List<string> lst = new List<string> (strTmp);
                        // The sort ignores which column was selected: selecting H4 with last used
                        // cell C9 gives start C and end H.
                        lst.Sort((a, b) => a.Length != b.Length ? a.Length - b.Length : string.CompareOrdinal(a, b));
                        this.txtRange.Text = lst[0];
                        this.cbxEndCell.Text = lst[1];
                    }
                    else if (StringUtils.IsRows(range))
                    {
                        // With whole rows selected, columns run from A to the last used column.
                        this.txtRange.Text = "A";
                        this.cbxEndCell.Text = endChar;
                    }
                    else if (StringUtils.IsCols(range))
                    {
                        this.txtRange.Text = arrRange[0];
                        this.cbxEndCell.Text = arrRange[1];
                    }
                    break;
            }
        }

        /// <summary>
        /// Refills cbxSheet from lstSheet and selects the first entry. With bOnlyAllSheets only
        /// lstSheet[1] is offered, so the short form needs at least two items and the full list at
        /// least one.
        /// </summary>
        private void LoadSheetNames (bool bOnlyAllSheets = false)
        {

            this.cbxSheet.Items.Clear();
            if (bOnlyAllSheets)
            {
                this.cbxSheet.Items.Add(lstSheet[1]);
            }
            else
            {
                for (int i = 0; i < lstSheet.Count; i++)
                {
                    this.cbxSheet.Items.Add(lstSheet[i]);
                }
            }
            this.cbxSheet.SelectedIndex = 0;

        }

        /// <summary>
        /// Replaces the sheet names with the named-range levels, so for a Named Ranges loop
        /// cbxSheet's index is the Enum_NamedRange_Level value.
        /// </summary>
        private void LoadSheetLevels()
        {
            this.cbxSheet.Items.Clear();
            int n = Enum.GetNames(typeof(Enum_NamedRange_Level)).Length;
            for (int i = 0; i < n; i++)
            {
                this.cbxSheet.Items.Add(GetNamedRangeLevel((Enum_NamedRange_Level)i));
            }
            this.cbxSheet.SelectedIndex = 0;
        }


        /// <summary>
        /// Double.TryParse uses the current culture's number format, so an input such as "1,5"
        /// passes or fails depending on the regional settings.
        /// </summary>
        private bool IsNumeric(string value)
        {
            double number;
            if (Double.TryParse(value, out number))
                return true;
            return false;
        }

        private void CbxSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }
        /// <summary>
        /// Swallows every typed character, so the loop type can only be changed by picking from the
        /// list.
        /// </summary>
        private void CbxLoops_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Main handler for the loop type. It pushes the type into all six action and criteria
        /// controls, then shows only the fields that type needs, refills them, and calls
        /// GenerateCode.
        /// </summary>
        private void CbxLoops_SelectedIndexChanged(object sender, EventArgs e)
        {
            Enum_Loops loops = (Enum_Loops)this.cbxLoops.SelectedIndex;
            this.loopAction1.LoopType = loops;
            this.loopAction2.LoopType = loops;
            this.loopAction3.LoopType = loops;
            this.loopCriteria1.LoopType = loops;
            this.loopCriteria2.LoopType = loops;
            this.loopCriteria3.LoopType = loops;

            Enum_Loops loopThrough = (Enum_Loops)this.cbxLoops.SelectedIndex;

            //Hide or show Range cells
            switch (loopThrough)
            {
                case Enum_Loops.Cells:
                    this.lblStart.Visible = true;
                    this.txtRange.Visible = true;
                    this.lblEnd.Visible = true;
                    this.cbxEndCell.Visible = true;
                    this.lblSheet.Visible = true;
                    this.cbxSheet.Visible = true;
                    this.pnlLoopNumber.Visible = false;
                    this.lblStart.Text = "Start Cell";
                    this.lblEnd.Text = "End Cell";
                    // For cells, rows and columns the start and end boxes are refilled from the
                    // live Excel selection each time the type is chosen, which replaces anything
                    // typed before.
                    this.LoadStartAndEndRange(loopThrough);
                    LoadSheetNames(false);
                    break;
                case Enum_Loops.Rows:
                    this.lblStart.Visible = true;
                    this.txtRange.Visible = true;
                    this.lblEnd.Visible = true;
                    this.cbxEndCell.Visible = true;
                    this.lblSheet.Visible = true;
                    this.cbxSheet.Visible = true;
                    this.pnlLoopNumber.Visible = false;
                    this.lblStart.Text = "Start Row";
                    this.lblEnd.Text = "End Row";
                    this.LoadStartAndEndRange(loopThrough);
                    LoadSheetNames(false);
                    break;
                case Enum_Loops.Columns:
                    this.lblStart.Visible = true;
                    this.txtRange.Visible = true;
                    this.lblEnd.Visible = true;
                    this.cbxEndCell.Visible = true;
                    this.lblSheet.Visible = true;
                    this.cbxSheet.Visible = true;
                    this.pnlLoopNumber.Visible = false;
                    this.lblStart.Text = "Start Column";
                    this.lblEnd.Text = "End Column";
                    this.LoadStartAndEndRange(loopThrough);
                    LoadSheetNames(false);
                    break;
                case Enum_Loops.Sheets:
                    this.lblStart.Visible = false;
                    this.txtRange.Visible = false;
                    this.lblEnd.Visible = false;
                    this.cbxEndCell.Visible = false;
                    this.lblSheet.Visible = true;
                    this.cbxSheet.Visible = true;
                    this.pnlLoopNumber.Visible = false;
                    // A Sheets loop offers only the all-sheets entry.
                    LoadSheetNames(true);
                    break;
                case Enum_Loops.Workbooks:
                    this.lblStart.Visible = false;
                    this.txtRange.Visible = false;
                    this.lblEnd.Visible = false;
                    this.cbxEndCell.Visible = false;
                    this.lblSheet.Visible = false;
                    this.cbxSheet.Visible = false;
                    this.pnlLoopNumber.Visible = false;
                    break;
                case Enum_Loops.Shapes:
                case Enum_Loops.Charts:
                case Enum_Loops.PivotTables:
                case Enum_Loops.Tables:
                    this.lblStart.Visible = false;
                    this.txtRange.Visible = false;
                    this.lblEnd.Visible = false;
                    this.cbxEndCell.Visible = false;
                    this.lblSheet.Visible = true;
                    this.cbxSheet.Visible = true;
                    this.pnlLoopNumber.Visible = false;
                    LoadSheetNames(false);
                    break;
                // Numbers only turns on the number panel. The range and sheet fields keep whatever
                // visibility the previous loop type left.
                case Enum_Loops.Numbers:
                    this.pnlLoopNumber.Visible = true;
                    break;
                // A Named Ranges loop reuses cbxSheet for the level choice instead of sheet names.
                case Enum_Loops.NamedRanges:
                    this.lblStart.Visible = false;
                    this.txtRange.Visible = false;
                    this.lblEnd.Visible = false;
                    this.cbxEndCell.Visible = false;
                    this.lblSheet.Visible = true;
                    this.cbxSheet.Visible = true;
                    this.pnlLoopNumber.Visible = false;
                    LoadSheetLevels();
                    break;
                // Any loop type without its own case, such as ArrayItems or ExternalLinks, hides
                // all range, sheet and number fields.
                default:
                    this.lblStart.Visible = false;
                    this.txtRange.Visible = false;
                    this.lblEnd.Visible = false;
                    this.cbxEndCell.Visible = false;
                    this.lblSheet.Visible = false;
                    this.cbxSheet.Visible = false;
                    this.pnlLoopNumber.Visible = false;
                    break;
            }
            this.GenerateCode();
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void ChkDefineCriteria_CheckedChanged(object sender, EventArgs e)
        {
            this.ChkDefineCriteria_CheckedChanged();
        }
        /// <summary>
        /// Shows either the criteria panel or the plain button row to match the checkbox. Actions 2
        /// and 3 are re-enabled here only when neither of the first two actions is a delete and
        /// chkMatchAction is enabled; otherwise the state left by LoopAction_ActionChanged is kept.
        /// </summary>
        private void ChkDefineCriteria_CheckedChanged()
        {
            this.pnlButton.Visible = !(this.chkDefineCriteria.Checked); //visible if not defined criteria
            this.pnlCriteria.Visible = this.chkDefineCriteria.Checked;
            this.lblCriteria.Visible = this.chkDefineCriteria.Checked;
            this.lblBorderCriteria.Visible = this.chkDefineCriteria.Checked;

            bool bIsDelete = (IsDeleteAction(1) || IsDeleteAction(2));

            if (!bIsDelete && chkMatchAction.Enabled)
            {
                if (!chkDefineCriteria.Checked)
                {
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
                else
                {
                    if (this.chkMatchAction.Checked)
                    {
                        // With matching on, action n follows criterion n. For example, ticking
                        // criterion 2 but not criterion 3 enables action 2 and disables action 3.
                        loopAction2.Enabled = this.chkCriteria2.Checked;
                        loopAction3.Enabled = this.chkCriteria3.Checked;
                    }
                    else
                    {
                        loopAction2.Enabled = true;
                        loopAction3.Enabled = true;
                    }
                }
            }


            this.GenerateCode();
        }
        /// <summary>
        /// Applies the same pairing of actions with criteria only while the box is enabled;
        /// GenerateCode runs either way.
        /// </summary>
        private void ChkMatchAction_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMatchAction.Enabled)
            {
                if (this.chkMatchAction.Checked)
                {
                    loopAction2.Enabled = this.chkCriteria2.Checked;
                    loopAction3.Enabled = this.chkCriteria3.Checked;
                }
                else
                {
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }
            this.GenerateCode();
        }
        /// <summary>
        /// Enables the second criteria control together with its checkbox. Unless one of the first
        /// two actions is a delete, it then pairs actions 2 and 3 with the criteria boxes again.
        /// </summary>
        private void ChkCriteria2_CheckedChanged(object sender, EventArgs e)
        {
            loopCriteria2.Enabled = this.chkCriteria2.Checked;
            
            bool bIsDelete = (IsDeleteAction(1) || IsDeleteAction(2));

            if (!bIsDelete)
            {
                if (this.chkMatchAction.Checked)
                {
                    loopAction2.Enabled = this.chkCriteria2.Checked;
                    loopAction3.Enabled = this.chkCriteria3.Checked;
                }
                else
                {
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }
            this.GenerateCode();
        }
        /// <summary>
        /// Same steps as ChkCriteria2_CheckedChanged, applied to the third criteria control.
        /// </summary>
        private void ChkCriteria3_CheckedChanged(object sender, EventArgs e)
        {
            loopCriteria3.Enabled = this.chkCriteria3.Checked;

            bool bIsDelete = (IsDeleteAction(1) || IsDeleteAction(2));

            if (!bIsDelete)
            {
                if (this.chkMatchAction.Checked)
                {
                    loopAction2.Enabled = this.chkCriteria2.Checked;
                    loopAction3.Enabled = this.chkCriteria3.Checked;
                }
                else
                {
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }
            this.GenerateCode();
        }
        private void PicClose_MouseHover(object sender, EventArgs e)
        {
            // Shows the hover image of the close picture; MouseLeave puts back the normal image.
            this.picClose.BackgroundImage = Properties.Resources.close_h;
        }

        private void PicClose_MouseLeave(object sender, EventArgs e)
        {
            this.picClose.BackgroundImage = Properties.Resources.close;
        }
        /// <summary>
        /// Shared text handler. Only the start box and the end combo are validated, and every
        /// sender ends in GenerateCode. The cast requires the sender to be a control.
        /// </summary>
        private void TxtControl_TextChanged(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            if (ctrl.Name == "txtRange" || ctrl.Name == "cbxEndCell")
            {
                // The loop type comes from the combo selection through IndexOfLoop, not from the
                // stored index.
                Enum_Loops loopThrough = (Enum_Loops)this.IndexOfLoop;
                string strText = ctrl.Text;
                // bInvalid drives the warning label and the red text: true shows the warning and
                // false hides it.
                bool bInvalid = true;

                if (ctrl.Name == "cbxEndCell")
                {
                    // The end combo first accepts any of its keyword items, compared
                    // case-insensitively, so typing "last used row" in a Rows loop counts as valid
                    // without the address test.
                    foreach (var s in ((ComboBox)ctrl).Items)
                    {
                        if (((string)s).ToLower() == strText.ToLower())
                        {
                            bInvalid = false;
                            break;
                        }
                    }
                }

                if (bInvalid)
                {
                    switch (loopThrough)
                    {
                        case Enum_Loops.Cells:
                            // Each branch negates the address test. For example, "B5" for Cells
                            // gives IsCell true, so bInvalid is false and no warning is shown. The
                            // warning text is set even when the entry passes and is simply left
                            // hidden.
                            bInvalid = (!StringUtils.IsCell(strText));
                            lblWarning.Text = "Entry must be a cell";
                            break;
                        case Enum_Loops.Rows:
                            bInvalid = (!StringUtils.IsRow(strText));
                            lblWarning.Text = "Entry must be a row";
                            break;
                        case Enum_Loops.Columns:
                            bInvalid = (!StringUtils.IsCol(strText));
                            lblWarning.Text = "Entry must be a column";
                            break;
                        // Loop types without a start and end range never raise the warning,
                        // because bInvalid keeps its incoming value, which is still true only if the
                        // end-cell keyword test passed.
                        default:
                            break;
                    }
                }

                // The red text and the warning label follow the same flag, so both clear as soon
                // as a valid entry is typed.
                this.lblWarning.Visible = bInvalid;
                ctrl.ForeColor = (bInvalid ? Color.Red : Color.Black);
            }
            this.GenerateCode();
        }

        /// <summary>
        /// Reports whether action 1 or action 2 is one the enabling handlers treat as a delete: Row
        /// Delete or Column Delete for cell, row and column loops, and Unprotect or Delete for
        /// sheet loops. Other loop types, and an nIndex other than 1 or 2, give false.
        /// </summary>
        private bool IsDeleteAction(int nIndex)
        {
            bool bIsDelete = false;
            if (nIndex == 1)
            {
                if (cbxLoops.SelectedIndex == (int)Enum_Loops.Cells ||
                    cbxLoops.SelectedIndex == (int)Enum_Loops.Rows ||
                    cbxLoops.SelectedIndex == (int)Enum_Loops.Columns)
                {
                    if (loopAction1.ActIndex == (int)Enum_Actions_Cell.RowDelete
                        || loopAction1.ActIndex == (int)Enum_Actions_Cell.ColumnDelete)
                    {
                        bIsDelete = true;
                    }
                }
                else if (cbxLoops.SelectedIndex == (int)Enum_Loops.Sheets)
                {
                    if (loopAction1.ActIndex == (int)Enum_Actions_Sheet.Unprotect
                        || loopAction1.ActIndex == (int)Enum_Actions_Sheet.Delete)
                    {
                        bIsDelete = true;
                    }
                }
            }
            else if (nIndex == 2)
            {
                if (cbxLoops.SelectedIndex == (int)Enum_Loops.Cells ||
                    cbxLoops.SelectedIndex == (int)Enum_Loops.Rows ||
                    cbxLoops.SelectedIndex == (int)Enum_Loops.Columns)
                {
                    if (loopAction2.ActIndex == (int)Enum_Actions_Cell.RowDelete
                        || loopAction2.ActIndex == (int)Enum_Actions_Cell.ColumnDelete)
                    {
                        bIsDelete = true;
                    }
                }
                else if (cbxLoops.SelectedIndex == (int)Enum_Loops.Sheets)
                {
                    if (loopAction2.ActIndex == (int)Enum_Actions_Sheet.Unprotect
                        || loopAction2.ActIndex == (int)Enum_Actions_Sheet.Delete)
                    {
                        bIsDelete = true;
                    }
                }
            }

            return bIsDelete;

        }

        /// <summary>
        /// Changing the first action disables actions 2 and 3, and changing the second disables
        /// action 3. They stay disabled while the changed action counts as a delete under
        /// IsDeleteAction. Otherwise, and for any change to the third action, all of them are
        /// re-enabled and chkMatchAction becomes enabled, without applying the criteria pairing
        /// again.
        /// </summary>
        private void LoopAction_ActionChanged(object sender, EventArgs e)
        {
            nortaLix.UserCtrl.LoopAction loopAct = (nortaLix.UserCtrl.LoopAction)sender;
            // A null sender casts to null and skips straight to GenerateCode.
            if (loopAct != null)
            {
                bool bIsDelete = false;
                if (loopAct.Name == "loopAction1")
                {
                    bIsDelete = IsDeleteAction(1);
                    loopAction2.Enabled = false;
                    loopAction3.Enabled = false;
                }
                else if (loopAct.Name == "loopAction2")
                {
                    bIsDelete = IsDeleteAction(2);
                    loopAction3.Enabled = false;
                }

                if (!bIsDelete)
                {
                    chkMatchAction.Enabled = true;
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }

            this.GenerateCode();
        }

        /// <summary>
        /// A change in any criteria control only calls GenerateCode; which actions are enabled is
        /// left as it is.
        /// </summary>
        private void LoopCriteria_CriteriaChanged(object sender, EventArgs e)
        {
            this.GenerateCode();
        }

        #endregion Events

    }
}
