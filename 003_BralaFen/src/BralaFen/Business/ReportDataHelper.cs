using System.Data;
using System.Linq;
using CxModel;
using CxModel.Model;

namespace BralaFen.Business
{
    /// <summary>
    /// Reads the report's table sources.
    /// </summary>
    public class ReportDataHelper
    {
        /// <summary>
        /// The names of the table sources, joined with ",".
        /// </summary>
        public string GetDataSourcesNames(ReportDesignerData myReportDesignerData)
        {
            return string.Join(",", myReportDesignerData.TableDataSources.Select(t => t.Name));
        }

        /// <summary>
        /// Adds a table source per table of the XML data file at ParameterClass.ReportDataPath,
        /// with a column per column.
        /// </summary>
        public void AddTableDataSources(ReportDesignerData myReportDesignerData)
        {
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(myReportDesignerData.ParameterClass.ReportDataPath);
            foreach (DataTable table in dataSet.Tables)
            {
                TableDataSource tableDataSource = new TableDataSource { Name = table.TableName };
                foreach (DataColumn column in table.Columns)
                {
                    tableDataSource.Columns.Add(new Column { Name = column.ColumnName, DataType = column.DataType.FullName });
                }
                myReportDesignerData.TableDataSources.Add(tableDataSource);
            }
        }
    }
}
