// Stand-in for Microsoft.Office.Interop.Excel Workbook, Sheets, Styles, Style, Names and Name: an
// in-memory workbook with its worksheets and VBA project. Files are the stand-in's own (a serialised
// copy of the sheets); SaveAs with xlHtml writes a page per sheet into "<name>_files".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Microsoft.Vbe.Interop;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        internal Worksheet ActiveWorksheet;

        internal Workbook(Application application, string name, BookData data)
        {
            Application = application;
            Name = name;
            VBProject = new VBProject(application.VBE);
            VBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_Document).Name = CodeName;
            Worksheets = new Sheets(this);
            foreach (SheetData sheet in data.Sheets)
            {
                Worksheets.Items.Add(new Worksheet(this, sheet));
            }
            ActiveWorksheet = Worksheets.Items[0];
            Names = new Names(data.Names);
            Window = new Window(this);
        }

        public Application Application { get; }

        public string Name { get; private set; }

        /// <summary>The folder of the file; "" until saved or when new.</summary>
        public string Path { get; internal set; } = "";

        public string CodeName => "ThisWorkbook";

        public dynamic ActiveSheet => ActiveWorksheet;

        public Sheets Worksheets { get; }

        public Sheets Sheets => Worksheets;

        public Styles Styles { get; } = new Styles();

        public Names Names { get; }

        public VBProject VBProject { get; }

        internal Window Window { get; }

        /// <summary>Makes this the active workbook, raising WorkbookActivate.</summary>
        public void Activate()
        {
            if (Application.ActiveWorkbook != this)
            {
                Application.ActiveWorkbook = this;
                if (Application.VBE.ActiveVBProject == null)
                {
                    Application.VBE.ActiveVBProject = VBProject;
                }
                Application.OnWorkbookActivate(this);
            }
        }

        public void SaveCopyAs(string Filename)
        {
            var data = new BookData { Names = Names.Items };
            foreach (Worksheet sheet in Worksheets.Items)
            {
                data.Sheets.Add(sheet.Data);
            }
            using (FileStream stream = File.Create(Filename))
            {
                new BinaryFormatter().Serialize(stream, data);
            }
        }

        public void SaveAs(string Filename, object FileFormat = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange)
        {
            if (FileFormat is XlFileFormat.xlHtml)
            {
                SaveHtml(Filename);
            }
            else
            {
                // AccessMode and every FileFormat except xlHtml are ignored, so the sheets are
                // written in this stub's own serialised form whatever format Excel would have
                // used.
                SaveCopyAs(Filename);
            }
            Name = FileName(Filename, out string folder);
            Path = folder;
        }

        public void Close()
        {
            // The workbook closes at once without checking for unsaved changes or asking to save,
            // unlike Excel, which prompts when alerts are on.
            Application.Workbooks.Remove(this);
        }

        /// <summary>Splits a path at its last "\" or "/", so paths written with "\" work on any system.</summary>
        internal static string FileName(string path, out string folder)
        {
            int slash = path.LastIndexOfAny(new[] { '\\', '/' });
            folder = slash < 0 ? "" : path.Substring(0, slash);
            return path.Substring(slash + 1);
        }

        /// <summary>
        /// Writes the main page at <paramref name="file"/>, and beside it the folder "&lt;stem&gt;_files" with
        /// sheet001.htm, sheet002.htm... (each linking stylesheet.css) and stylesheet.css.
        /// </summary>
        private void SaveHtml(string file)
        {
            char separator = file.IndexOf('\\') >= 0 ? '\\' : '/';
            string stem = FileName(file, out string folder);
            stem = stem.LastIndexOf('.') > 0 ? stem.Substring(0, stem.LastIndexOf('.')) : stem;
            string files = (folder == "" ? "" : folder + separator) + stem + "_files";
            Directory.CreateDirectory(files);
            var classes = new Dictionary<string, string>();
            var index = new StringBuilder();
            for (int i = 0; i < Worksheets.Items.Count; i++)
            {
                string page = string.Format("sheet{0:000}.htm", i + 1);
                File.WriteAllText(files + separator + page, SheetHtml(Worksheets.Items[i], "../" + stem + ".htm", classes));
                index.AppendFormat("<a href=\"{0}_files/{1}\">{2}</a><br>\r\n", stem, page, WebUtility.HtmlEncode(Worksheets.Items[i].Name));
            }
            var css = new StringBuilder("td {padding:0; font-family:Calibri; font-size:11pt; color:#000000; vertical-align:bottom; white-space:nowrap;}\r\n");
            foreach (KeyValuePair<string, string> pair in classes)
            {
                css.AppendFormat(".{0} {{{1}}}\r\n", pair.Value, pair.Key);
            }
            File.WriteAllText(files + separator + "stylesheet.css", css.ToString());
            // The main page here is only a list of links to the sheet pages. Excel writes a
            // frameset with a tab strip and further support files.
            File.WriteAllText(file, "<html>\r\n<head>\r\n<meta http-equiv=Content-Type content=\"text/html; charset=utf-8\">\r\n<title>"
                + WebUtility.HtmlEncode(stem) + "</title>\r\n</head>\r\n<body>\r\n" + index + "</body>\r\n</html>\r\n");
        }

        /// <summary>The used range as a table; hidden rows and columns are left out, merged areas span.</summary>
        private static string SheetHtml(Worksheet sheet, string mainFile, Dictionary<string, string> classes)
        {
            Range used = sheet.UsedRange;
            Axis rows = sheet.Data.Rows, columns = sheet.Data.Columns;
            var html = new StringBuilder();
            html.Append("<html>\r\n<head>\r\n<meta http-equiv=Content-Type content=\"text/html; charset=utf-8\">\r\n<meta name=ProgId content=Excel.Sheet>\r\n");
            html.Append("<link id=Main-File rel=Main-File href=\"" + mainFile + "\">\r\n<link rel=Stylesheet href=stylesheet.css>\r\n");
            html.Append("<style>\r\n</style>\r\n<title>" + WebUtility.HtmlEncode(sheet.Name) + "</title>\r\n</head>\r\n<body>\r\n");
            html.Append("<table border=0 cellpadding=0 cellspacing=0 style='border-collapse:collapse;table-layout:fixed'>\r\n");
            for (int c = used.C1; c <= used.C2; c++)
            {
                if (!columns.IsHidden(c))
                {
                    html.AppendFormat(CultureInfo.InvariantCulture, " <col style='width:{0}pt'>\r\n", columns.Size(c));
                }
            }
            for (int r = used.R1; r <= used.R2; r++)
            {
                if (rows.IsHidden(r))
                {
                    continue;
                }
                html.AppendFormat(CultureInfo.InvariantCulture, " <tr style='height:{0}pt'>\r\n", rows.Size(r));
                for (int c = used.C1; c <= used.C2; c++)
                {
                    int[] m = sheet.MergeAt(r, c);
                    if (columns.IsHidden(c) || m != null && (m[0] != r || m[1] != c))
                    {
                        continue;
                    }
                    string attributes = "";
                    if (m != null)
                    {
                        attributes = string.Format(" colspan={0} rowspan={1}", Visible(columns, m[1], m[3]), Visible(rows, m[0], m[2]));
                    }
                    string style = CellCss(sheet, r, c, m == null ? r : m[2], m == null ? c : m[3]);
                    if (style != "")
                    {
                        if (!classes.TryGetValue(style, out string name))
                        {
                            classes.Add(style, name = "xl" + (65 + classes.Count));
                        }
                        attributes = " class=" + name + attributes;
                    }
                    string text = Convert.ToString(sheet.GetValue(r, c), CultureInfo.InvariantCulture);
                    html.AppendFormat("  <td{0}>{1}</td>\r\n", attributes, WebUtility.HtmlEncode(text));
                }
                html.Append(" </tr>\r\n");
            }
            html.Append("</table>\r\n</body>\r\n</html>\r\n");
            return html.ToString();
        }

        private static int Visible(Axis axis, int from, int to)
        {
            int count = 0;
            for (int i = from; i <= to; i++)
            {
                count += axis.IsHidden(i) ? 0 : 1;
            }
            return count;
        }

        /// <summary>The CSS of a cell (or merged area ending at lastRow, lastColumn) from its formats.</summary>
        private static string CellCss(Worksheet sheet, int r, int c, int lastRow, int lastColumn)
        {
            var css = new List<string>();
            object value;
            if ((value = sheet.GetFormat(r, c, "Font.Name")) != null)
            {
                css.Add("font-family:" + value);
            }
            if ((value = sheet.GetFormat(r, c, "Font.Size")) != null)
            {
                css.Add(string.Format(CultureInfo.InvariantCulture, "font-size:{0}pt", value));
            }
            if ((value = sheet.GetFormat(r, c, "Font.Color")) != null)
            {
                css.Add("color:" + Hex(value));
            }
            if ((value = sheet.GetFormat(r, c, "Interior.Color")) != null && !(sheet.GetFormat(r, c, "Interior.Pattern") is XlPattern.xlPatternNone))
            {
                css.Add("background:" + Hex(value));
            }
            switch (sheet.GetFormat(r, c, "HorizontalAlignment"))
            {
                case XlHAlign.xlHAlignLeft:
                    css.Add("text-align:left");
                    break;
                case XlHAlign.xlHAlignCenter:
                    css.Add("text-align:center");
                    break;
                case XlHAlign.xlHAlignRight:
                    css.Add("text-align:right");
                    break;
            }
            switch (sheet.GetFormat(r, c, "VerticalAlignment"))
            {
                case XlVAlign.xlVAlignTop:
                    css.Add("vertical-align:top");
                    break;
                case XlVAlign.xlVAlignCenter:
                    css.Add("vertical-align:middle");
                    break;
            }
            if ((value = sheet.GetFormat(r, c, "IndentLevel")) != null)
            {
                css.Add(string.Format("padding-left:{0}pt", Convert.ToInt32(value) * 9));
            }
            AddBorder(css, sheet, r, c, XlBordersIndex.xlEdgeLeft, "left");
            AddBorder(css, sheet, r, c, XlBordersIndex.xlEdgeTop, "top");
            AddBorder(css, sheet, lastRow, c, XlBordersIndex.xlEdgeBottom, "bottom");
            AddBorder(css, sheet, r, lastColumn, XlBordersIndex.xlEdgeRight, "right");
            return string.Join(";", css);
        }

        private static void AddBorder(List<string> css, Worksheet sheet, int r, int c, XlBordersIndex edge, string side)
        {
            object style = sheet.GetFormat(r, c, edge + ".LineStyle");
            if (style == null || style is XlLineStyle.xlLineStyleNone)
            {
                return;
            }
            object weight = sheet.GetFormat(r, c, edge + ".Weight");
            string width = weight is XlBorderWeight.xlMedium ? "1.0pt" : weight is XlBorderWeight.xlThick ? "1.5pt" : ".5pt";
            string line = style is XlLineStyle.xlDouble ? "double" : style is XlLineStyle.xlDot ? "dotted"
                : style is XlLineStyle.xlContinuous ? "solid" : "dashed";
            css.Add(string.Format("border-{0}:{1} {2} {3}", side, width, line, Hex(sheet.GetFormat(r, c, edge + ".Color") ?? 0)));
        }

        private static string Hex(object oleColor)
        {
            int ole = Convert.ToInt32(oleColor, CultureInfo.InvariantCulture);
            return string.Format("#{0:X2}{1:X2}{2:X2}", ole & 0xFF, (ole >> 8) & 0xFF, (ole >> 16) & 0xFF);
        }
    }

    [Serializable]
    internal class BookData
    {
        public List<SheetData> Sheets = new List<SheetData>();
        public List<DefinedName> Names = new List<DefinedName>();
    }

    public class Sheets : IEnumerable
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();
        private readonly Workbook book;

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        public int Count => Items.Count;

        /// <summary>By 1-based position or by name (any case).</summary>
        public object this[object Index]
        {
            get
            {
                if (Index is string name)
                {
                    return Find(name) ?? throw Worksheet.Error("There is no sheet named '" + name + "'.");
                }
                int i = Convert.ToInt32(Index);
                return i >= 1 && i <= Items.Count ? Items[i - 1] : throw Worksheet.Error("There is no sheet " + i + ".");
            }
        }

        /// <summary>Adds "SheetN" before the active sheet and activates it.</summary>
        public dynamic Add()
        {
            int n = 1;
            while (Find("Sheet" + n) != null)
            {
                n++;
            }
            var sheet = new Worksheet(book, new SheetData { Name = "Sheet" + n });
            // Before, After, Count and Type cannot be given as in Excel's Add, so the new sheet
            // always goes just before the active one.
            Items.Insert(Items.IndexOf(book.ActiveWorksheet), sheet);
            sheet.Changed();
            sheet.Activate();
            return sheet;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.ToArray().GetEnumerator();
        }

        internal Worksheet Find(string name)
        {
            return Items.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>The built-in cell styles of a new workbook.</summary>
    public class Styles : IEnumerable
    {
        private static readonly string[] BuiltIn =
        {
            "Bad", "Calculation", "Check Cell", "Comma", "Comma [0]", "Currency", "Currency [0]", "Explanatory Text", "Good",
            "Heading 1", "Heading 2", "Heading 3", "Heading 4", "Input", "Linked Cell", "Neutral", "Normal", "Note", "Output",
            "Percent", "Title", "Total", "Warning Text"
        };

        public IEnumerator GetEnumerator()
        {
            // Only this fixed list is yielded, with new Style objects on each pass and no Add,
            // Count or Item. Excel's collection also holds styles added to the workbook.
            foreach (string name in BuiltIn)
            {
                yield return new Style(name);
            }
        }
    }

    public class Style
    {
        internal Style(string name)
        {
            NameLocal = name;
        }

        public string NameLocal { get; }
    }

    public class Names : IEnumerable
    {
        internal readonly List<DefinedName> Items;

        internal Names(List<DefinedName> items)
        {
            Items = items;
        }

        public int Count => Items.Count;

        /// <summary>Defines or redefines a name; RefersTo is a formula such as "=Sheet1!$A$1" or a Range.</summary>
        public Name Add(string Name, object RefersTo)
        {
            string formula = RefersTo is Range range ? "=" + Worksheet.Quote(range.Sheet.Name) + "!" + range.get_Address() : Convert.ToString(RefersTo);
            // The name is not checked, so names with spaces or names that look like cell addresses
            // are accepted, where Excel raises an error.
            Items.RemoveAll(n => string.Equals(n.Name, Name, StringComparison.OrdinalIgnoreCase));
            var name = new DefinedName { Name = Name, RefersTo = formula };
            Items.Add(name);
            return name;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.ToArray().GetEnumerator();
        }

        internal Name Find(string text)
        {
            return Items.Find(n => string.Equals(n.Name, text, StringComparison.OrdinalIgnoreCase));
        }
    }

    public interface Name
    {
        string Name { get; }

        string RefersTo { get; }
    }

    [Serializable]
    internal class DefinedName : Name
    {
        public string Name { get; set; }

        public string RefersTo { get; set; }
    }
}
