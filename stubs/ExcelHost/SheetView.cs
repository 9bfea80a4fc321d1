// Part of the stand-in host for Excel (not Excel): the grid that draws the active sheet of the Excel stand-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    /// <summary>
    /// The active sheet of the stand-in, drawn from its cells: only the rows and columns in view (hidden
    /// ones skipped, at most 200 rows and 30 columns past the used range), merged areas, fonts, fills and
    /// shapes. Clicks select through the stand-in; it also maps sheet points to screen pixels for it.
    /// </summary>
    internal class SheetView : Control
    {
        private const int HeaderWidth = 44, HeaderHeight = 20, MaxRows = 1048576, MaxColumns = 16384;

        private readonly Excel.Application app;
        private readonly VScrollBar vScroll = new VScrollBar { Dock = DockStyle.Right, Minimum = 1, LargeChange = 10 };
        private readonly HScrollBar hScroll = new HScrollBar { Dock = DockStyle.Bottom, Minimum = 1, LargeChange = 5 };
        private readonly List<Line> rows = new List<Line>(), columns = new List<Line>();
        private readonly List<CellPaint> cells = new List<CellPaint>();
        private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        private readonly Dictionary<byte[], Image> pictures = new Dictionary<byte[], Image>();
        private Excel.Worksheet sheet;
        private double originX, originY;
        private Excel.Range anchor;

        public SheetView(Excel.Application app)
        {
            this.app = app;
            DoubleBuffered = true;
            BackColor = Color.White;
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            vScroll.Scroll += (sender, e) => ScrollTo(vScroll.Value, app.ActiveWindow.ScrollColumn);
            hScroll.Scroll += (sender, e) => ScrollTo(app.ActiveWindow.ScrollRow, hScroll.Value);
            Excel.Window.PointsToPixelsX = points => PointToScreen(new Point(X(points), 0)).X;
            Excel.Window.PointsToPixelsY = points => PointToScreen(new Point(0, Y(points))).Y;
        }

        /// <summary>Raised with a character typed on the grid, to start editing the active cell.</summary>
        public event Action<char> Typed;

        internal static Excel.Range Cell(Excel.Worksheet sheet, int row, int column)
        {
            return (Excel.Range)sheet.Cells[row, column];
        }

        /// <summary>Lays out the rows, columns and cells in view from the stand-in.</summary>
        public void Rebuild()
        {
            rows.Clear();
            columns.Clear();
            cells.Clear();
            sheet = app.ActiveSheet as Excel.Worksheet;
            if (sheet == null)
            {
                Invalidate();
                return;
            }
            Excel.Window window = app.ActiveWindow;
            int right = ClientSize.Width - vScroll.Width, bottom = ClientSize.Height - hScroll.Height;
            double width = Math.Max(0, right - HeaderWidth) * 0.75, height = Math.Max(0, bottom - HeaderHeight) * 0.75;
            if (Math.Abs(window.UsableWidth - width) > 0.5 || Math.Abs(window.UsableHeight - height) > 0.5)
            {
                window.Resize(width, height);
            }
            Excel.Range used = sheet.UsedRange;
            int lastRow = Math.Min(Math.Max(used.Row + used.Rows.Count - 1, window.ScrollRow) + 200, MaxRows);
            int lastColumn = Math.Min(Math.Max(used.Column + used.Columns.Count - 1, window.ScrollColumn) + 30, MaxColumns);
            originX = Convert.ToDouble(Cell(sheet, 1, window.ScrollColumn).Left);
            originY = Convert.ToDouble(Cell(sheet, window.ScrollRow, 1).Top);
            double points = originX;
            for (int c = window.ScrollColumn; c <= lastColumn && X(points) < right; c++)
            {
                double size = Convert.ToDouble(Cell(sheet, 1, c).Width);
                if (size > 0)
                {
                    columns.Add(new Line { Index = c, Pos = X(points), Size = X(points + size) - X(points) });
                }
                points += size;
            }
            points = originY;
            for (int r = window.ScrollRow; r <= lastRow && Y(points) < bottom; r++)
            {
                double size = Convert.ToDouble(Cell(sheet, r, 1).RowHeight);
                if (size > 0)
                {
                    rows.Add(new Line { Index = r, Pos = Y(points), Size = Y(points + size) - Y(points) });
                }
                points += size;
            }
            var merged = new HashSet<string>();
            foreach (Line row in rows)
            {
                foreach (Line column in columns)
                {
                    AddCell(Cell(sheet, row.Index, column.Index), new Rectangle(column.Pos, row.Pos, column.Size, row.Size), merged);
                }
            }
            vScroll.Maximum = lastRow;
            vScroll.Value = Math.Min(window.ScrollRow, lastRow);
            hScroll.Maximum = lastColumn;
            hScroll.Value = Math.Min(window.ScrollColumn, lastColumn);
            Invalidate();
        }

        /// <summary>Moves the active cell by rows and columns, over hidden ones, and scrolls it into view.</summary>
        public void MoveActiveCell(int rowStep, int columnStep)
        {
            Excel.Range cell = app.ActiveCell;
            if (cell == null)
            {
                return;
            }
            Excel.Worksheet ws = (Excel.Worksheet)cell.Parent;
            int r = cell.Row, c = cell.Column;
            // Gives up after 1000 hidden rows or columns in a row and leaves the active cell where
            // it was; Excel keeps going past any run of hidden ones.
            for (int i = 0; i < 1000; i++)
            {
                r += rowStep;
                c += columnStep;
                if (r < 1 || c < 1 || r > MaxRows || c > MaxColumns)
                {
                    return;
                }
                if (Convert.ToDouble(Cell(ws, r, 1).RowHeight) > 0 && Convert.ToDouble(Cell(ws, 1, c).Width) > 0)
                {
                    Excel.Window window = app.ActiveWindow;
                    int lastRow = rows.Count > 1 ? rows[rows.Count - 2].Index : window.ScrollRow;
                    int lastColumn = columns.Count > 1 ? columns[columns.Count - 2].Index : window.ScrollColumn;
                    ScrollTo(r < window.ScrollRow ? r : r > lastRow ? window.ScrollRow + r - lastRow : window.ScrollRow,
                        c < window.ScrollColumn ? c : c > lastColumn ? window.ScrollColumn + c - lastColumn : window.ScrollColumn);
                    Cell(ws, r, c).Select();
                    return;
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Rebuild();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Color.White);
            if (sheet == null)
            {
                return;
            }
            int right = columns.Count == 0 ? HeaderWidth : columns[columns.Count - 1].Pos + columns[columns.Count - 1].Size;
            int bottom = rows.Count == 0 ? HeaderHeight : rows[rows.Count - 1].Pos + rows[rows.Count - 1].Size;
            foreach (Line column in columns)
            {
                // Gridlines are always drawn here; Excel hides them when the window's
                // DisplayGridlines is off.
                g.DrawLine(Pens.Gainsboro, column.Pos + column.Size - 1, HeaderHeight, column.Pos + column.Size - 1, bottom);
            }
            foreach (Line row in rows)
            {
                g.DrawLine(Pens.Gainsboro, HeaderWidth, row.Pos + row.Size - 1, right, row.Pos + row.Size - 1);
            }
            foreach (CellPaint cell in cells)
            {
                using (var brush = new SolidBrush(cell.Back))
                {
                    g.FillRectangle(brush, cell.Bounds.X, cell.Bounds.Y, cell.Bounds.Width - 1, cell.Bounds.Height - 1);
                }
                TextRenderer.DrawText(g, cell.Text, cell.Font, cell.Bounds, cell.Fore, cell.Flags);
            }
            g.SetClip(Rectangle.FromLTRB(HeaderWidth, HeaderHeight, ClientSize.Width - vScroll.Width, ClientSize.Height - hScroll.Height));
            foreach (Excel.Shape shape in sheet.Shapes)
            {
                DrawShape(g, shape);
            }
            if (app.Selection is Excel.Range selection && selection.Parent == sheet)
            {
                Rectangle bounds = Span(selection);
                using (var pen = new Pen(Color.ForestGreen, 2))
                {
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }
            g.ResetClip();
            g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, HeaderHeight);
            g.FillRectangle(SystemBrushes.Control, 0, 0, HeaderWidth, ClientSize.Height);
            foreach (Line column in columns)
            {
                DrawHeader(g, Letters(column.Index), new Rectangle(column.Pos, 0, column.Size, HeaderHeight));
            }
            foreach (Line row in rows)
            {
                DrawHeader(g, row.Index.ToString(CultureInfo.InvariantCulture), new Rectangle(0, row.Pos, HeaderWidth, row.Size));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (sheet == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            foreach (Excel.Shape shape in sheet.Shapes)
            {
                if (ShapeBounds(shape).Contains(e.Location))
                {
                    Excel.Shape target = shape;
                    Program.Try(shape.Name, () =>
                    {
                        if (string.IsNullOrEmpty(target.OnAction))
                        {
                            target.Select();
                        }
                        else
                        {
                            app.Run(target.OnAction);
                        }
                    });
                    return;
                }
            }
            int row = Find(rows, e.Y), column = Find(columns, e.X);
            if (e.Y < HeaderHeight && column > 0)
            {
                Program.Try("Select", () => ((Excel.Range)sheet.Columns[column]).Select());
            }
            else if (e.X < HeaderWidth && row > 0)
            {
                Program.Try("Select", () => ((Excel.Range)sheet.Rows[row]).Select());
            }
            else if (row > 0 && column > 0)
            {
                Excel.Range cell = Cell(sheet, row, column);
                bool extend = (ModifierKeys & Keys.Shift) != 0 && app.ActiveCell != null && app.ActiveCell.Parent == sheet;
                anchor = extend ? app.ActiveCell : cell;
                Program.Try("Select", () => sheet.get_Range(anchor, cell).Select());
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int row = Find(rows, e.Y), column = Find(columns, e.X);
            if (anchor == null || e.Button != MouseButtons.Left || row == 0 || column == 0)
            {
                return;
            }
            Excel.Range range = sheet.get_Range(anchor, Cell(sheet, row, column));
            if (!(app.Selection is Excel.Range selection) || selection.get_Address() != range.get_Address())
            {
                Program.Try("Select", range.Select);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            anchor = null;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Excel.Window window = app.ActiveWindow;
            if (window != null)
            {
                // Each wheel event scrolls three rows whatever the size of Delta; Excel follows
                // the system's lines-per-notch setting.
                ScrollTo(Math.Max(1, Math.Min(window.ScrollRow - Math.Sign(e.Delta) * 3, MaxRows)), window.ScrollColumn);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Shift is not read, so Shift+Enter still moves down and Shift with an arrow moves the
            // cell instead of extending the selection as it does in Excel.
            int rowStep = e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter ? 1 : e.KeyCode == Keys.Up ? -1 : 0;
            int columnStep = e.KeyCode == Keys.Right || e.KeyCode == Keys.Tab ? 1 : e.KeyCode == Keys.Left ? -1 : 0;
            if (rowStep != 0 || columnStep != 0)
            {
                Program.Try("Move", () => MoveActiveCell(rowStep, columnStep));
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsControl(e.KeyChar))
            {
                Typed?.Invoke(e.KeyChar);
            }
        }

        private void ScrollTo(int row, int column)
        {
            Excel.Window window = app.ActiveWindow;
            window.ScrollRow = row;
            window.ScrollColumn = column;
            Rebuild();
        }

        /// <summary>
        /// Points become pixels at a fixed 4/3, that is 96 dots per inch at 100% zoom; Excel's own
        /// point-to-pixel conversion follows the screen's DPI and the window's zoom, which this
        /// grid ignores.
        /// </summary>
        private int X(double points)
        {
            return HeaderWidth + (int)Math.Round((points - originX) * 4 / 3);
        }

        private int Y(double points)
        {
            return HeaderHeight + (int)Math.Round((points - originY) * 4 / 3);
        }

        private void AddCell(Excel.Range cell, Rectangle bounds, HashSet<string> merged)
        {
            Excel.Range area = cell.MergeArea;
            if (area.Count > 1)
            {
                if (!merged.Add(area.get_Address()))
                {
                    return;
                }
                bounds = Span(area);
                cell = Cell(sheet, area.Row, area.Column);
            }
            // The cell shows Convert.ToString of Value in the current culture, so number formats
            // are not applied; Excel shows the formatted text, as Range.Text gives it.
            object value = cell.Value;
            // Any interior pattern other than none is painted as a plain fill of the interior
            // colour; Excel draws the pattern itself.
            object fill = cell.Interior.Pattern is Excel.XlPattern.xlPatternNone ? null : cell.Interior.Color;
            if (value == null && fill == null && area.Count == 1)
            {
                return;
            }
            object align = cell.HorizontalAlignment;
            bool number = value is double || value is int || value is decimal;
            // SingleLine within the cell's own bounds means text neither wraps nor spills into
            // empty neighbours as it does in Excel, and WrapText, vertical alignment and borders
            // are not read.
            TextFormatFlags flags = TextFormatFlags.Bottom | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix
                | (align is Excel.XlHAlign.xlHAlignCenter ? TextFormatFlags.HorizontalCenter
                : align is Excel.XlHAlign.xlHAlignRight || number && align is Excel.XlHAlign.xlHAlignGeneral ? TextFormatFlags.Right : TextFormatFlags.Left);
            cells.Add(new CellPaint
            {
                Bounds = bounds,
                Text = Convert.ToString(value, CultureInfo.CurrentCulture),
                Font = FontOf(Convert.ToString(cell.Font.Name), Convert.ToSingle(cell.Font.Size)),
                Fore = Ole(cell.Font.Color),
                Back = fill == null ? Color.White : Ole(fill),
                Flags = flags
            });
        }

        /// <summary>The part of a range that is in view, in client pixels (empty when none is).</summary>
        private Rectangle Span(Excel.Range range)
        {
            int left = int.MaxValue, top = int.MaxValue, right = 0, bottom = 0;
            int lastRow = range.Row + range.Rows.Count - 1, lastColumn = range.Column + range.Columns.Count - 1;
            foreach (Line column in columns)
            {
                if (column.Index >= range.Column && column.Index <= lastColumn)
                {
                    left = Math.Min(left, column.Pos);
                    right = column.Pos + column.Size;
                }
            }
            foreach (Line row in rows)
            {
                if (row.Index >= range.Row && row.Index <= lastRow)
                {
                    top = Math.Min(top, row.Pos);
                    bottom = row.Pos + row.Size;
                }
            }
            return right == 0 || bottom == 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right, bottom);
        }

        private Rectangle ShapeBounds(Excel.Shape shape)
        {
            int left = X(shape.Left), top = Y(shape.Top);
            return Rectangle.FromLTRB(left, top, X(shape.Left + shape.Width), Y(shape.Top + shape.Height));
        }

        private void DrawShape(Graphics g, Excel.Shape shape)
        {
            Rectangle bounds = ShapeBounds(shape);
            Image picture = null;
            if (shape.PictureData != null && !pictures.TryGetValue(shape.PictureData, out picture))
            {
                try
                {
                    picture = Image.FromStream(new MemoryStream(shape.PictureData));
                }
                catch (ArgumentException)
                {
                }
                pictures[shape.PictureData] = picture;
            }
            if (picture != null)
            {
                g.DrawImage(picture, bounds);
            }
            else
            {
                string text = shape.TextFrame.Characters().Text;
                if (text == "" && shape.OLEFormat.Object is Excel.OLEObject.ActiveXControl control)
                {
                    text = Convert.ToString(control.Caption);
                }
                g.FillRectangle(Brushes.LightYellow, bounds);
                TextRenderer.DrawText(g, text == "" ? shape.Name : text, Font, bounds, Color.Black,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            }
            g.DrawRectangle(ReferenceEquals(app.Selection, shape) ? Pens.ForestGreen : Pens.SteelBlue, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        private void DrawHeader(Graphics g, string text, Rectangle bounds)
        {
            g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            TextRenderer.DrawText(g, text, Font, bounds, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Fonts are cached by name and size only, so a cell's bold, italic and underline are not
        /// drawn, unlike Excel.
        /// </summary>
        private Font FontOf(string name, float size)
        {
            string key = name + "/" + size;
            if (!fonts.TryGetValue(key, out Font font))
            {
                fonts[key] = font = new Font(name, size);
            }
            return font;
        }

        private static int Find(List<Line> lines, int pixel)
        {
            Line line = lines.Find(l => pixel >= l.Pos && pixel < l.Pos + l.Size);
            return line?.Index ?? 0;
        }

        private static Color Ole(object color)
        {
            int ole = Convert.ToInt32(color, CultureInfo.InvariantCulture);
            return Color.FromArgb(ole & 0xFF, (ole >> 8) & 0xFF, (ole >> 16) & 0xFF);
        }

        private static string Letters(int column)
        {
            string text = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                text = (char)('A' + (column - 1) % 26) + text;
            }
            return text;
        }

        private sealed class Line
        {
            public int Index, Pos, Size;
        }

        private sealed class CellPaint
        {
            public Rectangle Bounds;
            public string Text;
            public Font Font;
            public Color Fore, Back;
            public TextFormatFlags Flags;
        }
    }
}
