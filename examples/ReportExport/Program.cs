/*
 * Builds a report in memory and saves it. The top sheet gets a title row. The main sheet gets a
 * header row and a detail row, both tied to one zone over Orders. The foot sheet gets a
 * page-footer row. It then shows OptionForm over that data and writes the XML definition to
 * args[0]. Each ZoneRow's ID has to match the sheet row that Row filled, and both main-sheet
 * ZoneRows point to the same Zone object.
 */
using System;
using BralaFen.Business;
using BralaFen.Forms;
using CxModel;
using CxModel.Model;
using unvell.ReoGrid;

namespace ReportExport
{
    /// <summary>
    /// Lays out a small report, lets the user set its options, and saves its XML definition.
    /// Usage: ReportExport.exe report.xml [data.xml]
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var data = new ReportDesignerData { ReportWidth = 200, ReportPageName = "Sales" };
            Row(data.TopWorkbook, 0, 30, "报表标题", "Sales report");
            data.TopRows.Add(new ZoneRow { ID = 0 });

            var zone = new Zone { Name = "数据区1", DistintID = "1", SourceName = "Orders", IsHeadRow = true };
            Row(data.MainWorkbook, 0, 22, "表头", "Name", "Amount");
            Row(data.MainWorkbook, 1, 18, "明细", "[Orders.Name]", "[Orders.Amount]");
            data.ZoneRows.Add(new ZoneRow { ID = 0, Zone = zone, ZoneType = ZoneType.HeadRow, DistintID = "1" });
            data.ZoneRows.Add(new ZoneRow { ID = 1, Zone = zone, ZoneType = ZoneType.MainRow, DistintID = "1" });

            Row(data.FootWorkbook, 0, 16, "页脚", "[Page]");
            data.FootRows.Add(new ZoneRow { ID = 0 });

            // ReportDataPath is set only when a second argument is given.
            if (args.Length > 1)
            {
                data.ParameterClass = new ParameterClass { ReportDataPath = args[1] };
            }

            // The data is assigned before Init is called. The dialog's result is not read, so the
            // definition is saved however the dialog is closed.
            using (var optionForm = new OptionForm())
            {
                optionForm.myReportDesignerData = data;
                optionForm.Init();
                optionForm.ShowDialog();
            }

            // The same path goes both to the helper's constructor and to SaveDocument.
            new DataWriteHelper(data, args[0]).SaveDocument(args[0]);
            Console.WriteLine(args[0]);
        }

        /// <summary>
        /// Writes one sheet row: its label in column 0, then the cells' text.
        /// </summary>
        static void Row(ReoGridControl book, int row, ushort height, params string[] texts)
        {
            // Only the first worksheet of each control is written.
            Worksheet sheet = book.Worksheets[0];
            // RowCount and ColumnCount only grow. For example, after the header row with its three
            // texts ColumnCount is 3, and the detail row, also three, keeps it there.
            sheet.RowCount = Math.Max(sheet.RowCount, row + 1);
            sheet.ColumnCount = Math.Max(sheet.ColumnCount, texts.Length);
            // Only this one row's height is set.
            sheet.SetRowsHeight(row, 1, height);
            for (int col = 0; col < texts.Length; col++)
            {
                sheet.SetCellData(row, col, texts[col]);
            }
        }
    }
}
