using System.Collections.Generic;

namespace CxModel.Model
{
    /// <summary>
    /// A table of the report's data with its columns.
    /// </summary>
    public class TableDataSource
    {
        public string Name { get; set; }
        public List<Column> Columns { get; set; } = new List<Column>();
    }

    public class Column
    {
        public string Name { get; set; }
        public string DataType { get; set; }
    }

    public class Parameter
    {
        public string Name { get; set; }
        public string DataType { get; set; }
    }

    /// <summary>
    /// A cell's font as the designer keeps it.
    /// </summary>
    public class CellContentInfo
    {
        public string FontName { get; set; }
        public bool IsBold { get; set; }
    }
}
