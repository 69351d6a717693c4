/*
 * Describes, for XmlSerializer, one XML element whose values all live in string attributes, plus a
 * container that holds a BeginID attribute and repeats those elements as its direct children. Each
 * backing field starts as an empty string rather than null, so a freshly built object writes every
 * attribute, empty ones included. An attribute missing on read keeps that empty default.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    [System.Serializable]
    public class PropertyTable
    {
        private string _id = "";
        private string _name = "";
        private string _var = "";
        private string _content = "";
        private string _property_type = "";
        private string _node_id = "";
        private string _remark = "";
        [XmlAttribute]
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        [XmlAttribute]
        public string Var
        {
            get { return _var; }
            set { _var = value; }
        }
        [XmlAttribute]
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        [XmlAttribute]
        public string PropertyType
        {
            get { return _property_type; }
            set { _property_type = value; }
        }
        [XmlAttribute]
        public string NodeID
        {
            get { return _node_id; }
            set { _node_id = value; }
        }
        [XmlAttribute]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public PropertyTable()
        { }
    }
    [System.Serializable]
    public class PropertyTables
    {
        private string _begin_id = "";
        /// <summary>
        /// With XmlElement on a list, each item becomes a sibling PropertyTable element directly
        /// under the container, with no wrapping element.
        /// </summary>
        [XmlElement]
        public List<PropertyTable> PropertyTable;
        [XmlAttribute]
        public string BeginID
        {
            get { return _begin_id; }
            set { _begin_id = value; }
        }
        /// <summary>
        /// Creating the list here lets callers Add to a new container without a null check.
        /// </summary>
        public PropertyTables()
        {
            this.PropertyTable = new List<PropertyTable>();
        }
    }
}
