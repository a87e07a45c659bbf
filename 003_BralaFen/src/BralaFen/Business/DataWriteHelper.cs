/*
 * Builds an XML report definition in memory from the report designer data and writes it to a file.
 * AddRoot creates the root Report element with its attributes, then a Dictionary of table sources,
 * parameters, relations and aggregates, then a ReportPage whose bands are read row by row from the
 * first sheet of the top, main and foot workbooks. On each sheet, column 0 holds a zone label and
 * columns from 1 become positioned cells, with Left accumulated from column widths and Top from
 * row heights. Per-instance counters number the band and cell names, while dictSourceName is
 * filled as data bands are written and read when aggregates pick an evaluator. SaveDocument runs
 * AddRoot and saves, so one instance produces one document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CxModel;
using CxModel.Model;
using BralaFen.Models.DataModels;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;

namespace BralaFen.Business
{
	/// <summary>
	/// Holds one XDocument per instance, plus the counters, running height and lookup tables that
	/// every band writer below reads and updates.
	/// </summary>
	public class DataWriteHelper : DataWriteBase
	{
		/// <summary>
		/// Running vertical offset used as a band Top. The setter adds 4 to whatever it is given,
		/// so `SumZoneHeight += 20` from 10 stores 34, and even `+= 0` moves it by 4. Some writers
		/// read the field directly and so skip that padding.
		/// </summary>
		public double SumZoneHeight
		{
			get
			{
				return this.sumZoneHeight;
			}
			set
			{
				this.sumZoneHeight = value + 4.0;
			}
		}

		/// <summary>
		/// Keeps the designer data by reference. Nothing is written until AddRoot or SaveDocument
		/// runs.
		/// </summary>
		public DataWriteHelper(ReportDesignerData myReportDesignerData, string designFilename)
		{
			this.designFileName = designFilename;
			this.doc = new XDocument();
			this.myReportDesignerData = myReportDesignerData;
			this.smpInit();
		}

		/// <summary>
		/// Zeroes eight band and cell counters; iRowZero and iFootRow keep their field default of
		/// zero.
		/// </summary>
		private void smpInit()
		{
			this.iDataBand = 0;
			this.iTopCount = 0;
			this.iZoneZeroNode = 0;
			this.iCell = 0;
			this.iReportTitleBand = 0;
			this.iZoneRow = 0;
			this.iCountZone = 0;
			this.iPageHead = 0;
		}

		/// <summary>
		/// Builds the whole document in one pass. The root gets its attributes and is attached to
		/// doc, then the Dictionary is written before the page, so dictionaryRoot is set before any
		/// page code appends aggregates to it. A second call on the same instance adds a second
		/// root element, which XDocument does not allow.
		/// </summary>
		public XElement AddRoot()
		{
			XElement xElement = new XElement(CxEnum.RName.Report.ToString());
			this.AddAttribute(xElement, "ScriptLanguage", "CSharp");
			this.AddBoolAttribute(xElement, "DoublePass", this.myReportDesignerData.DoublePass);
			this.AddBoolAttribute(xElement, "Dwysiwyg", this.myReportDesignerData.Dwysiwyg);
			// Created and Modified both take the current local time at the moment of writing, in a
			// sortable format.
			this.AddAttribute(xElement, "ReportInfo.Created", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			this.AddAttribute(xElement, "ReportInfo.Modified", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			this.AddAttribute(xElement, "Cxsj2_jcbbjsbb", this.smpGetDllVersions());
			// A null range or null source names are written as empty strings, so both design
			// attributes are always present.
			string text = this.myReportDesignerData.DataRange;
			if (text == null)
			{
				text = "";
			}
			string dataSourcesNames = new ReportDataHelper().GetDataSourcesNames(this.myReportDesignerData);
			if (dataSourcesNames == null)
			{
				dataSourcesNames = "";
			}
			this.AddAttribute(xElement, "DataRangeDesign", text);
			this.AddAttribute(xElement, "DesignDatasources", dataSourcesNames);
			this.doc.Add(xElement);
			// The Dictionary element is kept so aggregates generated later land in the same
			// element.
			this.dictionaryRoot = this.AddDataSource(xElement);
			this.addReport(xElement);
			// Script is written when any one of the three flags is set; addScript still skips an
			// empty script.
			if (this.myReportDesignerData.AS_AppendUserScript || this.myReportDesignerData.AS_ThinColumnFootBand_BottomLine || this.myReportDesignerData.AS_ThinReportSummanyBand_TopLine)
			{
				this.addScript(xElement);
			}
			return xElement;
		}

		private void addScript(XElement parent)
		{
			// A null or empty script writes no ScriptText element at all.
			string script = this.myReportDesignerData.Script ?? "";
			if (!string.IsNullOrEmpty(script))
			{
				XElement xelement = base.AddChildElement(parent, "ScriptText");
				xelement.Value = (this.myReportDesignerData.Script ?? "");
			}
		}

		/// <summary>
		/// Writes the Dictionary in a fixed order: table sources with their columns, then
		/// parameters, relations and aggregates. When the parameter class names a report data path,
		/// the table source list is cleared and rebuilt from that path first, so what gets written
		/// comes from the rebuild rather than from what the designer data held before.
		/// </summary>
		private XElement AddDataSource(XElement parent)
		{
			if (this.myReportDesignerData.ParameterClass != null && !string.IsNullOrEmpty(this.myReportDesignerData.ParameterClass.ReportDataPath))
			{
				this.myReportDesignerData.TableDataSources.Clear();
				new ReportDataHelper().AddTableDataSources(this.myReportDesignerData);
			}
			XElement xelement = base.AddChildElement(parent, CxEnum.RName.Dictionary.ToString());
			foreach (TableDataSource tableDataSource in this.myReportDesignerData.TableDataSources)
			{
				XElement xelement2 = base.AddChildElement(xelement, "TableDataSource");
				// Table source attributes come from its public properties by reflection; its
				// Columns are written as child elements below instead.
				this.addAttributesFromTypeInfo(tableDataSource.GetType(), xelement2, tableDataSource);
				foreach (Column column in tableDataSource.Columns)
				{
					XElement xelement3 = base.AddChildElement(xelement2, "Column");
					base.AddAttribute(xelement3, CxEnum.ColumnA.Name.ToString(), column.Name);
					base.AddAttribute(xelement3, CxEnum.ColumnA.DataType.ToString(), column.DataType);
				}
			}
			foreach (Parameter parameter in this.myReportDesignerData.Parameters)
			{
				XElement xelement4 = base.AddChildElement(xelement, "Parameter");
				base.AddAttribute(xelement4, CxEnum.ColumnA.Name.ToString(), parameter.Name);
				base.AddAttribute(xelement4, CxEnum.ColumnA.DataType.ToString(), parameter.DataType);
			}
			foreach (Relation relation in this.myReportDesignerData.Relations)
			{
				XElement xelement5 = base.AddChildElement(xelement, "Relation");
				this.addAttributesFromTypeInfo(relation.GetType(), xelement5, relation);
			}
			foreach (jAggregate aggregate in this.myReportDesignerData.Aggregates)
			{
				XElement xelement6 = base.AddChildElement(xelement, "Aggregate");
				this.aggregateAttribute(xelement6, aggregate);
			}
			return xelement;
		}

		/// <summary>
		/// A null element or null aggregate writes nothing. SetAttributeValue with a null value
		/// removes the attribute rather than writing it, so a null Expression simply leaves that
		/// attribute out.
		/// </summary>
		private void aggregateAttribute(XElement xe, jAggregate jagg)
		{
			if (xe == null)
			{
				return;
			}
			if(jagg == null)
			{
				return;
			}
			xe.SetAttributeValue(CxEnum.ColumnA.Name.ToString(), jagg.Name);
			xe.SetAttributeValue(CxEnum.jAggregateA.Expression.ToString(), jagg.Expression);
			xe.SetAttributeValue(CxEnum.jAggregateA.Evaluator.ToString(), jagg.Evaluator);
			xe.SetAttributeValue(CxEnum.jAggregateA.EvaluateCondition.ToString(), jagg.EvaluateCondition);
			xe.SetAttributeValue(CxEnum.jAggregateA.PrintOn.ToString(), jagg.PrintOn);
		}

		/// <summary>
		/// Each public property with a non-null value becomes an attribute named after the
		/// property, except Columns. GetProperties gives no guaranteed order, so attribute order is
		/// not fixed.
		/// </summary>
		private void addAttributesFromTypeInfo(Type typeInfo, XElement element, object instance)
		{
			PropertyInfo[] properties = typeInfo.GetProperties();
			foreach (PropertyInfo propertyInfo in properties)
			{
				string name = propertyInfo.Name;
				object value = propertyInfo.GetValue(instance, null);
				if (value != null && name != "Columns")
				{
					base.AddAttribute(element, name, value);
				}
			}
		}

		/// <summary>
		/// Writes the ReportPage and its bands in page order: title and top rows from TopWorkbook,
		/// then the main zones, then the summary band from FootWorkbook, which HidePageFoot
		/// suppresses.
		/// </summary>
		private void addReport(XElement parent)
		{
			this.xReport = base.AddChildElement(parent, CxEnum.RName.ReportPage.ToString());
			// Name gets the reduced form of the page name, while ChinseName keeps the name
			// untouched.
			base.AddAttribute(this.xReport, CxEnum.ReportPageA.Name.ToString(), this.smpChineseOrNameToLetterName(this.myReportDesignerData.ReportPageName));
			base.AddAttribute(this.xReport, CxEnum.ReportPageA.ChinseName.ToString(), this.myReportDesignerData.ReportPageName);
			base.AddAttribute(this.xReport, CxEnum.ReportPageA.Landscape.ToString(), this.myReportDesignerData.Landscape);
			this.setPaperWidthAndHeight(this.xReport, this.myReportDesignerData.Landscape, this.myReportDesignerData.IsA3);
			base.AddAttribute(this.xReport, CxEnum.ReportPageA.RawPaperSize.ToString(), this.myReportDesignerData.RawPaperSize);
			base.AddAttribute(this.xReport, CxEnum.ReportPageA.Watermark_Font.ToString(), this.myReportDesignerData.Watermark_Font);
			this.addReportTitle(this.xReport);
			this.addReportPageHeaderBand(this.xReport);
			if (!this.myReportDesignerData.HidePageFoot)
			{
				this.addReportSummaryBand(this.xReport);
			}
		}

		/// <summary>
		/// Null or empty gives "Report". Otherwise whitespace, hyphens, ASCII and full-width
		/// brackets and some punctuation are stripped, and a result that starts with an ASCII
		/// letter gets an "a" prefix. Example: "Sales (2)" becomes "Sales2", then "aSales2".
		/// </summary>
		private string smpChineseOrNameToLetterName(string name)
		{
			string text = "Report";
			if (!string.IsNullOrEmpty(name))
			{
				text = name.Trim().Replace(" ", "").Replace("\r", "").Replace("\r\n", "").Replace("\r\n\r", "").Replace("\t", "").Replace("-", "").Replace("(", "").Replace(")", "").Replace("（", "").Replace("）", "").Replace(" ", "");
				string pattern = "[~!@#$%^&*-+=?/:;”‘’,.<>]";
				text = Regex.Replace(text, pattern, "");
				Regex regex = new Regex("^[A-Za-z]");
				if (regex.IsMatch(text))
				{
					text = "a" + text;
				}
			}
			return text;
		}

		/// <summary>
		/// Walks the first sheet of MainWorkbook top to bottom and dispatches on each row's
		/// column-0 label. ZoneRows entries are matched to sheet rows by ID, which is the row
		/// index. The handlers take i by reference and leave it on the last row they consumed, so
		/// the loop's i++ resumes on the first row after that zone. Fill rows, when enabled, are
		/// appended after all zones.
		/// </summary>
		private void addReportPageHeaderBand(XElement b)
		{
			Worksheet worksheet = this.myReportDesignerData.MainWorkbook.Worksheets[0];
			if (worksheet == null)
			{
				return;
			}
			for (int i = 0; i < worksheet.Rows; i++)
			{
				string firstColumnCellData = (worksheet.GetCellData(i, 0) ?? "").ToString();
				// Only the text after the last underscore is compared with 报表标题, e.g. "X_报表标题"
				// gives "报表标题"; a label with no underscore is compared whole.
				string value = firstColumnCellData.Split(new char[]
				{
					'_'
				}).LastOrDefault<string>();
				ZoneRow zonerow = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.ID == i);
				// The three fixed labels 关联表, 报表参数 and 计算列 must match the whole cell text, unlike
				// the 报表标题 suffix check.
				if (firstColumnCellData == CxEnum.ZoneName.关联表.ToString())
				{
					this.smpRelatedData(b, worksheet, ref i);
				}
				else if (firstColumnCellData == CxEnum.ZoneName.报表参数.ToString())
				{
					this.smpReportParameter(b, worksheet, ref i);
				}
				else if (firstColumnCellData == CxEnum.ZoneName.计算列.ToString())
				{
					this.smpCountZone(b, worksheet, ref i);
				}
				else if (value.Contains(CxEnum.ZoneName.报表标题.ToString()) || (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(zonerow.Zone.Name)))
				{
					// A 报表标题 label, or an unlabeled row whose zone has no name, jumps i to that
					// zone's MainRow, so the band starts there and the loop resumes after the
					// zone.
					ZoneRow zoneRow = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.Zone?.ID == zonerow.Zone.ID && p.ZoneType == ZoneType.MainRow);
					if (zoneRow != null)
					{
						i = zoneRow.ID;
						this.smpPageBandInfo(zonerow, b, worksheet, ref i);
					}
				}
				else if (!string.IsNullOrEmpty(firstColumnCellData) && zonerow.ZoneType == ZoneType.MainRow)
				{
					// Any other labelled row starts a band only when it is its zone's MainRow;
					// labelled rows of other types fall through and write nothing.
					this.smpPageBandInfo(zonerow, b, worksheet, ref i);
				}
			}
			// Fill rows go after every zone, into the first 报表头_组 or 计算列 band found, or into a new
			// band.
			if (this.myReportDesignerData.IsRowFill)
			{
				this.smpFillRows(b, worksheet);
			}
		}

		/// <summary>
		/// Writes one ReportTitleBand for the zone whose main row is rowNumber. It then nests under
		/// it the head band, the main rows, each child zone's band (recursively) and the foot band.
		/// num keeps the starting row because rowNumber moves as rows are consumed, and the later
		/// lookups use num. On return rowNumber is the last row consumed, which becomes the
		/// caller's loop position.
		/// </summary>
		private void smpPageBandInfo(ZoneRow myZoneRow, XElement b, Worksheet worksheet, ref int rowNumber)
		{
			XElement b2 = base.AddChildElement(b, "ReportTitleBand");
			this.iReportTitleBand++;
			int num = rowNumber;
			ushort rowHeight = worksheet.GetRowHeight(rowNumber);
			string text = "";
			ZoneRow zoneRow = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.ID == num);
			if (zoneRow != null)
			{
				text = zoneRow.DistintID;
			}
			// "CxReportDB_" plus DistintID is also the value stored in dictSourceName, so
			// aggregates can name this band as their evaluator.
			string value = "CxReportDB_" + text;
			this.AddAttribute(b2, CxEnum.ReportTitleBandA.Name.ToString(), value);
			// Top reads the field directly, so it does not add the setter's 4, and this method
			// never advances it.
			this.AddAttribute(b2, CxEnum.ReportTitleBandA.Top.ToString(), this.sumZoneHeight);
			this.AddAttribute(b2, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			// Height is the main row's alone; the rows taken in by smpZoneRow2 below do not change
			// it.
			this.AddAttribute(b2, CxEnum.ReportTitleBandA.Height.ToString(), (int)rowHeight);
			this.AddAttribute(b2, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			Zone zoneInfo = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.ID == num)?.Zone;
			if (zoneInfo != null)
			{
				if (zoneInfo.从新页开始)
				{
					this.AddAttribute(b2, CxEnum.ReportTitleBandA.StartNewPage.ToString(), true);
				}
				if (zoneInfo.允许跨页断行)
				{
					this.AddAttribute(b2, CxEnum.ReportTitleBandA.CrossPage.ToString(), true);
				}
				if (zoneInfo.子项明细为空)
				{
					this.AddAttribute(b2, CxEnum.ReportTitleBandA.WhenNoData.ToString(), true);
				}
				this.AddAttribute(b2, CxEnum.ReportTitleBandA.SourceName.ToString(), zoneInfo.SourceName);
				// The key is SourceName joined with SourceNameXh. The first band registered for a
				// key keeps it, and later bands with the same key are ignored.
				string key = zoneInfo.SourceName + zoneInfo.SourceNameXh;
				if (!this.dictSourceName.ContainsKey(key))
				{
					this.dictSourceName.Add(key, value);
				}
				this.AddAttribute(b2, CxEnum.ReportTitleBandA.Filter.ToString(), this.smpGetFilterString(zoneInfo?.dataFilter));
				// The head band is added before the main-row cells, so it comes first among this
				// band's children.
				if (zoneInfo.IsHeadRow)
				{
					ZoneRow headRow = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.HeadRow);
					this.smpPageHeaderBand(b2, worksheet, headRow.ID);
				}
				// A hidden data zone writes no main-row cells and removes Height. An empty option
				// or "生成不显示" writes Visible false, "不生成" writes Visible true, and any other option
				// writes neither.
				if (zoneInfo.数据区不显示)
				{
					b2.Attribute(CxEnum.ReportTitleBandA.Height.ToString()).Remove();
					if (string.IsNullOrEmpty(zoneInfo.数据区不显示选项) || zoneInfo.数据区不显示选项 == "生成不显示")
					{
						this.AddAttribute(b2, CxEnum.ReportTitleBandA.Visible.ToString(), false);
					}
					else if (zoneInfo.数据区不显示选项 == "不生成")
					{
						this.AddAttribute(b2, CxEnum.ReportTitleBandA.Visible.ToString(), true);
					}
				}
				else
				{
					// Writes the main row and each following row whose column 0 is empty;
					// rowNumber ends on the last of them.
					this.smpZoneRow2(b2, worksheet, ref rowNumber, "", 0.0);
					if (zoneInfo.数据源为空标题显示)
					{
						this.AddAttribute(b2, CxEnum.ReportTitleBandA.Visible.ToString(), true);
					}
				}
				ZoneRow mainRow = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.ID == num);
				if (mainRow != null)
				{
					// Child zones are visited in sheet order: each is sorted by the ID of its
					// first ZoneRow, so a child placed higher in the sheet is written first. A
					// child with no ZoneRow sorts as null, which OrderBy places first.
					IEnumerable<Zone> childZones = mainRow.Zone.ChildRow.OrderBy((Zone x) => this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.Zone.ID == x.ID)?.ID);
					foreach (Zone childZoneItem in childZones)
					{
						ZoneRow childZoneRow = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.Zone?.ID == childZoneItem.ID && p.ZoneType == ZoneType.MainRow);
						if (childZoneRow != null)
						{
							// rowNumber jumps to each child's main row before the recursion, so
							// after the loop it holds the last row of the last child.
							rowNumber = childZoneRow.ID;
							this.smpPageBandInfo(childZoneRow, b2, worksheet, ref rowNumber);
						}
					}
				}
				if (zoneInfo.IsFootRow)
				{
					// Only the first FootRow of the zone is passed in; smpReportSummaryBand then
					// gathers every FootRow of that zone itself.
					ZoneRow footRow = this.myReportDesignerData.ZoneRows.FirstOrDefault((ZoneRow p) => p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.FootRow);
					if (footRow != null)
					{
						rowNumber = footRow.ID;
						this.smpReportSummaryBand(b2, zoneInfo, worksheet, ref rowNumber);
					}
				}
			}
		}

		/// <summary>
		/// Writes one 表头围 band holding every PageHeaderRow of the zone found at rowNumber. Height
		/// is the sum of those rows' heights, and rowNumber ends on the last of them. With no zone
		/// on that row, the band keeps only its name, width and CanBreak.
		/// </summary>
		private void smpRelatedData(XElement b, Worksheet worksheet, ref int rowNumber)
		{
			ushort num = 0;
			XElement xelement = base.AddChildElement(b, CxEnum.ZoneName.表头围.ToString());
			this.iZoneZeroNode++;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "ReportHeaderBand" + this.iZoneZeroNode.ToString());
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			int rownum = rowNumber;
			Zone zoneInfo = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.ID == rownum)?.Zone;
			if (zoneInfo != null)
			{
				if (zoneInfo.允许跨页断行)
				{
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CrossPage.ToString(), true);
				}
				// Rows are taken in ZoneRows list order, not sorted by ID.
				List<ZoneRow> rows = (from p in this.myReportDesignerData.ZoneRows
				where p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.PageHeaderRow
				select p).ToList();
				foreach (ZoneRow zoneRow in rows)
				{
					this.smpZoneRow(xelement, worksheet, zoneRow.ID, "", 0.0);
					num += worksheet.GetRowHeight(zoneRow.ID);
					rowNumber = zoneRow.ID;
				}
				this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), (double)num);
			}
		}

		/// <summary>
		/// Same layout as smpRelatedData, but for the zone's PageRow rows, under a 报表头_组 element
		/// named from iZoneRow. smpFillRows later finds this element by name and puts the fill rows
		/// inside it.
		/// </summary>
		private void smpReportParameter(XElement b, Worksheet worksheet, ref int rowNumber)
		{
			ushort num = 0;
			XElement xelement = base.AddChildElement(b, CxEnum.ZoneName.报表头_组.ToString());
			this.iZoneRow++;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "ReportHeaderBand" + this.iZoneRow.ToString());
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			int rownum = rowNumber;
			Zone zoneInfo = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.ID == rownum)?.Zone;
			if (zoneInfo != null)
			{
				if (zoneInfo.允许跨页断行)
				{
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CrossPage.ToString(), true);
				}
				List<ZoneRow> rows = (from p in this.myReportDesignerData.ZoneRows
				where p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.PageRow
				select p).ToList();
				foreach (ZoneRow zoneRow in rows)
				{
					this.smpZoneRow(xelement, worksheet, zoneRow.ID, "", 0.0);
					num += worksheet.GetRowHeight(zoneRow.ID);
					rowNumber = zoneRow.ID;
				}
				this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), (double)num);
			}
			// With AS_ThinColumnFootBand_BottomLine set, each Cell directly under this band gets a
			// single bottom line; elements nested deeper are left alone.
			if(xelement != null && myReportDesignerData.AS_ThinColumnFootBand_BottomLine)
			{
				List<XElement> xcells = xelement.Elements(CxEnum.RName.Cell.ToString()).ToList();
				if (xcells != null && xcells.Count > 0)
				{
					foreach(XElement x in xcells)
					{
						AddAttribute(x, CxEnum.ReportPageA.BottomlineStyle.ToString(), CellBorderStyle.style_single.ToString());
					}
				}
			}
		}

		/// <summary>
		/// Writes the zone's TableRow rows into a 计算列 band named "DataBand" plus iCountZone. Unlike
		/// its sibling writers it leaves rowNumber where it was, so the caller's loop goes on with
		/// the very next row.
		/// </summary>
		private void smpCountZone(XElement b, Worksheet worksheet, ref int rowNumber)
		{
			ushort num = 0;
			XElement xelement = base.AddChildElement(b, CxEnum.ZoneName.计算列.ToString());
			this.iCountZone++;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "DataBand" + this.iCountZone.ToString());
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			int rownum = rowNumber;
			Zone zoneInfo = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.ID == rownum)?.Zone;
			if (zoneInfo != null)
			{
				if (zoneInfo.允许跨页断行)
				{
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CrossPage.ToString(), true);
				}
				List<ZoneRow> rows = (from p in this.myReportDesignerData.ZoneRows
				where p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.TableRow
				select p).ToList();
				foreach (ZoneRow zoneRow in rows)
				{
					this.smpZoneRow(xelement, worksheet, zoneRow.ID, "", 0.0);
					num += worksheet.GetRowHeight(zoneRow.ID);
				}
				this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), (double)num);
			}
			// With AS_ThinReportSummanyBand_TopLine set, each direct Cell child gets the thin
			// value under its BottomlineStyle attribute.
			if(xelement != null && myReportDesignerData.AS_ThinReportSummanyBand_TopLine)
			{
				List<XElement> xcells = xelement.Elements(CxEnum.RName.Cell.ToString()).ToList();
				if (xcells != null && xcells.Count > 0)
				{
					foreach(XElement x in xcells)
					{
						AddAttribute(x, CxEnum.ReportPageA.BottomlineStyle.ToString(), CellBorderStyle.style_thin.ToString());
					}
				}
			}
		}

		/// <summary>
		/// Writes the zone's FootRow rows into a footband. The band is named from myZoneInfo's
		/// DistintID, while the rows are looked up from the zone found at rowNumber. Top is the
		/// current SumZoneHeight; num is still 0 when it is added, so each call raises
		/// SumZoneHeight by exactly the setter's 4. RepeatHeader follows 脚注每页显示.
		/// </summary>
		private void smpReportSummaryBand(XElement b, Zone myZoneInfo, Worksheet worksheet, ref int rowNumber)
		{
			ushort num = 0;
			XElement xelement = base.AddChildElement(b, CxEnum.ZoneName.footband.ToString());
			this.iFootRow++;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "ReportSummaryBand" + myZoneInfo.DistintID);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Top.ToString(), this.SumZoneHeight);
			this.SumZoneHeight += (double)num;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			int rownum = rowNumber;
			Zone zoneInfo = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.ID == rownum)?.Zone;
			if (zoneInfo != null)
			{
				if (zoneInfo.允许跨页断行)
				{
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CrossPage.ToString(), true);
				}
				if (zoneInfo.脚注每页显示)
				{
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.RepeatHeader.ToString(), true);
				}
				List<ZoneRow> rows = (from p in this.myReportDesignerData.ZoneRows
				where p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.FootRow
				select p).ToList();
				foreach (ZoneRow zoneRow in rows)
				{
					this.smpZoneRow(xelement, worksheet, zoneRow.ID, "", 0.0);
					num += worksheet.GetRowHeight(zoneRow.ID);
					rowNumber = zoneRow.ID;
				}
				this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), (double)num);
			}
		}

		/// <summary>
		/// Writes the zone's HeadRow rows into a thead band. rowNumber is taken by value, so the
		/// caller keeps its position. As in smpReportSummaryBand, SumZoneHeight moves by only 4.
		/// RepeatHeader follows 标题每页显示.
		/// </summary>
		private void smpPageHeaderBand(XElement b, Worksheet worksheet, int rowNumber)
		{
			ushort num = 0;
			XElement xelement = base.AddChildElement(b, CxEnum.ZoneName.thead.ToString());
			this.iPageHead++;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "ReportPageHead" + this.iPageHead.ToString());
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Top.ToString(), this.SumZoneHeight);
			this.SumZoneHeight += (double)num;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			Zone zoneInfo = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.ID == rowNumber)?.Zone;
			if (zoneInfo != null)
			{
				if (zoneInfo.允许跨页断行)
				{
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CrossPage.ToString(), true);
				}
				if (zoneInfo.标题每页显示)
				{
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.RepeatHeader.ToString(), true);
				}
				List<ZoneRow> rows = (from p in this.myReportDesignerData.ZoneRows
				where p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.HeadRow
				select p).ToList();
				foreach (ZoneRow zoneRow in rows)
				{
					this.smpZoneRow(xelement, worksheet, zoneRow.ID, "", 0.0);
					num += worksheet.GetRowHeight(zoneRow.ID);
				}
				this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), (double)num);
			}
		}

		/// <summary>
		/// Writes row rowNumber, then keeps taking the next row while its column 0 is empty,
		/// stopping at the sheet end or at the next label. Example: with labels "A", "", "", "B" on
		/// rows 5 to 8, a call with 5 writes rows 5, 6 and 7 and leaves rowNumber at 7. Recursion
		/// depth grows with the number of unlabeled rows.
		/// </summary>
		private void smpZoneRow2(XElement b, Worksheet worksheet, ref int rowNumber, string zoneRowName = "", double topvalue = 0.0)
		{
			this.smpZoneRow(b, worksheet, rowNumber, zoneRowName, topvalue);
			if (worksheet.RowCount - 1 >= rowNumber + 1)
			{
				string text = (worksheet.GetCellData(rowNumber + 1, 0) ?? "").ToString();
				if (string.IsNullOrEmpty(text))
				{
					rowNumber++;
					this.smpZoneRow2(b, worksheet, ref rowNumber, zoneRowName, topvalue);
				}
			}
		}

		/// <summary>
		/// Adds one band of blank fill cells. It goes into the first 报表头_组 child of b if one
		/// exists, else into the first 计算列 child, else into a new 报表头_组 band. EmptyRowsPrintOn
		/// "空数据时" marks the fill band PrintOn NoData, except in the 计算列 case, which returns without
		/// it.
		/// </summary>
		private void smpFillRows(XElement b, Worksheet worksheet)
		{
			// The context is a struct passed by ref, so both fill methods read the same copy.
			FillRowsContext appdata;
			appdata.writer = this;
			appdata.currentWorksheet = worksheet;
			appdata.height = this.myReportDesignerData.FillRowHeight;
			if (b.Element(CxEnum.ZoneName.报表头_组.ToString()) != null)
			{
				XElement xelement2 = b.Element(CxEnum.ZoneName.报表头_组.ToString());
				XElement fillBand = this.smpFillSpace(xelement2, ref appdata);
				if (!string.IsNullOrEmpty(this.myReportDesignerData.EmptyRowsPrintOn) && this.myReportDesignerData.EmptyRowsPrintOn == "空数据时")
				{
					this.AddAttribute(fillBand, CxEnum.RName.PrintOn.ToString(), "NoData");
					return;
				}
			}
			else
			{
				if (b.Element(CxEnum.ZoneName.计算列.ToString()) != null)
				{
					XElement countBand = b.Element(CxEnum.ZoneName.计算列.ToString());
					this.smpFillSpace(countBand, ref appdata);
					return;
				}
				XElement xelement3 = base.AddChildElement(b, CxEnum.ZoneName.报表头_组.ToString());
				this.iZoneRow++;
				this.AddAttribute(xelement3, CxEnum.ReportTitleBandA.Name.ToString(), "ReportHeaderBand" + this.iZoneRow.ToString());
				this.AddAttribute(xelement3, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
				// Only this newly made band gets a Top; the existing bands used in the other
				// branches keep whatever they had.
				this.AddAttribute(xelement3, CxEnum.ReportTitleBandA.Top.ToString(), this.SumZoneHeight);
				this.AddAttribute(xelement3, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
				XElement fillBand = this.smpFillSpace(xelement3, ref appdata);
				if (!string.IsNullOrEmpty(this.myReportDesignerData.EmptyRowsPrintOn) && this.myReportDesignerData.EmptyRowsPrintOn == "空数据时")
				{
					this.AddAttribute(fillBand, CxEnum.RName.PrintOn.ToString(), "NoData");
				}
			}
		}

		/// <summary>
		/// Works like smpZoneRow2 but also adds each row's height to SumZoneHeight, plus the
		/// setter's 4 per row. Example: starting at 0, two rows of 20 leave SumZoneHeight at 48.
		/// </summary>
		private void smpFillZoneRows(XElement b, Worksheet worksheet, bool firstRow, ref int rowNumber, double topvalue = 0.0)
		{
			ushort rowHeight = worksheet.GetRowHeight(rowNumber);
			this.smpZoneRow(b, worksheet, rowNumber, "", 0.0);
			this.SumZoneHeight += (double)rowHeight;
			if (worksheet.RowCount - 1 >= rowNumber + 1)
			{
				string text = (worksheet.GetCellData(rowNumber + 1, 0) ?? "").ToString();
				if (string.IsNullOrEmpty(text))
				{
					rowNumber++;
					this.smpFillZoneRows(b, worksheet, firstRow, ref rowNumber, topvalue);
				}
			}
		}

		/// <summary>
		/// Writes one DataBand whose Top is the current SumZoneHeight and whose Height is that
		/// single row's, holding that row's cells.
		/// </summary>
		private XElement smpFillSpace(XElement b, Worksheet worksheet, int rowNumber, bool firstRow = false, bool lastRow = false)
		{
			XElement xelement = base.AddChildElement(b, CxEnum.RName.DataBand.ToString());
			this.iDataBand++;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "DataBand" + this.iDataBand.ToString());
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Top.ToString(), this.SumZoneHeight);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), (int)worksheet.GetRowHeight(rowNumber));
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			this.smpZoneRow(xelement, worksheet, rowNumber, "", 0.0);
			return xelement;
		}

		/// <summary>
		/// Scans the first sheet of TopWorkbook. A 报表标题 label goes to addTitle or addTopRow
		/// according to TitleShowCondition, and any other condition writes nothing. A 顶端 label goes
		/// to AddPageHeader unless NoShowPageTop is set. The writers move i to the last row of
		/// their block.
		/// </summary>
		private void addReportTitle(XElement b)
		{
			string a = string.Empty;
			Worksheet worksheet = this.myReportDesignerData.TopWorkbook.Worksheets[0];
			for (int i = 0; i < worksheet.Rows; i++)
			{
				// The label is read from the merged cell that covers column 0, so a label merged
				// over several rows is read from its top-left cell.
				unvell.ReoGrid.Cell cell = worksheet.GetMergedCellOfRange(worksheet.GetCell(i, 0));
				a = cell.DisplayText;
				if (a == CxEnum.ZoneName.报表标题.ToString())
				{
					// An empty condition counts as "无条件显示". "只在第一页显示" writes the same
					// title band, which the report prints once, on its first page.
					if (string.IsNullOrEmpty(this.myReportDesignerData.TitleShowCondition) || this.myReportDesignerData.TitleShowCondition == "无条件显示" || this.myReportDesignerData.TitleShowCondition == "只在第一页显示")
					{
						this.addTitle(b, worksheet, ref i);
					}
					else if (this.myReportDesignerData.TitleShowCondition == "在每一页的顶端显示")
					{
						this.addTopRow(b, worksheet, ref i);
					}
				}
				else if (a == CxEnum.ZoneName.顶端.ToString() && !this.myReportDesignerData.NoShowPageTop)
				{
					this.AddPageHeader(b, worksheet, ref i);
				}
			}
		}

		/// <summary>
		/// Writes one ReportTitle band from the labelled row and the unlabeled rows after it.
		/// Height is the sum from the start row to the last row taken; rows of 30 and 20 give 50.
		/// </summary>
		private void addTitle(XElement b, Worksheet worksheet, ref int rowNumber)
		{
			XElement xelement = base.AddChildElement(b, "ReportTitle");
			this.iRowZero++;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "RowZero" + this.iRowZero.ToString());
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			int num = rowNumber;
			this.smpZoneRow2(xelement, worksheet, ref rowNumber, CxEnum.ZoneName.报表标题.ToString(), 0.0);
			ushort num2 = 0;
			for (int i = num; i <= rowNumber; i++)
			{
				num2 += worksheet.GetRowHeight(i);
			}
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), (double)num2);
		}

		/// <summary>
		/// Same as addTitle, but it writes a 页首 band named from iTopCount.
		/// </summary>
		private void AddPageHeader(XElement b, Worksheet worksheet, ref int rowNumber)
		{
			XElement xelement = base.AddChildElement(b, CxEnum.ZoneName.页首.ToString());
			this.iTopCount++;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "RowZero" + this.iTopCount.ToString());
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			int num = rowNumber;
			this.smpZoneRow2(xelement, worksheet, ref rowNumber, CxEnum.ZoneName.顶端.ToString(), 0.0);
			ushort num2 = 0;
			for (int i = num; i <= rowNumber; i++)
			{
				num2 += worksheet.GetRowHeight(i);
			}
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), (double)num2);
		}

		/// <summary>
		/// Writes the title block into a 页首 band. When NoShowPageTop is off and rows remain, it
		/// also writes the very next block, whatever its label, with that block's cells offset down
		/// by the first block's height. Height is then recomputed over both. Example: a 30 title
		/// row and a 20 top row give the second block's cells Top 30 and the band Height 50.
		/// </summary>
		private void addTopRow(XElement b, Worksheet worksheet, ref int rowNumber)
		{
			XElement xelement = base.AddChildElement(b, CxEnum.ZoneName.页首.ToString());
			this.iTopCount++;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "RowZero" + this.iTopCount.ToString());
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			int num = rowNumber;
			this.smpZoneRow2(xelement, worksheet, ref rowNumber, CxEnum.ZoneName.顶端.ToString(), 0.0);
			ushort num2 = 0;
			for (int i = num; i <= rowNumber; i++)
			{
				num2 += worksheet.GetRowHeight(i);
			}
			if (!this.myReportDesignerData.NoShowPageTop && worksheet.RowCount - 1 >= rowNumber + 1)
			{
				rowNumber++;
				this.smpZoneRow2(xelement, worksheet, ref rowNumber, CxEnum.ZoneName.顶端.ToString(), (double)num2);
			}
			int num3 = rowNumber;
			num2 = 0;
			for (int i = num; i <= num3; i++)
			{
				num2 += worksheet.GetRowHeight(i);
			}
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), (double)num2);
		}

		/// <summary>
		/// Writes every row of the first FootWorkbook sheet, starting at row 0, into one 报表页脚 band
		/// named BandSummary at the current SumZoneHeight. Height is the plain sum of the row
		/// heights. Each row's grow and shrink flags come from FootRows.
		/// </summary>
		private void addReportSummaryBand(XElement b)
		{
			Worksheet worksheet = this.myReportDesignerData.FootWorkbook.Worksheets[0];
			if (worksheet == null)
			{
				return;
			}
			double num = 0.0;
			XElement xelement = base.AddChildElement(b, CxEnum.ZoneName.报表页脚.ToString());
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "BandSummary");
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Top.ToString(), this.SumZoneHeight);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			// Unlike the main sheet, no label is checked here: every row is written.
			for (int i = 0; i < worksheet.Rows; i++)
			{
				num += worksheet.GetRowHeight(i);
				this.smpZoneRow(xelement, worksheet, i, CxEnum.ZoneName.报表页脚.ToString(), 0.0);
			}
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), (double)num);
		}

		/// <summary>
		/// Picks one of four fixed height and width pairs from the landscape and A3 flags.
		/// </summary>
		private void setPaperWidthAndHeight(XElement ele, bool isDirectionIsLandscape, bool isA3)
		{
			if (isDirectionIsLandscape)
			{
				if (isA3)
				{
					this.AddAttribute(ele, CxEnum.ReportPageA.PaperHeight.ToString(), 420);
					this.AddAttribute(ele, CxEnum.ReportPageA.PaperWidth.ToString(), 295);
					return;
				}
				this.AddAttribute(ele, CxEnum.ReportPageA.PaperHeight.ToString(), 297);
				this.AddAttribute(ele, CxEnum.ReportPageA.PaperWidth.ToString(), 208);
				return;
			}
			else
			{
				if (isA3)
				{
					this.AddAttribute(ele, CxEnum.ReportPageA.PaperHeight.ToString(), 297);
					this.AddAttribute(ele, CxEnum.ReportPageA.PaperWidth.ToString(), 418);
					return;
				}
				this.AddAttribute(ele, CxEnum.ReportPageA.PaperHeight.ToString(), 210);
				this.AddAttribute(ele, CxEnum.ReportPageA.PaperWidth.ToString(), 295);
				return;
			}
		}

		/// <summary>
		/// Null gives an empty string. Otherwise the result is the name plus a comma, then
		/// "style=Bold" when bold, e.g. "Arial,style=Bold". A font that is not bold keeps the
		/// trailing comma, as in "Arial,".
		/// </summary>
		private string smpFontToString(CellContentInfo font)
		{
			if (font == null)
			{
				return "";
			}
			string text = "";
			if (font.FontName != null)
			{
				text = text + font.FontName + ",";
			}
			if (font.IsBold)
			{
				text += "style=Bold";
			}
			return text;
		}

		/// <summary>
		/// Null gives an empty string, and so does any value outside the three listed. Middle maps
		/// to Center_Align, the same name horizontal centering uses.
		/// </summary>
		private string VerticalPositionToString(CxModel.VerticalPosition? position)
		{
			string result = "";
			if (position != null)
			{
				switch (position.GetValueOrDefault())
				{
				case CxModel.VerticalPosition.TopAlign:
					result = CxEnum.HorizontalA.Top_Align.ToString();
					break;
				case CxModel.VerticalPosition.MiddleAlign:
					result = CxEnum.HorizontalA.Center_Align.ToString();
					break;
				case CxModel.VerticalPosition.BottonSAlign:
					result = CxEnum.HorizontalA.Bottom_Align.ToString();
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Null or any value outside the three listed gives an empty string.
		/// </summary>
		private string HorizontalPositionToString(CxModel.HorizontalPosition? position)
		{
			string result = "";
			if (position != null)
			{
				switch (position.GetValueOrDefault())
				{
				case CxModel.HorizontalPosition.LeftAlign:
					result = CxEnum.HorizontalA.Left_Align.ToString();
					break;
				case CxModel.HorizontalPosition.CenterAlign:
					result = CxEnum.HorizontalA.Center_Align.ToString();
					break;
				case CxModel.HorizontalPosition.RightAlign:
					result = CxEnum.HorizontalA.Right_Align.ToString();
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Appends one name for each side whose line is Solid, BoldSolid or BoldSolidStrong, in
		/// left, right, top, bottom order, with no separator added here. When no side qualifies the
		/// result is "none".
		/// </summary>
		private string BorderLinesToString(RangeBorderInfoSet tableLine)
		{
			string text = "";
			if (tableLine.Left.Style == BorderLineStyle.Solid || tableLine.Left.Style == BorderLineStyle.BoldSolid || tableLine.Left.Style == BorderLineStyle.BoldSolidStrong)
			{
				text += CxEnum.ReportPageA.NoLeftline.ToString();
			}
			if (tableLine.Right.Style == BorderLineStyle.Solid || tableLine.Right.Style == BorderLineStyle.BoldSolid || tableLine.Right.Style == BorderLineStyle.BoldSolidStrong)
			{
				text += CxEnum.ReportPageA.NoRightline.ToString();
			}
			if (tableLine.Top.Style == BorderLineStyle.Solid || tableLine.Top.Style == BorderLineStyle.BoldSolid || tableLine.Top.Style == BorderLineStyle.BoldSolidStrong)
			{
				text += CxEnum.ReportPageA.NoToplineStyle.ToString();
			}
			if (tableLine.Bottom.Style == BorderLineStyle.Solid || tableLine.Bottom.Style == BorderLineStyle.BoldSolid || tableLine.Bottom.Style == BorderLineStyle.BoldSolidStrong)
			{
				text += CxEnum.ReportPageA.NoBottomlineStyle.ToString();
			}
			if (text.EndsWith(","))
			{
				text = text.Remove(text.Length - 2, 2);
			}
			if (text.Contains(CxEnum.HorizontalA.Left_Align.ToString()) && text.Contains(CxEnum.HorizontalA.Right_Align.ToString()) && text.Contains(CxEnum.HorizontalA.Top_Align.ToString()) && text.Contains(CxEnum.HorizontalA.Bottom_Align.ToString()))
			{
				text = "ALL";
			}
			else if (text == "")
			{
				text = "none";
			}
			return text;
		}

		/// <summary>
		/// General maps to Left_Align, like Left; any unlisted value falls back to Center_Align.
		/// </summary>
		private string HorizontalAlignTypeToString(unvell.ReoGrid.Cell myCell)
		{
			string result = "";
			ReferenceCellStyle style = myCell.Style;
			switch (style.HAlign)
			{
			case ReoGridHorAlign.General:
				result = CxEnum.HorizontalA.Left_Align.ToString();
				break;
			case ReoGridHorAlign.Left:
				result = CxEnum.HorizontalA.Left_Align.ToString();
				break;
			case ReoGridHorAlign.Center:
				result = CxEnum.HorizontalA.Center_Align.ToString();
				break;
			case ReoGridHorAlign.Right:
				result = CxEnum.HorizontalA.Right_Align.ToString();
				break;
			default:
				result = CxEnum.HorizontalA.Center_Align.ToString();
				break;
			}
			return result;
		}

		/// <summary>
		/// General maps to Top_Align; any unlisted value falls back to Center_Align.
		/// </summary>
		private string VerticalAlignTypeToString(unvell.ReoGrid.Cell myCell)
		{
			string result = "";
			ReferenceCellStyle style = myCell.Style;
			switch (style.VAlign)
			{
			case ReoGridVerAlign.General:
				result = CxEnum.HorizontalA.Top_Align.ToString();
				break;
			case ReoGridVerAlign.Top:
				result = CxEnum.HorizontalA.Top_Align.ToString();
				break;
			case ReoGridVerAlign.Middle:
				result = CxEnum.HorizontalA.Center_Align.ToString();
				break;
			case ReoGridVerAlign.Bottom:
				result = CxEnum.HorizontalA.Bottom_Align.ToString();
				break;
			default:
				result = CxEnum.HorizontalA.Center_Align.ToString();
				break;
			}
			return result;
		}

		/// <summary>
		/// Each listed single value maps to one string; a flag combination that is not listed keeps
		/// the "none" default.
		/// </summary>
		private string BorderToPositionsString(BorderPositions b)
		{
			string result = CellBorderStyle.none.ToString();
			switch (b)
			{
			case BorderPositions.None:
				result = CellBorderStyle.none.ToString();
				break;
			case BorderPositions.Top:
				result = CxEnum.HorizontalA.Top_Align.ToString();
				break;
			case BorderPositions.Bottom:
				result = CxEnum.HorizontalA.Bottom_Align.ToString();
				break;
			case BorderPositions.Left:
				result = CxEnum.HorizontalA.Left_Align.ToString();
				break;
			case BorderPositions.Right:
				result = CxEnum.HorizontalA.Right_Align.ToString();
				break;
			case BorderPositions.InsideHorizontal:
				result = "横斜线";
				break;
			case BorderPositions.InsideVertical:
				result = "横斜线";
				break;
			case BorderPositions.Slash:
				result = "横斜线";
				break;
			case BorderPositions.Backslash:
				result = "横斜线";
				break;
			case BorderPositions.LeftRight:
				result = "top|bottom";
				break;
			case BorderPositions.TopBottom:
				result = "left|right";
				break;
			case BorderPositions.Outside:
				result = "top|bottom|left";
				break;
			case BorderPositions.InsideAll:
				result = "4个方向";
				break;
			case BorderPositions.All:
				result = "ALL";
				break;
			}
			return result;
		}

		/// <summary>
		/// Builds and saves in one step. Because AddRoot runs here, call this once per instance and
		/// do not call AddRoot beforehand.
		/// </summary>
		public void SaveDocument(string path)
		{
			this.AddRoot();
			this.doc.Save(path);
		}

		/// <summary>
		/// Reads the product version of the named DLL in the application base directory; if the
		/// file is not there, the result is an empty string.
		/// </summary>
		private string smpGetDllVersions()
		{
			string text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cxsj2_jcbbjsbb.dll");
			if (!File.Exists(text))
			{
				return "";
			}
			return FileVersionInfo.GetVersionInfo(text).ProductVersion;
		}

		/// <summary>
		/// Writes one blank Cell per sheet column from 1, stopping after ChildBandEndCol when that
		/// is non-zero. Left accumulates the widths, so columns of 50 and 80 give cells at Left 0
		/// and 50. Each cell takes the context height. With ThickChildBand_OutLine, the first cell
		/// gets left line style 2, and the cell at the last sheet column or at ChildBandEndCol gets
		/// right line style 2.
		/// </summary>
		private void smpFillRows(XElement b, ref FillRowsContext appdata)
		{
			double num = 0.0;
			double num2 = 0.0;
			for (int i = 1; i < appdata.currentWorksheet.ColumnCount; i++)
			{
				if (this.myReportDesignerData.ChildBandEndCol == 0 || i <= this.myReportDesignerData.ChildBandEndCol)
				{
					num2 = (double)appdata.currentWorksheet.GetColumnWidth(i);
					XElement xelement = base.AddChildElement(b, CxEnum.RName.Cell.ToString());
					this.iCell++;
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "Cell" + this.iCell.ToString());
					this.AddAttribute(xelement, CxEnum.InfoTitleA.Left.ToString(), num);
					num += num2;
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), num2);
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), appdata.height);
					this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Text.ToString(), "");
					this.AddAttribute(xelement, CxEnum.InfoTitleA.CanGrow.ToString(), true);
					if (i == appdata.currentWorksheet.ColumnCount - 1)
					{
						this.AddAttribute(xelement, CxEnum.ReportPageA.BorderPositions.ToString(), "ALL");
					}
					else
					{
						this.AddAttribute(xelement, CxEnum.ReportPageA.BorderPositions.ToString(), "ALL");
					}
					if (this.myReportDesignerData.ThickChildBand_OutLine)
					{
						if (i == 1)
						{
							this.AddAttribute(xelement, CxEnum.ReportPageA.LeftlineStyle.ToString(), 2);
						}
						if (i == appdata.currentWorksheet.ColumnCount - 1 || i == this.myReportDesignerData.ChildBandEndCol)
						{
							this.AddAttribute(xelement, CxEnum.ReportPageA.RightlineStyle.ToString(), 2);
						}
					}
				}
			}
		}

		/// <summary>
		/// Wraps the blank cells in a DataBand flagged 填充空行 and sized by the context height, with
		/// no Top. It returns the band so callers can add PrintOn to it.
		/// </summary>
		private XElement smpFillSpace(XElement parent, ref FillRowsContext appdata)
		{
			XElement xelement = base.AddChildElement(parent, CxEnum.RName.DataBand.ToString());
			this.iDataBand++;
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "DataBand" + this.iDataBand.ToString());
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), this.myReportDesignerData.ReportWidth);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), appdata.height);
			this.AddAttribute(xelement, CxEnum.ReportTitleBandA.CanBreak.ToString(), true);
			this.AddAttribute(xelement, CxEnum.ZoneName.填充空行.ToString(), true);
			this.smpFillRows(xelement, ref appdata);
			return xelement;
		}

		/// <summary>
		/// Acts only when the whole text matches one of the two 点加至100% forms. It then makes one
		/// Aggregate per distinct piece and rewrites FillRowsFoundRegex, replacing each piece with
		/// its bracketed aggregate name. It also sets NeedAppendFillRows, so the next addText call
		/// writes that text. Example: "=T1,amt=点加至100%" makes aggregate jAggregate1 with Expression
		/// amt, and FillRowsFoundRegex becomes "[jAggregate1]".
		/// </summary>
		private void smpAnalyseFillRowsText(string rText, string xAttributeName)
		{
			Regex rg1 = new Regex("^=([a-zA-Z_0-9,]*)=点加至100%$");
			Regex rg2 = new Regex("^=([a-zA-Z_0-9,]*)=点加至100%=([0-9,]*)%$");
			// Pieces that match this 没有数据时 form are skipped below.
			Regex regex = new Regex("^=([a-zA-Z_0-9]*)=没有数据时");
			if (!rg1.IsMatch(rText) && !rg2.IsMatch(rText))
			{
				return;
			}
			// Turns one piece into an Aggregate under dictionaryRoot and returns its name. It
			// returns "" when the comma list is too short (fewer than 2 parts for the first form,
			// 3 for the second); in that case nothing is added and RnumDicTotal does not move.
			Func<string, string> func = new Func<string, string>((jss) => {
				string text = string.Empty;
				string text2 = string.Empty;
				bool flag = false;
				bool flag2 = false;
				if (rg1.IsMatch(jss))
				{
					text2 = rg1.Match(jss).Groups[1].Value;
					flag = true;
				}
				else if (rg2.IsMatch(jss))
				{
					text2 = rg2.Match(jss).Groups[1].Value;
					flag2 = true;
				}
				string[] array = text2.Split(new char[]{
				','});
				if ((flag && array.Length < 2) || (flag2 && array.Length < 3))
				{
					return "";
				}
				XElement xelement = this.AddChildElement(this.dictionaryRoot, "Aggregate");
				text = CxEnum.jAggregateA.jAggregate.ToString() + this.RnumDicTotal.ToString();
				this.AddAttribute(xelement, CxEnum.ColumnA.Name.ToString(), text);
				this.RnumDicTotal++;
				string text3 = jss;
				// In the first form, part 0 is the source key and part 1 the expression. In the
				// second form, the last part is the expression and the parts between are joined
				// with "-" as EvaluateCondition, so "T1,a,b,c" gives expression c and condition
				// "a-b".
				if (flag)
				{
					text3 = array[1];
				}
				else if (flag2)
				{
					text3 = array[array.Length - 1];
				}
				this.AddAttribute(xelement, CxEnum.jAggregateA.Expression.ToString(), text3);
				if (flag2)
				{
					string text4 = string.Empty;
					for (int j = 1; j < array.Length - 1; j++)
					{
						text4 = text4 + array[j] + ",";
					}
					text4 = text4.TrimEnd(new char[]
					{
						','
					}).Replace(",", "-");
					this.AddAttribute(xelement, CxEnum.jAggregateA.EvaluateCondition.ToString(), text4);
				}
				// Evaluator is set only when part 0 equals a key stored by smpPageBandInfo, that
				// is SourceName plus SourceNameXh; its value is that band's name.
				if (this.dictSourceName.ContainsKey(array[0]))
				{
					this.AddAttribute(xelement, CxEnum.jAggregateA.Evaluator.ToString(), this.dictSourceName[array[0]].ToString());
				}
				this.AddAttribute(xelement, CxEnum.jAggregateA.PrintOn.ToString(), xAttributeName);
				return text;
			});
			string text5 = string.Empty;
			Hashtable hashtable = new Hashtable();
			string[] separator = new string[]
			{
				"\t",
				"\r",
				"\n",
				"\r\n"
			};
			// Splits on tabs and line breaks, dropping empty pieces.
			string[] array2 = rText.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			foreach (string text6 in array2)
			{
				if (!regex.IsMatch(text6))
				{
					text5 = text6;
					// A piece without "=" gets one prepended, and anything after the first
					// full-width closing bracket is cut off, keeping the bracket itself.
					if (!text6.Contains("="))
					{
						text5 = "=" + text6;
					}
					string[] separator2 = new string[]
					{
						"）"
					};
					string[] array4 = text5.Split(separator2, StringSplitOptions.RemoveEmptyEntries);
					if (array4.Length > 1)
					{
						text5 = array4[0] + "）";
					}
					// The Hashtable keeps each distinct piece once, so repeats share one
					// aggregate. A piece that gave no aggregate is not stored and stays unchanged
					// in the rewritten text.
					if (!hashtable.ContainsKey(text5))
					{
						string text7 = func(text5);
						if (!string.IsNullOrEmpty(text7))
						{
							hashtable.Add(text5, text7);
						}
					}
				}
			}
			this.FillRowsFoundRegex = rText;
			// Each stored piece is replaced everywhere in the whole original text, not only at its
			// own position.
			foreach (object obj in hashtable.Keys)
			{
				this.FillRowsFoundRegex = this.FillRowsFoundRegex.Replace((string)obj, "[" + hashtable[obj].ToString() + "]");
			}
			this.NeedAppendFillRows = true;
		}

		/// <summary>
		/// Writes one sheet row as positioned elements under b, skipping column 0, which holds the
		/// zone label. Grow and shrink flags come from TopRows, FootRows or ZoneRows, chosen by
		/// zoneRowName and matched on row index. Left accumulates column widths across the row. Top
		/// is the row's offset inside a merged column-0 label plus topvalue, and it is written only
		/// when positive.
		/// </summary>
		private void smpZoneRow(XElement b, Worksheet worksheet, int rowNumber, string zoneRowName = "", double topvalue = 0.0)
		{
			bool canGrow = false;
			bool canShrink = false;
			if (zoneRowName == CxEnum.ZoneName.报表标题.ToString() || zoneRowName == CxEnum.ZoneName.顶端.ToString())
			{
				ZoneRow zoneRow = this.myReportDesignerData.TopRows.Find((ZoneRow p) => p.ID == rowNumber);
				canGrow = zoneRow.自动扩大;
				canShrink = zoneRow.填充至底部;
			}
			else if (zoneRowName == CxEnum.ZoneName.报表页脚.ToString())
			{
				ZoneRow zoneRow2 = this.myReportDesignerData.FootRows.Find((ZoneRow p) => p.ID == rowNumber);
				canGrow = zoneRow2.自动扩大;
				canShrink = zoneRow2.填充至底部;
			}
			else
			{
				ZoneRow zoneRow3 = this.myReportDesignerData.ZoneRows.Find((ZoneRow p) => p.ID == rowNumber);
				canGrow = zoneRow3.自动扩大;
				canShrink = zoneRow3.填充至底部;
			}
			double cellTop = this.GetMergedAreaFirstCellTopValue(worksheet, rowNumber) + topvalue;
			double rowHeight = (double)worksheet.GetRowHeight(rowNumber);
			double cellLeft = 0.0;
			for (int i = 1; i < worksheet.ColumnCount; i++)
			{
				// A cell merged over several rows takes the height of all of them; otherwise the
				// row's own height is used. Example: a merge over rows of 20 and 25 gives 45.
				RangePosition mergedRange = worksheet.CheckMergedRange(RangePosition.FromCellPosition(rowNumber, i, rowNumber, i));
				if (mergedRange.EndRow > mergedRange.Row)
				{
					rowHeight = 0.0;
					for (int j = mergedRange.Row; j < mergedRange.EndRow + 1; j++)
					{
						rowHeight += worksheet.GetRowHeight(j);
					}
				}
				else
				{
					rowHeight = worksheet.GetRowHeight(rowNumber);
				}
				unvell.ReoGrid.Cell cell = worksheet.GetCell(rowNumber, i);
				// A missing cell is created by writing empty data, so every column yields an
				// element.
				if (cell == null)
				{
					worksheet.SetCellData(rowNumber, i, "");
					cell = worksheet.GetCell(rowNumber, i);
				}
				if (cell != null)
				{
					ushort columnWidth = worksheet.GetColumnWidth(i);
					string text = string.Empty;
					if (cell.IsMergedCell && worksheet.IsValidCell(rowNumber, i))
					{
						columnWidth = 0;
						short colspan = cell.GetColspan();
						for (int k = 0; k < (int)colspan; k++)
						{
							columnWidth += worksheet.GetColumnWidth(i + k);
						}
						i += (int)colspan - 1;
					}
					// Cells covered by another cell's merge write nothing but still move Left by
					// their width.
					if (!cell.IsValidCell)
					{
						cellLeft += columnWidth;
					}
					else
					{
						if (!string.IsNullOrEmpty(cell.DisplayText))
						{
							// The ReoGridHelper.ConstCodeStr marker is removed from the display
							// text before any check.
							text = cell.DisplayText.Replace(ReoGridHelper.ConstCodeStr, "");
						}
						// Text holding the 图标 marker becomes an Info element. Its Text is the text
						// without the marker, and Action also drops "_特殊行" and "_无数据不显示". Its name
						// reuses the current iCell without advancing it.
						if (text.Contains(CxEnum.ZoneName.图标.ToString()))
						{
							this.exportHasIcon = true;
							XElement xelement = base.AddChildElement(b, CxEnum.ReportInfoA.Info.ToString());
							this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Name.ToString(), "Cell" + this.iCell.ToString());
							this.AddAttribute(xelement, CxEnum.InfoTitleA.Left.ToString(), cellLeft);
							if (cellTop > 0.0)
							{
								this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Top.ToString(), cellTop);
							}
							this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Width.ToString(), (int)columnWidth);
							this.AddAttribute(xelement, CxEnum.ReportTitleBandA.Height.ToString(), rowHeight);
							// Borders are read for the cell's whole merged range, so a merged cell
							// reports its outer edges.
							RangeBorderInfoSet rangeBorderInfoSet = worksheet.GetRangeBorders(worksheet.CheckMergedRange(cell.PositionAsRange), BorderPositions.All, true);
							this.AddAttribute(xelement, CxEnum.ReportPageA.BorderPositions.ToString(), this.BorderLinesToString(rangeBorderInfoSet));
							this.AddAttribute(xelement, CxEnum.InfoTitleA.CanGrow.ToString(), "true");
							this.AddAttribute(xelement, CxEnum.ReportPageA.Text.ToString(), text.Replace(CxEnum.ZoneName.图标.ToString(), ""));
							this.AddAttribute(xelement, CxEnum.InfoTitleA.Action.ToString(), text.Replace(CxEnum.ZoneName.图标.ToString(), "").Replace("_特殊行", "").Replace("_无数据不显示", ""));
							cellLeft += columnWidth;
						}
						else
						{
							XElement xelement2 = base.AddChildElement(b, CxEnum.RName.Cell.ToString());
							this.iCell++;
							this.AddAttribute(xelement2, CxEnum.ReportTitleBandA.Name.ToString(), "Cell" + this.iCell.ToString());
							double left = cellLeft;
							// A custom margin moves the cell right and down by the left and top
							// margins, and shrinks it by both margins on each axis. Example: Left
							// 100, width 80, a left margin of 5 and a right margin of 3 give Left
							// 105 and Width 72.
							if (cell.CustomMargin)
							{
								left += cell.LeftMargin;
							}
							this.AddAttribute(xelement2, CxEnum.InfoTitleA.Left.ToString(), left);
							// Left advances by the full column width, not the reduced one, so the
							// next cell's position does not depend on margins.
							cellLeft += columnWidth;
							double top = cellTop;
							if (cell.CustomMargin)
							{
								top += cell.TopMargin;
							}
							if (top > 0.0)
							{
								this.AddAttribute(xelement2, CxEnum.ReportTitleBandA.Top.ToString(), top);
							}
							double width = columnWidth;
							if (cell.CustomMargin)
							{
								width = width - cell.LeftMargin - cell.RightMargin;
							}
							this.AddAttribute(xelement2, CxEnum.ReportTitleBandA.Width.ToString(), width);
							double height = rowHeight;
							if (cell.CustomMargin)
							{
								height = height - cell.TopMargin - cell.BottomMargin;
							}
							this.AddAttribute(xelement2, CxEnum.ReportTitleBandA.Height.ToString(), height);
							RangeBorderInfoSet rangeBorderInfoSet2 = worksheet.GetRangeBorders(worksheet.CheckMergedRange(cell.PositionAsRange), BorderPositions.All, true);
							this.AddAttribute(xelement2, CxEnum.ReportPageA.BorderPositions.ToString(), this.BorderLinesToString(rangeBorderInfoSet2));
							// Only bold border styles add per-side style numbers; plain solid
							// lines appear in BorderPositions alone.
							this.addBorderLineStyles(xelement2, rangeBorderInfoSet2);
							this.addText(xelement2, cell);
							// ForbidToGrow and ForbidToGrowBottom can only turn off the row-level
							// flags, never turn them on.
							bool cellCanGrow = canGrow;
							if (cell.ForbidToGrow)
							{
								cellCanGrow = false;
							}
							bool cellCanShrink = canShrink;
							if (cell.ForbidToGrowBottom)
							{
								cellCanShrink = false;
							}
							this.AddAttribute(xelement2, CxEnum.ReportTitleBandA.CanGrow.ToString(), cellCanGrow);
							this.AddAttribute(xelement2, CxEnum.ReportTitleBandA.CanShrink.ToString(), cellCanShrink);
							this.AddAttribute(xelement2, CxEnum.ReportPageA.HideZeros.ToString(), this.myReportDesignerData.HideZeros);
							this.AddAttribute(xelement2, CxEnum.RName.FormatJson.ToString(), "");
							if (cell.CustomPadding)
							{
								this.AddAttribute(xelement2, CxEnum.ReportInfoA.Padding.ToString(), cell.GetCellPadding());
							}
							this.AddAttribute(xelement2, CxEnum.ReportPageA.AutoFillTotalPages.ToString(), cell.AutoFillTotalPages);
							this.AddAttribute(xelement2, CxEnum.ReportPageA.CellData.ToString(), cell.Json);
							if (cell.Wysiwyg)
							{
								this.AddAttribute(xelement2, CxEnum.ReportPageA.Pictrue.ToString(), CxEnum.ReportPageA.OriginalImageSize.ToString());
								this.AddAttribute(xelement2, CxEnum.ReportPageA.HyperlinkValue.ToString(), "http://www.zaldano.example");
								this.AddAttribute(xelement2, CxEnum.ReportPageA.HyperlinkKind.ToString(), CxEnum.ReportPageA.DocumentUrl.ToString());
							}
							this.AddAttribute(xelement2, CxEnum.ReportPageA.HorzAlign.ToString(), this.HorizontalAlignTypeToString(cell));
							this.AddAttribute(xelement2, CxEnum.ReportPageA.VertAlign.ToString(), this.VerticalAlignTypeToString(cell));
							// The font is written as "name,size pt" plus style flags, for example
							// "Arial,10pt,style=Bold". TrimEnd removes the trailing '|'.
							string text2 = cell.Style.FontName + "," + cell.Style.FontSize.ToString() + "pt";
							string text3 = string.Empty;
							if (cell.Style.Bold)
							{
								text3 += "Bold|";
							}
							if (cell.Style.Underline)
							{
								text3 += "Underline|";
							}
							if (cell.Style.Italic)
							{
								text3 += "Italic|";
							}
							if (!string.IsNullOrEmpty(text3))
							{
								text2 = text2 + ",style=" + text3.TrimEnd(new char[]
								{
									'|'
								});
							}
							this.AddAttribute(xelement2, CxEnum.ReportPageA.Font.ToString(), text2);
						}
					}
				}
			}
		}

		/// <summary>
		/// A null element or null border set writes nothing. For each side, BoldSolid writes style
		/// 2 and BoldSolidStrong writes 3; any other style writes no attribute for that side.
		/// </summary>
		private void addBorderLineStyles(XElement xe, RangeBorderInfoSet nowBorder)
		{
			if (xe == null)
			{
				return;
			}
			if (nowBorder == null)
			{
				return;
			}
			switch (nowBorder.Top.Style)
			{
				case BorderLineStyle.BoldSolid:
					this.AddAttribute(xe, CxEnum.ReportPageA.ToplineStyle.ToString(), 2);
					break;
				case BorderLineStyle.BoldSolidStrong:
					this.AddAttribute(xe, CxEnum.ReportPageA.ToplineStyle.ToString(), 3);
					break;
			}
			switch (nowBorder.Left.Style)
			{
				case BorderLineStyle.BoldSolid:
					this.AddAttribute(xe, CxEnum.ReportPageA.LeftlineStyle.ToString(), 2);
					break;
				case BorderLineStyle.BoldSolidStrong:
					this.AddAttribute(xe, CxEnum.ReportPageA.LeftlineStyle.ToString(), 3);
					break;
			}
			switch (nowBorder.Right.Style)
			{
				case BorderLineStyle.BoldSolid:
					this.AddAttribute(xe, CxEnum.ReportPageA.RightlineStyle.ToString(), 2);
					break;
				case BorderLineStyle.BoldSolidStrong:
					this.AddAttribute(xe, CxEnum.ReportPageA.RightlineStyle.ToString(), 3);
					break;
			}
			switch (nowBorder.Bottom.Style)
			{
				case BorderLineStyle.BoldSolid:
					this.AddAttribute(xe, CxEnum.ReportPageA.BottomlineStyle.ToString(), 2);
					break;
				case BorderLineStyle.BoldSolidStrong:
					this.AddAttribute(xe, CxEnum.ReportPageA.BottomlineStyle.ToString(), 3);
					break;
			}
		}

		/// <summary>
		/// Empty display text writes an empty Text and returns before the fill-rows check, so a
		/// pending fill text waits for the next cell with text. A DateTime cell's format becomes
		/// bracketed tokens around the display text, e.g. "yyyy-MM-dd" with text F gives
		/// "[YEARF]-[MONTHF]-[DAYF]".
		/// </summary>
		private void addText(XElement newCell, unvell.ReoGrid.Cell myCell)
		{
			string text = string.Empty;
			if (string.IsNullOrEmpty(myCell.DisplayText))
			{
				this.AddAttribute(newCell, CxEnum.ReportPageA.Text.ToString(), text);
				return;
			}
			text = myCell.DisplayText;
			if (myCell.DataFormat == CellDataFormatFlag.DateTime)
			{
				DateTimeDataFormatter.DateTimeFormatArgs date = (DateTimeDataFormatter.DateTimeFormatArgs)myCell.DataFormatArgs;
				string Format = date.Format;
				// The longer tokens are replaced first (yyyy before yy, dddd before ddd before dd
				// before d) so a shorter token does not split a longer one. After MM, a single M
				// outside the bracketed tokens just put in is dropped. The tokens hold {0} until
				// all are replaced, so no letter of the cell's text is read as a token.
				Format = Format.Replace("yyyy", "[YEAR{0}]");
				Format = Format.Replace("yy", "[YEAR{0}]");
				Format = Format.Replace("MM", "[MONTH{0}]");
				Format = Regex.Replace(Format, @"M(?![^\[]*\])", "");
				if (Format.Contains("dddd"))
				{
					Format = Format.Replace("dddd", "[WEEKDAYL{0}]");
				}
				if (Format.Contains("ddd"))
				{
					Format = Format.Replace("ddd", "[WEEKDAYL{0}]");
				}
				if (Format.Contains("dd"))
				{
					Format = Format.Replace("dd", "[DAY{0}]");
				}
				if (Format.Contains("d"))
				{
					Format = Format.Replace("d", "[DAY{0}]");
				}
				text = Format.Replace("{0}", text);
			}
			// A pending fill text from smpAnalyseFillRowsText replaces the cell text once, and
			// then the flag is cleared. It is wrapped in braces when it holds |, ;, a comma or =,
			// so "[jAggregate1]" stays bare.
			if (this.NeedAppendFillRows)
			{
				if (this.FillRowsFoundRegex.Contains("|") || this.FillRowsFoundRegex.Contains(";") || this.FillRowsFoundRegex.Contains(",") || this.FillRowsFoundRegex.Contains("="))
				{
					text = "{" + this.FillRowsFoundRegex + "}";
				}
				else
				{
					text = this.FillRowsFoundRegex;
				}
				this.NeedAppendFillRows = false;
			}
			this.AddAttribute(newCell, CxEnum.ReportPageA.Text.ToString(), text);
		}

		/// <summary>
		/// A null count returns s unchanged, and an empty s returns empty. Otherwise the result is
		/// a space, one # per count, a dot, s and "} ". Example: count 2 and "x" give " ##.x} ". A
		/// count of 0 or less gives " .x} ".
		/// </summary>
		private string appendRightStrings(string s, short? zeroCounts)
		{
			if (zeroCounts == null)
			{
				return s;
			}
			if (string.IsNullOrEmpty(s))
			{
				return "";
			}
			string str = "";
			int i = 0;
			while (i < (int)zeroCounts.Value)
			{
				str += "#";
				i++;
			}
			string text = " " + str + ".";
			return text + s + "} ";
		}

		/// <summary>
		/// Returns how far the row sits below the top of the merged label in column 0: the sum of
		/// heights from the merge's first row up to, but not including, rowNumber. Example: with a
		/// label merged over rows 3 to 5 and heights 20 and 25 for rows 3 and 4, row 5 gives 45 and
		/// row 3 gives 0. An unmerged label gives 0.
		/// </summary>
		private double GetMergedAreaFirstCellTopValue(Worksheet worksheet, int rowNumber)
		{
			double num = 0.0;
			unvell.ReoGrid.Cell nowCell = worksheet.GetCell(rowNumber, 0);
			unvell.ReoGrid.Cell mergedSource = worksheet.GetMergedCellOfRange(nowCell);
			if (nowCell != null && nowCell.InsideMergedRange)
			{
				for (int i = mergedSource.PositionAsRange.StartPos.Row; i < rowNumber; i++)
				{
					num += worksheet.GetRowHeight(i);
				}
			}
			return num;
		}

		/// <summary>
		/// A null filter gives an empty string, and expression mode returns the expression as it
		/// is. Otherwise the values of the checked filters are joined with "," (or " AND " when
		/// FilterIsAnd), and one trailing separator is dropped, so a and b with AND give "a AND b".
		/// </summary>
		private string smpGetFilterString(DataFilter myFilters)
		{
			string result = "";
			if (myFilters != null)
			{
				if (myFilters.UseExpresstionMode)
				{
					result = myFilters.Expresstion;
				}
				else
				{
					string text = ",";
					if (myFilters.FilterIsAnd)
					{
						text = " AND ";
					}
					string text2 = "";
					if (myFilters == null)
					{
						return "";
					}
					foreach (Filter filter in myFilters.Filters)
					{
						if (filter.IsChecked)
						{
							text2 = text2 + filter.Value + text;
						}
					}
					if (text2.Contains(" AND , "))
					{
						text2 = text2.Replace(" AND , ", " AND ");
					}
					if (text2.Contains(", AND "))
					{
						text2 = text2.Replace(", AND ", ",");
					}
					if (text2.EndsWith(text))
					{
						result = text2.Remove(text2.Length - text.Length);
					}
					else
					{
						result = text2;
					}
				}
			}
			return result;
		}

		private string designFileName;

		/// <summary>
		/// Backing value for SumZoneHeight; writing the field directly skips the setter's added 4.
		/// </summary>
		private double sumZoneHeight;

		/// <summary>
		/// Counters that number band and cell names. Most writers increment their counter before
		/// using it, so those names start at 1.
		/// </summary>
		private int iRowZero;

		private int iTopCount;

		private int iZoneZeroNode;

		private int iCell;

		private int iDataBand;

		private int iReportTitleBand;

		private int iZoneRow;

		private int iCountZone;

		private int iPageHead;

		private int iFootRow;

		/// <summary>
		/// Set once any cell carries the 图标 marker.
		/// </summary>
		private bool exportHasIcon;

		private bool isAddScript = false;

		private XDocument doc;

		private ReportDesignerData myReportDesignerData;

		/// <summary>
		/// Dictionary element from AddDataSource; smpAnalyseFillRowsText appends aggregates here,
		/// so it must already be set.
		/// </summary>
		private XElement dictionaryRoot;

		private XElement xReport;

		/// <summary>
		/// Maps SourceName plus SourceNameXh to the name of the first data band written for it;
		/// read when aggregates choose an Evaluator.
		/// </summary>
		private Hashtable dictSourceName = new Hashtable();

		/// <summary>
		/// Together with FillRowsFoundRegex, carries one rewritten fill text from
		/// smpAnalyseFillRowsText to the next addText call with non-empty text.
		/// </summary>
		private bool NeedAppendFillRows;

		private string FillRowsFoundRegex = string.Empty;

		private string myScript = string.Empty;

		/// <summary>
		/// Next number for generated aggregate names; it starts at 1 and only grows.
		/// </summary>
		private int RnumDicTotal = 1;

		/// <summary>
		/// Settings shared by the fill-row writers: the sheet whose column widths are copied, and
		/// the height used for the band and for each blank cell.
		/// </summary>
		private struct FillRowsContext
		{
			public DataWriteHelper writer;

			public Worksheet currentWorksheet;

			public int height;
		}
	}
}
