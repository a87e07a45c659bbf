using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BralaFen.Business;
using CxModel;
using CxModel.Model;
using unvell.ReoGrid;

namespace Tests
{
    /// <summary>
    /// Lays out report designs on the sheets as the designer does, and exports them.
    /// </summary>
    internal static class Designer
    {
        /// <summary>
        /// Adds a row to the sheet and its entry to the row list: the label in column 0, then the
        /// cells' text from column 1 (null leaves a cell unmade).
        /// </summary>
        public static ZoneRow AddRow(this ReoGridControl book, List<ZoneRow> rows, Zone zone, ZoneType type, ushort height, params string[] texts)
        {
            Worksheet sheet = book.Worksheets[0];
            int row = sheet.RowCount++;
            sheet.ColumnCount = Math.Max(sheet.ColumnCount, texts.Length);
            sheet.SetRowsHeight(row, 1, height);
            for (int col = 0; col < texts.Length; col++)
            {
                if (texts[col] != null)
                {
                    sheet.SetCellData(row, col, texts[col]);
                }
            }
            ZoneRow zoneRow = new ZoneRow { ID = row, Zone = zone, ZoneType = type, DistintID = zone?.DistintID };
            rows.Add(zoneRow);
            return zoneRow;
        }

        public static Zone DataZone(string distintId, string sourceName)
        {
            return new Zone { Name = "数据区" + distintId, DistintID = distintId, SourceName = sourceName };
        }

        public static XElement Export(ReportDesignerData data)
        {
            string path = Path.GetTempFileName();
            new DataWriteHelper(data, "design.rpt").SaveDocument(path);
            return XDocument.Load(path).Root;
        }

        public static XElement Band(this XElement parent, string element, string name)
        {
            return parent.Descendants(element).Single(e => (string)e.Attribute("Name") == name);
        }

        public static XElement[] Cells(this XElement band)
        {
            return band.Elements("Cell").ToArray();
        }
    }
}
