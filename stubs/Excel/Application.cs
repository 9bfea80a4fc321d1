// Stand-in for Microsoft.Office.Interop.Excel _Application, Application, Workbooks, Windows, Window and
// Pane: the in-memory Excel a host program drives. Its events are plain C# events; Run runs no VBA
// but prints the macro and its module and logs the call; InputBox asks in a small dialog.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Vbe.Interop;

namespace Microsoft.Office.Interop.Excel
{
    public abstract class _Application
    {
        private bool screenUpdating = true;

        protected _Application()
        {
            Workbooks = new Workbooks((Application)this);
        }

        /// <summary>Raised with the sheet and the new selection when a range is selected.</summary>
        public event Action<object, Range> SheetSelectionChange;

        public event Action<object> SheetActivate;

        public event Action<Workbook> WorkbookActivate;

        public event Action<Workbook, Window> WindowResize;

        /// <summary>Raised after cells, shapes, sheets or workbooks change (not while ScreenUpdating is off); sender is what changed.</summary>
        public event EventHandler Changed;

        /// <summary>
        /// Asks for InputBox's text: (prompt, title, default text) gives the text typed, or null when
        /// cancelled. Tests may replace it; the default shows a small modal dialog.
        /// </summary>
        public static Func<string, string, string, string> AskInput { get; set; } = ShowInputDialog;

        /// <summary>Every Run call: the macro as given and the text of the module it was found in.</summary>
        public List<(string Macro, string Code)> RunLog { get; } = new List<(string Macro, string Code)>();

        public Application Application => (Application)this;

        public VBE VBE { get; } = new VBE();

        public Workbooks Workbooks { get; }

        public Workbook ActiveWorkbook { get; internal set; }

        public object ActiveSheet => ActiveWorkbook?.ActiveWorksheet;

        /// <summary>The selected range, or the selected shape, of the active sheet.</summary>
        public object Selection => ActiveWorkbook?.ActiveWorksheet.Selected;

        public Range ActiveCell => ActiveWorkbook?.ActiveWorksheet.ActiveCell;

        public Window ActiveWindow => ActiveWorkbook?.Window;

        public Windows Windows => new Windows(this);

        /// <summary>The host's main window handle.</summary>
        public int Hwnd { get; set; }

        public string Caption { get; set; } = "Excel";

        public bool ScreenUpdating
        {
            get { return screenUpdating; }
            set
            {
                screenUpdating = value;
                OnChanged(this);
            }
        }

        /// <summary>With Type 8 the answer is a Range (re-asked while not a valid reference); false when cancelled.</summary>
        public object InputBox(string Prompt, object Title = null, object Default = null, object Left = null, object Top = null,
            object HelpFile = null, object HelpContextID = null, object Type = null)
        {
            string title = Title as string ?? "Input";
            string text = Default as string ?? (Type is 8 && Selection is Range selection ? selection.get_Address() : "");
            string prompt = Prompt;
            while (true)
            {
                text = AskInput(prompt, title, text);
                if (text == null)
                {
                    return false;
                }
                if (!(Type is 8))
                {
                    return text;
                }
                try
                {
                    return ResolveRange(text);
                }
                catch (Exception)
                {
                    prompt = "The reference '" + text + "' is not valid." + Environment.NewLine + Prompt;
                }
            }
        }

        /// <summary>
        /// Runs no VBA: finds the procedure ("Book1!Macro", "'Book 1'!Module1.Macro" or "Macro") in the
        /// workbook's VBA project, writes its name and module text to the console and adds them to RunLog.
        /// </summary>
        public object Run(object Macro)
        {
            string macro = Convert.ToString(Macro);
            string procedure = macro;
            Workbook book = ActiveWorkbook;
            int bang = macro.LastIndexOf('!');
            if (bang >= 0)
            {
                book = Workbooks[macro.Substring(0, bang).Trim('\'')];
                procedure = macro.Substring(bang + 1);
            }
            string module = null;
            int dot = procedure.LastIndexOf('.');
            if (dot >= 0)
            {
                module = procedure.Substring(0, dot);
                procedure = procedure.Substring(dot + 1);
            }
            var header = new Regex(@"^\s*((Public|Private)\s+)?(Sub|Function)\s+" + Regex.Escape(procedure) + @"\b", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            foreach (VBComponent component in book.VBProject.VBComponents)
            {
                CodeModule code = component.CodeModule;
                string text = code.CountOfLines == 0 ? "" : code.get_Lines(1, code.CountOfLines);
                if ((module == null || string.Equals(component.Name, module, StringComparison.OrdinalIgnoreCase)) && header.IsMatch(text))
                {
                    Console.WriteLine("Run " + macro + " (module " + component.Name + "):");
                    Console.WriteLine(text);
                    RunLog.Add((macro, text));
                    return null;
                }
            }
            throw Worksheet.Error("Cannot run the macro '" + macro + "': it is not in the workbook.");
        }

        /// <summary>An address such as "A1:B3", "Sheet2!$A$1", "'[Book 1]My sheet'!A1" or a defined name.</summary>
        internal Range ResolveRange(string text)
        {
            text = text.Trim().TrimStart('=');
            Workbook book = ActiveWorkbook;
            Worksheet sheet = book.ActiveWorksheet;
            int bang = text.LastIndexOf('!');
            if (bang >= 0)
            {
                string prefix = text.Substring(0, bang).Trim('\'');
                int close = prefix.IndexOf(']');
                if (prefix.StartsWith("[") && close > 0)
                {
                    book = Workbooks[prefix.Substring(1, close - 1)];
                    prefix = prefix.Substring(close + 1);
                }
                sheet = (Worksheet)book.Worksheets[prefix];
                text = text.Substring(bang + 1);
            }
            return sheet.get_Range(text);
        }

        internal void OnChanged(object sender)
        {
            if (screenUpdating)
            {
                Changed?.Invoke(sender, EventArgs.Empty);
            }
        }

        internal void OnSheetSelectionChange(Worksheet sheet, Range target)
        {
            SheetSelectionChange?.Invoke(sheet, target);
        }

        internal void OnSheetActivate(Worksheet sheet)
        {
            SheetActivate?.Invoke(sheet);
            OnChanged(sheet);
        }

        internal void OnWorkbookActivate(Workbook book)
        {
            WorkbookActivate?.Invoke(book);
            OnChanged(book);
        }

        internal void OnWindowResize(Window window)
        {
            WindowResize?.Invoke(window.Book, window);
        }

        private static string ShowInputDialog(string prompt, string title, string text)
        {
            using (var form = new Form())
            {
                var label = new Label { Text = prompt, Left = 10, Top = 10, Width = 300, Height = 40 };
                var box = new TextBox { Text = text, Left = 10, Top = 55, Width = 300 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 154, Top = 88 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 235, Top = 88 };
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new System.Drawing.Size(320, 122);
                form.Controls.AddRange(new Control[] { label, box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }
    }

    public class Application : _Application
    {
    }

    public class Workbooks : IEnumerable
    {
        private readonly List<Workbook> items = new List<Workbook>();
        private readonly Application application;
        private int created;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public int Count => items.Count;

        /// <summary>By name (any case) or 1-based position.</summary>
        public Workbook this[object Index]
        {
            get
            {
                if (Index is string name)
                {
                    return items.Find(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase))
                        ?? throw Worksheet.Error("There is no open workbook named '" + name + "'.");
                }
                return items[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>A new workbook "BookN" with Sheet1 to Sheet3 and a VBA project (ThisWorkbook, Sheet1 to Sheet3); it becomes active.</summary>
        public Workbook Add()
        {
            var data = new BookData();
            for (int i = 1; i <= 3; i++)
            {
                data.Sheets.Add(new SheetData { Name = "Sheet" + i });
            }
            return Register(new Workbook(application, "Book" + ++created, data));
        }

        /// <summary>Opens a file written by SaveCopyAs or SaveAs; it becomes the active workbook.</summary>
        public Workbook Open(string Filename)
        {
            BookData data;
            using (FileStream stream = File.OpenRead(Filename))
            {
                data = (BookData)new BinaryFormatter().Deserialize(stream);
            }
            var book = new Workbook(application, Workbook.FileName(Filename, out string folder), data) { Path = folder };
            return Register(book);
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        internal void Remove(Workbook book)
        {
            items.Remove(book);
            if (application.VBE.ActiveVBProject == book.VBProject)
            {
                application.VBE.ActiveVBProject = null;
            }
            if (application.ActiveWorkbook == book)
            {
                application.ActiveWorkbook = null;
                if (items.Count > 0)
                {
                    items[items.Count - 1].Activate();
                }
            }
            application.OnChanged(this);
        }

        private Workbook Register(Workbook book)
        {
            items.Add(book);
            book.Activate();
            return book;
        }
    }

    public class Windows
    {
        private readonly _Application application;

        internal Windows(_Application application)
        {
            this.application = application;
        }

        /// <summary>Window 1 is the active window, then the other workbooks' windows.</summary>
        public Window this[int Index]
        {
            get
            {
                var windows = new List<Window> { application.ActiveWindow };
                foreach (Workbook book in application.Workbooks)
                {
                    if (book.Window != application.ActiveWindow)
                    {
                        windows.Add(book.Window);
                    }
                }
                return windows[Index - 1];
            }
        }
    }

    /// <summary>A workbook's window over its active sheet; the host sets its size and scroll position.</summary>
    public class Window
    {
        private int hwnd;

        internal Window(Workbook book)
        {
            Book = book;
            ActivePane = new Pane(this);
        }

        /// <summary>Sheet points to screen pixels across; the host sets it to match its grid (default 96 dpi, no offset).</summary>
        public static Func<double, int> PointsToPixelsX { get; set; } = points => (int)Math.Round(points * 96 / 72);

        /// <summary>Sheet points to screen pixels down; the host sets it to match its grid.</summary>
        public static Func<double, int> PointsToPixelsY { get; set; } = points => (int)Math.Round(points * 96 / 72);

        internal Workbook Book { get; }

        /// <summary>The window's handle; the application's Hwnd until the host sets one.</summary>
        public int Hwnd
        {
            get { return hwnd != 0 ? hwnd : Book.Application.Hwnd; }
            set { hwnd = value; }
        }

        public Pane ActivePane { get; }

        /// <summary>The first row and column shown.</summary>
        public int ScrollRow { get; set; } = 1;

        public int ScrollColumn { get; set; } = 1;

        public int SplitRow { get; set; }

        public bool FreezePanes { get; set; }

        /// <summary>The size of the cell area in points.</summary>
        public double UsableWidth { get; private set; } = 768;

        public double UsableHeight { get; private set; } = 450;

        /// <summary>The rows and columns that fit from ScrollRow/ScrollColumn, the last one maybe in part.</summary>
        public Range VisibleRange
        {
            get
            {
                Worksheet sheet = Book.ActiveWorksheet;
                return new Range(sheet, ScrollRow, ScrollColumn, Last(sheet.Data.Rows, ScrollRow, UsableHeight, Worksheet.MaxRows),
                    Last(sheet.Data.Columns, ScrollColumn, UsableWidth, Worksheet.MaxColumns));
            }
        }

        /// <summary>Sets the size of the cell area in points and raises WindowResize.</summary>
        public void Resize(double usableWidth, double usableHeight)
        {
            UsableWidth = usableWidth;
            UsableHeight = usableHeight;
            Book.Application.OnWindowResize(this);
        }

        private static int Last(Axis axis, int first, double extent, int max)
        {
            int i = first;
            for (double sum = axis.Size(i); sum < extent && i < max; sum += axis.Size(i))
            {
                i++;
            }
            return i;
        }
    }

    public class Pane
    {
        private readonly Window window;

        internal Pane(Window window)
        {
            this.window = window;
        }

        public Range VisibleRange => window.VisibleRange;

        public int PointsToScreenPixelsX(int Points)
        {
            return Window.PointsToPixelsX(Points);
        }

        public int PointsToScreenPixelsY(int Points)
        {
            return Window.PointsToPixelsY(Points);
        }
    }
}
