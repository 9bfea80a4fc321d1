// Stand-in for Microsoft.Office.Interop.Excel Worksheet: a sheet kept in memory (cell values, formats
// laid over cell blocks, row heights and column widths in points, hidden rows and columns, merged
// areas, shapes, protection) with Excel's A1 addresses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Vbe.Interop;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;
        private static readonly Regex Part = new Regex(@"^([A-Za-z]{1,3})?([0-9]{1,7})?$");

        internal readonly Workbook Book;
        internal readonly SheetData Data;
        private readonly OLEObjects oleObjects;
        internal object Selected;
        internal Range ActiveCell;

        internal Worksheet(Workbook book, SheetData data)
        {
            Book = book;
            Data = data;
            VBComponent component = book.VBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_Document);
            if (data.CodeName == null)
            {
                data.CodeName = component.Name;
            }
            else
            {
                component.Name = data.CodeName;
            }
            Shapes = new Shapes(this);
            oleObjects = new OLEObjects(this);
            Selected = ActiveCell = new Range(this, 1, 1, 1, 1);
        }

        public Application Application => Book.Application;

        public string Name
        {
            get { return Data.Name; }
            set
            {
                // Excel also refuses a sheet name that begins or ends with an apostrophe, but this
                // stub only checks the length, the characters : \ / ? * [ ] and whether another
                // sheet already has the name.
                if (value.Length == 0 || value.Length > 31 || value.IndexOfAny(@":\/?*[]".ToCharArray()) >= 0
                    || Book.Worksheets.Find(value) is Worksheet other && other != this)
                {
                    throw Error("The sheet name '" + value + "' is not valid or already taken.");
                }
                Data.Name = value;
                Changed();
            }
        }

        public string CodeName => Data.CodeName;

        public int Index => Book.Worksheets.Items.IndexOf(this) + 1;

        /// <summary>True after Protect: values, formats and shapes can no longer be changed.</summary>
        public bool ProtectContents => Data.Protected;

        public Range Cells => new Range(this, 1, 1, MaxRows, MaxColumns);

        public Range Rows => new Range(this, 1, 1, MaxRows, MaxColumns, Span.Rows);

        public Range Columns => new Range(this, 1, 1, MaxRows, MaxColumns, Span.Columns);

        /// <summary>The indexed property `Range[Cell1, Cell2]`.</summary>
        public RangeAccessor Range => new RangeAccessor(this);

        public Range UsedRange
        {
            get
            {
                // Only cells holding values and merged areas count toward the used range here,
                // while Excel also counts cells that carry only formatting.
                int r1 = MaxRows, c1 = MaxColumns, r2 = 0, c2 = 0;
                foreach (long key in Data.Values.Keys)
                {
                    int r = (int)(key >> 16), c = (int)(key & 0xFFFF);
                    r1 = Math.Min(r1, r);
                    c1 = Math.Min(c1, c);
                    r2 = Math.Max(r2, r);
                    c2 = Math.Max(c2, c);
                }
                foreach (int[] m in Data.Merged)
                {
                    r1 = Math.Min(r1, m[0]);
                    c1 = Math.Min(c1, m[1]);
                    r2 = Math.Max(r2, m[2]);
                    c2 = Math.Max(c2, m[3]);
                }
                return r2 == 0 ? new Range(this, 1, 1, 1, 1) : new Range(this, r1, c1, r2, c2);
            }
        }

        public Shapes Shapes { get; }

        /// <summary>
        /// This stub takes no index and always gives the whole collection, unlike Excel's
        /// OLEObjects, which takes an optional index and then gives one object.
        /// </summary>
        public object OLEObjects()
        {
            return oleObjects;
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range first = Cell1 as Range ?? Parse(Convert.ToString(Cell1));
            if (!Given(Cell2))
            {
                return first;
            }
            Range second = Cell2 as Range ?? Parse(Convert.ToString(Cell2));
            return new Range(this, Math.Min(first.R1, second.R1), Math.Min(first.C1, second.C1),
                Math.Max(first.R2, second.R2), Math.Max(first.C2, second.C2));
        }

        /// <summary>Makes this the active sheet (and its workbook the active one), raising SheetActivate.</summary>
        public void Activate()
        {
            Book.Activate();
            if (Book.ActiveWorksheet != this)
            {
                Book.ActiveWorksheet = this;
                Application.OnSheetActivate(this);
            }
        }

        /// <summary>
        /// This stub takes no password or other options and only sets the protected flag, unlike
        /// Excel's Protect, which accepts optional Password, DrawingObjects, Contents and similar
        /// arguments.
        /// </summary>
        public void Protect()
        {
            Data.Protected = true;
            Changed();
        }

        /// <summary>False for an omitted optional argument (null or Type.Missing).</summary>
        internal static bool Given(object value)
        {
            return value != null && !(value is System.Reflection.Missing);
        }

        internal static Exception Error(string message)
        {
            return new COMException(message);
        }

        internal static string Letters(int column)
        {
            string text = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                text = (char)('A' + (column - 1) % 26) + text;
            }
            return text;
        }

        /// <summary>A sheet name (or "[Book]Sheet") as an address prefix, quoted when it holds spaces or other signs.</summary>
        internal static string Quote(string name)
        {
            return Regex.IsMatch(name, @"^[\w.\[\]]+$") ? name : "'" + name + "'";
        }

        internal void Changed()
        {
            Application.OnChanged(this);
        }

        internal void CheckUnprotected()
        {
            if (Data.Protected)
            {
                throw Error("The sheet '" + Name + "' is protected.");
            }
        }

        internal static long Key(int row, int column)
        {
            return ((long)row << 16) | (uint)column;
        }

        internal object GetValue(int row, int column)
        {
            return Data.Values.TryGetValue(Key(row, column), out object value) ? value : null;
        }

        internal void SetValue(int row, int column, object value)
        {
            CheckUnprotected();
            if (value == null || value as string == "")
            {
                Data.Values.Remove(Key(row, column));
            }
            else
            {
                Data.Values[Key(row, column)] = value;
            }
        }

        /// <summary>The format value of a cell: the last one set on a block holding it, or null.</summary>
        internal object GetFormat(int row, int column, string key)
        {
            if (Data.Formats.TryGetValue(key, out List<Format> layers))
            {
                for (int i = layers.Count - 1; i >= 0; i--)
                {
                    Format f = layers[i];
                    if (row >= f.R1 && row <= f.R2 && column >= f.C1 && column <= f.C2)
                    {
                        return f.Value;
                    }
                }
            }
            return null;
        }

        internal void SetFormat(int r1, int c1, int r2, int c2, string key, object value)
        {
            CheckUnprotected();
            if (!Data.Formats.TryGetValue(key, out List<Format> layers))
            {
                Data.Formats[key] = layers = new List<Format>();
            }
            layers.Add(new Format { R1 = r1, C1 = c1, R2 = r2, C2 = c2, Value = value });
            Changed();
        }

        internal int[] MergeAt(int row, int column)
        {
            return Data.Merged.Find(m => row >= m[0] && row <= m[2] && column >= m[1] && column <= m[3]);
        }

        internal void Merge(int r1, int c1, int r2, int c2)
        {
            CheckUnprotected();
            Data.Merged.RemoveAll(m => m[0] <= r2 && m[2] >= r1 && m[1] <= c2 && m[3] >= c1);
            Data.Merged.Add(new[] { r1, c1, r2, c2 });
            for (int r = r1; r <= r2; r++)
            {
                for (int c = c1; c <= c2; c++)
                {
                    if (r != r1 || c != c1)
                    {
                        Data.Values.Remove(Key(r, c));
                    }
                }
            }
            Changed();
        }

        /// <summary>Parses "A1", "$A$1:$B$3", "H:XFD" or "25:1048576"; otherwise looks for a workbook name.</summary>
        private Range Parse(string text)
        {
            // Text with a comma such as "A1,C3" is not read as a multi-area range here, unlike
            // Excel, so it falls through to the name lookup and then the error.
            string[] parts = text.Trim().Replace("$", "").Split(':');
            Match a = Part.Match(parts[0]);
            Match b = Part.Match(parts[parts.Length - 1]);
            if (parts.Length <= 2 && a.Success && b.Success)
            {
                bool colA = a.Groups[1].Success, rowA = a.Groups[2].Success;
                bool colB = b.Groups[1].Success, rowB = b.Groups[2].Success;
                int ca = colA ? Column(a.Groups[1].Value) : 1, cb = colB ? Column(b.Groups[1].Value) : MaxColumns;
                int ra = rowA ? int.Parse(a.Groups[2].Value) : 1, rb = rowB ? int.Parse(b.Groups[2].Value) : MaxRows;
                bool cells = colA && rowA && colB && rowB;
                bool wholeColumns = parts.Length == 2 && colA && colB && !rowA && !rowB;
                bool wholeRows = parts.Length == 2 && rowA && rowB && !colA && !colB;
                if ((cells || wholeColumns || wholeRows) && Math.Max(ca, cb) <= MaxColumns && Math.Max(ra, rb) <= MaxRows
                    && Math.Min(ra, rb) > 0)
                {
                    return new Range(this, Math.Min(ra, rb), Math.Min(ca, cb), Math.Max(ra, rb), Math.Max(ca, cb));
                }
            }
            Name name = Book.Names.Find(text.Trim());
            if (name != null)
            {
                return Application.ResolveRange(name.RefersTo);
            }
            throw Error("'" + text + "' is not a valid range.");
        }

        private static int Column(string letters)
        {
            int column = 0;
            foreach (char ch in letters.ToUpperInvariant())
            {
                column = column * 26 + ch - 'A' + 1;
            }
            return column;
        }

        public class RangeAccessor
        {
            private readonly Worksheet sheet;

            internal RangeAccessor(Worksheet sheet)
            {
                this.sheet = sheet;
            }

            public Range this[object Cell1, object Cell2 = null] => sheet.get_Range(Cell1, Cell2);
        }
    }

    internal enum Span
    {
        Cells,
        Rows,
        Columns
    }

    [Serializable]
    internal class SheetData
    {
        public string Name;
        public string CodeName;
        public bool Protected;
        public Dictionary<long, object> Values = new Dictionary<long, object>();
        public Dictionary<string, List<Format>> Formats = new Dictionary<string, List<Format>>();
        public Axis Rows = new Axis(Worksheet.MaxRows, 15);
        public Axis Columns = new Axis(Worksheet.MaxColumns, 48);
        public List<int[]> Merged = new List<int[]>();
    }

    /// <summary>A format value set on a block of cells; later ones win.</summary>
    [Serializable]
    internal class Format
    {
        public int R1, C1, R2, C2;
        public object Value;
    }

    /// <summary>Row heights or column widths in points, and which rows or columns are hidden (size 0).</summary>
    [Serializable]
    internal class Axis
    {
        private readonly double standard;
        private readonly Dictionary<int, double> sizes = new Dictionary<int, double>();
        private readonly BitArray hidden;

        public Axis(int count, double standard)
        {
            this.standard = standard;
            hidden = new BitArray(count + 1);
        }

        public bool IsHidden(int index)
        {
            return hidden[index];
        }

        public double Raw(int index)
        {
            return sizes.TryGetValue(index, out double size) ? size : standard;
        }

        public double Size(int index)
        {
            return hidden[index] ? 0 : Raw(index);
        }

        /// <summary>The distance in points from the sheet's edge to the start of this row or column.</summary>
        public double Start(int index)
        {
            return Sum(1, index - 1);
        }

        /// <summary>The size in points of the rows or columns from..to together.</summary>
        public double Sum(int from, int to)
        {
            double sum = 0;
            for (int i = from; i <= to; i++)
            {
                sum += Size(i);
            }
            return sum;
        }

        public void SetSize(int from, int to, double size)
        {
            for (int i = from; i <= to; i++)
            {
                sizes[i] = size;
            }
        }

        public void Hide(int from, int to, bool value)
        {
            for (int i = from; i <= to; i++)
            {
                hidden[i] = value;
            }
        }
    }
}
