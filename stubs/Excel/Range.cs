// Stand-in for Microsoft.Office.Interop.Excel Range, Borders, Border, Font and Interior: a block of
// cells of an in-memory sheet. Reads give the top-left cell's value or format, writes go to every cell.
using System;
using System.Collections;
using System.Globalization;

namespace Microsoft.Office.Interop.Excel
{
    public class Range : IEnumerable
    {
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;
        private readonly Span span;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, Span span = Span.Cells)
        {
            if (Math.Min(r1, r2) < 1 || Math.Min(c1, c2) < 1 || Math.Max(r1, r2) > Worksheet.MaxRows || Math.Max(c1, c2) > Worksheet.MaxColumns)
            {
                throw Worksheet.Error("The range lies outside the sheet.");
            }
            Sheet = sheet;
            R1 = Math.Min(r1, r2);
            C1 = Math.Min(c1, c2);
            R2 = Math.Max(r1, r2);
            C2 = Math.Max(c1, c2);
            this.span = span;
        }

        /// <summary>Cells[row, column] relative to this range, or the n-th cell, row or column, or an address.</summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (Worksheet.Given(ColumnIndex))
                {
                    int r = R1 + Convert.ToInt32(RowIndex) - 1, c = C1 + Convert.ToInt32(ColumnIndex) - 1;
                    return new Range(Sheet, r, c, r, c);
                }
                if (RowIndex is string address)
                {
                    return Sheet.get_Range(address);
                }
                int i = Convert.ToInt32(RowIndex) - 1;
                if (span == Span.Rows)
                {
                    return new Range(Sheet, R1 + i, C1, R1 + i, C2);
                }
                if (span == Span.Columns)
                {
                    return new Range(Sheet, R1, C1 + i, R2, C1 + i);
                }
                int width = C2 - C1 + 1;
                return new Range(Sheet, R1 + i / width, C1 + i % width, R1 + i / width, C1 + i % width);
            }
        }

        public object Parent => Sheet;

        public Range Cells => new Range(Sheet, R1, C1, R2, C2);

        public Range Rows => new Range(Sheet, R1, C1, R2, C2, Span.Rows);

        public Range Columns => new Range(Sheet, R1, C1, R2, C2, Span.Columns);

        public int Count => span == Span.Rows ? R2 - R1 + 1 : span == Span.Columns ? C2 - C1 + 1 : (R2 - R1 + 1) * (C2 - C1 + 1);

        public int Row => R1;

        public int Column => C1;

        public object Left => Sheet.Data.Columns.Start(C1);

        public object Top => Sheet.Data.Rows.Start(R1);

        public object Width => Sheet.Data.Columns.Sum(C1, C2);

        public object Height => Sheet.Data.Rows.Sum(R1, R2);

        /// <summary>One cell's value, or a 1-based [row, column] array for several cells.</summary>
        public object Value
        {
            get
            {
                if (R1 == R2 && C1 == C2)
                {
                    return Sheet.GetValue(R1, C1);
                }
                var values = (object[,])Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
                for (int r = R1; r <= R2; r++)
                {
                    for (int c = C1; c <= C2; c++)
                    {
                        values[r - R1 + 1, c - C1 + 1] = Sheet.GetValue(r, c);
                    }
                }
                return values;
            }
            set
            {
                for (int r = R1; r <= R2; r++)
                {
                    for (int c = C1; c <= C2; c++)
                    {
                        Sheet.SetValue(r, c, value);
                    }
                }
                Sheet.Changed();
            }
        }

        /// <summary>
        /// This is the same as Value in this stub; Excel's Value2 differs by giving dates and
        /// currency amounts as plain doubles instead of DateTime and Currency values.
        /// </summary>
        public object Value2 => Value;

        public Range MergeArea
        {
            get
            {
                int[] m = Sheet.MergeAt(R1, C1);
                return m == null ? new Range(Sheet, R1, C1, R1, C1) : new Range(Sheet, m[0], m[1], m[2], m[3]);
            }
        }

        public Borders Borders => new Borders(this);

        public Font Font => new Font(this);

        public Interior Interior => new Interior(this);

        /// <summary>Whole columns or whole rows only, as in Excel.</summary>
        public object Hidden
        {
            get { return R1 == 1 && R2 == Worksheet.MaxRows ? Sheet.Data.Columns.IsHidden(C1) : Sheet.Data.Rows.IsHidden(R1); }
            set
            {
                if (R1 == 1 && R2 == Worksheet.MaxRows)
                {
                    Sheet.Data.Columns.Hide(C1, C2, Convert.ToBoolean(value));
                }
                else if (C1 == 1 && C2 == Worksheet.MaxColumns)
                {
                    Sheet.Data.Rows.Hide(R1, R2, Convert.ToBoolean(value));
                }
                else
                {
                    throw Worksheet.Error("Only whole rows or columns can be hidden.");
                }
                Sheet.Changed();
            }
        }

        /// <summary>In characters of the standard font (8.43 is 48 points), as in Excel; kept in points.</summary>
        public object ColumnWidth
        {
            // This reads only the first column; Excel returns null when the columns of the range
            // differ in width.
            get { return Math.Max(0, (Sheet.Data.Columns.Raw(C1) / 0.75 - 5) / 7); }
            set
            {
                double chars = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                if (chars < 0 || chars > 255)
                {
                    throw Worksheet.Error("A column width must lie between 0 and 255.");
                }
                Sheet.Data.Columns.SetSize(C1, C2, chars == 0 ? 0 : (chars * 7 + 5) * 0.75);
                Sheet.Changed();
            }
        }

        public object RowHeight
        {
            // This reads only the first row; Excel returns null when the rows of the range differ
            // in height.
            get { return Sheet.Data.Rows.Size(R1); }
            set
            {
                double points = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                if (points < 0 || points > 409.5)
                {
                    throw Worksheet.Error("A row height must lie between 0 and 409.5.");
                }
                Sheet.Data.Rows.SetSize(R1, R2, points);
                Sheet.Changed();
            }
        }

        public object HorizontalAlignment
        {
            // Like every format read through GetFormat (font, fill, borders), this takes the
            // top-left cell alone; Excel returns null when the cells of the range hold different
            // settings.
            get { return GetFormat("HorizontalAlignment") ?? XlHAlign.xlHAlignGeneral; }
            set { SetFormat("HorizontalAlignment", value); }
        }

        public object VerticalAlignment
        {
            get { return GetFormat("VerticalAlignment") ?? XlVAlign.xlVAlignBottom; }
            set { SetFormat("VerticalAlignment", value); }
        }

        /// <summary>The indexed property `Offset[RowOffset, ColumnOffset]`.</summary>
        public OffsetAccessor Offset => new OffsetAccessor(this);

        /// <summary>The indexed property `AddressLocal[...]`.</summary>
        public AddressAccessor AddressLocal => new AddressAccessor(this);

        public Range get_Offset(object RowOffset = null, object ColumnOffset = null)
        {
            int dr = Worksheet.Given(RowOffset) ? Convert.ToInt32(RowOffset) : 0;
            int dc = Worksheet.Given(ColumnOffset) ? Convert.ToInt32(ColumnOffset) : 0;
            return new Range(Sheet, R1 + dr, C1 + dc, R2 + dr, C2 + dc);
        }

        /// <summary>"$A$1", "$A$1:$B$3", "$H:$XFD" or "$25:$1048576"; `false` drops a "$", External adds "[Book]Sheet!".</summary>
        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1,
            object External = null, object RelativeTo = null)
        {
            string row = RowAbsolute is false ? "" : "$";
            string col = ColumnAbsolute is false ? "" : "$";
            string text;
            if (C1 == 1 && C2 == Worksheet.MaxColumns)
            {
                text = row + R1 + ":" + row + R2;
            }
            else if (R1 == 1 && R2 == Worksheet.MaxRows)
            {
                text = col + Worksheet.Letters(C1) + ":" + col + Worksheet.Letters(C2);
            }
            else
            {
                text = col + Worksheet.Letters(C1) + row + R1;
                if (R2 != R1 || C2 != C1)
                {
                    text += ":" + col + Worksheet.Letters(C2) + row + R2;
                }
            }
            return External is true ? Worksheet.Quote("[" + Sheet.Book.Name + "]" + Sheet.Name) + "!" + text : text;
        }

        public string get_AddressLocal(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1,
            object External = null, object RelativeTo = null)
        {
            return get_Address(RowAbsolute, ColumnAbsolute, ReferenceStyle, External, RelativeTo);
        }

        public void Merge(object Across = null)
        {
            // Across is ignored, so the whole block always becomes one merged area; in Excel,
            // Across set to True merges each row of the range separately.
            Sheet.Merge(R1, C1, R2, C2);
        }

        public void InsertIndent(int InsertAmount)
        {
            SetFormat("IndentLevel", Convert.ToInt32(GetFormat("IndentLevel") ?? 0) + InsertAmount);
        }

        /// <summary>Widens the columns to their longest value (about one character unit per character).</summary>
        public object AutoFit()
        {
            // This counts characters instead of measuring the text in its font, and it widens
            // columns for any range, including one taken from Rows; Excel fits row heights when
            // AutoFit is called on Rows and raises an error for a block that is neither rows nor
            // columns.
            for (int c = C1; c <= C2; c++)
            {
                int longest = 0;
                foreach (var pair in Sheet.Data.Values)
                {
                    if ((pair.Key & 0xFFFF) == c && (pair.Key >> 16) >= R1 && (pair.Key >> 16) <= R2)
                    {
                        longest = Math.Max(longest, Convert.ToString(pair.Value, CultureInfo.InvariantCulture).Length);
                    }
                }
                if (longest > 0)
                {
                    Sheet.Data.Columns.SetSize(c, c, (Math.Min(longest + 1, 255) * 7 + 5) * 0.75);
                }
            }
            Sheet.Changed();
            return true;
        }

        /// <summary>Selects the range (a single cell widens to its merged area) and raises SheetSelectionChange.</summary>
        public void Select()
        {
            Range target = R1 == R2 && C1 == C2 ? MergeArea : this;
            // The sheet is activated first; in Excel, selecting a range on a sheet that is not
            // active fails with an error instead.
            Sheet.Activate();
            Sheet.Selected = target;
            Sheet.ActiveCell = new Range(Sheet, target.R1, target.C1, target.R1, target.C1);
            Sheet.Application.OnSheetSelectionChange(Sheet, target);
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++)
            {
                yield return this[i];
            }
        }

        internal object GetFormat(string key)
        {
            return Sheet.GetFormat(R1, C1, key);
        }

        internal void SetFormat(string key, object value)
        {
            Sheet.SetFormat(R1, C1, R2, C2, key, value);
        }

        public class OffsetAccessor
        {
            private readonly Range range;

            internal OffsetAccessor(Range range)
            {
                this.range = range;
            }

            public Range this[object RowOffset, object ColumnOffset] => range.get_Offset(RowOffset, ColumnOffset);
        }

        public class AddressAccessor
        {
            private readonly Range range;

            internal AddressAccessor(Range range)
            {
                this.range = range;
            }

            public string this[object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1,
                object External = null, object RelativeTo = null]
                => range.get_AddressLocal(RowAbsolute, ColumnAbsolute, ReferenceStyle, External, RelativeTo);
        }
    }

    public class Borders
    {
        private static readonly XlBordersIndex[] Edges =
            { XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeBottom, XlBordersIndex.xlEdgeRight };

        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        /// <summary>An edge of the whole range (its left column, top row...) or, for diagonals, every cell.</summary>
        public Border this[XlBordersIndex Index] => new Border(range, Index);

        /// <summary>Every edge of every cell.</summary>
        public object LineStyle
        {
            // This reads only the left edge of the left column; Excel's Borders collection returns
            // null when its edges do not all share one style.
            get { return this[XlBordersIndex.xlEdgeLeft].LineStyle; }
            set
            {
                foreach (XlBordersIndex edge in Edges)
                {
                    range.SetFormat(edge + ".LineStyle", value);
                }
            }
        }

        public object Color
        {
            get { return this[XlBordersIndex.xlEdgeLeft].Color; }
            set
            {
                foreach (XlBordersIndex edge in Edges)
                {
                    range.SetFormat(edge + ".Color", value);
                }
            }
        }
    }

    public class Border
    {
        private readonly Range cells;
        private readonly string prefix;

        internal Border(Range range, XlBordersIndex index)
        {
            int r1 = range.R1, c1 = range.C1, r2 = range.R2, c2 = range.C2;
            switch (index)
            {
                case XlBordersIndex.xlEdgeLeft:
                    c2 = c1;
                    break;
                case XlBordersIndex.xlEdgeTop:
                    r2 = r1;
                    break;
                case XlBordersIndex.xlEdgeBottom:
                    r1 = r2;
                    break;
                case XlBordersIndex.xlEdgeRight:
                    c1 = c2;
                    break;
            }
            cells = new Range(range.Sheet, r1, c1, r2, c2);
            prefix = index + ".";
        }

        public object LineStyle
        {
            get { return cells.GetFormat(prefix + "LineStyle") ?? XlLineStyle.xlLineStyleNone; }
            set { cells.SetFormat(prefix + "LineStyle", value); }
        }

        public object Weight
        {
            get { return cells.GetFormat(prefix + "Weight") ?? XlBorderWeight.xlThin; }
            set { cells.SetFormat(prefix + "Weight", value); }
        }

        /// <summary>An OLE colour (0xBBGGRR).</summary>
        public object Color
        {
            get { return cells.GetFormat(prefix + "Color") ?? 0.0; }
            set { cells.SetFormat(prefix + "Color", value); }
        }
    }

    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public object Name
        {
            get { return range.GetFormat("Font.Name") ?? "Calibri"; }
            set { range.SetFormat("Font.Name", Convert.ToString(value)); }
        }

        public object Size
        {
            get { return range.GetFormat("Font.Size") ?? 11.0; }
            set { range.SetFormat("Font.Size", Convert.ToDouble(value, CultureInfo.InvariantCulture)); }
        }

        /// <summary>An OLE colour (0xBBGGRR).</summary>
        public object Color
        {
            get { return range.GetFormat("Font.Color") ?? 0.0; }
            set { range.SetFormat("Font.Color", value); }
        }
    }

    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        /// <summary>An OLE colour (0xBBGGRR); setting it makes the pattern solid, as in Excel.</summary>
        public object Color
        {
            get { return range.GetFormat("Interior.Color") ?? 16777215.0; }
            set
            {
                range.SetFormat("Interior.Color", value);
                range.SetFormat("Interior.Pattern", XlPattern.xlPatternSolid);
            }
        }

        public object Pattern
        {
            get { return range.GetFormat("Interior.Pattern") ?? XlPattern.xlPatternNone; }
            set { range.SetFormat("Interior.Pattern", value); }
        }
    }
}
