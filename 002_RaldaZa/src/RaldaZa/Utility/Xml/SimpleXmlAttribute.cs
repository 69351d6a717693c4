/*
 * Holds one XML attribute's name and value, both set once by the internal constructor and exposed
 * read-only, so an instance does not change after creation.
 */
namespace RaldaZa.Utility.Xml
{
    /// <summary>
    /// XML 属性。
    /// </summary>
    internal class SimpleXmlAttribute
    {
        private string name;
        private string value;

        /// <summary>
        /// 属性名称。
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// 属性值。
        /// </summary>
        public string Value
        {
            get { return this.value; }
        }

        /// <summary>
        /// Neither argument is checked, so a null name or value is stored as given.
        /// </summary>
        internal SimpleXmlAttribute(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }
}
