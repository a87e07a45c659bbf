namespace BralaFen.Business
{
    public static class ReoGridHelper
    {
        /// <summary>
        /// The marker the designer puts into a cell's text; the exporter strips it.
        /// </summary>
        public const string ConstCodeStr = "#CODE#";
    }
}
