// Stand-in for the ReoGrid spreadsheet control: a cell with its data, style, merge and the
// designer's own cell options.
using System.Windows.Forms;
using unvell.ReoGrid.DataFormat;

namespace unvell.ReoGrid
{
    public class Cell
    {
        internal Cell(int row, int column)
        {
            this.Row = row;
            this.Column = column;
        }

        public int Row { get; }

        public int Column { get; }

        public object Data { get; set; }

        /// <summary>
        /// Here DisplayText is just Data.ToString(), and empty for null, ignoring DataFormat and
        /// DataFormatArgs. In ReoGrid the shown text comes from the cell's data formatter.
        /// </summary>
        public string DisplayText { get { return this.Data == null ? "" : this.Data.ToString(); } }

        /// <summary>
        /// The first cell of the merge that covers this cell; null outside a merge.
        /// </summary>
        internal Cell MergeStart { get; set; }

        internal short Rowspan { get; set; } = 1;

        internal short Colspan { get; set; } = 1;

        public bool IsMergedCell { get { return this.MergeStart == this && (this.Rowspan > 1 || this.Colspan > 1); } }

        public short GetColspan()
        {
            return this.Colspan;
        }

        public bool IsValidCell { get { return this.MergeStart == null || this.MergeStart == this; } }

        public bool InsideMergedRange { get { return this.MergeStart != null; } }

        public RangePosition PositionAsRange { get { return new RangePosition(this.Row, this.Column, 1, 1); } }

        public ReferenceCellStyle Style { get; } = new ReferenceCellStyle();

        public CellDataFormatFlag DataFormat { get; set; }

        public object DataFormatArgs { get; set; }

        public bool CustomMargin { get; set; }

        public int LeftMargin { get; set; }

        public int TopMargin { get; set; }

        public int RightMargin { get; set; }

        public int BottomMargin { get; set; }

        public bool ForbidToGrow { get; set; }

        public bool ForbidToGrowBottom { get; set; }

        public bool CustomPadding { get; set; }

        public Padding Padding { get; set; }

        /// <summary>
        /// The padding as text: left, top, right, bottom.
        /// </summary>
        public string GetCellPadding()
        {
            return string.Format("{0}, {1}, {2}, {3}", this.Padding.Left, this.Padding.Top, this.Padding.Right, this.Padding.Bottom);
        }

        public bool AutoFillTotalPages { get; set; }

        public string Json { get; set; }

        public bool Wysiwyg { get; set; }
    }

    public class ReferenceCellStyle
    {
        public ReoGridHorAlign HAlign { get; set; }

        public ReoGridVerAlign VAlign { get; set; }

        public string FontName { get; set; } = "Arial";

        public float FontSize { get; set; } = 9f;

        public bool Bold { get; set; }

        public bool Underline { get; set; }

        public bool Italic { get; set; }
    }

    public enum ReoGridHorAlign
    {
        General,
        Left,
        Center,
        Right,
    }

    public enum ReoGridVerAlign
    {
        General,
        Top,
        Middle,
        Bottom,
    }
}
