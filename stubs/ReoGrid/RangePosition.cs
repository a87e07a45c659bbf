// Stand-in for the ReoGrid spreadsheet control: positions, ranges and borders.
using System;

namespace unvell.ReoGrid
{
    public struct CellPosition
    {
        public CellPosition(int row, int col)
        {
            this.Row = row;
            this.Col = col;
        }

        public int Row { get; }

        public int Col { get; }
    }

    public struct RangePosition
    {
        public RangePosition(int row, int col, int rows, int cols)
        {
            this.Row = row;
            this.Col = col;
            this.Rows = rows;
            this.Cols = cols;
        }

        public static RangePosition FromCellPosition(int startRow, int startCol, int endRow, int endCol)
        {
            return new RangePosition(startRow, startCol, endRow - startRow + 1, endCol - startCol + 1);
        }

        public int Row { get; }

        public int Col { get; }

        public int Rows { get; }

        public int Cols { get; }

        public int EndRow { get { return this.Row + this.Rows - 1; } }

        public int EndCol { get { return this.Col + this.Cols - 1; } }

        public CellPosition StartPos { get { return new CellPosition(this.Row, this.Col); } }
    }

    public enum BorderLineStyle
    {
        None,
        Solid,
        BoldSolid,
        BoldSolidStrong,
    }

    [Flags]
    public enum BorderPositions
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        InsideHorizontal = 16,
        InsideVertical = 32,
        Slash = 64,
        Backslash = 128,
        LeftRight = Left | Right,
        TopBottom = Top | Bottom,
        Outside = Top | Bottom | Left | Right,
        InsideAll = InsideHorizontal | InsideVertical,
        All = Outside | InsideAll,
    }

    /// <summary>
    /// This holds only the line style; ReoGrid's RangeBorderStyle also carries a border color.
    /// </summary>
    public struct RangeBorderStyle
    {
        public BorderLineStyle Style { get; set; }
    }

    public class RangeBorderInfoSet
    {
        public RangeBorderStyle Left { get; set; }

        public RangeBorderStyle Right { get; set; }

        public RangeBorderStyle Top { get; set; }

        public RangeBorderStyle Bottom { get; set; }
    }
}
