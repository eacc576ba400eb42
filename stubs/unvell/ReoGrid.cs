// Stand-in for unvell.ReoGrid (a spreadsheet control, not served here): a small working grid on plain WinForms.
// A Worksheet keeps cell values, per-cell styles, merged ranges, column widths and row heights; the control
// draws the cells from the first visible row and column (frozen rows and columns stay), scrolls with the mouse
// wheel, and edits a cell on double-click (BeforeCellEdit may cancel, AfterCellEdit may change the value).
// Borders are kept, not drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;

namespace unvell.ReoGrid
{
    [Flags]
    public enum PlainStyleFlag
    {
        None = 0,
        BackColor = 1,
        TextColor = 2,
        LineColor = 4,
        TextWrap = 8,
        VerticalAlign = 16,
        HorizontalAlign = 32
    }

    public enum ReoGridHorAlign { General, Left, Center, Right }
    public enum ReoGridVerAlign { General, Top, Middle, Bottom }
    public enum WorksheetSelectionMode { None, Cell, Range, Row, Column, SingleRow, SingleColumn }

    [Flags]
    public enum WorksheetSettings
    {
        None = 0,
        View_Freeze = 1,
        Edit_Readonly = 2,
        Edit_FocusIndicator = 4,
        View_ScrollTipPopup = 8
    }

    [Flags]
    public enum BorderPositions { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, InsideHorizontal = 16, InsideVertical = 32, All = 63 }

    public enum BorderLineStyle { None, Solid, Dashed, Dotted }

    public class RangeBorderStyle
    {
        public BorderLineStyle Style { get; set; }
        public SolidColor Color { get; set; }
    }

    /// <summary>The style fields named in Flag are the ones set by SetRangeStyles.</summary>
    public class WorksheetRangeStyle
    {
        public PlainStyleFlag Flag { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Color TextColor { get; set; } = Color.Black;
        public Color LineColor { get; set; } = Color.LightGray;
        public TextWrapMode TextWrapMode { get; set; }
        public ReoGridHorAlign HAlign { get; set; }
        public ReoGridVerAlign VAlign { get; set; }

        public WorksheetRangeStyle Clone() => (WorksheetRangeStyle)MemberwiseClone();

        internal void Apply(WorksheetRangeStyle from)
        {
            Flag |= from.Flag;
            if ((from.Flag & PlainStyleFlag.BackColor) != 0) BackColor = from.BackColor;
            if ((from.Flag & PlainStyleFlag.TextColor) != 0) TextColor = from.TextColor;
            if ((from.Flag & PlainStyleFlag.LineColor) != 0) LineColor = from.LineColor;
            if ((from.Flag & PlainStyleFlag.TextWrap) != 0) TextWrapMode = from.TextWrapMode;
            if ((from.Flag & PlainStyleFlag.HorizontalAlign) != 0) HAlign = from.HAlign;
            if ((from.Flag & PlainStyleFlag.VerticalAlign) != 0) VAlign = from.VAlign;
        }
    }

    public enum TextWrapMode { NoWrap, WordBreak, BreakAll }

    public struct RangePosition
    {
        public int Row, Col, Rows, Cols;

        public RangePosition(int row, int col, int rows, int cols)
        {
            Row = row; Col = col; Rows = rows; Cols = cols;
        }
    }

    public class Cell
    {
        public int Row { get; }
        public int Column { get; }
        public object Data { get; set; }
        public WorksheetRangeStyle Style { get; } = new WorksheetRangeStyle();
        internal CellDataFormatFlag DataFormat;
        internal object DataFormatArgs;

        internal Cell(int row, int column) { Row = row; Column = column; }

        /// <summary>The value as shown, with its number format.</summary>
        public string DisplayText
        {
            get
            {
                var args = DataFormatArgs as NumberDataFormatter.NumberFormatArgs;
                if (DataFormat == CellDataFormatFlag.Number && args != null && Data != null &&
                    double.TryParse(Convert.ToString(Data, CultureInfo.CurrentCulture), out double d))
                    return d.ToString("N" + args.DecimalPlaces);
                return Data == null ? string.Empty : Convert.ToString(Data, CultureInfo.CurrentCulture);
            }
        }
    }

    public class RowHeader
    {
        /// <summary>
        /// This is kept but never read: row heights change only through SetRowsHeight, whereas
        /// ReoGrid can fit an auto-height row to its text.
        /// </summary>
        public bool IsAutoHeight { get; set; } = true;
    }

    public class RowHeaderCollection
    {
        private readonly Worksheet sheet;
        internal RowHeaderCollection(Worksheet sheet) { this.sheet = sheet; }
        public RowHeader this[int row] => sheet.RowHeader(row);
    }

    public class Worksheet
    {
        private readonly ReoGridControl owner;
        private readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        private readonly Dictionary<int, RowHeader> rowHeaders = new Dictionary<int, RowHeader>();
        private readonly List<int> columnWidths = new List<int>();
        private readonly List<int> rowHeights = new List<int>();
        private readonly List<RangePosition> merged = new List<RangePosition>();
        private readonly List<Tuple<RangePosition, BorderPositions, RangeBorderStyle>> borders = new List<Tuple<RangePosition, BorderPositions, RangeBorderStyle>>();
        private WorksheetSettings settings;

        internal Worksheet(ReoGridControl owner)
        {
            this.owner = owner;
            RowHeaders = new RowHeaderCollection(this);
            Reset(100, 26);
        }

        public int Rows => rowHeights.Count;
        public int Columns => columnWidths.Count;
        public WorksheetSelectionMode SelectionMode { get; set; } = WorksheetSelectionMode.Range;
        public RowHeaderCollection RowHeaders { get; }
        public RangePosition SelectionRange { get; private set; }
        public int FrozenRows { get; private set; }
        public int FrozenColumns { get; private set; }
        internal int FirstRow, FirstColumn;

        public event EventHandler<CellBeforeEditEventArgs> BeforeCellEdit;
        public event EventHandler<CellAfterEditEventArgs> AfterCellEdit;

        private static long Key(int row, int col) => ((long)row << 32) | (uint)col;

        /// <summary>Empties the sheet and sets its size.</summary>
        public void Reset(int rows, int cols)
        {
            cells.Clear();
            rowHeaders.Clear();
            merged.Clear();
            borders.Clear();
            columnWidths.Clear();
            rowHeights.Clear();
            columnWidths.AddRange(Enumerable.Repeat(70, cols));
            rowHeights.AddRange(Enumerable.Repeat(20, rows));
            FirstRow = FirstColumn = FrozenRows = FrozenColumns = 0;
            owner?.Invalidate();
        }

        public void AppendCols(int count) => columnWidths.AddRange(Enumerable.Repeat(70, count));

        public object this[int row, int col]
        {
            get { return GetCell(row, col)?.Data; }
            set
            {
                Grow(row + 1, col + 1);
                CreateCell(row, col).Data = value;
                owner?.Invalidate();
            }
        }

        private void Grow(int rows, int cols)
        {
            while (rowHeights.Count < rows) rowHeights.Add(20);
            while (columnWidths.Count < cols) columnWidths.Add(70);
        }

        /// <summary>The cell at the position, or null when nothing was ever set there.</summary>
        public Cell GetCell(int row, int col)
        {
            Cell cell;
            return cells.TryGetValue(Key(row, col), out cell) ? cell : null;
        }

        internal Cell CreateCell(int row, int col)
        {
            Cell cell;
            if (!cells.TryGetValue(Key(row, col), out cell)) cells[Key(row, col)] = cell = new Cell(row, col);
            return cell;
        }

        public WorksheetRangeStyle GetCellStyles(int row, int col) => GetCell(row, col)?.Style.Clone() ?? new WorksheetRangeStyle();

        private IEnumerable<Cell> Range(int row, int col, int rows, int cols)
        {
            Grow(row + rows, col + cols);
            for (int r = row; r < row + rows; r++)
                for (int c = col; c < col + cols; c++)
                    yield return CreateCell(r, c);
        }

        public void SetRangeStyles(int row, int col, int rows, int cols, WorksheetRangeStyle style)
        {
            foreach (var cell in Range(row, col, rows, cols)) cell.Style.Apply(style);
            owner?.Invalidate();
        }

        public void SetRangeBorders(int row, int col, int rows, int cols, BorderPositions positions, RangeBorderStyle style) =>
            borders.Add(Tuple.Create(new RangePosition(row, col, rows, cols), positions, style));

        public void SetRangeDataFormat(int row, int col, int rows, int cols, CellDataFormatFlag format, object args)
        {
            foreach (var cell in Range(row, col, rows, cols))
            {
                cell.DataFormat = format;
                cell.DataFormatArgs = args;
            }
        }

        /// <summary>
        /// The range is only recorded. Merged cells keep their own sizes and grid lines, and
        /// OnPaint draws the top-left cell's text clipped to that one cell, whereas ReoGrid draws a
        /// merged range as a single cell.
        /// </summary>
        public void MergeRange(int row, int col, int rows, int cols) => merged.Add(new RangePosition(row, col, rows, cols));

        internal RangePosition? MergedAt(int row, int col) =>
            merged.Where(m => row >= m.Row && row < m.Row + m.Rows && col >= m.Col && col < m.Col + m.Cols).Cast<RangePosition?>().LastOrDefault();

        public void SetColumnsWidth(int col, int count, int width)
        {
            Grow(0, col + count);
            for (int c = col; c < col + count; c++) columnWidths[c] = width;
        }

        public void SetRowsHeight(int row, int count, int height)
        {
            Grow(row + count, 0);
            for (int r = row; r < row + count; r++) rowHeights[r] = height;
        }

        public int GetColumnWidth(int col) => columnWidths[col];
        public int GetRowHeight(int row) => rowHeights[row];

        internal RowHeader RowHeader(int row)
        {
            RowHeader header;
            if (!rowHeaders.TryGetValue(row, out header)) rowHeaders[row] = header = new RowHeader();
            return header;
        }

        public void FreezeToCell(int row, int col)
        {
            FrozenRows = row;
            FrozenColumns = col;
        }

        public void SetSettings(WorksheetSettings which, bool on) => settings = on ? settings | which : settings & ~which;
        public void DisableSettings(WorksheetSettings which) => SetSettings(which, false);
        public bool HasSettings(WorksheetSettings which) => (settings & which) == which;

        public void ScrollToCell(int row, int col)
        {
            FirstRow = Math.Max(FrozenRows, Math.Min(row, Rows - 1));
            FirstColumn = Math.Max(FrozenColumns, Math.Min(col, Columns - 1));
            owner?.Invalidate();
        }

        public void ScrollToRange(RangePosition range) => ScrollToCell(range.Row, range.Col);

        public void SelectRows(int row, int count)
        {
            SelectionRange = new RangePosition(row, 0, count, Columns);
            owner?.Invalidate();
        }

        /// <summary>Edits a cell as the user would: false when the sheet is read-only or BeforeCellEdit cancels.</summary>
        public bool EditCell(int row, int col, object newData)
        {
            if (HasSettings(WorksheetSettings.Edit_Readonly)) return false;
            var cell = CreateCell(row, col);
            var before = new CellBeforeEditEventArgs(cell);
            BeforeCellEdit?.Invoke(this, before);
            if (before.IsCancelled) return false;
            var after = new CellAfterEditEventArgs(cell) { NewData = newData };
            AfterCellEdit?.Invoke(this, after);
            if (after.EndReason == EndEditReason.Cancel) return false;
            this[row, col] = after.NewData;
            return true;
        }
    }

    public class ReoGridControl : Control
    {
        public ReoGridControl()
        {
            CurrentWorksheet = new Worksheet(this);
            DoubleBuffered = true;
        }

        public Worksheet CurrentWorksheet { get; }
        /// <summary>
        /// No sheet tabs and no row or column headers are drawn, so the tab settings and the header
        /// context menus have no effect here; ReoGrid shows the tabs and headers and opens those
        /// menus on them.
        /// </summary>
        public bool SheetTabVisible { get; set; }
        public bool SheetTabNewButtonVisible { get; set; }
        public int SheetTabWidth { get; set; }
        public bool ShowScrollEndSpacing { get; set; }
        public Cursor CellsSelectionCursor { get; set; } = Cursors.Default;
        public ContextMenuStrip ColumnHeaderContextMenuStrip { get; set; }
        public ContextMenuStrip RowHeaderContextMenuStrip { get; set; }
        public ContextMenuStrip LeadHeaderContextMenuStrip { get; set; }
        public ContextMenuStrip SheetTabContextMenuStrip { get; set; }
        public string Script { get; set; }

        /// <summary>The current worksheet's read-only setting.</summary>
        public bool Readonly
        {
            get { return CurrentWorksheet.HasSettings(WorksheetSettings.Edit_Readonly); }
            set { CurrentWorksheet.SetSettings(WorksheetSettings.Edit_Readonly, value); }
        }

        /// <summary>Frozen rows/columns first, then those from the first visible one, as long as they fit.</summary>
        private IEnumerable<Tuple<int, int, int>> Visible(int count, int frozen, int first, Func<int, int> size, int room)
        {
            int pos = 0;
            foreach (int i in Enumerable.Range(0, Math.Min(frozen, count)).Concat(Enumerable.Range(Math.Max(first, frozen), Math.Max(0, count - Math.Max(first, frozen)))))
            {
                if (pos >= room) yield break;
                yield return Tuple.Create(i, pos, size(i));
                pos += size(i);
            }
        }

        private Rectangle? CellBounds(int row, int col)
        {
            var s = CurrentWorksheet;
            var r = Visible(s.Rows, s.FrozenRows, s.FirstRow, s.GetRowHeight, Height).FirstOrDefault(t => t.Item1 == row);
            var c = Visible(s.Columns, s.FrozenColumns, s.FirstColumn, s.GetColumnWidth, Width).FirstOrDefault(t => t.Item1 == col);
            return r == null || c == null ? (Rectangle?)null : new Rectangle(c.Item2, r.Item2, c.Item3, r.Item3);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var s = CurrentWorksheet;
            var rows = Visible(s.Rows, s.FrozenRows, s.FirstRow, s.GetRowHeight, Height).ToList();
            var cols = Visible(s.Columns, s.FrozenColumns, s.FirstColumn, s.GetColumnWidth, Width).ToList();
            foreach (var r in rows)
                foreach (var c in cols)
                {
                    var bounds = new Rectangle(c.Item2, r.Item2, c.Item3, r.Item3);
                    var merge = s.MergedAt(r.Item1, c.Item1);
                    var cell = s.GetCell(r.Item1, c.Item1);
                    var style = cell?.Style ?? new WorksheetRangeStyle();
                    // Only rows are tested, so a selected row is highlighted across every column
                    // whatever the column span of SelectionRange, unlike ReoGrid, which highlights
                    // just the selected range.
                    bool selected = r.Item1 >= s.SelectionRange.Row && r.Item1 < s.SelectionRange.Row + s.SelectionRange.Rows;
                    using (var back = new SolidBrush(selected ? SystemColors.Highlight : style.BackColor))
                        e.Graphics.FillRectangle(back, bounds);
                    // Text is always drawn left-aligned, vertically centred and on one line with
                    // an ellipsis. The style's HAlign, VAlign and TextWrapMode are stored but not
                    // used here, unlike ReoGrid, which honours them.
                    if (merge == null || (merge.Value.Row == r.Item1 && merge.Value.Col == c.Item1))
                        TextRenderer.DrawText(e.Graphics, cell?.DisplayText ?? string.Empty, Font, bounds, style.TextColor,
                            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    using (var line = new Pen(style.LineColor))
                        e.Graphics.DrawRectangle(line, bounds);
                }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            var s = CurrentWorksheet;
            if ((ModifierKeys & Keys.Shift) != 0) s.ScrollToCell(s.FirstRow, s.FirstColumn - Math.Sign(e.Delta) * 3);
            else s.ScrollToCell(s.FirstRow - Math.Sign(e.Delta) * 3, s.FirstColumn);
        }

        private Tuple<int, int> CellAt(Point p)
        {
            var s = CurrentWorksheet;
            var r = Visible(s.Rows, s.FrozenRows, s.FirstRow, s.GetRowHeight, Height).FirstOrDefault(t => p.Y >= t.Item2 && p.Y < t.Item2 + t.Item3);
            var c = Visible(s.Columns, s.FrozenColumns, s.FirstColumn, s.GetColumnWidth, Width).FirstOrDefault(t => p.X >= t.Item2 && p.X < t.Item2 + t.Item3);
            return r == null || c == null ? null : Tuple.Create(r.Item1, c.Item1);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var at = CellAt(e.Location);
            // A click selects something only in SingleRow mode; in every other mode SelectionRange
            // is left unchanged, unlike ReoGrid, where a click selects the cell under the cursor.
            if (at != null && CurrentWorksheet.SelectionMode == WorksheetSelectionMode.SingleRow) CurrentWorksheet.SelectRows(at.Item1, 1);
        }

        /// <summary>Double-click edits the cell in a text box; Enter or leaving it ends the edit, Escape drops it.</summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var at = CellAt(e.Location);
            var bounds = at == null ? null : CellBounds(at.Item1, at.Item2);
            if (bounds == null || Readonly) return;
            var editor = new TextBox { Bounds = bounds.Value, Text = CurrentWorksheet.GetCell(at.Item1, at.Item2)?.DisplayText ?? string.Empty };
            bool done = false;
            Action<bool> finish = commit =>
            {
                if (done) return;
                done = true;
                Controls.Remove(editor);
                if (commit) CurrentWorksheet.EditCell(at.Item1, at.Item2, editor.Text);
                editor.Dispose();
            };
            editor.KeyDown += (s, k) => { if (k.KeyCode == Keys.Enter) finish(true); else if (k.KeyCode == Keys.Escape) finish(false); };
            editor.LostFocus += (s, k) => finish(true);
            Controls.Add(editor);
            editor.Focus();
        }
    }
}

namespace unvell.ReoGrid.Graphics
{
    /// <summary>A colour as ReoGrid's border styles take it.</summary>
    public struct SolidColor
    {
        public Color Color { get; }

        public SolidColor(Color color) { Color = color; }

        public static SolidColor Red => new SolidColor(System.Drawing.Color.Red);
        public static SolidColor Black => new SolidColor(System.Drawing.Color.Black);
        public static SolidColor White => new SolidColor(System.Drawing.Color.White);

        public static implicit operator SolidColor(Color color) => new SolidColor(color);
    }
}

namespace unvell.ReoGrid.DataFormat
{
    public enum CellDataFormatFlag { General, Number, Text }

    public class NumberDataFormatter
    {
        public class NumberFormatArgs
        {
            public int DecimalPlaces { get; set; } = 2;
        }
    }
}

namespace unvell.ReoGrid.Events
{
    public enum EndEditReason { NormalFinish, Cancel }

    public class CellBeforeEditEventArgs : EventArgs
    {
        public Cell Cell { get; }
        public bool IsCancelled { get; set; }

        public CellBeforeEditEventArgs(Cell cell) { Cell = cell; }
    }

    public class CellAfterEditEventArgs : EventArgs
    {
        public Cell Cell { get; }
        public object NewData { get; set; }
        /// <summary>Set to Cancel to keep the cell's old value.</summary>
        public EndEditReason EndReason { get; set; }

        public CellAfterEditEventArgs(Cell cell) { Cell = cell; }
    }
}
