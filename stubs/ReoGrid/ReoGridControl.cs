// Stand-in for the ReoGrid spreadsheet control: it keeps sheets and cells, and draws nothing.
using System.Collections.Generic;
using System.Linq;

namespace unvell.ReoGrid
{
    public class ReoGridControl
    {
        public ReoGridControl()
        {
            this.Worksheets.Add(new Worksheet());
        }

        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();
    }

    /// <summary>
    /// One sheet: cells with their data and styles, row heights, column widths, merges and the
    /// border lines between cells.
    /// </summary>
    public class Worksheet
    {
        public const ushort DefaultRowHeight = 20;
        public const ushort DefaultColumnWidth = 70;

        private readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        private readonly Dictionary<int, ushort> rowHeights = new Dictionary<int, ushort>();
        private readonly Dictionary<int, ushort> columnWidths = new Dictionary<int, ushort>();
        // The line above a cell, and the line left of a cell, keyed by that cell's position.
        private readonly Dictionary<long, BorderLineStyle> horizontalBorders = new Dictionary<long, BorderLineStyle>();
        private readonly Dictionary<long, BorderLineStyle> verticalBorders = new Dictionary<long, BorderLineStyle>();

        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        public int Rows { get { return this.RowCount; } }

        private static long Key(int row, int col)
        {
            return ((long)row << 32) | (uint)col;
        }

        public Cell GetCell(int row, int col)
        {
            Cell cell;
            this.cells.TryGetValue(Key(row, col), out cell);
            return cell;
        }

        private Cell CreateCell(int row, int col)
        {
            Cell cell = this.GetCell(row, col);
            if (cell == null)
            {
                cell = new Cell(row, col);
                this.cells[Key(row, col)] = cell;
            }
            return cell;
        }

        public object GetCellData(int row, int col)
        {
            return this.GetCell(row, col)?.Data;
        }

        public void SetCellData(int row, int col, object data)
        {
            this.CreateCell(row, col).Data = data;
        }

        public ushort GetRowHeight(int row)
        {
            ushort height;
            return this.rowHeights.TryGetValue(row, out height) ? height : DefaultRowHeight;
        }

        public ushort GetColumnWidth(int col)
        {
            ushort width;
            return this.columnWidths.TryGetValue(col, out width) ? width : DefaultColumnWidth;
        }

        public void SetRowsHeight(int row, int count, ushort height)
        {
            for (int i = row; i < row + count; i++)
            {
                this.rowHeights[i] = height;
            }
        }

        public void SetColumnsWidth(int col, int count, ushort width)
        {
            for (int i = col; i < col + count; i++)
            {
                this.columnWidths[i] = width;
            }
        }

        /// <summary>
        /// Makes a cell at every position of the range. The first one holds the span; the others
        /// are covered by it.
        /// </summary>
        public void MergeRange(RangePosition range)
        {
            Cell first = this.CreateCell(range.Row, range.Col);
            for (int r = range.Row; r <= range.EndRow; r++)
            {
                for (int c = range.Col; c <= range.EndCol; c++)
                {
                    this.CreateCell(r, c).MergeStart = first;
                }
            }
            first.Rowspan = (short)range.Rows;
            first.Colspan = (short)range.Cols;
        }

        public bool IsValidCell(int row, int col)
        {
            Cell cell = this.GetCell(row, col);
            return cell == null || cell.IsValidCell;
        }

        /// <summary>
        /// The first cell of the merge that holds the cell, else the cell itself.
        /// </summary>
        public Cell GetMergedCellOfRange(Cell cell)
        {
            if (cell == null)
            {
                return null;
            }
            return cell.MergeStart ?? cell;
        }

        /// <summary>
        /// Grows the range until it holds every merge it touches.
        /// </summary>
        public RangePosition CheckMergedRange(RangePosition range)
        {
            bool grown = true;
            while (grown)
            {
                grown = false;
                foreach (Cell start in this.cells.Values.Where(c => c.IsMergedCell))
                {
                    RangePosition merged = new RangePosition(start.Row, start.Column, start.Rowspan, start.Colspan);
                    bool touches = merged.Row <= range.EndRow && merged.EndRow >= range.Row && merged.Col <= range.EndCol && merged.EndCol >= range.Col;
                    if (touches && (merged.Row < range.Row || merged.Col < range.Col || merged.EndRow > range.EndRow || merged.EndCol > range.EndCol))
                    {
                        range = RangePosition.FromCellPosition(System.Math.Min(range.Row, merged.Row), System.Math.Min(range.Col, merged.Col),
                            System.Math.Max(range.EndRow, merged.EndRow), System.Math.Max(range.EndCol, merged.EndCol));
                        grown = true;
                    }
                }
            }
            return range;
        }

        public void SetRangeBorders(RangePosition range, BorderPositions positions, BorderLineStyle style)
        {
            for (int c = range.Col; c <= range.EndCol; c++)
            {
                for (int r = range.Row; r <= range.EndRow + 1; r++)
                {
                    if (IsLineSet(r, range.Row, range.EndRow, positions, BorderPositions.Top, BorderPositions.Bottom, BorderPositions.InsideHorizontal))
                    {
                        this.horizontalBorders[Key(r, c)] = style;
                    }
                }
            }
            for (int r = range.Row; r <= range.EndRow; r++)
            {
                for (int c = range.Col; c <= range.EndCol + 1; c++)
                {
                    if (IsLineSet(c, range.Col, range.EndCol, positions, BorderPositions.Left, BorderPositions.Right, BorderPositions.InsideVertical))
                    {
                        this.verticalBorders[Key(r, c)] = style;
                    }
                }
            }
        }

        /// <summary>
        /// Whether the line before index <paramref name="line"/> is among the positions: the first
        /// line is the outline's start, the one after the last index its end, the others inside.
        /// </summary>
        private static bool IsLineSet(int line, int first, int last, BorderPositions positions, BorderPositions start, BorderPositions end, BorderPositions inside)
        {
            return positions.HasFlag(line == first ? start : line == last + 1 ? end : inside);
        }

        /// <summary>
        /// The four lines of the range's outline, each read at the range's first row or column.
        /// </summary>
        public RangeBorderInfoSet GetRangeBorders(RangePosition range, BorderPositions positions, bool onlyCellsBorder)
        {
            return new RangeBorderInfoSet
            {
                Top = new RangeBorderStyle { Style = Border(this.horizontalBorders, range.Row, range.Col) },
                Bottom = new RangeBorderStyle { Style = Border(this.horizontalBorders, range.EndRow + 1, range.Col) },
                Left = new RangeBorderStyle { Style = Border(this.verticalBorders, range.Row, range.Col) },
                Right = new RangeBorderStyle { Style = Border(this.verticalBorders, range.Row, range.EndCol + 1) },
            };
        }

        private static BorderLineStyle Border(Dictionary<long, BorderLineStyle> borders, int row, int col)
        {
            BorderLineStyle style;
            return borders.TryGetValue(Key(row, col), out style) ? style : BorderLineStyle.None;
        }
    }
}
