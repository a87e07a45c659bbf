// Stand-in for the ReoGrid spreadsheet control: a cell's data format and its arguments.
namespace unvell.ReoGrid.DataFormat
{
    public enum CellDataFormatFlag
    {
        General,
        DateTime,
    }

    public class DateTimeDataFormatter
    {
        public class DateTimeFormatArgs
        {
            public string Format { get; set; }
        }
    }
}

namespace unvell.ReoGrid.Actions
{
    public abstract class WorksheetReusableAction
    {
    }
}
