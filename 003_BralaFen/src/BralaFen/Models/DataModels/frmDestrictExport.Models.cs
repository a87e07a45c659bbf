/*
 * Holds one aggregate's settings as seven strings. Init gives a fresh instance a random numeric
 * id, a default or given name and empty settings. AssignProperties copies every property from
 * another instance, and CopyBySelf uses it to build a duplicate. GetDigitPartOfName reads a number
 * in parentheses at the end of the name.
 */
using System;
using System.Text.RegularExpressions;

namespace BralaFen.Models.DataModels
{
    public class jAggregate
    {
        public jAggregate()
        {

        }

        private string _id;
        private string _Name;
        private string _TotalType;
        private string _Expression;
        private string _Evaluator;
        private string _EvaluateCondition;
        private string _PrintOn;

        public string id { get { return _id; } set { _id = value; } }
        public string Name { get { return _Name; } set { _Name = value; } }
        public string TotalType { get { return _TotalType; } set { _TotalType = value; } }
        public string Expression { get { return _Expression; } set { _Expression = value; } }
        public string Evaluator { get { return _Evaluator; } set { _Evaluator = value; } }
        public string EvaluateCondition { get { return _EvaluateCondition; } set { _EvaluateCondition = value; } }
        public string PrintOn { get { return _PrintOn; } set { _PrintOn = value; } }

        /// <summary>
        /// Overwrites all seven properties with the source's values; a null source throws
        /// NullReferenceException on its first read.
        /// </summary>
        public void AssignProperties(jAggregate sourceAggregate)
        {
            this.id = sourceAggregate.id;
            this.Name = sourceAggregate.Name;
            this.TotalType = sourceAggregate.TotalType;
            this.Expression = sourceAggregate.Expression;
            this.Evaluator = sourceAggregate.Evaluator;
            this.EvaluateCondition = sourceAggregate.EvaluateCondition;
            this.PrintOn = sourceAggregate.PrintOn;

        }

        public void Init(string name = "")
        {
            // Reads the first eight bytes of a new GUID as a signed 64-bit integer, so the id is
            // all decimal digits and may start with a minus sign.
            this.id = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0).ToString();
            // This default stays unless a non-empty name is passed; for example, id 42 gives
            // Aggregate42.
            this.Name = "Aggregate" + this.id;
            if (!string.IsNullOrEmpty(name))
            {
                this.Name = name;
            }
            this.TotalType = "";
            this.Expression = "";
            this.Evaluator = "";
            this.EvaluateCondition = "";
            this.PrintOn = "";
        }

        public void ResetName(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Returns a separate instance with the same values, so later setter calls on either object
        /// leave the other unchanged.
        /// </summary>
        public jAggregate CopyBySelf()
        {
            jAggregate newObj = new jAggregate();
            newObj.AssignProperties(this);
            return newObj;
        }

        public string GetDigitPartOfName()
        {
            string digitPart = "";
            if (!string.IsNullOrEmpty(this.Name))
            {
                Regex regex = new Regex(@"\((\d+)\)$");  // regrex for getting digit at the end of string as aggregate(24)

                // Only a group at the very end counts: Total(3) gives 3, while Total(3)x or Total3
                // give an empty string, as does a null or empty name.
                if (regex.IsMatch(this.Name))
                {
                    Match match = regex.Match(this.Name);
                    digitPart = match.Groups[1].Value;
                }
            }
            return digitPart;
        }
    }
}
