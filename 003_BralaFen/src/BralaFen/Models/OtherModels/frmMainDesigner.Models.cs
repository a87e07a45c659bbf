/*
 * Pairs a display string with a value string, for evaluator and print-on choices.
 */
namespace BralaFen.Models.OtherModels
{
    public class EvaluatorItem
    {
        public string Display { get; set; }
        public string Value { get; set; }
    }

    public class PrintOnItem
    {
        public string Display { get; set; }
        public string Value { get; set; }
    }
}
