/*
 * Represents a document as one root element plus document-level attributes, built on
 * SimpleXmlNode. Attributes returns the list typed as IEnumerable, so callers get no public way to
 * add items.
 */
using System.Collections.Generic;

namespace RaldaZa.Utility.Xml
{
    /// <summary>
    /// XML 文档。
    /// </summary>
    internal class SimpleXmlDocument : SimpleXmlNode
    {
        private SimpleXmlElement root;
        private List<SimpleXmlAttribute> attributes;

        /// <summary>
        /// 根元素。
        /// </summary>
        public SimpleXmlElement Root
        {
            get { return root; }
        }

        /// <summary>
        /// 文档属性集合。
        /// </summary>
        public IEnumerable<SimpleXmlAttribute> Attributes
        {
            get { return attributes; }
        }
    }
}
