using System.Xml.Linq;

namespace BralaFen.Business
{
    /// <summary>
    /// Element and attribute writing shared by the report definition writers.
    /// </summary>
    public class DataWriteBase
    {
        /// <summary>
        /// Makes the child, appends it to the parent and returns it.
        /// </summary>
        public XElement AddChildElement(XElement parent, string name)
        {
            XElement child = new XElement(name);
            parent.Add(child);
            return child;
        }

        /// <summary>
        /// Sets or replaces the attribute; a null value removes it.
        /// </summary>
        public void AddAttribute(XElement element, string name, object value)
        {
            element.SetAttributeValue(name, value);
        }

        /// <summary>
        /// Writes the attribute only when the flag is true.
        /// </summary>
        public void AddBoolAttribute(XElement element, string name, bool value)
        {
            if (value)
            {
                element.SetAttributeValue(name, true);
            }
        }
    }
}
