/*
 * Models one XML element as a name, a text value, child elements and attributes, all read-only
 * from outside. Name lookups go through the string indexer for children and GetAttribute for
 * attributes. Both scan in list order and return the first match or null, so duplicate names
 * resolve to the earliest entry.
 */
using System.Collections.Generic;

namespace RaldaZa.Utility.Xml
{
    /// <summary>
    /// XML 元素。
    /// </summary>
    internal class SimpleXmlElement : SimpleXmlNode
    {
        private string value;
        private string name;
        private List<SimpleXmlElement> children;
        private List<SimpleXmlAttribute> attributes;

        /// <summary>
        /// 元素值。
        /// </summary>
        public string Value
        {
            get { return this.value; }
        }

        /// <summary>
        /// 元素名称。
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// 子元素集合。
        /// </summary>
        public IEnumerable<SimpleXmlElement> Children
        {
            get { return children; }
        }

        /// <summary>
        /// 属性集合。
        /// </summary>
        public IEnumerable<SimpleXmlAttribute> Attributes
        {
            get { return attributes; }
        }

        /// <summary>
        /// 按名称获取第一个子元素，不存在则返回 null。
        /// </summary>
        /// <param name="name">子元素名称。</param>
        public SimpleXmlElement this[string name]
        {
            get
            {
                // A linear scan whose cost grows with the number of children; a null children list
                // throws NullReferenceException here.
                foreach (SimpleXmlElement child in children)
                {
                    // String == is ordinal and case-sensitive, so "Item" does not match a child
                    // named "item".
                    if (child.name == name)
                    {
                        return child;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 按名称获取第一个属性，不存在则返回 null。
        /// </summary>
        /// <param name="name">属性名称。</param>
        /// <returns>属性。</returns>
        public SimpleXmlAttribute GetAttribute(string name)
        {
            // Uses the same first-match rule as the indexer: with attributes a="1" then a="2",
            // GetAttribute("a") returns the one whose value is "1".
            foreach (SimpleXmlAttribute attribute in attributes)
            {
                if (attribute.Name == name)
                {
                    return attribute;
                }
            }
            return null;
        }
    }
}
