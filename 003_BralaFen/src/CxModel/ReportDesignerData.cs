/*
 * Holds a report design as the designer edits it: three spreadsheet controls for the top, main and
 * foot sheets, row lists tying each sheet row to its zone and role, the table sources read from
 * the XML data file, and page and print options. ReportDataHelper fills TableDataSources from the
 * file that ParameterClass names, and Designer.Export hands the whole object to DataWriteHelper to
 * write the design out.
 */
using System.Collections.Generic;
using BralaFen.Models.DataModels;
using CxModel.Model;
using unvell.ReoGrid;

namespace CxModel
{
    /// <summary>
    /// The designer's data object: the three sheets (top, main, foot), the rows and zones laid on
    /// them, the dictionary and the report options.
    /// </summary>
    public class ReportDesignerData
    {
        /// <summary>
        /// Each control starts with one worksheet, and row-adding code works on Worksheets[0], so a
        /// row's ID indexes that sheet.
        /// </summary>
        public ReoGridControl TopWorkbook { get; set; } = new ReoGridControl();
        public ReoGridControl MainWorkbook { get; set; } = new ReoGridControl();
        public ReoGridControl FootWorkbook { get; set; } = new ReoGridControl();

        /// <summary>
        /// One entry per sheet row, its ID being the row number: top sheet, main sheet, foot sheet.
        /// </summary>
        public List<ZoneRow> TopRows { get; set; } = new List<ZoneRow>();
        public List<ZoneRow> ZoneRows { get; set; } = new List<ZoneRow>();
        public List<ZoneRow> FootRows { get; set; } = new List<ZoneRow>();

        /// <summary>
        /// AddTableDataSources appends, so calling it twice adds each table again, and
        /// GetDataSourcesNames would then list each name twice.
        /// </summary>
        public List<TableDataSource> TableDataSources { get; set; } = new List<TableDataSource>();
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();
        public List<Relation> Relations { get; set; } = new List<Relation>();
        public List<jAggregate> Aggregates { get; set; } = new List<jAggregate>();
        /// <summary>
        /// It has no default and stays null until assigned, and AddTableDataSources reads
        /// ReportDataPath from it.
        /// </summary>
        public ParameterClass ParameterClass { get; set; }
        public string DataRange { get; set; }

        public string ReportPageName { get; set; }
        public double ReportWidth { get; set; }
        public bool Landscape { get; set; }
        public bool IsA3 { get; set; }
        public int RawPaperSize { get; set; }
        public string Watermark_Font { get; set; }
        public bool DoublePass { get; set; }
        public bool Dwysiwyg { get; set; }
        public string Script { get; set; }

        public bool HideZeros { get; set; }
        public bool IsRowFill { get; set; }
        public int FillRowHeight { get; set; }
        public string EmptyRowsPrintOn { get; set; }
        public int ChildBandEndCol { get; set; }
        public bool NoShowPageTop { get; set; }
        public string TitleShowCondition { get; set; }
        public bool HidePageFoot { get; set; }
        public bool ThickChildBand_OutLine { get; set; }
        public bool AS_AppendUserScript { get; set; }
        public bool AS_ThinColumnFootBand_BottomLine { get; set; }
        public bool AS_ThinReportSummanyBand_TopLine { get; set; }
    }
}
