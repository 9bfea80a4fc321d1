// Part of the stand-in host for Excel (not Excel): the main window with the ribbon, the sheet and the VBA editor panel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Vbe.Interop;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    /// <summary>
    /// The host's main window: the add-in's ribbon tab (with a small Home group of Excel's own commands),
    /// the active sheet with its tabs and a formula bar, and a VBA editor panel. It redraws on the
    /// stand-in's Changed events, lazily, from a short timer.
    /// </summary>
    internal class HostForm : Form
    {
        private readonly Excel.Application app;
        private readonly FlowLayoutPanel ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, BackColor = Color.Gainsboro };
        private readonly SheetView grid;
        /// <summary>
        /// The name box is read-only here, unlike Excel's, where typing an address or name moves
        /// the selection.
        /// </summary>
        private readonly TextBox nameBox = new TextBox { Dock = DockStyle.Left, Width = 110, ReadOnly = true };
        private readonly TextBox formulaBar = new TextBox { Dock = DockStyle.Fill };
        private readonly ToolStrip tabs = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
        private readonly Label codeTitle = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ListBox componentList = new ListBox { Dock = DockStyle.Top, Height = 150, IntegralHeight = false };
        /// <summary>
        /// The code box only shows the module text and carries the caret position back to the pane,
        /// unlike the VBA editor, where the code can be edited.
        /// </summary>
        private readonly TextBox code = new TextBox
        {
            Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both,
            HideSelection = false, BackColor = Color.White, Font = new Font(FontFamily.GenericMonospace, 9)
        };
        private readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel2 };
        private readonly List<VBComponent> components = new List<VBComponent>();
        private readonly List<KeyValuePair<ADXRibbonCustomControl, ToolStripItem>> bindings = new List<KeyValuePair<ADXRibbonCustomControl, ToolStripItem>>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private bool sheetDirty = true, codeDirty = true, updating;
        private string shownCode, shownTabs;
        private Excel.Range clipboard;
        private bool cutting;
        private ADXAddinModule addin;

        public HostForm(Excel.Application app)
        {
            this.app = app;
            Text = "Excel stand-in host";
            ClientSize = new Size(1280, 860);
            grid = new SheetView(app) { Dock = DockStyle.Fill };
            var formulaPanel = new Panel { Dock = DockStyle.Top, Height = nameBox.PreferredHeight };
            formulaPanel.Controls.Add(formulaBar);
            formulaPanel.Controls.Add(nameBox);
            split.Panel1.Controls.Add(grid);
            split.Panel1.Controls.Add(formulaPanel);
            split.Panel1.Controls.Add(tabs);
            split.Panel2.Controls.Add(code);
            split.Panel2.Controls.Add(componentList);
            split.Panel2.Controls.Add(codeTitle);
            Controls.Add(split);
            Controls.Add(ribbon);

            app.Hwnd = (int)Handle.ToInt64();
            app.Caption = Text;
            app.Changed += (sender, e) => sheetDirty = true;
            app.SheetSelectionChange += (sheet, target) => sheetDirty = true;
            app.VBE.Changed += (sender, e) => codeDirty = true;
            grid.MouseUp += (sender, e) => sheetDirty = true;
            grid.Typed += Grid_Typed;
            formulaBar.KeyDown += FormulaBar_KeyDown;
            componentList.SelectedIndexChanged += ComponentList_SelectedIndexChanged;
            code.MouseUp += (sender, e) => Code_CaretMoved();
            code.KeyUp += (sender, e) => Code_CaretMoved();
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        /// <summary>Shows the Home group and then, group by group, the ribbon tabs the add-in built.</summary>
        public void ShowRibbon(ADXAddinModule addin)
        {
            this.addin = addin;
            // The Home group offers just these five commands. Bold only writes a console line and
            // changes no formatting, unlike Excel's Bold.
            AddGroup("Home", new[]
            {
                HomeButton("Copy", () => Copy(false)),
                HomeButton("Cut", () => Copy(true)),
                HomeButton("Paste", Paste),
                HomeButton("Bold", () => Console.WriteLine("Bold: the Excel stand-in's Font keeps no bold.")),
                HomeButton("AutoSum", AutoSum)
            });
            foreach (ADXRibbonTab tab in addin.GetContainer().Components.OfType<ADXRibbonTab>())
            {
                ribbon.Controls.Add(new Label { Text = tab.Caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(8, 30, 2, 0) });
                foreach (ADXRibbonCustomControl group in tab.Controls.Where(g => g.Visible))
                {
                    List<ToolStripItem> items = group.Controls.Where(c => c.Visible).Select(c => Item(c, false)).ToList();
                    if (items.Count == 0)
                    {
                        // A visible group with no visible controls of its own gets a disabled
                        // placeholder, where Excel would show its built-in controls.
                        items.Add(new ToolStripLabel("(Excel's own)") { Enabled = false });
                    }
                    AddGroup(group.Caption, items);
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            split.SplitterDistance = Math.Max(100, split.Width - 440);
        }

        private void AddGroup(string caption, IList<ToolStripItem> items)
        {
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, CanOverflow = false, RenderMode = ToolStripRenderMode.System, BackColor = Color.White };
            strip.Items.AddRange(items.ToArray());
            var label = new Label { Text = caption, Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.DimGray };
            var box = new Panel { BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(2), BackColor = Color.White };
            box.Controls.Add(strip);
            box.Controls.Add(label);
            Size size = strip.GetPreferredSize(Size.Empty);
            box.Size = new Size(Math.Max(size.Width, TextRenderer.MeasureText(caption, label.Font).Width) + 6, size.Height + label.Height + 4);
            ribbon.Controls.Add(box);
        }

        /// <summary>A ribbon control as a tool strip item: menus and the split button drop down.</summary>
        private ToolStripItem Item(ADXRibbonCustomControl control, bool inMenu)
        {
            if (control is ADXRibbonMenuSeparator)
            {
                return new ToolStripSeparator();
            }
            ToolStripItem item;
            if (control is ADXRibbonMenu || control is ADXRibbonSplitButton)
            {
                ToolStripDropDownItem drop = inMenu ? new ToolStripMenuItem()
                    : control is ADXRibbonSplitButton ? new ToolStripSplitButton() : (ToolStripDropDownItem)new ToolStripDropDownButton();
                IEnumerable<ADXRibbonCustomControl> children = control is ADXRibbonSplitButton
                    ? control.Controls.SelectMany(c => c is ADXRibbonMenu ? c.Controls : new List<ADXRibbonCustomControl> { c })
                    : control.Controls;
                foreach (ADXRibbonCustomControl child in children.Where(c => c.Visible))
                {
                    drop.DropDownItems.Add(Item(child, true));
                }
                if (drop is ToolStripSplitButton splitButton)
                {
                    splitButton.ButtonClick += (sender, e) => RaiseClick(control, Toggled(control));
                }
                item = drop;
            }
            else
            {
                item = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
                item.Click += (sender, e) => RaiseClick(control, Toggled(control));
            }
            item.Text = control.Caption?.Replace("&", "&&");
            item.ToolTipText = control.Description ?? control.Caption;
            if (control.ImageList != null && control.Image >= 0 && control.Image < control.ImageList.Images.Count)
            {
                item.Image = control.ImageList.Images[control.Image];
            }
            if (!inMenu && control.Size == ADXRibbonXControlSize.ADXRibbonXControlSizeLarge)
            {
                item.TextImageRelation = TextImageRelation.ImageAboveText;
                item.ImageScaling = ToolStripItemImageScaling.None;
            }
            bindings.Add(new KeyValuePair<ADXRibbonCustomControl, ToolStripItem>(control, item));
            SyncItem(control, item);
            return item;
        }

        private static bool Toggled(ADXRibbonCustomControl control)
        {
            return (control.ToggleButton || control is ADXRibbonCheckBox) && !control.Pressed;
        }

        private static void SyncItem(ADXRibbonCustomControl control, ToolStripItem item)
        {
            item.Enabled = control.Enabled;
            bool pressed = control.Pressed && (control.ToggleButton || control is ADXRibbonCheckBox);
            switch (item)
            {
                case ToolStripButton button:
                    button.Checked = pressed;
                    button.Text = control is ADXRibbonCheckBox ? (pressed ? "\u2611 " : "\u2610 ") + control.Caption : control.Caption;
                    break;
                case ToolStripMenuItem menuItem:
                    menuItem.Checked = pressed;
                    break;
                default:
                    item.BackColor = pressed ? Color.LightSkyBlue : Color.Empty;
                    break;
            }
        }

        private void RaiseClick(ADXRibbonCustomControl control, bool pressed)
        {
            Program.Try(control.Caption, () => control.PerformClick(pressed));
            SyncItem(control, bindings.First(b => b.Key == control).Value);
        }

        /// <summary>One of Excel's own commands (the text is its IdMso): raises the add-in's commands that watch it, then acts.</summary>
        private ToolStripItem HomeButton(string text, Action action)
        {
            var button = new ToolStripButton(text);
            button.Click += (sender, e) => Program.Try(text, () =>
            {
                foreach (ADXRibbonCommand command in addin.GetContainer().Components.OfType<ADXRibbonCommand>().Where(c => c.IdMso == text).ToList())
                {
                    command.PerformClick(false);
                }
                action();
            });
            return button;
        }

        private void Copy(bool cut)
        {
            clipboard = app.Selection as Excel.Range;
            cutting = cut;
        }

        /// <summary>Puts the copied values (within the used range) at the active cell; a cut empties the source.</summary>
        private void Paste()
        {
            // Only values are pasted here, and only the part of the copied block inside the source
            // sheet's used range. Excel also pastes formats and formulas.
            Excel.Range target = app.ActiveCell;
            if (clipboard == null || target == null)
            {
                return;
            }
            var from = (Excel.Worksheet)clipboard.Parent;
            var to = (Excel.Worksheet)target.Parent;
            Excel.Range used = from.UsedRange;
            int rowCount = Math.Max(1, Math.Min(clipboard.Rows.Count, used.Row + used.Rows.Count - clipboard.Row));
            int columnCount = Math.Max(1, Math.Min(clipboard.Columns.Count, used.Column + used.Columns.Count - clipboard.Column));
            var values = new object[rowCount, columnCount];
            for (int r = 0; r < rowCount; r++)
            {
                for (int c = 0; c < columnCount; c++)
                {
                    Excel.Range source = SheetView.Cell(from, clipboard.Row + r, clipboard.Column + c);
                    values[r, c] = source.Value;
                    if (cutting)
                    {
                        source.Value = null;
                    }
                }
            }
            for (int r = 0; r < rowCount; r++)
            {
                for (int c = 0; c < columnCount; c++)
                {
                    SheetView.Cell(to, target.Row + r, target.Column + c).Value = values[r, c];
                }
            }
            to.get_Range(target, SheetView.Cell(to, target.Row + rowCount - 1, target.Column + columnCount - 1)).Select();
            clipboard = cutting ? null : clipboard;
        }

        /// <summary>Sums the numbers above the active cell, or in the selected cells into the cell below them.</summary>
        private void AutoSum()
        {
            if (!(app.Selection is Excel.Range selection))
            {
                return;
            }
            var sheet = (Excel.Worksheet)selection.Parent;
            int column = selection.Column, top = selection.Row, row = selection.Row + selection.Rows.Count;
            if (selection.Count == 1)
            {
                row = top;
                while (top > 1 && IsNumber(SheetView.Cell(sheet, top - 1, column).Value))
                {
                    top--;
                }
            }
            double sum = 0;
            for (int r = top; r < row; r++)
            {
                object value = SheetView.Cell(sheet, r, column).Value;
                sum += IsNumber(value) ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : 0;
            }
            // The sum is written as a plain number, not as a SUM formula as Excel's AutoSum does.
            // A single selected cell looks only upward here, while Excel also looks left when
            // there are no numbers above.
            Excel.Range result = SheetView.Cell(sheet, row, column);
            result.Value = sum;
            result.Select();
        }

        private static bool IsNumber(object value)
        {
            return value is double || value is int || value is decimal;
        }

        private void Grid_Typed(char ch)
        {
            formulaBar.Focus();
            formulaBar.Text = ch.ToString();
            formulaBar.SelectionStart = 1;
        }

        /// <summary>Enter writes the text (a number when it reads as one) into the active cell; Escape drops it.</summary>
        private void FormulaBar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && app.ActiveCell != null)
            {
                e.SuppressKeyPress = true;
                string text = formulaBar.Text;
                Program.Try("Enter", () =>
                {
                    // Text starting with "=" is stored as plain text here and not evaluated as a
                    // formula as in Excel. Only numbers in the current culture become numbers;
                    // dates stay text.
                    app.ActiveCell.Value = double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double number) ? (object)number : text;
                    grid.MoveActiveCell(1, 0);
                });
                grid.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                sheetDirty = true;
                grid.Focus();
            }
        }

        private void ComponentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!updating && componentList.SelectedIndex >= 0)
            {
                VBComponent component = components[componentList.SelectedIndex];
                component.Activate();
                app.VBE.ActiveCodePane = component.CodeModule.CodePane;
            }
        }

        /// <summary>The caret in the code box becomes the code pane's selection (1-based line and column).</summary>
        private void Code_CaretMoved()
        {
            CodePane pane = app.VBE.ActiveCodePane;
            if (updating || pane == null)
            {
                return;
            }
            string text = code.Text;
            int start = Math.Min(code.SelectionStart, text.Length);
            int line = text.Take(start).Count(ch => ch == '\n') + 1;
            int column = start - (start == 0 ? 0 : text.LastIndexOf('\n', start - 1) + 1) + 1;
            pane.SetSelection(line, column, line, column);
            ShowCodeTitle(pane);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (sheetDirty)
            {
                sheetDirty = false;
                Program.Try("Redraw", RefreshSheet, true);
            }
            if (codeDirty)
            {
                codeDirty = false;
                Program.Try("Redraw", RefreshCode, true);
            }
            foreach (KeyValuePair<ADXRibbonCustomControl, ToolStripItem> binding in bindings)
            {
                SyncItem(binding.Key, binding.Value);
            }
        }

        private void RefreshSheet()
        {
            grid.Rebuild();
            Excel.Workbook book = app.ActiveWorkbook;
            var sheets = new List<Excel.Worksheet>();
            if (book != null)
            {
                sheets.AddRange(book.Worksheets.Cast<Excel.Worksheet>());
            }
            string signature = string.Join("|", app.Workbooks.Cast<Excel.Workbook>().Select(b => b.Name)) + "/" + book?.Name + "/"
                + string.Join("|", sheets.Select(s => s.Name)) + "/" + (app.ActiveSheet as Excel.Worksheet)?.Name;
            if (signature != shownTabs)
            {
                shownTabs = signature;
                foreach (ToolStripItem old in tabs.Items.Cast<ToolStripItem>().ToList())
                {
                    old.Dispose();
                }
                var books = new ToolStripDropDownButton(book?.Name ?? "(no workbook)");
                foreach (Excel.Workbook each in app.Workbooks)
                {
                    books.DropDownItems.Add(each.Name, null, (sender, e) => Program.Try("Activate", each.Activate));
                }
                tabs.Items.Add(books);
                foreach (Excel.Worksheet sheet in sheets)
                {
                    var tab = new ToolStripButton(sheet.Name) { Checked = sheet == app.ActiveSheet };
                    tab.Click += (sender, e) => Program.Try("Activate", sheet.Activate);
                    tabs.Items.Add(tab);
                }
                if (book != null)
                {
                    tabs.Items.Add(new ToolStripButton("+", null, (sender, e) => Program.Try("New sheet", () => book.Worksheets.Add())));
                }
            }
            Excel.Range selection = app.Selection as Excel.Range;
            nameBox.Text = selection == null ? (app.Selection as Excel.Shape)?.Name : selection.get_Address(false, false);
            if (!formulaBar.Focused)
            {
                formulaBar.Text = Convert.ToString(app.ActiveCell?.Value, CultureInfo.CurrentCulture);
            }
        }

        private void RefreshCode()
        {
            updating = true;
            CodePane pane = app.VBE.ActiveCodePane;
            components.Clear();
            componentList.BeginUpdate();
            componentList.Items.Clear();
            foreach (Excel.Workbook book in app.Workbooks)
            {
                foreach (VBComponent component in book.VBProject.VBComponents)
                {
                    components.Add(component);
                    componentList.Items.Add(book.Name + " - " + component.Name);
                }
            }
            componentList.SelectedIndex = components.FindIndex(c => c.CodeModule.CodePane == pane);
            componentList.EndUpdate();
            CodeModule module = pane?.CodeModule;
            string text = module == null || module.CountOfLines == 0 ? "" : module.get_Lines(1, module.CountOfLines);
            if (text != shownCode)
            {
                shownCode = text;
                code.Text = text;
            }
            if (pane != null)
            {
                pane.GetSelection(out int line, out int column, out int endLine, out int endColumn);
                string[] lines = code.Text.Split('\n');
                int shown = Math.Max(1, Math.Min(line, lines.Length)), start = 0;
                for (int i = 0; i < shown - 1; i++)
                {
                    start += lines[i].Length + 1;
                }
                code.Select(start + Math.Max(0, Math.Min(column - 1, lines[shown - 1].TrimEnd('\r').Length)), 0);
                code.ScrollToCaret();
            }
            ShowCodeTitle(pane);
            updating = false;
        }

        private void ShowCodeTitle(CodePane pane)
        {
            if (pane == null)
            {
                codeTitle.Text = "VBA editor: no code pane is active";
                return;
            }
            pane.GetSelection(out int line, out int column, out int endLine, out int endColumn);
            codeTitle.Text = "VBA editor: " + pane.CodeModule.Name + " (Code), insert at line " + line + ", column " + column;
        }
    }
}
