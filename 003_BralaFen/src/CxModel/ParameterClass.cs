namespace CxModel
{
    /// <summary>
    /// Where the designer finds the report's data: an XML data file whose tables become the table
    /// sources.
    /// </summary>
    public class ParameterClass
    {
        public string ReportDataPath { get; set; }
    }
}
