using System.Collections.Generic;

namespace CxModel.Model
{
    /// <summary>
    /// A zone's filter: either one expression, or the checked filter values joined with "," or
    /// " AND ".
    /// </summary>
    public class DataFilter
    {
        public bool UseExpresstionMode { get; set; }
        public string Expresstion { get; set; }
        public bool FilterIsAnd { get; set; }
        public List<Filter> Filters { get; set; } = new List<Filter>();
    }

    public class Filter
    {
        public bool IsChecked { get; set; }
        public string Value { get; set; }
    }
}
