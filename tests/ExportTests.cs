/*
 * Each test builds a ReportDesignerData in memory, filling its top, main and foot workbooks
 * through the Designer helpers, then runs it through Designer.Export and reads back the XML the
 * DataWriteHelper wrote. Sheet rows become bands: top-sheet rows feed the report title or page-top
 * band, main-sheet rows are grouped by their Zone into data, related, parameter and count bands,
 * and foot-sheet rows feed the page footer. The expected numbers come from row heights, column
 * widths, merges and margins set on the sheets, so each assertion traces back to the setup in the
 * same test. SmallReport is shared with OptionFormTests.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CxModel;
using BralaFen.Models.DataModels;
using CxModel.Model;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using Xunit;

namespace Tests
{
    public class ExportTests
    {
        /// <summary>
        /// A title row on the top sheet, a data zone with a head row and a main row, a foot row.
        /// </summary>
        internal static ReportDesignerData SmallReport()
        {
            // ReportPageName is expected back in the page's ChinseName attribute; ReportWidth is
            // set but not checked here.
            var data = new ReportDesignerData { ReportWidth = 200, ReportPageName = "销售报表" };
            // Column 0 holds the row label, which the exporter leaves out, so only "Sales" from
            // column 1 becomes a cell.
            data.TopWorkbook.AddRow(data.TopRows, null, ZoneType.MainRow, 30, "报表标题", "Sales");
            Zone zone = Designer.DataZone("1", "Orders");
            zone.IsHeadRow = true;
            // Both main rows share one Zone object, so they export into one band; the head row
            // becomes its thead and the main row sets the band's own height.
            data.MainWorkbook.AddRow(data.ZoneRows, zone, ZoneType.HeadRow, 22, "表头", "Name", "Amount");
            data.MainWorkbook.AddRow(data.ZoneRows, zone, ZoneType.MainRow, 18, "明细", "[Orders.Name]", "[Orders.Amount]");
            // Widens column 1 to 120 while column 2 keeps the sheet default, which gives the Left
            // and Width values asserted below.
            data.MainWorkbook.Worksheets[0].SetColumnsWidth(1, 1, 120);
            data.FootWorkbook.AddRow(data.FootRows, null, ZoneType.MainRow, 16, "页脚", "Page");
            // Only this source should appear in the Dictionary and in DesignDatasources, since no
            // data file path is set.
            data.TableDataSources.Add(new TableDataSource { Name = "Orders", Columns = { new Column { Name = "Name", DataType = "System.String" } } });
            return data;
        }

        [Fact]
        public void SaveDocumentWritesBandsCellsAndDictionary()
        {
            XElement report = Designer.Export(SmallReport());

            Assert.Equal("Report", report.Name.LocalName);
            Assert.Equal("Orders", (string)report.Attribute("DesignDatasources"));
            XElement source = report.Element("Dictionary").Element("TableDataSource");
            Assert.Equal("Orders", (string)source.Attribute("Name"));
            Assert.Equal("System.String", (string)source.Element("Column").Attribute("DataType"));

            XElement page = report.Element("ReportPage");
            Assert.Equal("销售报表", (string)page.Attribute("ChinseName"));
            XElement title = page.Element("ReportTitle");
            Assert.Equal("30", (string)title.Attribute("Height"));
            Assert.Equal("Sales", (string)title.Cells()[0].Attribute("Text"));

            // The band name joins "CxReportDB_" with the zone's DistintID "1"; Band throws unless
            // exactly one element matches.
            XElement band = page.Band("ReportTitleBand", "CxReportDB_1");
            Assert.Equal("18", (string)band.Attribute("Height"));
            Assert.Equal("Orders", (string)band.Attribute("SourceName"));
            XElement head = band.Element("thead");
            Assert.Equal("22", (string)head.Attribute("Height"));
            Assert.Equal(new[] { "Name", "Amount" }, head.Cells().Select(c => (string)c.Attribute("Text")));
            XElement[] cells = band.Cells();
            Assert.Equal(new[] { "[Orders.Name]", "[Orders.Amount]" }, cells.Select(c => (string)c.Attribute("Text")));
            // Cells are laid left to right from the first non-label column: the 120-wide column
            // starts at 0, the next at 0 + 120 = 120.
            Assert.Equal(new[] { "0", "120" }, cells.Select(c => (string)c.Attribute("Left")));
            // The second cell's width of 70 is the sheet's default column width, since only column
            // 1 was resized.
            Assert.Equal(new[] { "120", "70" }, cells.Select(c => (string)c.Attribute("Width")));
            Assert.Equal("18", (string)cells[1].Attribute("Height"));

            // The foot sheet's single row becomes the page footer element with its row height of
            // 16.
            XElement foot = page.Element("报表页脚");
            Assert.Equal("16", (string)foot.Attribute("Height"));
            Assert.Equal("Page", (string)foot.Cells()[0].Attribute("Text"));
        }

        [Fact]
        public void DictionaryRebuildsTableSourcesFromDataFileAndWritesParametersRelationsAggregates()
        {
            string dataFile = Path.GetTempFileName();
            // Each child of the root is one table named by its element name, and the first
            // record's child names give the columns.
            File.WriteAllText(dataFile, "<Data><Orders><Name>a</Name><Amount>1</Amount></Orders><Items><Code>x</Code></Items></Data>");
            var data = new ReportDesignerData { ParameterClass = new ParameterClass { ReportDataPath = dataFile } };
            // Listed before export, yet expected to be gone: the dictionary is rebuilt from the
            // data file, not from the current list.
            data.TableDataSources.Add(new TableDataSource { Name = "Stale" });
            data.Parameters.Add(new Parameter { Name = "Year", DataType = "System.Int32" });
            data.Relations.Add(new Relation { Name = "R", ParentDataSource = "Orders", ChildDataSource = "Items" });
            var aggregate = new jAggregate();
            aggregate.Init("Total");
            aggregate.Expression = "[Orders.Amount]";
            data.Aggregates.Add(aggregate);

            XElement dictionary = Designer.Export(data).Element("Dictionary");

            // Table order follows the data file, Orders before Items.
            Assert.Equal(new[] { "Orders", "Items" }, dictionary.Elements("TableDataSource").Select(e => (string)e.Attribute("Name")));
            Assert.Equal(new[] { "Name", "Amount" }, dictionary.Element("TableDataSource").Elements("Column").Select(e => (string)e.Attribute("Name")));
            Assert.Equal("System.Int32", (string)dictionary.Element("Parameter").Attribute("DataType"));
            XElement relation = dictionary.Element("Relation");
            Assert.Equal("Items", (string)relation.Attribute("ChildDataSource"));
            // Enable is expected as "true" though the Relation setup never sets it.
            Assert.Equal("true", (string)relation.Attribute("Enable"));
            Assert.Equal("[Orders.Amount]", (string)dictionary.Band("Aggregate", "Total").Attribute("Expression"));
        }

        /// <summary>
        /// Cases: no condition and "first page only" keep the title separate; "top of every page"
        /// folds it into the page top; NoShowPageTop drops the page top band.
        /// </summary>
        [Theory]
        [InlineData(null, false, "T", "Top", "20")]
        [InlineData("只在第一页显示", false, "T", "Top", "20")]
        [InlineData("在每一页的顶端显示", false, null, "T|Top", "50")]
        [InlineData("无条件显示", true, "T", null, null)]
        public void TitleConditionAndNoShowPageTopChooseTheTopBands(string condition, bool noShowPageTop, string title, string pageTop, string pageTopHeight)
        {
            var data = new ReportDesignerData { TitleShowCondition = condition, NoShowPageTop = noShowPageTop };
            data.TopWorkbook.AddRow(data.TopRows, null, ZoneType.MainRow, 30, "报表标题", "T");
            data.TopWorkbook.AddRow(data.TopRows, null, ZoneType.MainRow, 20, "顶端", "Top");

            XElement page = Designer.Export(data).Element("ReportPage");

            // The null-conditional yields null when no ReportTitle was written, matching the null
            // expected title.
            Assert.Equal(title, (string)page.Element("ReportTitle")?.Element("Cell").Attribute("Text"));
            XElement top = page.Element("页首");
            Assert.Equal(pageTop, top == null ? null : string.Join("|", top.Cells().Select(c => (string)c.Attribute("Text"))));
            // In the folded case the page top height sums both rows, 30 + 20 = 50.
            Assert.Equal(pageTopHeight, (string)top?.Attribute("Height"));
            if (pageTop == "T|Top")
            {
                // The folded title row is 30 high, so the second cell sits 30 down inside the page
                // top band.
                Assert.Equal("30", (string)top.Cells()[1].Attribute("Top"));
            }
        }

        [Fact]
        public void RelatedParameterAndCountZonesSumTheirRowsAndTakeTheLineFlags()
        {
            // Both line flags are on, so the parameter and count bands' cells get bottom line
            // styles while the related band gets none.
            var data = new ReportDesignerData { AS_ThinColumnFootBand_BottomLine = true, AS_ThinReportSummanyBand_TopLine = true };
            Zone related = new Zone { Name = "关联表", 允许跨页断行 = true };
            // Two rows of one related zone export as a single band whose height sums them, 10 + 11
            // = 21.
            data.MainWorkbook.AddRow(data.ZoneRows, related, ZoneType.PageHeaderRow, 10, "关联表", "r1");
            data.MainWorkbook.AddRow(data.ZoneRows, related, ZoneType.PageHeaderRow, 11, "", "r2");
            // A zone named "报表参数" goes to the 报表头_组 element named ReportHeaderBand1; one named
            // "计算列" goes to an element of that name named DataBand1.
            data.MainWorkbook.AddRow(data.ZoneRows, new Zone { Name = "报表参数" }, ZoneType.PageRow, 12, "报表参数", "p");
            data.MainWorkbook.AddRow(data.ZoneRows, new Zone { Name = "计算列" }, ZoneType.TableRow, 14, "计算列", "c");

            XElement page = Designer.Export(data).Element("ReportPage");

            XElement relatedBand = page.Element("表头围");
            Assert.Equal("21", (string)relatedBand.Attribute("Height"));
            Assert.Equal("true", (string)relatedBand.Attribute("CrossPage"));
            Assert.Equal(new[] { "r1", "r2" }, relatedBand.Cells().Select(c => (string)c.Attribute("Text")));
            Assert.Null(relatedBand.Cells()[0].Attribute("BottomlineStyle"));
            XElement parameters = page.Element("报表头_组");
            Assert.Equal("ReportHeaderBand1", (string)parameters.Attribute("Name"));
            Assert.Equal("style_single", (string)parameters.Cells()[0].Attribute("BottomlineStyle"));
            XElement count = page.Element("计算列");
            Assert.Equal("DataBand1", (string)count.Attribute("Name"));
            Assert.Equal("14", (string)count.Attribute("Height"));
            Assert.Equal("style_thin", (string)count.Cells()[0].Attribute("BottomlineStyle"));
        }

        [Fact]
        public void ChildZonesNestInSheetOrderBeforeTheFootBandAndHiddenAreasWriteNoRows()
        {
            var data = new ReportDesignerData();
            Zone parent = Designer.DataZone("P", "Orders");
            Zone first = Designer.DataZone("C1", "Items");
            Zone second = Designer.DataZone("C2", "Notes");
            // Listed second then first, yet the children are expected in sheet row order, C1 then
            // C2.
            parent.ChildRow.AddRange(new[] { second, first });
            parent.IsFootRow = true;
            parent.脚注每页显示 = true;
            data.MainWorkbook.AddRow(data.ZoneRows, parent, ZoneType.MainRow, 20, "主", "p");
            data.MainWorkbook.AddRow(data.ZoneRows, first, ZoneType.MainRow, 15, "子1", "c1");
            data.MainWorkbook.AddRow(data.ZoneRows, second, ZoneType.MainRow, 15, "子2", "c2");
            // The parent's FootRow becomes a footband placed last inside the parent band, after
            // both children.
            data.MainWorkbook.AddRow(data.ZoneRows, parent, ZoneType.FootRow, 12, "脚", "f");
            Zone notBuilt = Designer.DataZone("H1", "Orders");
            notBuilt.数据区不显示 = true;
            // Both zones are hidden; the one with this option is expected with Visible "true", the
            // other with "false", and neither writes a height or cells.
            notBuilt.数据区不显示选项 = "不生成";
            Zone hidden = Designer.DataZone("H2", "Orders");
            hidden.数据区不显示 = true;
            data.MainWorkbook.AddRow(data.ZoneRows, notBuilt, ZoneType.MainRow, 20, "隐1", "h1");
            data.MainWorkbook.AddRow(data.ZoneRows, hidden, ZoneType.MainRow, 20, "隐2", "h2");

            XElement page = Designer.Export(data).Element("ReportPage");

            XElement band = page.Band("ReportTitleBand", "CxReportDB_P");
            Assert.Equal(new[] { "CxReportDB_C1", "CxReportDB_C2" }, band.Elements("ReportTitleBand").Select(e => (string)e.Attribute("Name")));
            Assert.Equal("c2", (string)band.Elements("ReportTitleBand").Last().Element("Cell").Attribute("Text"));
            XElement foot = band.Elements().Last();
            Assert.Equal("footband", foot.Name.LocalName);
            Assert.Equal("ReportSummaryBandP", (string)foot.Attribute("Name"));
            // RepeatHeader follows the parent's 脚注每页显示 flag.
            Assert.Equal("true", (string)foot.Attribute("RepeatHeader"));
            Assert.Equal("f", (string)foot.Element("Cell").Attribute("Text"));
            foreach (var expected in new[] { new { Name = "CxReportDB_H1", Visible = "true" }, new { Name = "CxReportDB_H2", Visible = "false" } })
            {
                XElement hiddenBand = page.Band("ReportTitleBand", expected.Name);
                Assert.Equal(expected.Visible, (string)hiddenBand.Attribute("Visible"));
                Assert.Null(hiddenBand.Attribute("Height"));
                Assert.Empty(hiddenBand.Cells());
            }
        }

        [Fact]
        public void CellsTakeMergesMarginsBordersFontsAndDateTokens()
        {
            var data = new ReportDesignerData();
            Zone zone = Designer.DataZone("1", "Orders");
            // The first row's 自动扩大 flag makes its cells CanGrow; null leaves column 2 empty so the
            // merge below can cover it.
            data.MainWorkbook.AddRow(data.ZoneRows, zone, ZoneType.MainRow, 20, "明细", "across", null, "down", "margin").自动扩大 = true;
            // A null label leaves column 0 empty; the label merge below spans it.
            data.MainWorkbook.AddRow(data.ZoneRows, zone, ZoneType.MainRow, 25, null, "[Orders.OrderDate]", "[A]", null, "bordered");
            Worksheet sheet = data.MainWorkbook.Worksheets[0];
            // Merges the label column over both rows; that column is not exported.
            sheet.MergeRange(new RangePosition(0, 0, 2, 1));
            // Merges row 0 across columns 1 and 2, so "across" is 70 + 70 = 140 wide.
            sheet.MergeRange(new RangePosition(0, 1, 1, 2));
            // Merges column 3 over both rows, so "down" is 20 + 25 = 45 high and row 1 has no cell
            // there.
            sheet.MergeRange(new RangePosition(0, 3, 2, 1));
            Cell margin = sheet.GetCell(0, 4);
            margin.CustomMargin = true;
            margin.LeftMargin = 5;
            margin.TopMargin = 2;
            margin.RightMargin = 5;
            margin.BottomMargin = 3;
            // ForbidToGrow keeps this cell's CanGrow false although its row has 自动扩大 set.
            margin.ForbidToGrow = true;
            margin.CustomPadding = true;
            margin.Padding = new System.Windows.Forms.Padding(1, 2, 3, 4);
            Cell date = sheet.GetCell(1, 1);
            date.DataFormat = CellDataFormatFlag.DateTime;
            // A date format rewrites the field into YEAR, MONTH and DAY tokens joined by the
            // format's "-" separators.
            date.DataFormatArgs = new DateTimeDataFormatter.DateTimeFormatArgs { Format = "yyyy-MM-dd" };
            Cell font = sheet.GetCell(1, 2);
            font.Style.Bold = true;
            font.Style.Italic = true;
            font.Style.HAlign = ReoGridHorAlign.Right;
            font.Style.VAlign = ReoGridVerAlign.Middle;
            // Gives all four sides the bold solid style, then the next call replaces the top with
            // the stronger style.
            sheet.SetRangeBorders(new RangePosition(1, 4, 1, 1), BorderPositions.Outside, BorderLineStyle.BoldSolid);
            sheet.SetRangeBorders(new RangePosition(1, 4, 1, 1), BorderPositions.Top, BorderLineStyle.BoldSolidStrong);

            XElement[] cells = Designer.Export(data).Element("ReportPage").Band("ReportTitleBand", "CxReportDB_1").Cells();

            string[] Attr(string name) => cells.Select(c => (string)c.Attribute(name)).ToArray();
            // Cells come out row by row, left to right, skipping covered merge cells and the label
            // column.
            Assert.Equal(new[] { "across", "down", "margin", "[YEAR[Orders.OrderDate]]-[MONTH[Orders.OrderDate]]-[DAY[Orders.OrderDate]]", "[A]", "bordered" }, Attr("Text"));
            // The margin cell sits at 210 + LeftMargin 5 = 215; row 1 cells start at 0, 70 and 210
            // from column widths of 70.
            Assert.Equal(new[] { "0", "140", "215", "0", "70", "210" }, Attr("Left"));
            // The margin cell's width is 70 - 5 - 5 = 60.
            Assert.Equal(new[] { "140", "70", "60", "70", "70", "70" }, Attr("Width"));
            // The margin cell's height is 20 - 2 - 3 = 15; row 1 cells take its height of 25.
            Assert.Equal(new[] { "20", "45", "15", "25", "25", "25" }, Attr("Height"));
            // Row 0 cells write no Top except the margin cell, at TopMargin 2; row 1 cells sit
            // below row 0's height of 20.
            Assert.Equal(new[] { null, null, "2", "20", "20", "20" }, Attr("Top"));
            Assert.Equal(new[] { "true", "true", "false", "false", "false", "false" }, Attr("CanGrow"));
            Assert.Equal("1, 2, 3, 4", (string)cells[2].Attribute("Padding"));
            Assert.Equal("Arial,9pt,style=Bold|Italic", (string)cells[4].Attribute("Font"));
            Assert.Equal("Right_Align", (string)cells[4].Attribute("HorzAlign"));
            Assert.Equal("Center_Align", (string)cells[4].Attribute("VertAlign"));
            Assert.Equal("none", (string)cells[4].Attribute("BorderPositions"));
            Assert.Equal("NoLeftlineNoRightlineNoToplineStyleNoBottomlineStyle", (string)cells[5].Attribute("BorderPositions"));
            // The stronger top style is expected as "3" and the other three sides as "2".
            Assert.Equal(new[] { "3", "2", "2", "2" }, new[] { "ToplineStyle", "LeftlineStyle", "RightlineStyle", "BottomlineStyle" }.Select(a => (string)cells[5].Attribute(a)));
        }

        /// <summary>
        /// Cases: checked values joined by commas, joined by " AND " when FilterIsAnd, or the
        /// expression itself in expression mode.
        /// </summary>
        [Theory]
        [InlineData(false, false, "a=1,b=2")]
        [InlineData(false, true, "a=1 AND b=2")]
        [InlineData(true, true, "x>1")]
        public void FilterJoinsCheckedValuesOrTakesTheExpression(bool expressionMode, bool isAnd, string expected)
        {
            ReportDesignerData data = SmallReport();
            // ZoneRows[1] is SmallReport's main row; its Zone is shared with the head row, so the
            // filter lands on band CxReportDB_1.
            data.ZoneRows[1].Zone.dataFilter = new DataFilter
            {
                UseExpresstionMode = expressionMode,
                Expresstion = "x>1",
                FilterIsAnd = isAnd,
                Filters = { new Filter { IsChecked = true, Value = "a=1" }, new Filter { Value = "c=3" }, new Filter { IsChecked = true, Value = "b=2" } },
            };

            XElement band = Designer.Export(data).Element("ReportPage").Band("ReportTitleBand", "CxReportDB_1");

            // The unchecked "c=3" never appears in the joined filter.
            Assert.Equal(expected, (string)band.Attribute("Filter"));
        }

        [Fact]
        public void FillerRowsGoIntoANewHeaderBandUpToChildBandEndColWithTheThickOutline()
        {
            ReportDesignerData data = SmallReport();
            data.IsRowFill = true;
            data.FillRowHeight = 24;
            data.ChildBandEndCol = 1;
            data.ThickChildBand_OutLine = true;
            data.EmptyRowsPrintOn = "空数据时";

            // With row fill on, filler rows go into a new 报表头_组 band as a DataBand.
            XElement filler = Designer.Export(data).Element("ReportPage").Element("报表头_组").Element("DataBand");

            Assert.Equal("true", (string)filler.Attribute("填充空行"));
            // EmptyRowsPrintOn "空数据时" is expected as PrintOn "NoData".
            Assert.Equal("NoData", (string)filler.Attribute("PrintOn"));
            Assert.Equal("24", (string)filler.Attribute("Height"));
            // ChildBandEndCol 1 limits the filler to one cell, covering only the first data
            // column.
            XElement cell = Assert.Single(filler.Cells());
            Assert.Equal("", (string)cell.Attribute("Text"));
            // ThickChildBand_OutLine sets the outer left and right lines on the filler cells.
            Assert.Equal("2", (string)cell.Attribute("LeftlineStyle"));
            Assert.Equal("2", (string)cell.Attribute("RightlineStyle"));
        }

        [Fact]
        public void FillerRowsJoinACountZoneOverAllColumns()
        {
            var data = new ReportDesignerData { IsRowFill = true, FillRowHeight = 18, EmptyRowsPrintOn = "空数据时" };
            // Two data columns, so a filler joined to this count zone gets two cells.
            data.MainWorkbook.AddRow(data.ZoneRows, new Zone { Name = "计算列" }, ZoneType.TableRow, 14, "计算列", "a", "b");

            XElement filler = Designer.Export(data).Element("ReportPage").Element("计算列").Element("DataBand");

            // The count zone's filler writes no PrintOn even though EmptyRowsPrintOn is set.
            Assert.Null(filler.Attribute("PrintOn"));
            // With no ChildBandEndCol set, the filler spans every column, at 0 and 70.
            Assert.Equal(new[] { "0", "70" }, filler.Cells().Select(c => (string)c.Attribute("Left")));
        }

        [Fact]
        public void PageNameHidePageFootAndScriptFlags()
        {
            ReportDesignerData data = SmallReport();
            // A null page name gives the page the name "Report".
            data.ReportPageName = null;
            data.HidePageFoot = true;
            data.Script = "code";

            XElement report = Designer.Export(data);

            Assert.Equal("Report", (string)report.Element("ReportPage").Attribute("Name"));
            Assert.Null(report.Element("ReportPage").Element("报表页脚"));
            // Script is set but not written while AS_AppendUserScript is off.
            Assert.Null(report.Element("ScriptText"));

            data.ReportPageName = "Sales-(Q1)";
            data.AS_AppendUserScript = true;
            report = Designer.Export(data);

            // The expected name drops "-", "(" and ")" and starts with "a".
            Assert.Equal("aSalesQ1", (string)report.Element("ReportPage").Attribute("Name"));
            Assert.Equal("code", (string)report.Element("ScriptText"));
        }
    }
}
